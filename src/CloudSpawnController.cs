/*
 * Spawns a chain of cloud prefabs ahead of the object tagged UserPlane while the game is not
 * paused. Start seeds a size index from 0 to 3. Each CreateCloud call moves that index by at most
 * one step, maps it to a prefab and places the cloud at the z it is given. The cloud's z is kept
 * in instantiatedZ, and Update compares the plane's z against it to decide when the next cloud is
 * due. The ObjectsAndLists component on UserSelection must exist when Start runs, because Update
 * reads its pause flag every frame.
 */
using UnityEngine;
using System;

public class CloudSpawnController : MonoBehaviour
{
	GameObject cloudGO;
	public GameObject cloud30GO;
	public GameObject cloud50GO;
	public GameObject cloud70GO;
	public GameObject cloud90GO;
	public GameObject cloud110GO;

	float spawnTime; 
	float spawnTimeRandom;
	float spawnTimer;
	
	Buttons buttonsScript;
	
	ObjectsAndLists objectAndListsScript;
	
	GameObject newCloudGO;
	GameObject oldCloudGO;
	GameObject userPlanGO;
	bool destroyCloud;
	
	/// <summary>
	/// Z of the newest cloud; Update spawns the next one once the plane passes 70% of this value.
	/// </summary>
	float instantiatedZ = 120;
	int lastCloud;
	int cloud;
	bool firstCloud;

	void Start () 
	{		
		spawnTime = 10;
		spawnTimer = 0;
		spawnTimeRandom = 3;
		
		GameObject GO = GameObject.Find("UserSelection");
		objectAndListsScript = GO.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;	
		
		// Random.Range with ints excludes 100, so each of the four starting indices gets 25 of the
		// 100 possible rolls.
		int randomCloudType = UnityEngine.Random.Range(0, 100);
		if (randomCloudType < 25)
		{
			lastCloud = 0;
		}
		else if (randomCloudType < 50)
		{
			lastCloud = 1;
		}
		else if (randomCloudType < 75)
		{
			lastCloud = 2;
		}
		else
		{
			lastCloud = 3;
		}
		
	}
	
	/// <summary>
	/// Random walk over the size index. At the ends, 0 and 3, a roll below 45 moves one step inward
	/// and any other roll stays put. In between, a roll below 30 steps down, below 60 stays, and
	/// anything else steps up. Example: lastCloud 2 with a roll of 70 gives cloud 3.
	/// </summary>
	void CreateCloud(int randomCloudType, float instantiatedZPos)
	{
		if (lastCloud == 0)
		{
			if (randomCloudType < 45)
			{
				cloud = lastCloud + 1;
			}
			else
			{
				cloud = lastCloud;
			}
		}
		else if (lastCloud == 3)
		{
			if (randomCloudType < 45)
			{
				cloud = lastCloud - 1;
			}
			else
			{
				cloud = lastCloud;
			}
		}
		else if (lastCloud > 0)
		{
			if (randomCloudType < 30)
			{
				cloud = lastCloud - 1;
			}
			else if (randomCloudType < 60)
			{
				cloud = lastCloud;
			}
			else
			{
				cloud = lastCloud + 1;
			}
		}
		lastCloud = cloud;
		
		if (cloud == 0)
		{
			cloudGO = cloud30GO;
		}
		else if (cloud == 1)
		{
			cloudGO = cloud50GO;
		}
		else if (cloud == 2)
		{
			cloudGO = cloud70GO;
		}
		else if (cloud == 3)
		{
			cloudGO = cloud90GO;
		}
		
		
		// Only one existing Cloud-tagged object is looked up; it is flagged here and removed later
		// by DestroyOldCloud.
		oldCloudGO = GameObject.FindGameObjectWithTag("Cloud");
		if (oldCloudGO != null)
		{
				destroyCloud = true;
		}
		
		if (userPlanGO == null)
			userPlanGO = GameObject.FindGameObjectWithTag("UserPlane");
		
		if (userPlanGO != null)
		{
			// The x offset given to Instantiate is replaced on the next line, so the cloud ends up
			// at the plane's x and 50 units below the plane.
			newCloudGO = Instantiate(cloudGO, new Vector3(userPlanGO.transform.position.x - 250, userPlanGO.transform.position.y - 50, instantiatedZPos), Quaternion.identity) as GameObject;
			newCloudGO.transform.localPosition = new Vector3(userPlanGO.transform.position.x, userPlanGO.transform.position.y - 50, instantiatedZPos);
			instantiatedZ = newCloudGO.transform.position.z;
		}
	}
	
	void DestroyOldCloud()
	{
		Destroy(oldCloudGO);
		destroyCloud = false;
	}
	
	void Update()
	{
		if (buttonsScript == null)
		{
			GameObject GO1 = GameObject.Find("ButtonAndLabel");
			buttonsScript = GO1.GetComponent(typeof(Buttons)) as Buttons;	
		}
		
		if (userPlanGO == null)
			userPlanGO = GameObject.FindGameObjectWithTag("UserPlane");
		
		if (!objectAndListsScript.getGamePaused())
		{
			
			// The first unpaused frame places a cloud at z 150 instead of waiting for the distance
			// check.
			if (!firstCloud)
			{
				int randomCloudType = UnityEngine.Random.Range(1, 90);
				CreateCloud(randomCloudType, 150);				
				firstCloud = true;	
			}
			else
			{
				Vector3 temp = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				// Moves this spawner forward 30 units per second, independent of frame rate.
				temp.z += 30*Time.deltaTime;
				
				transform.position = new Vector3(temp.x, temp.y, temp.z);
				
				if (userPlanGO != null)
				{
					// Example: the first cloud at 150 triggers the next one once the plane passes
					// z 105, and that cloud is placed at 2750. It triggers at 1925 and places the
					// following cloud at 5350.
					if (userPlanGO.transform.position.z > (instantiatedZ * 0.7f))
					{		
						int randomCloudType = UnityEngine.Random.Range(1, 100);
					
						CreateCloud(randomCloudType, instantiatedZ + 2600);
					}	
					else if (userPlanGO.transform.position.z > (instantiatedZ * 1.2f))
					{
						if (destroyCloud)
							DestroyOldCloud();
						
					}
				}
				else
					userPlanGO = GameObject.FindGameObjectWithTag("UserPlane");
			}
		}		
	}
	
	void OnDestroy()
	{
		// Clears the prefab references when the spawner is destroyed.
		cloud30GO = null;
		cloud50GO = null;
		cloud70GO = null;
		cloud90GO = null;
		cloud110GO = null;
	}
}

/*
 * Streams terrain ahead of the object tagged "UserPlane" along z by alternating between two
 * prefabs loaded from Resources. Start spawns one prefab at a random x and fixed y, then records
 * its position and mesh size. Each frame, Update compares the plane's z with the current tile.
 * Past the first threshold, ChangeTerrain spawns the other prefab right after the tile. Past the
 * tile's far edge, DestroyLastTerrain removes the tile and promotes the new one. The changeTerrain
 * and destroyTerrain flags keep these two steps strictly alternating.
 */
using System;
using UnityEngine;

public class TerrainController : MonoBehaviour {
    private GameObject activeTerrain0, newTerrain0;
    private Vector3 lastTerrainPosition, lastTerrainSize;
    private int screenWidth;

    private UnityEngine.Object terrain;
    private bool harita1Active, harita2Active;

    private GameObject harita2, harita1, deniz;

    private ObjectsAndLists objectListsScript;

    private bool changeTerrain, destroyTerrain;

    private int terrainYpos;
    
    private GameObject userPlaneGO;

    // Use this for initialization
    void Start() {

        terrainYpos = -800;

        GameObject objectSelection = GameObject.Find("UserSelection");
        objectListsScript = (ObjectsAndLists)objectSelection.GetComponent(typeof(ObjectsAndLists));

        
        harita1 = Resources.Load("Terrain/terrain1") as GameObject;
        harita2 = Resources.Load("Terrain/terrain2") as GameObject;

        // Integer Range excludes its upper bound, so this gives 180 to 299, and scaling by 10
        // gives x from 1800 to 2990 in steps of 10.
        int xpos = UnityEngine.Random.Range(180, 300);
        xpos *= 10;
        // Gives 1 to 19, so values 1 to 10 (ten of nineteen) start with the first prefab.
        int rand = UnityEngine.Random.Range(1, 20);

        if (rand <= 10) 
        {
            harita1Active = true;
            harita2Active = false;
            activeTerrain0 = Instantiate(harita1, new Vector3(xpos * 1.0f, terrainYpos, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            activeTerrain0.transform.position = new Vector3(xpos, terrainYpos, 0);
        }
        else 
        {
            harita1Active = false;
            harita2Active = true;
            activeTerrain0 = Instantiate(harita2, new Vector3(xpos * 1.0f, terrainYpos, 0), Quaternion.Euler(0, 0, 0)) as GameObject;
            activeTerrain0.transform.position = new Vector3(xpos, terrainYpos, 0);

        }

        // Measured once from the first tile's child mesh and never updated, so every later tile is
        // spaced by this z extent.
        lastTerrainSize = activeTerrain0.GetComponentInChildren(typeof(MeshFilter)).renderer.bounds.size;
        lastTerrainPosition = activeTerrain0.transform.position;

        changeTerrain = true;
        destroyTerrain = false;

    }

    void OnDestroy() {
        Resources.UnloadUnusedAssets();
    }
    // Update is called once per frame
    void Update() {
        // Refreshed each frame so thresholds follow the tile that was promoted after a destroy.
        if (activeTerrain0 != null)
        {
            lastTerrainPosition = activeTerrain0.transform.position;
        }

        userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");

        if (userPlaneGO != null)
        {
            // Halves the tile's z coordinate, not its size; with a tile at z=0, any plane z above
            // 0 triggers.
            if (userPlaneGO.transform.position.z > (lastTerrainPosition.z) / 2 && changeTerrain)
            {
                ChangeTerrain();      
                changeTerrain = false;
                destroyTerrain = true;
            }

            else if (userPlaneGO.transform.position.z > lastTerrainPosition.z + lastTerrainSize.z && destroyTerrain)
            {
                // Reached once the plane passes z plus size.z, for example z=0 and size 1000 gives
                // 1000.
                DestroyLastTerrain();
                changeTerrain = true;
                destroyTerrain = false;
            }

        }
    }

    public void ChangeTerrain()
    {
        // Gives x from 2000 to 2990 in steps of 10.
        int xpos = UnityEngine.Random.Range(200, 300);
        xpos *= 10;
        int rand = UnityEngine.Random.Range(100, 1000);
 
        if (harita1Active) 
        {
            // Placed at the current tile's far edge, for example z=0 and size 1000 gives 1000, so
            // the tiles butt end to end.
            newTerrain0 = Instantiate(harita2, new Vector3(xpos * 1.0f, terrainYpos, lastTerrainPosition.z + lastTerrainSize.z), Quaternion.Euler(0, 0, 0)) as GameObject;
            newTerrain0.transform.position = new Vector3(xpos, terrainYpos, lastTerrainPosition.z + lastTerrainSize.z);

            harita1Active = false;
            harita2Active = true;
        }
        else if(harita2Active)
        {
            newTerrain0 = Instantiate(harita1, new Vector3(xpos * 1.0f, terrainYpos, lastTerrainPosition.z + lastTerrainSize.z), Quaternion.Euler(0, 0, 0)) as GameObject;
            newTerrain0.transform.position = new Vector3(xpos, terrainYpos, lastTerrainPosition.z + lastTerrainSize.z);
            harita1Active = true;
            harita2Active = false;
        }

        Resources.UnloadUnusedAssets();
    }

    public void DestroyLastTerrain()
    {
         Destroy(activeTerrain0.gameObject);
         // The new tile becomes the current one, so the next ChangeTerrain places after it.
         activeTerrain0 = newTerrain0;



    }

    public Vector3 getLastTerrainPosition() 
    {
        return lastTerrainPosition;
    }
    public Vector3 getLastTerrainSize() 
    {
        return lastTerrainSize;
    }

}

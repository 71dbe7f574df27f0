/*
 * Cash crate that pays a random reward when shot. It despawns once the player's plane has moved
 * more than 5 units past it along z. Start rolls the reward and looks up GamePlayProperties and
 * ObjectsAndLists by object name. Update polls the pause state and the plane's position every
 * frame, and OnTriggerEnter pays out on the first hit by a Bullet, Missile or GuidedMissile.
 */
using UnityEngine;
using System;

public class CashBox : MonoBehaviour 
{
    private int boxCashCount;
    private GamePlayProperties gamePlayPropertiesScript;
    private ObjectsAndLists objectsAndListsScript;
    private GameObject userPlaneGO;
    // Destroy takes effect at the end of the frame; this keeps a second projectile in the same frame from being paid for.
    private bool cashPaid;

    public int getBoxCashCount()
    {
        return boxCashCount;
    }

    public void setBoxCashCount(int boxCashCount)
    {
        this.boxCashCount = boxCashCount;
    }

	void Start ()
    {
        // Integer Range gives 5 to 14. Any value set through setBoxCashCount before Start runs is
        // overwritten here.
        boxCashCount = UnityEngine.Random.Range(5, 15);
        if (gamePlayPropertiesScript == null)
        {
            GameObject gamePlayPropertiesGO = GameObject.Find("GamePlayProperties");
            if (gamePlayPropertiesGO != null)
            {
                gamePlayPropertiesScript = gamePlayPropertiesGO.GetComponent(typeof(GamePlayProperties)) as GamePlayProperties;
            }
        }
        GameObject userSelection = GameObject.Find("UserSelection");
        objectsAndListsScript = userSelection.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;
   
	}
	
	void Update ()
    {
        // While the game is paused or the plane is gone, the crate is never despawned.
        userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
        if (!objectsAndListsScript.getGamePaused() && userPlaneGO != null)
        {
            // Example: with the plane at z = 20 and the crate at z = 14, 20 − 5 = 15 > 14, so the
            // crate is removed.
            if (userPlaneGO.transform.position.z - 5f > this.transform.position.z)
            {
                Destroy(this.gameObject);
            }
        }

	}

    void OnTriggerEnter(Collider myCollision)
    {
        if (cashPaid)
        {
            return;
        }
        // Each projectile tag gets the same handling: destroy the projectile and the crate, then
        // pay out. Colliders with any other tag are ignored and leave the crate intact.
        if (myCollision.gameObject.tag == "Bullet")
        {
            Destroy(myCollision.gameObject);
            Destroy(this.gameObject);
            gamePlayPropertiesScript.changeUserEarnedMoney(boxCashCount);      
            cashPaid = true;
        }
        else if (myCollision.gameObject.tag == "Missile")
        {
            Destroy(myCollision.gameObject);
            Destroy(this.gameObject);
            gamePlayPropertiesScript.changeUserEarnedMoney(boxCashCount);      
            cashPaid = true;
        }
        else if (myCollision.gameObject.tag == "GuidedMissile")
        {
            Destroy(myCollision.gameObject);
            Destroy(this.gameObject);
            gamePlayPropertiesScript.changeUserEarnedMoney(boxCashCount);      
            cashPaid = true;
        }
    }
}

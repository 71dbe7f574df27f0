/*
 * Per-crate component that BoxCreator adds to each spawned crate, holding the reward amount
 * returned by getGiftAmount. Each frame, unless the game is paused or there is no plane, it pulls
 * cash-tagged crates toward the plane while the magnet flag is set. It also despawns the crate
 * once the plane is more than 5 units past it along z.
 */
using UnityEngine;

public class GiftBoxController : MonoBehaviour 
{
    private int giftAmount;
    private GameObject userPlaneGO;
    public bool cashMagnetAcive;
    private ObjectsAndLists objectsAndListsScript;

    public void setGiftAmount(int giftAmount)
    {
        this.giftAmount = giftAmount;
    }

    public int getGiftAmount()
    {
        return giftAmount;
    }

    public void setCashMagnetActive(bool cashMagnetAcive)
    {
        this.cashMagnetAcive = cashMagnetAcive;
    }

	void Start ()
    {
        GameObject userSelection = GameObject.Find("UserSelection");
        objectsAndListsScript = userSelection.GetComponent(typeof(ObjectsAndLists)) as ObjectsAndLists;   
	}
	
	void Update () 
    {
        userPlaneGO = GameObject.FindGameObjectWithTag("UserPlane");
        if (!objectsAndListsScript.getGamePaused() && userPlaneGO != null)
        {
            // Only crates tagged "AddCashBox" are pulled; the flag has no effect on other kinds.
            if (cashMagnetAcive && this.tag == "AddCashBox")
            {
                MoveToUserPlane();
            }

            if (userPlaneGO.transform.position.z - 5f > this.transform.position.z)
            {
                Destroy(this.gameObject);
            }
        }
	}

    private void MoveToUserPlane()
    {
        Vector3 user = userPlaneGO.transform.position;

        // Moves at most 2 units per frame without scaling by frame time, so the pull speed depends
        // on frame rate. MoveTowards stops at the plane's position without overshooting it.
        transform.position = Vector3.MoveTowards(transform.position, user, 2f);
   
    }
}

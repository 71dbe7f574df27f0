/*
 * Spawns one random pickup crate at this object's position each time createBox is called. Chances
 * and reward amounts are pushed in through the setters beforehand, and Start reads the game mode
 * from the UserSelections component on the object named "UserSelection". A single roll is compared
 * against the possibility fields in a fixed order, so they work as rising cumulative thresholds
 * rather than independent percentages. Each spawned clone gets a new GiftBoxController holding its
 * reward amount and a tag naming its kind. OnDestroy clears the prefab references.
 */
using UnityEngine;
using System;

public class BoxCreator : MonoBehaviour 
{
    /// <summary>
    /// Each possibility is an upper bound on the roll in createBox, checked in this order: cash,
    /// health, bullion, seconds-or-life, magnet, ammo, invulnerability. Rolls past all of them give
    /// destroy-all, and destroyAllPossibility is never read there. For a kind to appear, its value
    /// must be above the previous one in that order. For example, with cash 20 and health 20, no
    /// roll can reach the health branch.
    /// </summary>
    private int addCashPossibility;
    private int addCashAmount;
    private int addBullionPossibility;
    private int addBullionAmount;
    private int addHeathPossibility;
    /// <summary>
    /// Health has only a chance; createBox always gives health crates an amount of 1.
    /// </summary>
    private int addSecondsOrLifePossibility;
    /// <summary>
    /// Only one of these two amounts is used, chosen by selectedGameMode.
    /// </summary>
    private int addSecondsAmount;
    private int addLifeAmount;

    private int cashMagnetPossibility;
    private int cashMagnetAmount;

    private int addAmmoPossibility;
    private int addMachineGunAmmoAmount;
    private int addMissileAmmoAmount;
    private int addGuidedMissileAmmoAmount;

    private int invulnerabilityPossibility;
    private int invulnerabilityAmount;

    private int destroyAllPossibility;
    private int destroyAllAmount;


    /// <summary>
    /// Prefabs that createBox clones; the clone, not the prefab, gets the tag and controller.
    /// </summary>
    public GameObject addCashBox;
    public GameObject addHealthBox;
    public GameObject addBullionBox;
    public GameObject addSecondsBox;
    public GameObject addLifeBox;

    public GameObject cashMagnetBox;

    public GameObject addMachineGunAmmoBox;
    public GameObject addMissileAmmoBox;
    public GameObject addGuidedMissileAmmoBox;

    public GameObject invulnerabilityBox;

    public GameObject destroyAllBox;

    /// <summary>
    /// Keeps its default of 0 when Start finds no UserSelection object, so createBox then spawns
    /// life boxes.
    /// </summary>
    private int selectedGameMode;     //0 or 1 infinite,  countdown,


    /// <summary>
    /// None of the setters range-check; createBox reads whatever values are current at the moment
    /// it is called.
    /// </summary>
    public void setAddCashPossibility(int addCashPossibility)
    {
        this.addCashPossibility = addCashPossibility;
    }

    public void setAddCashAmount(int addCashAmount)
    {
        this.addCashAmount = addCashAmount;
    }

    public void setAddBullionPossibility(int addBullionPossibility)
    {
        this.addBullionPossibility = addBullionPossibility;
    }

    public void setAddBullionAmount(int addBullionAmount)
    {
        this.addBullionAmount = addBullionAmount;
    }

    public void setAddHealthPossibility(int addHeathPossibility)
    {
        this.addHeathPossibility = addHeathPossibility;
    }

    public void setAddSecondsOrLifePossibility(int addSecondsOrLifePossibility)
    {
        this.addSecondsOrLifePossibility = addSecondsOrLifePossibility;
    }
    
    public void setAddSecondsAmount(int addSecondsAmount)
    {
        this.addSecondsAmount = addSecondsAmount;
    }

    public void setAddLifeAmount(int addLifeAmount)
    {
        this.addLifeAmount = addLifeAmount;
    }

    public void setCashMagnetPossibility(int cashMagnetPossibility)
    {
        this.cashMagnetPossibility = cashMagnetPossibility;
    }

    public void setCashMagnetAmount(int cashMagnetAmount)
    {
        this.cashMagnetAmount = cashMagnetAmount;
    }

    public void setAddAmmoPossibility(int addAmmoPossibility)
    {
        this.addAmmoPossibility = addAmmoPossibility;
    }

    public void setAddMachineGunAmmoAmount(int addMachineGunAmmoAmount)
    {
        this.addMachineGunAmmoAmount = addMachineGunAmmoAmount;
    }

    public void setAddMissileAmmoAmount(int addMissileAmmoAmount)
    {
        this.addMissileAmmoAmount = addMissileAmmoAmount;
    }

    public void setAddGuidedMissileAmmoAmount(int addGuidedMissileAmmoAmount)
    {
        this.addGuidedMissileAmmoAmount = addGuidedMissileAmmoAmount;
    }

    public void setInvulnerabilityPossibility(int invulnerabilityPossibility)
    {
        this.invulnerabilityPossibility = invulnerabilityPossibility;
    }

    public void setInvulnerabilityAmount(int invulnerabilityAmount)
    {
        this.invulnerabilityAmount = invulnerabilityAmount;
    }

    public void setDestroyAllPossibility(int destroyAllPossibility)
    {
        this.destroyAllPossibility = destroyAllPossibility;
    }

    public void setDestroyAllAmount(int destroyAllAmount)
    {
        this.destroyAllAmount = destroyAllAmount;
    }

	void Start () 
    {
        // The lookup is by object name, and it only runs once, so a later change of mode is not
        // seen.
        GameObject userSelectionGO = GameObject.Find("UserSelection");
        if (userSelectionGO != null)
        {
            UserSelections userSelectionsScript = userSelectionGO.GetComponent(typeof(UserSelections)) as UserSelections;
            selectedGameMode = userSelectionsScript.getSelectedGameMode();
        }

	}
	
	void Update () 
    {
	
	}

    public void createBox()
    {
        // Integer Range excludes its max, so the roll is 1 to 99. Example thresholds: cash 20,
        // health 30, bullion 40. A roll of 15 gives cash, 25 gives health, 35 gives bullion. A
        // roll of 1 fails only thresholds of 1 or less.
        int createdBoxPossibility = UnityEngine.Random.Range(1, 100);
        if (createdBoxPossibility < addCashPossibility)
        {
            // The local variable hides the field of the same name, so `this.` is needed to pick
            // the prefab. Every crate is spawned turned 90 degrees about the y axis.
            GameObject addCashBox = Instantiate(this.addCashBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
            GiftBoxController cashBox = addCashBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
            cashBox.setGiftAmount(addCashAmount);
            // GiftBoxController only pulls crates with this exact tag toward the plane when the
            // magnet is active. Unity also requires each of these tag strings to be defined in the
            // project's tag list.
            addCashBox.tag = "AddCashBox";
        }
        else if (createdBoxPossibility < addHeathPossibility)
        {
            GameObject addHealthBox = Instantiate(this.addHealthBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
            GiftBoxController healthPlusOne = addHealthBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
            // The amount is fixed at 1 here, not taken from a setter.
            healthPlusOne.setGiftAmount(1);
            addHealthBox.tag = "AddHealthBox";
        }
        else if (createdBoxPossibility < addBullionPossibility)
        {
            GameObject addBullionBox = Instantiate(this.addBullionBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
            GiftBoxController bullionController = addBullionBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
            bullionController.setGiftAmount(addBullionAmount);
            addBullionBox.tag = "AddBullionBox";
        }
        else if (createdBoxPossibility < addSecondsOrLifePossibility)  //add seconds if countdownmode or add life otherwise
        {
            // Mode 1 gives a seconds box and mode 0 a life box. Each uses its own amount field.
            if (selectedGameMode == 1)
            {
                GameObject addSecondsBox = Instantiate(this.addSecondsBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
                GiftBoxController secondsBoxController = addSecondsBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
                secondsBoxController.setGiftAmount(addSecondsAmount);
                addSecondsBox.tag = "AddSecondsBox";
            }
            else if(selectedGameMode == 0)
            {
                GameObject addLifeBox = Instantiate(this.addLifeBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
                GiftBoxController lifeController = addLifeBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
                lifeController.setGiftAmount(addLifeAmount);
                addLifeBox.tag = "AddLifeBox";
            }
            else   //create cashbox instead
            {
                GameObject addCashBox = Instantiate(this.addCashBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
                GiftBoxController cashBoxController = addCashBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
                cashBoxController.setGiftAmount(addCashAmount);
                addCashBox.tag = "AddCashBox";
            }
            
        }
        else if (createdBoxPossibility < cashMagnetPossibility)
        {
            GameObject cashMagnetBox = Instantiate(this.cashMagnetBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
            GiftBoxController cashMagnetController = cashMagnetBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
            cashMagnetController.setGiftAmount(cashMagnetAmount);
            cashMagnetBox.tag = "CashMagnetBox";
        }
        else if (createdBoxPossibility < addAmmoPossibility)
        {
            // A second, independent roll from 1 to 99 picks the ammo type with a fixed split that
            // no setter changes. Rolls 1–59 (59 of 99) give machine gun, 60–89 (30) give missile,
            // and 90–99 (10) give guided missile.
            int createAmmoWhichType = UnityEngine.Random.Range(1, 100);
            if (createAmmoWhichType < 60)
            {
                GameObject addMachineGunAmmoBox = Instantiate(this.addMachineGunAmmoBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
                GiftBoxController addMachineAmmoController = addMachineGunAmmoBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
                addMachineAmmoController.setGiftAmount(addMachineGunAmmoAmount);
                addMachineGunAmmoBox.tag = "AddMachineGunAmmoBox";
            }
            else if (createAmmoWhichType < 90)
            {
                GameObject addMissileAmmoBox = Instantiate(this.addMissileAmmoBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
                GiftBoxController addMissileAmmoController = addMissileAmmoBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
                addMissileAmmoController.setGiftAmount(addMissileAmmoAmount);
                addMissileAmmoBox.tag = "AddMissileAmmoBox";
            }
            else
            {
                GameObject addGuidedMissileAmmoBox = Instantiate(this.addGuidedMissileAmmoBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
                GiftBoxController addGuidedMissileAmmoController = addGuidedMissileAmmoBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
                addGuidedMissileAmmoController.setGiftAmount(addGuidedMissileAmmoAmount);
                addGuidedMissileAmmoBox.tag = "AddGuidedMissileAmmoBox";
            }
        }
        else if (createdBoxPossibility < invulnerabilityPossibility)
        {
            GameObject invulnerabilityBox = Instantiate(this.invulnerabilityBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
            GiftBoxController invulnerabilityController = invulnerabilityBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
            invulnerabilityController.setGiftAmount(invulnerabilityAmount);
            invulnerabilityBox.tag = "InvulnerabilityBox";
        }
        else
        {
            GameObject destroyAllBox = Instantiate(this.destroyAllBox, gameObject.transform.position, Quaternion.Euler(0, 90f, 0)) as GameObject;
            GiftBoxController destroyAllController = destroyAllBox.AddComponent(typeof(GiftBoxController)) as GiftBoxController;
            destroyAllController.setGiftAmount(destroyAllAmount);
            destroyAllBox.tag = "DestroyAllBox";
        }

        
    }


    /// <summary>
    /// Only clears this component's prefab fields; crates already spawned stay in the scene.
    /// </summary>
    void OnDestroy()
    {
        addCashBox = null;
        addHealthBox = null;
        addBullionBox = null ;
        addSecondsBox = null ;
        addLifeBox = null ;

        cashMagnetBox = null ;

        addMachineGunAmmoBox = null ;
        addMissileAmmoBox = null;
        addGuidedMissileAmmoBox = null ;

        invulnerabilityBox = null ;

        destroyAllBox = null ;
    }
}

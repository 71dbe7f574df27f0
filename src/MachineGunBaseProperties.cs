/*
 * Describes one machine-gun type: name, ID, damage, rate of fire, range, prices, held ammo and an
 * unlimited-ammo flag, each a plain field behind a get and set pair. Setters overwrite without
 * validation and without touching other fields, and unset fields read as 0, false or null.
 */
using UnityEngine;


public class MachineGunBaseProperties
{
	private string machineGunName;
	private int machineGunID;
	private int machineGunDamage;
	/// <summary>
	/// Rate of fire and range are bare ints with no unit or bound attached here.
	/// </summary>
	private int machineGunRateOfFire;
	private int machineGunFireRange;
	private int machineGunPrice;
	private int machineGunAmmoPrice;
	/// <summary>
	/// Held ammo and the unlimited flag are separate. Setting the flag true leaves this count
	/// unchanged, so firing code must check the flag itself before decrementing.
	/// </summary>
	private int machineGunCurrentAmmo;
	private bool machineGunUnlimitedAmmo;


	
	public void setMachineGunName (string machineGunName)
	{
		this.machineGunName = machineGunName;
	}
	
	public string getMachineGunName ()
	{
		return this.machineGunName;
	}
	
	public void setMachineGunID (int machineGunID)
	{
		this.machineGunID = machineGunID;
	}

	public int getMachineGunID ()
	{
		return this.machineGunID;
	}
	
	
	
	public void setMachineGunDamage (int machineGunDamage)
	{
		this.machineGunDamage = machineGunDamage;
	}
	
	public int getMachineGunDamage ()
	{
		return this.machineGunDamage;
	}
	
	public void setMachineGunRateOfFire (int machineGunRateOfFire)
	{
		this.machineGunRateOfFire = machineGunRateOfFire;
	}

	public int getMachineGunRateOfFire ()
	{
		return this.machineGunRateOfFire;
	}

	public void setMachineGunFireRange (int machineGunFireRange)
	{
		this.machineGunFireRange = machineGunFireRange;
	}

	public int getMachineGunFireRange ()
	{
		return this.machineGunFireRange;
	}

	public void setMachineGunPrice (int machineGunPrice)
	{
		this.machineGunPrice = machineGunPrice;
	}

	public int getMachineGunPrice ()
	{
		return this.machineGunPrice;
	}

	public void setMachineGunAmmoPrice (int machineGunAmmoPrice)
	{
		this.machineGunAmmoPrice = machineGunAmmoPrice;
	}

	public int getMachineGunAmmoPrice ()
	{
		return this.machineGunAmmoPrice;
	}

	public void setMachineGunCurrentAmmo (int machineGunCurrentAmmo)
	{
		this.machineGunCurrentAmmo = machineGunCurrentAmmo;
	}
	
	public int getMachineGunCurrentAmmo ()
	{
		return this.machineGunCurrentAmmo;
	}

	public void setMachineGunUnlimitedAmmo (bool machineGunUnlimitedAmmo)
	{
		this.machineGunUnlimitedAmmo = machineGunUnlimitedAmmo;
	}

	public bool getMachineGunUnlimitedAmmo ()
	{
		return this.machineGunUnlimitedAmmo;
	}


	void Update ()
	{
		if (machineGunCurrentAmmo < 0 ) {
			machineGunCurrentAmmo = 0;		
		}
	}
}

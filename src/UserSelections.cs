/*
 * Holds the player's chosen plane, weapons and game mode on one object that survives scene loads,
 * through getters and setters that ReadandWriteUserProperties uses to restore and save them.
 */
using UnityEngine;

public class UserSelections : MonoBehaviour {

	//This script remembers user selections about globally used variables.
	//Plane, machine gun, missile, guided missile, game Mode
	//Global variables are started on appearing to game.
	public int selectedPlane;
	public int equippedMachineGun;
	private int equippedMissile;
	private int equippedGuidedMissile;
	enum gameModes { endless, timeTrail, defend, }
	private gameModes selectedGameMode;

	/// <summary>
	/// Static, so it is shared by all instances and marks that one has already been kept.
	/// </summary>
	private static bool created = false;

	public void setSelectedPlane(int planeNumber)
	{
		selectedPlane = planeNumber;
	}

	public int getSelectedPlane()
	{
		return selectedPlane;
	}

	public int getEquippedMachineGun()
	{
		return equippedMachineGun;
	}

	public void setEquippedMachineGun(int equippedMachineGun)
	{
		this.equippedMachineGun = equippedMachineGun;
	}

	public void setEquippedMissile(int missileNumber)
	{
		equippedMissile = missileNumber;
	}

	public int getEquippedMissile()
	{
		return equippedMissile;
	}

	public void setEquippedGuidedMissile(int guidedMissileNumber)
	{
		equippedGuidedMissile = guidedMissileNumber;
	}

	public int getEquippedGuidedMissile()
	{
		return equippedGuidedMissile;
	}

	/// <summary>
	/// Values other than 0, 1 or 2 leave the current mode unchanged.
	/// </summary>
	public void setSelectedGameMode(int selectedGameMode)
	{
		if (selectedGameMode == 0) {
			this.selectedGameMode = gameModes.endless;
		} 
		else if (selectedGameMode == 1) {
			this.selectedGameMode = gameModes.timeTrail;
		} 
		else if (selectedGameMode == 2) {
			this.selectedGameMode = gameModes.defend;
		}
	}

	/// <summary>
	/// Returns 0, 1 or 2, matching the numbers setSelectedGameMode accepts.
	/// </summary>
	public int getSelectedGameMode()
	{
		return (int)selectedGameMode;
	}
	
	void Start () {
		// The first instance is kept across scene loads; any later one is destroyed.
		if (!created) {
			
			DontDestroyOnLoad (this.gameObject);
			created = true;
		}else {
			Destroy (this.gameObject);
		}
		// Every Start resets the mode to endless, including on a duplicate, since Destroy
		// completes only after the current frame.
		selectedGameMode = gameModes.endless;
	}
}

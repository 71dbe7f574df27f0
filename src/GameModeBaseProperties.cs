/*
 * Holds one game mode's identity, rules and accumulated play statistics as plain values with
 * paired get and set methods. Nothing is computed or checked here: each getter returns exactly
 * what its setter last stored, and a value never set reads as the C# default (0, false, or null
 * for the name). No setter touches any other field, so callers decide what the numbers mean and
 * keep related fields consistent themselves.
 */
using UnityEngine;

public class GameModeBaseProperties
{
	/// <summary>
	/// Identifier for the mode; any int is accepted, and nothing here makes it unique across
	/// instances.
	/// </summary>
	private int gameModeID;
	private string gameModeName;
	private int gameModeHighScore;
	/// <summary>
	/// Overall destroyed count, stored separately from the three per-weapon counts below; nothing
	/// here keeps it equal to their sum, so writing one leaves the others unchanged.
	/// </summary>
	private int gameModeDestroyedEnemy;
	private int gameModeDestroyedEnemyWithMachineGun;
	private int gameModeDestroyedEnemyWithMissile;
	private int gameModeDestroyedEnemyWithGuidedMissile;
	private int gameModeEarnedMoney;
	private int gameModeTotalFlightTime;
	private int gameModeTotalFlightDistance;
	/// <summary>
	/// The fired and hit counts for each weapon are independent fields, and no setter keeps hits at
	/// or below shots fired. A ratio computed by a caller has to handle a zero fired count, as when
	/// 0 are fired and 0 hit.
	/// </summary>
	private int gameModeTotalFiredBullet;
	private int gameModeBulletHitTarget;
	private int gameModeTotalFiredMissile;
	private int gameModeMissileHitTarget;
	private int gameModeTotalFiredGuidedMissile;
	private int gameModeGuidedMissileHitTarget;
	/// <summary>
	/// The flag and the duration are independent: setting unlimited time leaves the stored play
	/// seconds unchanged, and setting seconds does not clear the flag.
	/// </summary>
	private bool gameModeUnlimitedTime;
	private int gameModePlaySeconds;
	/// <summary>
	/// In the same way, this flag does not affect gameModeTotalLife; both values are kept as given.
	/// </summary>
	private bool gameModeUnlimitedLife;
	private bool gameModeCanAwake;
	private int gameModeTotalLife;
	private int gameModeMissedPlaneCount;
	
	
	
	public void setGameModeID (int gameModeID)
	{
		this.gameModeID = gameModeID;
	}

	public int getGameModeID ()
	{
		return this.gameModeID;
	}

	public void setGameModeName (string gameModeName)
	{
		this.gameModeName = gameModeName;
	}

	public string getGameModeName ()
	{
		return this.gameModeName;
	}

	/// <summary>
	/// Overwrites unconditionally, so a lower score replaces a higher one; any best-score
	/// comparison has to happen before this call.
	/// </summary>
	public void setGameModeHighScore (int gameModeHighScore)
	{
		this.gameModeHighScore = gameModeHighScore;
	}

	public int getGameModeHighScore ()
	{
		return this.gameModeHighScore;
	}

	public void setGameModeDestroyedEnemy (int gameModeDestroyedEnemy)
	{
		this.gameModeDestroyedEnemy = gameModeDestroyedEnemy;
	}

	public int getGameModeDestroyedEnemy ()
	{
		return this.gameModeDestroyedEnemy;
	}

	public void setGameModeDestroyedEnemyWithMachineGun (int gameModeDestroyedEnemyWithMachineGun)
	{
		this.gameModeDestroyedEnemyWithMachineGun = gameModeDestroyedEnemyWithMachineGun;
	}

	public int getGameModeDestroyedEnemyWithMachineGun ()
	{
		return this.gameModeDestroyedEnemyWithMachineGun;
	}

	public void setGameModeDestroyedEnemyWithMissile (int gameModeDestroyedEnemyWithMissile)
	{
		this.gameModeDestroyedEnemyWithMissile = gameModeDestroyedEnemyWithMissile;
	}

	public int getGameModeDestroyedEnemyWithMissile ()
	{
		return this.gameModeDestroyedEnemyWithMissile;
	}

	public void setGameModeDestroyedEnemyWithGuidedMissile (int gameModeDestroyedEnemyWithGuidedMissile)
	{
		this.gameModeDestroyedEnemyWithGuidedMissile = gameModeDestroyedEnemyWithGuidedMissile;
	}

	public int getGameModeDestroyedEnemyWithGuidedMissile ()
	{
		return this.gameModeDestroyedEnemyWithGuidedMissile;
	}

	/// <summary>
	/// Stores the given amount, not an increment. Adding to the previous total means reading
	/// getGameModeEarnedMoney first: 120 plus 30 earned is set as 150.
	/// </summary>
	public void setGameModeEarnedMoney (int gameModeEarnedMoney)
	{
		this.gameModeEarnedMoney = gameModeEarnedMoney;
	}

	public int getGameModeEarnedMoney ()
	{
		return this.gameModeEarnedMoney;
	}

	public void setGameModeTotalFlightTime (int gameModeTotalFlightTime)
	{
		this.gameModeTotalFlightTime = gameModeTotalFlightTime;
	}

	public int getGameModeTotalFlightTime ()
	{
		return this.gameModeTotalFlightTime;
	}

	public void setGameModeTotalFlightDistance (int gameModeTotalFlightDistance)
	{
		this.gameModeTotalFlightDistance = gameModeTotalFlightDistance;
	}

	public int getGameModeTotalFlightDistance ()
	{
		return this.gameModeTotalFlightDistance;
	}

	public void setGameModeTotalFiredBullet (int gameModeTotalFiredBullet)
	{
		this.gameModeTotalFiredBullet = gameModeTotalFiredBullet;
	}

	public int getGameModeTotalFiredBullet ()
	{
		return this.gameModeTotalFiredBullet;
	}

	public void setGameModeBulletHitTarget (int gameModeBulletHitTarget)
	{
		this.gameModeBulletHitTarget = gameModeBulletHitTarget;
	}

	public int getGameModeBulletHitTarget ()
	{
		return this.gameModeBulletHitTarget;
	}

	public void setGameModeTotalFiredMissile (int gameModeTotalFiredMissile)
	{
		this.gameModeTotalFiredMissile = gameModeTotalFiredMissile;
	}

	public int getGameModeTotalFiredMissile ()
	{
		return this.gameModeTotalFiredMissile;
	}

	public void setGameModeMissileHitTarget (int gameModeMissileHitTarget)
	{
		this.gameModeMissileHitTarget = gameModeMissileHitTarget;
	}

	public int getGameModeMissileHitTarget ()
	{
		return this.gameModeMissileHitTarget;
	}

	public void setGameModeTotalFiredGuidedMissile (int gameModeTotalFiredGuidedMissile)
	{
		this.gameModeTotalFiredGuidedMissile = gameModeTotalFiredGuidedMissile;
	}

	public int getGameModeTotalFiredGuidedMissile ()
	{
		return this.gameModeTotalFiredGuidedMissile;
	}

	public void setGameModeGuidedMissileHitTarget (int gameModeGuidedMissileHitTarget)
	{
		this.gameModeGuidedMissileHitTarget = gameModeGuidedMissileHitTarget;
	}

	public int getGameModeGuidedMissileHitTarget ()
	{
		return this.gameModeGuidedMissileHitTarget;
	}

	public void setGameModeUnlimitedTime (bool gameModeUnlimitedTime)
	{
		this.gameModeUnlimitedTime = gameModeUnlimitedTime;
	}

	public bool getGameModeUnlimitedTime ()
	{
		return this.gameModeUnlimitedTime;
	}

	public void setGameModePlaySeconds (int gameModePlaySeconds)
	{
		this.gameModePlaySeconds = gameModePlaySeconds;
	}

	public int getGameModePlaySeconds ()
	{
		return this.gameModePlaySeconds;
	}

	public void setGameModeUnlimitedLife (bool gameModeUnlimitedLife)
	{
		this.gameModeUnlimitedLife = gameModeUnlimitedLife;
	}

	public bool getGameModeUnlimitedLife ()
	{
		return this.gameModeUnlimitedLife;
	}

	public void setGameModeCanAwake (bool gameModeCanAwake)
	{
		this.gameModeCanAwake = gameModeCanAwake;
	}

	public bool getGameModeCanAwake ()
	{
		return this.gameModeCanAwake;
	}

	public void setGameModeTotalLife (int gameModeTotalLife)
	{
		this.gameModeTotalLife = gameModeTotalLife;
	}
	
	public int getGameModeTotalLife ()
	{
		return this.gameModeTotalLife;
	}

	/// <summary>
	/// Like the other counters, this stores a caller-supplied total rather than adding to it, so
	/// two calls with 3 leave 3, not 6.
	/// </summary>
	public void setGameModeMissedPlaneCount (int gameModeMissedPlaneCount)
	{
		this.gameModeMissedPlaneCount = gameModeMissedPlaneCount;
	}

	public int getGameModeMissedPlaneCount ()
	{
		return this.gameModeMissedPlaneCount;
	}

}

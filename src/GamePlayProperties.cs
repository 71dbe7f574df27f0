/*
 * Keeps the statistics of one play session behind getter, add-delta and set methods for other
 * scripts: score, kills per weapon, money, flight time and distance, and shots fired and hits. A
 * static flag makes the first instance persist across scene loads with DontDestroyOnLoad, while
 * later copies destroy themselves in Awake. Update ends the session once a scene other than the
 * gameplay, game-over, earned-XP or loader scene is active. The object then destroys itself and
 * clears the flag, so the next instance becomes the keeper with freshly zeroed counters.
 */
using UnityEngine;

public class GamePlayProperties : MonoBehaviour 
{
	private int userScore;
	private bool newHighScore;
	
	private int userDestroyedEnemy;
	
	private int userDestroyedEnemyWithMachineGun;
	private int userDestroyedEnemyWithMissile;
	private int userDestroyedEnemyWithGuidedMissile;
	
	private int userEarnedMoney;
	
	private float userFlightTime;
	private int userFlightDistance;
	
	private int firedBullet;
	private int bulletHitTarget;
	
	private int firedMissile;
	private int missileHitTarget;
	
	private int firedGuidedMissile;
	private int guidedMissileHitTarget;
	
	private string gameMode;
	
	/// <summary>
	/// Shared by all instances: it is true while a persistent instance exists, and Awake tests it
	/// to decide which instance is kept.
	/// </summary>
	private static bool created = false;
	
	public int getUserScore()
	{
		return userScore;
	}
	
	/// <summary>
	/// Adds the argument to the running score; a negative value subtracts.
	/// </summary>
	public void changeUserScore(int userScore)
	{
		this.userScore = this.userScore + userScore;
	}
	
	public void setUserScore(int userScore)
	{
		this.userScore = userScore;
	}
	
	public bool getNewHighScore()
	{
		return newHighScore;
	}
	
	public void setNewHighScore(bool newHighScore)
	{
		this.newHighScore = newHighScore;
	}
	
	public int getUserDestroyedEnemy()
	{
		return userDestroyedEnemy;
	}
	
	/// <summary>
	/// The overall kill count is a separate counter from the per-weapon counts and is changed
	/// independently of them.
	/// </summary>
	public void changeUserDestroyedEnemy(int userDestroyedEnemy)
	{
		this.userDestroyedEnemy = this.userDestroyedEnemy + userDestroyedEnemy;
	}
	
	public void setUserDestroyedEnemy(int userDestroyedEnemy)
	{
		this.userDestroyedEnemy = userDestroyedEnemy;
	}
	
	public int getUserDestroyedEnemyWithMachineGun()
	{
		return userDestroyedEnemyWithMachineGun;
	}
	
	public void changeUserDestroyedEnemyWithMachineGun(int userDestroyedEnemyWithMachineGun)
	{
		this.userDestroyedEnemyWithMachineGun = this.userDestroyedEnemyWithMachineGun + userDestroyedEnemyWithMachineGun;
	}
	
	public void setUserDestroyedEnemyWithMachineGun(int userDestroyedEnemyWithMachineGun)
	{
		this.userDestroyedEnemyWithMachineGun = userDestroyedEnemyWithMachineGun;
	}
	
	public int getUserDestroyedEnemyWithMissile()
	{
		return userDestroyedEnemyWithMissile;
	}
	
	public void changeUserDestroyedEnemyWithMissile(int userDestroyedEnemyWithMissile)
	{
		this.userDestroyedEnemyWithMissile = this.userDestroyedEnemyWithMissile + userDestroyedEnemyWithMissile;
	}
	
	public void setUserDestroyedEnemyWithMissile(int userDestroyedEnemyWithMissile)
	{
		this.userDestroyedEnemyWithMissile = userDestroyedEnemyWithMissile;
	}
	
	public int getUserDestroyedEnemyWithGuidedMissile()
	{
		return userDestroyedEnemyWithGuidedMissile;
	}
	
	public void changeUserDestroyedEnemyWithGuidedMissile(int userDestroyedEnemyWithGuidedMissile)
	{
		this.userDestroyedEnemyWithGuidedMissile = this.userDestroyedEnemyWithGuidedMissile + userDestroyedEnemyWithGuidedMissile;
	}
	
	public void setUserDestroyedEnemyWithGuidedMissile(int userDestroyedEnemyWithGuidedMissile)
	{
		this.userDestroyedEnemyWithGuidedMissile = userDestroyedEnemyWithGuidedMissile;
	}
	
	public int getUserEarnedMoney()
	{
		return userEarnedMoney;
	}
	
	public void changeUserEarnedMoney(int userEarnedMoney)
	{
		this.userEarnedMoney = this.userEarnedMoney + userEarnedMoney;
	}
	
	public void setUserEarnedMoney(int userEarnedMoney)
	{
		this.userEarnedMoney = userEarnedMoney;
	}
	
	/// <summary>
	/// Truncates the accumulated float toward zero, so 12.9 seconds reports as 12.
	/// </summary>
	public int getUserFlightTime()
	{
		return (int)userFlightTime;
	}
	
	/// <summary>
	/// Kept as a float so small fractional additions accumulate: 0.4 added three times gives 1.2,
	/// which reads back as 1.
	/// </summary>
	public void changeUserFlightTime(float userFlightTime)
	{
		this.userFlightTime = this.userFlightTime + userFlightTime;
	}
	
	public void setUserFlightTime(float userFlightTime)
	{
		this.userFlightTime = userFlightTime;
	}
	
	public int getUserFlightDistance()
	{
		return userFlightDistance;
	}
	
	public void changeUserFlightDistance(int userFlightDistance)
	{
		this.userFlightDistance = this.userFlightDistance + userFlightDistance;
	}
	
	public void setUserFlightDistance(int userFlightDistance)
	{
		this.userFlightDistance = userFlightDistance;
	}
	
	public int getFiredBullet()
	{
		return firedBullet;
	}
	
	public void changeFiredBullet(int firedBullet)
	{
		this.firedBullet = this.firedBullet + firedBullet;
	}
	
	public void setFiredBullet(int firedBullet)
	{
		this.firedBullet = firedBullet;
	}
	
	public int getBulletHitTarget()
	{
		return bulletHitTarget;
	}
	
	public void changeBulletHitTarget(int bulletHitTarget)
	{
		this.bulletHitTarget = this.bulletHitTarget + bulletHitTarget;
	}
	
	public void setBulletHitTarget(int bulletHitTarget)
	{
		this.bulletHitTarget = bulletHitTarget;
	}
	
	public int getFiredMissile()
	{
		return firedMissile;
	}
	
	public void changeFiredMissile(int firedMissile)
	{
		this.firedMissile = this.firedMissile + firedMissile;
	}
	
	public void setFiredMissile(int firedMissile)
	{
		this.firedMissile = firedMissile;
	}
	
	public int getMissileHitTarget()
	{
		return missileHitTarget;
	}
	
	public void changeMissileHitTarget(int missileHitTarget)
	{
		this.missileHitTarget = this.missileHitTarget + missileHitTarget;
	}
	
	public void setMissileHitTarget(int missileHitTarget)
	{
		this.missileHitTarget = missileHitTarget;
	}
	
	public int getFiredGuidedMissile()
	{
		return firedGuidedMissile;
	}
	
	public void changeFiredGuidedMissile(int firedGuidedMissile)
	{
		this.firedGuidedMissile = this.firedGuidedMissile + firedGuidedMissile;
	}
	
	public void setFiredGuidedMissile(int firedGuidedMissile)
	{
		this.firedGuidedMissile = firedGuidedMissile;
	}
	
	public int getGuidedMissileHitTarget()
	{
		return guidedMissileHitTarget;
	}
	
	public void changeGuidedMissileHitTarget(int guidedMissileHitTarget)
	{
		this.guidedMissileHitTarget = this.guidedMissileHitTarget + guidedMissileHitTarget;
	}
	
	public void setGuidedMissileHitTarget(int guidedMissileHitTarget)
	{
		this.guidedMissileHitTarget = guidedMissileHitTarget;
	}
	
	public string getGameMode()
	{
		return gameMode;
	}
	
	/// <summary>
	/// A free-form mode string set by other scripts; no value is checked here.
	/// </summary>
	public void setGameMode(string gameMode)
	{
		this.gameMode = gameMode;
	}
	
	void Awake()
    {
		// These resets run for every instance, including a duplicate about to be destroyed; they
		// touch only that instance's own fields, never the surviving instance's counters.
		firedBullet = 0;
		firedMissile = 0;
		firedGuidedMissile = 0;
		
		userScore = 0;
		userDestroyedEnemyWithMachineGun = 0;
		userDestroyedEnemyWithMissile = 0;
		userDestroyedEnemyWithGuidedMissile = 0;
		userEarnedMoney = 0;
		userFlightTime = 0;
		userFlightDistance = 0;
		
        // Any instance created while another persists is destroyed, so the counters carried
        // between scenes are not replaced by a freshly zeroed copy.
        if (!created)
        {
            DontDestroyOnLoad(this.gameObject);
            created = true;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
	
	void Update()
	{
		// Checked by name every frame; any scene outside these four, such as planeSelectionScene
		// reached from the pause menu's exit, ends the session.
		if(Application.loadedLevelName != "gamePlayScene" && Application.loadedLevelName != "gameOverScene" && Application.loadedLevelName != "earnedXPScene" && Application.loadedLevelName != "sceneLoader")
		{
			Destroy(this.gameObject);
			// Clearing the flag lets the next instance's Awake become the persistent one, starting
			// again from zero.
			created = false;
		}
	}
}

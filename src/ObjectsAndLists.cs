/*
 * Holds shared game state: player statistics, ownership flags and base-property lists for each
 * item category, scene object references, the pause flag, plane speed and UI window flags. Other
 * components fetch it from the "UserSelection" GameObject and go through get/set pairs with no
 * validation. List setters store the caller's list reference, so later changes made through any
 * holder are seen by all readers. The weapon scripts index the base-property lists with the
 * equipped index from UserSelections and poll getGamePaused every frame to freeze.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectsAndLists : MonoBehaviour {
	
	/// <summary>
	/// No accessor for userName appears in this class.
	/// </summary>
	private string userName;
	private int userMoney;
	private int userTotalFlightTime;
	private int userTotalFlightDistance;
	private int userTotalDestroyedEnemy;
	private int userTotalDestroyedEnemyWithMachineGun;
	private int userTotalDestroyedEnemyWithMissile;
	private int userTotalDestroyedEnemyWithGuidedMissile;
	private int userTotalEarnedMoney;
	private int userTotalFiredBullet;
	private int userTotalBulletHitTarget;
	private int userTotalFiredMissile;
	private int userTotalMissileHitTarget;
	private int userTotalFiredGuidedMissile;
	private int userTotalGuidedMissileHitTarget;
	
	/// <summary>
	/// Ownership flag lists start null until their setters run, while the base-property lists start
	/// as empty lists.
	/// </summary>
	private List<bool> ownedPlaneList;											//Users ownered planes	
	/// <summary>
	/// Because it starts empty, indexing before a setter runs throws ArgumentOutOfRangeException
	/// rather than NullReferenceException.
	/// </summary>
	private List<UsersPlaneBaseProperties> userPlanesBaseProperties = new List<UsersPlaneBaseProperties>();		//Users owned plane's base properties
	private List<bool> ownedMachineGunList;										//Users ownered machine gun	
	private List<MachineGunBaseProperties> machineGunsBaseProperties = new List<MachineGunBaseProperties>();		//Users owned machine gun's base properties
	private List<bool> ownedMissileList;										//Users ownered missiles	
	private List<MissileBaseProperties> missilesBaseProperties = new List<MissileBaseProperties>();					//Users owned missile's base properties
	private List<bool> ownedGuidedMissileList;									//Users ownered guided missile	
	private List<GuidedMissileBaseProperties> guidedMissilesBaseProperties = new List<GuidedMissileBaseProperties>();	//Users owned guided missile's base properties
	/// <summary>
	/// Game-mode lists have no initializer and stay null until set.
	/// </summary>
	private List<GameModeBaseProperties> gameModeBasePropertiesList;
	private List<bool> ownedGameModeList;
	
	private GameObject selectedPlaneGameObject;
	/// <summary>
	/// Null until setEnemyPlaneGameObjectList is called.
	/// </summary>
	private List<GameObject> enemyPlaneGameObjectList;
	private GameObject harita1GameObject;

    // --------------------------------------------------
    // CONSTANTS
    // ==================================================    

    // encrypt the plist file with this key (32 byte without spaces).
    private string encryptionKey = "REPLACE_WITH_32_BYTE_KEY_0000000";

    // ==================================================
    
	//in menu, selection screen accelerometer adjustment
	private float accelerationCalibration;
	
	//pause check
	private bool gamePaused;
	//game version check
	private string gameVersion;
	
	//Speed
	private float userPlaneSpeed;

    private bool _showAddMoneyWindow;
    public bool ShowAddMoneyWindow { get { return _showAddMoneyWindow; } set { _showAddMoneyWindow = value; } }

    private bool _anotherWindowOpened;
    public bool AnotherWindowOpened { get { return _anotherWindowOpened; } set { _anotherWindowOpened = value; } }

    private string[] _inAppPurchaseList;
    /// <summary>
    /// The getter builds a fresh four-element array on every read, so a caller that edits the
    /// returned array does not affect the next read.
    /// </summary>
    public string[] InAppPurchaseList { get { _inAppPurchaseList = new string[] { "1500", "8000", "18000", "50000" }; return _inAppPurchaseList; } }
    
    private bool _showAd;
    public bool ShowAd { get { return _showAd; } set { _showAd = value; } }
	
	/// <summary>
	/// Defaults to 0 until setGamePlaySideBorder is called.
	/// </summary>
	private float gamePlaySideBorder;
	
	/// <summary>
	/// Any int is accepted, including negative amounts.
	/// </summary>
	public void setUserMoney(int userMoney) {	this.userMoney = userMoney;	}
	public int getUserMoney() {	return this.userMoney;	}
	
	public void setUserTotalFlightTime(int userTotalFlightTime) {	this.userTotalFlightTime = userTotalFlightTime;	}
	public int getUserTotalFlightTime() {	return this.userTotalFlightTime;	}
	
	public void setUserTotalFlightDistance(int userTotalFlightDistance) {	this.userTotalFlightDistance = userTotalFlightDistance;	}
	public int getUserTotalFlightDistance() {	return this.userTotalFlightDistance;	}

	/// <summary>
	/// The total and the per-weapon counters are stored separately; setting one does not update the
	/// others.
	/// </summary>
	public void setUserTotalDestroyedEnemy(int userTotalDestroyedEnemy) {	this.userTotalDestroyedEnemy = userTotalDestroyedEnemy;	}
	public int getUserTotalDestroyedEnemy() {	return this.userTotalDestroyedEnemy;	}

	public void setUserTotalDestroyedEnemyWithMachineGun(int userTotalDestroyedEnemyWithMachineGun) {	this.userTotalDestroyedEnemyWithMachineGun = userTotalDestroyedEnemyWithMachineGun;	}
	public int getUserTotalDestroyedEnemyWithMachineGun() {	return this.userTotalDestroyedEnemyWithMachineGun;	}
	
	public void setUserTotalDestroyedEnemyWithMissile(int userTotalDestroyedEnemyWithMissile) {	this.userTotalDestroyedEnemyWithMissile = userTotalDestroyedEnemyWithMissile;	}
	public int getUserTotalDestroyedEnemyWithMissile() {	return this.userTotalDestroyedEnemyWithMissile;	}
	
	public void setUserTotalDestroyedEnemyWithGuidedMissile(int userTotalDestroyedEnemyWithGuidedMissile) {	this.userTotalDestroyedEnemyWithGuidedMissile = userTotalDestroyedEnemyWithGuidedMissile;	}
	public int getUserTotalDestroyedEnemyWithGuidedMissile() {	return this.userTotalDestroyedEnemyWithGuidedMissile;	}
	
	public void setUserTotalEarnedMoney(int userTotalEarnedMoney) {	this.userTotalEarnedMoney = userTotalEarnedMoney;	}
	public int getUserTotalEarnedMoney() {	return this.userTotalEarnedMoney;	}
	
	public void setUserTotalFiredBullet(int userTotalFiredBullet) {	this.userTotalFiredBullet = userTotalFiredBullet;	}
	public int getUserTotalFiredBullet() {	return this.userTotalFiredBullet;	}
	
	public void setUserTotalBulletHitTarget(int userTotalBulletHitTarget) {	this.userTotalBulletHitTarget = userTotalBulletHitTarget;	}
	public int getUserTotalBulletHitTarget() {	return this.userTotalBulletHitTarget;	}
		
	public void setUserTotalFiredMissile(int userTotalFiredMissile) {	this.userTotalFiredMissile = userTotalFiredMissile;	}
	public int getUserTotalFiredMissile() {	return this.userTotalFiredMissile;	}
	
	public void setUserTotalMissileHitTarget(int userTotalMissileHitTarget) {	this.userTotalMissileHitTarget = userTotalMissileHitTarget;	}
	public int getUserTotalMissileHitTarget() {	return this.userTotalMissileHitTarget;	}
	
	public void setUserTotalFiredGuidedMissile(int userTotalFiredGuidedMissile) {	this.userTotalFiredGuidedMissile = userTotalFiredGuidedMissile;	}
	public int getUserTotalFiredGuidedMissile() {	return this.userTotalFiredGuidedMissile;	}
	
	public void setUserTotalGuidedMissileHitTarget(int userTotalGuidedMissileHitTarget) {	this.userTotalGuidedMissileHitTarget = userTotalGuidedMissileHitTarget;	}
	public int getUserTotalGuidedMissileHitTarget() {	return this.userTotalGuidedMissileHitTarget;	}
	
	/// <summary>
	/// Stores the reference as given; getters return that same list object.
	/// </summary>
	public void setOwnedPlaneList(List<bool> ownedPlaneList) {	this.ownedPlaneList = ownedPlaneList;	}
	public List<bool> getOwnedPlaneList() {	return this.ownedPlaneList;	}
	
	public void setUserBasePlaneProperties(List<UsersPlaneBaseProperties> userPlanesBaseProperties) {	this.userPlanesBaseProperties = userPlanesBaseProperties;	}
	public List<UsersPlaneBaseProperties> getUserPlaneBaseProperties() {	return this.userPlanesBaseProperties;	}
	
	public void setOwnedMachineGunList(List<bool> ownedMachineGunList) {	this.ownedMachineGunList = ownedMachineGunList;	}
	public List<bool> getOwnedMachineGunList() {	return this.ownedMachineGunList;	}
	
	public void setMachineGunsBaseProperties(List<MachineGunBaseProperties> machineGunsBaseProperties) {	this.machineGunsBaseProperties = machineGunsBaseProperties;	}
	public List<MachineGunBaseProperties> getMachineGunsBaseProperties() {	return this.machineGunsBaseProperties;	}
	
	public void setOwnedMissileList(List<bool> ownedMissileList) {	this.ownedMissileList = ownedMissileList;	}
	public List<bool> getOwnedMissileList() {	return this.ownedMissileList;	}
	
	public void setMissilesBaseProperties(List<MissileBaseProperties> missilesBaseProperties) {	this.missilesBaseProperties = missilesBaseProperties;	}
	public List<MissileBaseProperties> getMissilesBaseProperties() {	return this.missilesBaseProperties;	}
	
	public void setOwnedGuidedMissileList(List<bool> ownedGuidedMissileList) {	this.ownedGuidedMissileList = ownedGuidedMissileList;	}
	public List<bool> getOwnedGuidedMissileList() {	return this.ownedGuidedMissileList;	}
	
	public void setGuidedMissilesBaseProperties(List<GuidedMissileBaseProperties> guidedMissilesBaseProperties) {	this.guidedMissilesBaseProperties = guidedMissilesBaseProperties;	}
	public List<GuidedMissileBaseProperties> getGuidedMissilesBaseProperties() {	return this.guidedMissilesBaseProperties;	}
	
	public void setGameModeBaseProperties(List<GameModeBaseProperties> gameModeBasePropertiesList) {	this.gameModeBasePropertiesList = gameModeBasePropertiesList;	}
	public List<GameModeBaseProperties> getGameModeBasePropertiesList() {	return this.gameModeBasePropertiesList;	}
	
	public void setOwnedGameModeList(List<bool> ownedGameModeList) {	this.ownedGameModeList = ownedGameModeList;	}
	public List<bool> getOwnedGameModeList() {	return this.ownedGameModeList;	}
	
	/// <summary>
	/// Returns whatever string the field holds; Start reassigns it.
	/// </summary>
	public string getEncryptionKey() {	return this.encryptionKey;	}
		
	public GameObject getSelectedPlaneGameObject() {	return this.selectedPlaneGameObject;	}
	public void setSelectedPlaneGameObject(GameObject selectedPlaneGameObject) {	this.selectedPlaneGameObject = selectedPlaneGameObject;	}

	public void setEnemyPlaneGameObjectList(List<GameObject> enemyPlaneGameObjectList) {	this.enemyPlaneGameObjectList = enemyPlaneGameObjectList;	}
	public List<GameObject> getEnemyPlaneGameObjectList() {	return this.enemyPlaneGameObjectList;	}
	
	public void setHarita1GameObject(GameObject harita1GameObject) {	this.harita1GameObject = harita1GameObject;	}
	public GameObject getHarita1GameObject() {	return this.harita1GameObject;	}
	
	public float getAccelerationCalibration() {	return this.accelerationCalibration;	}
	public void setAccelerationCalibration(float accelerationCalibration) {	this.accelerationCalibration = accelerationCalibration;	}
	
	/// <summary>
	/// Read every frame by the weapon scripts; while true they skip movement and range checks.
	/// </summary>
	public bool getGamePaused() {	return this.gamePaused;	}
	public void setGamePaused(bool gamePaused) {	this.gamePaused = gamePaused;	}
	
	public void setGameVersion(string gameVersion) {	this.gameVersion = gameVersion;	}
	public string getGameVersion() {	return this.gameVersion;	}
	
	/// <summary>
	/// The stored value is scaled on every read, e.g. a stored 10 returns 13; the weapon scripts
	/// add this result to their per-frame z step.
	/// </summary>
	public float getUserPlaneSpeed() {	return this.userPlaneSpeed * 1.3f;	}
	public void setUserPlaneSpeed(float userPlaneSpeed) {	this.userPlaneSpeed = userPlaneSpeed;	}
	
	public float getGamePlaySideBorder() {	return this.gamePlaySideBorder;	}
	public void setGamePlaySideBorder(float gamePlaySideBorder) {	this.gamePlaySideBorder = gamePlaySideBorder;	}
	
	/// <summary>
	/// Runs once before this component's first frame and overwrites the key field with the same
	/// literal as its initializer.
	/// </summary>
	void Start() {
		//encrypted file plist encryption key needs to be saved
		this.encryptionKey = "REPLACE_WITH_32_BYTE_KEY_0000000";
	}
}

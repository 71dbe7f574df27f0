/*
 * Registers five scene builders with Engine under their scene names. Each builder creates named
 * GameObjects, adds components in the order given to Make, and fills inspector fields with Prefabs
 * objects or fresh blank clips and textures. Objects are created in the order the builder lists
 * them, and GamePlayScene depends on that order. Every builder that reads Prefabs fields needs
 * Prefabs.Register to have run first, which Boot does before starting a scene.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene builders: each creates what the scene file held, the named objects with their components,
/// tags and inspector fields, in the order the scripts' Start calls rely on.
/// </summary>
public static class Scenes {

	public static void Register() {
		Engine.RegisterScene("firstScene", FirstScene);
		Engine.RegisterScene("planeSelectionScene", PlaneSelectionScene);
		Engine.RegisterScene("sceneLoader", SceneLoaderScene);
		Engine.RegisterScene("gamePlayScene", GamePlayScene);
		Engine.RegisterScene("gameOverScene", GameOverScene);
	}

	/// <summary>
	/// Components are added in argument order, after the object is created.
	/// </summary>
	static GameObject Make(string name, params System.Type[] components) {
		GameObject go = new GameObject(name);
		foreach (System.Type type in components)
			go.AddComponent(type);
		return go;
	}

	/// <summary>
	/// Gives null when the object has no component of that type.
	/// </summary>
	static T Get<T>(GameObject go) where T : Component {
		return go.GetComponent(typeof(T)) as T;
	}

	// Made once on the first start, then kept across scene loads by their own scripts.
	public static void FirstScene() {
		// The object names are what scripts look up with GameObject.Find; AddMoneyGUI, for one,
		// finds UserSelection and ReadandWriteFromXML. Renaming an object breaks those lookups.
		Make("UserSelection", typeof(UserSelections), typeof(ObjectsAndLists), typeof(GUIObjects));
		Make("ReadandWriteFromXML", typeof(CreateUserPropEncryptedXML), typeof(ReadUserPlaneProperties), typeof(ReadUserWeaponProperties),
			typeof(ReadGameModeProperties), typeof(ReadandWriteUserProperties), typeof(SaveOnExit));
		Make("AnalyticsAdmob", typeof(GoogleAnalytics), typeof(GoogleMobileAdsDemoScript), typeof(dontDestryoOnLoad));
		Make("BackButton", typeof(BackButton));
		// The music gets a blank looping clip and starts playing as the first scene is built.
		GameObject music = Make("GameMusic", typeof(AudioSource), typeof(GameMusicDontDestroy));
		Get<AudioSource>(music).clip = Prefabs.Clip("GameMusic");
		Get<AudioSource>(music).loop = true;
		Get<AudioSource>(music).Play();
		Make("SplashScreen", typeof(CustomSplashScreen));
		Make("PlaneTerrain", typeof(GetPlaneTerrain));
	}

	public static void PlaneSelectionScene() {
		Make("GUIButtons", typeof(GUIButtons), typeof(AudioSource));

		// Both swipe scripts and one AudioSource share this object, so Get finds each script on
		// it.
		GameObject swipe = Make("PlaneAndWeaponSwipe", typeof(PlaneSwipeTouch), typeof(WeaponsVerticalSwipe), typeof(AudioSource));
		PlaneSwipeTouch planes = Get<PlaneSwipeTouch>(swipe);
		planes.planeTextureList = new List<GUITexture>();
		// The list follows planeNames order, since planeImages was built in that order.
		foreach (GameObject image in Prefabs.planeImages)
			planes.planeTextureList.Add(Get<GUITexture>(image));
		planes.platformTexture = Get<GUITexture>(Prefabs.platformImage);
		planes.leftArrowTexture = Prefabs.Texture("leftArrow");
		planes.leftArrowClickedTexture = Prefabs.Texture("leftArrowClicked");
		planes.rightArrowTexture = Prefabs.Texture("rightArrow");
		planes.rightArrowClickedTexture = Prefabs.Texture("rightArrowClicked");
		planes.selectionAudio = Prefabs.Clip("selectionAudio");

		WeaponsVerticalSwipe weapons = Get<WeaponsVerticalSwipe>(swipe);
		weapons.weaponTransparentBG = Prefabs.Texture("weaponTransparentBG");
		weapons.weaponPropertiesTexture = Prefabs.Texture("weaponProperties");
		weapons.weaponPropertiesFullTexture = Prefabs.Texture("weaponPropertiesFull");
		weapons.machineGunTextureList = new List<Texture>();
		weapons.missileTextureList = new List<Texture>();
		weapons.guidedMissileTextureList = new List<Texture>();
		// Four machine-gun and missile textures and three guided-missile textures, the same counts
		// as the missile and guidedMissile prefabs.
		for (int i = 0; i < 4; i++) {
			weapons.machineGunTextureList.Add(Prefabs.Texture("machineGun" + i));
			weapons.missileTextureList.Add(Prefabs.Texture("missile" + i));
		}
		for (int i = 0; i < 3; i++)
			weapons.guidedMissileTextureList.Add(Prefabs.Texture("guidedMissile" + i));
		weapons.buttonClickAudio = Prefabs.Clip("buttonClickAudio");
		weapons.backButtonAudio = Prefabs.Clip("backButtonAudio");
		weapons.weaponSelectAudio = Prefabs.Clip("weaponSelectAudio");
		weapons.buyAmmoAudio = Prefabs.Clip("buyAmmoAudio");

		GameObject properties = Make("PlanePropertiesGUI", typeof(PlanePropertiesGUI), typeof(UpgradePlaneController), typeof(AudioSource));
		// This is a TextAsset when Resources holds an UpgradePriceList.xml. It is null when no
		// such file exists or the asset is not a TextAsset.
		Get<UpgradePlaneController>(properties).upgradePriceListXML = Resources.Load("UpgradePriceList", typeof(TextAsset)) as TextAsset;

		Make("AddMoneyGUI", typeof(AddMoneyGUI), typeof(AudioSource));

		Make("ClearUnusedAssets", typeof(ClearUnusedAssets));
	}

	public static void SceneLoaderScene() {
		Make("SceneLoader", typeof(SceneLoader));
	}

	// Loaded additively over sceneLoader. SetGamePlay comes first: its Start puts the plane in before Buttons' Start.
	public static void GamePlayScene() {
		Make("GamePlayProperties", typeof(GamePlayProperties));
		Make("SetGamePlay", typeof(SetUserPlaneForGame));

		GameObject gamePlay = Make("GamePlay", typeof(GamePlayController), typeof(GameModeController), typeof(AudioSource));
		// The controller gets the same DamageSmoke effect that is registered under "DamageSmoke".
		Get<GamePlayController>(gamePlay).damageSmokeGO = Prefabs.damageSmoke;
		Get<GamePlayController>(gamePlay).explosionAudio = Prefabs.Clip("explosionAudio");

		GameObject buttonAndLabel = Make("ButtonAndLabel", typeof(Buttons), typeof(GamePlayGUI), typeof(AudioSource));
		Buttons buttons = Get<Buttons>(buttonAndLabel);
		buttons.missileShotAudio = Prefabs.Clip("missileShotAudio");
		buttons.machineGunShootAudio = Prefabs.Clip("machineGunShootAudio");
		buttons.guidedLockAudio = Prefabs.Clip("guidedLockAudio");
		buttons.machineGunTempHighAudio = Prefabs.Clip("machineGunTempHighAudio");
		buttons.noAmmoAudio = Prefabs.Clip("noAmmoAudio");

		// The spawner sits 415 ahead of the origin, and the camera starts 215 behind it.
		Make("EnemySpawner", typeof(EnemySpawnController)).transform.position = new Vector3(0, 182.5f, 415);

		GameObject camera = Make("Main Camera", typeof(Camera), typeof(CameraMove));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 190, -215);
		GameObject backCounter = Make("BackCounter");
		backCounter.tag = "BackCounter";
		(backCounter.AddComponent(typeof(BoxCollider)) as BoxCollider).size = new Vector3(600, 200, 2);
		// The parent is set before localPosition, so (0,-7.5,15) is measured from the camera and
		// the BackCounter collider follows it.
		backCounter.transform.parent = camera.transform;
		backCounter.transform.localPosition = new Vector3(0, -7.5f, 15);

		CloudSpawnController clouds = Get<CloudSpawnController>(Make("CloudSpawner", typeof(CloudSpawnController)));
		// Index i is the cloud named cloud(30+20*i): index 0 is cloud30 and index 4 is cloud110.
		clouds.cloud30GO = Prefabs.clouds[0];
		clouds.cloud50GO = Prefabs.clouds[1];
		clouds.cloud70GO = Prefabs.clouds[2];
		clouds.cloud90GO = Prefabs.clouds[3];
		clouds.cloud110GO = Prefabs.clouds[4];

		Make("Terrain", typeof(TerrainController));
	}

	public static void GameOverScene() {
		// The buttonClickAudio here is a new blank clip, not the one made for the plane selection
		// scene.
		GameObject gameOver = Make("GameOverGUI", typeof(GameOverGUI), typeof(AudioSource));
		Get<GameOverGUI>(gameOver).buttonClickAudio = Prefabs.Clip("buttonClickAudio");
		Get<GameOverGUI>(gameOver).sceneAudio = Prefabs.Clip("gameOverAudio");
	}
}

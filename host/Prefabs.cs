/*
 * Builds the prefab GameObjects through Engine.Prefab: each gets a tag, an optional BoxCollider,
 * its components and its inspector fields. Some are registered under a Resources path so scripts
 * can load them; the rest are kept in static fields for Scenes to hand to scripts. The steps in
 * Register must keep their order: bullet, enemyBullet, enemyMissile and the crates are built
 * before UserPlane and Enemy read them. Scenes later reads planeImages, platformImage, clouds and
 * damageSmoke from here. Clip and Texture return a new blank asset carrying the given name on
 * every call.
 */
using UnityEngine;

/// <summary>
/// The prefabs the scripts load from Resources or are handed in the inspector, built as the project's
/// prefab files held them: tags, child objects, components, collider sizes. Art and sound are blank.
/// </summary>
public static class Prefabs {

	/// <summary>
	/// These stay null until Register has run.
	/// </summary>
	public static GameObject bullet, enemyBullet, enemyMissile, damageSmoke;
	public static GameObject[] crates, clouds, planeImages;
	public static GameObject platformImage;

	public static readonly string[] planeNames = { "3pervane", "4pervane", "jetMotor", "F16-anily", "a10", "f22", "F35" };
	/// <summary>
	/// Register and Enemy index the crates by this order, so indices 0, 3, 4 and 0..10 depend on
	/// it.
	/// </summary>
	public static readonly string[] crateTags = { "AddCashBox", "AddHealthBox", "AddBullionBox", "AddSecondsBox", "AddLifeBox", "CashMagnetBox",
		"AddMachineGunAmmoBox", "AddMissileAmmoBox", "AddGuidedMissileAmmoBox", "InvulnerabilityBox", "DestroyAllBox" };

	public static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	public static Texture2D Texture(string name) { return new Texture2D { name = name }; }

	/// <summary>
	/// A zero colliderSize means no BoxCollider is added.
	/// </summary>
	static GameObject Make(string name, string tag, Vector3 colliderSize) {
		GameObject go = Engine.Prefab(name);
		go.tag = tag;
		if (colliderSize != Vector3.zero)
			(go.AddComponent(typeof(BoxCollider)) as BoxCollider).size = colliderSize;
		return go;
	}

	static GameObject Child(GameObject parent, string name, string tag) {
		GameObject child = Engine.Prefab(name);
		child.tag = tag;
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Returns the prefab it was given, so a call can be chained onto.
	/// </summary>
	static GameObject Register(GameObject prefab, string path) {
		Engine.RegisterResource(path, prefab);
		return prefab;
	}

	/// <summary>
	/// Only explosions get an emitter and an ExplosionController; smoke effects have just a
	/// ParticleSystem.
	/// </summary>
	static GameObject Effect(string name, bool explosion) {
		GameObject go = Make(name, "Untagged", Vector3.zero);
		go.AddComponent(typeof(ParticleSystem));
		if (explosion) {
			go.AddComponent(typeof(ParticleEmitter));
			go.AddComponent(typeof(ExplosionController));
		}
		return go;
	}

	public static void Register() {
		// Only the player bullet is loadable by path. enemyBullet and enemyMissile reach scripts
		// only through Enemy's controller fields.
		bullet = Register(Make("Bullet", "Bullet", new Vector3(0.5f, 0.5f, 4)), "Bullet");
		bullet.AddComponent(typeof(MachineGunMove));
		enemyBullet = Make("enemyBullet", "Untagged", new Vector3(0.5f, 0.5f, 4));
		enemyBullet.AddComponent(typeof(MachineGunMove));
		enemyMissile = Make("enemyMissile", "Untagged", new Vector3(1, 1, 4));
		// This registers missile0..missile3 with tag Missile, then guidedMissile0..guidedMissile2
		// with tag GuidedMissile and a rigidbody that has gravity off, each under its own name.
		for (int i = 0; i < 4; i++)
			Register(Make("missile" + i, "Missile", new Vector3(1, 1, 4)), "missile" + i);
		for (int i = 0; i < 3; i++)
			(Register(Make("guidedMissile" + i, "GuidedMissile", new Vector3(1, 1, 4)), "guidedMissile" + i)
				.AddComponent(typeof(Rigidbody)) as Rigidbody).useGravity = false;

		Register(Effect("enemyDestoy", true), "enemyDestoy");
		Register(Effect("MissileExplode", true), "MissileExplode");
		damageSmoke = Register(Effect("DamageSmoke", false), "DamageSmoke");
		Register(Effect("MissileSmoke2", false), "MissileSmoke2");
		Register(Effect("MissileSmoke", false), "MissileSmoke").AddComponent(typeof(ParticleAnimator));

		// Each crate is named after its entry in crateTags, but its tag stays Untagged. Every
		// crate gets a 6x6x6 collider and BoxMove.
		crates = new GameObject[crateTags.Length];
		for (int i = 0; i < crates.Length; i++) {
			crates[i] = Make(crateTags[i], "Untagged", new Vector3(6, 6, 6));
			crates[i].AddComponent(typeof(BoxMove));
		}
		// By crateTags order, 0 is AddCashBox, 3 is AddSecondsBox and 4 is AddLifeBox; only these
		// get an extra script.
		crates[0].AddComponent(typeof(CashBox));
		crates[3].AddComponent(typeof(AddSecondsBox));
		crates[4].AddComponent(typeof(AddLifeBox));

		// Each plane is registered under its own name, which it also carries as its object name.
		for (int i = 0; i < planeNames.Length; i++)
			Register(UserPlane(planeNames[i]), planeNames[i]);
		// The enemies come after the crates because Enemy wires all eleven into BoxCreator. The
		// vector is the collider size.
		Register(Enemy("enemyBasic", new Vector3(12, 4, 12)), "enemyBasic");
		Register(Enemy("enemyF16", new Vector3(14, 4, 14)), "enemyF16");
		Register(Enemy("b52", new Vector3(30, 6, 24)), "b52");

		// Builds terrain1 and terrain2, registered as "Terrain/terrain1" and "Terrain/terrain2".
		// Each has a mesh child whose renderer size is 3000x10x2000.
		for (int i = 1; i <= 2; i++) {
			GameObject terrain = Register(Make("terrain" + i, "Untagged", Vector3.zero), "Terrain/terrain" + i);
			terrain.AddComponent(typeof(TerrainMove));
			GameObject mesh = Child(terrain, "mesh", "Untagged");
			mesh.AddComponent(typeof(MeshFilter));
			(mesh.AddComponent(typeof(MeshRenderer)) as Renderer).size = new Vector3(3000, 10, 2000);
		}

		clouds = new GameObject[5];
		for (int i = 0; i < clouds.Length; i++) {
			// The names run cloud30, cloud50, cloud70, cloud90, cloud110 (30+20*i), matching the
			// cloudNN fields Scenes fills by index.
			clouds[i] = Make("cloud" + (30 + 20 * i), "Cloud", Vector3.zero);
			clouds[i].AddComponent(typeof(CloudController));
		}

		// planeImages follows planeNames order and is not registered.
		planeImages = new GameObject[planeNames.Length];
		for (int i = 0; i < planeNames.Length; i++)
			planeImages[i] = Image(planeNames[i]);
		platformImage = Image("platform");
	}

	/// <summary>
	/// Makes an object named after the texture plus "Image", holding a GUITexture with a blank
	/// texture of that name.
	/// </summary>
	static GameObject Image(string texture) {
		GameObject go = Make(texture + "Image", "Untagged", Vector3.zero);
		(go.AddComponent(typeof(GUITexture)) as GUITexture).texture = Texture(texture);
		return go;
	}

	/// <summary>
	/// The player plane gets a 10x3x10 collider, the shared bullet prefab and blank sound clips.
	/// Its invulnerability sphere child and its two WingSmoke children start with their renderers
	/// off.
	/// </summary>
	static GameObject UserPlane(string name) {
		GameObject plane = Make(name, "UserPlane", new Vector3(10, 3, 10));
		UserPlaneController controller = plane.AddComponent(typeof(UserPlaneController)) as UserPlaneController;
		controller.bullet = bullet;
		controller.addCoinBullionBoxAudio = Clip("addCoinBullionBoxAudio");
		controller.destroyAllBoxAudio = Clip("destroyAllBoxAudio");
		controller.otherBoxAudio = Clip("otherBoxAudio");
		controller.ammoBoxAudio = Clip("ammoBoxAudio");
		controller.bulletHitAudio = Clip("bulletHitAudio");
		plane.AddComponent(typeof(AudioSource));
		plane.AddComponent(typeof(AudioController));
		(plane.AddComponent(typeof(Animation)) as Animation).AddClip("Take 001");
		(plane.AddComponent(typeof(AnimationController)) as AnimationController).animationSpeed = 1f;
		(Child(plane, "InvulnerabilitySphere", "InvulnerabilitySphere").AddComponent(typeof(MeshRenderer)) as Renderer).enabled = false;
		foreach (string side in new[] { "LeftWingSmoke", "RightWingSmoke" }) {
			GameObject smoke = Child(plane, side, "WingSmoke");
			smoke.AddComponent(typeof(ParticleSystem));
			(smoke.AddComponent(typeof(MeshRenderer)) as Renderer).enabled = false;
		}
		return plane;
	}

	/// <summary>
	/// Every enemy shares enemyBullet, enemyMissile and the same crate prefabs. Its rigidbody has
	/// gravity off, and `size` becomes its collider.
	/// </summary>
	static GameObject Enemy(string name, Vector3 size) {
		GameObject enemy = Make(name, "EnemyPlane", size);
		EnemyPlaneController controller = enemy.AddComponent(typeof(EnemyPlaneController)) as EnemyPlaneController;
		controller.bullet = enemyBullet;
		controller.missile = enemyMissile;
		controller.explosionAudio = Clip("explosionAudio");
		controller.missileShootAudio = Clip("enemyMissileShootAudio");
		controller.machineGunShootAudio = Clip("enemyMachineGunShootAudio");
		BoxCreator boxCreator = enemy.AddComponent(typeof(BoxCreator)) as BoxCreator;
		boxCreator.addCashBox = crates[0];
		boxCreator.addHealthBox = crates[1];
		boxCreator.addBullionBox = crates[2];
		boxCreator.addSecondsBox = crates[3];
		boxCreator.addLifeBox = crates[4];
		boxCreator.cashMagnetBox = crates[5];
		boxCreator.addMachineGunAmmoBox = crates[6];
		boxCreator.addMissileAmmoBox = crates[7];
		boxCreator.addGuidedMissileAmmoBox = crates[8];
		boxCreator.invulnerabilityBox = crates[9];
		boxCreator.destroyAllBox = crates[10];
		enemy.AddComponent(typeof(AudioSource));
		(enemy.AddComponent(typeof(Rigidbody)) as Rigidbody).useGravity = false;
		// The lock marker is a grandchild: GMissileLockMain, then GMissileLock, with its renderer
		// off.
		GameObject lockMain = Child(enemy, "GMissileLockMain", "GMissileLockMain");
		(Child(lockMain, "GMissileLock", "GMissileLock").AddComponent(typeof(MeshRenderer)) as Renderer).enabled = false;
		return enemy;
	}
}

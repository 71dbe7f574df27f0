/*
 * Plays rounds frame by frame through GameHost and Engine to check machine-gun heat, missiles,
 * guided lock-on, kill scoring, damage and respawn, difficulty bands and enemy movement. Most
 * tests call Calm and place enemies with Spawn before stepping frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests : Play {

	/// <summary>
	/// Sends one touch and steps one frame, repeated; y is flipped against Screen.height, so
	/// callers give positions from the top of the screen and the engine gets them from the bottom.
	/// </summary>
	static void Touch(float x, float y, TouchPhase phase, int frames) {
		for (int i = 0; i < frames; i++) {
			Engine.Touch(new Vector2(x, Screen.height - y), phase, Vector2.zero);
			GameHost.Frames(1);
		}
	}

	[Fact]
	public void TheMachineGunFiresWhileHeldOverheatsAtItsLimitAndCoolsBeforeFiringAgain() {
		StartRound();
		Calm();
		Touch(900, 400, TouchPhase.Began, 1);
		Touch(900, 400, TouchPhase.Stationary, 10);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Bullet"));
		// 160 more held frames run the gun to its limit: ammo stops at 2000 - 2 * 50 = 1900 and
		// veryHotBullet shows.
		Touch(900, 400, TouchPhase.Stationary, 160);
		Assert.Equal(2000 - 2 * 50, Controller.getUserMachineGunAmmo());
		Assert.NotNull(Item("veryHotBullet"));
		Touch(900, 400, TouchPhase.Ended, 1);

		// While hot, 30 held frames fire nothing and ammo stays at 1900; after 150 idle frames a
		// short hold fires again.
		GameHost.Hold(900, 400, 30);
		Assert.Equal(1900, Controller.getUserMachineGunAmmo());
		GameHost.Frames(150);
		GameHost.Hold(900, 400, 10);
		Assert.True(Controller.getUserMachineGunAmmo() < 1900);
		GameHost.Frames(150);
		Assert.Equal(Controller.getUserMachineGunAmmo(), Lists.getMachineGunsBaseProperties()[0].getMachineGunCurrentAmmo());
	}

	[Fact]
	public void MissilesFireFromTheirZoneWhileAmmoLastsAndOutrunThePlane() {
		StartRound();
		Calm();
		GameHost.Frames(50);
		float planeZ = Plane.position.z;
		// One tap fires one missile, 10 to 9; over 10 frames it must gain over 20 more units in z
		// than the plane.
		GameHost.Tap(300, 300);
		Assert.Equal(9, Controller.getUserMissileAmmo());
		Transform missile = Engine.LiveObjects().First(go => go.GetComponent(typeof(MissileMove)) != null).transform;
		float missileZ = missile.position.z;
		GameHost.Frames(10);
		Assert.True(missile.position.z - missileZ > Plane.position.z - planeZ + 20);

		Controller.setUserMissileAmmo(0);
		GameHost.Frames(50);
		GameHost.Tap(300, 300);
		Assert.Equal(0, Controller.getUserMissileAmmo());
		Assert.Contains(Buttons.noAmmoAudio, Buttons.audio.played);
	}

	[Fact]
	public void AGuidedMissileLocksOnAnEnemyInsideTheConeAndKillsIt() {
		StartRound();
		Calm();
		GameHost.Frames(50);
		EnemyPlaneController outside = Spawn(0, Plane.position.x + 60, 150);
		EnemyPlaneController inside = Spawn(0, Plane.position.x, 150);
		GameHost.Frames(1);
		Assert.Equal(inside.gameObject, Buttons.getGuidedMissileLockedTarget());

		// Tapping at (137, 537) fires a guided missile, 5 to 4, whose kill scores 10 and counts
		// for the guided weapon only.
		GameHost.Tap(137, 537);
		Assert.Equal(4, Controller.getUserGuidedMissileAmmo());
		GameHost.Frames(60);
		Assert.True(inside == null);
		Assert.Equal(1, Round.getUserDestroyedEnemyWithGuidedMissile());
		Assert.Equal(0, Round.getUserDestroyedEnemyWithMachineGun());
		Assert.Equal(10, Round.getUserScore());
	}

	[Fact]
	public void HitsDamageEnemiesAndEachKillScoresForTheWeaponThatMadeIt() {
		StartRound();
		Calm();
		GameHost.Frames(50);
		EnemyPlaneController first = Spawn(0, Plane.position.x, 60);
		GameHost.Hold(900, 400, 40);
		GameHost.Frames(10);
		Assert.True(first == null);
		Assert.Contains(Controller.explosionAudio, Controller.audio.played);
		Assert.Equal(8, Round.getBulletHitTarget());

		EnemyPlaneController second = Spawn(0, Plane.position.x, 80);
		GameHost.Frames(1);
		// Stopping the second enemy keeps it in the missile's path; a missile kill adds no bullet
		// hits, so 8 stays, and two kills give 20.
		second.rigidbody.velocity = Vector3.zero;
		GameHost.Tap(300, 300);
		GameHost.Frames(40);
		Assert.True(second == null);
		Assert.Equal(2, Round.getUserDestroyedEnemy());
		Assert.Equal(1, Round.getUserDestroyedEnemyWithMachineGun());
		Assert.Equal(1, Round.getUserDestroyedEnemyWithMissile());
		Assert.Equal(8, Round.getBulletHitTarget());
		Assert.Equal(20, Round.getUserScore());
	}

	[Fact]
	public void CollisionsAndEnemyFireLowerHealthSmokeShowsAndAtZeroALifeIsLostAndThePlaneComesBack() {
		StartRound();
		Calm();
		GameHost.Frames(100);
		Assert.False(Controller.getInvulnerabilityActive());
		// After 100 frames the plane is no longer invulnerable, so ramming the enemy 3 ahead costs
		// 25 of 150 health and removes it.
		Spawn(0, Plane.position.x, 3);
		GameHost.Frames(1);
		Assert.Equal(150 - 25, Controller.getUserPlaneHealth());
		Assert.Empty(GameObject.FindGameObjectsWithTag("EnemyPlane"));
		Assert.Equal(0, Round.getGuidedMissileHitTarget());

		EnemyPlaneController gunner = Spawn(0, Plane.position.x, 100);
		gunner.setMachineGunFeature(true);
		GameHost.Frames(60);
		Assert.True(Controller.getUserPlaneHealth() < 125);
		Assert.Null(GameObject.Find("DamageSmoke(Clone)"));
		// changeUserPlaneHealth takes a difference, so this sets health to exactly 75, where smoke
		// must appear on the plane.
		Controller.changeUserPlaneHealth(75 - Controller.getUserPlaneHealth());
		GameHost.Frames(1);
		Assert.True(GameObject.Find("DamageSmoke(Clone)").transform.parent == Plane);

		// Losing more than all health removes the plane and a life, 3 to 2; 60 frames later it is
		// back at 150 and invulnerable, yet 75 damage still brings smoke.
		Controller.changeUserPlaneHealth(-500);
		GameHost.Frames(2);
		Assert.Null(GameObject.FindGameObjectWithTag("UserPlane"));
		Assert.NotNull(Item("Life: 2"));
		GameHost.Frames(60);
		Assert.NotNull(GameObject.FindGameObjectWithTag("UserPlane"));
		Assert.Equal(150, Controller.getUserPlaneHealth());
		Assert.True(Controller.getInvulnerabilityActive());
		GameHost.Frames(1);
		Controller.changeUserPlaneHealth(-75);
		GameHost.Frames(1);
		Assert.True(GameObject.Find("DamageSmoke(Clone)").transform.parent == Plane);
	}

	[Fact]
	public void DifficultyStaysFiniteAfterAMinuteAndExtraSpawnersFollowItsBands() {
		StartRound();
		Round.setUserFlightTime(70);
		// At 70 seconds of flight one frame adds 1/28 to DifficultyPoint, checked to 4 decimals,
		// and 29 more keep it under 10.
		float before = Controller.DifficultyPoint;
		GameHost.Frames(1);
		Assert.Equal(1f / 28, Controller.DifficultyPoint - before, 4);
		GameHost.Frames(29);
		Assert.True(Controller.DifficultyPoint < 10);

		// At 150 an extra EnemySpawner clone appears and fighter-0 odds are 25; at 10 it goes and
		// they are 85, recomputed by calling DifficultyProperties directly.
		Controller.DifficultyPoint = 150;
		GameHost.Frames(1);
		Assert.NotNull(GameObject.Find("EnemySpawner(Clone)"));
		Spawner.DifficultyProperties();
		Assert.Equal(25, Spawner.getEnemyFighter0Possibility());
		Controller.DifficultyPoint = 10;
		GameHost.Frames(1);
		Assert.Null(GameObject.Find("EnemySpawner(Clone)"));
		Spawner.DifficultyProperties();
		Assert.Equal(85, Spawner.getEnemyFighter0Possibility());
	}

	[Fact]
	public void AnEnemyKeepsItsSidewaysSpeedOverAPauseAndGoingStraightEndsATurn() {
		StartRound();
		Calm();
		EnemyPlaneController enemy = Spawn(0, Plane.position.x, 600);
		GameHost.Frames(1);
		enemy.rigidbody.velocity = new Vector3(5, 0, 0);
		GameHost.Frames(1);
		// Pausing zeroes the enemy's velocity; unpausing restores the same sideways 5.
		Lists.setGamePaused(true);
		GameHost.Frames(3);
		Assert.Equal(Vector3.zero, enemy.rigidbody.velocity);
		Lists.setGamePaused(false);
		GameHost.Frames(1);
		Assert.Equal(new Vector3(5, 0, 0), enemy.rigidbody.velocity);

		// Going straight part-way through a reversal ends it: a new hold time follows.
		RandomEnemyMove mover = enemy.GetComponent(typeof(RandomEnemyMove)) as RandomEnemyMove;
		mover.setChangeDirectionTime(10);
		mover.setRandomMovementTime(0);
		mover.RandomMovement(50, 60, 100, 40, 30, 60);
		Assert.Equal(12, mover.getChangeDirectionTime());
		Assert.InRange(mover.randomMovementTime, 30, 59);
	}

	[Fact]
	public void TheSpawnerSendsMovingEnemiesThatFireWhenNearWhileTheDifficultyRises() {
		StartRound();
		// Without Calm, the spawner alone must field moving enemies within 60 frames.
		GameHost.Frames(60);
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("EnemyPlane");
		Assert.NotEmpty(enemies);
		Assert.All(enemies, enemy => Assert.NotNull(enemy.GetComponent(typeof(CommonEnemyMovement))));
		Assert.True(Controller.DifficultyPoint > 0);

		Calm();
		// The missile-armed enemy 30 aside and 210 ahead must fire within 65 frames, heard as its
		// shoot sound.
		EnemyPlaneController shooter = Spawn(0, Plane.position.x + 30, 210);
		shooter.setMissileFeature(true);
		GameHost.Frames(65);
		Assert.Contains(shooter.missileShootAudio, shooter.audio.played);
	}
}

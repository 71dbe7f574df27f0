/*
 * Starts a round and checks the plane and HUD it brings and how plane, camera, terrain and clouds
 * move.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FlyTests : Play {

	[Fact]
	public void PlayPutsTheSelectedPlaneInWithItsWeaponsAndTheHud() {
		StartRound();
		Assert.Equal("sceneLoader", Application.loadedLevelName);
		Assert.Equal("3pervane(Clone)", Plane.name);
		GamePlayPlaneProperties plane = Plane.GetComponent(typeof(GamePlayPlaneProperties)) as GamePlayPlaneProperties;
		Assert.Equal(2000, plane.getMachineGunAmmo());
		Assert.Equal(10, plane.getMissileAmmo());
		Assert.Equal(5, plane.getGuidedMissileAmmo());
		Assert.NotNull(Item("Life: 3"));
		Assert.NotNull(Item("Score: 0"));
		Assert.NotNull(Item("healthProgress"));
		Assert.Null(GameObject.Find("SceneLoader"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ThePlaneFliesAtItsSpeedTiltSteersItWithinTheBorderAndTheWorldFollows() {
		StartRound();
		float z = Plane.position.z;
		Transform camera = GameObject.Find("Main Camera").transform;
		float behind = Plane.position.z - camera.position.z;
		GameHost.Frames(30);
		// Expected travel over 30 frames is 30 × (65/30 + 1.3 × 300/600) = 30 × 2.8167 ≈ 84.5, to
		// one decimal, while the camera keeps its distance behind.
		Assert.Equal(30 * (65f / 30 + 1.3f * 300 / 600), Plane.position.z - z, 1);
		Assert.Equal(behind, Plane.position.z - camera.position.z, 1);

		GameHost.Command("tilt 0.5");
		GameHost.Frames(5);
		Assert.True(Plane.position.x > 1);
		GameHost.Frames(200);
		// A 0.5 tilt moves the plane right until it rests on the side border, checked to 3
		// decimals.
		Assert.Equal(Lists.getGamePlaySideBorder(), Plane.position.x, 3);

		Assert.Equal(2, Engine.LiveObjects().Count(go => go.name.StartsWith("terrain")));
		GameObject cloud = GameObject.FindGameObjectWithTag("Cloud");
		Assert.True(cloud.transform.position.z > Plane.position.z);
		Assert.Single(GameObject.FindGameObjectsWithTag("Cloud"));
	}
}

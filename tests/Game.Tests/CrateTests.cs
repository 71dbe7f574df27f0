/*
 * Checks the crates enemies drop: which kind the odds pick, each crate's payout and sound, the
 * cash magnet, the destroy-all crate, and crates shot or dropped with no plane. Creator sets an
 * enemy's odds, Drop forces one kind out of its BoxCreator, and Collect drops one before the plane
 * and expects it taken.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CrateTests : Play {

	/// <summary>
	/// Crate tags in the order of the odds setters in Creator; a tag's index picks the branch, the
	/// Ammo entry standing for all three ammo crates.
	/// </summary>
	static readonly string[] order = { "AddCashBox", "AddHealthBox", "AddBullionBox", "AddLifeBox", "CashMagnetBox", "Ammo", "InvulnerabilityBox" };

	// An enemy's BoxCreator whose odds give every roll to the first branch from the given one on.
	static BoxCreator Creator(float x, float ahead, int branch) {
		EnemyPlaneController enemy = Spawn(0, x, ahead);
		BoxCreator creator = enemy.GetComponent(typeof(BoxCreator)) as BoxCreator;
		// Odds are 0 before the branch and 100 from it on: branch 2 gives {0, 0, 100, 100, 100,
		// 100, 100}, and a negative branch gives all zeros.
		int[] odds = Enumerable.Range(0, order.Length).Select(i => branch >= 0 && i >= branch ? 100 : 0).ToArray();
		creator.setAddCashPossibility(odds[0]);
		creator.setAddHealthPossibility(odds[1]);
		creator.setAddBullionPossibility(odds[2]);
		creator.setAddSecondsOrLifePossibility(odds[3]);
		creator.setCashMagnetPossibility(odds[4]);
		creator.setAddAmmoPossibility(odds[5]);
		creator.setInvulnerabilityPossibility(odds[6]);
		return creator;
	}

	// The crate an enemy drops where it flies, the enemy itself taken away.
	static GameObject Drop(string tag, float x, float ahead) {
		// Tags ending in AmmoBox use the Ammo branch; a tag not in order, such as DestroyAllBox,
		// gets -1 and so all-zero odds.
		BoxCreator creator = Creator(x, ahead, tag.EndsWith("AmmoBox") ? 5 : System.Array.IndexOf(order, tag));
		Object.Destroy(creator.gameObject);
		// createBox can still give another kind, such as a different ammo crate, so each wrong
		// crate, taken as the newest live object, is destroyed and the roll repeated.
		while (true) {
			creator.createBox();
			GameObject crate = Engine.LiveObjects().Last();
			if (crate.tag == tag)
				return crate;
			Object.Destroy(crate);
		}
	}

	static void Collect(string tag) {
		GameObject crate = Drop(tag, Plane.position.x, 30);
		GameHost.Frames(20);
		Assert.True(crate == null);
	}

	static AudioSource PlaneAudio { get { return Plane.GetComponent(typeof(AudioSource)) as AudioSource; } }

	[Fact]
	public void AKilledEnemyDropsTheCrateItsOddsPickWhichFallsBehindAndIsRemoved() {
		StartRound();
		Calm();
		GameHost.Frames(50);
		BoxCreator creator = Creator(Plane.position.x + 40, 150, 0);
		GameHost.Frames(1);
		Vector3 at = creator.transform.position;
		(creator.GetComponent(typeof(EnemyPlaneController)) as EnemyPlaneController).DestroyEnemy();
		GameObject crate = GameObject.FindGameObjectWithTag("AddCashBox");
		Assert.Equal(at, crate.transform.position);
		GameHost.Frames(80);
		Assert.True(crate == null);

		creator = Creator(Plane.position.x + 40, 150, 0);
		// The expected counts read the odds as rising cut-offs: 34 and 67 give cash and health
		// about a third each, the equal 67 leaves bullion none, and life takes the rest, about 100
		// of 300 each.
		creator.setAddCashPossibility(34);
		creator.setAddHealthPossibility(67);
		creator.setAddBullionPossibility(67);
		for (int i = 0; i < 300; i++)
			creator.createBox();
		Assert.InRange(GameObject.FindGameObjectsWithTag("AddCashBox").Length, 75, 125);
		Assert.InRange(GameObject.FindGameObjectsWithTag("AddHealthBox").Length, 75, 125);
		Assert.Empty(GameObject.FindGameObjectsWithTag("AddBullionBox"));
		Assert.InRange(GameObject.FindGameObjectsWithTag("AddLifeBox").Length, 75, 125);
	}

	[Fact]
	public void FlyingIntoACrateGivesItsBonusWithItsSound() {
		StartRound();
		Calm();
		GameHost.Frames(100);
		UserPlaneController plane = Plane.GetComponent(typeof(UserPlaneController)) as UserPlaneController;
		Collect("AddCashBox");
		// A cash crate pays 2 and the bullion crate set to 7 brings 9, each with the coin sound.
		Assert.Equal(2, Round.getUserEarnedMoney());
		GameObject bullion = Drop("AddBullionBox", Plane.position.x, 30);
		(bullion.GetComponent(typeof(GiftBoxController)) as GiftBoxController).setGiftAmount(7);
		GameHost.Frames(20);
		Assert.Equal(9, Round.getUserEarnedMoney());
		Assert.Equal(2, PlaneAudio.played.Count(clip => clip == plane.addCoinBullionBoxAudio));

		Controller.changeUserPlaneHealth(-50);
		Collect("AddHealthBox");
		Assert.Equal(150, Controller.getUserPlaneHealth());
		Collect("AddLifeBox");
		Assert.Equal(4, Find<GameModeController>("GamePlay").getTotalLife());
		Collect("InvulnerabilityBox");
		Assert.True(Controller.getInvulnerabilityActive());
		Assert.Equal(3, PlaneAudio.played.Count(clip => clip == plane.otherBoxAudio));

		Collect("AddMachineGunAmmoBox");
		Collect("AddMissileAmmoBox");
		Collect("AddGuidedMissileAmmoBox");
		// Ammo crates add 100, 3 and 2 to the starting 2000, 10 and 5.
		Assert.Equal(2000 + 100, Controller.getUserMachineGunAmmo());
		Assert.Equal(10 + 3, Controller.getUserMissileAmmo());
		Assert.Equal(5 + 2, Controller.getUserGuidedMissileAmmo());
		Assert.Equal(3, PlaneAudio.played.Count(clip => clip == plane.ammoBoxAudio));
	}

	[Fact]
	public void TheCashMagnetPullsCashCratesWhileItLastsAndThenLetsThemGo() {
		StartRound();
		Calm();
		GameHost.Frames(100);
		GameObject cash = Drop("AddCashBox", Plane.position.x + 40, 400);
		GameObject magnet = Drop("CashMagnetBox", Plane.position.x, 30);
		(magnet.GetComponent(typeof(GiftBoxController)) as GiftBoxController).setGiftAmount(1);
		GameHost.Frames(20);
		GiftBoxController pulled = cash.GetComponent(typeof(GiftBoxController)) as GiftBoxController;
		// With amount 1 the magnet pulls the cash crate 40 aside toward the plane, then lapses
		// within 30 frames and leaves it still.
		Assert.True(pulled.cashMagnetAcive);
		Assert.True(cash.transform.position.x < Plane.position.x + 40);
		GameHost.Frames(30);
		Assert.False(pulled.cashMagnetAcive);
		float x = cash.transform.position.x;
		GameHost.Frames(5);
		Assert.Equal(x, cash.transform.position.x);
	}

	[Fact]
	public void TheDestroyAllCrateDestroysEveryEnemyOnScreen() {
		StartRound();
		Calm();
		GameHost.Frames(100);
		Spawn(0, Plane.position.x - 50, 200);
		Spawn(1, Plane.position.x + 50, 300);
		UserPlaneController plane = Plane.GetComponent(typeof(UserPlaneController)) as UserPlaneController;
		// DestroyAllBox has all-zero odds, so Drop rolls until that crate comes up.
		Collect("DestroyAllBox");
		Assert.Empty(GameObject.FindGameObjectsWithTag("EnemyPlane"));
		Assert.Equal(2, Round.getUserDestroyedEnemy());
		Assert.Contains(plane.destroyAllBoxAudio, PlaneAudio.played);
	}

	[Fact]
	public void AShotCashCratePaysOnceAndOneDroppedWhileThePlaneIsGoneRaisesNoFault() {
		StartRound();
		Calm();
		GameHost.Frames(50);
		GameObject crate = Drop("AddCashBox", Plane.position.x, 80);
		GameHost.Frames(1);
		// The crate's cash is read before it is shot, since it is gone afterwards; the round's
		// money must equal it once.
		int cash = (crate.GetComponent(typeof(CashBox)) as CashBox).getBoxCashCount();
		GameHost.Hold(900, 400, 20);
		GameHost.Frames(10);
		Assert.True(crate == null);
		Assert.Equal(cash, Round.getUserEarnedMoney());

		BoxCreator creator = Creator(Plane.position.x, 200, 0);
		// A crate dropped after the plane is destroyed must run 20 frames without any engine
		// errors.
		Controller.changeUserPlaneHealth(-500);
		GameHost.Frames(2);
		creator.createBox();
		GameHost.Frames(20);
		Assert.Empty(Engine.errors);
	}
}

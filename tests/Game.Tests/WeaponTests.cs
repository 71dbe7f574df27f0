/*
 * Tests drive the weapons panel and the weapon window it opens, finding items by their text and
 * their column position in Engine.lastGUI. The window is opened by tapping a heading, its columns
 * are scrolled with short drags, and it is closed with the exit button. After that the equipped
 * weapons are read from UserSelections and from the panel. Purchases are checked against the money
 * shown, both right away and after a reboot.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The weapons panel under the planes, its three-column window and the ammo purchase, as a player uses them.
/// </summary>
public class WeaponTests : Play {

	// What the panel shows under a column heading: the ammo label and the weapon image.
	static string Panel(string heading) {
		Rect headingRect = Item(heading).rect;
		// Only items drawn before the first window item count. Of those, it keeps the ones aligned
		// with the heading and below it, minus the background, as in "2000 machineGun0".
		return string.Join(" ", Engine.lastGUI.TakeWhile(i => i.kind != "window")
			.Where(i => i.rect.x == headingRect.x && i.rect.y > headingRect.y && i.text != "weaponBottom")
			.Select(i => i.text));
	}

	static void OpenWeapons() {
		TapOn("MACHINE GUN");
		GameHost.Frames(6);
	}

	// A short upward drag in the window column under the weapon name shown there.
	static void SwipeUp(string name) {
		Rect r = Item(name).rect;
		// Drags 50 pixels upward in four steps, starting 264 pixels below the top of the name's
		// rect.
		GameHost.Swipe(r.x + r.width / 2, r.y + 264, r.x + r.width / 2, r.y + 214, 4);
		GameHost.Frames(30);
	}

	static void TapInColumn(string text, string name) {
		// Each column has its own button, so the button is matched to the x of the named weapon's
		// column.
		Rect r = Engine.lastGUI.First(i => i.text == text && i.rect.x == Item(name).rect.x).rect;
		GameHost.Tap(r.x + r.width / 2, r.y + r.height / 2);
		GameHost.Frames(1);
	}

	static void Buy(string pack) {
		TapOn(pack);
		TapOn("YES");
	}

	[Fact]
	public void PanelShowsTheEquippedWeaponsAndXEquipsWhatTheColumnsShow() {
		Start();
		Assert.Equal("2000 machineGun0", Panel("MACHINE GUN"));
		Assert.Equal("20 missile0", Panel("MISSILE"));
		Assert.Equal("10 guidedMissile0", Panel("GUIDED MISSILE"));

		OpenWeapons();
		SwipeUp("M1 Browning");
		TapInColumn("[weaponDownOk]", "Hydra");
		SwipeUp("Sidewinder");
		Assert.NotNull(Item("M2 Gatling"));
		Assert.NotNull(Item("Zuni"));
		Assert.NotNull(Item("Sparrow"));
		// Choices in the window do not reach the panel until the window is closed.
		Assert.Equal("10 guidedMissile0", Panel("GUIDED MISSILE"));

		TapOn("[exit]");
		GameHost.Frames(1);
		Assert.Null(Item("[exit]"));
		// On exit, each column's shown weapon, index 1, becomes the equipped one.
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Selections.getEquippedMachineGun(), Selections.getEquippedMissile(), Selections.getEquippedGuidedMissile() });
		Assert.Equal("0 guidedMissile1", Panel("GUIDED MISSILE"));
	}

	[Fact]
	public void AmmoBoughtWithEnoughMoneyCostsItsPriceAndIsSaved() {
		Start();
		OpenWeapons();
		// Spending 500 + 800 + 1000 from 3000 leaves 700, and adds 1000, 40 and 20 ammo.
		Buy("1000 Ammo for 500");
		Buy("40 Ammo for 800");
		Buy("20 Ammo for 1000");
		Assert.NotNull(Item("700"));

		Start();
		Assert.NotNull(Item("700"));
		Assert.Equal("3000 machineGun0", Panel("MACHINE GUN"));
		Assert.Equal("60 missile0", Panel("MISSILE"));
		Assert.Equal("30 guidedMissile0", Panel("GUIDED MISSILE"));
	}

	[Fact]
	public void TooLittleMoneyOffersAddCashWhichClosesTheWeaponWindows() {
		Start();
		// 499 is one short of the cheapest pack, 500.
		Lists.setUserMoney(499);
		OpenWeapons();
		TapOn("1000 Ammo for 500");
		Assert.Null(Item("YES"));

		TapOn("ADD CASH!");
		Assert.True(Lists.ShowAddMoneyWindow);
		Assert.False(Shows("BUY FOR"));
		Assert.Null(Item("[exit]"));
		Assert.NotNull(Item("499"));
		Assert.Equal("2000 machineGun0", Panel("MACHINE GUN"));

		Assert.True(Shows(">1500<"));
		TapOn(Find<GUIUniversal>("AddMoneyGUI").BackString);
		// This drag moves 400 pixels left; a changed selection shows the strip takes swipes again.
		GameHost.Swipe(700, 250, 300, 250, 10);
		GameHost.Frames(30);
		Assert.NotEqual(0, Selections.getSelectedPlane());
	}

	[Fact]
	public void PlaneWithoutMissilesShowsTheMissileColumnsCovered() {
		Start();
		// Plane 0 shows no cover, but plane 1 does. The cover spans both missile columns and
		// reaches down past the "20" ammo label.
		Assert.Null(Item("weaponTransparentBG"));

		TapOn("[leftArrow]");
		Assert.Equal(1, Selections.getSelectedPlane());
		Rect cover = Item("weaponTransparentBG").rect;
		Assert.Equal(Item("MISSILE").rect.x, cover.x);
		Assert.True(cover.xMax >= Item("GUIDED MISSILE").rect.xMax);
		Assert.True(cover.y <= Item("MISSILE").rect.y && cover.yMax >= Item("20").rect.yMax);
	}
}

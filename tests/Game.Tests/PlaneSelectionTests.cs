/*
 * Tests drive the plane selection screen with taps and swipes through GameHost, then check the
 * drawn GUI in Engine.lastGUI and the stored money, selection and plane data. The helpers find an
 * item by its text or by its row, tap the centre of its rect, and advance frames so the next
 * lookup sees the redrawn GUI. Each test begins with Start, which boots into this test's temporary
 * data folder. A later Start boots again over the same folder, so whatever it shows must have been
 * saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlaneSelectionTests : Play {

	static void TapOnPart(string text) {
		// Unlike TapOn, this matches on a substring and taps the first match; First throws if no
		// item contains the text.
		Rect r = Engine.lastGUI.First(i => i.text.Contains(text)).rect;
		GameHost.Tap(r.x + r.width / 2, r.y + r.height / 2);
		// One frame lets the game handle the tap and redraw before the next lookup.
		GameHost.Frames(1);
	}

	// A swipe across the plane strip; dx < 0 moves to the next plane.
	static void Swipe(float dx) {
		GameHost.Swipe(500, 200, 500 + dx, 200, 10);
		// Thirty frames let the strip settle after the drag.
		GameHost.Frames(30);
	}

	// The plane image on the centre slot, as `show` prints it.
	static string Centred() {
		return GameHost.Show().Split('\n').First(l => l.StartsWith("image ") && l.Contains("(170, 77,"));
	}

	// The upgrade button on the same row as a label of the upgrade window.
	static GUIItem RowButton(string label) {
		// Takes the last label with this text, then uses its vertical middle, y, to find the
		// button whose rect spans that height.
		GUIItem row = Engine.lastGUI.Last(i => i.kind == "label" && i.text == label);
		float y = row.rect.y + row.rect.height / 2;
		// Returns null when no button spans the row, which is how a maxed part is detected.
		return Engine.lastGUI.FirstOrDefault(i => i.text == "[Button]" && i.rect.y <= y && y <= i.rect.y + i.rect.height);
	}

	static void TapRow(string label) {
		Rect r = RowButton(label).rect;
		GameHost.Tap(r.x + r.width / 2, r.y + r.height / 2);
		GameHost.Frames(1);
	}

	static UsersPlaneBaseProperties PlaneProperties(int id) { return Lists.getUserPlaneBaseProperties()[id]; }

	[Fact]
	public void PlanesAreBrowsedByArrowsAndSwipeWithThePanelFollowing() {
		Start();
		TapOn("[leftArrow]");
		// The alpha suffix shows up on planes not yet owned; the next test expects it gone once
		// the plane is bought.
		Assert.Equal("image 4pervane (170, 77, 568, 320) alpha 0.29", Centred());
		Assert.NotNull(Item("<color=#ff0000ff>N/A</color>"));
		Assert.NotNull(Item("BUY"));

		Swipe(-100);
		Assert.Equal("image jetMotor (170, 77, 568, 320) alpha 0.29", Centred());
		Assert.NotNull(Item("15/<color=#ffff00ff>25</color>"));

		TapOn("[rightArrow]");
		// The right arrow goes back from plane 1 to plane 0. The swipe then moves to plane 1
		// again, which is owned and shows PLAY.
		Assert.Equal(1, Selections.getSelectedPlane());
		Swipe(100);
		Assert.Equal("image 3pervane (170, 77, 568, 320)", Centred());
		Assert.NotNull(Item("10/<color=#ffff00ff>20</color>"));
		Assert.NotNull(Item("PLAY"));
	}

	[Fact]
	public void BuyingAPlaneWithEnoughMoneyTakesThePriceMarksItOwnedAndSaves() {
		Start();
		Lists.setUserMoney(6000);
		TapOn("[leftArrow]");
		TapOn("BUY");
		// The price is 5000, so 6000 leaves 1000 after buying.
		Assert.True(Shows("BUY FOR <size=52><color=#FF9933>5000<"));
		Assert.Null(Item("ADD CASH"));
		TapOn("NO");
		Assert.Null(Item("YES"));
		Assert.False(Lists.AnotherWindowOpened);

		TapOn("BUY");
		TapOn("YES");
		Assert.NotNull(Item("1000"));
		Assert.NotNull(Item("PLAY"));
		Assert.Equal("image 4pervane (170, 77, 568, 320)", Centred());

		// Booting again proves that the money and the owned plane were saved.
		Start();
		Assert.NotNull(Item("1000"));
		Assert.NotNull(Item("PLAY"));
	}

	[Fact]
	public void TooLittleMoneyOffersAddCashWhosePacksTheStoreLeavesUnpaid() {
		// The starting money, 3000, is below the 5000 price, so no YES is offered.
		Start();
		TapOn("[leftArrow]");
		TapOn("BUY");
		Assert.Null(Item("YES"));
		TapOn("ADD CASH");
		foreach (string pack in Lists.InAppPurchaseList)
			Assert.True(Shows("+<color=#FF6600>" + pack + "<"));

		// The store does not answer paid here, so the money stays at 3000 and the pack window
		// stays open.
		TapOnPart(">8000<");
		Assert.NotNull(Item("3000"));
		Assert.True(Shows(">8000<"));
		// While the window is open the arrow still moves to plane 1, but a swipe no longer changes
		// the selection.
		TapOn("[leftArrow]");
		Swipe(100);
		Assert.Equal(1, Selections.getSelectedPlane());

		// After BACK, swipes work again and move the selection back to plane 0.
		TapOn("BACK");
		Assert.False(Shows(">8000<"));
		Assert.False(Lists.ShowAddMoneyWindow);
		Swipe(100);
		Assert.Equal(0, Selections.getSelectedPlane());
	}

	[Fact]
	public void APaidPackAddsItsCashSavesAndClosesTheWindow() {
		Start();
		TapOn("[leftArrow]");
		TapOn("BUY");
		TapOn("ADD CASH");
		// With a paid answer the pack adds 8000 to the 3000 start, giving 11000.
		InAppStore.answersPaid = true;
		TapOnPart(">8000<");
		Assert.NotNull(Item("11000"));
		Assert.False(Shows(">8000<"));
		Assert.False(Lists.AnotherWindowOpened);

		Start();
		Assert.NotNull(Item("11000"));
	}

	[Fact]
	public void UpgradingAnOwnedPlaneRaisesThePartTakesThePriceAndBackSaves() {
		Start();
		AudioSource audio = Find<AudioSource>("PlanePropertiesGUI");
		Assert.Contains(audio.played, clip => clip.name == "DoorAudio");
		TapOn("planePropertiesBG");
		Assert.Equal(3, Engine.lastGUI.Count(i => i.text == "UPGRADE FOR <color=#FF6600>400</color>"));
		Assert.NotNull(Item("+5 FOR <color=#FF6600>400</color>"));
		Assert.NotNull(Item("+2 FOR <color=#FF6600>400</color>"));

		// The first speed upgrade costs 400, which leaves 2600, and the next one is shown at 800.
		TapRow("SPEED");
		Assert.Equal(400, PlaneProperties(0).getCurrentPlaneSpeed());
		Assert.NotNull(Item("2600"));
		Assert.NotNull(Item("UPGRADE FOR <color=#FF6600>800</color>"));
		Assert.Contains(audio.played, clip => clip.name == "BuyAudio");

		TapOn("BACK");
		Assert.Null(Item("BACK"));
		// Swiping works again once the upgrade window is closed.
		Swipe(-100);
		Assert.Equal(1, Selections.getSelectedPlane());

		Start();
		Assert.NotNull(Item("2600"));
		Assert.Equal(400, PlaneProperties(0).getCurrentPlaneSpeed());
	}

	[Fact]
	public void UpgradesStopAtTheTopLevelAndTooLittleMoneyOpensTheAddMoneyWindow() {
		Start();
		TapOn("planePropertiesBG");
		// Three taps reach speed 600, the top level. After that RowButton returns null.
		for (int i = 0; i < 3; i++)
			TapRow("SPEED");
		Assert.Equal(600, PlaneProperties(0).getCurrentPlaneSpeed());
		Assert.Null(RowButton("SPEED"));

		TapRow("STEERING");
		Assert.NotNull(Item("200"));
		// With only 200 left, this tap changes nothing and opens the add-money window instead.
		TapRow("STEERING");
		Assert.Equal(25, PlaneProperties(0).getCurrentPlaneSteering());
		Assert.NotNull(Item("200"));
		Assert.False(Shows("UPGRADE FOR"));
		Assert.True(Shows(">1500<"));

		TapOn("BACK");
		Swipe(-100);
		Assert.Equal(1, Selections.getSelectedPlane());
	}
}

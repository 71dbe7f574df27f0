/*
 * One test checks the first boot and a second boot over the same folder. The first writes four
 * save files, the second leaves uPe.xml unchanged and loads seven planes, and a 4:3 screen then
 * shows its own splash art.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : Play {

	[Fact]
	public void FirstStartWritesSaveFilesAndLandsOnPlaneSelection() {
		Start();
		Assert.Equal("planeSelectionScene", Application.loadedLevelName);
		foreach (string file in new[] { "uPe.xml", "uPle.xml", "uWe.xml", "uGMe.xml" })
			Assert.True(File.Exists(Path.Combine(data, file)));
		Assert.NotNull(Item("PLAY"));
		Assert.NotNull(Item("SPEED"));
		Assert.NotNull(Item("MACHINE GUN"));
		string saved = File.ReadAllText(Path.Combine(data, "uPe.xml"));

		Start();
		Assert.Equal("planeSelectionScene", Application.loadedLevelName);
		// Identical text shows the second boot read the save without writing it again.
		Assert.Equal(saved, File.ReadAllText(Path.Combine(data, "uPe.xml")));
		Assert.Equal(7, Lists.getUserPlaneBaseProperties().Count);
		Assert.Empty(Engine.errors);

		// A 4:3 screen gets the 4:3 splash art.
		GameHost.Boot(1024, 768, data, 1);
		// Only one frame runs, so the splash art is still on screen.
		GameHost.Frames(1);
		Assert.NotNull(Item("girisEkrani4-3"));
	}
}

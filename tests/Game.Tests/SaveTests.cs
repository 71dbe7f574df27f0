/*
 * Tests that money, selections and calibration survive a reboot on the same data folder. They also
 * check that a save which has been edited or cut short is replaced by fresh files.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;

public class SaveTests : Play {

	[Fact]
	public void MoneySelectionsAndCalibrationSurviveASaveAndANewStart() {
		Start();
		Assert.NotNull(Item("3000"));
		Lists.setUserMoney(1234);
		Lists.setAccelerationCalibration(0.25f);
		Selections.setEquippedMissile(2);
		// The pause command writes the save that the next Start reads.
		GameHost.Command("pause");

		Start();
		Assert.NotNull(Item("1234"));
		Assert.Equal(0.25f, Lists.getAccelerationCalibration());
		Assert.Equal(2, Selections.getEquippedMissile());
		Assert.Equal(0, Selections.getEquippedGuidedMissile());
	}

	/// <summary>
	/// Invokes a non-public instance method that takes one string and returns a string. Invoke
	/// throws if the method is not found.
	/// </summary>
	static string Call(object target, string method, string argument) {
		return (string)target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { argument });
	}

	[Fact]
	public void SaveFromAnOlderVersionIsReplacedByFreshFiles() {
		Start();
		ReadandWriteUserProperties files = Find<ReadandWriteUserProperties>("ReadandWriteFromXML");
		string path = Path.Combine(data, "uPe.xml");
		XmlDocument doc = new XmlDocument();
		doc.Load(path);
		string plain = Call(files, "decryptFile", doc.DocumentElement.InnerText);
		// The edit keeps the file readable but changes two values. A money of 3000 after the
		// reboot shows the file was replaced rather than loaded.
		doc.DocumentElement.InnerText = Call(files, "encryptFile", plain.Replace(">1.0<", ">0.9<").Replace(">3000<", ">99<"));
		doc.Save(path);

		Start();
		Assert.Equal(3000, Lists.getUserMoney());

		// A save cut short is replaced by fresh files too.
		Lists.setUserMoney(1234);
		GameHost.Command("pause");
		// Keeps only the first 60 characters, so the file is damaged, and the boot must still log
		// no errors.
		File.WriteAllText(path, File.ReadAllText(path).Substring(0, 60));
		Start();
		Assert.Equal(3000, Lists.getUserMoney());
		Assert.Empty(UnityEngine.Engine.errors);
	}
}

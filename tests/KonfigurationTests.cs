/*
 * The configuration through fConfig, with the settings loaded as fMain loads them, and the
 * flag rule of PocketStandardTechnikSettings.
 */
namespace PocketStandard.Tests
{
	using System.IO;
	using System.Windows.Forms;
	using Pocket.ACS.Radix;
	using Xunit;
	using static Testhilfe;

	/// <summary>
	/// Opens fConfig on its own, after loading the settings the way fMain loads them. The first
	/// test reads the initial checkboxes, changes language, flags, user and timeout, and saves. It
	/// then checks the user.config text and the settings reloaded from it, and reopens the form to
	/// see the stored language. The second test writes flag values directly and checks which texts
	/// count as true and which unwritten flags keep their default.
	/// </summary>
	public class KonfigurationTests
	{
		[Fact]
		public void Konfiguration_ZeigtAendertUndSpeichert_NaechsterStartLiestSieWieder()
		{
			NeuerStart();
			// Loading first makes the form show the defaults: the Auslieferung box checked and the
			// barcode box unchecked.
			EinstellungenLaden();
			bool auslieferungAngezeigt = false, barcodeAngezeigt = true;
			string reiterNachSprachwechsel = null;
			DialogResult ergebnis;
			using (new Antworten().Bei<fConfig>(f =>
			{
				auslieferungAngezeigt = Ctl<CheckBox>(f, "cbUmbuchungAuslieferung").Checked;
				barcodeAngezeigt = Ctl<CheckBox>(f, "cbWEBarcodeAnzeigen").Checked;
				// The tab text is read before saving, so the language switch is expected to
				// relabel the form at once.
				Ctl<ComboBox>(f, "cbSprache").SelectedIndex = 1;
				reiterNachSprachwechsel = Ctl<TabPage>(f, "tsWareneingang").Text;
				Ctl<CheckBox>(f, "cbUmbuchungAuslieferung").Checked = false;
				Ctl<CheckBox>(f, "cbWEBarcodeAnzeigen").Checked = true;
				Ctl<TextBox>(f, "edBenutzer").Text = "rossi";
				// Timeout is expected to be 10000 after the reload, so this non-numeric text is
				// not taken as the timeout.
				Ctl<TextBox>(f, "edTimeout").Text = "zehn";
				Ctl<Button>(f, "btSpeichern").PerformClick();
			}))
			using (fConfig konfiguration = new fConfig())
			{
				ergebnis = konfiguration.ShowDialog();
			}

			Assert.Equal(DialogResult.OK, ergebnis);
			Assert.True(auslieferungAngezeigt);
			Assert.False(barcodeAngezeigt);
			Assert.Equal("Wareneingang", reiterNachSprachwechsel);
			string datei = File.ReadAllText(Config.FileName);
			Assert.Contains("key=\"UmbuchungBeiAuslieferung\" value=\"FALSE\"", datei);
			Assert.Contains("key=\"WEBarcodeAnzeigen\" value=\"TRUE\"", datei);

			EinstellungenLaden();
			Assert.False(PocketStandardTechnik.Settings.UmbuchungBeiAuslieferung);
			Assert.True(PocketStandardTechnik.Settings.WEBarcodeAnzeigen);
			Assert.Equal("DE", PocketStandardTechnik.Settings.Language);
			// The user saved in lower case is expected back as "ROSSI".
			Assert.Equal("ROSSI", PocketStandardTechnik.Settings.User);
			Assert.Equal(10000, PocketStandardTechnik.Settings.Timeout);
			Assert.Equal("http://server.example/wcf/Radix", PocketStandardTechnik.Settings.WebService);

			int spracheAngezeigt = -1;
			using (new Antworten().Bei<fConfig>(f =>
			{
				spracheAngezeigt = Ctl<ComboBox>(f, "cbSprache").SelectedIndex;
				Ctl<Button>(f, "btAbbrechen").PerformClick();
			}))
			using (fConfig konfiguration = new fConfig())
			{
				konfiguration.ShowDialog();
			}
			// The stored "DE" is expected to select index 1 again.
			Assert.Equal(1, spracheAngezeigt);
		}

		[Fact]
		public void Schalter_NurGenauTRUEIstWahr_FehlendeBehaltenIhreVorgabe()
		{
			NeuerStart();
			Config.WriteConfig("User", "WEBarcodeAnzeigen", "true");
			Config.WriteConfig("User", "ArtikelinfoWElesen", "1");
			Config.WriteConfig("User", "CheckWebserviceRunning", "TRUE");

			EinstellungenLaden();

			// "true" in lower case and "1" are both expected to read as false.
			Assert.False(PocketStandardTechnik.Settings.WEBarcodeAnzeigen);
			Assert.False(PocketStandardTechnik.Settings.ArtikelinfoWElesen);
			Assert.True(PocketStandardTechnik.Settings.CheckWebserviceRunning);
			// These flags were never written, and they are expected to keep their defaults.
			Assert.True(PocketStandardTechnik.Settings.UmbuchungBeiAuslieferung);
			Assert.True(PocketStandardTechnik.Settings.UmbuchungStellplatzNachFuerNaechsteBuchungLeeren);
			Assert.False(PocketStandardTechnik.Settings.DepotScanAktiv);
		}
	}
}

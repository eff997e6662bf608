/*
 * The start through fMain, with the first-run configuration and the login.
 */
namespace PocketStandard.Tests
{
	using System.Windows.Forms;
	using Pocket.ACS.Radix;
	using Xunit;
	using static Testhilfe;

	/// <summary>
	/// Shows fMain on a fresh start. Without a stored configuration, fConfig and then fACSLogin are
	/// expected to open; with one, only the login opens, and it opens again after a wrong password.
	/// </summary>
	public class StartTests
	{
		/// <summary>
		/// The version is read from the assembly, so the expected info line follows the build.
		/// </summary>
		private static readonly string Version = typeof(fMain).Assembly.GetName().Version.ToString();

		[Fact]
		public void ErsterStart_FragtKonfigurationUndAnmeldung_MenueZeigtBenutzerUndSprache()
		{
			NeuerStart();
			using (Antworten antworten = new Antworten()
				.Bei<fConfig>(f =>
				{
					// Index 2 selects the language of the menu texts asserted below.
					Ctl<ComboBox>(f, "cbSprache").SelectedIndex = 2;
					Ctl<Button>(f, "btSpeichern").PerformClick();
				})
				.Bei<fACSLogin>(f => Anmelden(f, "rossi", "rossi")))
			using (fMain menu = new fMain())
			{
				menu.Show();

				Assert.Equal(0, antworten.Offen);
				Assert.Equal("V: " + Version + " - Lucia Rossi", Ctl<TextBox>(menu, "laInfo").Text);
				Assert.Equal("Carico merce", Ctl<Button>(menu, "btWareneingang").Text);
				Assert.Equal("Menù", menu.Text);
				// Logging in as rossi is expected to set the standard depot D1 and user ID U2.
				Assert.Equal("D1", PocketStandardTechnik.Settings.DepotIDStandard);
				Assert.Equal("U2", PocketStandardTechnik.Settings.oUserContext.UserID);
			}
		}

		[Fact]
		public void Anmeldung_FalschesPasswort_WirdMitMeldungAbgelehnt()
		{
			NeuerStart();
			Config.WriteConfig("PocketStandardTechnik", "WebService", "http://localhost/Radix");
			Config.WriteConfig("PocketStandardTechnik", "User", "MAYER");
			string meldung = null;
			string benutzerBeiAblehnung = null;
			using (Antworten antworten = new Antworten()
				.Bei<fACSLogin>(f => Anmelden(f, "MAYER", "rossi"))
				.Bei<fACSLogin>(f =>
				{
					// The second login step runs after the rejection, and UserID is expected to be
					// still unset at that point.
					meldung = Ctl<TextBox>(f, "laInfo").Text;
					benutzerBeiAblehnung = PocketStandardTechnik.Settings.UserID;
					Anmelden(f, "MAYER", "mayer");
				}))
			using (fMain menu = new fMain())
			{
				menu.Show();

				Assert.Equal("Wrong user or password", meldung);
				Assert.Null(benutzerBeiAblehnung);
				Assert.Equal("V: " + Version + " - Franz Mayer", Ctl<TextBox>(menu, "laInfo").Text);
			}
		}
	}
}

/*
 * The transfer menu through fMain "Umbuchung ->" and its three transfer forms, and the
 * rules they rest on: per-user access, the web-service check, the form flags, the depot.
 */
namespace PocketStandard.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Pocket.ACS.Radix;
	using Xunit;
	using static Testhilfe;

	/// <summary>
	/// Each test starts from NeuerStart and collects what the forms show into one list, compared
	/// once at the end, so a single assertion covers the whole sequence of screen states.
	/// </summary>
	public class UmbuchungTests
	{
		/// <summary>
		/// Logs the user in, opens fMain's transfer menu, presses its button and lets the action
		/// work in the transfer form that opens; the form is then cancelled. info reads the article
		/// info that the action opens.
		/// </summary>
		private static void Umbuchung<T>(string benutzer, string button, Action<T> action, Action<fArtikelinfo> info = null) where T : Form
		{
			// The password passed is the user name in lower case, as in every login in these
			// tests.
			using (fMain menu = Angemeldet(benutzer, benutzer.ToLower()))
			using (Antworten antworten = new Antworten()
				.Bei<fMainUmbuchung>(m =>
				{
					Ctl<Button>(m, button).PerformClick();
					m.Close();
				})
				.Bei<T>(f =>
				{
					action(f);
					// Every action leaves the form through its cancel button rather than Close, so
					// each test using this helper runs that button's closing path.
					Ctl<Button>(f, "btAbbrechen").PerformClick();
				})
				.Bei<fArtikelinfo>(f => { info(f); f.Close(); }))
			{
				Ctl<Button>(menu, "btUmbuchung").PerformClick();
				// Three answers are registered. When no info callback is given, the article-info
				// answer is never used and must be the one answer left open.
				Assert.Equal(info == null ? 1 : 0, antworten.Offen);
			}
		}

		private static string Text(Form form, string box)
		{
			return Ctl<TextBox>(form, box).Text;
		}

		[Fact]
		public void Menu_BenutzerOhneAusgangsrecht_SiehtKeinenAusgang_FormZeigtWSPruefung()
		{
			NeuerStart();
			// With the web-service check switched on, the incoming form reports it in laInfo, read
			// below as "ChecksWSRunning: 1".
			Config.WriteConfig("User", "CheckWebserviceRunning", "TRUE");
			List<object> gelesen = new List<object>();
			using (fMain menu = Angemeldet("ROSSI", "rossi"))
			using (Antworten antworten = new Antworten()
				.Bei<fMainUmbuchung>(m =>
				{
					// ROSSI's outgoing button is hidden while the incoming one stays visible,
					// which is read as false and true.
					gelesen.AddRange(new object[] { Ctl<Button>(m, "btInternerAusgang").Visible, Ctl<Button>(m, "btInternerEingang").Visible });
					Ctl<Button>(m, "btInternerEingang").PerformClick();
					m.Close();
				})
				.Bei<fUmbuchenEingang>(f =>
				{
					gelesen.AddRange(new object[] { f.Text, Text(f, "laInfo") });
					f.Close();
				}))
			{
				Ctl<Button>(menu, "btUmbuchung").PerformClick();
				Assert.Equal(0, antworten.Offen);
			}

			Assert.Equal(new object[] { false, true, "Internal incoming", "ChecksWSRunning: 1" }, gelesen);
		}

		[Fact]
		public void Intern_BuchtZwischenZweiStellplaetzen_IZeigtDenArtikel()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			// Without the main-location flag, the from-location stays empty after the article
			// scan. Scanning A-01-01 then fills the quantity with the 12 pieces stored there.
			Umbuchung<fUmbuchenIntern>("MAYER", "btUmbuchung", f =>
			{
				Scannen(f, "edArtikel", "SCHRAUBE-M8");
				gelesen.AddRange(new[] { Text(f, "laInfo"), Text(f, "edStellplatzVon") });
				Scannen(f, "edStellplatzVon", "A-01-01");
				gelesen.Add(Text(f, "edMenge"));
				Scannen(f, "edStellplatzNach", "B-01-01");
				Ctl<TextBox>(f, "edMenge").Text = "5";
				// Booking 5 from A-01-01 to B-01-01 clears the to-location by default. Scanning
				// each source again then shows 5 at B-01-01 and 12 - 5 = 7 at A-01-01.
				Ctl<Button>(f, "btBuchen").PerformClick();
				gelesen.AddRange(new[] { Text(f, "laInfo"), Text(f, "edStellplatzNach") });
				Scannen(f, "edArtikel", "SCHRAUBE-M8");
				Scannen(f, "edStellplatzVon", "B-01-01");
				gelesen.Add(Text(f, "edMenge"));
				Scannen(f, "edStellplatzVon", "A-01-01");
				gelesen.Add(Text(f, "edMenge"));
				// The info button opens fArtikelinfo, whose description the info callback reads.
				// Afterwards laInfo is back at the location prompt.
				Ctl<Button>(f, "btnInfo").PerformClick();
				gelesen.Add(Text(f, "laInfo"));
			}, info => gelesen.Add(Text(info, "laArtikelbeschr")));

			Assert.Equal(new[] { "Scan storing pos.", "", "12", "Booking saved", "", "5", "7", "Schraube M8x40", "Scan storing pos." }, gelesen);
		}

		[Fact]
		public void Ausgang_BuchtAufDenTransitStellplatz()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			// The outgoing form pre-fills the to-location with TRANSIT and keeps it after booking.
			// The serial item shows quantity 1 at B-01-01 before the booking and 0 after it.
			Umbuchung<fUmbuchenAusgang>("MAYER", "btInternerAusgang", f =>
			{
				gelesen.AddRange(new[] { f.Text, Text(f, "edStellplatzNach") });
				Scannen(f, "edArtikel", "BM-500");
				Scannen(f, "edSeriennummer", "BM500-0003");
				Scannen(f, "edStellplatzVon", "B-01-01");
				gelesen.Add(Text(f, "edMenge"));
				Ctl<Button>(f, "btBuchen").PerformClick();
				gelesen.AddRange(new[] { Text(f, "laInfo"), Text(f, "edStellplatzNach") });
				Scannen(f, "edArtikel", "BM-500");
				Scannen(f, "edSeriennummer", "BM500-0003");
				Scannen(f, "edStellplatzVon", "B-01-01");
				gelesen.Add(Text(f, "edMenge"));
			});
			// The incoming form then finds the same serial with quantity 1, now in transit.
			Umbuchung<fUmbuchenEingang>("MAYER", "btInternerEingang", f =>
			{
				Scannen(f, "edArtikel", "BM-500");
				Scannen(f, "edSeriennummer", "BM500-0003");
				gelesen.Add(Text(f, "edMenge"));
			});

			Assert.Equal(new[] { "Internal outgoing", "TRANSIT", "1", "Booking saved", "TRANSIT", "0", "1" }, gelesen);
		}

		[Fact]
		public void Eingang_BuchtVomTransitAufEinenStellplatz_MehrAlsDortLiegtWirdAbgelehnt()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			// The incoming form pre-fills TRANSIT as the source and its 8 pieces of SCHRAUBE-M8 as
			// the quantity. Nine pieces are refused with the German message, and 8 are booked.
			Umbuchung<fUmbuchenEingang>("MAYER", "btInternerEingang", f =>
			{
				Scannen(f, "edArtikel", "SCHRAUBE-M8");
				gelesen.AddRange(new[] { Text(f, "edStellplatzVon"), Text(f, "edMenge") });
				Scannen(f, "edStellplatzNach", "A-01-02");
				Ctl<TextBox>(f, "edMenge").Text = "9";
				Ctl<Button>(f, "btBuchen").PerformClick();
				gelesen.Add(Text(f, "laInfo"));
				Ctl<TextBox>(f, "edMenge").Text = "8";
				Ctl<Button>(f, "btBuchen").PerformClick();
				gelesen.Add(Text(f, "laInfo"));
			});
			Umbuchung<fUmbuchenIntern>("MAYER", "btUmbuchung", f =>
			{
				Scannen(f, "edArtikel", "SCHRAUBE-M8");
				Scannen(f, "edStellplatzVon", "A-01-02");
				gelesen.Add(Text(f, "edMenge"));
			});

			Assert.Equal(new[] { "TRANSIT", "8", "Menge am Stellplatz nicht verfügbar", "Booking saved", "8" }, gelesen);
		}

		[Fact]
		public void Flags_HauptstellplatzVorschlagen_NachBehalten_DepotScannen()
		{
			NeuerStart();
			// With the main location suggested, the article scan fills A-01-01 and its 12 pieces.
			// With the to-location kept, B-01-01 remains after booking.
			Config.WriteConfig("User", "UmbuchungStellplatzVonHauptVorschlagen", "TRUE");
			Config.WriteConfig("User", "UmbuchungStellplatzNachFuerNaechsteBuchungLeeren", "FALSE");
			List<string> gelesen = new List<string>();
			Umbuchung<fUmbuchenIntern>("MAYER", "btUmbuchung", f =>
			{
				Scannen(f, "edArtikel", "SCHRAUBE-M8");
				gelesen.AddRange(new[] { Text(f, "edStellplatzVon"), Text(f, "edMenge") });
				Scannen(f, "edStellplatzNach", "B-01-01");
				Ctl<Button>(f, "btBuchen").PerformClick();
				gelesen.Add(Text(f, "edStellplatzNach"));
			});
			Config.WriteConfig("User", "DepotScanAktiv", "TRUE");
			Umbuchung<fUmbuchenIntern>("MAYER", "btUmbuchung", f =>
			{
				gelesen.Add(Text(f, "laInfo"));
				// An unknown depot is reported, and the lower-case filiale is then accepted.
				// A-01-01 is refused as lying outside that depot, while F-01-01 is accepted and
				// the prompt returns to the storing position.
				Scannen(f, "edDepot", "LAGER9");
				gelesen.Add(Text(f, "laInfo"));
				Scannen(f, "edDepot", "filiale");
				Scannen(f, "edArtikel", "SCHRAUBE-M8");
				Scannen(f, "edStellplatzVon", "A-01-01");
				gelesen.Add(Text(f, "laInfo"));
				Scannen(f, "edStellplatzVon", "F-01-01");
				gelesen.Add(Text(f, "laInfo"));
			});

			Assert.Equal(new[] { "A-01-01", "12", "B-01-01", "Scan depot", "Depot LAGER9 not found", "Storing pos. A-01-01 not found in the depot", "Scan storing pos." }, gelesen);
		}
	}
}

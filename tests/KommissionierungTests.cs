/*
 * Picking a loading list and delivering it, through fMain "Kommissionierung", and the
 * rules they rest on: wrong article or location, quantity 0 or over the list's, the sales unit's
 * conversion factor, the differences asked before delivery.
 */
namespace PocketStandard.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml.Linq;
	using Pocket.ACS.Radix;
	using Pocket.ACS.Radix.VerkaufNS;
	using Xunit;
	using static Testhilfe;

	/// <summary>
	/// Runs picking through fKommissionierung from a logged-in fMain: a loading list is chosen or
	/// scanned, article, serial and location are scanned for each position, movements are saved,
	/// and the work ends with the differences and completion dialogs. Kommissionierung disposes the
	/// Antworten it is given, so each call needs a fresh queue of steps. Position and Offene turn
	/// the form's fields and the search grid into strings. Meldung steps write message texts into
	/// the same list, so the expected arrays mix field values and messages in the order they
	/// appeared.
	/// </summary>
	public class KommissionierungTests
	{
		/// <summary>
		/// Logs MAYER in, presses fMain's Kommissionierung and lets the answers work in the forms.
		/// </summary>
		private static void Kommissionierung(Antworten antworten)
		{
			using (fMain menu = Angemeldet("MAYER", "mayer"))
			using (antworten)
			{
				Ctl<Button>(menu, "btKommissionierung").PerformClick();
				// A leftover step means an expected form or message never appeared.
				Assert.Equal(0, antworten.Offen);
			}
		}

		private static string Text(Form form, string box)
		{
			return Ctl<TextBox>(form, box).Text;
		}

		/// <summary>
		/// The position to pick: location, article, quantity to pick and picked, sales unit.
		/// </summary>
		private static string Position(Form f)
		{
			// For example, "A-01-01 SCHRAUBE-M8 5 0 Stk" means 5 to pick, 0 picked, unit Stk.
			return string.Join(" ", new[] { "edStellplatzToScan", "edArtikelToScan", "edVkMengeZuKommissionieren", "edVkMengeKommisioniert", "edVkMasseinheit" }.Select(b => Text(f, b)));
		}

		private static string Offene(fSearchOffeneLadelisten s)
		{
			// The expected order "LL-1002 LL-1001" puts the newest list first.
			return string.Join(" ", ((VkLadeliste[])Ctl<DataGrid>(s, "Grid").DataSource).Select(l => l.Vklfskey));
		}

		[Fact]
		public void Kommissionieren_AuswahlNeuesteZuerst_PositionenNachStellplatz_FalscheEingabenGemeldet_SpeichernGehtWeiter()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			Kommissionierung(new Antworten()
				.Bei<fKommissionierung>(f =>
				{
					// This opens fSearchOffeneLadelisten; that step picks row index 1, LL-1001,
					// which then shows in edLadeliste.
					Ctl<Button>(f, "btAuswahlLadeliste").PerformClick();
					gelesen.AddRange(new[] { Text(f, "edLadeliste"), Position(f) });
					// The current position is BM-500, so this scan is expected to give "Wrong
					// article!".
					Scannen(f, "edArtikel", "SCHRAUBE-M8");
					gelesen.Add(Text(f, "laInfo"));
					Scannen(f, "edArtikel", "BM-500");
					Scannen(f, "edSeriennummer", "BM500-0003");
					// A-01-01 differs from the position's B-01-01; the first Meldung step answers
					// No, and edArtikel is expected to be empty afterwards.
					Scannen(f, "edStellplatz", "A-01-01");
					gelesen.Add(Text(f, "edArtikel"));
					Ctl<Button>(f, "btNext").PerformClick();
					gelesen.Add(Position(f));
					Scannen(f, "edArtikel", "SCHRAUBE-M8");
					Scannen(f, "edStellplatz", "A-01-01");
					// edVkMenge is expected to be filled in with the position's quantity, 5.
					gelesen.Add(Text(f, "edVkMenge"));
					Ctl<Button>(f, "btSpeichernBewegung").PerformClick();
					// Saving brings up "Booking saved", which is answered OK, and edArtikelToScan
					// then shows "End".
					gelesen.Add(Text(f, "edArtikelToScan"));
					Scannen(f, "edLadeliste", "1002");
					// Scanning back the displayed key "LL-1002" is expected to keep that list
					// loaded, with its position in Kar.
					Scannen(f, "edLadeliste", Text(f, "edLadeliste"));
					gelesen.AddRange(new[] { Text(f, "edLadeliste"), Position(f) });
					// An unknown list gives its message in laInfo, not in a dialog.
					Scannen(f, "edLadeliste", "9999");
					gelesen.Add(Text(f, "laInfo"));
					Ctl<Button>(f, "btBeenden").PerformClick();
				})
				.Bei<fSearchOffeneLadelisten>(s =>
				{
					gelesen.Add(Offene(s));
					Ctl<DataGrid>(s, "Grid").CurrentRowIndex = 1;
					Ctl<Button>(s, "btAuswahl").PerformClick();
				})
				.Meldung(t => gelesen.Add(t), DialogResult.No)
				.Meldung(t => gelesen.Add(t), DialogResult.OK));

			Assert.Equal(new[] { "LL-1002 LL-1001", "LL-1001", "B-01-01 BM-500 1 0 Stk", "Wrong article!",
				"Storing pos. does not match order. Go on?", "", "A-01-01 SCHRAUBE-M8 5 0 Stk", "5", "Booking saved", "End",
				"LL-1002", "A-01-01 SCHRAUBE-M8 2 0 Kar", "Ladeliste 9999 nicht gefunden" }, gelesen);
		}

		[Fact]
		public void NachDemEnde_SpeichernBleibtBeimEnde_NFaengtVorneAn()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			Kommissionierung(new Antworten()
				.Bei<fKommissionierung>(f =>
				{
					Scannen(f, "edLadeliste", "1001");
					Ctl<Button>(f, "btNext").PerformClick();
					// List 1001 has two positions, so two presses move past both to the end.
					Ctl<Button>(f, "btNext").PerformClick();
					Scannen(f, "edSeriennummer", "BM500-0003");
					Scannen(f, "edStellplatz", "B-01-01");
					// The quantity scan saves the booking; afterwards edArtikelToScan is expected
					// to still read "End".
					Scannen(f, "edVkMenge", "0.5");
					gelesen.Add(Text(f, "edArtikelToScan"));
					// From the end, btNext returns to the first position, which now shows 0.5
					// picked.
					Ctl<Button>(f, "btNext").PerformClick();
					gelesen.Add(Position(f));
					Ctl<Button>(f, "btBeenden").PerformClick();
				})
				.Meldung(t => gelesen.Add(t), DialogResult.OK));

			Assert.Equal(new[] { "Booking saved", "End", "B-01-01 BM-500 1 0.5 Stk" }, gelesen);
		}

		[Fact]
		public void Ausliefern_DifferenzenAbbruchBleibtOffen_WeiterLiefertAus_KolliGewichtEtikett()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			Kommissionierung(new Antworten()
				.Bei<fKommissionierung>(f =>
				{
					Scannen(f, "edLadeliste", "1001");
					Ctl<Button>(f, "btNext").PerformClick();
					Scannen(f, "edArtikel", "SCHRAUBE-M8");
					Scannen(f, "edStellplatz", "A-01-01");
					// Setting the text directly raises no Enter, so nothing is saved until the
					// button is pressed.
					Ctl<TextBox>(f, "edVkMenge").Text = "3";
					Ctl<Button>(f, "btSpeichernBewegung").PerformClick();
					// The first differences step reads the grid and closes with btClose, so the
					// list stays loaded (LL-1001) and btAbschliessen can be pressed again.
					Ctl<Button>(f, "btAbschliessen").PerformClick();
					gelesen.Add(Text(f, "edLadeliste"));
					Ctl<Button>(f, "btAbschliessen").PerformClick();
				})
				.Meldung(t => { }, DialogResult.OK)
				.Bei<fLadelisteDifferenzen>(d =>
				{
					// Each entry is ArtKode VkMenge/VkMengeErfasst; 3 of 5 screws and none of 1
					// drill are expected.
					gelesen.Add(string.Join(", ", ((VkLadelistePosition[])Ctl<DataGrid>(d, "Grid").DataSource).Select(p => p.ArtKode + " " + p.VkMenge + "/" + p.VkMengeErfasst)));
					Ctl<Button>(d, "btClose").PerformClick();
				})
				.Bei<fLadelisteDifferenzen>(d => Ctl<Button>(d, "btWeiter").PerformClick())
				.Bei<fKommissionierungAbschluss>(a =>
				{
					Ctl<TextBox>(a, "edAnzahlKolli").Text = "!";
					Ctl<Button>(a, "btSpeichern").PerformClick();
					// "!" is not a count; the message is expected to start with "Number of
					// packages" and the box to be empty.
					gelesen.Add(Text(a, "laInfo").Substring(0, 18) + "|" + Text(a, "edAnzahlKolli"));
					Ctl<TextBox>(a, "edAnzahlKolli").Text = "99999999999";
					Ctl<Button>(a, "btColli").PerformClick();
					// After the overlong value and two btColli presses, the stored Kolli is
					// expected to be 2.
					Ctl<Button>(a, "btColli").PerformClick();
					Ctl<TextBox>(a, "edGewicht").Text = "12.5";
					Ctl<Button>(a, "btSpeichern").PerformClick();
				}));
			// A second run only lists the open loading lists, and LL-1002 alone is expected once
			// 1001 has been delivered.
			Kommissionierung(new Antworten()
				.Bei<fKommissionierung>(f =>
				{
					Ctl<Button>(f, "btAuswahlLadeliste").PerformClick();
					f.Close();
				})
				.Bei<fSearchOffeneLadelisten>(s =>
				{
					gelesen.Add(Offene(s));
					s.Close();
				}));

			XElement ladeliste = RadixStore.Find("Ladeliste", "VklfsID", "1001");
			XElement druckauftrag = RadixStore.Rows("Druckauftrag").Single();
			Assert.Equal(new[] { "SCHRAUBE-M8 5/3, BM-500 1/0", "LL-1001", "Number of packages|", "LL-1002" }, gelesen);
			Assert.Equal(new[] { "2", "12.5", "DOK-1001", "2" }, new[] { (string)ladeliste.Attribute("Kolli"), (string)ladeliste.Attribute("Gewicht"),
				(string)druckauftrag.Attribute("DokID"), (string)druckauftrag.Attribute("Anzahl") });
			// The delivery is checked through the stock row of location S1.
			Assert.Equal(9, (double)RadixStore.Rows("Bestand").Single(r => (string)r.Attribute("Stplid") == "S1").Attribute("Menge"));
		}

		[Fact]
		public void Mengen_NullUndUeberDerLadelisteFragen_UmrechnungDerVerkaufseinheit()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			Kommissionierung(new Antworten()
				.Bei<fKommissionierung>(f =>
				{
					Scannen(f, "edLadeliste", "1002");
					// List 1002 holds SCHRAUBE-M8, so the drill's serial gives "Wrong article!".
					Scannen(f, "edSeriennummer", "BM500-0001");
					Scannen(f, "edStellplatz", "A-01-01");
					Scannen(f, "edVkMenge", "1");
					gelesen.Add(Text(f, "laInfo"));
					// Scanning the list again starts the position over.
					Scannen(f, "edLadeliste", "1002");
					Scannen(f, "edArtikel", "SCHRAUBE-M8");
					Scannen(f, "edStellplatz", "A-01-01");
					// The quantity 2 is expected to be filled in.
					gelesen.Add(Text(f, "edVkMenge"));
					Ctl<TextBox>(f, "edVkMenge").Text = "0";
					// Quantity 0 asks first; with the answer No, laInfo shows "Quantity must not
					// be 0".
					Ctl<Button>(f, "btSpeichernBewegung").PerformClick();
					gelesen.Add(Text(f, "laInfo"));
					Ctl<TextBox>(f, "edVkMenge").Text = "3";
					// 3 is more than the list's 2; with the answer No, laInfo shows the refusal.
					Ctl<Button>(f, "btSpeichernBewegung").PerformClick();
					gelesen.Add(Text(f, "laInfo"));
					// The third Meldung step answers Yes to the same question and the fourth
					// answers OK to the saved message, so the booking goes through.
					Ctl<Button>(f, "btSpeichernBewegung").PerformClick();
					gelesen.Add(Text(f, "edArtikelToScan"));
					Ctl<Button>(f, "btAbschliessen").PerformClick();
				})
				.Meldung(t => gelesen.Add(t), DialogResult.No)
				.Meldung(t => gelesen.Add(t), DialogResult.No)
				.Meldung(t => { }, DialogResult.Yes)
				.Meldung(t => { }, DialogResult.OK)
				.Bei<fLadelisteDifferenzen>(d => Ctl<Button>(d, "btWeiter").PerformClick())
				.Bei<fKommissionierungAbschluss>(a =>
				{
					Ctl<TextBox>(a, "edGewicht").Text = "3";
					Ctl<Button>(a, "btSpeichern").PerformClick();
				}));

			Assert.Equal(new[] { "Wrong article!", "2", "Quantity is 0. Go on anyway?", "Quantity must not be 0",
				"Quantity > packinglist quantity. Go on anyway?", "Quantity bigger than packinglist quantity", "End" }, gelesen);
			// The name ties this stock figure to the sales unit's conversion of the 3 picked.
			Assert.Equal(0, (double)RadixStore.Rows("Bestand").Single(r => (string)r.Attribute("Stplid") == "S1").Attribute("Menge"));
		}
	}
}

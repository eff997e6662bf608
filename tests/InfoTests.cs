/*
 * Article info and storage-location info through fMain and the "I" button of goods
 * receipt: the stock list, the WE row setting and the messages for unknown codes.
 */
namespace PocketStandard.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Pocket.ACS.Radix;
	using Xunit;
	using static Testhilfe;

	/// <summary>
	/// Drives the article-info and storage-location-info forms from a logged-in fMain and compares
	/// what their stock list shows after each scan. AusMenu opens a form through a menu button,
	/// runs the test's action inside it and then presses btClose. Liste flattens the rows and the
	/// message box into strings, so each assertion compares a whole screen state. Every test begins
	/// with NeuerStart, so data and configuration are reset first.
	/// </summary>
	public class InfoTests
	{
		/// <summary>
		/// The single Antworten step runs inside the opened form's loop, and pressing btClose at
		/// its end lets the menu click return; Offen 0 then proves that a form of type T really
		/// opened.
		/// </summary>
		private static void AusMenu<T>(string button, Action<T> action) where T : Form
		{
			using (fMain menu = Angemeldet("MAYER", "mayer"))
			using (Antworten antworten = new Antworten().Bei<T>(f =>
			{
				action(f);
				Ctl<Button>(f, "btClose").PerformClick();
			}))
			{
				Ctl<Button>(menu, button).PerformClick();
				Assert.Equal(0, antworten.Offen);
			}
		}

		/// <summary>
		/// The list's rows, each as its cells joined by "|", then the message line.
		/// </summary>
		private static string[] Liste(Form form)
		{
			// The message text comes last, so a list with no rows yields only the message, as in
			// {"Article XYZ not found"}.
			return Ctl<ListView>(form, "lvBestand").Items.Cast<ListViewItem>()
				.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))
				.Concat(new[] { Ctl<TextBox>(form, "laInfo").Text }).ToArray();
		}

		[Fact]
		public void Artikelinfo_BestandJeDepotUndStellplatz_OhneWE_UnbekannterArtikelMeldet()
		{
			NeuerStart();
			// Results are gathered inside the step and asserted only after the form has closed and
			// the menu click has returned.
			List<string[]> gelesen = new List<string[]>();
			AusMenu<fArtikelinfo>("btArtikelInfo", f =>
			{
				Scannen(f, "edArtikel", "4012345000016");
				gelesen.Add(Liste(f));
				Scannen(f, "edArtikel", "XYZ");
				gelesen.Add(Liste(f));
			});

			// The test expects three rows, one per depot: FILIALE has an empty location cell and
			// the message line is "". No WE row is expected, because this test leaves
			// ArtikelinfoWElesen unwritten.
			Assert.Equal(new[] { "HAUPT|A-01-01|12", "FILIALE||5", "UNTERWEGS|TRANSIT|8", "" }, gelesen[0]);
			Assert.Equal(new[] { "Article XYZ not found" }, gelesen[1]);
		}

		[Fact]
		public void Artikelinfo_AusWareneingang_MitWE_ZeigtDenBestandNachDerBuchung()
		{
			NeuerStart();
			// Only the exact text "TRUE" turns this flag on, as KonfigurationTests shows; the flag
			// is what adds the WE row checked below.
			Config.WriteConfig("User", "ArtikelinfoWElesen", "TRUE");
			string[] gelesen = null;
			using (fMain menu = Angemeldet("MAYER", "mayer"))
			using (Antworten antworten = new Antworten()
				.Bei<fWareneingang>(f =>
				{
					Scannen(f, "edArtikel", "BM-500");
					Scannen(f, "edSeriennummer", "BM500-0001");
					Scannen(f, "edStellplatz", "A-01-02");
					Ctl<Button>(f, "btBuchen").PerformClick();
					Scannen(f, "edArtikel", "BM-500");
					// The steps are taken in order, so the message box answered OK must appear
					// before the info form opens; its text is not checked.
					Ctl<Button>(f, "btnInfo").PerformClick();
					f.Close();
				})
				.Meldung(t => { }, DialogResult.OK)
				.Bei<fArtikelinfo>(f =>
				{
					gelesen = Liste(f);
					f.Close();
				}))
			{
				Ctl<Button>(menu, "btWareneingang").PerformClick();
				Assert.Equal(0, antworten.Offen);
			}

			// The WE row comes first, followed by B-01-01 and the A-01-02 location that was just
			// booked.
			Assert.Equal(new[] { "HAUPT|WE|1", "HAUPT|B-01-01|1", "HAUPT|A-01-02|1", "" }, gelesen);
		}

		[Fact]
		public void Stellplatzinfo_ArtikelMitMengen_UnbekannterStellplatzMeldet()
		{
			NeuerStart();
			List<string[]> gelesen = new List<string[]>();
			AusMenu<fStellplatzinfo>("btStellplatzInfo", f =>
			{
				// The code is entered in lower case, yet the expected row is found, so the lookup
				// does not depend on case.
				Scannen(f, "edStellplatz", "a-01-01");
				gelesen.Add(Liste(f));
				Scannen(f, "edStellplatz", "WE");
				gelesen.Add(Liste(f));
				// An unknown location clears the rows and leaves only the message.
				Scannen(f, "edStellplatz", "F-01-01");
				gelesen.Add(Liste(f));
			});

			Assert.Equal(new[] { "SCHRAUBE-M8|Schraube M8x40|12", "" }, gelesen[0]);
			Assert.Equal(new[] { "SCHRAUBE-M8|Schraube M8x40|40", "BM-500|Bohrmaschine BM-500|2", "" }, gelesen[1]);
			Assert.Equal(new[] { "Storing pos. F-01-01 not found in the depot" }, gelesen[2]);
		}
	}
}

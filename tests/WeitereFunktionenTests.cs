/*
 * The screens of fMain "Weitere Funktionen ->" (inventory counting, barcode assignment,
 * order suggestion, main location) and the rules they rest on: the inventory's date range and
 * location rule, a barcode that another article holds, the main location that goods receipt
 * then suggests.
 */
namespace PocketStandard.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml.Linq;
	using Pocket.ACS.Radix;
	using Xunit;
	using static Testhilfe;

	/// <summary>
	/// Each test works through fMain2 as MAYER, and some then check what goods receipt shows or
	/// which rows the store holds.
	/// </summary>
	public class WeitereFunktionenTests
	{
		/// <summary>
		/// Logs MAYER in, opens fMain2, presses its button and works in the form that opens;
		/// weiter answers the dialogs it opens. Then goods receipt scans the article.
		/// </summary>
		private static string Weitere<T>(string button, Action<T> action, Func<Antworten, Antworten> weiter, string wareneingangArtikel = null) where T : Form
		{
			// This stays null unless a goods-receipt article is given.
			string wareneingang = null;
			using (fMain menu = Angemeldet("MAYER", "mayer"))
			{
				// weiter adds the dialog answers to those for fMain2 and the form, and all of them
				// must be used.
				using (Antworten antworten = weiter(new Antworten()
					.Bei<fMain2>(m =>
					{
						Ctl<Button>(m, button).PerformClick();
						m.Close();
					})
					.Bei<T>(f =>
					{
						action(f);
						f.Close();
					})))
				{
					Ctl<Button>(menu, "btMain2").PerformClick();
					Assert.Equal(0, antworten.Offen);
				}
				if (wareneingangArtikel != null)
				{
					// The goods-receipt answers are not checked for open entries.
					using (new Antworten().Bei<fWareneingang>(f =>
					{
						Scannen(f, "edArtikel", wareneingangArtikel);
						// Article and location are joined with a space, so an empty location
						// leaves a trailing space, as in "BM-500 ".
						wareneingang = Ctl<TextBox>(f, "edArtikel").Text + " " + Ctl<TextBox>(f, "edStellplatz").Text;
						f.Close();
					}))
					{
						Ctl<Button>(menu, "btWareneingang").PerformClick();
					}
				}
			}
			return wareneingang;
		}

		private static string Text(Form form, string box)
		{
			return Ctl<TextBox>(form, box).Text;
		}

		private static string[] Zeile(XElement row, params string[] spalten)
		{
			// An absent attribute casts to null rather than to an empty string, so it would not
			// match "" in the expected rows.
			return spalten.Select(s => (string)row.Attribute(s)).ToArray();
		}

		[Fact]
		public void Inventar_KodeAusListeOderScan_StellplatzNurImDepotJeStellplatz_ZaehlungGespeichert()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			Weitere<fInventar>("btInventar", f =>
			{
				ComboBox kodes = Ctl<ComboBox>(f, "edInventarkodes");
				// The list offers INV-HAUPT and INV-FIL. Selecting INV-FIL fills its date and
				// disables the location field, so its count is saved without a location.
				gelesen.Add(string.Join(" ", kodes.Items.Cast<string>()));
				kodes.SelectedIndex = 1;
				gelesen.AddRange(new[] { Text(f, "edInventarkode"), Ctl<DateTimePicker>(f, "edDatum").Value.ToString("yyyy-MM-dd"), Ctl<TextBox>(f, "edStellplatz").Enabled.ToString() });
				Scannen(f, "edArtikel", "SCHRAUBE-M8");
				gelesen.Add(Text(f, "laInfo"));
				// Scanning a quantity saves the count. The first saving message is recorded, and
				// the second answer takes the next one.
				Scannen(f, "edMenge", "7");
				// Scanning the lower-case code inv-haupt sets the date to today, and the serial
				// item then needs a storing position.
				Scannen(f, "edInventarkode", "inv-haupt");
				gelesen.Add(Ctl<DateTimePicker>(f, "edDatum").Value == DateTime.Today ? "today" : "not today");
				Scannen(f, "edArtikel", "BM-500");
				Scannen(f, "edSeriennummer", "BM500-0003");
				gelesen.Add(Text(f, "laInfo"));
				Scannen(f, "edStellplatz", "B-01-01");
				Scannen(f, "edMenge", "1");
				Scannen(f, "edInventarkode", "XYZ");
				gelesen.Add(Text(f, "laInfo"));
			}, a => a.Meldung(t => gelesen.Add(t), DialogResult.OK).Meldung(t => { }, DialogResult.OK));

			Assert.Equal(new[] { "INV-HAUPT INV-FIL", "INV-FIL", "2025-12-29", "False", "Insert quantity", "Data saved correctly",
				"today", "Insert storing position", "Inventar XYZ nicht gefunden" }, gelesen);
			// By id, INV-FIL (I2) counted 7 of SCHRAUBE-M8 (A1) with no location, and INV-HAUPT
			// (I1) counted serial BM500-0003 of BM-500 (A2) once at B-01-01 (S3).
			Assert.Equal(new[] { new[] { "I2", "A1", "", "", "7" }, new[] { "I1", "A2", "BM500-0003", "S3", "1" } },
				RadixStore.Rows("Lagerinventarbewegung").Select(r => Zeile(r, "Lagerinvid", "Artid", "Seriennummer", "Stplid", "Menge")));
		}

		[Fact]
		public void Inventar_DatumAusserhalbDesZeitraums_WirdNichtGespeichert()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			Weitere<fInventar>("btInventar", f =>
			{
				Scannen(f, "edInventarkode", "INV-HAUPT");
				Scannen(f, "edArtikel", "SCHRAUBE-M8");
				Scannen(f, "edStellplatz", "A-01-01");
				Ctl<TextBox>(f, "edMenge").Text = "12";
				// 31 December 2025 lies outside the code's valid dates, so saving is refused and
				// no row is written.
				Ctl<DateTimePicker>(f, "edDatum").Value = new DateTime(2025, 12, 31);
				Ctl<Button>(f, "btSpeichern").PerformClick();
				gelesen.Add(Text(f, "laInfo"));
			}, a => a);

			Assert.Equal(new[] { "Date is not valid" }, gelesen);
			Assert.Empty(RadixStore.Rows("Lagerinventarbewegung"));
		}

		[Fact]
		public void ZuweisungBarcode_FindetDenArtikelImWareneingang_BarcodeEinesAnderenArtikelsAbgelehnt()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			string wareneingang = Weitere<fZuweisungBarcode>("btZuweisungBarcode", f =>
			{
				Scannen(f, "edArtikel", "BM-500");
				// A barcode already held by SCHRAUBE-M8 is refused in laInfo. The free BM-KARTON
				// is then assigned and reported by a dialog.
				Scannen(f, "edBarcode", "SM8-KARTON");
				Ctl<Button>(f, "btZuweisen").PerformClick();
				gelesen.Add(Text(f, "laInfo"));
				Scannen(f, "edArtikel", "BM-500");
				Scannen(f, "edBarcode", "BM-KARTON");
				Ctl<Button>(f, "btZuweisen").PerformClick();
			}, a => a.Meldung(t => gelesen.Add(t), DialogResult.OK), "BM-KARTON");

			Assert.Equal(new[] { "Barcode SM8-KARTON gehört zu Artikel SCHRAUBE-M8", "Barcode assigned to article" }, gelesen);
			// Goods receipt resolves BM-KARTON to BM-500, which has no main location, hence the
			// trailing space.
			Assert.Equal("BM-500 ", wareneingang);
		}

		[Fact]
		public void Bestellvorschlag_WirdFuerDasStandarddepotGespeichert()
		{
			NeuerStart();
			string meldung = null;
			Weitere<fBestellvorschlag>("btnBestellvorschlag", f =>
			{
				// The EAN scan finds BM-500 (A2), and the row is stored for depot D1 and user U1.
				Scannen(f, "edArtikel", "4012345000023");
				Scannen(f, "edMenge", "4");
				Ctl<Button>(f, "btSpeichern").PerformClick();
				meldung = Text(f, "laInfo");
			}, a => a);

			Assert.Equal("Saved", meldung);
			Assert.Equal(new[] { "A2", "D1", "4", "U1" }, Zeile(RadixStore.Rows("Bestellvorschlag").Single(), "Artid", "Depotid", "Menge", "UserID"));
		}

		[Fact]
		public void Artikeldepotdaten_NeuerHauptstellplatzWirdImWareneingangVorgeschlagen()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			string wareneingang = Weitere<fACSArtikeldepotdaten>("btnArtikeldepotdaten", f =>
			{
				Scannen(f, "edArtikel", "SCHRAUBE-M8");
				gelesen.Add(Text(f, "edStellplatz"));
				Scannen(f, "edStellplatz", "A-01-02");
				Ctl<Button>(f, "btSpeichern").PerformClick();
				gelesen.Add(Text(f, "laInfo"));
			}, a => a, "SCHRAUBE-M8");

			Assert.Equal(new[] { "A-01-01", "Saved" }, gelesen);
			// After A-01-02 is saved as the main location, goods receipt suggests it in place of
			// A-01-01.
			Assert.Equal("SCHRAUBE-M8 A-01-02", wareneingang);
		}
	}
}

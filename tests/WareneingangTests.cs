/*
 * Goods receipt through fMain "Wareneingang", and the rules it rests on: the scan helpers'
 * misses, the GS1-128 split and the booking from the goods-receipt location.
 */
namespace PocketStandard.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;
	using Pocket.ACS.Radix;
	using Xunit;
	using static Testhilfe;

	/// <summary>
	/// Each test starts from NeuerStart, works in fWareneingang as MAYER and compares what it read
	/// once at the end.
	/// </summary>
	public class WareneingangTests
	{
		/// <summary>
		/// Logs MAYER in, presses fMain's Wareneingang and lets the answers work in the form.
		/// </summary>
		private static void Wareneingang(Antworten antworten)
		{
			using (fMain menu = Angemeldet("MAYER", "mayer"))
			using (antworten)
			{
				Ctl<Button>(menu, "btWareneingang").PerformClick();
				// The helper disposes the answers it is given and expects every registered answer
				// to have been used. A test that registers only a message therefore shows that the
				// form closes without needing a handler.
				Assert.Equal(0, antworten.Offen);
			}
		}

		private static string Text(Form form, string box)
		{
			return Ctl<TextBox>(form, box).Text;
		}

		[Fact]
		public void Wareneingang_SchlaegtVorUndBuchtVomWEAufDenStellplatz()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			string meldung = null;
			Wareneingang(new Antworten()
				.Bei<fWareneingang>(f =>
				{
					Scannen(f, "edArtikel", "SCHRAUBE-M8");
					// After the article scan, the form proposes 40 Stk on main location A-01-01
					// and lists the article's stock in edStellplatzinfo.
					gelesen.AddRange(new[] { Text(f, "laArtikelbeschr"), Text(f, "edMasseinheit"), Text(f, "edMenge"), Text(f, "edStellplatz"), Text(f, "edStellplatzinfo") });
					Scannen(f, "edStellplatz", "b-01-01");
					// A quantity of 0 is refused with a prompt. The booking of 15 to B-01-01,
					// entered in lower case, is reported by a dialog and not in laInfo.
					Ctl<TextBox>(f, "edMenge").Text = "0";
					Ctl<Button>(f, "btBuchen").PerformClick();
					gelesen.Add(Text(f, "laInfo"));
					Ctl<TextBox>(f, "edMenge").Text = "15";
					Ctl<Button>(f, "btBuchen").PerformClick();
					Scannen(f, "edArtikel", "SCHRAUBE-M8");
					// The rescan proposes 40 - 15 = 25 and adds B-01-01=15 to the stock list.
					gelesen.AddRange(new[] { Text(f, "edMenge"), Text(f, "edStellplatzinfo") });
					Ctl<Button>(f, "btAbbrechen").PerformClick();
				})
				.Meldung(t => meldung = t, DialogResult.OK));

			Assert.Equal(new[] { "Schraube M8x40", "Stk", "40", "A-01-01", "D:FILIALE=5, A-01-01=12, TRANSIT=8", "Insert quantity",
				"25", "D:FILIALE=5, A-01-01=12, TRANSIT=8, B-01-01=15" }, gelesen);
			Assert.Equal("Booking saved", meldung);
		}

		[Fact]
		public void Seriennummer_AusGS1Scan_EANAngezeigt_BuchtDieSeriennummer()
		{
			NeuerStart();
			// This flag makes edArtikel show the article's EAN instead of its code.
			Config.WriteConfig("User", "WEBarcodeAnzeigen", "TRUE");
			List<object> gelesen = new List<object>();
			Wareneingang(new Antworten()
				.Bei<fWareneingang>(f =>
				{
					Scannen(f, "edArtikel", "BM-500");
					gelesen.AddRange(new object[] { Text(f, "edArtikel"), Text(f, "laInfo"), Ctl<Button>(f, "btBuchen").Enabled });
					// In this GS1-128 scan, AI 01 carries the GTIN-14, which is shown as the EAN
					// without its leading zero. AI 21 carries the serial, ended by the group
					// separator (char)29, and AI 30 carries the count 1.
					Scannen(f, "edArtikel", "0104012345000023" + "21BM500-0001" + (char)29 + "301");
					gelesen.AddRange(new object[] { Text(f, "edSeriennummer"), Text(f, "edMenge") });
					Scannen(f, "edStellplatz", "A-01-02");
					Ctl<Button>(f, "btBuchen").PerformClick();
					// The carton barcode of another article shows that article's EAN. Rescanning
					// BM-500 then lists the serial just booked at A-01-02 next to the one at
					// B-01-01.
					Scannen(f, "edArtikel", "SM8-KARTON");
					gelesen.Add(Text(f, "edArtikel"));
					Scannen(f, "edArtikel", "BM-500");
					gelesen.Add(Text(f, "edStellplatzinfo"));
					Ctl<Button>(f, "btAbbrechen").PerformClick();
				})
				.Meldung(t => { }, DialogResult.OK));

			Assert.Equal(new object[] { "4012345000023", "Scan serial number", false, "BM500-0001", "1", "4012345000016", "B-01-01=1, A-01-02=1" }, gelesen);
		}

		[Fact]
		public void Fehlgriffe_UnbekannterArtikelSeriennummerOderStellplatzEinesAnderenDepots_MeldungUndLeeresFeld()
		{
			NeuerStart();
			List<string> gelesen = new List<string>();
			Wareneingang(new Antworten()
				.Bei<fWareneingang>(f =>
				{
					// Each miss is reported in laInfo and clears the scanned field.
					Scannen(f, "edArtikel", "XYZ");
					gelesen.AddRange(new[] { Text(f, "laInfo"), Text(f, "edArtikel") });
					Scannen(f, "edArtikel", "BM-500");
					Scannen(f, "edSeriennummer", "BM500-9999");
					gelesen.AddRange(new[] { Text(f, "laInfo"), Text(f, "edSeriennummer") });
					Scannen(f, "edStellplatz", "F-01-01");
					gelesen.AddRange(new[] { Text(f, "laInfo"), Text(f, "edStellplatz") });
					Ctl<Button>(f, "btAbbrechen").PerformClick();
				}));

			Assert.Equal(new[] { "Article XYZ not found", "", "Serial number BM500-9999 not found", "",
				"Storing pos. F-01-01 not found in the depot", "" }, gelesen);
		}

		[Fact]
		public void OhneWEStellplatzInDerKonfiguration_MeldungUndFormularSchliesst()
		{
			NeuerStart();
			string daten = Path.Combine(Path.GetTempPath(), "RadixDatenOhneWE.xml");
			// Renaming the WARENEINGANG key in a temporary copy of the store's data removes the
			// goods-receipt location. Only a message is answered, so the form shows that message
			// and closes.
			File.WriteAllText(daten, File.ReadAllText(RadixStore.FileName).Replace("Key=\"WARENEINGANG\"", "Key=\"ANDERES\""));
			RadixStore.Load(daten);
			string meldung = null;

			Wareneingang(new Antworten().Meldung(t => meldung = t, DialogResult.OK));

			Assert.Equal("Storing position for incoming material not defined", meldung);
		}
	}
}

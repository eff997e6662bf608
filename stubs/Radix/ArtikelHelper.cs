/*
 * Stand-in for the framework's article scan helper, bound to an article box. It looks the box's
 * text up as article code, EAN or assigned barcode in the stand-in server's data (RadixStore),
 * fills the description and unit boxes it was given, and writes its message to laInfo.
 */
namespace Pocket.ACS.Radix
{
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml.Linq;
	using Pocket.ACS.Radix.LagerNS;

	public class ArtikelHelper
	{
		/// <summary>
		/// What the article box shows after a hit: the article code, the EAN (the code when the
		/// article has none), or, for the other two, the text as it was scanned.
		/// </summary>
		public enum ArtikelEditTextart
		{
			ArtKode,
			ArtEANTecdoc,
			ArtikelNrEanBarcodeEpc,
			Barcode
		}

		public enum Masseinheitart
		{
			AlsBasisMeEinheit,
			Lagermasseinheit,
			ArtikelMasseinheit,
			NurBasis
		}

		/// <summary>
		/// GS1 separator (FNC1) that ends a field of variable length.
		/// </summary>
		private const char GS = (char)29;

		public Artikel oArtikel;
		public string SNFromScanEAN128;
		public double MengeFromScanEAN128;

		private readonly TextBox edArtikel;
		private readonly ArtikelEditTextart textart;
		private readonly TextBox edBeschreibung;
		private readonly TextBox edMasseinheit;
		private readonly TextBox laInfo;

		public ArtikelHelper(TextBox edArtikel, ArtikelEditTextart textart, TextBox edBeschreibung, TextBox edMasseinheit, Masseinheitart masseinheitart, string language, TextBox laInfo)
		{
			this.edArtikel = edArtikel;
			this.textart = textart;
			this.edBeschreibung = edBeschreibung;
			this.edMasseinheit = edMasseinheit;
			this.laInfo = laInfo;
		}

		public bool Execute()
		{
			string text = edArtikel.Text.Trim();
			XElement barcode = RadixStore.Find("Barcode", "Barcode", text);
			XElement row = RadixStore.Find("Artikel", "Artkode", text)
				?? RadixStore.Find("Artikel", "Arteankode", text)
				?? (barcode == null ? null : RadixStore.Find("Artikel", "Artid", (string)barcode.Attribute("Artid")));
			if (row == null)
			{
				Clear();
				laInfo.Text = string.Format(ACSText.ArtikelNichtGefunden, text);
				edArtikel.Focus();
				return false;
			}

			oArtikel = Lager.ArtikelAus(row);
			string ean = (string)row.Attribute("Arteankode") ?? "";
			if (textart == ArtikelEditTextart.ArtKode || (textart == ArtikelEditTextart.ArtEANTecdoc && ean == ""))
			{
				edArtikel.Text = oArtikel.Artkode;
			}
			else if (textart == ArtikelEditTextart.ArtEANTecdoc)
			{
				edArtikel.Text = ean;
			}
			SetText(edBeschreibung, (string)row.Attribute("Artbezeichnung"));
			SetText(edMasseinheit, (string)row.Attribute("Masseinheit"));
			return true;
		}

		/// <summary>
		/// Reads a GS1-128 scan, "01" GTIN-14 then "21" serial and "30" quantity, each of these
		/// ended by GS or by the end (also written "(01)...(21)...(30)..."), and looks the article
		/// up by the EAN-13 inside the GTIN; a quantity that is no number reads as 0. Any other text
		/// goes the Execute way.
		/// </summary>
		public bool ExecuteArtikelSeriennummer()
		{
			SNFromScanEAN128 = "";
			MengeFromScanEAN128 = 0;
			string text = edArtikel.Text.Trim();
			if (text.StartsWith("("))
			{
				text = text.Substring(1).Replace(")", "").Replace('(', GS);
			}
			if (text.Length < 16 || !text.StartsWith("01") || !text.Substring(2, 14).All(char.IsDigit))
			{
				return Execute();
			}

			string gtin = text.Substring(2, 14);
			foreach (string feld in text.Substring(16).Split(GS).Where(f => f.Length > 2))
			{
				if (feld.StartsWith("21"))
				{
					SNFromScanEAN128 = feld.Substring(2);
				}
				else if (feld.StartsWith("30"))
				{
					double.TryParse(feld.Substring(2), out MengeFromScanEAN128);
				}
			}
			edArtikel.Text = gtin.StartsWith("0") ? gtin.Substring(1) : gtin;
			return Execute();
		}

		public void Clear()
		{
			oArtikel = null;
			SNFromScanEAN128 = "";
			MengeFromScanEAN128 = 0;
			edArtikel.Text = "";
			SetText(edBeschreibung, "");
			SetText(edMasseinheit, "");
		}

		private static void SetText(TextBox box, string text)
		{
			if (box != null)
			{
				box.Text = text;
			}
		}
	}
}

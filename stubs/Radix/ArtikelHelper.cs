/*
 * Stand-in for the framework's article scan helper, bound to an article box. Its lookups come with
 * the goods-receipt issue; until then they throw NotImplementedException.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;
	using Pocket.ACS.Radix.LagerNS;

	public class ArtikelHelper
	{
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

		public Artikel oArtikel;
		public string SNFromScanEAN128;
		public double MengeFromScanEAN128;

		public ArtikelHelper(TextBox edArtikel, ArtikelEditTextart textart, TextBox edBeschreibung, TextBox edMasseinheit, Masseinheitart masseinheitart, string language, TextBox laInfo)
		{
			throw new NotImplementedException();
		}

		public bool Execute()
		{
			throw new NotImplementedException();
		}

		public bool ExecuteArtikelSeriennummer()
		{
			throw new NotImplementedException();
		}

		public void Clear()
		{
			throw new NotImplementedException();
		}
	}
}

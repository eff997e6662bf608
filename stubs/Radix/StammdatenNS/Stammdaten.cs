/*
 * Stand-in for the ERP server's master-data service (Stammdaten), working on RadixStore: barcodes
 * assigned to articles, which every article box then finds.
 */
namespace Pocket.ACS.Radix.StammdatenNS
{
	using System;
	using System.Xml.Linq;

	public class Stammdaten
	{
		/// <summary>
		/// Adds the barcode to the article; a code that names another article is refused.
		/// </summary>
		public ServiceResult SetArtikelBarcode(string artid, string barcode)
		{
			barcode = barcode.Trim();
			XElement vorhanden = RadixStore.Find("Barcode", "Barcode", barcode);
			string andererArtikel = vorhanden != null ? (string)vorhanden.Attribute("Artid")
				: (string)(RadixStore.Find("Artikel", "Artkode", barcode) ?? RadixStore.Find("Artikel", "Arteankode", barcode))?.Attribute("Artid");
			if (andererArtikel != null && andererArtikel != artid)
			{
				return new ServiceResult { ResultOK = false, Exceptionmessage = "Barcode " + barcode + " gehört zu Artikel " + (string)RadixStore.Find("Artikel", "Artid", andererArtikel).Attribute("Artkode") };
			}
			if (vorhanden == null)
			{
				RadixStore.Add(new XElement("Barcode", new XAttribute("Artid", artid), new XAttribute("Barcode", barcode)));
			}
			return new ServiceResult { ResultOK = true };
		}
	}

	public class ServiceResult : ServiceResultBase { }
}

/*
 * Stand-in for the framework's serial-number scan helper, bound to a serial box. It looks the
 * serial up in the stand-in server's data (RadixStore), for the given article or, when none is
 * given, for any article, and writes its message to laInfo.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml.Linq;
	using Pocket.ACS.Radix.LagerNS;

	public class SeriennummerHelper
	{
		public Seriennummer oSeriennummer;

		private readonly TextBox edSeriennummer;
		private readonly TextBox laInfo;

		public SeriennummerHelper(TextBox edSeriennummer, TextBox laInfo, string language)
		{
			this.edSeriennummer = edSeriennummer;
			this.laInfo = laInfo;
		}

		public bool Execute(string artID)
		{
			string text = edSeriennummer.Text.Trim();
			XElement row = RadixStore.Rows("Seriennummer").FirstOrDefault(r =>
				string.Equals((string)r.Attribute("Snseriennummer"), text, StringComparison.OrdinalIgnoreCase)
				&& (string.IsNullOrEmpty(artID) || (string)r.Attribute("Artid") == artID));
			if (row == null)
			{
				Clear();
				laInfo.Text = string.Format(ACSText.SeriennummerNichtGefunden, text);
				edSeriennummer.Focus();
				return false;
			}

			oSeriennummer = new Seriennummer
			{
				Snid = (string)row.Attribute("Snid"),
				Snseriennummer = (string)row.Attribute("Snseriennummer"),
				Artikel = Lager.ArtikelAus(RadixStore.Find("Artikel", "Artid", (string)row.Attribute("Artid")))
			};
			edSeriennummer.Text = oSeriennummer.Snseriennummer;
			return true;
		}

		public void Clear()
		{
			oSeriennummer = null;
			edSeriennummer.Text = "";
		}
	}
}

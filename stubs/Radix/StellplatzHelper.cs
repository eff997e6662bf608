/*
 * Stand-in for the framework's storage-location scan helper, bound to a location box. It looks
 * the location up in the stand-in server's data (RadixStore); it must lie in the given depot.
 * Its message goes to laInfo.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using Pocket.ACS.Radix.LagerNS;

	public class StellplatzHelper
	{
		public Stellplatz oStellplatz;

		private readonly TextBox edStellplatz;
		private readonly TextBox laInfo;

		public StellplatzHelper(TextBox edStellplatz, TextBox laInfo, string language)
		{
			this.edStellplatz = edStellplatz;
			this.laInfo = laInfo;
		}

		public bool Execute(string depotID)
		{
			string text = edStellplatz.Text.Trim();
			oStellplatz = Lager.StellplatzAus(RadixStore.Rows("Stellplatz").FirstOrDefault(r =>
				string.Equals((string)r.Attribute("Stplkode"), text, StringComparison.OrdinalIgnoreCase) && (string)r.Attribute("Depotid") == depotID));
			if (oStellplatz == null)
			{
				Clear();
				laInfo.Text = string.Format(ACSText.StellplatzNichtGefunden, text);
				edStellplatz.Focus();
				return false;
			}
			edStellplatz.Text = oStellplatz.Stplkode;
			return true;
		}

		public void Clear()
		{
			oStellplatz = null;
			edStellplatz.Text = "";
		}
	}
}

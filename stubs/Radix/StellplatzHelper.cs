/*
 * Stand-in for the framework's storage-location scan helper. Its lookup comes with the
 * goods-receipt issue; until then it throws NotImplementedException.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;
	using Pocket.ACS.Radix.LagerNS;

	public class StellplatzHelper
	{
		public Stellplatz oStellplatz;

		public StellplatzHelper(TextBox edStellplatz, TextBox laInfo, string language)
		{
			throw new NotImplementedException();
		}

		public bool Execute(string depotID)
		{
			throw new NotImplementedException();
		}

		public void Clear()
		{
			throw new NotImplementedException();
		}
	}
}

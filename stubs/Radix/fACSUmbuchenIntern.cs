/*
 * Stand-in for the framework's transfer forms: fACSUmbuchenIntern, and on it fACSUmbuchenAusgang,
 * fACSUmbuchenEingang and fACSUmbuchung. Their screen comes with the transfer issue; until then
 * opening one throws NotImplementedException.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;

	public class fACSUmbuchenIntern : Form
	{
		protected string language;
		protected bool isDepotScanAktiv;
		protected bool isUmbuchungStellplatzVonHauptVorschlagen;
		protected bool isUmbuchungStellplatzNachFuerNaechsteBuchungLeeren;

		protected TextBox laInfo;

		public fACSUmbuchenIntern()
		{
			throw new NotImplementedException();
		}

		protected virtual void InitForm()
		{
			throw new NotImplementedException();
		}

		protected virtual void showArtikelinfo(string artkode)
		{
			throw new NotImplementedException();
		}

		protected void CheckDataSetFocus()
		{
			throw new NotImplementedException();
		}
	}

	public class fACSUmbuchenAusgang : fACSUmbuchenIntern { }

	public class fACSUmbuchenEingang : fACSUmbuchenIntern { }

	public class fACSUmbuchung : fACSUmbuchenIntern { }
}

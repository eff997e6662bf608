/*
 * Stand-in for the ERP server's user service (Benutzer), working on RadixStore: the sign-in that
 * fACSLogin calls. The per-user settings and the running check come with the transfer issue.
 */
namespace Pocket.ACS.Radix.BenutzerNS
{
	using System;
	using System.Xml.Linq;

	public class Benutzer
	{
		/// <summary>
		/// Checks the user's code (in any case) and password (exactly) against the store.
		/// </summary>
		public ServiceResult Login(string kode, string passwort, out Radixbenutzer benutzer)
		{
			benutzer = null;
			XElement row = RadixStore.Find("Benutzer", "Kode", kode);
			if (row == null || (string)row.Attribute("Passwort") != passwort)
			{
				return new ServiceResult { ResultOK = false };
			}
			benutzer = new Radixbenutzer { UserID = (string)row.Attribute("UserID"), Kode = (string)row.Attribute("Kode"), Name = (string)row.Attribute("Name") };
			return new ServiceResult { ResultOK = true };
		}

		public ServiceResult CheckWebserviceRunning()
		{
			throw new NotImplementedException();
		}

		public ServiceResult getBenutzerEinstellung(string programm, string userID, string key, ref Radixeinstellung einstellung)
		{
			throw new NotImplementedException();
		}
	}

	public class ServiceResult : ServiceResultBase { }

	public class UserContext : IUserContext
	{
		public string UserID { get; set; }
	}

	public class Radixbenutzer
	{
		public string UserID { get; set; }
		public string Kode { get; set; }
		public string Name { get; set; }
	}

	public class Radixeinstellung
	{
		public string Key { get; set; }
		public string Value { get; set; }
	}
}

/*
 * Stand-in for the ERP server's user service (Benutzer), working on RadixStore: the sign-in that
 * fACSLogin calls, the per-user settings and the running check.
 */
namespace Pocket.ACS.Radix.BenutzerNS
{
	using System;
	using System.Linq;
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

		/// <summary>
		/// The stand-in server runs inside the program, so it answers whenever it is asked.
		/// </summary>
		public ServiceResult CheckWebserviceRunning()
		{
			return new ServiceResult { ResultOK = true };
		}

		/// <summary>
		/// The user's value for the key; a key the user has no value for gives an empty Value.
		/// </summary>
		public ServiceResult getBenutzerEinstellung(string programm, string userID, string key, ref Radixeinstellung einstellung)
		{
			XElement row = RadixStore.Rows("Benutzereinstellung").FirstOrDefault(r => (string)r.Attribute("UserID") == userID && (string)r.Attribute("Key") == key);
			einstellung = new Radixeinstellung { Key = key, Value = row == null ? "" : (string)row.Attribute("Value") };
			return new ServiceResult { ResultOK = true };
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

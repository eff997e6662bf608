/*
 * Stand-in for the framework's CommonSetting: the settings every program of the framework shares.
 * Common.LoadSettings creates the object, so a derived class's fields are in place before
 * ReadSettings runs; the values live in Config under the name given to LoadSettings. UserID,
 * oBenutzer and oUserContext are not stored: the login fills them.
 */
namespace Pocket.ACS.Radix
{
	using System.Globalization;
	using Pocket.ACS.Radix.BenutzerNS;

	public class CommonSetting
	{
		public string WebService;
		public int Timeout;
		public string User;
		public string Language;
		public int Aufloesung;
		public string Dezimaltrennzeichen = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		public string DepotIDStandard;

		public string UserID;
		public Radixbenutzer oBenutzer;
		public UserContext oUserContext;

		private string section;

		internal void Load(string name)
		{
			section = name;
			ReadSettings();
		}

		protected virtual void ReadSettings()
		{
			WebService = Config.ReadConfig(section, "WebService", "");
			Timeout = ReadInt("Timeout", 10000);
			User = Config.ReadConfig(section, "User", "");
			Language = Config.ReadConfig(section, "Language", "");
			Aufloesung = ReadInt("Aufloesung", 0);
		}

		protected virtual void WriteSettings()
		{
			Config.WriteConfig(section, "WebService", WebService);
			Config.WriteConfig(section, "Timeout", Timeout.ToString());
			Config.WriteConfig(section, "User", User);
			Config.WriteConfig(section, "Language", Language);
			Config.WriteConfig(section, "Aufloesung", Aufloesung.ToString());
		}

		public void Save()
		{
			WriteSettings();
		}

		private int ReadInt(string key, int defaultValue)
		{
			int value;
			return int.TryParse(Config.ReadConfig(section, key, defaultValue.ToString()), out value) ? value : defaultValue;
		}
	}
}

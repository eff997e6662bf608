/*
 * Keeps per-user switches for transfers, goods-receipt display, depot scanning and a web-service
 * check. They are stored as "TRUE" or "FALSE" strings in the "User" section of ACS.Config. Both
 * overrides call the CommonSetting base first and then handle only the flags declared here, with
 * matching keys for reading and writing.
 */
namespace PocketStandard
{
	using ACS = Pocket.ACS.Radix;

	public class PocketStandardTechnikSettings : Pocket.ACS.Radix.CommonSetting 
	{
		/// <summary>
		/// The initializers give the values held until a read succeeds. Both true defaults match
		/// the "TRUE" default strings passed to ReadConfig.
		/// </summary>
		public bool UmbuchungBeiAuslieferung=true;

		public bool WEBarcodeAnzeigen;

		public bool ArtikelinfoWElesen;

        public bool DepotScanAktiv; 
        public bool UmbuchungStellplatzVonHauptVorschlagen;
        public bool UmbuchungStellplatzNachFuerNaechsteBuchungLeeren=true;
        
		public bool CheckWebserviceRunning;
		public int  CheckWebserviceRunningCount;

		protected override void ReadSettings()
		{
			base.ReadSettings();

			// An exception from a read is swallowed. Flags read before it keep their new values,
			// and the flags after it keep their previous ones.
			try
			{
				// Only the exact string "TRUE" gives true, so a stored "true" or "1" reads as
				// false.
				UmbuchungBeiAuslieferung = ACS.Config.ReadConfig("User","UmbuchungBeiAuslieferung","TRUE")=="TRUE";
				WEBarcodeAnzeigen = ACS.Config.ReadConfig("User","WEBarcodeAnzeigen","FALSE")=="TRUE";
				ArtikelinfoWElesen = ACS.Config.ReadConfig("User","ArtikelinfoWElesen","FALSE")=="TRUE";

                DepotScanAktiv = ACS.Config.ReadConfig("User", "DepotScanAktiv", "FALSE") == "TRUE";
                UmbuchungStellplatzVonHauptVorschlagen= ACS.Config.ReadConfig("User","UmbuchungStellplatzVonHauptVorschlagen","FALSE")=="TRUE";
				UmbuchungStellplatzNachFuerNaechsteBuchungLeeren= ACS.Config.ReadConfig("User","UmbuchungStellplatzNachFuerNaechsteBuchungLeeren","TRUE")=="TRUE";

                CheckWebserviceRunning = ACS.Config.ReadConfig("User", "CheckWebserviceRunning", "FALSE") == "TRUE";

            }
			catch{}
		}

		protected override void WriteSettings()
		{
			base.WriteSettings();

			// Each flag is written as exactly "TRUE" or "FALSE", the two strings ReadSettings
			// tells apart.
			ACS.Config.WriteConfig("User","UmbuchungBeiAuslieferung",UmbuchungBeiAuslieferung?"TRUE":"FALSE");
			ACS.Config.WriteConfig("User","WEBarcodeAnzeigen",WEBarcodeAnzeigen?"TRUE":"FALSE");
            ACS.Config.WriteConfig("User","ArtikelinfoWElesen",ArtikelinfoWElesen?"TRUE":"FALSE");

			ACS.Config.WriteConfig("User","DepotScanAktiv",DepotScanAktiv?"TRUE":"FALSE");
			ACS.Config.WriteConfig("User","UmbuchungStellplatzVonHauptVorschlagen",UmbuchungStellplatzVonHauptVorschlagen?"TRUE":"FALSE");
			ACS.Config.WriteConfig("User","UmbuchungStellplatzNachFuerNaechsteBuchungLeeren",UmbuchungStellplatzNachFuerNaechsteBuchungLeeren?"TRUE":"FALSE");

			ACS.Config.WriteConfig("User","CheckWebserviceRunning",CheckWebserviceRunning?"TRUE":"FALSE");
        }

    }
}

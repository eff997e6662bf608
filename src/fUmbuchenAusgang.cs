/*
 * Outgoing transfer form built on fACSUmbuchenAusgang. The constructor copies the language,
 * depot-scan and from-location suggestion settings and always enables clearing the target
 * location. InitForm adds the stored web-service attempt count to laInfo. showArtikelinfo opens
 * the article info for a non-empty code and then calls CheckDataSetFocus.
 */
namespace PocketStandard
{
    using System;
    using System.Windows.Forms;
    using static PocketStandardTechnik;
	using Pocket.ACS.Radix;

    public class fUmbuchenAusgang : fACSUmbuchenAusgang
    {
        public fUmbuchenAusgang()
            : base()
        {
            this.language = Settings.Language;
            this.isDepotScanAktiv = Settings.DepotScanAktiv;
            this.isUmbuchungStellplatzVonHauptVorschlagen = Settings.UmbuchungStellplatzVonHauptVorschlagen;
            // This is fixed to true here, regardless of
            // Settings.UmbuchungStellplatzNachFuerNaechsteBuchungLeeren.
            this.isUmbuchungStellplatzNachFuerNaechsteBuchungLeeren = true;
        }

        #region protected override void InitForm()
        protected override void InitForm()
        {
            base.InitForm();

            // The count is shown only when checking is on; otherwise laInfo keeps whatever
            // base.InitForm put there.
            if (Settings.CheckWebserviceRunning)
            {
                laInfo.Text = "ChecksWSRunning: " + Settings.CheckWebserviceRunningCount.ToString();
            }

        }
        #endregion 

        #region protected override void showArtikelinfo(string artkode)
        protected override void showArtikelinfo(string artkode)
        {
            if (!string.IsNullOrEmpty(artkode))
            {
                fArtikelinfo farinfo = new fArtikelinfo(artkode.Trim());
                farinfo.ShowDialog();
                farinfo.Dispose();

                CheckDataSetFocus();
            }

        }
        #endregion 
    }
}

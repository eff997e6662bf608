/*
 * Incoming transfer form built on fACSUmbuchenEingang. It is set up like the outgoing form: the
 * constructor copies Settings into the base flags and always sets target-location clearing to
 * true. InitForm appends the web-service attempt count, and showArtikelinfo opens the article info
 * and then calls CheckDataSetFocus.
 */
namespace PocketStandard
{
    using System;
    using System.Windows.Forms;
    using static PocketStandardTechnik;
	using Pocket.ACS.Radix;

    public class fUmbuchenEingang : fACSUmbuchenEingang
    {
        public fUmbuchenEingang()
            : base()
        {
            this.language = Settings.Language;
            this.isDepotScanAktiv = Settings.DepotScanAktiv;
            this.isUmbuchungStellplatzVonHauptVorschlagen = Settings.UmbuchungStellplatzVonHauptVorschlagen;
            this.isUmbuchungStellplatzNachFuerNaechsteBuchungLeeren = true;
        }

        #region protected override void InitForm()
        protected override void InitForm()
        {
            base.InitForm();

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

                // Runs only after the modal fArtikelinfo has closed, because ShowDialog blocks
                // until then.
                CheckDataSetFocus();
            }
        }
        #endregion 
    }
}

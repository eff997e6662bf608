/*
 * Internal transfer form built on fACSUmbuchenIntern. The constructor copies four Settings values
 * into the base flags, including whether the target location is cleared for the next booking.
 * InitForm shows the web-service attempt count that the menu stored. showArtikelinfo opens the
 * article-info form for the trimmed code and then calls CheckDataSetFocus.
 */
namespace PocketStandard
{
    using System;
    using System.Windows.Forms;
    using static PocketStandardTechnik;
	using Pocket.ACS.Radix;


    public class fUmbuchenIntern : fACSUmbuchenIntern
    {
        public fUmbuchenIntern()
            : base()
        {
            this.language = Settings.Language;
            this.isDepotScanAktiv = Settings.DepotScanAktiv;
            this.isUmbuchungStellplatzVonHauptVorschlagen = Settings.UmbuchungStellplatzVonHauptVorschlagen;
            // This form takes the clear-target-location flag from Settings, while the outgoing and
            // incoming forms always set it to true.
            this.isUmbuchungStellplatzNachFuerNaechsteBuchungLeeren = Settings.UmbuchungStellplatzNachFuerNaechsteBuchungLeeren;
        }

        #region protected override void InitForm()
        protected override void InitForm()
        {
            base.InitForm();

            if (Settings.CheckWebserviceRunning)
            {
                // For example, a check that needed two retries shows "ChecksWSRunning: 3".
                laInfo.Text = "ChecksWSRunning: " + Settings.CheckWebserviceRunningCount.ToString();
            }

        }
        #endregion 

        #region protected override void showArtikelinfo(string artkode)
        protected override void showArtikelinfo(string artkode)
        {
            // The empty check runs before Trim, so a code of only spaces still opens fArtikelinfo
            // with an empty code.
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

/*
 * Shows a menu for internal, outgoing and incoming stock transfers, plus a back button. On Load it
 * sets the localized texts and asks the backend for two per-user settings. Each setting can hide
 * its transfer button. Each transfer button first runs checkWS, which may block until the web
 * service answers and stores the number of attempts in Settings.CheckWebserviceRunningCount. It
 * then opens the matching transfer form modally, and that form can show the stored count.
 */
namespace PocketStandard
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using static PocketStandardTechnik;
    using Pocket.ACS.Radix.BenutzerNS;
	using Pocket.ACS.Radix;


    public class fMainUmbuchung : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btUmbuchung;
        private System.Windows.Forms.Button btInternerAusgang;
        private System.Windows.Forms.Button btInternerEingang;

		#region Windows Form Designer generated code
        public fMainUmbuchung()
        {
            //
            // Required for Windows Form Designer support
            //
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMainUmbuchung));
            this.btClose = new System.Windows.Forms.Button();
            this.btUmbuchung = new System.Windows.Forms.Button();
            this.btInternerAusgang = new System.Windows.Forms.Button();
            this.btInternerEingang = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btClose.Location = new System.Drawing.Point(3, 414);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(632, 38);
            this.btClose.TabIndex = 100;
            this.btClose.Text = "Zurück";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btUmbuchung
            // 
            this.btUmbuchung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUmbuchung.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btUmbuchung.Location = new System.Drawing.Point(3, 3);
            this.btUmbuchung.Name = "btUmbuchung";
            this.btUmbuchung.Size = new System.Drawing.Size(632, 30);
            this.btUmbuchung.TabIndex = 70;
            this.btUmbuchung.Text = "Umbuchung";
            this.btUmbuchung.Click += new System.EventHandler(this.btUmbuchung_Click);
            // 
            // btInternerAusgang
            // 
            this.btInternerAusgang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btInternerAusgang.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btInternerAusgang.Location = new System.Drawing.Point(3, 39);
            this.btInternerAusgang.Name = "btInternerAusgang";
            this.btInternerAusgang.Size = new System.Drawing.Size(632, 30);
            this.btInternerAusgang.TabIndex = 80;
            this.btInternerAusgang.Text = "Interner Ausgang";
            this.btInternerAusgang.Click += new System.EventHandler(this.btInternerAusgang_Click);
            // 
            // btInternerEingang
            // 
            this.btInternerEingang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btInternerEingang.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btInternerEingang.Location = new System.Drawing.Point(3, 75);
            this.btInternerEingang.Name = "btInternerEingang";
            this.btInternerEingang.Size = new System.Drawing.Size(632, 30);
            this.btInternerEingang.TabIndex = 60;
            this.btInternerEingang.Text = "Interner Eingang";
            this.btInternerEingang.Click += new System.EventHandler(this.btInternerEingang_Click);
            // 
            // fMainUmbuchung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btInternerAusgang);
            this.Controls.Add(this.btUmbuchung);
            this.Controls.Add(this.btInternerEingang);
            this.Controls.Add(this.btClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fMainUmbuchung";
            this.Text = "Menù";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fMainUmbuchung_Load);
            this.ResumeLayout(false);
        }
		#endregion

        #region private void btClose_Click(object sender, EventArgs e)
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion 
        
        #region private void checkWS()
        /// <summary>
        /// Returns only after a check call succeeds. There is no delay between attempts and no
        /// upper limit on them, so the menu stays blocked until the service answers.
        /// </summary>
        private void checkWS()
        {
            // Reset on every call so the count covers only this check. It stays 0 when checking is
            // switched off, and the transfer forms then show no count.
            Settings.CheckWebserviceRunningCount = 0;
            if(Settings.CheckWebserviceRunning)
            {
                ServiceResult result = BenutzerProxy.Try(q => q.CheckWebserviceRunning());
                // The first call is counted here and each retry inside the loop. Success at once
                // gives 1; two failures and then a success give 3.
                Settings.CheckWebserviceRunningCount++;
                while (!result.ResultOK)
                {
                    Settings.CheckWebserviceRunningCount++;
                    result = BenutzerProxy.Try(q => q.CheckWebserviceRunning());
                }
            }
        }
        #endregion

        #region private void InitTexte()
        private void InitTexte()
        {

            //----------------------------------
            // Titel des Formulars
            //----------------------------------
            this.Text = ACSText.Menu;

            //----------------------------------
            // Buttons
            //----------------------------------
            btInternerEingang.Text = ACSText.UmbuchungEingang;
            btUmbuchung.Text = ACSText.Umbuchung;
            btInternerAusgang.Text = ACSText.UmbuchungAusgang;
            btClose.Text = PocketStandardTechnikText.Zurueck;
        }
        #endregion 

        #region private void fMainUmbuchung_Load(object sender, EventArgs e)
        private void fMainUmbuchung_Load(object sender, EventArgs e)
        {
            InitTexte();

            Radixeinstellung einstellung = null;

            ServiceResult result = BenutzerProxy.Try(q => q.getBenutzerEinstellung("", Settings.oUserContext.UserID, "PDA_ACCESS_INTERNER_AUSGANG", ref einstellung));
            // Visibility changes only when the call succeeded and returned a non-empty value. An
            // exact "FALSE" hides the button and any other value shows it. On failure the designer
            // default stays, so the button stays visible.
            if(result.ResultOK && !string.IsNullOrEmpty(einstellung.Value))
            {
                btInternerAusgang.Visible = (einstellung.Value == "FALSE") ? false : true;
            }

            // The same einstellung variable is reused, and the ref parameter overwrites it with
            // the incoming-transfer setting.
            result = BenutzerProxy.Try(q => q.getBenutzerEinstellung("", Settings.oUserContext.UserID, "PDA_ACCESS_INTERNER_EINGANG", ref einstellung));
            if (result.ResultOK && !string.IsNullOrEmpty(einstellung.Value))
            {
                btInternerEingang.Visible = (einstellung.Value == "FALSE") ? false : true;
            }
        }
        #endregion 

        #region private void btUmbuchung_Click(object sender, EventArgs e)
        private void btUmbuchung_Click(object sender, EventArgs e)
        {
            // The check runs before the form is created, so the count that the form reads from
            // Settings belongs to this click.
            this.checkWS();
            fUmbuchenIntern fumbuchenintern = new fUmbuchenIntern();
            fumbuchenintern.ShowDialog();
            fumbuchenintern.Dispose();
        }
        #endregion 

        #region private void btInternerAusgang_Click(object sender, EventArgs e)
        private void btInternerAusgang_Click(object sender, EventArgs e)
        {
            this.checkWS();
            fUmbuchenAusgang fumbuchenausgang = new fUmbuchenAusgang();
            fumbuchenausgang.ShowDialog();
            fumbuchenausgang.Dispose();
        }
        #endregion 

        #region private void btInternerEingang_Click(object sender, EventArgs e)
        private void btInternerEingang_Click(object sender, EventArgs e)
        {
            this.checkWS();
            fUmbuchenEingang fumbucheneingang = new fUmbuchenEingang();
            fumbucheneingang.ShowDialog();
            fumbucheneingang.Dispose();
        }
        #endregion 
    }
}

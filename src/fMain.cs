/*
 * Main menu form of the handheld app. On load it reads the stored settings and forces a
 * configuration dialog when no web service address is set. It then runs the login and looks up the
 * standard depot, ending the process if a required step fails. After that, each large button opens
 * one sub-form modally and disposes it when it returns. The form shares state with the rest of the
 * program only through the static PocketStandardTechnik.Settings, so texts and the info line are
 * rebuilt after each config dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using Pocket.ACS.Radix;
using System.Diagnostics;
using Pocket.ACS.Radix.LagerNS;

namespace PocketStandard
{
	public class fMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Certificate policy installed for all web requests of the process; it accepts a server
        /// certificate only when the reported problem code is zero.
        /// </summary>
        public class TrustAllCertificatePolicy : System.Net.ICertificatePolicy
        {
            public TrustAllCertificatePolicy() { }
            public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest req, int problem)
            {
                return problem == 0;
            }
        }
		private System.Windows.Forms.Button btConfig;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.TextBox laInfo;
        private System.Windows.Forms.Button btWareneingang;
        private System.Windows.Forms.Button btUmbuchung;
        private System.Windows.Forms.Button btKommissionierung;
        private System.Windows.Forms.Button btMain2;
        private System.Windows.Forms.Button btStellplatzInfo;
        private System.Windows.Forms.Button btArtikelInfo;
		private System.ComponentModel.IContainer components;

		public fMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Ends the whole process at once instead of closing the form, so no closing handlers run
        /// for this or any other open form.
        /// </summary>
        private void btClose_Click(object sender, System.EventArgs e)
        {
            Process.GetCurrentProcess().Kill();
        }

        private void fMain_Load(object sender, System.EventArgs e)
        {
            // Set before any service call below, so the login and the depot lookup already use
            // this policy.
            ServicePointManager.CertificatePolicy = new TrustAllCertificatePolicy();

            // Loaded first because every later step (config check, login, user ID, language,
            // depot) reads from this shared settings object.
            PocketStandardTechnik.Settings = Common.LoadSettings<PocketStandardTechnikSettings>("PocketStandardTechnik");
            if (String.IsNullOrEmpty(PocketStandardTechnik.Settings.WebService))
            {
                fConfig f = new fConfig();
                // Without a web service address nothing below can work, so cancelling the config
                // dialog terminates the process.
                if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    Process.GetCurrentProcess().Kill();
                    return;
                }
            }

            Common.SetFormSize(this);

            // When the login returns false the handler just returns, leaving the menu without
            // localized texts and without a depot lookup.
            if (!fACSLogin.Execute(new fConfig(), Assembly.GetExecutingAssembly().GetName().Version.ToString(), false))
                return;

            // The login is expected to leave a user ID in the settings; an empty one ends the
            // process.
            if (String.IsNullOrEmpty(PocketStandardTechnik.Settings.UserID))
            {
                Process.GetCurrentProcess().Kill();
                return;
            }
            
            InitTexte();

            //Titel (Version + Benutzername)
            laInfo.Text = "V: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            String sError = "";
            String sErrorMessage = "";

            try
            {
                laInfo.Text = String.Format("{0} - {1}", laInfo.Text, PocketStandardTechnik.Settings.oBenutzer.Name);

                // Cleared first so that a failed lookup leaves it empty instead of keeping a value
                // from the loaded settings.
                PocketStandardTechnik.Settings.DepotIDStandard = "";

                Cursor.Current = Cursors.WaitCursor;
                // Asks the warehouse service for the depot configured under the key STANDARD; both
                // a null answer and a result that is not OK count as a missing configuration.
                Depot oDepot = LagerProxy.TryGeneric<Depot>(q => q.GetDepotAusKonfig("STANDARD"));
                Cursor.Current = Cursors.Default;
                if (oDepot != null && oDepot.Result.ResultOK)
                {
                    PocketStandardTechnik.Settings.DepotIDStandard = oDepot.Depotid; 
                }//endif Lese Standarddepot
                else
                {
                    sError = PocketStandardTechnikText.StandarddepotInUserConfigNichtGesetzt;
                }
            }
            catch (System.Exception ex)
            {
                sError = ACSText.InternerFehler + "...";
                sErrorMessage = ex.Message;
            }//end try

            // Any error collected above is fatal: the error dialog is modal and the process is
            // killed once it is closed.
            if (!String.IsNullOrEmpty(sError))
            {
                fACSError x = new fACSError(sError, sErrorMessage, ACSText.ErrorMessage);
                x.ShowDialog();
                Process.GetCurrentProcess().Kill();
            }//endif                
        }

        /// <summary>
        /// Loads the language selected in the settings and then overrides the designer captions;
        /// called on load and again after every config dialog, since the language may have changed.
        /// </summary>
        private void InitTexte()
		{
			PocketStandardTechnikText oText = new PocketStandardTechnikText();
			oText.Initializiation(PocketStandardTechnik.Settings.Language);

			this.Text						 			= ACSText.Menu;
			this.btWareneingang.Text					= PocketStandardTechnikText.Wareneingang;
			this.btUmbuchung.Text						= ACSText.Umbuchung + " ->";
			this.btKommissionierung.Text				= PocketStandardTechnikText.Kommissionierung;
			this.btArtikelInfo.Text						= PocketStandardTechnikText.ArtikelInfo;
			this.btStellplatzInfo.Text					= ACSText.StellplatzInfo;
			this.btClose.Text							= PocketStandardTechnikText.Ende;
			this.btMain2.Text							= PocketStandardTechnikText.WeiterFunktionen;
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so F4 reaches this handler even while a button
		/// has focus.
		/// </summary>
		private void fMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == System.Windows.Forms.Keys.F4)
            {
                Process.GetCurrentProcess().Kill();
            }
        }

		/// <summary>
		/// The info line is rebuilt after the dialog; the user name is appended only when a user
		/// object exists.
		/// </summary>
		private void btConfig_Click(object sender, System.EventArgs e)
		{
			fConfig f = new fConfig();
			f.ShowDialog();
			f.Dispose();
			InitTexte();

            //Titel (Version + Benutzername)
            laInfo.Text = "V: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (PocketStandardTechnik.Settings.oBenutzer != null)
            {
                laInfo.Text = laInfo.Text + " - " + PocketStandardTechnik.Settings.oBenutzer.Name;
            }//endif
		}

		/// <summary>
		/// Each menu handler opens its form modally, blocks until it returns and then disposes it,
		/// so every click creates a fresh form.
		/// </summary>
		private void btWareneingang_Click(object sender, System.EventArgs e)
		{
			fWareneingang f = new fWareneingang();
			f.ShowDialog();
			f.Dispose();
		}

		private void btUmbuchung_Click(object sender, System.EventArgs e)
		{
			fMainUmbuchung f = new fMainUmbuchung();
			f.ShowDialog();
			f.Dispose();
		}

		private void btKommissionierung_Click(object sender, System.EventArgs e)
		{
			fKommissionierung f = new fKommissionierung();
			f.ShowDialog();
			f.Dispose();
		}

		private void btInventar_Click(object sender, System.EventArgs e)
		{
			fInventar f = new fInventar();
			f.ShowDialog();
			f.Dispose();
		}

		private void btMain2_Click(object sender, System.EventArgs e)
		{
			fMain2 f = new fMain2();
			f.ShowDialog();
			f.Dispose();
		}

		private void btArtikelInfo_Click(object sender, System.EventArgs e)
		{
            fArtikelinfo f = new fArtikelinfo("");
			f.ShowDialog();
			f.Dispose();
        }

        private void btStellplatzInfo_Click(object sender, System.EventArgs e)
        {
            fStellplatzinfo f = new fStellplatzinfo();
            f.ShowDialog();
            f.Dispose();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            this.btConfig = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.laInfo = new System.Windows.Forms.TextBox();
            this.btWareneingang = new System.Windows.Forms.Button();
            this.btUmbuchung = new System.Windows.Forms.Button();
            this.btKommissionierung = new System.Windows.Forms.Button();
            this.btMain2 = new System.Windows.Forms.Button();
            this.btStellplatzInfo = new System.Windows.Forms.Button();
            this.btArtikelInfo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btConfig
            // 
            this.btConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btConfig.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btConfig.Location = new System.Drawing.Point(590, 6);
            this.btConfig.Name = "btConfig";
            this.btConfig.Size = new System.Drawing.Size(45, 19);
            this.btConfig.TabIndex = 20;
            this.btConfig.Text = "Config";
            this.btConfig.Click += new System.EventHandler(this.btConfig_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btClose.Location = new System.Drawing.Point(3, 414);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(632, 38);
            this.btClose.TabIndex = 100;
            this.btClose.Text = "Schließen";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.Color.Cornsilk;
            this.laInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.laInfo.Location = new System.Drawing.Point(3, 6);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(581, 19);
            this.laInfo.TabIndex = 10;
            this.laInfo.TabStop = false;
            // 
            // btWareneingang
            // 
            this.btWareneingang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btWareneingang.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btWareneingang.Location = new System.Drawing.Point(3, 30);
            this.btWareneingang.Name = "btWareneingang";
            this.btWareneingang.Size = new System.Drawing.Size(632, 30);
            this.btWareneingang.TabIndex = 30;
            this.btWareneingang.Text = "Wareneingang";
            this.btWareneingang.Click += new System.EventHandler(this.btWareneingang_Click);
            // 
            // btUmbuchung
            // 
            this.btUmbuchung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btUmbuchung.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btUmbuchung.Location = new System.Drawing.Point(3, 62);
            this.btUmbuchung.Name = "btUmbuchung";
            this.btUmbuchung.Size = new System.Drawing.Size(632, 30);
            this.btUmbuchung.TabIndex = 40;
            this.btUmbuchung.Text = "Umbuchung ->";
            this.btUmbuchung.Click += new System.EventHandler(this.btUmbuchung_Click);
            // 
            // btKommissionierung
            // 
            this.btKommissionierung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btKommissionierung.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btKommissionierung.Location = new System.Drawing.Point(3, 94);
            this.btKommissionierung.Name = "btKommissionierung";
            this.btKommissionierung.Size = new System.Drawing.Size(632, 30);
            this.btKommissionierung.TabIndex = 50;
            this.btKommissionierung.Text = "Kommissionierung";
            this.btKommissionierung.Click += new System.EventHandler(this.btKommissionierung_Click);
            // 
            // btMain2
            // 
            this.btMain2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btMain2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btMain2.Location = new System.Drawing.Point(3, 192);
            this.btMain2.Name = "btMain2";
            this.btMain2.Size = new System.Drawing.Size(632, 30);
            this.btMain2.TabIndex = 101;
            this.btMain2.Text = "Weitere Funktionen ->";
            this.btMain2.Click += new System.EventHandler(this.btMain2_Click);
            // 
            // btStellplatzInfo
            // 
            this.btStellplatzInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btStellplatzInfo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btStellplatzInfo.Location = new System.Drawing.Point(3, 159);
            this.btStellplatzInfo.Name = "btStellplatzInfo";
            this.btStellplatzInfo.Size = new System.Drawing.Size(632, 30);
            this.btStellplatzInfo.TabIndex = 103;
            this.btStellplatzInfo.Text = "Stellplatz-Info";
            this.btStellplatzInfo.Click += new System.EventHandler(this.btStellplatzInfo_Click);
            // 
            // btArtikelInfo
            // 
            this.btArtikelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btArtikelInfo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btArtikelInfo.Location = new System.Drawing.Point(3, 126);
            this.btArtikelInfo.Name = "btArtikelInfo";
            this.btArtikelInfo.Size = new System.Drawing.Size(632, 30);
            this.btArtikelInfo.TabIndex = 102;
            this.btArtikelInfo.Text = "Artikel-Info";
            this.btArtikelInfo.Click += new System.EventHandler(this.btArtikelInfo_Click);
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btStellplatzInfo);
            this.Controls.Add(this.btArtikelInfo);
            this.Controls.Add(this.btMain2);
            this.Controls.Add(this.btKommissionierung);
            this.Controls.Add(this.btUmbuchung);
            this.Controls.Add(this.btWareneingang);
            this.Controls.Add(this.btConfig);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.laInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "fMain";
            this.Text = "Menù";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fMain_KeyDown);
            this.ResumeLayout(false);

        }
		#endregion
	}
}

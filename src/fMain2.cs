/*
 * Second menu with buttons for inventory, barcode assignment, order suggestions and article depot
 * data, plus a back button. Each button opens its form modally, and control returns here when that
 * form closes. Unlike the transfer menu, it runs no web-service check first. The localized texts
 * are set on Load.
 */
namespace PocketStandard
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Data.SqlClient;
    using Pocket.ACS.Radix;
    using static PocketStandardTechnik;
    using Pocket.ACS.Radix.BenutzerNS;

    /// <summary>
    /// The class is named fMain2, while Program starts fMain, so this menu opens only when another
    /// form creates it.
    /// </summary>
    public class fMain2 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btZuweisungBarcode;
        private System.Windows.Forms.Button btInventar;
        private System.Windows.Forms.Button btnBestellvorschlag;
        private System.Windows.Forms.Button btnArtikeldepotdaten;

		#region Windows Form Designer generated code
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
		#endregion

        #region private void InitializeComponent()
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain2));
            this.btClose = new System.Windows.Forms.Button();
            this.btZuweisungBarcode = new System.Windows.Forms.Button();
            this.btInventar = new System.Windows.Forms.Button();
            this.btnBestellvorschlag = new System.Windows.Forms.Button();
            this.btnArtikeldepotdaten = new System.Windows.Forms.Button();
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
            // btZuweisungBarcode
            // 
            this.btZuweisungBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btZuweisungBarcode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btZuweisungBarcode.Location = new System.Drawing.Point(3, 39);
            this.btZuweisungBarcode.Name = "btZuweisungBarcode";
            this.btZuweisungBarcode.Size = new System.Drawing.Size(632, 30);
            this.btZuweisungBarcode.TabIndex = 90;
            this.btZuweisungBarcode.Text = "Zuweisung Barcode";
            this.btZuweisungBarcode.Click += new System.EventHandler(this.btZuweisungBarcode_Click);
            // 
            // btInventar
            // 
            this.btInventar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btInventar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btInventar.Location = new System.Drawing.Point(3, 3);
            this.btInventar.Name = "btInventar";
            this.btInventar.Size = new System.Drawing.Size(632, 30);
            this.btInventar.TabIndex = 60;
            this.btInventar.Text = "Inventar";
            this.btInventar.Click += new System.EventHandler(this.btInventar_Click);
            // 
            // btnBestellvorschlag
            // 
            this.btnBestellvorschlag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBestellvorschlag.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btnBestellvorschlag.Location = new System.Drawing.Point(3, 75);
            this.btnBestellvorschlag.Name = "btnBestellvorschlag";
            this.btnBestellvorschlag.Size = new System.Drawing.Size(632, 30);
            this.btnBestellvorschlag.TabIndex = 101;
            this.btnBestellvorschlag.Text = "Bestellvorschlag";
            this.btnBestellvorschlag.Click += new System.EventHandler(this.btnBestellvorschlag_Click);
            // 
            // btnArtikeldepotdaten
            // 
            this.btnArtikeldepotdaten.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnArtikeldepotdaten.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btnArtikeldepotdaten.Location = new System.Drawing.Point(3, 111);
            this.btnArtikeldepotdaten.Name = "btnArtikeldepotdaten";
            this.btnArtikeldepotdaten.Size = new System.Drawing.Size(632, 30);
            this.btnArtikeldepotdaten.TabIndex = 102;
            this.btnArtikeldepotdaten.Text = "Artikeldepotdaten";
            this.btnArtikeldepotdaten.Click += new System.EventHandler(this.btnArtikeldepotdaten_Click);
            // 
            // fMain2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btnArtikeldepotdaten);
            this.Controls.Add(this.btnBestellvorschlag);
            this.Controls.Add(this.btZuweisungBarcode);
            this.Controls.Add(this.btInventar);
            this.Controls.Add(this.btClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fMain2";
            this.Text = "Menù";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fMain2_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region public fMain2()
        public fMain2()
        {
			// Windows Form-Designer-Unterstützung.
			//
			InitializeComponent();
		}
        #endregion
        
        #region private void btClose_Click(object sender, EventArgs e)
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
            btInventar.Text = ACSText.Inventar;
            // btnArtikeldepotdaten gets no localized text here, so it keeps the designer text in
            // every language.
            btZuweisungBarcode.Text = PocketStandardTechnikText.ZuweisungBarcode;
            btnBestellvorschlag.Text = ACSText.Bestellvorschlag;
            btClose.Text = PocketStandardTechnikText.Zurueck;
        }
        #endregion

        #region private void btInventar_Click(object sender, EventArgs e)
        /// <summary>
        /// ShowDialog blocks this menu until fInventar closes, so only one sub-form is open at a
        /// time.
        /// </summary>
        private void btInventar_Click(object sender, EventArgs e)
        {
            fInventar fInv = new fInventar();
            fInv.ShowDialog();
            fInv.Dispose();
        }
        #endregion 

        private void btZuweisungBarcode_Click(object sender, EventArgs e)
        {
            fZuweisungBarcode fZuweisungBarcode = new fZuweisungBarcode();
            fZuweisungBarcode.ShowDialog();
            fZuweisungBarcode.Dispose();
        }

        private void fMain2_Load(object sender, EventArgs e)
        {
            InitTexte();
        }



        private void btnBestellvorschlag_Click(object sender, EventArgs e)
        {
            fBestellvorschlag fbestellvorschlag = new fBestellvorschlag();
            fbestellvorschlag.ShowDialog();
            fbestellvorschlag.Dispose();
        }

        private void btnArtikeldepotdaten_Click(object sender, EventArgs e)
        {
            // The base form fACSArtikeldepotdaten is opened directly, so no language or other
            // Settings value is passed into it here.
            fACSArtikeldepotdaten fartdepotdaten = new fACSArtikeldepotdaten();
            fartdepotdaten.ShowDialog();
            fartdepotdaten.Dispose();
        }
}
}

/*
 * A handheld goods-receipt form: the user scans an article, a serial number when the article needs
 * one, and a target bin, then enters a quantity and books a stock movement from the configured
 * goods-receipt location to that bin. Three helper objects are bound to the article, serial and
 * bin text boxes, and each exposes its resolved object, which is null until a scan succeeds. After
 * every scan or Enter, SetButtonState decides whether booking is allowed and CheckDataSetFocus
 * moves focus to the first missing input. The receipt location is loaded once on Load, and the
 * form aborts without it. A successful booking resets everything through InitForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pocket.ACS.Radix;
using System.Linq;
using System.Collections.Generic;
using LS = Pocket.ACS.Radix.LagerNS;

namespace PocketStandard
{
	public class fWareneingang : System.Windows.Forms.Form
	{
		#region Designer
		// Required by the Microsoft Designer
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button btAbbrechen;
		private System.Windows.Forms.Button btBuchen;
		private System.Windows.Forms.TextBox edArtikel;
		private System.Windows.Forms.Label laArtikel;
		/// <summary>
		/// Read-only message line; the constructor hands it to all three helpers, so they and this
		/// form write to the same line.
		/// </summary>
		private TextBox laInfo;
		private TextBox edSeriennummer;
		private Label laSeriennummer;
		private TextBox edStellplatz;
		private Label laStellplatz;
		private TextBox edMenge;
		private Label laMenge;
		/// <summary>
		/// Read-only unit field, filled by the article helper it is passed to in the constructor.
		/// </summary>
		private TextBox edMasseinheit;
		protected TextBox laArtikelbeschr;
		private Button btnInfo;
		/// <summary>
		/// Read-only stock overview, written by ScanArtikel and VorschlagStellplatz.
		/// </summary>
		protected TextBox edStellplatzinfo;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PocketStandard.fWareneingang));
			this.btAbbrechen = new System.Windows.Forms.Button();
			this.btBuchen = new System.Windows.Forms.Button();
			this.edArtikel = new System.Windows.Forms.TextBox();
			this.laArtikel = new System.Windows.Forms.Label();
			this.laInfo = new System.Windows.Forms.TextBox();
			this.edSeriennummer = new System.Windows.Forms.TextBox();
			this.laSeriennummer = new System.Windows.Forms.Label();
			this.edStellplatz = new System.Windows.Forms.TextBox();
			this.laStellplatz = new System.Windows.Forms.Label();
			this.edMenge = new System.Windows.Forms.TextBox();
			this.laMenge = new System.Windows.Forms.Label();
			this.edMasseinheit = new System.Windows.Forms.TextBox();
			this.laArtikelbeschr = new System.Windows.Forms.TextBox();
			this.btnInfo = new System.Windows.Forms.Button();
			this.edStellplatzinfo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btAbbrechen
			// 
			this.btAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.btAbbrechen.Location = new System.Drawing.Point(140, 388);
			this.btAbbrechen.Name = "btAbbrechen";
			this.btAbbrechen.Size = new System.Drawing.Size(495, 38);
			this.btAbbrechen.TabIndex = 70;
			this.btAbbrechen.Text = "Abbrechen";
			this.btAbbrechen.Click += new System.EventHandler(this.btAbbrechen_Click);
			// 
			// btBuchen
			// 
			this.btBuchen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btBuchen.Location = new System.Drawing.Point(3, 388);
			this.btBuchen.Name = "btBuchen";
			this.btBuchen.Size = new System.Drawing.Size(130, 38);
			this.btBuchen.TabIndex = 60;
			this.btBuchen.Text = "Buchen";
			this.btBuchen.Click += new System.EventHandler(this.btBuchen_Click);
			// 
			// edArtikel
			// 
			this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edArtikel.Location = new System.Drawing.Point(70, 3);
			this.edArtikel.Name = "edArtikel";
			this.edArtikel.Size = new System.Drawing.Size(532, 23);
			this.edArtikel.TabIndex = 10;
			this.edArtikel.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
			this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
			this.edArtikel.LostFocus += new System.EventHandler(this.edArtikel_LostFocus);
			// 
			// laArtikel
			// 
			this.laArtikel.Location = new System.Drawing.Point(3, 6);
			this.laArtikel.Name = "laArtikel";
			this.laArtikel.Size = new System.Drawing.Size(60, 18);
			this.laArtikel.Text = "Artikel";
			// 
			// laInfo
			// 
			this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.laInfo.BackColor = System.Drawing.SystemColors.Info;
			this.laInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.laInfo.Location = new System.Drawing.Point(3, 432);
			this.laInfo.Name = "laInfo";
			this.laInfo.ReadOnly = true;
			this.laInfo.Size = new System.Drawing.Size(632, 19);
			this.laInfo.TabIndex = 80;
			this.laInfo.TabStop = false;
			// 
			// edSeriennummer
			// 
			this.edSeriennummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edSeriennummer.Location = new System.Drawing.Point(70, 77);
			this.edSeriennummer.Name = "edSeriennummer";
			this.edSeriennummer.Size = new System.Drawing.Size(564, 23);
			this.edSeriennummer.TabIndex = 20;
			this.edSeriennummer.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
			this.edSeriennummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edSeriennummer_KeyPress);
			this.edSeriennummer.LostFocus += new System.EventHandler(this.edSeriennummer_LostFocus);
			// 
			// laSeriennummer
			// 
			this.laSeriennummer.Location = new System.Drawing.Point(3, 80);
			this.laSeriennummer.Name = "laSeriennummer";
			this.laSeriennummer.Size = new System.Drawing.Size(60, 18);
			this.laSeriennummer.Text = "Seriennr.";
			// 
			// edStellplatz
			// 
			this.edStellplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edStellplatz.Location = new System.Drawing.Point(70, 104);
			this.edStellplatz.Name = "edStellplatz";
			this.edStellplatz.Size = new System.Drawing.Size(564, 23);
			this.edStellplatz.TabIndex = 30;
			this.edStellplatz.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
			this.edStellplatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edStellplatz_KeyPress);
			this.edStellplatz.LostFocus += new System.EventHandler(this.edStellplatz_LostFocus);
			// 
			// laStellplatz
			// 
			this.laStellplatz.Location = new System.Drawing.Point(3, 107);
			this.laStellplatz.Name = "laStellplatz";
			this.laStellplatz.Size = new System.Drawing.Size(60, 18);
			this.laStellplatz.Text = "Stellplatz";
			// 
			// edMenge
			// 
			this.edMenge.Location = new System.Drawing.Point(70, 131);
			this.edMenge.Name = "edMenge";
			this.edMenge.Size = new System.Drawing.Size(69, 23);
			this.edMenge.TabIndex = 40;
			this.edMenge.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
			this.edMenge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edMenge_KeyPress);
			// 
			// laMenge
			// 
			this.laMenge.Location = new System.Drawing.Point(3, 134);
			this.laMenge.Name = "laMenge";
			this.laMenge.Size = new System.Drawing.Size(60, 18);
			this.laMenge.Text = "Menge";
			// 
			// edMasseinheit
			// 
			this.edMasseinheit.AcceptsReturn = true;
			this.edMasseinheit.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.edMasseinheit.Location = new System.Drawing.Point(142, 131);
			this.edMasseinheit.Name = "edMasseinheit";
			this.edMasseinheit.ReadOnly = true;
			this.edMasseinheit.Size = new System.Drawing.Size(55, 23);
			this.edMasseinheit.TabIndex = 50;
			this.edMasseinheit.TabStop = false;
			// 
			// laArtikelbeschr
			// 
			this.laArtikelbeschr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.laArtikelbeschr.BackColor = System.Drawing.SystemColors.Info;
			this.laArtikelbeschr.Location = new System.Drawing.Point(3, 28);
			this.laArtikelbeschr.Name = "laArtikelbeschr";
			this.laArtikelbeschr.ReadOnly = true;
			this.laArtikelbeschr.Size = new System.Drawing.Size(631, 23);
			this.laArtikelbeschr.TabIndex = 82;
			// 
			// btnInfo
			// 
			this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInfo.Location = new System.Drawing.Point(608, 3);
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.Size = new System.Drawing.Size(26, 23);
			this.btnInfo.TabIndex = 83;
			this.btnInfo.Text = "I";
			this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
			// 
			// edStellplatzinfo
			// 
			this.edStellplatzinfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edStellplatzinfo.BackColor = System.Drawing.SystemColors.Info;
			this.edStellplatzinfo.Location = new System.Drawing.Point(3, 52);
			this.edStellplatzinfo.Name = "edStellplatzinfo";
			this.edStellplatzinfo.ReadOnly = true;
			this.edStellplatzinfo.Size = new System.Drawing.Size(631, 23);
			this.edStellplatzinfo.TabIndex = 88;
			// 
			// fWareneingang
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.Add(this.edStellplatzinfo);
			this.Controls.Add(this.btnInfo);
			this.Controls.Add(this.laArtikelbeschr);
			this.Controls.Add(this.edMasseinheit);
			this.Controls.Add(this.edMenge);
			this.Controls.Add(this.laMenge);
			this.Controls.Add(this.edStellplatz);
			this.Controls.Add(this.laStellplatz);
			this.Controls.Add(this.edSeriennummer);
			this.Controls.Add(this.laSeriennummer);
			this.Controls.Add(this.laInfo);
			this.Controls.Add(this.btAbbrechen);
			this.Controls.Add(this.btBuchen);
			this.Controls.Add(this.edArtikel);
			this.Controls.Add(this.laArtikel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fWareneingang";
			this.Text = "Wareneingang";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fWareneingang_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion


		/// <summary>
		/// Resolved state lives in these helpers; a null oArtikel, oSeriennummer or oStellplatz
		/// means that input is still missing.
		/// </summary>
		ArtikelHelper oArtikelHelper;
		SeriennummerHelper oSeriennummerHelper;
		StellplatzHelper oStellplatzHelper;
		/// <summary>
		/// Source location of every booking, loaded once in Load and read by VorschlagMenge and
		/// Buchen.
		/// </summary>
		LS.Stellplatz oStellplatzWE;

		public fWareneingang()
		{
			//
			// Windows Form-Designer unterstützt keine variablen Größen im Konstruktor.
			//
			this.InitializeComponent();
			Common.SetFormSize(this);

			// The setting only selects which ArtikelEditTextart the article helper is built with;
			// all other arguments are the same.
			if (PocketStandardTechnik.Settings.WEBarcodeAnzeigen)
			{
				oArtikelHelper = new ArtikelHelper(edArtikel, ArtikelHelper.ArtikelEditTextart.ArtEANTecdoc, laArtikelbeschr, edMasseinheit, ArtikelHelper.Masseinheitart.AlsBasisMeEinheit, PocketStandardTechnik.Settings.Language, laInfo);
			}
			else
			{
				oArtikelHelper = new ArtikelHelper(edArtikel, ArtikelHelper.ArtikelEditTextart.ArtKode, laArtikelbeschr, edMasseinheit, ArtikelHelper.Masseinheitart.AlsBasisMeEinheit, PocketStandardTechnik.Settings.Language, laInfo);
			}
			oSeriennummerHelper = new SeriennummerHelper(edSeriennummer, laInfo, PocketStandardTechnik.Settings.Language);
			oStellplatzHelper = new StellplatzHelper(edStellplatz, laInfo, PocketStandardTechnik.Settings.Language);
		}

    private void fWareneingang_Load(object sender, System.EventArgs e)
		{
			// Localized texts replace the designer defaults at load time.
			this.Text = PocketStandardTechnikText.Wareneingang;
			laArtikel.Text = ACSText.Artikel;
			laSeriennummer.Text = ACSText.Seriennummer;
			laStellplatz.Text = ACSText.Stellplatz;
			laMenge.Text = ACSText.Menge;
			btAbbrechen.Text = ACSText.Cancel;
			btBuchen.Text = ACSText.Buchen;

      // InitForm runs first, so the fields are cleared and focused even if the receipt location
      // lookup then fails and the form closes with DialogResult.Abort.
      this.InitForm();

			if (!SetStellplatzWareneingang())
			{
				MessageBox.Show(PocketStandardTechnikText.StellplatzWareneingangNichtGefunden, PocketStandardTechnikText.Wareneingang, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.DialogResult = System.Windows.Forms.DialogResult.Abort;
				this.Close();
			}
		}

		/// <summary>
		/// Resets all inputs and sets the quantity to 0, so CheckDataSetFocus asks for a quantity
		/// once the other inputs are resolved.
		/// </summary>
		private void InitForm()
		{
			laInfo.Text = "";
			oArtikelHelper.Clear();
			edStellplatzinfo.Text = "";
			oSeriennummerHelper.Clear();
			oStellplatzHelper.Clear();
			edMenge.Text = 0.ToString("g");

			this.SetButtonState();
			this.CheckDataSetFocus();
		}

		private void SetButtonState()
		{
			// Booking needs a resolved article, a resolved serial when Artseriennummer is not 0,
			// and a resolved bin; the quantity is not checked here. For example, an article with
			// Artseriennummer 1 and no serial leaves the button disabled.
			this.btBuchen.Enabled = (oArtikelHelper.oArtikel != null) && ((oArtikelHelper.oArtikel.Artseriennummer == 0) || (oSeriennummerHelper.oSeriennummer != null)) && (oStellplatzHelper.oStellplatz != null);

			if (oArtikelHelper.oArtikel != null)
			{
				// The serial field is enabled only for articles with flag 1.
				this.ControlEnableDisable(this.edSeriennummer, (oArtikelHelper.oArtikel.Artseriennummer == 1));
			}
			else
			{
				// With no article yet, the serial field stays enabled, so a serial can be scanned
				// first and the article derived from it in ScanSeriennummer.
				this.ControlEnableDisable(this.edSeriennummer, true);
			}
		}

		/// <summary>
		/// Checks the inputs in a fixed order: article, serial, bin, quantity. The first missing
		/// one gets the prompt and the focus, and its helper is cleared so leftover text is
		/// discarded. When everything is present and the quantity is non-zero, focus goes to the
		/// booking button.
		/// </summary>
		private void CheckDataSetFocus()
		{
			if (oArtikelHelper.oArtikel == null)
			{
				this.laInfo.Text = ACSText.ScanArtikel;
				oArtikelHelper.Clear();
				oSeriennummerHelper.Clear();
				this.edArtikel.Focus();
			}
			else if ((oArtikelHelper.oArtikel.Artseriennummer == 1) && (oSeriennummerHelper.oSeriennummer == null))
			{
				this.laInfo.Text = ACSText.ScanSeriennummer;
				oSeriennummerHelper.Clear();
				this.edSeriennummer.Focus();
			}
			else if (oStellplatzHelper.oStellplatz == null)
			{
				this.laInfo.Text = ACSText.ScanStellplatz;
				oStellplatzHelper.Clear();
				this.edStellplatz.Focus();
			}
			else
			{
				if (GetMenge() == 0)
				{
					this.laInfo.Text = ACSText.MengeEingeben;
					this.edMenge.Text = 0.ToString("g");
					this.edMenge.Focus();
				}
				else
				{
					this.laInfo.Text = "";
					this.btBuchen.Focus();
				}
			}
		}

		private double GetMenge()
		{
			return Common.ConvertToMitTrenner(this.edMenge.Text, 3, PocketStandardTechnik.Settings.Dezimaltrennzeichen);
		}

		private bool SetStellplatzWareneingang()
		{
			// Reset first so that a failed call leaves null and the method returns false.
			oStellplatzWE = null;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			LS.ServiceResult oServiceResult = LagerProxy.Try(
			  q => q.GetStellplatzAusKonfig("WARENEINGANG", out oStellplatzWE)
			);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			// Succeeds only when the service call is OK and it returned a location.
			return ((oServiceResult.ResultOK) && (oStellplatzWE != null));
		}

    /// <summary>
    /// Disabled boxes get the same InactiveBorder background as the read-only unit field, and
    /// enabled ones get the normal window color.
    /// </summary>
    private void ControlEnableDisable(System.Windows.Forms.TextBox oTextBox, bool Enable)
    {
      oTextBox.Enabled = Enable;
      if (Enable)
      {
        oTextBox.BackColor = System.Drawing.SystemColors.Window;
      }
      else
      {
        oTextBox.BackColor = System.Drawing.SystemColors.InactiveBorder;
      }
    }

    private void btAbbrechen_Click(object sender, System.EventArgs e)
    {
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }

    private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter (char 13) triggers the scan; scanners usually finish a code with it.
      if (e.KeyChar == (char)13)
      {
        this.ScanArtikel();
      }
    }

    private void edArtikel_LostFocus(object sender, System.EventArgs e)
    {
      // Leaving the field with text that has not been resolved scans it, and if that fails, focus
      // is pulled back so the user cannot skip past an invalid article.
      if (!string.IsNullOrEmpty(edArtikel.Text.Trim()) && (oArtikelHelper.oArtikel == null))
      {
        this.ScanArtikel();

        if (oArtikelHelper.oArtikel == null)
        {
          edArtikel.Focus();
        }
      }
    }

    /// <summary>
    /// Any early return below skips SetButtonState and CheckDataSetFocus, leaving button and focus
    /// as they were.
    /// </summary>
    private void ScanArtikel()
    {
      laInfo.Text = "";
      edStellplatzinfo.Text = "";

      if (!string.IsNullOrEmpty(edArtikel.Text.Trim()))
      {
        if (!oArtikelHelper.ExecuteArtikelSeriennummer())
        {
          return;
        }

        // When the scanned code also carried a serial for a serialized article, the serial and
        // quantity are taken from the scan, and the serial is resolved against the article id.
        if (oArtikelHelper.oArtikel.Artseriennummer == 1 && !string.IsNullOrEmpty(oArtikelHelper.SNFromScanEAN128))
        {
          oSeriennummerHelper.Clear();
          edSeriennummer.Text = oArtikelHelper.SNFromScanEAN128;
          edMenge.Text = oArtikelHelper.MengeFromScanEAN128.ToString("g");
          if (!oSeriennummerHelper.Execute(oArtikelHelper.oArtikel.Artid))
          {
            return;
          }
        }
        else if (oArtikelHelper.oArtikel.Artseriennummer == 0)
        {
          VorschlagMenge();
        }

        // The bin proposal and stock overview are also reached after a serial taken from the scan,
        // but not if resolving that serial failed.
        VorschlagStellplatz();
      }

      SetButtonState();
      CheckDataSetFocus();
    }

    private void edSeriennummer_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)13)
      {
        this.ScanSeriennummer();
      }
    }

    private void edSeriennummer_LostFocus(object sender, System.EventArgs e)
    {
      if (!string.IsNullOrEmpty(edSeriennummer.Text.Trim()))
      {
				// Acts only when no article is known or the article is serialized, and rescans
				// only when the text differs from the resolved serial, compared trimmed and
				// upper-cased, so tabbing through a valid field triggers no new lookup.
				if ((oArtikelHelper.oArtikel == null) || (oArtikelHelper.oArtikel.Artseriennummer == 1))
				{
					if ((oSeriennummerHelper.oSeriennummer == null) || (oSeriennummerHelper.oSeriennummer.Snseriennummer.ToUpper().Trim() != edSeriennummer.Text.ToUpper().Trim()))
					{
						this.ScanSeriennummer();

						if (oSeriennummerHelper.oSeriennummer == null)
						{
							edSeriennummer.Focus();
						}
					}
				}
      }
    }

    private void ScanSeriennummer()
    {
      laInfo.Text = "";
      if (!string.IsNullOrEmpty(edSeriennummer.Text.Trim()))
      {
				// An empty ArtID lets the serial be looked up without a known article.
				string ArtID = "";
				if (oArtikelHelper.oArtikel != null)
				{
					ArtID = oArtikelHelper.oArtikel.Artid;
				}
				if (!oSeriennummerHelper.Execute(ArtID))
        {
          return;
        }
        // With no article yet, the article code is copied from the serial's article and resolved
        // like a manual entry.
        if (oArtikelHelper.oArtikel == null)
        {
          edArtikel.Text = oSeriennummerHelper.oSeriennummer.Artikel.Artkode.Trim();
          if (!oArtikelHelper.Execute())
          {
            return;
          }
        }

        VorschlagMenge();
      }

      SetButtonState();
      CheckDataSetFocus();
    }

    private void edStellplatz_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)13)
      {
        this.ScanStellplatz();
      }
    }

    private void edStellplatz_LostFocus(object sender, System.EventArgs e)
    {
      if (!string.IsNullOrEmpty(edStellplatz.Text.Trim()))
      {
        if ((oStellplatzHelper.oStellplatz == null) || (oStellplatzHelper.oStellplatz.Stplkode.ToUpper().Trim() != edStellplatz.Text.ToUpper().Trim()))
        {
          this.ScanStellplatz();

          if (oStellplatzHelper.oStellplatz == null)
          {
            edStellplatz.Focus();
          }
        }
      }
    }

    private void ScanStellplatz()
    {
      laInfo.Text = "";
      if (!string.IsNullOrEmpty(edStellplatz.Text))
      {
        // Bins are always resolved within the default depot from the settings.
        if (!oStellplatzHelper.Execute(PocketStandardTechnik.Settings.DepotIDStandard))
        {
          return;
        }
      }

      SetButtonState();
      CheckDataSetFocus();
    }

    private double GetLagermenge(string DepotID, string StplID, string ArtID, string SNID)
    {
      double Menge = 0;

      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			if (!string.IsNullOrEmpty(SNID))
      {
				LS.Seriennummerlagermenge oSeriennummerlagermenge = null;
                LS.ServiceResult oServiceResult = LagerProxy.Try(
                    q => q.GetSeriennummerLagermengeVerfuegbar(SNID, DepotID, StplID, true, true, out oSeriennummerlagermenge)
                );
				if (oServiceResult.ResultOK && oSeriennummerlagermenge != null)
				{
					Menge = oSeriennummerlagermenge.Menge;
				}
			}
			else
			{
				LS.Artikellagermenge oArtikellagermenge = null;
				LS.ServiceResult oServiceResult = LagerProxy.Try(
				  q => q.GetArtikelLagermenge(ArtID, "", StplID, out oArtikellagermenge)
				);
				if (oServiceResult.ResultOK)
				{
					Menge = oArtikellagermenge.Menge;
				}
			}
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      return Menge;
    }

    private void btBuchen_Click(object sender, System.EventArgs e)
    {
      this.Buchen();
    }

		/// <summary>
		/// Asks the service for a proposed quantity for the receipt location, article and serial.
		/// Without an article no call is made and 0 is shown.
		/// </summary>
		private void VorschlagMenge()
		{
			string ArtID = "";
			if (oArtikelHelper.oArtikel != null)
			{
				ArtID = oArtikelHelper.oArtikel.Artid;
			}
			string SNID = "";
			if (oSeriennummerHelper.oSeriennummer != null)
			{
				SNID = oSeriennummerHelper.oSeriennummer.Snid;
			}
			double Menge = 0;
			if (!string.IsNullOrEmpty(ArtID))
			{
				bool MengeSpecified;
				LagerProxy.Try(
				  q => q.GetPDAGesamtMengeVorschlag(oStellplatzWE.Stplid, ArtID, SNID, true, true, out Menge, out MengeSpecified)
				);
			}
			this.edMenge.Text = Menge.ToString("g");
		}

		/// <summary>
		/// First fills and resolves the article's default bin from its depot data in the default
		/// depot, then builds the stock overview.
		/// </summary>
		private void VorschlagStellplatz()
		{
			this.edStellplatzinfo.Text = "";
			if ((oArtikelHelper.oArtikel != null) && !string.IsNullOrEmpty(oArtikelHelper.oArtikel.Artid))
			{
				LS.Artikeldepotdaten artikeldepotdaten = null;
				LS.ServiceResult oServiceResult = LagerProxy.Try(
				  q => q.GetArtikeldepotdaten(oArtikelHelper.oArtikel.Artid, PocketStandardTechnik.Settings.DepotIDStandard, out artikeldepotdaten)
				);
				if (oServiceResult.ResultOK && (artikeldepotdaten != null) && (artikeldepotdaten.Stellplatz != null))
				{
					this.oStellplatzHelper.Clear();
					this.edStellplatz.Text = artikeldepotdaten.Stellplatz.Stplkode.Trim();
					this.oStellplatzHelper.Execute(PocketStandardTechnik.Settings.DepotIDStandard);
				}

				// Stock for the article across all serials (empty SnID), leaving out goods receipt
				// and negative stock; the paired Specified flags mark the two booleans as set.
				LS.BestandsFilter bestandsFilter = new LS.BestandsFilter();
				bestandsFilter.ArtID = oArtikelHelper.oArtikel.Artid;
				bestandsFilter.SnID = string.Empty;
				bestandsFilter.WareneingangBeruecksichtigen = false;
				bestandsFilter.WareneingangBeruecksichtigenSpecified = true;
				bestandsFilter.NegativeBeruecksichtigen = false;
				bestandsFilter.NegativeBeruecksichtigenSpecified = true;

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				LS.ArtSNBestand[] bestaende = null;
				oServiceResult = LagerProxy.Try(
				  q => q.GetArtikelSNBestand(bestandsFilter, out bestaende)
				);
				if (oServiceResult.ResultOK && (bestaende != null))
				{
          List<DSLagermenge> Lagermenge = new List<DSLagermenge>();
          DSLagermenge oLagermenge;
          // First pass: stock without a bin is summed per depot under the code "D:" plus the depot
          // code. For example, two such records in one depot with 3 and 2 become one entry with 5.
          foreach (LS.ArtSNBestand bestand in bestaende.Where(q => (q.Stellplatz == null)))
          {
            oLagermenge = Lagermenge.Where(q => (q.Depotid == bestand.DepotID) && (q.Stplid == string.Empty)).FirstOrDefault();
					  if (oLagermenge == null)
					  {
						  oLagermenge = new DSLagermenge { Depotid = bestand.DepotID, Stplid = string.Empty, Kode = "D:" + bestand.DepotKode.Trim(), Menge = 0 };
						  Lagermenge.Add(oLagermenge);
					  }
					  oLagermenge.Menge += bestand.Bestand;
					}

          // find warehouse locations with stock (bins)
					foreach (LS.ArtSNBestand bestand in bestaende.Where(q => (q.Stellplatz != null)))
					{
						// Second pass: stock with a bin is summed per depot and bin pair, so
						// repeated records for one bin merge into one entry.
						oLagermenge = Lagermenge.Where(q => (q.Depotid == bestand.DepotID) && (q.Stplid == bestand.Stellplatz.Stplid)).FirstOrDefault();
						if (oLagermenge == null)
						{
							oLagermenge = new DSLagermenge { Depotid = bestand.DepotID, Stplid = bestand.Stellplatz.Stplid, Kode = bestand.Stellplatz.Stplkode.Trim(), Menge = 0 };
							Lagermenge.Add(oLagermenge);
						}
						oLagermenge.Menge += bestand.Bestand;
					}

					// Entries are joined as "code=qty, code=qty", with depot totals first because
					// they were added first, e.g. "D:X=5, A-01=2".
					foreach (DSLagermenge oEintrag in Lagermenge)
					{
						if (!string.IsNullOrEmpty(this.edStellplatzinfo.Text))
						{
							this.edStellplatzinfo.Text = string.Format("{0}, {1}", this.edStellplatzinfo.Text, string.Format("{0}={1}", oEintrag.Kode.Trim(), oEintrag.Menge.ToString("")));
						}
						else
						{
							this.edStellplatzinfo.Text = string.Format("{0}={1}", oEintrag.Kode.Trim(), oEintrag.Menge.ToString(""));
						}
					}
				}
				// Restores the cursor set before the stock query; both lie inside the article
				// branch.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

    /// <summary>
    /// Checks the preconditions again, including a non-zero quantity, which the enabled button does
    /// not guarantee. If anything is missing, it only refreshes button state and focus.
    /// </summary>
    private void Buchen()
		{
			double eMenge = this.GetMenge();

			if ((oArtikelHelper.oArtikel == null) ||
				((oArtikelHelper.oArtikel.Artseriennummer == 1) && (oSeriennummerHelper.oSeriennummer == null)) ||
				(oStellplatzHelper.oStellplatz == null) ||
				(eMenge == 0))
			{
				this.SetButtonState();
				this.CheckDataSetFocus();
				return;
			}

			// The storage template is read from configuration under the same key as the receipt
			// location; if the lookup fails, nothing is booked.
			LS.Lagerschablone oLagerschablone = null;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			LS.ServiceResult oServiceResult = LagerProxy.Try(
			  q => q.GetLagerschabloneAusKonfig("WARENEINGANG", out oLagerschablone)
			);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			if (!oServiceResult.ResultOK)
			{
				this.laInfo.Text = PocketStandardTechnikText.LagerschabloneWareneingangNichtGefunden;
				return;
			}

			// An empty SNID books the article without a serial.
			string SNID = "";
			if (oSeriennummerHelper.oSeriennummer != null)
			{
				SNID = oSeriennummerHelper.oSeriennummer.Snid;
			}

			LS.UserContext oUserContext = Common.ConvertUserContext<LS.UserContext>(PocketStandardTechnik.Settings.oUserContext);

			LS.Lagerbewegung oLagerbuchung = null;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Books the quantity, as a decimal, from the receipt location's depot and bin to the
			// scanned bin, with no availability check.
			oServiceResult = LagerProxy.Try(
          q => q.CreateLagerbuchung(
              oArtikelHelper.oArtikel.Artid,
              "",
              SNID,
              Convert.ToDecimal(eMenge),
              true,
              this.oStellplatzWE.Depotid,
              this.oStellplatzWE.Stplid,
              this.oStellplatzHelper.oStellplatz.Depotid,
              this.oStellplatzHelper.oStellplatz.Stplid,
              oLagerschablone.Lagerschabid,
              "",
              "",
              LS.KontrolleVerfuegbarkeit.NichtPruefen,
              true,
              oUserContext,
              out oLagerbuchung)
			);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			// On success, the confirmation is shown and the form is reset for the next receipt. On
			// failure, the service error goes to the message line and all inputs stay for a retry.
			if (oServiceResult.ResultOK)
			{
			  System.Windows.Forms.MessageBox.Show(ACSText.UmbuchungGespeichert, PocketStandardTechnikText.Wareneingang, MessageBoxButtons.OK, MessageBoxIcon.Information);
      
        this.InitForm();
      } 
			else
			{
        this.laInfo.Text = Common.GetErrorFromServiceResult(oServiceResult, PocketStandardTechnik.Settings.Language);
			}
		}

    /// <summary>
    /// Selecting all on focus lets a new scan overwrite the old text.
    /// </summary>
    private void edTextbox_GotFocus(object sender, System.EventArgs e)
    {
      ((TextBox)sender).SelectAll();
    }

    private void edMenge_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Keys other than Enter go to the numeric key filter. Enter refreshes state, so focus moves
      // to the booking button when the quantity is non-zero.
      if (e.KeyChar != (char)13)
      {
        Common.HandleNumKeyPress(sender, e);
        return;
      }

      SetButtonState();
      CheckDataSetFocus();
    }

		private void btnInfo_Click(object sender, System.EventArgs e)
		{
			// Opens the info dialog only for a resolved article and disposes it once the modal
			// dialog closes.
			if (oArtikelHelper.oArtikel != null)
			{
				fArtikelinfo artikelinfo = new fArtikelinfo(oArtikelHelper.oArtikel.Artkode.Trim());
				artikelinfo.ShowDialog();
				artikelinfo.Dispose();
			}
		}


		#region InnerClass
		/// <summary>
		/// One row of the stock overview: an empty Stplid marks a depot total, otherwise a single
		/// bin.
		/// </summary>
		private class DSLagermenge
		{
			public string Depotid { get; set; }
			public string Stplid { get; set; }
			public string Kode { get; set; }
			public double Menge { get; set; }
		}
		#endregion

  }
}

/*
 * Assigns a barcode to an article. The ArtikelHelper bound to edArtikel resolves the entered
 * article into oArtikel. Each Enter in either field calls SetButtonState and then
 * CheckDataSetFocus, which moves focus to the first missing input: article, then barcode, then the
 * Zuweisen button. Zuweisen sends the article's Artid and the barcode text to
 * StammdatenProxy.SetArtikelBarcode. Both success and failure reset the form through InitForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pocket.ACS.Radix;
using Pocket.ACS.Radix.StammdatenNS;


namespace PocketStandard {

  public class fZuweisungBarcode : System.Windows.Forms.Form {

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btZuweisen;
    private System.Windows.Forms.TextBox edArtikel;
    private System.Windows.Forms.Label laArtikel;
    private System.Windows.Forms.Button btAbbrechen;

    ArtikelHelper oArtikelHelper;
    private System.Windows.Forms.TextBox edBarcode;
    private System.Windows.Forms.Label laBarcode;
    private System.Windows.Forms.TextBox laInfo;

    #region Dispose
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    #region InitializeComponent
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fZuweisungBarcode));
      this.btZuweisen = new System.Windows.Forms.Button();
      this.edArtikel = new System.Windows.Forms.TextBox();
      this.laArtikel = new System.Windows.Forms.Label();
      this.btAbbrechen = new System.Windows.Forms.Button();
      this.edBarcode = new System.Windows.Forms.TextBox();
      this.laBarcode = new System.Windows.Forms.Label();
      this.laInfo = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // btZuweisen
      // 
      this.btZuweisen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.btZuweisen.Location = new System.Drawing.Point(3, 388);
      this.btZuweisen.Name = "btZuweisen";
      this.btZuweisen.Size = new System.Drawing.Size(130, 38);
      this.btZuweisen.TabIndex = 30;
      this.btZuweisen.Text = "Zuweisen";
      this.btZuweisen.Click += new System.EventHandler(this.btZuweisen_Click);
      // 
      // edArtikel
      // 
      this.edArtikel.AcceptsReturn = true;
      this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.edArtikel.Location = new System.Drawing.Point(70, 3);
      this.edArtikel.Name = "edArtikel";
      this.edArtikel.Size = new System.Drawing.Size(563, 23);
      this.edArtikel.TabIndex = 10;
      this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
      // 
      // laArtikel
      // 
      this.laArtikel.Location = new System.Drawing.Point(3, 6);
      this.laArtikel.Name = "laArtikel";
      this.laArtikel.Size = new System.Drawing.Size(60, 18);
      this.laArtikel.Text = "Artikel";
      // 
      // btAbbrechen
      // 
      this.btAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.btAbbrechen.Location = new System.Drawing.Point(140, 388);
      this.btAbbrechen.Name = "btAbbrechen";
      this.btAbbrechen.Size = new System.Drawing.Size(495, 38);
      this.btAbbrechen.TabIndex = 40;
      this.btAbbrechen.Text = "Abbrechen";
      this.btAbbrechen.Click += new System.EventHandler(this.btBeenden_Click);
      // 
      // edBarcode
      // 
      this.edBarcode.AcceptsReturn = true;
      this.edBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.edBarcode.Location = new System.Drawing.Point(70, 30);
      this.edBarcode.Name = "edBarcode";
      this.edBarcode.Size = new System.Drawing.Size(563, 23);
      this.edBarcode.TabIndex = 20;
      this.edBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edBarcode_KeyPress);
      // 
      // laBarcode
      // 
      this.laBarcode.Location = new System.Drawing.Point(3, 33);
      this.laBarcode.Name = "laBarcode";
      this.laBarcode.Size = new System.Drawing.Size(60, 18);
      this.laBarcode.Text = "Barcode";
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
      this.laInfo.TabIndex = 50;
      this.laInfo.TabStop = false;
      // 
      // fZuweisungBarcode
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.ControlBox = false;
      this.Controls.Add(this.laInfo);
      this.Controls.Add(this.edBarcode);
      this.Controls.Add(this.laBarcode);
      this.Controls.Add(this.btZuweisen);
      this.Controls.Add(this.edArtikel);
      this.Controls.Add(this.laArtikel);
      this.Controls.Add(this.btAbbrechen);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "fZuweisungBarcode";
      this.Text = "Zuweisung Barcode";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.fZuweisungBarcode_Load);
      this.ResumeLayout(false);
    }
    #endregion

    #region Constructor
    public fZuweisungBarcode() {
      InitializeComponent();
      Common.SetFormSize(this);

      oArtikelHelper = new ArtikelHelper(edArtikel, ArtikelHelper.ArtikelEditTextart.Barcode, null, null, ArtikelHelper.Masseinheitart.NurBasis, PocketStandardTechnik.Settings.Language, laInfo);
    }
    #endregion

    #region Methods

    #region Form Events
    private void fZuweisungBarcode_Load(object sender, EventArgs e) {
      this.Text = PocketStandardTechnikText.ZuweisungBarcode;
      laArtikel.Text = ACSText.Artikel;
      btZuweisen.Text = PocketStandardTechnikText.Zuweisen;
      btAbbrechen.Text = ACSText.Cancel;
      this.InitForm();
    }
    #endregion

    #region InitForm
    /// <summary>
    /// Clearing the helper leaves oArtikel unset in the shown flow, so the button is disabled and
    /// focus returns to the article field.
    /// </summary>
    private void InitForm() {
      this.laInfo.Text = "";

      this.oArtikelHelper.Clear();

      edBarcode.Text = "";

      this.SetButtonState();

      this.CheckDataSetFocus();
    }
    #endregion

    #region SetButtonState
    private void SetButtonState() {
      btZuweisen.Enabled = (this.oArtikelHelper.oArtikel != null);
    }
    #endregion

    #region CheckDataSetFocus
    /// <summary>
    /// Checks the inputs in a fixed order so that a missing article is always reported before a
    /// missing barcode.
    /// </summary>
    private void CheckDataSetFocus() {
      if (this.oArtikelHelper.oArtikel == null) {
        this.laInfo.Text = ACSText.ScanArtikel;
        this.oArtikelHelper.Clear();
        this.edArtikel.Focus();
      }
      else if (string.IsNullOrEmpty(this.edBarcode.Text.Trim())) {
        this.laInfo.Text = PocketStandardTechnikText.BarcodeEingeben;
        this.edBarcode.Focus();
      }
      else {
        this.laInfo.Text = "";
        this.btZuweisen.Focus();
      }
    }
    #endregion

    #region Button Events
    private void btBeenden_Click(object sender, EventArgs e) {
      this.Close();
    }

    /// <summary>
    /// The same checks as CheckDataSetFocus guard the call. The check trims the barcode, but the
    /// text is sent untrimmed.
    /// </summary>
    private void btZuweisen_Click(object sender, EventArgs e) {
      if (this.oArtikelHelper.oArtikel == null || string.IsNullOrEmpty(this.edBarcode.Text.Trim())) {
        this.SetButtonState();
        this.CheckDataSetFocus();
      }
      else {
        Cursor.Current = Cursors.WaitCursor;

        var result = StammdatenProxy.Try(q => q.SetArtikelBarcode(this.oArtikelHelper.oArtikel.Artid, this.edBarcode.Text));

        Cursor.Current = Cursors.Default;
        if (!result.ResultOK) {
          // The error text is kept before InitForm and written back afterwards, because InitForm
          // clears laInfo and CheckDataSetFocus replaces it with a scan prompt.
          string strError = Common.GetErrorFromServiceResult(result, PocketStandardTechnik.Settings.Language);
          this.InitForm();
          this.laInfo.Text = strError;
        }
        else {
          MessageBox.Show(PocketStandardTechnikText.BarcodeZugeordnet, PocketStandardTechnikText.ZuweisungBarcode, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
          this.InitForm();
        }
      }
    }
    #endregion

    #region Events
    private void edArtikel_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == (char)13) {
        this.laInfo.Text = "";

        // An empty article field skips the lookup and falls through to the focus check, which
        // prompts for a scan again.
        if (!string.IsNullOrEmpty(this.edArtikel.Text.Trim())) {
          // When the lookup fails, the button state and focus are left unchanged.
          if (!this.oArtikelHelper.Execute()) {
            return;
          }
        }

        this.SetButtonState();
        this.CheckDataSetFocus();
      }
    }

    private void edBarcode_KeyPress(object sender, KeyPressEventArgs e) {
      if (e.KeyChar == (char)13) {
        this.SetButtonState();
        this.CheckDataSetFocus();
      }
    }
    #endregion

    #endregion

  }
}

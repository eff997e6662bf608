/*
 * Lets the user record the number of packages and the weight for a VkLadeliste passed in as an
 * object, prefilling both fields from that list. On Speichern, SetGewichtKolli validates both
 * fields and sends them to the sales service. Only if that succeeds is a package count above zero
 * also sent, together with the list's DokID, to request address-label print parameters; the form
 * then closes. The KeyDown handlers set flags that the KeyPress handlers for the same keystroke
 * read to decide whether to swallow the character. Enter in the count field moves focus to the
 * weight field.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Pocket.ACS.Radix;
using Pocket.ACS.Radix.VerkaufNS;


namespace PocketStandard {

  public class fKommissionierungAbschluss : System.Windows.Forms.Form {

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btSpeichern;
    private System.Windows.Forms.TextBox laInfo;
    private System.Windows.Forms.TextBox edAnzahlKolli;
    private System.Windows.Forms.Label laAnzahlKolli;
    private System.Windows.Forms.TextBox edGewicht;
    private System.Windows.Forms.Label laGewicht;
    private System.Windows.Forms.Button btColli;

    VkLadeliste oLadeliste;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fKommissionierungAbschluss));
      this.btSpeichern = new System.Windows.Forms.Button();
      this.laInfo = new System.Windows.Forms.TextBox();
      this.edAnzahlKolli = new System.Windows.Forms.TextBox();
      this.laAnzahlKolli = new System.Windows.Forms.Label();
      this.edGewicht = new System.Windows.Forms.TextBox();
      this.laGewicht = new System.Windows.Forms.Label();
      this.btColli = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btSpeichern
      // 
      this.btSpeichern.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.btSpeichern.Location = new System.Drawing.Point(3, 51);
      this.btSpeichern.Name = "btSpeichern";
      this.btSpeichern.Size = new System.Drawing.Size(632, 38);
      this.btSpeichern.TabIndex = 40;
      this.btSpeichern.Text = "Speichern";
      this.btSpeichern.Click += new System.EventHandler(this.btClose_Click);
      // 
      // laInfo
      // 
      this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.laInfo.BackColor = System.Drawing.SystemColors.Info;
      this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.laInfo.Location = new System.Drawing.Point(3, 95);
      this.laInfo.Name = "laInfo";
      this.laInfo.ReadOnly = true;
      this.laInfo.Size = new System.Drawing.Size(632, 23);
      this.laInfo.TabIndex = 50;
      this.laInfo.TabStop = false;
      // 
      // edAnzahlKolli
      // 
      this.edAnzahlKolli.AcceptsReturn = true;
      this.edAnzahlKolli.Location = new System.Drawing.Point(88, 3);
      this.edAnzahlKolli.Name = "edAnzahlKolli";
      this.edAnzahlKolli.Size = new System.Drawing.Size(48, 23);
      this.edAnzahlKolli.TabIndex = 10;
      this.edAnzahlKolli.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
      this.edAnzahlKolli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edAnzahlKolli_KeyDown);
      this.edAnzahlKolli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edAnzahlKolli_KeyPress);
      // 
      // laAnzahlKolli
      // 
      this.laAnzahlKolli.Location = new System.Drawing.Point(3, 6);
      this.laAnzahlKolli.Name = "laAnzahlKolli";
      this.laAnzahlKolli.Size = new System.Drawing.Size(80, 18);
      this.laAnzahlKolli.Text = "Anzahl Kolli";
      // 
      // edGewicht
      // 
      this.edGewicht.AcceptsReturn = true;
      this.edGewicht.Location = new System.Drawing.Point(88, 27);
      this.edGewicht.Name = "edGewicht";
      this.edGewicht.Size = new System.Drawing.Size(103, 23);
      this.edGewicht.TabIndex = 30;
      this.edGewicht.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
      this.edGewicht.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edGewicht_KeyDown);
      this.edGewicht.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edGewicht_KeyPress);
      // 
      // laGewicht
      // 
      this.laGewicht.Location = new System.Drawing.Point(3, 30);
      this.laGewicht.Name = "laGewicht";
      this.laGewicht.Size = new System.Drawing.Size(80, 18);
      this.laGewicht.Text = "Gewicht";
      // 
      // btColli
      // 
      this.btColli.Location = new System.Drawing.Point(140, 3);
      this.btColli.Name = "btColli";
      this.btColli.Size = new System.Drawing.Size(51, 23);
      this.btColli.TabIndex = 20;
      this.btColli.Text = "+";
      this.btColli.Click += new System.EventHandler(this.btColli_Click);
      // 
      // fKommissionierungAbschluss
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.ControlBox = false;
      this.Controls.Add(this.btColli);
      this.Controls.Add(this.edGewicht);
      this.Controls.Add(this.laGewicht);
      this.Controls.Add(this.edAnzahlKolli);
      this.Controls.Add(this.laAnzahlKolli);
      this.Controls.Add(this.laInfo);
      this.Controls.Add(this.btSpeichern);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "fKommissionierungAbschluss";
      this.Text = "Abschluss Ladeliste";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.fKommissionierungAbschluss_Load);
      this.ResumeLayout(false);
    }
    #endregion

    #region Constructor
    public fKommissionierungAbschluss(object inLadeliste) {
      InitializeComponent();
      Common.SetFormSize(this);

      oLadeliste = inLadeliste as VkLadeliste;

      edAnzahlKolli.Text = oLadeliste.Kolli.ToString("g");
      edGewicht.Text = oLadeliste.Gewicht.ToString("g");
    }
    #endregion

    #region Methods

    #region Form Events
    private void fKommissionierungAbschluss_Load(object sender, EventArgs e) {
      this.Text = PocketStandardTechnikText.Ausliefern + " " + PocketStandardTechnikText.Ladeliste;
      laAnzahlKolli.Text = PocketStandardTechnikText.AnzahlKolli;
      laGewicht.Text = PocketStandardTechnikText.Gewicht;
      btSpeichern.Text = ACSText.Speichern;
      edAnzahlKolli.Focus();
    }
    #endregion

    #region Button Events
    /// <summary>
    /// TryParse leaves the value at 0 when parsing fails, and negative counts are clamped to 0
    /// before the increment. For example "3" becomes "4", while "abc" and "-2" both become "1".
    /// </summary>
    private void btColli_Click(object sender, EventArgs e) {
      int iAnzahlKolli = 0;
      if (int.TryParse(edAnzahlKolli.Text, out iAnzahlKolli) && iAnzahlKolli < 0) {
        iAnzahlKolli = 0;
      }
      iAnzahlKolli++;
      edAnzahlKolli.Text = iAnzahlKolli.ToString("g");
    }

    /// <summary>
    /// The form closes only after the weight and count were saved. A failed print request is shown
    /// in a message box, but the form still closes. By this point SetGewichtKolli has already
    /// rejected unparsable count text, so the Convert.ToInt32 calls below only see empty or numeric
    /// text.
    /// </summary>
    private void btClose_Click(object sender, EventArgs e) {
      if (oLadeliste != null) {
        if (SetGewichtKolli()) {
          if (!string.IsNullOrEmpty(edAnzahlKolli.Text) && Convert.ToInt32(edAnzahlKolli.Text) > 0) {

            var result = VerkaufProxy.Try(q => q.CreateJobexecparameterForPrintingAdressetiketteFromLadeliste(this.oLadeliste.DokID, Convert.ToInt32(edAnzahlKolli.Text), true));
            if (!result.ResultOK) {
              laInfo.Text = Common.GetErrorFromServiceResult(result, PocketStandardTechnik.Settings.Language);
              MessageBox.Show(laInfo.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
          }
          this.Close();
        }
      }
    }
    #endregion

    #region SetGewichtKolli
    /// <summary>
    /// Returns true only when the service call succeeds. A count or weight of zero or less is sent
    /// as 0, but at least one of them must be positive. Parse errors clear the faulty field, put
    /// the exception message in laInfo and return false without calling the service.
    /// </summary>
    private bool SetGewichtKolli() {
      int iAnzahlKolli = 0;
      try {
        if (!string.IsNullOrEmpty(edAnzahlKolli.Text) && Convert.ToInt32(edAnzahlKolli.Text) > 0) {
          iAnzahlKolli = Convert.ToInt32(edAnzahlKolli.Text);
        }
      }
      catch (Exception ex) {
        edAnzahlKolli.Text = "";
        laInfo.Text = PocketStandardTechnikText.AnzahlKolli + " " + ex.Message;
        return (false);
      }

      decimal dGewicht = 0;
      if (!string.IsNullOrEmpty(edGewicht.Text)) {
        try {
          // Convert.ToDecimal uses the current culture. The value is rounded to five decimals, so
          // 12.345678 is sent as 12.34568.
          if (Convert.ToDecimal(edGewicht.Text) > 0) {
            dGewicht = Math.Round(Convert.ToDecimal(edGewicht.Text), 5);
          }
        }
        catch (Exception ex) {
          edGewicht.Text = "";
          laInfo.Text = PocketStandardTechnikText.GewichtEingeben + " " + ex.Message;
          return (false);
        }
      }

      if (iAnzahlKolli > 0 || dGewicht > 0) {
        var result = VerkaufProxy.Try(q => q.SetLieferscheineGewichtKolli(this.oLadeliste.VklfsID, iAnzahlKolli, true, 0, true, dGewicht, true, 0, true));
        if (result.ResultOK) {
          return (true);
        }
        else {
          laInfo.Text = Common.GetErrorFromServiceResult(result, PocketStandardTechnik.Settings.Language);
          return (false);
        }
      }
      else {
        laInfo.Text = PocketStandardTechnikText.GewichtEingeben;
        return (false);

      }
    }
    #endregion

    #region IsDecimalSeparator
    private bool IsDecimalSeparator(Keys keyCode, Keys modifiers) {
      System.Windows.Forms.Keys keydata = keyCode | modifiers;
      // numpad decimal key
      if (keydata.Equals(Keys.Decimal)) { return true; }
      // we need to first convert to a character
      string key = ((char)keyCode).ToString();
      // compare to current UI culture's decimal separator
      string cmp = System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;

      if (cmp.Equals(".")) { return (key == "."); }
      else if (cmp.Equals(",")) { return (key == ","); }
      else
        throw new System.ApplicationException(string.Format("Unknown separator found {0}", cmp));

    }
    #endregion

    #region Events
    private bool nonNumberEnteredKolli;
    private bool nonNumberEnteredGewicht;
    private void edGewicht_KeyPress(object sender, KeyPressEventArgs e) {

      if (e.KeyChar == (char)13) {
        return;
      }

      if (nonNumberEnteredGewicht) {
        e.Handled = true;
      }

    }

    private void edGewicht_KeyDown(object sender, KeyEventArgs e) {
      // Reset on every key press; this handler never sets the flag.
      nonNumberEnteredGewicht = false;
    }

    /// <summary>
    /// Enter (char 13) is not filtered here; it moves focus to the weight field.
    /// </summary>
    private void edAnzahlKolli_KeyPress(object sender, KeyPressEventArgs e) {

      if (e.KeyChar == (char)13) {
        edGewicht.Focus();
        return;
      }

      if (nonNumberEnteredKolli) {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Top-row digits, numpad digits and Backspace pass; any other key sets the flag so the
    /// following KeyPress marks its character as handled. Keys that produce no character, such as
    /// arrows, raise no KeyPress and are unaffected.
    /// </summary>
    private void edAnzahlKolli_KeyDown(object sender, KeyEventArgs e) {
      nonNumberEnteredKolli = false;

      if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) {
        if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) {
          if (e.KeyCode != Keys.Back) {
            nonNumberEnteredKolli = true;
          }
        }
      }
    }
    /// <summary>
    /// Selecting the whole text on focus lets new input replace the prefilled value.
    /// </summary>
    private void edTextbox_GotFocus(object sender, EventArgs e) {
      (sender as TextBox).SelectAll();
    }

    #endregion

    #endregion

  }

}

/*
 * Specialises the inherited fACSUmbuchung with its own form setup and key preview. It also
 * overrides showArtikelinfo so that a non-empty article code opens fArtikelinfo as a modal dialog.
 */
using System.Windows.Forms;
using Pocket.ACS.Radix;


namespace PocketStandard {
  public class fUmbuchung : fACSUmbuchung {

    private System.ComponentModel.IContainer components;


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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fUmbuchung));
      this.SuspendLayout();
      // 
      // fUmbuchung
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.ControlBox = false;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "fUmbuchung";
      this.Text = "Umbuchung";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.ResumeLayout(false);
    }
    #endregion

    #region Constructor
    public fUmbuchung() {
      InitializeComponent();
    }
    #endregion


    #region Methods

    #region showArtikelinfo
    /// <summary>
    /// The base implementation runs first. The dialog is disposed right after ShowDialog returns,
    /// because a modal form is not disposed automatically on close.
    /// </summary>
    protected override void showArtikelinfo(string artkode) {
      base.showArtikelinfo(artkode);

      if (!string.IsNullOrEmpty(artkode)) {
        var f = new fArtikelinfo(artkode);
        f.ShowDialog();
        f.Dispose();
      }
    }
    #endregion

    #endregion

  }

}

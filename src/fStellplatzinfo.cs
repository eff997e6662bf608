/*
 * A maximized subclass of fACSStellplatzinfo that adds only designer layout and, when constructed,
 * passes the configured language from PocketStandardTechnik.Settings to the inherited sprID.
 */
using Pocket.ACS.Radix;

namespace PocketStandard
{
    public class fStellplatzinfo : fACSStellplatzinfo
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // fStellplatzinfo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "fStellplatzinfo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        public fStellplatzinfo()
        {
            InitializeComponent();
            // The language is read once at construction, so a later change in the settings reaches
            // only forms created afterwards.
            sprID = PocketStandardTechnik.Settings.Language;
        }
        #endregion
    }
}

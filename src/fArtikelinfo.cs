/*
 * Opens the shared article-info form for a given article code. After the base constructor has run,
 * it copies Settings.Language into sprID and Settings.ArtikelinfoWElesen into
 * wareneingangsstellplatzBeruecksichtigen.
 */
namespace PocketStandard
{
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using static PocketStandardTechnik;
    using Pocket.ACS.Radix;

    public class fArtikelinfo: fACSArtikelinfo
    {
        private System.ComponentModel.IContainer components;

        public fArtikelinfo(string artikelkode)
            : base(artikelkode)
		{
			//
			// Required for Windows Form Designer support
            InitializeComponent();
            //
            sprID = Settings.Language;
            // Both fields are assigned after base(artikelkode) has finished, so code in the base
            // constructor still sees their earlier values.
            wareneingangsstellplatzBeruecksichtigen = Settings.ArtikelinfoWElesen;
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
            this.SuspendLayout();
            // 
            // fArtikelinfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "fArtikelinfo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
     }
}

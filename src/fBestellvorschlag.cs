/*
 * Order-suggestion form built on fACSBestellvorschlag. Its only own logic is setting the language
 * ID from Settings. InitializeComponent creates an empty components container, which Dispose
 * releases, and switches to DPI auto-scaling.
 */
namespace PocketStandard
{
	using System.ComponentModel;
	using System.Windows.Forms;
    using Pocket.ACS.Radix;
    using static PocketStandardTechnik;

    public class fBestellvorschlag:fACSBestellvorschlag
    {
        private System.ComponentModel.IContainer components;

		#region public fBestellvorschlag()
		public fBestellvorschlag()
		{
			//
			// Windows Form-Designer-Unterstützung
			//
			InitializeComponent();
			// sprID is set after InitializeComponent has run, so it is already in place before the
			// form is shown.
			this.sprID = Settings.Language;
		}
		#endregion
        
        #region protected override void Dispose( bool disposing )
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
			this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }
		#endregion
    }
}

/*
 * Stand-in for the framework's error dialog: the message, the technical detail below it and an OK
 * button, under the caption given.
 */
namespace Pocket.ACS.Radix
{
	using System.Windows.Forms;

	public class fACSError : Form
	{
		private System.Windows.Forms.Label laMeldung;
		private System.Windows.Forms.TextBox edDetail;
		private System.Windows.Forms.Button btOK;

		public fACSError(string message, string detail, string caption)
		{
			InitializeComponent();
			Common.SetFormSize(this);

			this.Text = caption;
			laMeldung.Text = message;
			edDetail.Text = detail;
		}

		private void InitializeComponent()
		{
			this.laMeldung = new System.Windows.Forms.Label();
			this.edDetail = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// laMeldung
			// 
			this.laMeldung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.laMeldung.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.laMeldung.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.laMeldung.Location = new System.Drawing.Point(3, 6);
			this.laMeldung.Name = "laMeldung";
			this.laMeldung.Size = new System.Drawing.Size(632, 60);
			// 
			// edDetail
			// 
			this.edDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.edDetail.Location = new System.Drawing.Point(3, 70);
			this.edDetail.Multiline = true;
			this.edDetail.Name = "edDetail";
			this.edDetail.ReadOnly = true;
			this.edDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.edDetail.Size = new System.Drawing.Size(632, 338);
			this.edDetail.TabStop = false;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.btOK.Location = new System.Drawing.Point(3, 414);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(632, 38);
			this.btOK.TabIndex = 10;
			this.btOK.Text = "OK";
			// 
			// fACSError
			// 
			this.AcceptButton = this.btOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.edDetail);
			this.Controls.Add(this.laMeldung);
			this.Name = "fACSError";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

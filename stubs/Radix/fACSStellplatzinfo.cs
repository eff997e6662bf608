/*
 * Stand-in for the framework's storage-location info form: a location of the standard depot and
 * the articles lying on it with their quantities, read from the stand-in server's store.
 * fStellplatzinfo sets sprID after the base constructor, so it is read on Load.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Linq;
	using System.Windows.Forms;

	public class fACSStellplatzinfo : Form
	{
		private System.Windows.Forms.Label laStellplatz;
		private System.Windows.Forms.TextBox edStellplatz;
		private System.Windows.Forms.ListView lvBestand;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.TextBox laInfo;

		protected string sprID;

		private StellplatzHelper oStellplatzHelper;

		public fACSStellplatzinfo()
		{
			InitializeComponent();
			Common.SetFormSize(this);
		}

		private void InitializeComponent()
		{
			this.laStellplatz = new System.Windows.Forms.Label();
			this.edStellplatz = new System.Windows.Forms.TextBox();
			this.lvBestand = new System.Windows.Forms.ListView();
			this.btClose = new System.Windows.Forms.Button();
			this.laInfo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// laStellplatz, edStellplatz
			// 
			this.laStellplatz.Location = new System.Drawing.Point(3, 6);
			this.laStellplatz.Size = new System.Drawing.Size(60, 18);
			this.edStellplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edStellplatz.Location = new System.Drawing.Point(70, 3);
			this.edStellplatz.Name = "edStellplatz";
			this.edStellplatz.Size = new System.Drawing.Size(564, 23);
			this.edStellplatz.TabIndex = 10;
			this.edStellplatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edStellplatz_KeyPress);
			// 
			// lvBestand: article, description, quantity
			// 
			this.lvBestand.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lvBestand.Columns.Add("", 200);
			this.lvBestand.Columns.Add("", 280);
			this.lvBestand.Columns.Add("", 120, System.Windows.Forms.HorizontalAlignment.Right);
			this.lvBestand.FullRowSelect = true;
			this.lvBestand.Location = new System.Drawing.Point(3, 30);
			this.lvBestand.Name = "lvBestand";
			this.lvBestand.Size = new System.Drawing.Size(631, 352);
			this.lvBestand.TabStop = false;
			this.lvBestand.View = System.Windows.Forms.View.Details;
			// 
			// btClose
			// 
			this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.btClose.Location = new System.Drawing.Point(3, 388);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(632, 38);
			this.btClose.TabIndex = 70;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// laInfo
			// 
			this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.laInfo.BackColor = System.Drawing.SystemColors.Info;
			this.laInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.laInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.laInfo.Location = new System.Drawing.Point(3, 432);
			this.laInfo.Name = "laInfo";
			this.laInfo.ReadOnly = true;
			this.laInfo.Size = new System.Drawing.Size(632, 19);
			this.laInfo.TabStop = false;
			// 
			// fACSStellplatzinfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.laStellplatz, this.edStellplatz, this.lvBestand, this.btClose, this.laInfo });
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fACSStellplatzinfo_Load);
			this.ResumeLayout(false);
		}

		private void fACSStellplatzinfo_Load(object sender, EventArgs e)
		{
			this.Text = ACSText.StellplatzInfo;
			laStellplatz.Text = ACSText.Stellplatz;
			lvBestand.Columns[0].Text = ACSText.Artikel;
			lvBestand.Columns[2].Text = ACSText.Menge;
			btClose.Text = ACSText.Schliessen;
			laInfo.Text = ACSText.ScanStellplatz;
			oStellplatzHelper = new StellplatzHelper(edStellplatz, laInfo, sprID);
		}

		/// <summary>
		/// Lists each article with stock on the scanned location: code, description, quantity.
		/// </summary>
		private void edStellplatz_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)13 || edStellplatz.Text.Trim() == "")
			{
				return;
			}
			lvBestand.Items.Clear();
			if (!oStellplatzHelper.Execute(Common.Settings.DepotIDStandard))
			{
				return;
			}
			laInfo.Text = "";
			foreach (var artikel in RadixStore.Rows("Bestand").Where(r => (string)r.Attribute("Stplid") == oStellplatzHelper.oStellplatz.Stplid)
				.GroupBy(r => (string)r.Attribute("Artid"), (artid, rows) => new { Zeile = RadixStore.Find("Artikel", "Artid", artid), Menge = rows.Sum(r => (double)r.Attribute("Menge")) })
				.Where(a => a.Menge > 0))
			{
				lvBestand.Items.Add(new ListViewItem(new[] { (string)artikel.Zeile.Attribute("Artkode"), (string)artikel.Zeile.Attribute("Artbezeichnung"), artikel.Menge.ToString("g") }));
			}
			edStellplatz.SelectAll();
		}

		private void btClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}

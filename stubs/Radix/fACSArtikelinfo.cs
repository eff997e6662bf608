/*
 * Stand-in for the framework's article-info form: the article (code, EAN or barcode), its
 * description and unit, and its stock per depot and location from Lager.GetArtikelSNBestand; the
 * goods-receipt location only when wareneingangsstellplatzBeruecksichtigen is set. fArtikelinfo
 * sets sprID and that flag after the base constructor, so they are read on Load.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;
	using Pocket.ACS.Radix.LagerNS;

	public class fACSArtikelinfo : Form
	{
		private System.Windows.Forms.Label laArtikel;
		private System.Windows.Forms.TextBox edArtikel;
		private System.Windows.Forms.TextBox laArtikelbeschr;
		private System.Windows.Forms.TextBox edMasseinheit;
		private System.Windows.Forms.ListView lvBestand;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.TextBox laInfo;

		protected string sprID;
		protected bool wareneingangsstellplatzBeruecksichtigen;

		private string artikelkode;
		private ArtikelHelper oArtikelHelper;

		public fACSArtikelinfo(string artikelkode)
		{
			InitializeComponent();
			Common.SetFormSize(this);
			this.artikelkode = artikelkode;
		}

		private void InitializeComponent()
		{
			this.laArtikel = new System.Windows.Forms.Label();
			this.edArtikel = new System.Windows.Forms.TextBox();
			this.laArtikelbeschr = new System.Windows.Forms.TextBox();
			this.edMasseinheit = new System.Windows.Forms.TextBox();
			this.lvBestand = new System.Windows.Forms.ListView();
			this.btClose = new System.Windows.Forms.Button();
			this.laInfo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// laArtikel, edArtikel, laArtikelbeschr, edMasseinheit
			// 
			this.laArtikel.Location = new System.Drawing.Point(3, 6);
			this.laArtikel.Size = new System.Drawing.Size(60, 18);
			this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edArtikel.Location = new System.Drawing.Point(70, 3);
			this.edArtikel.Name = "edArtikel";
			this.edArtikel.Size = new System.Drawing.Size(504, 23);
			this.edArtikel.TabIndex = 10;
			this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
			this.edMasseinheit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.edMasseinheit.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.edMasseinheit.Location = new System.Drawing.Point(579, 3);
			this.edMasseinheit.Name = "edMasseinheit";
			this.edMasseinheit.ReadOnly = true;
			this.edMasseinheit.Size = new System.Drawing.Size(55, 23);
			this.edMasseinheit.TabStop = false;
			this.laArtikelbeschr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.laArtikelbeschr.BackColor = System.Drawing.SystemColors.Info;
			this.laArtikelbeschr.Location = new System.Drawing.Point(3, 28);
			this.laArtikelbeschr.Name = "laArtikelbeschr";
			this.laArtikelbeschr.ReadOnly = true;
			this.laArtikelbeschr.Size = new System.Drawing.Size(631, 23);
			this.laArtikelbeschr.TabStop = false;
			// 
			// lvBestand: depot, location, quantity
			// 
			this.lvBestand.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lvBestand.Columns.Add("", 200);
			this.lvBestand.Columns.Add("", 280);
			this.lvBestand.Columns.Add("", 120, System.Windows.Forms.HorizontalAlignment.Right);
			this.lvBestand.FullRowSelect = true;
			this.lvBestand.Location = new System.Drawing.Point(3, 55);
			this.lvBestand.Name = "lvBestand";
			this.lvBestand.Size = new System.Drawing.Size(631, 327);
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
			// fACSArtikelinfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.laArtikel, this.edArtikel, this.edMasseinheit, this.laArtikelbeschr, this.lvBestand, this.btClose, this.laInfo });
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fACSArtikelinfo_Load);
			this.ResumeLayout(false);
		}

		private void fACSArtikelinfo_Load(object sender, EventArgs e)
		{
			this.Text = ACSText.Artikelinfo;
			laArtikel.Text = ACSText.Artikel;
			lvBestand.Columns[0].Text = ACSText.Depot;
			lvBestand.Columns[1].Text = ACSText.Stellplatz;
			lvBestand.Columns[2].Text = ACSText.Menge;
			btClose.Text = ACSText.Schliessen;
			oArtikelHelper = new ArtikelHelper(edArtikel, ArtikelHelper.ArtikelEditTextart.ArtKode, laArtikelbeschr, edMasseinheit, ArtikelHelper.Masseinheitart.AlsBasisMeEinheit, sprID, laInfo);

			laInfo.Text = ACSText.ScanArtikel;
			edArtikel.Text = artikelkode;
			if (!string.IsNullOrEmpty(artikelkode))
			{
				ScanArtikel();
			}
		}

		private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13 && edArtikel.Text.Trim() != "")
			{
				ScanArtikel();
			}
		}

		private void ScanArtikel()
		{
			lvBestand.Items.Clear();
			if (!oArtikelHelper.Execute())
			{
				return;
			}
			laInfo.Text = "";
			ArtSNBestand[] bestaende = null;
			BestandsFilter filter = new BestandsFilter { ArtID = oArtikelHelper.oArtikel.Artid, SnID = "", WareneingangBeruecksichtigen = wareneingangsstellplatzBeruecksichtigen, WareneingangBeruecksichtigenSpecified = true, NegativeBeruecksichtigenSpecified = true };
			ServiceResult result = LagerProxy.Try(q => q.GetArtikelSNBestand(filter, out bestaende));
			if (!result.ResultOK)
			{
				laInfo.Text = Common.GetErrorFromServiceResult(result, sprID);
				return;
			}
			foreach (ArtSNBestand bestand in bestaende)
			{
				lvBestand.Items.Add(new ListViewItem(new[] { bestand.DepotKode, bestand.Stellplatz == null ? "" : bestand.Stellplatz.Stplkode, bestand.Bestand.ToString("g") }));
			}
			edArtikel.SelectAll();
		}

		private void btClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}

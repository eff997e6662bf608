/*
 * Stand-in for the framework's article depot data form: an article, its main location in the
 * standard depot, and a scanned location that Speichern keeps as the new main location in the
 * stand-in server's store (goods receipt and transfers suggest it). fMain2 opens it without a
 * language, so it takes the loaded settings'.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml.Linq;
	using Pocket.ACS.Radix.LagerNS;

	public class fACSArtikeldepotdaten : Form
	{
		private System.Windows.Forms.Label laArtikel;
		private System.Windows.Forms.TextBox edArtikel;
		private System.Windows.Forms.TextBox laArtikelbeschr;
		private System.Windows.Forms.Label laStellplatz;
		private System.Windows.Forms.TextBox edStellplatz;
		private System.Windows.Forms.Button btSpeichern;
		private System.Windows.Forms.Button btAbbrechen;
		private System.Windows.Forms.TextBox laInfo;

		private ArtikelHelper oArtikelHelper;
		private StellplatzHelper oStellplatzHelper;

		public fACSArtikeldepotdaten()
		{
			InitializeComponent();
			Common.SetFormSize(this);
		}

		private void InitializeComponent()
		{
			this.laArtikel = new System.Windows.Forms.Label();
			this.edArtikel = new System.Windows.Forms.TextBox();
			this.laArtikelbeschr = new System.Windows.Forms.TextBox();
			this.laStellplatz = new System.Windows.Forms.Label();
			this.edStellplatz = new System.Windows.Forms.TextBox();
			this.btSpeichern = new System.Windows.Forms.Button();
			this.btAbbrechen = new System.Windows.Forms.Button();
			this.laInfo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// laArtikel, edArtikel, laArtikelbeschr
			// 
			this.laArtikel.Location = new System.Drawing.Point(3, 6);
			this.laArtikel.Size = new System.Drawing.Size(60, 18);
			this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edArtikel.Location = new System.Drawing.Point(70, 3);
			this.edArtikel.Name = "edArtikel";
			this.edArtikel.Size = new System.Drawing.Size(564, 23);
			this.edArtikel.TabIndex = 10;
			this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
			this.laArtikelbeschr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.laArtikelbeschr.BackColor = System.Drawing.SystemColors.Info;
			this.laArtikelbeschr.Location = new System.Drawing.Point(3, 28);
			this.laArtikelbeschr.ReadOnly = true;
			this.laArtikelbeschr.Size = new System.Drawing.Size(631, 23);
			this.laArtikelbeschr.TabStop = false;
			// 
			// laStellplatz, edStellplatz
			// 
			this.laStellplatz.Location = new System.Drawing.Point(3, 58);
			this.laStellplatz.Size = new System.Drawing.Size(60, 18);
			this.edStellplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edStellplatz.Location = new System.Drawing.Point(70, 55);
			this.edStellplatz.Name = "edStellplatz";
			this.edStellplatz.Size = new System.Drawing.Size(564, 23);
			this.edStellplatz.TabIndex = 20;
			this.edStellplatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edStellplatz_KeyPress);
			// 
			// btSpeichern, btAbbrechen
			// 
			this.btSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btSpeichern.Location = new System.Drawing.Point(3, 388);
			this.btSpeichern.Name = "btSpeichern";
			this.btSpeichern.Size = new System.Drawing.Size(130, 38);
			this.btSpeichern.TabIndex = 60;
			this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
			this.btAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.btAbbrechen.Location = new System.Drawing.Point(140, 388);
			this.btAbbrechen.Name = "btAbbrechen";
			this.btAbbrechen.Size = new System.Drawing.Size(495, 38);
			this.btAbbrechen.TabIndex = 70;
			this.btAbbrechen.Click += new System.EventHandler(this.btAbbrechen_Click);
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
			// fACSArtikeldepotdaten
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.laArtikel, this.edArtikel, this.laArtikelbeschr, this.laStellplatz, this.edStellplatz, this.btSpeichern, this.btAbbrechen, this.laInfo });
			this.Text = "Artikeldepotdaten";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fACSArtikeldepotdaten_Load);
			this.ResumeLayout(false);
		}

		private void fACSArtikeldepotdaten_Load(object sender, EventArgs e)
		{
			laArtikel.Text = ACSText.Artikel;
			laStellplatz.Text = ACSText.Stellplatz;
			btSpeichern.Text = ACSText.Speichern;
			btAbbrechen.Text = ACSText.Cancel;
			oArtikelHelper = new ArtikelHelper(edArtikel, ArtikelHelper.ArtikelEditTextart.ArtKode, laArtikelbeschr, null, ArtikelHelper.Masseinheitart.AlsBasisMeEinheit, Common.Settings.Language, laInfo);
			oStellplatzHelper = new StellplatzHelper(edStellplatz, laInfo, Common.Settings.Language);
			laInfo.Text = ACSText.ScanArtikel;
		}

		/// <summary>
		/// Shows the article's main location in the standard depot, if it has one.
		/// </summary>
		private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)13 || edArtikel.Text.Trim() == "" || !oArtikelHelper.Execute())
			{
				return;
			}
			oStellplatzHelper.Clear();
			Artikeldepotdaten artikeldepotdaten = null;
			LagerProxy.Try(q => q.GetArtikeldepotdaten(oArtikelHelper.oArtikel.Artid, Common.Settings.DepotIDStandard, out artikeldepotdaten));
			if (artikeldepotdaten != null && artikeldepotdaten.Stellplatz != null)
			{
				edStellplatz.Text = artikeldepotdaten.Stellplatz.Stplkode;
				oStellplatzHelper.oStellplatz = artikeldepotdaten.Stellplatz;
			}
			laInfo.Text = ACSText.ScanStellplatz;
			edStellplatz.Focus();
		}

		private void edStellplatz_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13 && edStellplatz.Text.Trim() != "" && oStellplatzHelper.Execute(Common.Settings.DepotIDStandard))
			{
				laInfo.Text = "";
				btSpeichern.Focus();
			}
		}

		/// <summary>
		/// Keeps the location as the article's main location in the standard depot.
		/// </summary>
		private void btSpeichern_Click(object sender, EventArgs e)
		{
			if (oArtikelHelper.oArtikel == null || oStellplatzHelper.oStellplatz == null)
			{
				laInfo.Text = oArtikelHelper.oArtikel == null ? ACSText.ScanArtikel : ACSText.ScanStellplatz;
				return;
			}
			XElement row = RadixStore.Rows("Artikeldepotdaten").FirstOrDefault(r => (string)r.Attribute("Artid") == oArtikelHelper.oArtikel.Artid && (string)r.Attribute("Depotid") == Common.Settings.DepotIDStandard);
			if (row == null)
			{
				row = new XElement("Artikeldepotdaten", new XAttribute("Artid", oArtikelHelper.oArtikel.Artid), new XAttribute("Depotid", Common.Settings.DepotIDStandard));
				RadixStore.Add(row);
			}
			row.SetAttributeValue("Stplid", oStellplatzHelper.oStellplatz.Stplid);
			laInfo.Text = ACSText.Gespeichert;
		}

		private void btAbbrechen_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}

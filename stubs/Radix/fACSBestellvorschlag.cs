/*
 * Stand-in for the framework's order-suggestion form: an article (code, EAN or barcode) and a
 * quantity; Speichern records an order suggestion for the standard depot in the stand-in
 * server's store. fBestellvorschlag sets sprID after the base constructor, so it is read on Load.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;
	using System.Xml.Linq;

	public class fACSBestellvorschlag : Form
	{
		private System.Windows.Forms.Label laArtikel;
		private System.Windows.Forms.TextBox edArtikel;
		private System.Windows.Forms.TextBox laArtikelbeschr;
		private System.Windows.Forms.Label laMenge;
		private System.Windows.Forms.TextBox edMenge;
		private System.Windows.Forms.TextBox edMasseinheit;
		private System.Windows.Forms.Button btSpeichern;
		private System.Windows.Forms.Button btAbbrechen;
		private System.Windows.Forms.TextBox laInfo;

		protected string sprID;

		private ArtikelHelper oArtikelHelper;

		public fACSBestellvorschlag()
		{
			InitializeComponent();
			Common.SetFormSize(this);
		}

		private void InitializeComponent()
		{
			this.laArtikel = new System.Windows.Forms.Label();
			this.edArtikel = new System.Windows.Forms.TextBox();
			this.laArtikelbeschr = new System.Windows.Forms.TextBox();
			this.laMenge = new System.Windows.Forms.Label();
			this.edMenge = new System.Windows.Forms.TextBox();
			this.edMasseinheit = new System.Windows.Forms.TextBox();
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
			// laMenge, edMenge, edMasseinheit
			// 
			this.laMenge.Location = new System.Drawing.Point(3, 58);
			this.laMenge.Size = new System.Drawing.Size(60, 18);
			this.edMenge.Location = new System.Drawing.Point(70, 55);
			this.edMenge.Name = "edMenge";
			this.edMenge.Size = new System.Drawing.Size(69, 23);
			this.edMenge.TabIndex = 20;
			this.edMenge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edMenge_KeyPress);
			this.edMasseinheit.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.edMasseinheit.Location = new System.Drawing.Point(142, 55);
			this.edMasseinheit.ReadOnly = true;
			this.edMasseinheit.Size = new System.Drawing.Size(55, 23);
			this.edMasseinheit.TabStop = false;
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
			// fACSBestellvorschlag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.laArtikel, this.edArtikel, this.laArtikelbeschr, this.laMenge, this.edMenge, this.edMasseinheit, this.btSpeichern, this.btAbbrechen, this.laInfo });
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fACSBestellvorschlag_Load);
			this.ResumeLayout(false);
		}

		private void fACSBestellvorschlag_Load(object sender, EventArgs e)
		{
			this.Text = ACSText.Bestellvorschlag;
			laArtikel.Text = ACSText.Artikel;
			laMenge.Text = ACSText.Menge;
			btSpeichern.Text = ACSText.Speichern;
			btAbbrechen.Text = ACSText.Cancel;
			oArtikelHelper = new ArtikelHelper(edArtikel, ArtikelHelper.ArtikelEditTextart.ArtKode, laArtikelbeschr, edMasseinheit, ArtikelHelper.Masseinheitart.AlsBasisMeEinheit, sprID, laInfo);
			InitForm();
		}

		private void InitForm()
		{
			oArtikelHelper.Clear();
			edMenge.Text = 0.ToString("g");
			CheckDataSetFocus();
		}

		private double GetMenge()
		{
			return Common.ConvertToMitTrenner(edMenge.Text, 3, Common.Settings.Dezimaltrennzeichen);
		}

		private void CheckDataSetFocus()
		{
			if (oArtikelHelper.oArtikel == null)
			{
				laInfo.Text = ACSText.ScanArtikel;
				edArtikel.Focus();
			}
			else if (GetMenge() <= 0)
			{
				laInfo.Text = ACSText.MengeEingeben;
				edMenge.Focus();
			}
			else
			{
				laInfo.Text = "";
				btSpeichern.Focus();
			}
		}

		private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13 && edArtikel.Text.Trim() != "" && oArtikelHelper.Execute())
			{
				CheckDataSetFocus();
			}
		}

		private void edMenge_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)13)
			{
				Common.HandleNumKeyPress(sender, e);
				return;
			}
			CheckDataSetFocus();
		}

		/// <summary>
		/// Records the suggestion (article, standard depot, quantity, user) and starts anew.
		/// </summary>
		private void btSpeichern_Click(object sender, EventArgs e)
		{
			if (oArtikelHelper.oArtikel == null || GetMenge() <= 0)
			{
				CheckDataSetFocus();
				return;
			}
			RadixStore.Add(new XElement("Bestellvorschlag", new XAttribute("Artid", oArtikelHelper.oArtikel.Artid), new XAttribute("Depotid", Common.Settings.DepotIDStandard),
				new XAttribute("Menge", GetMenge()), new XAttribute("UserID", Common.Settings.oUserContext.UserID)));
			InitForm();
			laInfo.Text = ACSText.Gespeichert;
		}

		private void btAbbrechen_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}

/*
 * Stand-in for the framework's transfer forms. fACSUmbuchenIntern moves stock of an article (and
 * serial) from one location to another in the depot, booked through Lager.CreateLagerbuchung with
 * the UMBUCHUNG template. fACSUmbuchenAusgang is that form with the to-location fixed to the
 * TRANSIT location, fACSUmbuchenEingang with the from-location fixed to it, fACSUmbuchung the
 * internal form under that name. The derived forms set language and flags after the base
 * constructor, so they are read on Load and in InitForm.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;
	using Pocket.ACS.Radix.LagerNS;

	public class fACSUmbuchenIntern : Form
	{
		private System.Windows.Forms.Label laDepot;
		private System.Windows.Forms.TextBox edDepot;
		private System.Windows.Forms.Label laArtikel;
		private System.Windows.Forms.TextBox edArtikel;
		private System.Windows.Forms.Button btnInfo;
		private System.Windows.Forms.TextBox laArtikelbeschr;
		private System.Windows.Forms.Label laSeriennummer;
		private System.Windows.Forms.TextBox edSeriennummer;
		private System.Windows.Forms.Label laStellplatzVon;
		private System.Windows.Forms.TextBox edStellplatzVon;
		private System.Windows.Forms.Label laStellplatzNach;
		private System.Windows.Forms.TextBox edStellplatzNach;
		private System.Windows.Forms.Label laMenge;
		private System.Windows.Forms.TextBox edMenge;
		private System.Windows.Forms.TextBox edMasseinheit;
		private System.Windows.Forms.Button btBuchen;
		private System.Windows.Forms.Button btAbbrechen;
		protected System.Windows.Forms.TextBox laInfo;

		protected string language;
		protected bool isDepotScanAktiv;
		protected bool isUmbuchungStellplatzVonHauptVorschlagen;
		protected bool isUmbuchungStellplatzNachFuerNaechsteBuchungLeeren;

		/// <summary>
		/// Set by fACSUmbuchenAusgang and fACSUmbuchenEingang: which location is the transit one.
		/// </summary>
		internal bool vonTransit;
		internal bool nachTransit;

		private string depotID;
		private Stellplatz oStellplatzTransit;
		private ArtikelHelper oArtikelHelper;
		private SeriennummerHelper oSeriennummerHelper;
		private StellplatzHelper oStellplatzVonHelper;
		private StellplatzHelper oStellplatzNachHelper;

		public fACSUmbuchenIntern()
		{
			InitializeComponent();
			Common.SetFormSize(this);
		}

		private void InitializeComponent()
		{
			this.laDepot = new System.Windows.Forms.Label();
			this.edDepot = new System.Windows.Forms.TextBox();
			this.laArtikel = new System.Windows.Forms.Label();
			this.edArtikel = new System.Windows.Forms.TextBox();
			this.btnInfo = new System.Windows.Forms.Button();
			this.laArtikelbeschr = new System.Windows.Forms.TextBox();
			this.laSeriennummer = new System.Windows.Forms.Label();
			this.edSeriennummer = new System.Windows.Forms.TextBox();
			this.laStellplatzVon = new System.Windows.Forms.Label();
			this.edStellplatzVon = new System.Windows.Forms.TextBox();
			this.laStellplatzNach = new System.Windows.Forms.Label();
			this.edStellplatzNach = new System.Windows.Forms.TextBox();
			this.laMenge = new System.Windows.Forms.Label();
			this.edMenge = new System.Windows.Forms.TextBox();
			this.edMasseinheit = new System.Windows.Forms.TextBox();
			this.btBuchen = new System.Windows.Forms.Button();
			this.btAbbrechen = new System.Windows.Forms.Button();
			this.laInfo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// laDepot, edDepot
			// 
			this.laDepot.Location = new System.Drawing.Point(3, 6);
			this.laDepot.Size = new System.Drawing.Size(60, 18);
			this.edDepot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edDepot.Location = new System.Drawing.Point(70, 3);
			this.edDepot.Name = "edDepot";
			this.edDepot.Size = new System.Drawing.Size(564, 23);
			this.edDepot.TabIndex = 5;
			this.edDepot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edDepot_KeyPress);
			// 
			// laArtikel, edArtikel, btnInfo, laArtikelbeschr
			// 
			this.laArtikel.Location = new System.Drawing.Point(3, 33);
			this.laArtikel.Size = new System.Drawing.Size(60, 18);
			this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edArtikel.Location = new System.Drawing.Point(70, 30);
			this.edArtikel.Name = "edArtikel";
			this.edArtikel.Size = new System.Drawing.Size(532, 23);
			this.edArtikel.TabIndex = 10;
			this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
			this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInfo.Location = new System.Drawing.Point(608, 30);
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.Size = new System.Drawing.Size(26, 23);
			this.btnInfo.TabIndex = 83;
			this.btnInfo.Text = "I";
			this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
			this.laArtikelbeschr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.laArtikelbeschr.BackColor = System.Drawing.SystemColors.Info;
			this.laArtikelbeschr.Location = new System.Drawing.Point(3, 55);
			this.laArtikelbeschr.ReadOnly = true;
			this.laArtikelbeschr.Size = new System.Drawing.Size(631, 23);
			this.laArtikelbeschr.TabStop = false;
			// 
			// laSeriennummer, edSeriennummer
			// 
			this.laSeriennummer.Location = new System.Drawing.Point(3, 83);
			this.laSeriennummer.Size = new System.Drawing.Size(60, 18);
			this.edSeriennummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edSeriennummer.Location = new System.Drawing.Point(70, 80);
			this.edSeriennummer.Name = "edSeriennummer";
			this.edSeriennummer.Size = new System.Drawing.Size(564, 23);
			this.edSeriennummer.TabIndex = 20;
			this.edSeriennummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edSeriennummer_KeyPress);
			// 
			// laStellplatzVon, edStellplatzVon, laStellplatzNach, edStellplatzNach
			// 
			this.laStellplatzVon.Location = new System.Drawing.Point(3, 110);
			this.laStellplatzVon.Size = new System.Drawing.Size(60, 18);
			this.edStellplatzVon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edStellplatzVon.Location = new System.Drawing.Point(70, 107);
			this.edStellplatzVon.Name = "edStellplatzVon";
			this.edStellplatzVon.Size = new System.Drawing.Size(564, 23);
			this.edStellplatzVon.TabIndex = 30;
			this.edStellplatzVon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edStellplatzVon_KeyPress);
			this.laStellplatzNach.Location = new System.Drawing.Point(3, 137);
			this.laStellplatzNach.Size = new System.Drawing.Size(60, 18);
			this.edStellplatzNach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.edStellplatzNach.Location = new System.Drawing.Point(70, 134);
			this.edStellplatzNach.Name = "edStellplatzNach";
			this.edStellplatzNach.Size = new System.Drawing.Size(564, 23);
			this.edStellplatzNach.TabIndex = 40;
			this.edStellplatzNach.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edStellplatzNach_KeyPress);
			// 
			// laMenge, edMenge, edMasseinheit
			// 
			this.laMenge.Location = new System.Drawing.Point(3, 164);
			this.laMenge.Size = new System.Drawing.Size(60, 18);
			this.edMenge.Location = new System.Drawing.Point(70, 161);
			this.edMenge.Name = "edMenge";
			this.edMenge.Size = new System.Drawing.Size(69, 23);
			this.edMenge.TabIndex = 50;
			this.edMenge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edMenge_KeyPress);
			this.edMasseinheit.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.edMasseinheit.Location = new System.Drawing.Point(142, 161);
			this.edMasseinheit.ReadOnly = true;
			this.edMasseinheit.Size = new System.Drawing.Size(55, 23);
			this.edMasseinheit.TabStop = false;
			// 
			// btBuchen, btAbbrechen
			// 
			this.btBuchen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btBuchen.Location = new System.Drawing.Point(3, 388);
			this.btBuchen.Name = "btBuchen";
			this.btBuchen.Size = new System.Drawing.Size(130, 38);
			this.btBuchen.TabIndex = 60;
			this.btBuchen.Click += new System.EventHandler(this.btBuchen_Click);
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
			// fACSUmbuchenIntern
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.laDepot, this.edDepot, this.laArtikel, this.edArtikel, this.btnInfo, this.laArtikelbeschr,
				this.laSeriennummer, this.edSeriennummer, this.laStellplatzVon, this.edStellplatzVon, this.laStellplatzNach, this.edStellplatzNach,
				this.laMenge, this.edMenge, this.edMasseinheit, this.btBuchen, this.btAbbrechen, this.laInfo });
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fACSUmbuchenIntern_Load);
			this.ResumeLayout(false);
		}

		private void fACSUmbuchenIntern_Load(object sender, EventArgs e)
		{
			this.Text = vonTransit ? ACSText.UmbuchungEingang : nachTransit ? ACSText.UmbuchungAusgang : ACSText.Umbuchung;
			laDepot.Text = ACSText.Depot;
			laArtikel.Text = ACSText.Artikel;
			laSeriennummer.Text = ACSText.Seriennummer;
			laStellplatzVon.Text = ACSText.Von;
			laStellplatzNach.Text = ACSText.Nach;
			laMenge.Text = ACSText.Menge;
			btBuchen.Text = ACSText.Buchen;
			btAbbrechen.Text = ACSText.Cancel;

			oArtikelHelper = new ArtikelHelper(edArtikel, ArtikelHelper.ArtikelEditTextart.ArtKode, laArtikelbeschr, edMasseinheit, ArtikelHelper.Masseinheitart.AlsBasisMeEinheit, language, laInfo);
			oSeriennummerHelper = new SeriennummerHelper(edSeriennummer, laInfo, language);
			oStellplatzVonHelper = new StellplatzHelper(edStellplatzVon, laInfo, language);
			oStellplatzNachHelper = new StellplatzHelper(edStellplatzNach, laInfo, language);

			laDepot.Visible = edDepot.Visible = isDepotScanAktiv;
			depotID = isDepotScanAktiv ? null : Common.Settings.DepotIDStandard;
			edStellplatzVon.ReadOnly = vonTransit;
			edStellplatzNach.ReadOnly = nachTransit;
			if (vonTransit || nachTransit)
			{
				ServiceResult result = LagerProxy.Try(q => q.GetStellplatzAusKonfig("TRANSIT", out oStellplatzTransit));
				if (!result.ResultOK)
				{
					MessageBox.Show(Common.GetErrorFromServiceResult(result, language), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.DialogResult = DialogResult.Abort;
					this.Close();
					return;
				}
			}

			InitForm();
		}

		/// <summary>
		/// Empties article, serial, locations and quantity (a transit location is set again); the
		/// depot stays.
		/// </summary>
		protected virtual void InitForm()
		{
			laInfo.Text = "";
			oArtikelHelper.Clear();
			oSeriennummerHelper.Clear();
			SetStellplatz(oStellplatzVonHelper, edStellplatzVon, vonTransit ? oStellplatzTransit : null);
			SetStellplatz(oStellplatzNachHelper, edStellplatzNach, nachTransit ? oStellplatzTransit : null);
			edMenge.Text = 0.ToString("g");

			SetButtonState();
			CheckDataSetFocus();
		}

		/// <summary>
		/// The framework shows nothing itself; the program's forms open their article info.
		/// </summary>
		protected virtual void showArtikelinfo(string artkode)
		{
		}

		/// <summary>
		/// Leads to the first field still missing and says what to scan there.
		/// </summary>
		protected void CheckDataSetFocus()
		{
			if (depotID == null)
			{
				Fokus(edDepot, ACSText.ScanDepot);
			}
			else if (oArtikelHelper.oArtikel == null)
			{
				Fokus(edArtikel, ACSText.ScanArtikel);
			}
			else if (oArtikelHelper.oArtikel.Artseriennummer == 1 && oSeriennummerHelper.oSeriennummer == null)
			{
				Fokus(edSeriennummer, ACSText.ScanSeriennummer);
			}
			else if (oStellplatzVonHelper.oStellplatz == null)
			{
				Fokus(edStellplatzVon, ACSText.ScanStellplatz);
			}
			else if (oStellplatzNachHelper.oStellplatz == null)
			{
				Fokus(edStellplatzNach, ACSText.ScanStellplatz);
			}
			else if (GetMenge() == 0)
			{
				Fokus(edMenge, ACSText.MengeEingeben);
			}
			else
			{
				Fokus(btBuchen, "");
			}
		}

		private void Fokus(Control control, string text)
		{
			laInfo.Text = text;
			control.Focus();
		}

		private void SetStellplatz(StellplatzHelper helper, TextBox edStellplatz, Stellplatz stellplatz)
		{
			helper.Clear();
			if (stellplatz != null)
			{
				helper.oStellplatz = stellplatz;
				edStellplatz.Text = stellplatz.Stplkode;
			}
		}

		private void SetButtonState()
		{
			bool seriennummer = oArtikelHelper.oArtikel == null || oArtikelHelper.oArtikel.Artseriennummer == 1;
			edSeriennummer.Enabled = seriennummer;
			edSeriennummer.BackColor = seriennummer ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.InactiveBorder;
			btBuchen.Enabled = oArtikelHelper.oArtikel != null && (oArtikelHelper.oArtikel.Artseriennummer == 0 || oSeriennummerHelper.oSeriennummer != null)
				&& oStellplatzVonHelper.oStellplatz != null && oStellplatzNachHelper.oStellplatz != null;
		}

		private double GetMenge()
		{
			return Common.ConvertToMitTrenner(edMenge.Text, 3, Common.Settings.Dezimaltrennzeichen);
		}

		private void Weiter()
		{
			SetButtonState();
			CheckDataSetFocus();
		}

		private void edDepot_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)13)
			{
				return;
			}
			var depot = RadixStore.Find("Depot", "Depotkode", edDepot.Text.Trim());
			if (depot == null)
			{
				laInfo.Text = string.Format(ACSText.DepotNichtGefunden, edDepot.Text.Trim());
				edDepot.Text = "";
				depotID = null;
				return;
			}
			depotID = (string)depot.Attribute("Depotid");
			edDepot.Text = (string)depot.Attribute("Depotkode");
			InitForm();
		}

		private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)13 || edArtikel.Text.Trim() == "" || !oArtikelHelper.Execute())
			{
				return;
			}
			oSeriennummerHelper.Clear();
			if (isUmbuchungStellplatzVonHauptVorschlagen && !vonTransit)
			{
				Artikeldepotdaten artikeldepotdaten = null;
				ServiceResult result = LagerProxy.Try(q => q.GetArtikeldepotdaten(oArtikelHelper.oArtikel.Artid, depotID, out artikeldepotdaten));
				if (result.ResultOK && artikeldepotdaten != null && artikeldepotdaten.Stellplatz != null)
				{
					edStellplatzVon.Text = artikeldepotdaten.Stellplatz.Stplkode;
					oStellplatzVonHelper.Execute(depotID);
				}
			}
			VorschlagMenge();
			Weiter();
		}

		private void edSeriennummer_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13 && oSeriennummerHelper.Execute(oArtikelHelper.oArtikel == null ? "" : oArtikelHelper.oArtikel.Artid))
			{
				if (oArtikelHelper.oArtikel == null)
				{
					edArtikel.Text = oSeriennummerHelper.oSeriennummer.Artikel.Artkode;
					oArtikelHelper.Execute();
				}
				VorschlagMenge();
				Weiter();
			}
		}

		private void edStellplatzVon_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13 && !vonTransit && oStellplatzVonHelper.Execute(depotID))
			{
				VorschlagMenge();
				Weiter();
			}
		}

		private void edStellplatzNach_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13 && !nachTransit && oStellplatzNachHelper.Execute(depotID))
			{
				Weiter();
			}
		}

		private void edMenge_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != (char)13)
			{
				Common.HandleNumKeyPress(sender, e);
				return;
			}
			Weiter();
		}

		/// <summary>
		/// Suggests the quantity of the article (and serial) lying at the from-location.
		/// </summary>
		private void VorschlagMenge()
		{
			if (oArtikelHelper.oArtikel == null || oStellplatzVonHelper.oStellplatz == null)
			{
				return;
			}
			double menge = 0;
			bool mengeSpecified;
			string snid = oSeriennummerHelper.oSeriennummer == null ? "" : oSeriennummerHelper.oSeriennummer.Snid;
			LagerProxy.Try(q => q.GetPDAGesamtMengeVorschlag(oStellplatzVonHelper.oStellplatz.Stplid, oArtikelHelper.oArtikel.Artid, snid, true, true, out menge, out mengeSpecified));
			edMenge.Text = menge.ToString("g");
		}

		private void btnInfo_Click(object sender, EventArgs e)
		{
			showArtikelinfo(edArtikel.Text);
		}

		private void btAbbrechen_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void btBuchen_Click(object sender, EventArgs e)
		{
			double menge = GetMenge();
			Stellplatz von = oStellplatzVonHelper.oStellplatz;
			Stellplatz nach = oStellplatzNachHelper.oStellplatz;
			if (!btBuchen.Enabled || menge == 0)
			{
				Weiter();
				return;
			}

			Lagerschablone lagerschablone = null;
			ServiceResult result = LagerProxy.Try(q => q.GetLagerschabloneAusKonfig("UMBUCHUNG", out lagerschablone));
			if (result.ResultOK)
			{
				Lagerbewegung lagerbewegung;
				string snid = oSeriennummerHelper.oSeriennummer == null ? "" : oSeriennummerHelper.oSeriennummer.Snid;
				result = LagerProxy.Try(q => q.CreateLagerbuchung(oArtikelHelper.oArtikel.Artid, "", snid, Convert.ToDecimal(menge), true,
					von.Depotid, von.Stplid, nach.Depotid, nach.Stplid, lagerschablone.Lagerschabid, "", "",
					KontrolleVerfuegbarkeit.Pruefen, true, Common.ConvertUserContext<UserContext>(Common.Settings.oUserContext), out lagerbewegung));
			}
			if (!result.ResultOK)
			{
				laInfo.Text = Common.GetErrorFromServiceResult(result, language);
				return;
			}

			InitForm();
			if (!isUmbuchungStellplatzNachFuerNaechsteBuchungLeeren)
			{
				SetStellplatz(oStellplatzNachHelper, edStellplatzNach, nach);
			}
			laInfo.Text = ACSText.UmbuchungGespeichert;
		}
	}

	public class fACSUmbuchenAusgang : fACSUmbuchenIntern
	{
		public fACSUmbuchenAusgang()
		{
			nachTransit = true;
		}
	}

	public class fACSUmbuchenEingang : fACSUmbuchenIntern
	{
		public fACSUmbuchenEingang()
		{
			vonTransit = true;
		}
	}

	public class fACSUmbuchung : fACSUmbuchenIntern { }
}

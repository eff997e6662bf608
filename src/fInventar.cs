/*
 * Records stock-take postings against an inventory chosen by typed, scanned or picked code. The
 * user then enters date, article, serial number, storage location and quantity, in that order.
 * Pressing Enter in a field runs SetButtonState and then CheckDataSetFocus, which moves focus to
 * the first input still missing and shows a hint in laInfo. The loaded inventory in oLagerinventar
 * and the article and location held by the two helpers are the state every check reads. Save
 * repeats the same checks before it calls InventurProxy, and after a successful save it clears
 * only the per-article fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pocket.ACS.Radix;
using Pocket.ACS.Radix.InventurNS;
using System.Linq;

namespace PocketStandard
{
	/// <summary>
	/// Zusammenfassung für fInventur.
	/// </summary>
	public class fInventar : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null until a code lookup succeeds; InitForm resets it, and a failed lookup sets it back
		/// to null.
		/// </summary>
		IvLagerinventar oLagerinventar;
		ArtikelHelper oArtikelHelper;
		StellplatzHelper oStellplatzHelper;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DateTimePicker edDatum;
		private System.Windows.Forms.Label laDatum;
		private System.Windows.Forms.TextBox edInventarkode;
		private System.Windows.Forms.Label laKode;
		private System.Windows.Forms.TextBox edStellplatz;
    private System.Windows.Forms.Button btSpeichern;
    private System.Windows.Forms.Label laMenge;
    private System.Windows.Forms.Label laStellplatz;
    private System.Windows.Forms.TextBox edArtikel;
    private System.Windows.Forms.Label laArtikel;
    private System.Windows.Forms.Button btAbbrechen;
    private System.Windows.Forms.Label laSeriennummer;
    private System.Windows.Forms.TextBox edSeriennummer;
    private System.Windows.Forms.TextBox laInfo;
    private System.Windows.Forms.TextBox edMasseinheit;
    private System.Windows.Forms.TextBox edMenge;
    private ComboBox edInventarkodes;

		public fInventar()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			Pocket.ACS.Radix.Common.SetFormSize(this);
			
			// The helper resolves the text in edArtikel, fills edMasseinheit and writes its
			// messages to laInfo; its oArtikel stays null until a lookup succeeds.
			oArtikelHelper = new ArtikelHelper(edArtikel, ArtikelHelper.ArtikelEditTextart.ArtikelNrEanBarcodeEpc, null, edMasseinheit, ArtikelHelper.Masseinheitart.ArtikelMasseinheit, PocketStandardTechnik.Settings.Language, laInfo);
			oStellplatzHelper = new StellplatzHelper(edStellplatz, laInfo, PocketStandardTechnik.Settings.Language);
		}

		private void fInventar_Load(object sender, System.EventArgs e)
		{
			// Designer captions are replaced here with texts from ACSText.
			this.Text = ACSText.Inventar;
			laKode.Text = ACSText.Kode;
			laDatum.Text = ACSText.Datum;
			laArtikel.Text = ACSText.Artikel;
			laStellplatz.Text = ACSText.Stellplatz;
			laSeriennummer.Text = ACSText.Seriennummer;
			laMenge.Text = ACSText.Menge;
			btAbbrechen.Text = ACSText.Cancel;
			btSpeichern.Text = ACSText.Speichern;

			InitForm();
		}

		/// <summary>
		/// oLagerinventar must be null before VorschlagDatum runs, so the proposed date falls back
		/// to today.
		/// </summary>
		private void InitForm()
    {
			oLagerinventar = null;

			VorschlagDatum();
			InitInventarKodes();
			InitInventarbew();
    }

		private void InitInventarKodes()
		{
      IvLagerinventar[] liInventar = null;
      edInventarkodes.Items.Clear();
      // If the call fails or returns no codes, the combo stays empty, and a code can still be
      // typed into edInventarkode.
      ServiceResult Erg = InventurProxy.Try(q => q.GetLagerinventarkodes(null, ref liInventar));
			if (Erg.ResultOK && liInventar != null && liInventar.Any())
			{
				foreach (IvLagerinventar lv in liInventar)
				{
					edInventarkodes.Items.Add(lv.Lagerinvkode.Trim());
				}
			}
		}
		
		private void InitInventarbew()
		{
			oArtikelHelper.Clear();
			oStellplatzHelper.Clear();
			edSeriennummer.Text = "";
			// The quantity starts at 0, which CheckDataSetFocus treats as not yet entered.
			edMenge.Text = 0.ToString("g");
			edMasseinheit.Text = "";

			SetButtonState();
			CheckDataSetFocus();
		}

		private void SetButtonState()
		{
			// Saving needs a loaded inventory and a known article. A serial number is also
			// required unless Artseriennummer is 0, and a storage location unless the depot's
			// Depotsummejestellplatz is 0.
			btSpeichern.Enabled 
				= oLagerinventar != null
					&& oArtikelHelper.oArtikel != null

				&& (  oArtikelHelper.oArtikel.Artseriennummer == 0 
					|| !string.IsNullOrEmpty(edSeriennummer.Text.Trim()) 
				   )
				&& (   oLagerinventar.Depot.Depotsummejestellplatz == 0 
					|| oStellplatzHelper.oStellplatz != null 
				   );

			if (oArtikelHelper.oArtikel != null)
			{
				// Serial numbers can be entered only for articles that carry one; while no article
				// is loaded the field stays open.
				ControlEnableDisable(edSeriennummer, oArtikelHelper.oArtikel.Artseriennummer == 1);
			}
			else
			{
				ControlEnableDisable(edSeriennummer, true);
			}
			if (oLagerinventar != null && oLagerinventar.Depot != null)
			{
				ControlEnableDisable(edStellplatz, oLagerinventar.Depot.Depotsummejestellplatz == 1);
			}
			else
			{
				ControlEnableDisable(edStellplatz, false);
			}
		}

		/// <summary>
		/// A disabled box also gets the InactiveBorder colour, so locked fields look like the
		/// read-only unit box.
		/// </summary>
		private void ControlEnableDisable(TextBox oTextBox, bool Enable)
		{
			oTextBox.Enabled = Enable;
			if (Enable)
			{
				oTextBox.BackColor = System.Drawing.SystemColors.Window;
			}
			else
			{
				oTextBox.BackColor = System.Drawing.SystemColors.InactiveBorder;
			}
		}

		/// <summary>
		/// The checks run in a fixed order and stop at the first gap. For example, with an
		/// inventory loaded, a valid date, an article with Artseriennummer 1 and an empty serial
		/// box, it shows ScanSeriennummer and focuses edSeriennummer.
		/// </summary>
		private void CheckDataSetFocus()
		{
			if (oLagerinventar == null)
			{
				laInfo.Text = ACSText.InventarKodeEingeben;
				edInventarkode.Text = "";
				edInventarkode.Focus();
			}
			else
        if (oLagerinventar.Lagerinvdatumvon > edDatum.Value || oLagerinventar.Lagerinvdatumbis < edDatum.Value)
      {
        // The date must lie within Lagerinvdatumvon to Lagerinvdatumbis, both ends included.
        laInfo.Text = PocketStandardTechnikText.DatumUngueltig;
        edDatum.Focus();
      }
      else
			if (oArtikelHelper.oArtikel == null)
			{
				laInfo.Text = ACSText.ScanArtikel;
				oArtikelHelper.Clear();
				edSeriennummer.Text = "";
				edArtikel.Focus();
			}
			else
				if (oArtikelHelper.oArtikel.Artseriennummer == 1 && string.IsNullOrEmpty(edSeriennummer.Text.Trim()))
			{
				laInfo.Text = ACSText.ScanSeriennummer;
				edSeriennummer.Focus();
			}
			else
				if (oLagerinventar.Depot.Depotsummejestellplatz == 1 && oStellplatzHelper.oStellplatz == null)
			{
				laInfo.Text = PocketStandardTechnikText.StellplatzEingeben;
				oStellplatzHelper.Clear();
				edStellplatz.Focus();
			}
			else
				if (GetMenge() == 0)
			{
				laInfo.Text = ACSText.MengeEingeben;
				edMenge.Text = 0.ToString("g");
				edMenge.Focus();
			}
			else
			{
				laInfo.Text = "";
				btSpeichern.Focus();
			}
		}

		private double GetMenge()
		{
			// The text is parsed with the configured decimal separator, and a result of 0 is
			// treated as no quantity.
			return Pocket.ACS.Radix.Common.ConvertToMitTrenner(edMenge.Text, 3, PocketStandardTechnik.Settings.Dezimaltrennzeichen);
		}

		private void edInventarkode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				ScanInventarkode();
			}
		}

		private void ScanInventarkode()
		{
			if (string.IsNullOrEmpty(edInventarkode.Text.Trim()))
			{
				SetButtonState();
				CheckDataSetFocus();
				return;
			}
			// Clearing the combo selection lets the same code be picked again later; the handler
			// ignores index -1.
			edInventarkodes.SelectedIndex = -1;
			string ErrMsg = "";
			// The code is uppercased before lookup. A null result reports ErrMsg, and a result
			// with a non-empty Error is discarded the same way.
			oLagerinventar = InventurProxy.TryGeneric(q => q.GetLagerinventarFromScan(edInventarkode.Text.ToUpper()), ref ErrMsg);
			if (oLagerinventar == null)
			{
				laInfo.Text = ErrMsg;
				edInventarkode.Text = "";
			}
			else
				if (!string.IsNullOrEmpty(oLagerinventar.Error))
			{
				laInfo.Text = oLagerinventar.Error;
				edInventarkode.Text = "";
				oLagerinventar = null;
			}
			else
			{
				// The box then shows the trimmed code as returned, not the raw scan.
				edInventarkode.Text = oLagerinventar.Lagerinvkode.Trim();

				// A new inventory brings a new valid date range, so the date is proposed again
				// before the entry fields are cleared.
				VorschlagDatum();
				InitInventarbew();
			}
		}
		
		private void VorschlagDatum()
		{
			DateTime dat = DateTime.Today;
			if (oLagerinventar != null)
			{
				// If today lies outside the range, the range start is used; otherwise today is
				// kept.
				if (dat < oLagerinventar.Lagerinvdatumvon || dat > oLagerinventar.Lagerinvdatumbis)
				{
					dat = oLagerinventar.Lagerinvdatumvon;
				}
			}
			edDatum.Value = dat;
		}
		
		private void edDatum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				SetButtonState();
				CheckDataSetFocus();
			}
		}

		private void edArtikel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				laInfo.Text = "";
				if (!string.IsNullOrEmpty(edArtikel.Text.Trim()))
				{
					// On a failed lookup the method returns before the button and focus are
					// refreshed.
					if (!oArtikelHelper.ExecuteArtikelSeriennummer())
					{
						return;	// set Focus on AdArtikel
					}
					// A serial number found in an EAN128 scan is copied only for articles that
					// track serial numbers, which saves a second scan.
					if (oArtikelHelper.oArtikel.Artseriennummer == 1
						&& !string.IsNullOrEmpty(oArtikelHelper.SNFromScanEAN128)
						)
					{
						edSeriennummer.Text = oArtikelHelper.SNFromScanEAN128;
					}
				}
				SetButtonState();
				CheckDataSetFocus();
			}
		}

    private void edStellplatz_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        laInfo.Text = "";

        // When the depot is null, the location lookup is skipped and the checks run anyway.
        if (oLagerinventar.Depot != null && !oStellplatzHelper.Execute(oLagerinventar.Depot.Depotid))
        {
          return;   // set Focus on StellplatzHelper
        }
        SetButtonState();
				CheckDataSetFocus();
      }
    }

    private void edSeriennummer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
				SetButtonState();
				CheckDataSetFocus();
			}
	}

    private void edMenge_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Enter in the quantity box saves directly, without the button; HandleNumKeyPress handles
      // all other keys.
      if (e.KeyChar == '\r')
      {
				Save();
			}
			else
			{
				Pocket.ACS.Radix.Common.HandleNumKeyPress(sender, e);
			}
		}

		private void btSpeichern_Click(object sender, System.EventArgs e)
		{
			Save();	
		}

		private void Save()
		{
			double Menge = GetMenge();
			// These are the conditions CheckDataSetFocus walks through, so a save started by Enter
			// cannot skip a missing input.
			if (oLagerinventar == null
				|| edDatum .Value < oLagerinventar.Lagerinvdatumvon || edDatum.Value > oLagerinventar.Lagerinvdatumbis
				|| oArtikelHelper.oArtikel == null 
				|| (oArtikelHelper.oArtikel.Artseriennummer == 1 && string.IsNullOrEmpty(edSeriennummer.Text.Trim()))
				|| (oLagerinventar.Depot.Depotsummejestellplatz == 1 && oStellplatzHelper.oStellplatz == null)
				|| Menge == 0)
			{
				SetButtonState();
				CheckDataSetFocus();
				return;
			}

			// With no location chosen, an empty id is sent.
			string StplID = "";
			if (oStellplatzHelper.oStellplatz != null)
			{
				StplID = oStellplatzHelper.oStellplatz.Stplid;
			}
			// The serial number is sent uppercased and trimmed, and the quantity as a decimal,
			// together with the user context from the settings.
			ServiceResult Erg = InventurProxy.Try(q => q.CreateLagerinventarbewegungWithUserContext(oLagerinventar.Lagerinvid, 
				edDatum.Value,
				true, // WithPosnr,
				oArtikelHelper.oArtikel.Artid,
				"",
				edSeriennummer.Text.ToUpper().Trim(),
				StplID,
				Convert.ToDecimal(Menge),
				true, // doCommit,
				Pocket.ACS.Radix.Common.ConvertUserContext<UserContext>(PocketStandardTechnik.Settings.oUserContext)));
			
			// On success the inventory and date are kept for the next article; on failure the
			// service error is shown in laInfo and all inputs stay as they are.
			if (Erg.ResultOK)
			{
				MessageBox.Show(PocketStandardTechnikText.DatenGespeichert, ACSText.Inventar, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				InitInventarbew();
			}
			else
				laInfo.Text = Pocket.ACS.Radix.Common.GetErrorFromServiceResult(Erg, PocketStandardTechnik.Settings.Language);
    }

		private void btAbbrechen_Click(object sender, System.EventArgs e)
    {
      // Cancel sets the dialog result before closing, so the caller sees it was cancelled.
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Selecting all on focus lets the next scan or keystroke replace the old content.
    /// </summary>
    private void edTextbox_GotFocus(object sender, System.EventArgs e)
    {
      (sender as TextBox).SelectAll();
    }

		private void edInventarkodes_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (edInventarkodes.SelectedIndex >= 0)
			{
				// Picking a code from the list copies it into the code box and runs the same
				// lookup as a scan.
				edInventarkode.Text = (string)edInventarkodes.SelectedItem;
				ScanInventarkode();
			}
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are disposed when disposing is true; the base class is
			// always called.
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
		
		#region Windows Form-Designer generated code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fInventar));
			this.edDatum = new System.Windows.Forms.DateTimePicker();
			this.laDatum = new System.Windows.Forms.Label();
			this.edInventarkode = new System.Windows.Forms.TextBox();
			this.laKode = new System.Windows.Forms.Label();
			this.edStellplatz = new System.Windows.Forms.TextBox();
			this.btSpeichern = new System.Windows.Forms.Button();
			this.laMenge = new System.Windows.Forms.Label();
			this.laStellplatz = new System.Windows.Forms.Label();
			this.edArtikel = new System.Windows.Forms.TextBox();
			this.laArtikel = new System.Windows.Forms.Label();
			this.btAbbrechen = new System.Windows.Forms.Button();
			this.laSeriennummer = new System.Windows.Forms.Label();
			this.edSeriennummer = new System.Windows.Forms.TextBox();
			this.laInfo = new System.Windows.Forms.TextBox();
			this.edMasseinheit = new System.Windows.Forms.TextBox();
			this.edMenge = new System.Windows.Forms.TextBox();
			this.edInventarkodes = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// edDatum
			// 
			this.edDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.edDatum.Location = new System.Drawing.Point(70, 30);
			this.edDatum.Name = "edDatum";
			this.edDatum.Size = new System.Drawing.Size(108, 24);
			this.edDatum.TabIndex = 20;
			this.edDatum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edDatum_KeyPress);
			// 
			// laDatum
			// 
			this.laDatum.Location = new System.Drawing.Point(3, 33);
			this.laDatum.Name = "laDatum";
			this.laDatum.Size = new System.Drawing.Size(60, 18);
			this.laDatum.Text = "Datum";
			// 
			// edInventarkode
			// 
			this.edInventarkode.Location = new System.Drawing.Point(70, 3);
			this.edInventarkode.Name = "edInventarkode";
			this.edInventarkode.Size = new System.Drawing.Size(69, 23);
			this.edInventarkode.TabIndex = 10;
			this.edInventarkode.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
			this.edInventarkode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edInventarkode_KeyPress);
			// 
			// laKode
			// 
			this.laKode.Location = new System.Drawing.Point(3, 6);
			this.laKode.Name = "laKode";
			this.laKode.Size = new System.Drawing.Size(60, 18);
			this.laKode.Text = "Kode";
			// 
			// edStellplatz
			// 
			this.edStellplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edStellplatz.Location = new System.Drawing.Point(70, 112);
			this.edStellplatz.Name = "edStellplatz";
			this.edStellplatz.Size = new System.Drawing.Size(563, 23);
			this.edStellplatz.TabIndex = 50;
			this.edStellplatz.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
			this.edStellplatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edStellplatz_KeyPress);
			// 
			// btSpeichern
			// 
			this.btSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btSpeichern.Location = new System.Drawing.Point(3, 388);
			this.btSpeichern.Name = "btSpeichern";
			this.btSpeichern.Size = new System.Drawing.Size(130, 38);
			this.btSpeichern.TabIndex = 80;
			this.btSpeichern.Text = "Speichern";
			this.btSpeichern.Click += new System.EventHandler(this.btSpeichern_Click);
			// 
			// laMenge
			// 
			this.laMenge.Location = new System.Drawing.Point(3, 142);
			this.laMenge.Name = "laMenge";
			this.laMenge.Size = new System.Drawing.Size(60, 18);
			this.laMenge.Text = "Menge";
			// 
			// laStellplatz
			// 
			this.laStellplatz.Location = new System.Drawing.Point(3, 115);
			this.laStellplatz.Name = "laStellplatz";
			this.laStellplatz.Size = new System.Drawing.Size(60, 18);
			this.laStellplatz.Text = "Stellplatz";
			// 
			// edArtikel
			// 
			this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edArtikel.Location = new System.Drawing.Point(70, 58);
			this.edArtikel.Name = "edArtikel";
			this.edArtikel.Size = new System.Drawing.Size(563, 23);
			this.edArtikel.TabIndex = 30;
			this.edArtikel.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
			this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
			// 
			// laArtikel
			// 
			this.laArtikel.Location = new System.Drawing.Point(3, 61);
			this.laArtikel.Name = "laArtikel";
			this.laArtikel.Size = new System.Drawing.Size(60, 18);
			this.laArtikel.Text = "Artikel";
			// 
			// btAbbrechen
			// 
			this.btAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btAbbrechen.Location = new System.Drawing.Point(140, 388);
			this.btAbbrechen.Name = "btAbbrechen";
			this.btAbbrechen.Size = new System.Drawing.Size(495, 38);
			this.btAbbrechen.TabIndex = 90;
			this.btAbbrechen.Text = "Abbrechen";
			this.btAbbrechen.Click += new System.EventHandler(this.btAbbrechen_Click);
			// 
			// laSeriennummer
			// 
			this.laSeriennummer.Location = new System.Drawing.Point(3, 88);
			this.laSeriennummer.Name = "laSeriennummer";
			this.laSeriennummer.Size = new System.Drawing.Size(60, 18);
			this.laSeriennummer.Text = "Seriennummer";
			// 
			// edSeriennummer
			// 
			this.edSeriennummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edSeriennummer.Location = new System.Drawing.Point(70, 85);
			this.edSeriennummer.MaxLength = 30;
			this.edSeriennummer.Name = "edSeriennummer";
			this.edSeriennummer.Size = new System.Drawing.Size(563, 23);
			this.edSeriennummer.TabIndex = 40;
			this.edSeriennummer.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
			this.edSeriennummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edSeriennummer_KeyPress);
			// 
			// laInfo
			// 
			this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.laInfo.BackColor = System.Drawing.SystemColors.Info;
			this.laInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.laInfo.Location = new System.Drawing.Point(3, 432);
			this.laInfo.Name = "laInfo";
			this.laInfo.ReadOnly = true;
			this.laInfo.Size = new System.Drawing.Size(632, 19);
			this.laInfo.TabIndex = 100;
			this.laInfo.TabStop = false;
			// 
			// edMasseinheit
			// 
			this.edMasseinheit.AcceptsReturn = true;
			this.edMasseinheit.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.edMasseinheit.Location = new System.Drawing.Point(142, 139);
			this.edMasseinheit.Name = "edMasseinheit";
			this.edMasseinheit.ReadOnly = true;
			this.edMasseinheit.Size = new System.Drawing.Size(55, 23);
			this.edMasseinheit.TabIndex = 70;
			this.edMasseinheit.TabStop = false;
			// 
			// edMenge
			// 
			this.edMenge.Location = new System.Drawing.Point(70, 139);
			this.edMenge.Name = "edMenge";
			this.edMenge.Size = new System.Drawing.Size(69, 23);
			this.edMenge.TabIndex = 60;
			this.edMenge.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
			this.edMenge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edMenge_KeyPress);
			// 
			// edInventarkodes
			// 
			this.edInventarkodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.edInventarkodes.Location = new System.Drawing.Point(145, 3);
			this.edInventarkodes.Name = "edInventarkodes";
			this.edInventarkodes.Size = new System.Drawing.Size(488, 23);
			this.edInventarkodes.TabIndex = 15;
			this.edInventarkodes.TabStop = false;
			this.edInventarkodes.SelectedIndexChanged += new System.EventHandler(this.edInventarkodes_SelectedIndexChanged);
			// 
			// fInventar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.Add(this.edInventarkodes);
			this.Controls.Add(this.edMasseinheit);
			this.Controls.Add(this.edMenge);
			this.Controls.Add(this.laInfo);
			this.Controls.Add(this.edSeriennummer);
			this.Controls.Add(this.laSeriennummer);
			this.Controls.Add(this.edDatum);
			this.Controls.Add(this.laDatum);
			this.Controls.Add(this.edInventarkode);
			this.Controls.Add(this.laKode);
			this.Controls.Add(this.edStellplatz);
			this.Controls.Add(this.btSpeichern);
			this.Controls.Add(this.laMenge);
			this.Controls.Add(this.laStellplatz);
			this.Controls.Add(this.edArtikel);
			this.Controls.Add(this.laArtikel);
			this.Controls.Add(this.btAbbrechen);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fInventar";
			this.Text = "Inventar";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fInventar_Load);
			this.ResumeLayout(false);

		}
		#endregion
    
	}
}

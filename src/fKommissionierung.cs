/*
 * Drives a handheld picking screen for a loading list, moving from the list to an article, serial
 * number, storage location and quantity, and finally posting the picked amounts to the sales
 * service. Scanning or choosing a list loads its positions, sorts them and shows the first open
 * one. Each Enter key in an input field runs a validation helper and then re-evaluates the whole
 * screen. SetButtonState and CheckDataSetFocus are called after almost every step; together they
 * decide which button is active and which field gets focus next. A save updates the local picked
 * counters and moves on, and the finish button delivers the list after any differences are
 * confirmed.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using Pocket.ACS.Radix;
using Pocket.ACS.Radix.VerkaufNS;
using System.Linq;

namespace PocketStandard
{
	/// <summary>
	/// Keeps the loaded list, the current position and the scan helpers in fields so that every key
	/// and click handler works on the same shared state.
	/// </summary>
	public class fKommissionierung : System.Windows.Forms.Form
	{
        /// <summary>
        /// Designer container, disposed together with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btSpeichernBewegung;
        private System.Windows.Forms.TextBox edVkMenge;
        private System.Windows.Forms.Label laMenge;
        private System.Windows.Forms.Button btBeenden;
        private System.Windows.Forms.TextBox edArtikel;
        private System.Windows.Forms.Label laArtikel;
        private System.Windows.Forms.TextBox edLadeliste;
        private System.Windows.Forms.Label laLadeliste;
        private System.Windows.Forms.TextBox edStellplatz;
        private System.Windows.Forms.Label laStellplatz;
        private System.Windows.Forms.Button btAbschliessen;
        private System.Windows.Forms.TextBox edSeriennummer;
        private System.Windows.Forms.Label laSeriennummer;
        private System.Windows.Forms.TextBox edStellplatzToScan;
        private System.Windows.Forms.TextBox edArtikelToScan;
        private System.Windows.Forms.TextBox edVkMasseinheit;
        private System.Windows.Forms.TextBox edArtikelBeschrToScan;
        private System.Windows.Forms.Button btNext;
        private System.Windows.Forms.TextBox laInfo;
        private System.Windows.Forms.TextBox edVkMengeKommisioniert;
        private System.Windows.Forms.Label laKommistioniert;
        private System.Windows.Forms.TextBox edVkMengeZuKommissionieren;
        private System.Windows.Forms.Label laMengeZuKommisionieren;
        private System.Windows.Forms.Button btAuswahlLadeliste;

        /// <summary>
        /// Loaded list; null means no list is active, and CheckDataSetFocus then asks for a list
        /// scan first.
        /// </summary>
        VkLadeliste oLadeliste = null;
        /// <summary>
        /// Position currently shown as the picking target; null when the end of the list is reached
        /// or no position matches the scanned article.
        /// </summary>
        VkLadelistePosition oLadelisteposition = null;
        /// <summary>
        /// Sorted working copy of the list positions; iPosIndexReaded indexes into it.
        /// </summary>
        List<VkLadelistePosition> liLadelistenpositionen = null;
        ArtikelHelper oArtikelHelper = null;
        StellplatzHelper oStellplatzHelper = null;
        SeriennummerHelper oSeriennummerHelper = null;
        
        /// <summary>
        /// Index of the shown position; a value equal to the count means past the last position,
        /// which InitBew shows as the end marker.
        /// </summary>
        int iPosIndexReaded = 0;

        /// <summary>
        /// The helpers are bound to their input boxes and share laInfo, so their messages and this
        /// form's prompts appear in the same info line.
        /// </summary>
        public fKommissionierung()
		{
			InitializeComponent();

            Common.SetFormSize(this);

            oArtikelHelper = new ArtikelHelper(edArtikel, ArtikelHelper.ArtikelEditTextart.ArtKode, null, null, ArtikelHelper.Masseinheitart.Lagermasseinheit, PocketStandardTechnik.Settings.Language, laInfo);
            oStellplatzHelper = new StellplatzHelper(edStellplatz, laInfo, PocketStandardTechnik.Settings.Language);
            oSeriennummerHelper = new SeriennummerHelper(edSeriennummer, laInfo, PocketStandardTechnik.Settings.Language);
        }

        /// <summary>
        /// Releases the designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout code; tab indexes give the intended scan order of list, article, serial
        /// number, storage location and quantity, and the read-only grey boxes show the target
        /// values of the current position.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fKommissionierung));
            this.btSpeichernBewegung = new System.Windows.Forms.Button();
            this.edVkMenge = new System.Windows.Forms.TextBox();
            this.laMenge = new System.Windows.Forms.Label();
            this.btBeenden = new System.Windows.Forms.Button();
            this.edArtikel = new System.Windows.Forms.TextBox();
            this.laArtikel = new System.Windows.Forms.Label();
            this.edLadeliste = new System.Windows.Forms.TextBox();
            this.laLadeliste = new System.Windows.Forms.Label();
            this.edStellplatz = new System.Windows.Forms.TextBox();
            this.laStellplatz = new System.Windows.Forms.Label();
            this.btAbschliessen = new System.Windows.Forms.Button();
            this.edSeriennummer = new System.Windows.Forms.TextBox();
            this.laSeriennummer = new System.Windows.Forms.Label();
            this.edStellplatzToScan = new System.Windows.Forms.TextBox();
            this.edArtikelToScan = new System.Windows.Forms.TextBox();
            this.edVkMasseinheit = new System.Windows.Forms.TextBox();
            this.edArtikelBeschrToScan = new System.Windows.Forms.TextBox();
            this.btNext = new System.Windows.Forms.Button();
            this.laInfo = new System.Windows.Forms.TextBox();
            this.edVkMengeKommisioniert = new System.Windows.Forms.TextBox();
            this.laKommistioniert = new System.Windows.Forms.Label();
            this.edVkMengeZuKommissionieren = new System.Windows.Forms.TextBox();
            this.laMengeZuKommisionieren = new System.Windows.Forms.Label();
            this.btAuswahlLadeliste = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btSpeichernBewegung
            // 
            this.btSpeichernBewegung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btSpeichernBewegung.Location = new System.Drawing.Point(167, 172);
            this.btSpeichernBewegung.Name = "btSpeichernBewegung";
            this.btSpeichernBewegung.Size = new System.Drawing.Size(468, 22);
            this.btSpeichernBewegung.TabIndex = 150;
            this.btSpeichernBewegung.Text = "Speichern Bewegung";
            this.btSpeichernBewegung.Click += new System.EventHandler(this.btSpeichernBewegung_Click);
            // 
            // edVkMenge
            // 
            this.edVkMenge.AcceptsReturn = true;
            this.edVkMenge.Location = new System.Drawing.Point(98, 171);
            this.edVkMenge.Name = "edVkMenge";
            this.edVkMenge.Size = new System.Drawing.Size(63, 23);
            this.edVkMenge.TabIndex = 140;
            this.edVkMenge.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
            this.edVkMenge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edMenge_KeyPress);
            // 
            // laMenge
            // 
            this.laMenge.Location = new System.Drawing.Point(3, 172);
            this.laMenge.Name = "laMenge";
            this.laMenge.Size = new System.Drawing.Size(52, 18);
            this.laMenge.Text = "Menge";
            // 
            // btBeenden
            // 
            this.btBeenden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btBeenden.Location = new System.Drawing.Point(140, 388);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new System.Drawing.Size(495, 38);
            this.btBeenden.TabIndex = 170;
            this.btBeenden.Text = "Beenden";
            this.btBeenden.Click += new System.EventHandler(this.btBeenden_Click);
            // 
            // edArtikel
            // 
            this.edArtikel.AcceptsReturn = true;
            this.edArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edArtikel.Location = new System.Drawing.Point(75, 27);
            this.edArtikel.Name = "edArtikel";
            this.edArtikel.Size = new System.Drawing.Size(531, 23);
            this.edArtikel.TabIndex = 40;
            this.edArtikel.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
            this.edArtikel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edArtikel_KeyPress);
            // 
            // laArtikel
            // 
            this.laArtikel.Location = new System.Drawing.Point(3, 30);
            this.laArtikel.Name = "laArtikel";
            this.laArtikel.Size = new System.Drawing.Size(52, 18);
            this.laArtikel.Text = "Artikel";
            // 
            // edLadeliste
            // 
            this.edLadeliste.AcceptsReturn = true;
            this.edLadeliste.Location = new System.Drawing.Point(75, 3);
            this.edLadeliste.Name = "edLadeliste";
            this.edLadeliste.Size = new System.Drawing.Size(69, 23);
            this.edLadeliste.TabIndex = 10;
            this.edLadeliste.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
            this.edLadeliste.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edLadeliste_KeyPress);
            // 
            // laLadeliste
            // 
            this.laLadeliste.Location = new System.Drawing.Point(3, 6);
            this.laLadeliste.Name = "laLadeliste";
            this.laLadeliste.Size = new System.Drawing.Size(73, 18);
            this.laLadeliste.Text = "Ladeliste";
            // 
            // edStellplatz
            // 
            this.edStellplatz.AcceptsReturn = true;
            this.edStellplatz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edStellplatz.Location = new System.Drawing.Point(150, 123);
            this.edStellplatz.Name = "edStellplatz";
            this.edStellplatz.Size = new System.Drawing.Size(485, 23);
            this.edStellplatz.TabIndex = 90;
            this.edStellplatz.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
            this.edStellplatz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edStellplatz_KeyPress);
            // 
            // laStellplatz
            // 
            this.laStellplatz.Location = new System.Drawing.Point(3, 126);
            this.laStellplatz.Name = "laStellplatz";
            this.laStellplatz.Size = new System.Drawing.Size(60, 18);
            this.laStellplatz.Text = "Stellplatz";
            // 
            // btAbschliessen
            // 
            this.btAbschliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAbschliessen.Location = new System.Drawing.Point(3, 388);
            this.btAbschliessen.Name = "btAbschliessen";
            this.btAbschliessen.Size = new System.Drawing.Size(130, 38);
            this.btAbschliessen.TabIndex = 160;
            this.btAbschliessen.Text = "Abschließen";
            this.btAbschliessen.Click += new System.EventHandler(this.btAbschliessen_Click);
            // 
            // edSeriennummer
            // 
            this.edSeriennummer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edSeriennummer.Location = new System.Drawing.Point(75, 99);
            this.edSeriennummer.Name = "edSeriennummer";
            this.edSeriennummer.Size = new System.Drawing.Size(560, 23);
            this.edSeriennummer.TabIndex = 70;
            this.edSeriennummer.GotFocus += new System.EventHandler(this.edTextbox_GotFocus);
            this.edSeriennummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edSeriennummer_KeyPress);
            // 
            // laSeriennummer
            // 
            this.laSeriennummer.Location = new System.Drawing.Point(3, 101);
            this.laSeriennummer.Name = "laSeriennummer";
            this.laSeriennummer.Size = new System.Drawing.Size(63, 16);
            this.laSeriennummer.Text = "Seriennr.";
            // 
            // edStellplatzToScan
            // 
            this.edStellplatzToScan.AcceptsReturn = true;
            this.edStellplatzToScan.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.edStellplatzToScan.Location = new System.Drawing.Point(75, 123);
            this.edStellplatzToScan.Name = "edStellplatzToScan";
            this.edStellplatzToScan.ReadOnly = true;
            this.edStellplatzToScan.Size = new System.Drawing.Size(69, 23);
            this.edStellplatzToScan.TabIndex = 80;
            this.edStellplatzToScan.TabStop = false;
            // 
            // edArtikelToScan
            // 
            this.edArtikelToScan.AcceptsReturn = true;
            this.edArtikelToScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edArtikelToScan.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.edArtikelToScan.Location = new System.Drawing.Point(3, 51);
            this.edArtikelToScan.Name = "edArtikelToScan";
            this.edArtikelToScan.ReadOnly = true;
            this.edArtikelToScan.Size = new System.Drawing.Size(632, 23);
            this.edArtikelToScan.TabIndex = 30;
            this.edArtikelToScan.TabStop = false;
            // 
            // edVkMasseinheit
            // 
            this.edVkMasseinheit.AcceptsReturn = true;
            this.edVkMasseinheit.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.edVkMasseinheit.Location = new System.Drawing.Point(54, 171);
            this.edVkMasseinheit.Name = "edVkMasseinheit";
            this.edVkMasseinheit.ReadOnly = true;
            this.edVkMasseinheit.Size = new System.Drawing.Size(41, 23);
            this.edVkMasseinheit.TabIndex = 130;
            this.edVkMasseinheit.TabStop = false;
            // 
            // edArtikelBeschrToScan
            // 
            this.edArtikelBeschrToScan.AcceptsReturn = true;
            this.edArtikelBeschrToScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edArtikelBeschrToScan.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.edArtikelBeschrToScan.Location = new System.Drawing.Point(3, 75);
            this.edArtikelBeschrToScan.Name = "edArtikelBeschrToScan";
            this.edArtikelBeschrToScan.ReadOnly = true;
            this.edArtikelBeschrToScan.Size = new System.Drawing.Size(632, 23);
            this.edArtikelBeschrToScan.TabIndex = 60;
            this.edArtikelBeschrToScan.TabStop = false;
            // 
            // btNext
            // 
            this.btNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btNext.Location = new System.Drawing.Point(612, 27);
            this.btNext.Name = "btNext";
            this.btNext.Size = new System.Drawing.Size(23, 23);
            this.btNext.TabIndex = 50;
            this.btNext.Text = "N";
            this.btNext.Click += new System.EventHandler(this.btNext_Click);
            // 
            // laInfo
            // 
            this.laInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.laInfo.BackColor = System.Drawing.SystemColors.Info;
            this.laInfo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.laInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.laInfo.Location = new System.Drawing.Point(3, 432);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new System.Drawing.Size(632, 19);
            this.laInfo.TabIndex = 180;
            this.laInfo.TabStop = false;
            // 
            // edVkMengeKommisioniert
            // 
            this.edVkMengeKommisioniert.AcceptsReturn = true;
            this.edVkMengeKommisioniert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edVkMengeKommisioniert.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.edVkMengeKommisioniert.Location = new System.Drawing.Point(193, 147);
            this.edVkMengeKommisioniert.Name = "edVkMengeKommisioniert";
            this.edVkMengeKommisioniert.ReadOnly = true;
            this.edVkMengeKommisioniert.Size = new System.Drawing.Size(442, 23);
            this.edVkMengeKommisioniert.TabIndex = 110;
            this.edVkMengeKommisioniert.TabStop = false;
            // 
            // laKommistioniert
            // 
            this.laKommistioniert.Location = new System.Drawing.Point(150, 148);
            this.laKommistioniert.Name = "laKommistioniert";
            this.laKommistioniert.Size = new System.Drawing.Size(42, 18);
            this.laKommistioniert.Text = "komm.";
            // 
            // edVkMengeZuKommissionieren
            // 
            this.edVkMengeZuKommissionieren.AcceptsReturn = true;
            this.edVkMengeZuKommissionieren.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.edVkMengeZuKommissionieren.Location = new System.Drawing.Point(100, 147);
            this.edVkMengeZuKommissionieren.Name = "edVkMengeZuKommissionieren";
            this.edVkMengeZuKommissionieren.ReadOnly = true;
            this.edVkMengeZuKommissionieren.Size = new System.Drawing.Size(44, 23);
            this.edVkMengeZuKommissionieren.TabIndex = 100;
            this.edVkMengeZuKommissionieren.TabStop = false;
            // 
            // laMengeZuKommisionieren
            // 
            this.laMengeZuKommisionieren.Location = new System.Drawing.Point(3, 148);
            this.laMengeZuKommisionieren.Name = "laMengeZuKommisionieren";
            this.laMengeZuKommisionieren.Size = new System.Drawing.Size(102, 18);
            this.laMengeZuKommisionieren.Text = "Menge zu kom.";
            // 
            // btAuswahlLadeliste
            // 
            this.btAuswahlLadeliste.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btAuswahlLadeliste.Location = new System.Drawing.Point(150, 3);
            this.btAuswahlLadeliste.Name = "btAuswahlLadeliste";
            this.btAuswahlLadeliste.Size = new System.Drawing.Size(485, 23);
            this.btAuswahlLadeliste.TabIndex = 20;
            this.btAuswahlLadeliste.Text = "Auswahl";
            this.btAuswahlLadeliste.Click += new System.EventHandler(this.btAuswahlLadeliste_Click);
            // 
            // fKommissionierung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.btAuswahlLadeliste);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.laKommistioniert);
            this.Controls.Add(this.edVkMengeZuKommissionieren);
            this.Controls.Add(this.laMengeZuKommisionieren);
            this.Controls.Add(this.edVkMengeKommisioniert);
            this.Controls.Add(this.btNext);
            this.Controls.Add(this.edArtikelBeschrToScan);
            this.Controls.Add(this.edVkMasseinheit);
            this.Controls.Add(this.edArtikelToScan);
            this.Controls.Add(this.edStellplatzToScan);
            this.Controls.Add(this.edSeriennummer);
            this.Controls.Add(this.laSeriennummer);
            this.Controls.Add(this.btAbschliessen);
            this.Controls.Add(this.edStellplatz);
            this.Controls.Add(this.laStellplatz);
            this.Controls.Add(this.edLadeliste);
            this.Controls.Add(this.laLadeliste);
            this.Controls.Add(this.edArtikel);
            this.Controls.Add(this.laArtikel);
            this.Controls.Add(this.btSpeichernBewegung);
            this.Controls.Add(this.edVkMenge);
            this.Controls.Add(this.laMenge);
            this.Controls.Add(this.btBeenden);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fKommissionierung";
            this.Text = "Kommisionierung";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fKommissionierung_Load);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Replaces the designer captions with localized texts before InitForm, so the first prompt
        /// appears in the configured language.
        /// </summary>
        private void fKommissionierung_Load(object sender, EventArgs e)
        {
            this.Text = PocketStandardTechnikText.Kommissionierung;

            laLadeliste.Text = PocketStandardTechnikText.Ladeliste;
            laStellplatz.Text = ACSText.Stellplatz;
            laArtikel.Text = ACSText.Artikel;
            laSeriennummer.Text = ACSText.Seriennummer;
            laMenge.Text = ACSText.Menge;
            laMengeZuKommisionieren.Text = PocketStandardTechnikText.MengeZuKommissionieren;
            laKommistioniert.Text = PocketStandardTechnikText.Kommissioniert;
            // The finish button delivers the list, so it gets the delivery caption rather than a
            // generic close text.
            btAbschliessen.Text = PocketStandardTechnikText.Ausliefern;
            btBeenden.Text = ACSText.Cancel;
            btSpeichernBewegung.Text = ACSText.Speichern;

            btAuswahlLadeliste.Text = PocketStandardTechnikText.Auswahl;

            InitForm();

        }

        #region StartBereich

        /// <summary>
        /// Resets to the no-list state; because oLadeliste is null, CheckDataSetFocus clears all
        /// inputs and focuses the list box.
        /// </summary>
        private void InitForm()
        {
            oLadeliste = null;

            liLadelistenpositionen = new List<VkLadelistePosition>();

            iPosIndexReaded = 0;
            SetButtonState();
            CheckDataSetFocus();
        }
        
        /// <summary>
        /// Clears the position and the scan inputs but keeps the loaded list and the position
        /// index, so InitBew can call it before showing the next position.
        /// </summary>
        private void Clear()
        {
            oLadelisteposition = null;

            oArtikelHelper.Clear();
            oSeriennummerHelper.Clear();
            oStellplatzHelper.Clear();

            edArtikelToScan.Text = "";
            edArtikelBeschrToScan.Text = "";
            edStellplatzToScan.Text = "";

            // Quantities reset to the text of zero, which GetVkMenge reads back as 0, so
            // CheckDataSetFocus asks for a quantity.
            edVkMengeZuKommissionieren.Text = (0).ToString("g");
            edVkMengeKommisioniert.Text = (0).ToString("g");
            edVkMenge.Text = (0).ToString("g");
            edVkMasseinheit.Text = "";
            laInfo.Text = "";
        }

        /// <summary>
        /// Shows the position at iPosIndexReaded, skipping forward past positions whose picked
        /// quantity already reaches the required one.
        /// </summary>
        private void InitBew()
        {
            Clear();
            oLadelisteposition = null;
            string ErrorText = "";
            string ErrorString = "";

            try
            {

                // Without a list nothing is shown; control falls through to the final else, which
                // only refreshes buttons and focus.
                if (oLadeliste != null && liLadelistenpositionen != null)
                {
                    // The end marker is set first and is only overwritten when an open position is
                    // found; edArtikel_KeyPress rejects scans while it is shown.
                    edArtikelToScan.Text = PocketStandardTechnikText.Ende;

                    if (liLadelistenpositionen.Any() && iPosIndexReaded < liLadelistenpositionen.Count())
                    {
                        oLadelisteposition = liLadelistenpositionen[iPosIndexReaded];

                        // Already fully picked, for example 5 of 5 sales units; the loop advances
                        // until it finds a position with less picked than required or runs past
                        // the last one.
                        if (oLadelisteposition.VkMengeErfasst >= oLadelisteposition.VkMenge)
                        {
                            bool SucheBeendet = false;
                            try
                            {
                                while (!SucheBeendet)
                                {
                                    iPosIndexReaded++;
                                    // Running past the end leaves the index equal to the count, so
                                    // the screen stays on the end marker until the user presses N.
                                    if (iPosIndexReaded >= liLadelistenpositionen.Count())
                                    {
                                        oLadelisteposition = null;
                                        SucheBeendet = true;
                                    }
                                    else
                                    {
                                        oLadelisteposition = liLadelistenpositionen[iPosIndexReaded];
                                        if (oLadelisteposition.VkMengeErfasst < oLadelisteposition.VkMenge) SucheBeendet = true;
                                    }

                                }
                            }
                            catch
                            {
                                oLadelisteposition = null;
                                SucheBeendet = true;
                            }
                        }
                        if (oLadelisteposition != null)
                        {
                            // Fills the target fields the user must match: expected storage
                            // location, article code, description, quantities in sales units and
                            // the sales unit.
                            edStellplatzToScan.Text = oLadelisteposition.Stplkode;
                            edArtikelToScan.Text = oLadelisteposition.ArtKode;
                            edArtikelBeschrToScan.Text = oLadelisteposition.ArtBeschreibung;
                            edVkMengeKommisioniert.Text = (oLadelisteposition.VkMengeErfasst).ToString("g");
                            edVkMengeZuKommissionieren.Text = (oLadelisteposition.VkMenge).ToString("g");
                            edVkMasseinheit.Text = oLadelisteposition.VkMasseinheit;
                        }
                    }
                    // On the normal path the method returns here, so the error handling below only
                    // runs after an exception or when no list is loaded.
                    SetButtonState();
                    CheckDataSetFocus();
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorText = ACSText.InternerFehler;
                ErrorString = ex.Message;
            }

            // Any internal error shows the error dialog and then ends the whole process instead of
            // leaving the screen in a partly loaded state.
            if (!String.IsNullOrEmpty(ErrorText.Trim()))
            {
                fACSError fE = new fACSError(ErrorText, ErrorString, ACSText.ErrorMessage);
                fE.ShowDialog();
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            else
            {
                SetButtonState();
                CheckDataSetFocus();
            }

        }

        /// <summary>
        /// Saving needs both a target position and a scanned article; finishing only needs a loaded
        /// list.
        /// </summary>
        private void SetButtonState()
        {
            btSpeichernBewegung.Enabled = (oLadelisteposition != null && oArtikelHelper.oArtikel != null);
            btAbschliessen.Enabled = (oLadeliste != null);
            // The serial field is open while no article is known, because a serial scan can
            // identify the article; once an article is known it stays open only if the article
            // requires serial numbers.
            if (oArtikelHelper.oArtikel != null)
            {
                ControlEnableDisable(edSeriennummer, (oArtikelHelper.oArtikel.Artseriennummer == 1));
            }
            else
            {
                ControlEnableDisable(edSeriennummer, true);
            }
        }

        /// <summary>
        /// Enables or disables a box and gives disabled boxes the same grey as the read-only target
        /// fields.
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
        /// Decides the next input in a fixed order: list, article, serial number if required,
        /// storage location if the article moves stock, a non-zero quantity, then the save button.
        /// </summary>
        private void CheckDataSetFocus()
        {
            if (oLadeliste == null)
            {
                // Clear also resets the helpers, so losing the list drops any scanned article,
                // serial number or location.
                Clear();
                laInfo.Text = PocketStandardTechnikText.ScanLadeliste;
                edLadeliste.Focus();
            }
            else if (oArtikelHelper.oArtikel == null)
            {
                laInfo.Text = ACSText.ScanArtikel;
                oArtikelHelper.Clear();
                edVkMasseinheit.Text = "";

                // The helpers' Clear may empty the shared display, so the expected description and
                // unit of the current position are written back.
                if (oLadelisteposition != null)
                {
                    edArtikelBeschrToScan.Text = oLadelisteposition.ArtBeschreibung;
                    edVkMasseinheit.Text = oLadelisteposition.VkMasseinheit;
                }

                oSeriennummerHelper.Clear();

                edArtikel.Focus();
            }
            else if (oArtikelHelper.oArtikel.Artseriennummer == 1 && oSeriennummerHelper.oSeriennummer == null)
            {
                laInfo.Text = ACSText.ScanSeriennummer;
                oSeriennummerHelper.Clear();

                edSeriennummer.Focus();
            }
            else if (oStellplatzHelper.oStellplatz == null && oArtikelHelper.oArtikel.Artlagerbewegung == 1)
            {
                laInfo.Text = PocketStandardTechnikText.StellplatzEingeben;
                oStellplatzHelper.Clear();
                edStellplatz.Focus();
            }
            else if (GetVkMenge() == 0)
            {
                laInfo.Text = ACSText.MengeEingeben;
                edVkMenge.Text = (0).ToString("g");
                edVkMenge.Focus();
            }
            else
            {
                laInfo.Text = "";
                btSpeichernBewegung.Focus();
            }
        }

        /// <summary>
        /// Reads the typed quantity in sales units via Common.ConvertToMitTrenner with the
        /// configured decimal separator.
        /// </summary>
        private double GetVkMenge()
        {
            return Common.ConvertToMitTrenner(edVkMenge.Text, 3, PocketStandardTechnik.Settings.Dezimaltrennzeichen);
        }

        /// <summary>
        /// Converts the typed sales quantity into base units with the position's factor, for
        /// example 2.5 sales units times factor 12 gives 30; a factor of 0 or a missing position
        /// leaves the value unchanged.
        /// </summary>
        private double GetMenge()
        {
            double VkMenge = GetVkMenge();
            double Menge = 0;

            if (oLadelisteposition != null && oLadelisteposition.Vkumrechnung != 0)
            {
                Menge = VkMenge * oLadelisteposition.Vkumrechnung;
            }
            else
            {
                Menge = VkMenge;
            }
            return Menge;
        }

        /// <summary>
        /// Only runs once every required input is present: list, article, serial number when needed
        /// and storage location when needed.
        /// </summary>
        private void LesenBewegung()
        {
            if (oLadeliste != null && oArtikelHelper.oArtikel != null &&
                (oArtikelHelper.oArtikel.Artseriennummer == 0 || oSeriennummerHelper.oSeriennummer != null) &&
                (oStellplatzHelper.oStellplatz != null || oArtikelHelper.oArtikel.Artlagerbewegung == 0))
            {
                if (oLadelisteposition != null)
                {
                    // If the scanned article differs from the shown position, the first position
                    // with that article is used instead; if none matches the position becomes null
                    // and saving stays disabled.
                    if (oLadelisteposition.ArtID != oArtikelHelper.oArtikel.Artid)
                    {
                        oLadelisteposition = liLadelistenpositionen.Where(q => q.ArtID == oArtikelHelper.oArtikel.Artid).FirstOrDefault();
                    }
                }
                else
                {
                    oLadelisteposition = liLadelistenpositionen.Where(q => q.ArtID == oArtikelHelper.oArtikel.Artid).FirstOrDefault();
                }

                // Pre-fills the quantity for the selected position before focus moves on.
                VorschlagMenge();
            }

            SetButtonState();
            CheckDataSetFocus();
        }

        #endregion

        #region Button

        /// <summary>
        /// Closes the screen without posting anything further.
        /// </summary>
        private void btBeenden_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Load and Validate
        /// <summary>
        /// Enter, as sent by the scanner, triggers loading the list.
        /// </summary>
        private void edLadeliste_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ScanLadeliste();
            }
        }

        /// <summary>
        /// Loads the list whose key is in edLadeliste; an empty box only refreshes the prompt.
        /// </summary>
        private void ScanLadeliste()
        {
            oLadeliste = null;

            if (String.IsNullOrEmpty(edLadeliste.Text.Trim()))
            {
                SetButtonState();
                CheckDataSetFocus();
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                // Requests the list with the normal picking position type; on success the service
                // fills oLadeliste through the ref argument.
                ServiceResult oServiceResult = VerkaufProxy.Try(q => q.GetLadelisteByID(edLadeliste.Text, "", PocketStandardTechnik.Settings.Language, (int)VkLadelisteposArt.KommNor, true, true, true, ref oLadeliste));
                Cursor.Current = Cursors.Default;

                if (!oServiceResult.ResultOK)
                {
                    string sError = Common.GetErrorFromServiceResult(oServiceResult, PocketStandardTechnik.Settings.Language);
                    // InitForm runs before the error text is set, because its CheckDataSetFocus
                    // would otherwise overwrite the message with the scan prompt.
                    InitForm();
                    laInfo.Text = sError;
                    return;
                }

                // Replaces the entered text with the list's key as returned by the service.
                edLadeliste.Text = oLadeliste.Vklfskey;

                // Positions are ordered by storage location code descending, then by position
                // number, which fixes the walking order InitBew and btNext follow.
                liLadelistenpositionen = oLadeliste.Positionen.OrderByDescending(q => q.Stplkode).ThenBy(q => q.Position).ToList();
                iPosIndexReaded = 0;
                InitBew();
            }
        }

        /// <summary>
        /// Handles an article scan, which may also carry a serial number for serial-tracked
        /// articles.
        /// </summary>
        private void edArtikel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                laInfo.Text = "";

                // Article scans are ignored without a list, with an empty box or when the end
                // marker shows that no open position remains.
                if (oLadeliste == null || String.IsNullOrEmpty(edArtikel.Text.Trim()) || edArtikelToScan.Text == PocketStandardTechnikText.Ende)
                {
                    SetButtonState();
                    CheckDataSetFocus();
                    return;
                }

                // When the helper rejects the input it has already reported the problem, so the
                // handler stops without refreshing.
                if (!oArtikelHelper.ExecuteArtikelSeriennummer()) return;

                // An article that does not match the shown position is discarded and reported as
                // wrong; the user must scan the expected article or press N.
                if (oLadelisteposition != null && oLadelisteposition.ArtID != oArtikelHelper.oArtikel.Artid)
                {
                    oArtikelHelper.Clear();
                    laInfo.Text = PocketStandardTechnikText.ArtikelFalsch;
                }
                else if (oArtikelHelper.oArtikel.Artseriennummer == 1 && !String.IsNullOrEmpty(oArtikelHelper.SNFromScanEAN128))
                {
                    oSeriennummerHelper.Clear();
                    edSeriennummer.Text = oArtikelHelper.SNFromScanEAN128;
                    if (!oSeriennummerHelper.Execute(oArtikelHelper.oArtikel.Artid)) return;
                    LesenBewegung();
                }
                else
                {
                    LesenBewegung();
                }
            }
        }

        /// <summary>
        /// Proposes a quantity in sales units: the position's required quantity, reduced to what
        /// the stock service reports as available at the scanned location.
        /// </summary>
        private void VorschlagMenge()
        {
            string ArtID = "";

            if (oArtikelHelper.oArtikel != null)
            {
                ArtID = oArtikelHelper.oArtikel.Artid;
            }

            string SNID = "";

            if (oSeriennummerHelper.oSeriennummer != null)
            {
                SNID = oSeriennummerHelper.oSeriennummer.Snid;
            }

            string StplID = "";

            if (oStellplatzHelper.oStellplatz != null)
            {
                StplID = oStellplatzHelper.oStellplatz.Stplid;
            }

            double Menge = 0;

            // Without an article, a storage location or a position the proposal stays 0, so
            // CheckDataSetFocus then asks for a quantity.
            if (!String.IsNullOrEmpty(ArtID) && !String.IsNullOrEmpty(StplID) && oLadelisteposition != null)
            {
                double MengeVerfuegbar = 0d;
                Boolean MengeSpecified = false;
                Cursor.Current = Cursors.WaitCursor;
                LagerProxy.Try(q => q.GetPDAGesamtMengeVorschlag(StplID, ArtID, SNID, true, true, out MengeVerfuegbar, out MengeSpecified));
                Cursor.Current = Cursors.Default;

                // Negative availability is treated as 0; available base units are then converted
                // to sales units, for example 30 available with factor 12 gives 2.5, and a
                // required 4 is lowered to 2.5.
                if (MengeVerfuegbar < 0d) MengeVerfuegbar = 0d;
                if (MengeVerfuegbar != 0d && oLadelisteposition.Vkumrechnung != 0) MengeVerfuegbar = MengeVerfuegbar / oLadelisteposition.Vkumrechnung;

                Menge = oLadelisteposition.VkMenge;
                if (oLadelisteposition.VkMenge > MengeVerfuegbar)
                {
                    Menge = MengeVerfuegbar;
                }
            }

            edVkMenge.Text = (Menge).ToString("g");
        }

        /// <summary>
        /// Handles a storage location scan and validates it within the depot that applies to the
        /// current position.
        /// </summary>
        private void edStellplatz_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                laInfo.Text = "";

                if (oLadeliste == null || String.IsNullOrEmpty(edStellplatz.Text.Trim()))
                {
                    SetButtonState();
                    CheckDataSetFocus();
                    return;
                }

                if (oArtikelHelper.oArtikel != null && oArtikelHelper.oArtikel.Artlagerbewegung == 0)
                {
                    SetButtonState();
                    CheckDataSetFocus();
                }

                // The depot is taken from the position's movement depot, otherwise from the list's
                // depot, otherwise from the configured default.
                string DepotID = oLadelisteposition != null && !String.IsNullOrEmpty(oLadelisteposition.Depotid_Bew) ?
                                                oLadelisteposition.Depotid_Bew :
                                                !String.IsNullOrEmpty(oLadeliste.DepotID) ?
                                                         oLadeliste.DepotID :
                                                         PocketStandardTechnik.Settings.DepotIDStandard;

                if (!oStellplatzHelper.Execute(DepotID)) return;


                // A location other than the expected one needs confirmation; answering No reloads
                // the current position, which also discards the scanned inputs.
                if (!String.IsNullOrEmpty(edStellplatzToScan.Text.Trim()) && oStellplatzHelper.oStellplatz.Stplkode.Trim() != edStellplatzToScan.Text.Trim() &&
                    MessageBox.Show(PocketStandardTechnikText.StellplatzFalschWeiter, PocketStandardTechnikText.Kommissionierung, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    InitBew();
                    return;
                }
                LesenBewegung();
            }
        }

        #endregion Load and Validate

        #region Bewegung

        /// <summary>
        /// The save button and Enter in the quantity box both lead to the same save routine.
        /// </summary>
        private void btSpeichernBewegung_Click(object sender, System.EventArgs e)
        {
            SpeichernLadelisteBewegungen();
        }

        /// <summary>
        /// Posts the picked quantity for the current position after checks, then updates the local
        /// counters and shows the next open position.
        /// </summary>
        private void SpeichernLadelisteBewegungen()
        {
            if (KontrolleBewegung())
            {
                // The position must still belong to the scanned article; otherwise focus returns
                // to the article box.
                if (oLadelisteposition == null || oLadelisteposition.ArtID != oArtikelHelper.oArtikel.Artid)
                {
                    laInfo.Text = PocketStandardTechnikText.ArtikelFalsch;
                    edArtikel.Focus();
                }
                else
                {
                    double Menge = GetVkMenge();

                    // Picking more than the list requires needs confirmation; anything other than
                    // Yes keeps the user in the quantity box.
                    if (Menge > oLadelisteposition.VkMenge && MessageBox.Show(PocketStandardTechnikText.MengeGroesserMengeLadelisteWeiter, PocketStandardTechnikText.Kommissionierung, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                    {
                        laInfo.Text = PocketStandardTechnikText.MengeGroesserMengeLadeliste;
                        edVkMenge.Focus();
                    }
                    else
                    {
                        string SNID = "";
                        if (oSeriennummerHelper.oSeriennummer != null)
                        {
                            SNID = oSeriennummerHelper.oSeriennummer.Snid;
                        }
                        string StplID = "";
                        if (oStellplatzHelper.oStellplatz != null)
                        {
                            StplID = oStellplatzHelper.oStellplatz.Stplid;
                        }

                        Cursor.Current = Cursors.WaitCursor;
                        // The service receives the quantity in base units from GetMenge together
                        // with position, storage location, article and serial number IDs.
                        ServiceResult oServiceResult = VerkaufProxy.Try(q => q.SetLadelistebewMengeStellplatzSeriennummer(oLadelisteposition.ID, oLadelisteposition.Vklfsstuid, StplID, oArtikelHelper.oArtikel.Artid, SNID, Convert.ToDecimal(GetMenge()), true, 1, true, "", Common.ConvertUserContext<UserContext>(PocketStandardTechnik.Settings.oUserContext)));
                        Cursor.Current = Cursors.Default;

                        if (!oServiceResult.ResultOK)
                        {
                            laInfo.Text = Common.GetErrorFromServiceResult(oServiceResult, PocketStandardTechnik.Settings.Language);
                        }
                        else
                        {
                            // Local counters are updated in both units so InitBew can tell without
                            // reloading whether this position is complete.
                            oLadelisteposition.MengeErfasst = oLadelisteposition.MengeErfasst + GetMenge();
                            oLadelisteposition.VkMengeErfasst = oLadelisteposition.VkMengeErfasst + Menge;

                            MessageBox.Show(ACSText.UmbuchungGespeichert, PocketStandardTechnikText.Kommissionierung, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // The index moves on when the picked base quantity reaches the
                            // required one; InitBew additionally skips any further positions
                            // complete in sales units.
                            if (oLadelisteposition.Menge <= oLadelisteposition.MengeErfasst)
                            {
                                iPosIndexReaded = iPosIndexReaded + 1;
                            }

                            InitBew();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false and redirects the prompt when an input required by CheckDataSetFocus is
        /// missing.
        /// </summary>
        private bool KontrolleBewegung()
        {
            if (oLadeliste == null || oArtikelHelper.oArtikel == null ||
                (oArtikelHelper.oArtikel.Artseriennummer == 1 && oSeriennummerHelper.oSeriennummer == null) ||
                (oStellplatzHelper.oStellplatz == null && oArtikelHelper.oArtikel.Artlagerbewegung == 1))
            {
                SetButtonState();
                CheckDataSetFocus();
                return false;
            }
            // A zero quantity is only accepted after confirmation, for example to post an empty
            // pick.
            if (GetVkMenge() == 0 && MessageBox.Show(PocketStandardTechnikText.Menge0AbfrageWeiter, PocketStandardTechnikText.Kommissionierung, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                laInfo.Text = PocketStandardTechnikText.MengeUngleich0;
                edVkMenge.Focus();
                return false;
            }
            return true;
        }

        #endregion Bewegung

        #region Ladeliste

        /// <summary>
        /// Finishes the list: checks for differences, lets the user confirm them, then delivers the
        /// list through the sales service.
        /// </summary>
        private void btAbschliessen_Click(object sender, System.EventArgs e)
        {
            if (oLadeliste == null)
            {
                return;
            }

            bool ladeAbschliessen = true;


            VkLadelistePosition[] liLadelistebewDifferenzen = null;
            Cursor.Current = Cursors.WaitCursor;
            ServiceResult oServiceResult = VerkaufProxy.TryGeneric<ServiceResult>( q => q.CheckLadeListeDifferenzen(oLadeliste.VklfsID, 0, true, (int)VkLadelisteposArt.KommNor, true, out liLadelistebewDifferenzen));
            Cursor.Current = Cursors.Default;

            // The differences dialog only appears when the check succeeds and returns entries; a
            // failed check or an empty result goes straight to delivery.
            if (oServiceResult.ResultOK && liLadelistebewDifferenzen != null && liLadelistebewDifferenzen.Length > 0)
            {
                fLadelisteDifferenzen fDifferenzen = new fLadelisteDifferenzen(liLadelistebewDifferenzen);
                // Only OK in the differences dialog allows delivery; any other result leaves the
                // list open on this screen.
                ladeAbschliessen = fDifferenzen.ShowDialog() == DialogResult.OK;
                fDifferenzen.Dispose();
            }

            if (ladeAbschliessen)
            {
                UserContext oUserContext = Common.ConvertUserContext<UserContext>(PocketStandardTechnik.Settings.oUserContext);
                Cursor.Current = Cursors.WaitCursor;
                // Whether stock is rebooked on delivery comes from the configured setting; the
                // returned difference array is not used afterwards.
                ServiceResult oServiceResult2 = VerkaufProxy.Try(q => q.AusliefernLadeliste(oLadeliste.VklfsID, PocketStandardTechnik.Settings.UmbuchungBeiAuslieferung, true, (int)VkLadelisteposArt.KommNor, true, oUserContext, out liLadelistebewDifferenzen));
                Cursor.Current = Cursors.Default;

                if (oServiceResult2.ResultOK)
                {
                    laInfo.Text = PocketStandardTechnikText.Abgeschlossen;
                    // After a successful delivery the summary for the list is shown, and this
                    // screen closes when it is dismissed.
                    fKommissionierungAbschluss fka = new fKommissionierungAbschluss(oLadeliste);
                    fka.ShowDialog();
                    fka.Dispose();
                    this.Close();
                }
                else
                {
                    // A service exception message goes to the info line; otherwise the formatted
                    // error is shown in a dialog.
                    if (!String.IsNullOrEmpty(oServiceResult2.Exceptionmessage))
                    {
                        laInfo.Text = oServiceResult2.Exceptionmessage;
                    }
                    else
                    {
                        fACSError fE = new fACSError(Common.GetErrorFromServiceResult(oServiceResult2, PocketStandardTechnik.Settings.Language), Common.GetErrorFromServiceResult(oServiceResult2, PocketStandardTechnik.Settings.Language), "Information");
                        fE.ShowDialog();
                        fE.Dispose();
                    }
                }
            }
        }

        #endregion Ladeliste

        #region Seriennummer

        /// <summary>
        /// Handles a serial number scan, which also works before an article has been scanned.
        /// </summary>
        private void edSeriennummer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                laInfo.Text = "";
                if (oLadeliste == null || String.IsNullOrEmpty(edSeriennummer.Text.Trim()))
                {
                    SetButtonState();
                    CheckDataSetFocus();
                    return;
                }

                // With no article yet the helper is called with an empty article ID, so the serial
                // number is looked up on its own.
                string ArtID = "";

                if (oArtikelHelper.oArtikel != null)
                {
                    ArtID = oArtikelHelper.oArtikel.Artid;
                }
                if (!oSeriennummerHelper.Execute(ArtID)) return;

                // A serial number scanned first supplies the article: its article code is put in
                // the article box and validated by the article helper.
                if (oArtikelHelper.oArtikel == null)
                {
                    edArtikel.Text = oSeriennummerHelper.oSeriennummer.Artikel.Artkode.Trim();
                    if (!oArtikelHelper.Execute()) return;
                }

                LesenBewegung();
            }
        }

        #endregion

        /// <summary>
        /// Enter saves the movement; every other key goes to the shared numeric key filter.
        /// </summary>
        private void edMenge_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SpeichernLadelisteBewegungen();
            }
            else
            {
                Common.HandleNumKeyPress(sender, e);
            }
        }

        /// <summary>
        /// Selecting the whole text on focus lets the next scan replace the old value instead of
        /// appending to it.
        /// </summary>
        private void edTextbox_GotFocus(object sender, System.EventArgs e)
        {
            TextBox tTB = sender as TextBox;

            if (tTB != null)
            {
                tTB.SelectAll();
            }
        }

        /// <summary>
        /// Steps to the next position, finished or not; with 3 positions, pressing N at index 2
        /// gives 3 and shows the end marker, and the next press gives 4, which wraps to 0.
        /// </summary>
        private void btNext_Click(object sender, EventArgs e)
        {
            iPosIndexReaded = iPosIndexReaded + 1;

            if (iPosIndexReaded > liLadelistenpositionen.Count())
            {
                iPosIndexReaded = 0;
            }

            InitBew();

        }



        /// <summary>
        /// Lets the user pick an open list from a search dialog and then loads it exactly like a
        /// scanned list.
        /// </summary>
        private void btAuswahlLadeliste_Click(object sender, EventArgs e)
        {
            VkLadeliste oLadelisteTemp = fSearchOffeneLadelisten.OpenLadelistepaketnrSearch();

            if (oLadelisteTemp != null)
            {
                oLadeliste = oLadelisteTemp;
                // ScanLadeliste resets oLadeliste and reloads it by this ID, so the list used
                // afterwards is always the freshly loaded one.
                edLadeliste.Text = oLadeliste.VklfsID;
                ScanLadeliste();
            }
        }

    }
}

/*
 * Edits the application settings held in PocketStandardTechnik.Settings in a maximized form. On
 * Load, the stored values are copied into the controls, and choosing a language reloads the
 * captions through InitTexte. The save button copies the controls back, parses the timeout and
 * calls Settings.Save. It then closes with OK, or with Cancel after showing an error if saving
 * throws. The cancel button closes with Cancel and writes nothing back, so callers learn from
 * DialogResult after ShowDialog whether saving succeeded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pocket.ACS.Radix;

namespace PocketStandard
{
    /// <summary>
    /// Summary description for fConfig.
    /// </summary>
    public class fConfig : System.Windows.Forms.Form
    {
        #region Windows-Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox edBenutzer;
        private System.Windows.Forms.Label laBenutzer;
        private System.Windows.Forms.Button btAbbrechen;
        private System.Windows.Forms.Button btSpeichern;
        /// <summary>
        /// Holds the timeout as text; btSave_Click parses it as Int32 and falls back to 10000 when
        /// parsing fails.
        /// </summary>
        private System.Windows.Forms.TextBox edTimeout;
        private System.Windows.Forms.Label laTimeout;
        private System.Windows.Forms.TextBox edServer;
        private System.Windows.Forms.Label laServer;
        /// <summary>
        /// Its index is mapped to and from the stored language by ACSText.SetLanguageIndex and
        /// SetLanguageConfig, and each index change relabels the form.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSprache;
        private System.Windows.Forms.Label laSprache;
        /// <summary>
        /// Its selected index is stored unchanged as Settings.Aufloesung, so the item order defines
        /// the stored value.
        /// </summary>
        private System.Windows.Forms.ComboBox cbAufloesung;
        private System.Windows.Forms.Label label1;
        private CheckBox cbCheckWebserviceRunning;
        private TabControl pcEinstellungn;
        private TabPage tsUmbuchung;
        private CheckBox cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren;
        private CheckBox cbUmbuchungStellplatzVonHauptVorschlagen;
        private CheckBox cbDepotScanAktiv;
        private TabPage tsArtikelinfo;
        private CheckBox cbArtikelinfoWElesen;
        private TabPage tsKommissionierung;
        private CheckBox cbUmbuchungAuslieferung;
        private Panel panel1;
        private TabPage tsWareneingang;
        private CheckBox cbWEBarcodeAnzeigen;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fConfig));
            this.edBenutzer = new System.Windows.Forms.TextBox();
            this.laBenutzer = new System.Windows.Forms.Label();
            this.btAbbrechen = new System.Windows.Forms.Button();
            this.btSpeichern = new System.Windows.Forms.Button();
            this.edTimeout = new System.Windows.Forms.TextBox();
            this.laTimeout = new System.Windows.Forms.Label();
            this.edServer = new System.Windows.Forms.TextBox();
            this.laServer = new System.Windows.Forms.Label();
            this.cbSprache = new System.Windows.Forms.ComboBox();
            this.laSprache = new System.Windows.Forms.Label();
            this.cbAufloesung = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCheckWebserviceRunning = new System.Windows.Forms.CheckBox();
            this.pcEinstellungn = new System.Windows.Forms.TabControl();
            this.tsUmbuchung = new System.Windows.Forms.TabPage();
            this.tsArtikelinfo = new System.Windows.Forms.TabPage();
            this.cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren = new System.Windows.Forms.CheckBox();
            this.cbUmbuchungStellplatzVonHauptVorschlagen = new System.Windows.Forms.CheckBox();
            this.cbDepotScanAktiv = new System.Windows.Forms.CheckBox();
            this.cbArtikelinfoWElesen = new System.Windows.Forms.CheckBox();
            this.tsKommissionierung = new System.Windows.Forms.TabPage();
            this.cbUmbuchungAuslieferung = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tsWareneingang = new System.Windows.Forms.TabPage();
            this.cbWEBarcodeAnzeigen = new System.Windows.Forms.CheckBox();
            this.pcEinstellungn.SuspendLayout();
            this.tsUmbuchung.SuspendLayout();
            this.tsArtikelinfo.SuspendLayout();
            this.tsKommissionierung.SuspendLayout();
            this.tsWareneingang.SuspendLayout();
            this.SuspendLayout();
            // 
            // edBenutzer
            // 
            this.edBenutzer.Location = new System.Drawing.Point(70, 74);
            this.edBenutzer.Name = "edBenutzer";
            this.edBenutzer.Size = new System.Drawing.Size(165, 23);
            this.edBenutzer.TabIndex = 30;
            // 
            // laBenutzer
            // 
            this.laBenutzer.Location = new System.Drawing.Point(4, 77);
            this.laBenutzer.Name = "laBenutzer";
            this.laBenutzer.Size = new System.Drawing.Size(60, 18);
            this.laBenutzer.Text = "Benutzer";
            // 
            // btAbbrechen
            // 
            this.btAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbbrechen.Location = new System.Drawing.Point(140, 414);
            this.btAbbrechen.Name = "btAbbrechen";
            this.btAbbrechen.Size = new System.Drawing.Size(495, 38);
            this.btAbbrechen.TabIndex = 60;
            this.btAbbrechen.Text = "Abbrechen";
            this.btAbbrechen.Click += new System.EventHandler(this.btAbbrechen_Click);
            // 
            // btSpeichern
            // 
            this.btSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSpeichern.Location = new System.Drawing.Point(3, 414);
            this.btSpeichern.Name = "btSpeichern";
            this.btSpeichern.Size = new System.Drawing.Size(130, 38);
            this.btSpeichern.TabIndex = 50;
            this.btSpeichern.Text = "Speichern";
            this.btSpeichern.Click += new System.EventHandler(this.btSave_Click);
            // 
            // edTimeout
            // 
            this.edTimeout.Location = new System.Drawing.Point(70, 50);
            this.edTimeout.Name = "edTimeout";
            this.edTimeout.Size = new System.Drawing.Size(165, 23);
            this.edTimeout.TabIndex = 20;
            this.edTimeout.Text = "10000";
            // 
            // laTimeout
            // 
            this.laTimeout.Location = new System.Drawing.Point(3, 53);
            this.laTimeout.Name = "laTimeout";
            this.laTimeout.Size = new System.Drawing.Size(60, 18);
            this.laTimeout.Text = "Timeout";
            // 
            // edServer
            // 
            this.edServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edServer.Location = new System.Drawing.Point(3, 26);
            this.edServer.Name = "edServer";
            this.edServer.Size = new System.Drawing.Size(632, 23);
            this.edServer.TabIndex = 10;
            // 
            // laServer
            // 
            this.laServer.Location = new System.Drawing.Point(3, 6);
            this.laServer.Name = "laServer";
            this.laServer.Size = new System.Drawing.Size(60, 18);
            this.laServer.Text = "Server";
            // 
            // cbSprache
            // 
            this.cbSprache.Items.Add("Default");
            this.cbSprache.Items.Add("DE");
            this.cbSprache.Items.Add("IT");
            this.cbSprache.Items.Add("EN");
            this.cbSprache.Location = new System.Drawing.Point(70, 98);
            this.cbSprache.Name = "cbSprache";
            this.cbSprache.Size = new System.Drawing.Size(100, 23);
            this.cbSprache.TabIndex = 40;
            this.cbSprache.SelectedIndexChanged += new System.EventHandler(this.cbSprache_SelectedIndexChanged);
            // 
            // laSprache
            // 
            this.laSprache.Location = new System.Drawing.Point(4, 101);
            this.laSprache.Name = "laSprache";
            this.laSprache.Size = new System.Drawing.Size(60, 18);
            this.laSprache.Text = "Sprache";
            // 
            // cbAufloesung
            // 
            this.cbAufloesung.Items.Add("Default");
            this.cbAufloesung.Items.Add("480x640");
            this.cbAufloesung.Items.Add("240x295");
            this.cbAufloesung.Location = new System.Drawing.Point(70, 123);
            this.cbAufloesung.Name = "cbAufloesung";
            this.cbAufloesung.Size = new System.Drawing.Size(100, 23);
            this.cbAufloesung.TabIndex = 69;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 18);
            this.label1.Text = "Auflösung";
            // 
            // cbCheckWebserviceRunning
            // 
            this.cbCheckWebserviceRunning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCheckWebserviceRunning.Location = new System.Drawing.Point(502, 3);
            this.cbCheckWebserviceRunning.Name = "cbCheckWebserviceRunning";
            this.cbCheckWebserviceRunning.Size = new System.Drawing.Size(133, 20);
            this.cbCheckWebserviceRunning.TabIndex = 93;
            this.cbCheckWebserviceRunning.Text = "Check WS Run";
            // 
            // pcEinstellungn
            // 
            this.pcEinstellungn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pcEinstellungn.Controls.Add(this.tsUmbuchung);
            this.pcEinstellungn.Controls.Add(this.tsArtikelinfo);
            this.pcEinstellungn.Controls.Add(this.tsKommissionierung);
            this.pcEinstellungn.Controls.Add(this.tsWareneingang);
            this.pcEinstellungn.Location = new System.Drawing.Point(4, 155);
            this.pcEinstellungn.Name = "pcEinstellungn";
            this.pcEinstellungn.SelectedIndex = 0;
            this.pcEinstellungn.Size = new System.Drawing.Size(631, 253);
            this.pcEinstellungn.TabIndex = 105;
            // 
            // tsUmbuchung
            // 
            this.tsUmbuchung.Controls.Add(this.cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren);
            this.tsUmbuchung.Controls.Add(this.cbUmbuchungStellplatzVonHauptVorschlagen);
            this.tsUmbuchung.Controls.Add(this.cbDepotScanAktiv);
            this.tsUmbuchung.Location = new System.Drawing.Point(4, 25);
            this.tsUmbuchung.Name = "tsUmbuchung";
            this.tsUmbuchung.Size = new System.Drawing.Size(623, 224);
            this.tsUmbuchung.Text = "Umbuchung";
            // 
            // tsArtikelinfo
            // 
            this.tsArtikelinfo.Controls.Add(this.cbArtikelinfoWElesen);
            this.tsArtikelinfo.Location = new System.Drawing.Point(4, 25);
            this.tsArtikelinfo.Name = "tsArtikelinfo";
            this.tsArtikelinfo.Size = new System.Drawing.Size(623, 229);
            this.tsArtikelinfo.Text = "Artikelinfo";
            // 
            // cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren
            // 
            this.cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren.Location = new System.Drawing.Point(0, 42);
            this.cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren.Name = "cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren";
            this.cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren.Size = new System.Drawing.Size(609, 20);
            this.cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren.TabIndex = 104;
            this.cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren.Text = "Zielstellplatz leeren";
            // 
            // cbUmbuchungStellplatzVonHauptVorschlagen
            // 
            this.cbUmbuchungStellplatzVonHauptVorschlagen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUmbuchungStellplatzVonHauptVorschlagen.Location = new System.Drawing.Point(0, 23);
            this.cbUmbuchungStellplatzVonHauptVorschlagen.Name = "cbUmbuchungStellplatzVonHauptVorschlagen";
            this.cbUmbuchungStellplatzVonHauptVorschlagen.Size = new System.Drawing.Size(609, 20);
            this.cbUmbuchungStellplatzVonHauptVorschlagen.TabIndex = 103;
            this.cbUmbuchungStellplatzVonHauptVorschlagen.Text = "Quellstellplatz vorschl.";
            // 
            // cbDepotScanAktiv
            // 
            this.cbDepotScanAktiv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDepotScanAktiv.Location = new System.Drawing.Point(0, 3);
            this.cbDepotScanAktiv.Name = "cbDepotScanAktiv";
            this.cbDepotScanAktiv.Size = new System.Drawing.Size(609, 20);
            this.cbDepotScanAktiv.TabIndex = 102;
            this.cbDepotScanAktiv.Text = "Depot scannen";
            // 
            // cbArtikelinfoWElesen
            // 
            this.cbArtikelinfoWElesen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbArtikelinfoWElesen.Location = new System.Drawing.Point(3, 3);
            this.cbArtikelinfoWElesen.Name = "cbArtikelinfoWElesen";
            this.cbArtikelinfoWElesen.Size = new System.Drawing.Size(609, 20);
            this.cbArtikelinfoWElesen.TabIndex = 102;
            this.cbArtikelinfoWElesen.Text = "Artikelinfo: WE berücksichtigen";
            // 
            // tsKommissionierung
            // 
            this.tsKommissionierung.Controls.Add(this.cbUmbuchungAuslieferung);
            this.tsKommissionierung.Location = new System.Drawing.Point(4, 25);
            this.tsKommissionierung.Name = "tsKommissionierung";
            this.tsKommissionierung.Size = new System.Drawing.Size(623, 224);
            this.tsKommissionierung.Text = "Kommissionierung";
            // 
            // cbUmbuchungAuslieferung
            // 
            this.cbUmbuchungAuslieferung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUmbuchungAuslieferung.Location = new System.Drawing.Point(3, 3);
            this.cbUmbuchungAuslieferung.Name = "cbUmbuchungAuslieferung";
            this.cbUmbuchungAuslieferung.Size = new System.Drawing.Size(609, 20);
            this.cbUmbuchungAuslieferung.TabIndex = 101;
            this.cbUmbuchungAuslieferung.Text = "Umbuchung bei Auslieferung";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = Color.Black;
            this.panel1.Location = new System.Drawing.Point(4, 152);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(630, 4);
            // 
            // tsWareneingang
            // 
            this.tsWareneingang.Controls.Add(this.cbWEBarcodeAnzeigen);
            this.tsWareneingang.Location = new System.Drawing.Point(4, 25);
            this.tsWareneingang.Name = "tsWareneingang";
            this.tsWareneingang.Size = new System.Drawing.Size(623, 224);
            this.tsWareneingang.Text = "Wareneingang";
            // 
            // cbWEBarcodeAnzeigen
            // 
            this.cbWEBarcodeAnzeigen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbWEBarcodeAnzeigen.Location = new System.Drawing.Point(3, 3);
            this.cbWEBarcodeAnzeigen.Name = "cbWEBarcodeAnzeigen";
            this.cbWEBarcodeAnzeigen.Size = new System.Drawing.Size(609, 20);
            this.cbWEBarcodeAnzeigen.TabIndex = 102;
            this.cbWEBarcodeAnzeigen.Text = "Barcode anzeigen";
            // 
            // fConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pcEinstellungn);
            this.Controls.Add(this.cbCheckWebserviceRunning);
            this.Controls.Add(this.cbAufloesung);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSprache);
            this.Controls.Add(this.laSprache);
            this.Controls.Add(this.edBenutzer);
            this.Controls.Add(this.laBenutzer);
            this.Controls.Add(this.btAbbrechen);
            this.Controls.Add(this.btSpeichern);
            this.Controls.Add(this.edTimeout);
            this.Controls.Add(this.laTimeout);
            this.Controls.Add(this.edServer);
            this.Controls.Add(this.laServer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fConfig";
            this.Text = "Konfiguration";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fConfig_Load);
            this.pcEinstellungn.ResumeLayout(false);
            this.tsUmbuchung.ResumeLayout(false);
            this.tsArtikelinfo.ResumeLayout(false);
            this.tsKommissionierung.ResumeLayout(false);
            this.tsWareneingang.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region Eigene Funktionen
        public fConfig()
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designers
            //
            InitializeComponent();
            // Called after InitializeComponent so that the controls it may adjust already exist.
            Common.SetFormSize(this);
        }


        /// <summary>
        /// Die Formelemente aus der .config-Datei fuellen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fConfig_Load(object sender, System.EventArgs e)
        {
            edServer.Text = PocketStandardTechnik.Settings.WebService;
            edTimeout.Text = PocketStandardTechnik.Settings.Timeout.ToString();
            edBenutzer.Text = PocketStandardTechnik.Settings.User;
            // Assigning SelectedIndex raises SelectedIndexChanged when the value differs from the
            // current one, so loading normally relabels the form through InitTexte as well.
            cbSprache.SelectedIndex = ACSText.SetLanguageIndex(PocketStandardTechnik.Settings.Language);
            cbWEBarcodeAnzeigen.Checked = PocketStandardTechnik.Settings.WEBarcodeAnzeigen;
            cbUmbuchungAuslieferung.Checked = PocketStandardTechnik.Settings.UmbuchungBeiAuslieferung;
            // The combo box has three items, so the stored value must be -1, 0, 1 or 2; any other
            // number makes this assignment throw ArgumentOutOfRangeException.
            cbAufloesung.SelectedIndex = PocketStandardTechnik.Settings.Aufloesung;

            cbArtikelinfoWElesen.Checked = PocketStandardTechnik.Settings.ArtikelinfoWElesen;
            cbDepotScanAktiv.Checked = PocketStandardTechnik.Settings.DepotScanAktiv;
            cbUmbuchungStellplatzVonHauptVorschlagen.Checked = PocketStandardTechnik.Settings.UmbuchungStellplatzVonHauptVorschlagen;
            cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren.Checked = PocketStandardTechnik.Settings.UmbuchungStellplatzNachFuerNaechsteBuchungLeeren;
            cbCheckWebserviceRunning.Checked = PocketStandardTechnik.Settings.CheckWebserviceRunning;

            // A missing server address is replaced with a default so the field is not shown blank.
            if (string.IsNullOrEmpty(edServer.Text))
            {
                edServer.Text = "http://server.example/wcf/Radix";
            }
            if (string.IsNullOrEmpty(edBenutzer.Text))
            {
                edBenutzer.Text = "";
            }
        }

        /// <summary>
        /// Loads the texts for the chosen language and copies them onto the form, tab pages,
        /// labels, buttons and check boxes; the static caption properties are read only after
        /// Initializiation has been called with that language.
        /// </summary>
        private void InitTexte()
        {
            string sprache = "";
            // SelectedItem is null while nothing is selected, so the guard avoids dereferencing it
            // and Initializiation gets an empty name instead.
            if (cbSprache.SelectedIndex >= 0)
                sprache = cbSprache.SelectedItem.ToString();
            PocketStandardTechnikText pstt = new PocketStandardTechnikText();
            pstt.Initializiation(sprache);

            this.Text = ACSText.Configuration;
            tsArtikelinfo.Text = ACSText.Artikelinfo;
            tsWareneingang.Text = PocketStandardTechnikText.Wareneingang;
            tsKommissionierung.Text = PocketStandardTechnikText.Kommissionierung;
            tsUmbuchung.Text = ACSText.Umbuchung;

            laBenutzer.Text = ACSText.User;
            btAbbrechen.Text = ACSText.Cancel;
            laSprache.Text = ACSText.Language;
            cbUmbuchungAuslieferung.Text = PocketStandardTechnikText.UmbuchungAuslieferung;
            cbWEBarcodeAnzeigen.Text = PocketStandardTechnikText.BarcodeAnzeigen;
            cbArtikelinfoWElesen.Text = PocketStandardTechnikText.ArtikelinfoWEberuecksichtigen;
            btSpeichern.Text = ACSText.Speichern;
            cbUmbuchungStellplatzVonHauptVorschlagen.Text = PocketStandardTechnikText.UmbuchungStellplatzVonHauptVorschlagen;
            cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren.Text = PocketStandardTechnikText.UmbuchungStellplatzNachFuerNaechsteBuchungLeeren;
        }

        private void cbSprache_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            InitTexte();
        }
        /// <summary>
        /// Copies the controls into Settings before saving, so the in-memory settings hold the new
        /// values even when Save later fails.
        /// </summary>
        private void btSave_Click(object sender, System.EventArgs e)
        {
            //Timeout, Benutzername, Sprache: Speichern in PocketStandardTechnik.Settings

            PocketStandardTechnik.Settings.Aufloesung = cbAufloesung.SelectedIndex;
            PocketStandardTechnik.Settings.WebService = edServer.Text;
            // The user name is stored upper-cased, e.g. "abc" becomes "ABC".
            PocketStandardTechnik.Settings.User = edBenutzer.Text.ToUpper();
            PocketStandardTechnik.Settings.Language = ACSText.SetLanguageConfig(cbSprache.SelectedIndex);
            PocketStandardTechnik.Settings.WEBarcodeAnzeigen = cbWEBarcodeAnzeigen.Checked;
            PocketStandardTechnik.Settings.UmbuchungBeiAuslieferung = cbUmbuchungAuslieferung.Checked;
            PocketStandardTechnik.Settings.ArtikelinfoWElesen = cbArtikelinfoWElesen.Checked;
            PocketStandardTechnik.Settings.DepotScanAktiv = cbDepotScanAktiv.Checked;
            PocketStandardTechnik.Settings.UmbuchungStellplatzVonHauptVorschlagen = cbUmbuchungStellplatzVonHauptVorschlagen.Checked;
            PocketStandardTechnik.Settings.UmbuchungStellplatzNachFuerNaechsteBuchungLeeren = cbUmbuchungStellplatzNachFuerNaechsteBuchungLeeren.Checked;
            PocketStandardTechnik.Settings.CheckWebserviceRunning = cbCheckWebserviceRunning.Checked;

            try
            {
                // Empty, non-numeric or out-of-range text such as "" or "99999999999" makes Parse
                // throw and the timeout falls back to 10000; negative numbers such as "-5" are
                // accepted as they are.
                PocketStandardTechnik.Settings.Timeout = Int32.Parse(edTimeout.Text);
            }
            catch
            {
                PocketStandardTechnik.Settings.Timeout = 10000;
            }

            // message stays empty unless Save throws, and that is what selects the OK path below.
            string message = "";
            string system = "";
            try
            {
                PocketStandardTechnik.Settings.Save();
            }
            catch (Exception ex)
            {
                message = ACSText.InternerFehler;
                system = ex.Message;
            }
            if (message != "")
            {
                // The error form is shown modally and disposed as soon as it closes; the dialog
                // then ends with Cancel.
                fACSError f = new fACSError(message, system, ACSText.ErrorMessage);
                f.ShowDialog();
                f.Dispose();
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
            // The form closes on both paths, so a failed save cannot be retried without reopening
            // it.
            this.Close();
        }

        /// <summary>
        /// Leaves Settings untouched; edits made in the controls are discarded with the form.
        /// </summary>
        private void btAbbrechen_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}

/*
 * Shows the loading-list positions whose quantities differ in a grid, and asks the worker whether
 * to go on. The caller passes the list to the constructor, which binds it to the grid. The Load
 * handler then replaces the German design-time captions with texts in the current language. Either
 * button sets DialogResult, which closes the modal dialog and returns OK or Cancel to ShowDialog.
 */
namespace PocketStandard
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;

	public class fLadelisteDifferenzen : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		//
		// Windows Form-Designer-Unterstützung
		//
		public fLadelisteDifferenzen(object inListLagerlistbew)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			Pocket.ACS.Radix.Common.SetFormSize(this);

			// The table style's MappingName is "VkLadelistePosition[]", so its three columns apply
			// only when an array of that type is passed. Any other list shows the grid's default
			// columns.
			Grid.DataSource = inListLagerlistbew;
		}

		private void fLadelisteDifferenzen_Load(object sender, System.EventArgs e)
		{
			// These are static texts, so PocketStandardTechnikText.Initializiation must have run
			// before the dialog loads.
			this.Text = PocketStandardTechnikText.LadelisteDifferenzen;

			this.laDifferenz.Text = PocketStandardTechnikText.Differenz;

			this.btWeiter.Text = Pocket.ACS.Radix.ACSText.GoOn;

			this.btClose.Text = Pocket.ACS.Radix.ACSText.Cancel;

			this.dataGridTextBoxColumn1.HeaderText = Pocket.ACS.Radix.ACSText.Artikel;
			// The column styles are added in the order 1, 3, 2, so the grid shows Artikel, then
			// Menge (VkMenge), then Gebucht (VkMengeErfasst).
			this.dataGridTextBoxColumn2.HeaderText = PocketStandardTechnikText.Gebucht;
			this.dataGridTextBoxColumn3.HeaderText = Pocket.ACS.Radix.ACSText.Menge;
		}

		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btWeiter;
		private System.Windows.Forms.DataGrid Grid;
		private System.Data.DataTable taBew;
		private System.Data.DataColumn dcID;
		private System.Data.DataColumn dcArtikel;
		private System.Data.DataColumn dcMengeOri;
		private System.Data.DataColumn dcMenge;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.Label laDifferenz;

		private void btClose_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, and ShowDialog returns this value.
			this.DialogResult = DialogResult.Cancel;
		}

		private void btWeiter_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
				components.Dispose();
			
			base.Dispose( disposing );
		}


		//
		// Erforderliche Methode für die Designerunterstützung
		// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		//
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fLadelisteDifferenzen));
			this.btClose = new System.Windows.Forms.Button();
			this.btWeiter = new System.Windows.Forms.Button();
			this.Grid = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.taBew = new System.Data.DataTable();
			this.dcID = new System.Data.DataColumn();
			this.dcArtikel = new System.Data.DataColumn();
			this.dcMengeOri = new System.Data.DataColumn();
			this.dcMenge = new System.Data.DataColumn();
			this.laDifferenz = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.taBew)).BeginInit();
			this.SuspendLayout();
			// 
			// btClose
			// 
			this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btClose.Location = new System.Drawing.Point(140, 413);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(495, 38);
			this.btClose.TabIndex = 1;
			this.btClose.Text = "Abbruch";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btWeiter
			// 
			this.btWeiter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btWeiter.Location = new System.Drawing.Point(3, 413);
			this.btWeiter.Name = "btWeiter";
			this.btWeiter.Size = new System.Drawing.Size(130, 38);
			this.btWeiter.TabIndex = 18;
			this.btWeiter.Text = "Weiter";
			this.btWeiter.Click += new System.EventHandler(this.btWeiter_Click);
			// 
			// Grid
			// 
			this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Grid.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.Grid.Location = new System.Drawing.Point(3, 3);
			this.Grid.Name = "Grid";
			this.Grid.Size = new System.Drawing.Size(632, 378);
			this.Grid.TabIndex = 19;
			this.Grid.TableStyles.Add(this.dataGridTableStyle1);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn1);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn3);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn2);
			this.dataGridTableStyle1.MappingName = "VkLadelistePosition[]";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "Artikel";
			this.dataGridTextBoxColumn1.MappingName = "ArtKode";
			this.dataGridTextBoxColumn1.Width = 100;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "Menge";
			this.dataGridTextBoxColumn3.MappingName = "VkMenge";
			this.dataGridTextBoxColumn3.Width = 40;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "Gebucht";
			this.dataGridTextBoxColumn2.MappingName = "VkMengeErfasst";
			this.dataGridTextBoxColumn2.Width = 40;
			// 
			// taBew
			// 
			this.taBew.Columns.AddRange(new System.Data.DataColumn[] {
            this.dcID,
            this.dcArtikel,
            this.dcMengeOri,
            this.dcMenge});
			this.taBew.DisplayExpression = "";
			this.taBew.Prefix = "";
			this.taBew.TableName = "Ladelistebew";
			// 
			// dcID
			// 
			this.dcID.ColumnMapping = System.Data.MappingType.Element;
			this.dcID.ColumnName = "ID";
			this.dcID.DataType = typeof(string);
			this.dcID.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dcID.Expression = "";
			this.dcID.Prefix = "";
			// 
			// dcArtikel
			// 
			this.dcArtikel.ColumnMapping = System.Data.MappingType.Element;
			this.dcArtikel.ColumnName = "Artikel";
			this.dcArtikel.DataType = typeof(string);
			this.dcArtikel.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dcArtikel.Expression = "";
			this.dcArtikel.Prefix = "";
			// 
			// dcMengeOri
			// 
			this.dcMengeOri.ColumnMapping = System.Data.MappingType.Element;
			this.dcMengeOri.ColumnName = "Menge";
			this.dcMengeOri.DataType = typeof(string);
			this.dcMengeOri.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dcMengeOri.Expression = "";
			this.dcMengeOri.Prefix = "";
			// 
			// dcMenge
			// 
			this.dcMenge.ColumnMapping = System.Data.MappingType.Element;
			this.dcMenge.ColumnName = "Mengekommission";
			this.dcMenge.DataType = typeof(string);
			this.dcMenge.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dcMenge.Expression = "";
			this.dcMenge.Prefix = "";
			// 
			// laDifferenz
			// 
			this.laDifferenz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.laDifferenz.Location = new System.Drawing.Point(3, 386);
			this.laDifferenz.Name = "laDifferenz";
			this.laDifferenz.Size = new System.Drawing.Size(632, 22);
			this.laDifferenz.Text = "Menge <> Menge Ladeliste. Weiter?";
			// 
			// fLadelisteDifferenzen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.Add(this.laDifferenz);
			this.Controls.Add(this.Grid);
			this.Controls.Add(this.btWeiter);
			this.Controls.Add(this.btClose);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fLadelisteDifferenzen";
			this.Text = "Ladeliste Differenzen";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fLadelisteDifferenzen_Load);
			((System.ComponentModel.ISupportInitialize)(this.taBew)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

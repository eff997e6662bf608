/*
 * Modal picker that fetches the open loading lists from the sales service, shows them newest first
 * in a grid and hands the chosen one back. The static entry creates the form, waits for the dialog
 * to close and returns the selected list or null. The load handler fills the array through a ref
 * parameter. The selection handlers index that same sorted array with the grid's current row, so
 * grid order and array order must stay equal.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Pocket.ACS.Radix;
using Pocket.ACS.Radix.VerkaufNS;

namespace PocketStandard
{
    public class fSearchOffeneLadelisten : System.Windows.Forms.Form
    {
        #region privatdeklarationen
        private System.Windows.Forms.Button btZurueck;
        private System.Windows.Forms.Button btAuswahl;
        private System.Windows.Forms.DataGrid Grid;
        private System.Data.DataTable taBew;
        private System.Data.DataColumn dcID;
        private System.Data.DataColumn dcArtikel;
        private System.Data.DataColumn dcMengeOri;
        private System.Data.DataColumn dcMenge;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn colVkLfsKey;
        private System.ComponentModel.IContainer components;
        #endregion
        #region member
        /// <summary>
        /// Filled by LoadOffeneLadelisten, sorted in the load handler and bound to the grid; grid
        /// row indices point into this array.
        /// </summary>
        private VkLadeliste[] liVkLadelisten;
        /// <summary>
        /// Selection result read after the dialog closes; stays null on cancel or when nothing was
        /// selected.
        /// </summary>
        private VkLadeliste oVkLadeliste;
        #endregion
        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fSearchOffeneLadelisten));
            this.btZurueck = new System.Windows.Forms.Button();
            this.btAuswahl = new System.Windows.Forms.Button();
            this.Grid = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.colVkLfsKey = new System.Windows.Forms.DataGridTextBoxColumn();
            this.taBew = new System.Data.DataTable();
            this.dcID = new System.Data.DataColumn();
            this.dcArtikel = new System.Data.DataColumn();
            this.dcMengeOri = new System.Data.DataColumn();
            this.dcMenge = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.taBew)).BeginInit();
            this.SuspendLayout();
            // 
            // btZurueck
            // 
            this.btZurueck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btZurueck.Location = new System.Drawing.Point(140, 414);
            this.btZurueck.Name = "btZurueck";
            this.btZurueck.Size = new System.Drawing.Size(495, 38);
            this.btZurueck.TabIndex = 30;
            this.btZurueck.Text = "Zurück";
            this.btZurueck.Click += new System.EventHandler(this.btZurueck_Click);
            // 
            // btAuswahl
            // 
            this.btAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAuswahl.Location = new System.Drawing.Point(3, 414);
            this.btAuswahl.Name = "btAuswahl";
            this.btAuswahl.Size = new System.Drawing.Size(130, 38);
            this.btAuswahl.TabIndex = 20;
            this.btAuswahl.Text = "Auswahl";
            this.btAuswahl.Click += new System.EventHandler(this.btAuswahl_Click);
            // 
            // Grid
            // 
            this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Grid.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.Grid.Location = new System.Drawing.Point(3, 3);
            this.Grid.Name = "Grid";
            this.Grid.RowHeadersVisible = false;
            this.Grid.Size = new System.Drawing.Size(632, 405);
            this.Grid.TabIndex = 10;
            this.Grid.TableStyles.Add(this.dataGridTableStyle1);
            this.Grid.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.GridColumnStyles.Add(this.colVkLfsKey);
            // 
            // colVkLfsKey
            // 
            this.colVkLfsKey.Format = "";
            this.colVkLfsKey.FormatInfo = null;
            this.colVkLfsKey.HeaderText = "Key";
            this.colVkLfsKey.MappingName = "Vklfskey";
            this.colVkLfsKey.Width = 200;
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
            // fSearchOffeneLadelisten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.btAuswahl);
            this.Controls.Add(this.btZurueck);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fSearchOffeneLadelisten";
            this.Text = "Offene Ladelisten";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fSearchOffeneLadelisten_Load);
            ((System.ComponentModel.ISupportInitialize)(this.taBew)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        public static VkLadeliste OpenLadelistepaketnrSearch()
        {
            // The using block disposes the form only after the selected list has been read from
            // it.
            using (fSearchOffeneLadelisten f = new fSearchOffeneLadelisten())
            {
                f.ShowDialog();
                return f.oVkLadeliste;
            }
        }

        public fSearchOffeneLadelisten()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Common.SetFormSize(this);
        }

        #region eventmethoden
        private void fSearchOffeneLadelisten_Load(object sender, System.EventArgs e)
        {
            this.Text = PocketStandardTechnikText.OffeneLadelisten;
            this.colVkLfsKey.HeaderText = PocketStandardTechnikText.Ladeliste;
            this.btAuswahl.Text = PocketStandardTechnikText.Auswahl;
            this.btZurueck.Text = PocketStandardTechnikText.Zurueck;
            liVkLadelisten = null;

            Cursor.Current = Cursors.WaitCursor;
            // VerkaufProxy.Try hands the service client to LoadOffeneLadelisten, which writes the
            // lists into liVkLadelisten; the returned ServiceResult decides between the error
            // message and the display.
            ServiceResult oServiceResult = VerkaufProxy.Try(LoadOffeneLadelisten);
            Cursor.Current = Cursors.Default;
            if (!oServiceResult.ResultOK)
            {
                MessageBox.Show(Common.GetErrorFromServiceResult(oServiceResult, PocketStandardTechnik.Settings.Language));
                this.Close();
            }
            else
            {
                // Sorted by Datum descending, so a list dated the 5th comes before one dated the
                // 3rd.
                liVkLadelisten = liVkLadelisten.OrderByDescending(GetDatum).ToArray();
                // A table style only applies when its MappingName equals the bound list's type
                // name, which for an array is the element name plus brackets, e.g. VkLadeliste[].
                Grid.TableStyles[0].MappingName = liVkLadelisten.GetType().Name;
            }

            Grid.DataSource = liVkLadelisten;
        }

        private void btZurueck_Click(object sender, System.EventArgs e)
        {
            this.oVkLadeliste		= null;
            // Setting DialogResult on a modal form closes it; oVkLadeliste is cleared so the
            // caller receives null.
            this.DialogResult		= DialogResult.Cancel;
        }

        private void btAuswahl_Click(object sender, System.EventArgs e)
        {
            if (this.liVkLadelisten.Length > 0)
            {
                // The grid's current row works as an index here because the grid is bound to this
                // same sorted array.
                this.oVkLadeliste = this.liVkLadelisten[Grid.CurrentRowIndex];
            }//endif
            else
            {
                this.oVkLadeliste = null;
            }//endif

            // Only a found list closes the dialog with OK; with an empty array the form stays
            // open.
            if (this.oVkLadeliste != null)
            {
                this.DialogResult = DialogResult.OK;
            }//endif
        }

        /// <summary>
        /// Double-click performs the same selection as the Auswahl button.
        /// </summary>
        private void Grid_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.liVkLadelisten.Length > 0)
            {
                this.oVkLadeliste = this.liVkLadelisten[Grid.CurrentRowIndex];
            }//endif
            else
            {
                this.oVkLadeliste = null;
            }//endif

            if (this.oVkLadeliste != null)
            {
                this.DialogResult = DialogResult.OK;
            }//endif        
        }

        #endregion
        /// <summary>
        /// The ref parameter lets the service call write straight into the form's array.
        /// </summary>
        private ServiceResult LoadOffeneLadelisten(Verkauf q)
        {
            return q.GetOffeneLadelisten(ref this.liVkLadelisten);
        }
        private static DateTime GetDatum(VkLadeliste q)
        {
            return q.Datum;
        }
    }
}

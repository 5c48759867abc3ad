/*
 * Shows a dialog that lists the .dat shape files of one folder in a grid and previews the selected
 * shape in a ShapePreview control sized against a primitive X/Y area. The constructor sets the UI
 * culture and the preview limits. Load fills the grid and enters the first row. Entering a cell
 * resolves the file path and hands it to the preview, whose CheckDimension event stores the shape
 * size and switches the insert button and the green, blue and red labels. Callers read FORZATURA,
 * fileName, shapeName, SagScancad and GetDimX/GetDimY once the dialog closes. ShapesInOpt must be
 * assigned before any delete, because DaCanc reads its Count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using static ShapePreview.Enums;

namespace DLL_MessageDialog
{
    public class PreviewDat : Form
    {
        private IContainer components = null;

        private ImageList imageList1;
        private Button btn_Insert;
        private Button btn_cancel;
        private Panel p_Preview;
        private ShapePreview.ShapePreview shapePreview1;
        private DataGridView dgv_DATlist;
        private Button btn_ForcedInsert;
        private Button btn_DelShape;
        private Label lbl_Insertable;
        private Label lbl_NotInsertable;
        private Label lbl_RotatInsert;
        private DataGridViewTextBoxColumn SAGOME;
        private Label lbl_HelpScancad;

        /// <summary>
        /// Folder scanned by fillDataGrid; FileDat also builds shape paths from it.
        /// </summary>
        private string FolderPath;
        /// <summary>
        /// Full path of the previewed shape; CellEnter compares against it so the same file is not
        /// handed to the preview twice.
        /// </summary>
        public string fileName;
        public string shapeName;
        /// <summary>
        /// dimX and dimY hold the last size reported by the preview's CheckDimension event.
        /// </summary>
        public double dimX;
        public double dimY;
        /// <summary>
        /// Set by the forced-insert button or Ctrl+Enter; the constructor clears it.
        /// </summary>
        public bool FORZATURA;
        /// <summary>
        /// Row of the last entered non-empty cell, 0 by default; fillDataGrid clamps it to the row
        /// count, giving -1 when the list is empty.
        /// </summary>
        private int CurrRow;
        private string MsgDelShape;
        /// <summary>
        /// Shows the forced-insert button and lets an out-of-limits shape still show as insertable
        /// when it fits after rounding.
        /// </summary>
        private bool ShowForceBut;
        private bool VersioneDemo;
        private string MsgFunzDisab;
        public string InfoVideata;
        public string lingua;
        public string PulsImp;
        /// <summary>
        /// When true, the insert button is always shown and enabled, and the fit check in
        /// CheckDimension is bypassed.
        /// </summary>
        public bool GestImp;
        public bool GestIns;
        /// <summary>
        /// Suffix of the default screenshot name, starting at 200 and advanced after each saved
        /// capture.
        /// </summary>
        private int numScrshots;
        /// <summary>
        /// Shape name returned by Enter or double-click in selection-only mode; otherwise left as
        /// an empty string.
        /// </summary>
        public string SagScancad;
        /// <summary>
        /// Names that DaCanc refuses to delete, compared ignoring case.
        /// </summary>
        public System.Collections.ArrayList ShapesInOpt;
        public string MsgSagNONCanc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewDat));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btn_Insert = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.p_Preview = new System.Windows.Forms.Panel();
            this.lbl_RotatInsert = new System.Windows.Forms.Label();
            this.lbl_NotInsertable = new System.Windows.Forms.Label();
            this.lbl_Insertable = new System.Windows.Forms.Label();
            this.shapePreview1 = new ShapePreview.ShapePreview();
            this.dgv_DATlist = new System.Windows.Forms.DataGridView();
            this.SAGOME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_ForcedInsert = new System.Windows.Forms.Button();
            this.btn_DelShape = new System.Windows.Forms.Button();
            this.lbl_HelpScancad = new System.Windows.Forms.Label();
            this.p_Preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DATlist)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "DAT.png");
            // 
            // btn_Insert
            // 
            this.btn_Insert.AccessibleDescription = null;
            this.btn_Insert.AccessibleName = null;
            resources.ApplyResources(this.btn_Insert, "btn_Insert");
            this.btn_Insert.BackgroundImage = null;
            this.btn_Insert.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btn_Insert.Font = null;
            this.btn_Insert.Name = "btn_Insert";
            this.btn_Insert.UseVisualStyleBackColor = true;
            this.btn_Insert.Click += new System.EventHandler(this.btn_Insert_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleDescription = null;
            this.btn_cancel.AccessibleName = null;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackgroundImage = null;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Font = null;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // p_Preview
            // 
            this.p_Preview.AccessibleDescription = null;
            this.p_Preview.AccessibleName = null;
            resources.ApplyResources(this.p_Preview, "p_Preview");
            this.p_Preview.BackgroundImage = null;
            this.p_Preview.Controls.Add(this.lbl_RotatInsert);
            this.p_Preview.Controls.Add(this.lbl_NotInsertable);
            this.p_Preview.Controls.Add(this.lbl_Insertable);
            this.p_Preview.Controls.Add(this.shapePreview1);
            this.p_Preview.Font = null;
            this.p_Preview.Name = "p_Preview";
            this.p_Preview.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Preview_Paint);
            // 
            // lbl_RotatInsert
            // 
            this.lbl_RotatInsert.AccessibleDescription = null;
            this.lbl_RotatInsert.AccessibleName = null;
            resources.ApplyResources(this.lbl_RotatInsert, "lbl_RotatInsert");
            this.lbl_RotatInsert.ForeColor = System.Drawing.Color.Blue;
            this.lbl_RotatInsert.Name = "lbl_RotatInsert";
            // 
            // lbl_NotInsertable
            // 
            this.lbl_NotInsertable.AccessibleDescription = null;
            this.lbl_NotInsertable.AccessibleName = null;
            resources.ApplyResources(this.lbl_NotInsertable, "lbl_NotInsertable");
            this.lbl_NotInsertable.ForeColor = System.Drawing.Color.Red;
            this.lbl_NotInsertable.Name = "lbl_NotInsertable";
            // 
            // lbl_Insertable
            // 
            this.lbl_Insertable.AccessibleDescription = null;
            this.lbl_Insertable.AccessibleName = null;
            resources.ApplyResources(this.lbl_Insertable, "lbl_Insertable");
            this.lbl_Insertable.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbl_Insertable.Name = "lbl_Insertable";
            // 
            // shapePreview1
            // 
            this.shapePreview1.AccessibleDescription = null;
            this.shapePreview1.AccessibleName = null;
            resources.ApplyResources(this.shapePreview1, "shapePreview1");
            this.shapePreview1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.shapePreview1.BackgroundImage = null;
            this.shapePreview1.BorderColor = System.Drawing.Color.Black;
            this.shapePreview1.DimXPrimitivo = 1000D;
            this.shapePreview1.DimYPrimitivo = 1000D;
            this.shapePreview1.FileName = "";
            this.shapePreview1.Font = null;
            this.shapePreview1.Insertable = 0;
            this.shapePreview1.MinimumSize = new System.Drawing.Size(300, 300);
            this.shapePreview1.Name = "shapePreview1";
            this.shapePreview1.QuadranteDisegno = 1;
            this.shapePreview1.ShapeColor = System.Drawing.Color.Blue;
            this.shapePreview1.TextColor = System.Drawing.Color.Black;
            this.shapePreview1.UnitaMisura = default(MEASURE_UNIT_ENUM);
            this.shapePreview1.ViewInsertable = true;
            this.shapePreview1.ViewQuote = true;
            this.shapePreview1.CheckDimension += new ShapePreview.ShapePreview.CheckDimensionEventHandler(this.shapePreview1_CheckDimension);
            // 
            // dgv_DATlist
            // 
            this.dgv_DATlist.AccessibleDescription = null;
            this.dgv_DATlist.AccessibleName = null;
            this.dgv_DATlist.AllowUserToAddRows = false;
            this.dgv_DATlist.AllowUserToDeleteRows = false;
            this.dgv_DATlist.AllowUserToResizeColumns = false;
            this.dgv_DATlist.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgv_DATlist, "dgv_DATlist");
            this.dgv_DATlist.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_DATlist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_DATlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DATlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SAGOME});
            this.dgv_DATlist.Font = null;
            this.dgv_DATlist.Name = "dgv_DATlist";
            this.dgv_DATlist.RowHeadersVisible = false;
            this.dgv_DATlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_DATlist.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_DATlist_CellMouseDoubleClick);
            this.dgv_DATlist.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_DATlist_CellEnter);
            // 
            // SAGOME
            // 
            this.SAGOME.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.SAGOME, "SAGOME");
            this.SAGOME.Name = "SAGOME";
            this.SAGOME.ReadOnly = true;
            this.SAGOME.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SAGOME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_ForcedInsert
            // 
            this.btn_ForcedInsert.AccessibleDescription = null;
            this.btn_ForcedInsert.AccessibleName = null;
            resources.ApplyResources(this.btn_ForcedInsert, "btn_ForcedInsert");
            this.btn_ForcedInsert.BackgroundImage = null;
            this.btn_ForcedInsert.Font = null;
            this.btn_ForcedInsert.Name = "btn_ForcedInsert";
            this.btn_ForcedInsert.UseVisualStyleBackColor = true;
            this.btn_ForcedInsert.Click += new System.EventHandler(this.btn_ForcedInsert_Click);
            // 
            // btn_DelShape
            // 
            this.btn_DelShape.AccessibleDescription = null;
            this.btn_DelShape.AccessibleName = null;
            resources.ApplyResources(this.btn_DelShape, "btn_DelShape");
            this.btn_DelShape.BackgroundImage = null;
            this.btn_DelShape.Font = null;
            this.btn_DelShape.Name = "btn_DelShape";
            this.btn_DelShape.UseVisualStyleBackColor = true;
            this.btn_DelShape.Click += new System.EventHandler(this.btn_DelShape_Click);
            // 
            // lbl_HelpScancad
            // 
            this.lbl_HelpScancad.AccessibleDescription = null;
            this.lbl_HelpScancad.AccessibleName = null;
            resources.ApplyResources(this.lbl_HelpScancad, "lbl_HelpScancad");
            this.lbl_HelpScancad.BackColor = System.Drawing.Color.Lavender;
            this.lbl_HelpScancad.Name = "lbl_HelpScancad";
            // 
            // PreviewDat
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.lbl_HelpScancad);
            this.Controls.Add(this.btn_DelShape);
            this.Controls.Add(this.btn_ForcedInsert);
            this.Controls.Add(this.dgv_DATlist);
            this.Controls.Add(this.p_Preview);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_Insert);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.KeyPreview = true;
            this.Name = "PreviewDat";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.PreviewDat_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreviewDat_KeyDown);
            this.Load += new System.EventHandler(this.PreviewDat_Load);
            this.p_Preview.ResumeLayout(false);
            this.p_Preview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DATlist)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The culture is set before InitializeComponent so that ApplyResources loads the texts for
        /// that language. unif0lastra picks drawing quadrant 2, otherwise 1.
        /// </summary>
        public PreviewDat(string datFolder, double XPrim, double YPrim, MEASURE_UNIT_ENUM unitaMisura, string sMsgDelShape, bool bShowForceBut, bool sVersioneDemo, string sMsgFunzDisab, bool unif0lastra, string sLin)
        {
            lingua = sLin;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lingua);

            this.InitializeComponent();

            this.FolderPath = datFolder;
            shapePreview1.DimXPrimitivo = XPrim;
            shapePreview1.DimYPrimitivo = YPrim;
            shapePreview1.UnitaMisura = unitaMisura;
            if (unif0lastra)
                shapePreview1.QuadranteDisegno = 2;
            else
                shapePreview1.QuadranteDisegno = 1;

            this.FORZATURA = false;
            this.MsgDelShape = sMsgDelShape;
            this.ShowForceBut = bShowForceBut;
            this.VersioneDemo = sVersioneDemo;
            this.MsgFunzDisab = sMsgFunzDisab;
            // Keeps the localized title and insert text so a caller can overwrite them before
            // showing; Load and Shown write them back.
            InfoVideata = this.Text;
            PulsImp = btn_Insert.Text;
            GestImp = false;
            numScrshots = 200;
            GestIns = false;
        }

        private void PreviewDat_Load(object sender, EventArgs e)
        {
            fillDataGrid();

            if (dgv_DATlist.RowCount > 0)
            {
                dgv_DATlist.Select();
                // Calls the CellEnter handler directly for cell (0,0) so the first shape is
                // previewed and its dimensions checked on opening.
                dgv_DATlist_CellEnter(sender, new DataGridViewCellEventArgs(0, 0));
                btn_DelShape.Enabled = true;
            }
            else
                btn_DelShape.Enabled = false;
            btn_ForcedInsert.Visible = ShowForceBut;
            this.Text = InfoVideata;
            btn_Insert.Text = PulsImp;
            if (!GestImp)
            {
                // With both primitive sizes at zero there is no area to fit into, so the insert
                // button is hidden.
                if (shapePreview1.DimXPrimitivo == 0 && shapePreview1.DimYPrimitivo == 0)
                    btn_Insert.Visible = false;
                else
                    btn_Insert.Visible = true;
            }else{
                // In GestImp mode insertion is always allowed; the green label stays visible with
                // blank text.
                btn_Insert.Visible = true;
                btn_Insert.Enabled = true;
                lbl_Insertable.Visible = true;
                lbl_Insertable.Text = "                          ";
                lbl_NotInsertable.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the list from disk, growing RowCount one row at a time. The extension test
        /// lowercases the extension first, so both .DAT and .dat files are listed. Each name is
        /// shown uppercased without its extension, e.g. "Rect.dat" becomes "RECT".
        /// </summary>
        private void fillDataGrid()
        {
            p_Preview.Refresh();
            dgv_DATlist.Rows.Clear();

            DirectoryInfo myDir = new DirectoryInfo(FolderPath);

            int rowIndex = 0;

            foreach (FileInfo fileInfo in myDir.GetFiles())
            {
                if (fileInfo.Extension.ToLower() == ".dat")
                {
                    if (rowIndex >= dgv_DATlist.RowCount)
                        dgv_DATlist.RowCount++;
                    dgv_DATlist["SAGOME", rowIndex++].Value = fileInfo.Name.ToUpper().Substring(0, fileInfo.Name.LastIndexOf("."));
                }
            }    

            // Keeps the selection in range after a delete: with CurrRow 5 and 5 rows left it moves
            // to 4; an empty list gives -1 and no current cell is set.
            if (CurrRow >= dgv_DATlist.RowCount)
                CurrRow = dgv_DATlist.RowCount - 1;
            if (CurrRow >= 0)
                dgv_DATlist.CurrentCell = dgv_DATlist[0, CurrRow];            
        }

        /// <summary>
        /// Only passes an existing file to the preview and invalidates it; drawing and the size
        /// check happen inside ShapePreview.
        /// </summary>
        private void p_Preview_Paint(object sender, PaintEventArgs e)
        {
            if (File.Exists(fileName))
            {
                shapePreview1.FileName = fileName;
                shapePreview1.Invalidate();
            }
        }

        public double GetDimX()
        {
            return dimX;
        }

        public double GetDimY()
        {
            return dimY;
        }

        private void btn_Insert_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empty cells are ignored. CurrRow follows every entered row, but the path, shape name and
        /// preview change only when the resolved file differs, using a Graphics made from the
        /// panel.
        /// </summary>
        private void dgv_DATlist_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_DATlist[e.ColumnIndex, e.RowIndex].Value != null)
            {
                CurrRow = e.RowIndex;
                string tmpname = dgv_DATlist[e.ColumnIndex, e.RowIndex].Value.ToString();

                if (this.fileName != FileDat(tmpname))
                {
                    this.fileName = FileDat(tmpname);
                    this.shapeName = tmpname;
                    this.p_Preview_Paint(sender, new PaintEventArgs(this.p_Preview.CreateGraphics(), this.p_Preview.Bounds));
                }
            }
        }

        /// <summary>
        /// The file of a listed shape: NAME.DAT, or NAME.dat when only that one is there.
        /// </summary>
        private string FileDat(string name)
        {
            // For folder C:\S and name RECT this tries C:\S\RECT.DAT, then falls back to
            // C:\S\RECT.dat.
            string file = FolderPath + "\\" + name + ".DAT";
            return File.Exists(file) ? file : FolderPath + "\\" + name + ".dat";
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the grid; Ctrl+Shift+F2 saves a
        /// screenshot of the dialog.
        /// </summary>
        private void PreviewDat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                CatturaSalvaVideataLocale(this);                
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        e.Handled = true;
                        // In insert modes, Ctrl+Enter forces insertion; the result is Yes when
                        // forced or when insert is enabled, else No. In selection mode the current
                        // cell text becomes SagScancad.
                        if (GestImp || GestIns)
                        {
                            if (e.Modifiers == Keys.Control)
                                FORZATURA = true;
                            if (FORZATURA || btn_Insert.Enabled)
                                DialogResult = DialogResult.Yes;
                            else
                                this.DialogResult = DialogResult.No;
                            SagScancad = "";
                        }
                        else if (dgv_DATlist.CurrentCellAddress.Y >= 0)
                            SagScancad = dgv_DATlist[dgv_DATlist.CurrentCellAddress.X, dgv_DATlist.CurrentCellAddress.Y].Value.ToString();

                        this.Close();
                        break;
                    // Same path as the delete button: the demo version shows MsgFunzDisab instead
                    // of deleting.
                    case Keys.Delete:
                        e.Handled = true;
                        //Cancella SAGOMA MODELLO                                
                        if (CurrRow >= 0)
                        {
                            if (!VersioneDemo)
                                DeleteShape();
                            else
                                MessageBoxZALREVIA.Show(MsgFunzDisab, MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, lingua);

                        }
                        else
                            this.btn_DelShape.Enabled = false;
                        break;
                    // Up and Down move one row inside the list bounds; focusing the grid first
                    // lets CellEnter update CurrRow and the preview.
                    case Keys.Down:
                        e.Handled = true;
                        if (CurrRow < dgv_DATlist.RowCount - 1)
                        {
                            dgv_DATlist.Focus();
                            dgv_DATlist.CurrentCell = dgv_DATlist[0, CurrRow + 1];
                        }
                        break;
                    case Keys.Up:
                        e.Handled = true;
                        if (CurrRow > 0)
                        {
                            dgv_DATlist.Focus();
                            dgv_DATlist.CurrentCell = dgv_DATlist[0, CurrRow - 1];
                        }
                        break;
                    // Jumps to the first row starting with the pressed key. For letter keys the
                    // Keys value is the uppercase character code, e.g. Keys.R is 82, which is 'R'.
                    default:
                        e.Handled = true;
                        foreach (DataGridViewRow dataGridviewRow in dgv_DATlist.Rows)
                            if (dataGridviewRow.Cells[0].Value.ToString().ToUpper().StartsWith(((char)e.KeyValue).ToString()))
                            {
                                dgv_DATlist.CurrentCell = dgv_DATlist[0, dataGridviewRow.Index];
                                break;
                            }
                        break;
                }
            }
        }

        /// <summary>
        /// Asks once for confirmation. With several selected cells, every selected row in the
        /// current column is deleted if its file exists and DaCanc allows it. A single shape is
        /// deleted the same way, and the list refreshes only when its file existed.
        /// </summary>
        private void DeleteShape()
        {
            string sagName;
            if (dgv_DATlist.SelectedCells.Count > 1)//Più sagome
            {
                if (MessageBoxZALREVIA.Show(MsgDelShape, MessageBoxZALREVIA.MESSAGEBOX_STATE.QUESTION, lingua) == DialogResult.Yes)
                {
                    for (int i = 0; i < dgv_DATlist.RowCount; i++)
                    {
                        if (dgv_DATlist[dgv_DATlist.CurrentCellAddress.X, i].Selected)
                        {
                            sagName = dgv_DATlist[dgv_DATlist.CurrentCellAddress.X, i].Value.ToString();
                            if (File.Exists(FileDat(sagName)))
                                if (DaCanc(sagName))
                                    File.Delete(FileDat(sagName));
                        }
                    }                    
                    // The row index is read before refilling, so the selection stays near the same
                    // position after the list shrinks.
                    CurrRow = dgv_DATlist.CurrentCell.RowIndex;
                    fillDataGrid();
                }
            }
            else
            {
                if (dgv_DATlist[dgv_DATlist.CurrentCellAddress.X, dgv_DATlist.CurrentCellAddress.Y].Value != null)
                    if (MessageBoxZALREVIA.Show(MsgDelShape, MessageBoxZALREVIA.MESSAGEBOX_STATE.QUESTION, lingua) == DialogResult.Yes)
                    {
                        sagName = dgv_DATlist[dgv_DATlist.CurrentCellAddress.X, dgv_DATlist.CurrentCellAddress.Y].Value.ToString();
                        if (File.Exists(FileDat(sagName)))
                        {
                            if (DaCanc(sagName))
                                File.Delete(FileDat(sagName));                                
                            CurrRow = dgv_DATlist.CurrentCell.RowIndex;
                            fillDataGrid();
                        }
                    }                    
            }
        }

        /// <summary>
        /// Returns false and shows MsgSagNONCanc when the name matches an entry of ShapesInOpt
        /// ignoring case, and true when the list is empty or nothing matches. With {"RECT"}, "rect"
        /// returns false.
        /// </summary>
        private bool DaCanc(string SagNam)
        {
            bool CancOk = false;
            if (ShapesInOpt.Count > 0)
            {
                foreach (string ShpOpt in ShapesInOpt)
                {
                    if (ShpOpt.ToUpper() == SagNam.ToUpper())
                    {
                        MessageBoxZALREVIA.Show(MsgSagNONCanc, MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, lingua);
                        CancOk = false;
                        break;
                    }
                    else
                        CancOk = true;
                }
            }
            else CancOk = true;
            return CancOk;
        }

        /// <summary>
        /// The size is always stored. The labels and button change only outside GestImp mode.
        /// </summary>
        private void shapePreview1_CheckDimension(object sender, ShapePreview.ShapePreview.CheckedDim e)
        {
            this.dimX = e.dimX;
            this.dimY = e.dimY;
            if (!GestImp)
            {
                if (e.insertable)
                {
                    btn_Insert.Enabled = true;
                    // Shows the blue label when the shape fits only turned by 90 degrees. With
                    // primitive X 1500 and Y 3000, a 2000 x 1000 shape passes: 2000 > 1500, 2000 <
                    // 3000 and 1000 < 1500.
                    if (e.dimX > shapePreview1.DimXPrimitivo && e.dimX < shapePreview1.DimYPrimitivo && e.dimY < shapePreview1.DimXPrimitivo)
                    {
                        lbl_RotatInsert.Visible = true;
                        lbl_Insertable.Visible = false;
                    }
                    else
                    {
                        lbl_RotatInsert.Visible = false;
                        lbl_Insertable.Visible = true;
                    }
                    lbl_NotInsertable.Visible = false;
                }
                else
                {
                    if (ShowForceBut)
                    {

                        // Compares sizes rounded to two decimals, so 1000.004 against a limit of
                        // 1000 counts as fitting. The insert button's enabled state is left as it
                        // was in that case.
                        if (Math.Round(e.dimX, 2) <= Math.Round(shapePreview1.DimXPrimitivo, 2) && Math.Round(e.dimY, 2) <= Math.Round(shapePreview1.DimYPrimitivo, 2))
                        {
                            lbl_RotatInsert.Visible = false;
                            lbl_Insertable.Visible = true;
                            lbl_NotInsertable.Visible = false;
                        }
                        else
                        {
                            btn_Insert.Enabled = false;
                            lbl_Insertable.Visible = false;
                            lbl_RotatInsert.Visible = false;
                            lbl_NotInsertable.Visible = true;
                        }
                    }
                    else
                    {
                        btn_Insert.Enabled = false;
                        lbl_Insertable.Visible = false;
                        lbl_RotatInsert.Visible = false;
                        lbl_NotInsertable.Visible = true;
                    }
                }
            }
            else
            {
                lbl_Insertable.Visible = true;                
            }
        }

        /// <summary>
        /// Forces insertion whatever the fit check said and closes with Yes.
        /// </summary>
        private void btn_ForcedInsert_Click(object sender, EventArgs e)
        {
            FORZATURA = true;
            DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// An empty list (CurrRow -1) just disables the button.
        /// </summary>
        private void btn_DelShape_Click(object sender, EventArgs e)
        {
            if (CurrRow >= 0)
            {
                if (!VersioneDemo)
                    DeleteShape();
                else
                    MessageBoxZALREVIA.Show(MsgFunzDisab, MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, lingua);

            }
            else
                this.btn_DelShape.Enabled = false;
        }

        private void PreviewDat_Shown(object sender, EventArgs e)
        {
            this.Text = InfoVideata;
            btn_Insert.Text = PulsImp;
            SagScancad = "";
            // The help label appears only in pure selection mode, the only mode where Enter and
            // double-click return SagScancad.
            if(GestImp || btn_Insert.Visible || ShowForceBut)
                lbl_HelpScancad.Visible = false;
            else
                lbl_HelpScancad.Visible = true;
        }

        private void CatturaSalvaVideataLocale(Form Videata)
        {
            // Strips the "\Bin" segment from the application folder and adds savecfg, so
            // C:\App\Bin\ gives C:\App\savecfg, creating it if missing.
            String folderP = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.DirectorySeparatorChar + "Bin", ""), "savecfg");

            if (!Directory.Exists(folderP))
                Directory.CreateDirectory((folderP));
            string numscreenS = "Screenshot" + numScrshots;
            short protezScriveFile = 0;

            // The form is captured from the screen before the name dialog opens, so that dialog is
            // not in the image.
            Bitmap screene = new Bitmap(Videata.Bounds.Width, Videata.Bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics gra = Graphics.FromImage(screene as Image);
            gra.CopyFromScreen(Videata.Bounds.X, Videata.Bounds.Y, 0, 0, Videata.Bounds.Size, CopyPixelOperation.SourceCopy);

            InputDialogZALREVIA inputDlg = new InputDialogZALREVIA(lingua);
            inputDlg.SetText(numscreenS);
            inputDlg.SetLungInput(30);
            // protezScriveFile is 0 to write, 1 when overwriting is declined, and -1 when the name
            // dialog is dismissed.
            switch (inputDlg.ShowDialog())
            {
                case DialogResult.Cancel:
                case DialogResult.Abort:
                case DialogResult.Ignore:
                    protezScriveFile = -1;
                    break;
                case DialogResult.OK:
                    numscreenS = Path.Combine(folderP, inputDlg.fileName + ".jpg");
                    if (File.Exists(numscreenS))
                    {
                        string titDG;
                        // The overwrite prompt is in Italian only when lingua is "it".
                        if (lingua == "it")
                            titDG = "File esistente. Sovrascrivere?";
                        else
                            titDG = "File exists. Overwrite it ?";
                        if (MessageBoxZALREVIA.Show(titDG, MessageBoxZALREVIA.MESSAGEBOX_STATE.QUESTION, lingua) == DialogResult.No)
                            protezScriveFile = 1;
                        else
                            protezScriveFile = 0;
                    }
                    else{
                        protezScriveFile = 0;
                    }
                    break;
                default:
                    break;
            }
            if (protezScriveFile == 0)
            {
                screene.Save(numscreenS, System.Drawing.Imaging.ImageFormat.Png);
                // The counter advances only after a save, so the next default name moves on, e.g.
                // Screenshot200 to Screenshot201.
                numScrshots++;
            }
        }

        /// <summary>
        /// In selection-only mode a double-click returns the current cell's name and closes, if the
        /// list has rows. In any other mode it clears SagScancad.
        /// </summary>
        private void dgv_DATlist_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if(!GestImp && !btn_Insert.Visible && !ShowForceBut)
            {
                if (dgv_DATlist.RowCount > 0)
                {
                    SagScancad = dgv_DATlist[dgv_DATlist.CurrentCellAddress.X, dgv_DATlist.CurrentCellAddress.Y].Value.ToString();
                    this.Close();
                }
            }else
                SagScancad = "";
        }
    }
}

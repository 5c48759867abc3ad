/*
 * Shows the cuts held by _Global.paintDll as text entries in a six-column grid, one entry per
 * cell, where the entry at column c and row r is cut number c + r * ColumnCount. getTagli fills
 * the grid from paintDll, converting each entry's number from millimetres to the unit chosen by
 * TIPO_VIS, and manageMovimCells reports the cell the user moves to back to paintDll as the
 * current cut. Editing runs through CellBeginEdit, which keeps the previous text in the field
 * value and in INSERT mode shifts later entries forward, and CellEndEdit, which normalises the
 * typed text, opens shape or grinding dialogs for special entries and sends the result to paintDll
 * as an insert or a modify before saving the schema. Key handlers add deletion, copy, cut, paste
 * and Shift selection, kept in the parallel lists CellSelectAddress and CellSelectValue. The form
 * reaches its host only by appending MESSAGE_TO_GUI values to _Global.Message.
 */
using DLL_GLOBAL;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_UTILITY;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DLL_MessageDialog;
using DLL_DrawSheet;
using DLL_GLOBAL.MESSAGGI;
using static DLL_UTILITY.Enumerazioni;
using static DLL_UTILITY.UTILITY;
using static DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL;
using static ShapePreview.Enums;
using PRITENO_SAGOME;
using static DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL;
using static DLL_MessageDialog.MessageBoxZALREVIA;

namespace EDITOR
{
    /// <summary>
    /// Borderless form built around one grid; it gets the shared Global and GWShapes objects in its
    /// constructor, and every read or write of cuts goes through _Global.paintDll.
    /// </summary>
    public class EDITOR : Form
    {
        /// <summary>
        /// Two-column layout: an 11-pixel strip on the left for panel1 with the border image, and
        /// the grid on the right, both docked to fill.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        /// <summary>
        /// The six columns X to R are only positions in a row. Any entry text can sit in any
        /// column, and an entry's cut number comes from its column and row, not from the column
        /// name.
        /// </summary>
        private DataGridViewTextBoxColumn X;
        private DataGridViewTextBoxColumn Y;
        private DataGridViewTextBoxColumn Z;
        private DataGridViewTextBoxColumn W;
        private DataGridViewTextBoxColumn Q;
        private DataGridViewTextBoxColumn R;
        /// <summary>
        /// Grid holding one entry per cell. It must keep six columns, because getTagli,
        /// getDgvCoord, the Right key handler and the row check after loading all assume six.
        /// </summary>
        private DataGridView dgv_edit;
        /// <summary>
        /// Shared application state: paintDll holds the cuts, CFGParameters the configuration read
        /// with GetValueFromHashParameter, and Message the queue of notices for the host. It is
        /// assigned in the constructor after set_dgvEdit, so event handlers test it for null.
        /// </summary>
        private Global _Global;
        /// <summary>
        /// Shape dialog used by "p" entries when _Global.AbilitaFunzPriteno is set. It is opened
        /// modally with ShowDialog and reused for every such entry.
        /// </summary>
        private GWShapes _GWShapes;
        /// <summary>
        /// Column of the current cell recorded before an arrow move: Shift+arrows store it in
        /// KeyDown and UnSelectAll stores it for other plain keys. gestioneLeft and gestioneRight
        /// compare it in KeyUp to tell when the grid could not move further and the cursor must
        /// wrap to another row.
        /// </summary>
        private int colPrec;
        /// <summary>
        /// Style applied by UnSelectAll and UnSelectCell, built from the grid's default style so
        /// the font matches.
        /// </summary>
        private DataGridViewCellStyle dgvCellStyleUnselect;
        /// <summary>
        /// Style applied by SelectCell so that multi-cell selections stay blue after the grid's own
        /// selection moves.
        /// </summary>
        private DataGridViewCellStyle dgvCellStyleSelect;
        /// <summary>
        /// Addresses (Point, X = column, Y = row) of the cells in the Shift selection. Entries pair
        /// by index with CellSelectValue, so every add or remove must touch both lists at the same
        /// position.
        /// </summary>
        private ArrayList CellSelectAddress;
        /// <summary>
        /// Cell values of the Shift selection, in the same order as CellSelectAddress. It is copied
        /// into bufferQuote for copy and cut, and its count is the number of cuts delQuota removes.
        /// </summary>
        private ArrayList CellSelectValue;
        /// <summary>
        /// Clipboard of entry strings, filled from CellSelectValue by copy, cut and Delete, and
        /// replayed as inserts by Ctrl+V and Shift+Insert. It stays null until one of those first
        /// fills it.
        /// </summary>
        private ArrayList bufferQuote;
        /// <summary>
        /// Last cell reported to paintDll: X is the column and Y the row. manageMovimCells updates
        /// it, and getTagli saves and restores it around a reload.
        /// </summary>
        public Point currentCell;
        /// <summary>
        /// While true, CellEndEdit neither converts inch text nor sends anything to paintDll.
        /// getTagli sets it around clearing the rows, so an edit closed by the clear cannot reach
        /// paintDll.
        /// </summary>
        private bool NoConversione;
        /// <summary>
        /// Grinding dialog opened when the entry is a bare "/"; any earlier instance is closed
        /// before a new one is created.
        /// </summary>
        private InsMolatura _InsMolatura;
        private string currSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        /// <summary>
        /// Releases the designer container when disposing, then lets Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout. The grid has no headers, no user-added or user-deleted rows, selects
        /// single cells, starts editing on a keystroke and scrolls only vertically. Every grid
        /// event the editor handles is wired here. The form has no border and a manual start
        /// position, so its caller sets Location.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_edit = new System.Windows.Forms.DataGridView();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.W = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Q = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.R = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_edit)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 461F));
            this.tableLayoutPanel1.Controls.Add(this.dgv_edit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(611, 130);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // dgv_edit
            // 
            this.dgv_edit.AllowUserToAddRows = false;
            this.dgv_edit.AllowUserToDeleteRows = false;
            this.dgv_edit.AllowUserToResizeColumns = false;
            this.dgv_edit.AllowUserToResizeRows = false;
            this.dgv_edit.BackgroundColor = System.Drawing.Color.White;
            this.dgv_edit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_edit.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv_edit.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv_edit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_edit.ColumnHeadersVisible = false;
            this.dgv_edit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.X,
            this.Y,
            this.Z,
            this.W,
            this.Q,
            this.R});
            this.dgv_edit.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_edit.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_edit.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgv_edit.EnableHeadersVisualStyles = false;
            this.dgv_edit.Location = new System.Drawing.Point(11, 1);
            this.dgv_edit.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.dgv_edit.Name = "dgv_edit";
            this.dgv_edit.RowHeadersVisible = false;
            this.dgv_edit.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv_edit.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv_edit.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgv_edit.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dgv_edit.RowTemplate.Height = 24;
            this.dgv_edit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_edit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_edit.ShowCellErrors = false;
            this.dgv_edit.ShowCellToolTips = false;
            this.dgv_edit.ShowEditingIcon = false;
            this.dgv_edit.ShowRowErrors = false;
            this.dgv_edit.Size = new System.Drawing.Size(599, 128);
            this.dgv_edit.TabIndex = 7;
            this.dgv_edit.TabStop = false;
            this.dgv_edit.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_edit_CellBeginEdit);
            this.dgv_edit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_edit_KeyDown);
            this.dgv_edit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgv_edit_PreviewKeyDown);
            this.dgv_edit.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_edit_RowsAdded);
            this.dgv_edit.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_edit_CellEndEdit);
            this.dgv_edit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv_edit_KeyUp);
            this.dgv_edit.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_edit_CellMouseClick);
            this.dgv_edit.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_edit_CellEnter);
            // 
            // X
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.X.DefaultCellStyle = dataGridViewCellStyle2;
            this.X.HeaderText = "Column1";
            this.X.Name = "X";
            this.X.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.X.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Y
            // 
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.Y.DefaultCellStyle = dataGridViewCellStyle3;
            this.Y.HeaderText = "Column1";
            this.Y.Name = "Y";
            this.Y.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Z
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.Z.DefaultCellStyle = dataGridViewCellStyle4;
            this.Z.HeaderText = "Column1";
            this.Z.Name = "Z";
            this.Z.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // W
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.W.DefaultCellStyle = dataGridViewCellStyle5;
            this.W.HeaderText = "Column1";
            this.W.Name = "W";
            this.W.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Q
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.Q.DefaultCellStyle = dataGridViewCellStyle6;
            this.Q.HeaderText = "Column1";
            this.Q.Name = "Q";
            this.Q.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // R
            // 
            this.R.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.R.DefaultCellStyle = dataGridViewCellStyle7;
            this.R.HeaderText = "Column1";
            this.R.Name = "R";
            this.R.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::EDITOR.Properties.Resources.Bordo;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(11, 130);
            this.panel1.TabIndex = 0;
            // 
            // EDITOR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(611, 130);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EDITOR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.EDITOR_Shown);
            this.Load += new System.EventHandler(this.EDITOR_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_edit)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// dgv_Clean is true when the current edit started on an empty cell, and it makes
        /// CellEndEdit insert instead of modify. loading stops CellEnter from changing ReadOnly
        /// while the grid is filled. AddRow makes the next CellEnter skip manageMovimCells after
        /// rows were added. svuotaSelCell tells AzzBuffSelCell to empty the selection lists.
        /// </summary>
        private bool dgv_Clean = true, loading = true, AddRow = false, svuotaSelCell = true;


        /// <summary>
        /// Text of the edited cell before editing began, set by CellBeginEdit. It is written back
        /// when an entry is rejected, moved forward by shiftCells in INSERT mode, and supplies the
        /// leading letter when only a number is typed over an existing entry. set_dgvEdit sets it
        /// to null, which turns off that letter prefix.
        /// </summary>
        private string value = "";

        /// <summary>
        /// set_dgvEdit runs before _Global is assigned: the CellEnter it raises sees _Global as
        /// null and does nothing, so no cut is reported to paintDll during construction.
        /// </summary>
        public EDITOR(Global _Glob, GWShapes gestShapes)
        {
            InitializeComponent();
            _GWShapes = gestShapes;
            set_dgvEdit();
            _Global = _Glob;
            // Copies the default style so the unselected look keeps the grid's Arial bold font and
            // only the colours are set.
            dgvCellStyleUnselect = new DataGridViewCellStyle(this.dgv_edit.DefaultCellStyle);
            dgvCellStyleUnselect.BackColor = Color.White;
            dgvCellStyleUnselect.ForeColor = Color.Black;
            dgvCellStyleUnselect.SelectionBackColor = Color.DodgerBlue;
            dgvCellStyleUnselect.SelectionForeColor = Color.White;
            // Selected look: blue background with white text, the same whether or not the grid's
            // own selection is on the cell.
            dgvCellStyleSelect = new DataGridViewCellStyle(this.dgv_edit.DefaultCellStyle);
            dgvCellStyleSelect.BackColor = Color.DodgerBlue;
            dgvCellStyleSelect.ForeColor = Color.White;
            dgvCellStyleSelect.SelectionBackColor = Color.DodgerBlue;
            dgvCellStyleSelect.SelectionForeColor = Color.White;
            // Both selection lists start empty; they are replaced, not cleared, by UnSelectAll.
            CellSelectAddress = new ArrayList(0);
            CellSelectValue = new ArrayList(0);
            currentCell = new Point(0, 0);
        }

        /// <summary>
        /// Rebuilds the grid from paintDll. It returns false only when loadDatiT is set and
        /// CaricaDatiTaglio fails; any exception is swallowed after posting REFRESH, and true is
        /// returned. With loadDatiT the data is first reloaded from nomeFile for block numBlocco
        /// and the cursor goes to cut 0; without it the previous cursor cell is kept.
        /// </summary>
        public bool getTagli(int numBlocco, string nomeFile, bool loadDatiT) //estraggo tagli
        {
            loading = true;
            // Saves the cursor, because every CurrentCell assignment below raises CellEnter, whose
            // manageMovimCells call overwrites currentCell.
            int currentR = currentCell.X, currentC = currentCell.Y;
            try
            {

                if (loadDatiT)
                {
                    // On failure the method returns at once and loading stays true until
                    // EDITOR_Shown or a later successful call resets it.
                    if (!_Global.CaricaDatiTaglio((short)numBlocco, nomeFile))
                        return false;
                }
                if (_Global.paintDll != null)
                {
                    int currColDGV, currRowDGV;

                    currRowDGV = currColDGV = 0;

                    // Clearing the rows can end an open edit, which raises CellEndEdit; with
                    // NoConversione set, that handler sends nothing to paintDll.
                    NoConversione = true;
                    // After Clear the grid has no rows; the loop below adds them one at a time as
                    // the entries reach each new row.
                    dgv_edit.RowCount = 1;
                    dgv_edit.Rows.Clear();
                    NoConversione = false;

                    for (int i = 0; i < _Global.paintDll.GetNumTagli(); i++)
                    {
                        // Turns the cut number into a grid position. With six columns, cut 13
                        // lands in row 2 (13 / 6) and column 1 (13 - 12).
                        currRowDGV = i / dgv_edit.ColumnCount;
                        currColDGV = i - (currRowDGV * dgv_edit.ColumnCount);

                        // Entries are placed in order, so a new row is needed only when the first
                        // column of the next row is reached, and one row is enough.
                        if (currRowDGV >= dgv_edit.RowCount)
                            dgv_edit.RowCount += 1;

                        string qualeStr = _Global.paintDll.GetTaglioStr(i);

                        // Entries whose first character is X, Y, Z, W, Q, R, B, D or '/' carry a
                        // millimetre number that is shown in the display unit; any other entry,
                        // and an empty string, is copied unchanged.
                        if (qualeStr != "" && (qualeStr[0] == 'X' || qualeStr[0] == 'Y' || qualeStr[0] == 'Z' || qualeStr[0] == 'W' || qualeStr[0] == 'Q' || qualeStr[0] == 'R' || qualeStr[0] == 'B' || qualeStr[0] == 'D' || qualeStr[0] == '/'))
                        {
                            // Grinding entries naming wheels A to D can hold two numbers, so they
                            // go through ConvQuoteDaMM instead of the single-number path.
                            if (qualeStr.ToUpper().Contains("/A") || qualeStr.ToUpper().Contains("/B") || qualeStr.ToUpper().Contains("/C") || qualeStr.ToUpper().Contains("/D"))
                            {
                                dgv_edit[currColDGV, currRowDGV].Value = ConvQuoteDaMM(qualeStr);
                            }
                            else
                            {
                                // Splits off the first character and converts the rest. For
                                // "X1200" the letter 'X' is kept and 1200 is converted from
                                // millimetres with the TIPO_VIS unit, then joined again as 'X'
                                // plus the converted text.
                                string appoggio = qualeStr.Substring(1, qualeStr.Length - 1);
                                string valoreTaglio = ConvDaMM((MEASURE_UNIT)Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), ConvertiInDouble(appoggio));
                                dgv_edit[currColDGV, currRowDGV].Value = qualeStr.Substring(0, 1) + valoreTaglio;
                            }
                        }
                        else
                        {
                            dgv_edit[currColDGV, currRowDGV].Value = qualeStr;
                        }
                    }
                    // When the cut count is a multiple of six, 0 included, the last row is full,
                    // so an empty row is added and the cursor goes to its first cell to accept the
                    // next entry. Otherwise the cursor goes to the cell after the last entry.
                    // AddRow also makes the CellEnter raised here skip manageMovimCells.
                    if (_Global.datiT.n_NumTagli % 6 == 0)
                    {
                        AddRow = true;
                        dgv_edit.RowCount += 1; //aggiungo una riga vuota per permettere di inserire quote su nuova riga
                        dgv_edit.CurrentCell = dgv_edit[0, dgv_edit.RowCount - 1];
                    }
                    else dgv_edit.CurrentCell = dgv_edit[currColDGV + 1, currRowDGV];

                    // Puts back the cursor saved on entry, which the CellEnter calls above have
                    // overwritten.
                    currentCell.X = currentR;
                    currentCell.Y = currentC;
                    // A fresh load reports cut 0 as current; a refresh reports the saved cell, so
                    // the user stays where they were.
                    if (loadDatiT) manageMovimCells(0, 0);
                    else manageMovimCells(currentCell.X, currentCell.Y);
                }
            }
            catch (Exception ex)
            {
                // The error text is kept only in a local; the host is told to redraw, and the
                // method still returns true.
                string a = ex.Message;
                _Global.Message.Add(MESSAGE_TO_GUI.REFRESH);
            }
            loading = false;
            return true;
        }

        /// <summary>
        /// Rewrites a grinding entry from millimetres to the display unit. It scans in four states:
        /// leading non-digits, the first number, the non-digits after it, and the second number;
        /// anything after the second number is dropped. For "/AB120C80" it yields prefix "/AB",
        /// first 120, separator "C", second 80, and returns "/AB" + converted 120 + "C" + converted
        /// 80. mod2 holds the converted first number and quot2 the converted second one.
        /// </summary>
        private string ConvQuoteDaMM(string sVal)
        {
            string _ret;
            string quot1 = "", mod1 = "", mod2 = "", quot2 = "", appoggio = "", plus = "";
            int check = 1;
            foreach (char ch in sVal)
            {
                switch (check)
                {
                    // State 1: copies characters up to the first digit into the prefix, e.g.
                    // "/AB".
                    case 1:
                        if (!char.IsDigit(ch)) appoggio += ch.ToString();
                        else
                        {
                            quot1 = ch.ToString();
                            check++;
                        }
                        break;
                    // State 2: gathers the digits of the first number; the first non-digit starts
                    // the separator text.
                    case 2:
                        if (char.IsDigit(ch)) quot1 += ch.ToString();
                        else
                        {
                            plus = ch.ToString();
                            check++;
                        }
                        break;
                    // State 3: gathers the letters between the two numbers until a digit starts
                    // the second number.
                    case 3:
                        if (!char.IsDigit(ch)) plus += ch.ToString();
                        else
                        {
                            mod1 = ch.ToString();
                            check++;
                        }
                        break;
                    // State 4: gathers the second number; its first non-digit moves the state to
                    // 5, which no case handles, so the rest of the string is skipped.
                    case 4:
                        if (char.IsDigit(ch)) mod1 += ch.ToString();
                        else check++;
                        break;
                }
            }
            // A missing number leaves its converted part empty, so a text with no digits comes
            // back as its prefix alone.
            if (!string.IsNullOrEmpty(quot1))
            {
                quot1 = quot1.Replace(".", ",");
                mod2 = ConvDaMM((MEASURE_UNIT)Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), ConvertiInDouble(quot1));
            }
            if (!string.IsNullOrEmpty(mod1))
            {
                mod1 = mod1.Replace(".", ",");
                quot2 = ConvDaMM((MEASURE_UNIT)Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), ConvertiInDouble(mod1));
            }

            _ret = appoggio + mod2 + plus + quot2;
            return _ret;
        }

        /// <summary>
        /// Rebuilds the grid from paintDll's data already in memory (loadDatiT false), using the
        /// schema path built from pathOpt and nameOpt, and keeps the cursor on the same cell.
        /// </summary>
        public void refreshEditor()
        {
            string pathFILEopt = GetValueFromHashParameter("pathOpt", _Global.CFGParameters), nameFILEopt = GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
            if (!getTagli(_Global.currBlock, pathFILEopt + @"\" + nameFILEopt, false))
            {
                _Global.Message.Add(MESSAGE_TO_GUI.REFRESH);
                checkOptim(true);
            }
        }

        /// <summary>
        /// Resets the grid to one empty row with the cursor at the first cell. Setting RowCount
        /// raises RowsAdded, so AddRow is set, and value becomes null, which CellEndEdit reads as
        /// "no previous entry to prefix".
        /// </summary>
        public void set_dgvEdit()
        {
            dgv_edit.Rows.Clear();
            dgv_edit.RowCount = 1;
            dgv_edit.CurrentCell = dgv_edit[0, 0];
            SetCellFont(0, 0);
            value = null;
        }

        /// <summary>
        /// Write-only cursor placement for the host. The value 999 selects the last filled cell;
        /// any other value is a column index in row 0.
        /// </summary>
        public int dgvPos
        {
            set
            {
            // Inside this setter, value is the setter's parameter, not the field of the same name.
            int NumCol = value;
            int currCol, currRow;
            // Example for 999: if the last row holds "X100", "Y50" and then empty cells, the scan
            // stops at column 2 and steps back to column 1. A full last row leaves column 5. If
            // the last row's first cell is empty, the row above is scanned instead.
            if (NumCol == 999)
            {
                currCol = 0;
                currRow = dgv_edit.RowCount - 1;
                if (string.IsNullOrEmpty(dgv_edit[0, currRow].EditedFormattedValue.ToString()))
                {
                    currRow--;
                    if (currRow < 0) currRow = 0;
                }
                for (int i = 0; i < dgv_edit.ColumnCount; i++)
                {
                    currCol = i;
                    if (string.IsNullOrEmpty(dgv_edit[currCol, currRow].EditedFormattedValue.ToString()))
                    {
                        currCol--;
                        break;
                    }
                }
                // When row 0 has an empty first cell the column comes out as -1, and the cursor
                // falls back to the top-left cell.
                if (currRow >= 0 && currCol >= 0) dgv_edit.CurrentCell = dgv_edit[currCol, currRow];
                else dgv_edit.CurrentCell = dgv_edit[0, 0];
            }
            else
            {
                if (NumCol <= dgv_edit.ColumnCount) dgv_edit.CurrentCell = dgv_edit[NumCol, 0];
            }
            }
        }

        /// <summary>
        /// Shows or hides the grid and resizes the form to match: 82 pixels high without the grid,
        /// 162 with it, where cell styles are also reset.
        /// </summary>
        public void show_dgvEdit(bool show)
        {
            dgv_edit.Visible = show;
            if (!show)
            {
                this.Height = 82;
            }
            else
            {
                this.Height = 162;
                SetCellFont(0, 0);
            }
        }

        /// <summary>
        /// Deletes the selected cuts from paintDll as one contiguous run, starting at the lowest
        /// index among the selected cells. With no selection, only the current cell is deleted.
        /// </summary>
        public void delQuota()
        {
            int rvalue = 0;
            // With no Shift selection the current cell becomes a one-cell selection, so the count
            // passed below is 1. The list is emptied again at the end of the method.
            if (CellSelectAddress.Count == 0) CellSelectAddress.Insert(0, dgv_edit.CurrentCellAddress);
            int startIndex = getIndex((Point)CellSelectAddress[0]);
            // Finds the lowest cut number in the selection. Example: selected cuts 7 and 9 give
            // RemoveTagli(7, 2), which removes cuts 7 and 8.
            foreach (Point selAddr in CellSelectAddress) if (getIndex(selAddr) < startIndex) startIndex = getIndex(selAddr);
            // RemoveTagli returns 0 on success; any other code is turned into a message by
            // gestErroriPaintDll.
            rvalue = _Global.paintDll.RemoveTagli(startIndex, CellSelectAddress.Count, _Global.TEST_MODE);
            if (rvalue != 0) MessageBoxZALREVIA.Show(_Global.gestErroriPaintDll(rvalue), MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
            // "----" means no shape was removed. A shape-removal notice is sent when its .dat (or
            // .DAT) file is missing, or outside TEST_MODE.
            if (rvalue == 0 && _Global.paintDll.NomeSagCanc != "----")
            {
                if (!File.Exists(_Global.pathDAT + @"\" + _Global.paintDll.NomeSagCanc + ".dat") && !File.Exists(_Global.pathDAT + @"\" + _Global.paintDll.NomeSagCanc + ".DAT")) _Global.Message.Add(MESSAGE_TO_GUI.SHAPEDELETED);
                else if (!_Global.TEST_MODE) _Global.Message.Add(MESSAGE_TO_GUI.SHAPEDELETED);
            }
            // Both selection lists are emptied, then the cut data is fetched again and the grid
            // rebuilt, since every later entry has moved back.
            CellSelectValue.Clear(); CellSelectAddress.Clear();
            _Global.datiT = _Global.paintDll.GetDatiTaglio();
            refreshEditor();
        }

        /// <summary>
        /// Asks paintDll for the first cut in error through gestioneErrori(ref indice), which gives
        /// -1 when there is none. If one is found, its cell is highlighted, the error text is shown
        /// and ERROR is posted; otherwise SHAPEDELETED is posted. REFRESH follows in both cases,
        /// and exceptions are swallowed.
        /// </summary>
        public void checkOptim()
        {
            try
            {
                int indice = 0;
                _Global.paintDll.gestioneErrori(ref indice);
                if (indice != -1)
                {
                    // Turns the cut number reported by paintDll into the grid column and row.
                    Point indexDGV = getDgvCoord(indice);
                    dgv_edit[indexDGV.X, indexDGV.Y].Selected = true;
                    SetCellFont(indexDGV.X, indexDGV.Y);
                    // The parameterless overload of gestioneErrori supplies the error code whose
                    // text is shown.
                    MessageBoxZALREVIA.Show(_Global.gestErroriPaintDll(_Global.paintDll.gestioneErrori()), MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                    _Global.Message.Add(MESSAGE_TO_GUI.ERROR);
                }
                else _Global.Message.Add(MESSAGE_TO_GUI.SHAPEDELETED);
                _Global.Message.Add(MESSAGE_TO_GUI.REFRESH);
            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
        }
        /// <summary>
        /// With forzatura set, it posts ERROR and REFRESH without asking paintDll; otherwise it
        /// runs the full check above.
        /// </summary>
        public void checkOptim(bool forzatura)
        {
            if (forzatura)
            {
                _Global.Message.Add(MESSAGE_TO_GUI.ERROR);
                _Global.Message.Add(MESSAGE_TO_GUI.REFRESH);
            }
            else checkOptim();
        }

        /// <summary>
        /// Gives focus to the form and then to the grid before selecting, so the highlight appears
        /// in an active grid. The cell used is currentCell, column X and row Y.
        /// </summary>
        public void selectCurrentCell()
        {
            this.Focus();
            dgv_edit.Focus();
            dgv_edit[currentCell.X, currentCell.Y].Selected = true;
        }

        /// <summary>
        /// The host's Modify menu hands its row keys to the focused grid's key handler here.
        /// </summary>
        public void keyToGrid(Keys keyData)
        {
            dgv_edit.Focus();
            // Calls the KeyDown handler directly with a new KeyEventArgs, so the same switch runs
            // as for a real key press. Handled and SuppressKeyPress set there only affect this
            // argument object.
            dgv_edit_KeyDown(dgv_edit, new KeyEventArgs(keyData));
        }

        /// <summary>
        /// Makes a grid position the current cut: it stores the cut number in
        /// _Global.infoDGV.indexCut, tells paintDll, saves the cell in currentCell and posts the
        /// three refresh messages. Note the parameter order: column first, then row.
        /// </summary>
        private void manageMovimCells(int currentCol, int currentRow)
        {
            // getIndex takes row first, so the arguments are swapped here.
            _Global.infoDGV.indexCut = getIndex(currentRow, currentCol);
            _Global.paintDll.SetTaglioCorrente(_Global.infoDGV.indexCut);
            currentCell = new Point(currentCol, currentRow);
            string Fullpath = GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
            _Global.Message.Add(MESSAGE_TO_GUI.REFRESH);
            _Global.Message.Add(MESSAGE_TO_GUI.REFRESH2);
            _Global.Message.Add(MESSAGE_TO_GUI.REFRESH3);
        }

        /// <summary>
        /// Cut number of a cell: column 2 of row 3 is 2 + 3 * 6 = 20.
        /// </summary>
        private int getIndex(int row, int col)
        {
            return col + row * dgv_edit.ColumnCount;
        }

        /// <summary>
        /// Same mapping for a Point with X as column and Y as row.
        /// </summary>
        private int getIndex(Point Address)
        {
            return Address.X + Address.Y * dgv_edit.ColumnCount;
        }

        /// <summary>
        /// Moves entries one step along the reading order, starting at (colStart, rowStart). A
        /// positive direction pushes later entries toward the end and puts the field value into the
        /// position after the start cell. A negative direction pulls each following entry back by
        /// one. Column 5 of a row and column 0 of the next row count as neighbours, and rows are
        /// added or removed at the end as needed. Exceptions are swallowed.
        /// </summary>
        private void shiftCells(int colStart, int rowStart, int direction)
        {
            int rowCount, colCount;
            try
            {
                // Any zero or positive direction counts as forward and any negative one as
                // backward.
                if (direction >= 0) direction = 1;
                else direction = -1;
                if (direction > 0)
                {
                    // The forward move walks from the last cell backward, so each entry is copied
                    // before the cell it moves into is overwritten.
                    for (rowCount = dgv_edit.RowCount - 1; rowCount >= rowStart; rowCount--)
                    {
                        for (colCount = dgv_edit.ColumnCount - 1; colCount >= 0; colCount--)
                        {
                            // Reaching the start cell: the saved previous text goes into the next
                            // position, possibly the first cell of a new row, and the field is
                            // cleared. The break ends the inner loop, and the outer loop then
                            // passes below rowStart and stops.
                            if (colCount == colStart && rowCount == rowStart)
                            {
                                if (colStart < dgv_edit.ColumnCount - 1)
                                    dgv_edit[colStart + 1, rowStart].Value = value;
                                else
                                {
                                    if (rowStart >= dgv_edit.RowCount - 1)
                                        dgv_edit.RowCount += 1;
                                    dgv_edit[0, rowStart + 1].Value = value;
                                }
                                value = "";
                                break;
                            }
                            // Empty cells are not copied, so they leave their neighbour's old text
                            // in place.
                            if (dgv_edit[colCount, rowCount].Value == null) continue;
                            // An entry in the last column moves to column 0 of the next row, and a
                            // row is added when there is none.
                            if (colCount == dgv_edit.ColumnCount - 1)
                            {
                                if (rowCount >= dgv_edit.RowCount - 1)
                                    dgv_edit.RowCount += 1;
                                dgv_edit[0, rowCount + 1].Value = dgv_edit[colCount, rowCount].Value;
                            }
                            else dgv_edit[colCount + 1, rowCount].Value = dgv_edit[colCount, rowCount].Value;
                        }
                    }
                }
                else
                {
                    // The backward move walks forward from the start cell; each step pulls the
                    // next entry into the current cell and empties the source.
                    for (rowCount = rowStart; rowCount < dgv_edit.RowCount; rowCount++)
                    {
                        for (colCount = 0; colCount < dgv_edit.ColumnCount; colCount++)
                        {
                            // On the first row the walk begins at colStart instead of column 0.
                            if (rowCount == rowStart && colCount == 0) colCount = colStart;
                            // In the last column the next entry is the first cell of the next row;
                            // on the grid's last row a row is added first so that cell can be
                            // read.
                            if (colCount == dgv_edit.ColumnCount - 1)
                            {
                                if (rowCount >= dgv_edit.RowCount - 1)
                                    dgv_edit.RowCount += 1;
                                if (dgv_edit[0, rowCount + 1].Value != null)
                                {
                                    dgv_edit[colCount, rowCount].Value = dgv_edit[0, rowCount + 1].Value;
                                    dgv_edit[0, rowCount + 1].Value = null;
                                }
                                else
                                {
                                    // No entry follows, so the walk ends and the grid's last row
                                    // is removed; this also undoes the row just added for the
                                    // read.
                                    if (dgv_edit.RowCount > 0) dgv_edit.RowCount -= 1;
                                    return;
                                }
                            }
                            else
                            {
                                // Stops at the first empty neighbour, since nothing after it needs
                                // to move.
                                if (dgv_edit[colCount + 1, rowCount].Value != null)
                                {
                                    dgv_edit[colCount, rowCount].Value = dgv_edit[colCount + 1, rowCount].Value;
                                    dgv_edit[colCount + 1, rowCount].Value = null;
                                }
                                else return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                string a = ex.Message;
            }
        }

        /// <summary>
        /// Inverse of getIndex: cut 13 gives row 2 and column 1 with six columns. Cuts 0 to 5 take
        /// the first branch, which gives the same result for row 0.
        /// </summary>
        private Point getDgvCoord(int IndexCut)
        {
            int row = 0, col = 0;
            if (IndexCut < 6)
            {
                row = 0;
                col = IndexCut;
            }
            else
            {
                row += Math.DivRem(IndexCut, dgv_edit.ColumnCount, out col);
            }
            return new Point(col, row);
        }

        /// <summary>
        /// Settles the grid after an insert or modify. A non-zero errore undoes the edit: when the
        /// cell had an entry before, EDIT mode writes the old text back and INSERT mode pulls the
        /// following entries back over the gap that CellBeginEdit opened. When the cell was empty,
        /// it is simply cleared. On success (0) the cursor moves to the next position, wrapping to
        /// a new row after column 5.
        /// </summary>
        private void gestioneErrori(int errore, Point e)
        {
            try
            {
                if (errore != 0)
                {
                    if (!dgv_Clean)
                    {
                        // In INSERT mode CellBeginEdit moved the old entry one step forward;
                        // shifting back from this cell returns it and every later entry.
                        if (_Global.insertMode == INSERT_MODE.EDIT) { dgv_edit[e.X, e.Y].Value = value; }
                        else shiftCells(e.X, e.Y, -1);
                        dgv_edit[e.X, e.Y].Selected = true;
                        // The restored cell no longer holds an unfinished edit.
                        dgv_Clean = true;
                    }
                    else dgv_edit[e.X, e.Y].Value = null;
                }
                else
                {
                    if (e.X >= dgv_edit.ColumnCount - 1)
                    {
                        // A row is added when the last column of the last row was just filled, so
                        // the cursor has somewhere to go.
                        if (e.Y >= dgv_edit.RowCount - 1)
                            dgv_edit.RowCount += 1;
                        dgv_edit.CurrentCell = dgv_edit[0, e.Y + 1];
                    }
                    else
                    {
                        dgv_edit.CurrentCell = dgv_edit[e.X + 1, e.Y];
                    }
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
        }
        /// <summary>
        /// Loads the configured scheme. If that fails, it retries with EDIT.OPT. If that also
        /// fails, the file, if present, is copied to a timestamped backup, deleted, a default EDIT.OPT is
        /// written and reloaded.
        /// </summary>
        private void EDITOR_Load(object sender, EventArgs e)
        {
            try
            {
                // Keeps CellEnter from changing ReadOnly while the grid is being filled.
                loading = true;
                // First attempt: the schema named by the nameOpt parameter, read from disk.
                if (!getTagli(_Global.currBlock, GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true))
                {
                    int x = (int)MESSAGGI_OTTIMIZZ.SCHEMA_NOT_EXIST;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(x.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + "    ( " + GetValueFromHashParameter("nameOpt", _Global.CFGParameters) + " )", MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    // Every later path is rebuilt from GetValueFromHashParameter instead of a
                    // saved string, so it reads nameOpt as it stands after this call.
                    _Global.refreshHTandDBValue("Interfaccia", "nameOpt", "EDIT.OPT");
                    if (!getTagli(_Global.currBlock, GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true))
                    {
                        x = (int)MESSAGGI_OTTIMIZZ.SCHEMA_NOT_EXIST;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(x.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + "    ( " + GetValueFromHashParameter("nameOpt", _Global.CFGParameters) + " )", MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        // Backup folder under the program path, created when missing.
                        string pathTmp = _Global.programPath + @"\EXPORT_XML\";
                        if (!Directory.Exists(pathTmp)) Directory.CreateDirectory(pathTmp);
                        // The backup name starts with the current tick count, so repeated failures
                        // do not overwrite earlier backups.
                        string pathBackupSchema = pathTmp + @"\" + DateTime.Now.Ticks.ToString() + "edit.opt";
                        if (File.Exists(GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + GetValueFromHashParameter("nameOpt", _Global.CFGParameters)))
                            File.Copy(GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + GetValueFromHashParameter("nameOpt", _Global.CFGParameters), pathBackupSchema);
                        // File.Delete does not raise an error for a file that is not there, so
                        // both deletes can run whether or not the files exist.
                        File.Delete(GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + "EDIT.OPT");
                        File.Delete(GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + "edit.bak");
                        // Writes a fixed default schema when none is left on disk.
                        if (!File.Exists(GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + "EDIT.OPT"))
                            File.WriteAllText(GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + "EDIT.OPT", "[P1H1R2710R2710X2328Y2328Z1B58W1B58Q1388R1388]");
                        // The result of this third load is not checked; the forced checkOptim then
                        // posts ERROR and REFRESH so the host redraws whatever was loaded.
                        getTagli(_Global.currBlock, GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true);
                        _Global.Message.Add(MESSAGE_TO_GUI.REFRESH);
                        checkOptim(true);
                    }
                    else
                        _Global.Message.Add(MESSAGE_TO_GUI.REFRESH3);
                }
                else
                    _Global.Message.Add(MESSAGE_TO_GUI.REFRESH3);
                // If the loaded primitive size exceeds the table size from DimXTavolo and
                // DimYTavolo, the sheet is set to the table size. With TIPO_VIS 2 a margin of 0.1
                // is allowed before that happens. Only this resize path clears loading here;
                // otherwise EDITOR_Shown clears it.
                if (Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != 2)
                {
                    if (_Global.datiT.d_XPrim > Convert.ToDouble(GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) ||
                       _Global.datiT.d_YPrim > Convert.ToDouble(GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)))
                    {
                        _Global.SetSheetDimension(Convert.ToDouble(GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)), Convert.ToDouble(GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)), 0, 0);
                        loading = false;
                    }
                }
                else
                {
                    if (_Global.datiT.d_XPrim > Convert.ToDouble(GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + 0.1 ||
                       _Global.datiT.d_YPrim > Convert.ToDouble(GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) + 0.1)
                    {
                        _Global.SetSheetDimension(Convert.ToDouble(GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)), Convert.ToDouble(GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)), 0, 0);
                        loading = false;
                    }
                }
            }
            catch
            {
                // Any failure while loading resets the sheet coordinates to zero and turns off the
                // black background in paintDll.
                _Global.paintDll.SetSheetCoords(0, 0, 0, 0);
                _Global.paintDll.SetBlackBackground(false);
            }
        }

        /// <summary>
        /// Ends the load phase: from now on CellEnter controls ReadOnly, and CellEndEdit converts
        /// and sends entries to paintDll.
        /// </summary>
        private void EDITOR_Shown(object sender, EventArgs e)
        {
            loading = false;
            NoConversione = false;
        }

        /// <summary>
        /// Runs when the cursor enters a cell. It allows typing only where an entry can be appended
        /// without a gap, then reports the cell as the current cut unless it was reached because
        /// rows were just added. Exceptions are swallowed.
        /// </summary>
        private void dgv_edit_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_Global != null)
                {
                    // A cell is writable in column 0 or when its left neighbour has an entry.
                    // Example: with "X100" in column 0 only, column 1 is writable and column 2 is
                    // read-only.
                    if (!loading && ((e.ColumnIndex == 0) || (dgv_edit[e.ColumnIndex - 1, e.RowIndex].Value != null && e.ColumnIndex > 0))) dgv_edit[e.ColumnIndex, e.RowIndex].ReadOnly = false;
                    else if (!loading) dgv_edit[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                    // AddRow, set by RowsAdded or getTagli, skips one report and is cleared either
                    // way.
                    if (!AddRow) manageMovimCells(e.ColumnIndex, e.RowIndex);
                    AddRow = false;
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
        }

        /// <summary>
        /// Runs as typing starts in a cell. If the cell has an entry, its text is kept in value and
        /// dgv_Clean becomes false. In INSERT mode that entry and all later ones are pushed one
        /// step forward and the cell is emptied, so the typed text becomes a new entry before the
        /// old one. An empty cell sets dgv_Clean, which makes CellEndEdit insert rather than
        /// modify.
        /// </summary>
        private void dgv_edit_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (dgv_edit[e.ColumnIndex, e.RowIndex].Value != null)
                {
                    dgv_Clean = false;
                    value = dgv_edit[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (_Global.insertMode == INSERT_MODE.INSERT)
                    {
                        // shiftCells writes value, the old text, into the next position, so the
                        // entry is not lost when the cell is cleared.
                        shiftCells(e.ColumnIndex, e.RowIndex, 1);
                        dgv_edit[e.ColumnIndex, e.RowIndex].Value = null;
                    }
                }
                else
                {
                    dgv_Clean = true;
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
        }

        /// <summary>
        /// Runs when an edit is committed. It trims and upper-cases the text, handles the special
        /// entries "s", "p", "/..." and those containing S, P or *, fills in a leading letter for a
        /// bare number, then sends the result to paintDll: a modify in EDIT mode over an existing
        /// entry, otherwise an insert. The schema is saved when paintDll accepts it, and an emptied
        /// cell closes the gap behind it. Exceptions are swallowed.
        /// </summary>
        private void dgv_edit_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // a stays empty for an empty cell, which sends the method to the final shiftCells
            // branch that closes the gap.
            string a = "";
            int doppio;
            try
            {
                PreviewDat datiPreview;
                if (dgv_edit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    a = dgv_edit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    // doppio is how many characters are kept from the decimal separator on: 2 when
                    // TIPO_VIS is 0 (one decimal), otherwise 3 (two decimals).
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters[@"TIPO_VIS"])[0]) == 0)
                    {
                        doppio = 2;
                    }
                    else
                    {
                        doppio = 3;
                        if (!NoConversione)
                        {
                            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters[@"TIPO_VIS"])[0]) == 2)
                            {
                                // In inch mode, text that does not start with s, p or * and names
                                // a coordinate or a grinding wheel is rewritten by
                                // _Global.ModStrPollFraz before the decimals are cut.
                                if ((a.ToLower()[0] != 's' && a.ToLower()[0] != 'p' && a.ToLower()[0] != '*') &&
                                    (a.ToLower().Contains("x") || a.ToLower().Contains("y") || a.ToLower().Contains("z") || a.ToLower().Contains("w") || a.ToLower().Contains("q") ||
                                    a.ToLower().Contains("r") || a.ToLower().Contains("a") || a.ToLower().Contains("b") || a.ToLower().Contains("c") || a.ToLower().Contains("d")))
                                    a = _Global.ModStrPollFraz(a);

                            }
                        }
                    }

                    // Example with doppio 2: "X12.345" has '.' at index 3 and length 7; 7 - 3 > 2,
                    // so Remove(5) keeps "X12.3". With doppio 3 the result is "X12.34".
                    if (a.Contains(".")) //se stringa contiene '.' non dovrà avere più di 5 caratteri alla destra di '.'
                    {
                        if (a.Length - a.IndexOf(".") > doppio) a = a.Remove(a.IndexOf(".") + doppio);
                    }
                    else if (a.Contains(","))
                    {
                        if (a.Length - a.IndexOf(",") > doppio) a = a.Remove(a.IndexOf(",") + doppio);
                    }
                    // The cell shows the trimmed text in upper case, while a keeps its case for
                    // the switch below.
                    dgv_edit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = a.ToUpper();
                }
                if (a != "")
                {
                    // indexCut must be set before the switch, because getPrimitivo and the insert
                    // or modify below use it as the cut number.
                    _Global.infoDGV.indexCut = getIndex(e.RowIndex, e.ColumnIndex);
                    // The switch compares the whole text, so only a bare "s" or "p" opens the
                    // dialogs below; longer text goes to default.
                    switch (a.ToLower())
                    {
                        // A bare "s" opens the shape preview when feature 1 is enabled. Yes gives
                        // "*" followed by the chosen shape name; any other answer or an error
                        // gives an empty entry.
                        case "s": // contenitore rettangolare
                            if (_Global.FunzAbilitata(1))
                            {
                                // cambio sagoma correnete
                                int IdMess = (int)MESSAGGI_OTTIMIZZ.EDIT_CHANGE_SHAPE;
                                int IdMess2 = (int)MESSAGGI_OTTIMIZZ.FUNZIONALITA_DIS;
                                datiPreview = new PreviewDat(GetValueFromHashParameter("pathDat", _Global.CFGParameters), _Global.paintDll.getPrimitivo(_Global.infoDGV.indexCut, 0), _Global.paintDll.getPrimitivo(_Global.infoDGV.indexCut, 1),
                                    (MEASURE_UNIT_ENUM)Convert.ToInt16(GetValueFromHashParameter(@"TIPO_VIS", _Global.CFGParameters)), _Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                   false, _Global.VersioneDemo, _Global.EstraiMsgDaDB(IdMess2.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), false, _Global.CurrentLanguage);
                                IdMess = (int)MESSAGGI_OTTIMIZZ.SHAPE_NO_AVAILABLE;
                                datiPreview.InfoVideata = _Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                // GestIns is switched on only for the time the dialog is open.
                                datiPreview.GestIns = true;
                                // The dialog gets the shapes already used in the current schema
                                // file.
                                datiPreview.ShapesInOpt = _Global.paintDll.ElencaSagome(_Global.pathOPT + @"\" + GetValueFromHashParameter("nameOpt", _Global.CFGParameters));
                                IdMess = (int)MESSAGGI_OTTIMIZZ.MSG_SAG_NONCANC_TITOLO;
                                datiPreview.MsgSagNONCanc = _Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                                try
                                {
                                    if (datiPreview.ShowDialog() == DialogResult.Yes) a = "*" + datiPreview.shapeName;
                                    else a = "";
                                    datiPreview.GestIns = false;
                                }
                                catch (Exception ex)
                                {
                                    string err = ex.Message;
                                    IdMess = (int)MESSAGGI_OTTIMIZZ.STP_BAD_DIM_OPT;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                    a = "";
                                }
                                dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                            }
                            else
                            {
                                int IdMess = (int)MESSAGGI_OTTIMIZZ.FUNZIONALITA_DIS;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                a = "";
                                dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                            }
                            break;
                        // A bare "p" needs a schema name and non-zero primitive X and Y for this
                        // cut. A missing size shows a warning and leaves the switch with a empty,
                        // so nothing is sent to paintDll and the cell keeps its text.
                        case "p": //pezzo ottimo
                            if (_Global.FunzAbilitata(1))
                            {
                                a = "";
                                if (GetValueFromHashParameter("nameOpt", _Global.CFGParameters) != "")
                                {
                                    double primX = _Global.paintDll.getPrimitivo(_Global.infoDGV.indexCut, 0),
                                           primY = _Global.paintDll.getPrimitivo(_Global.infoDGV.indexCut, 1);
                                    if (primX == 0)
                                    {
                                        int IdMess = (int)MESSAGGI_OTTIMIZZ.STP_BAD_DIM_OPT;
                                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " ( X Prim. )", MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                        break;
                                    }
                                    else if (primY == 0)
                                    {
                                        int IdMess = (int)MESSAGGI_OTTIMIZZ.STP_BAD_DIM_OPT;
                                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " ( Y Prim. )", MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                        break;
                                    }
                                    else
                                    {
                                        // With AbilitaFunzPriteno the GWShapes dialog is used
                                        // after its key check. Otherwise _Global's popup returns a
                                        // file path whose name without extension becomes the
                                        // entry: "dir\ABC.dat" gives "*ABC".
                                        if (_Global.AbilitaFunzPriteno)
                                        {
                                            string path = GetValueFromHashParameter("pathOpt", _Global.CFGParameters);
                                            try
                                            {
                                                a = "";
                                                // The key check result is stored in _Global for
                                                // other code to read; without a key only a warning
                                                // is shown and a stays empty.
                                                _Global.KEY_PRITENO = _GWShapes.checkKey();
                                                if (_Global.KEY_PRITENO)
                                                {
                                                    _GWShapes.SetInsertMode(path, primX, primY);
                                                    if ((_GWShapes.ShowDialog() == DialogResult.Yes) && (_GWShapes.nomeSagomaIns != null)) a = "*" + _GWShapes.nomeSagomaIns;
                                                }
                                                else
                                                {
                                                    int IdMess = (int)MESSAGGI_OTTIMIZZ.NON_KEY;
                                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBoxZALREVIA.Show(ex.Message, MESSAGEBOX_STATE.ERROR, "");
                                            }
                                        }
                                        else
                                        {
                                            a = "";
                                            string pathName = _Global.PopUpBeldevan("", primX, primY);
                                            if (!string.IsNullOrEmpty(pathName))
                                            {
                                                pathName = pathName.Substring(pathName.LastIndexOf(@"\") + 1);
                                                // The name is cut at its first '.', so "AB.C.dat"
                                                // gives "AB".
                                                pathName = pathName.Substring(0, pathName.IndexOf("."));
                                                if (!string.IsNullOrEmpty(pathName)) a = "*" + pathName;
                                            }
                                            else a = "";
                                        }
                                    }
                                }
                                else
                                {
                                    int IdMess = (int)MESSAGGI_OTTIMIZZ.NO_OPT_AVAIBLE;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.OK, _Global.CurrentLanguage);
                                }
                                dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                            }
                            else
                            {
                                int IdMess = (int)MESSAGGI_OTTIMIZZ.FUNZIONALITA_DIS;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                a = "";
                                dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                            }
                            break;
                        default:
                            // Entries starting with '/' are grinding entries.
                            if (a.Contains("/") && a.IndexOf("/") == 0) //stringa molatura punta
                            {
                                // A bare "/" saves the schema and opens the grinding dialog. If
                                // the dialog reports a change, the handler returns at once, so
                                // this edit is not sent to paintDll; otherwise the entry is
                                // dropped.
                                if (a.Length == 1)
                                {
                                    _Global.saveSchema(_Global.pathOPT + @"\" + GetValueFromHashParameter("nameOpt", _Global.CFGParameters), true, false);
                                    if (_InsMolatura != null) _InsMolatura.Close();
                                    _InsMolatura = new InsMolatura(_Global);
                                    _InsMolatura.Focus();
                                    _InsMolatura.ShowDialog();
                                    if (!_InsMolatura.Modificato) a = "";
                                    else return;
                                }
                                else
                                {
                                    string[] quotaM = new string[4];
                                    try
                                    {
                                        // RicavaQuota gives four values, one for each wheel A to
                                        // D, with "0" for an unused wheel. If parsing throws, all
                                        // four become "0".
                                        quotaM = RicavaQuota(a.ToUpper()); //estraggo mm listino

                                    }
                                    catch (Exception)
                                    {
                                        for (int i = 0; i < 4; i++)
                                        {
                                            quotaM[i] = "0";
                                        }
                                    }
                                    // Letters e to z, '_' and '-' mark text that is not a grinding
                                    // entry. Text with any of them or with the listed symbols
                                    // becomes "l" and leaves the switch; in non-inch modes invalid
                                    // file-name characters do the same.
                                    string regexItem = @"[e-z_-]";
                                    if (Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != 2)
                                    {
                                        if (Regex.IsMatch(a, regexItem, RegexOptions.IgnoreCase) || a.Substring(1, a.Length - 1).IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || a.Contains("&") || a.Contains("$") || a.Contains("!") || a.Contains("?") || a.Contains("(") || a.Contains(")"))
                                        {
                                            a = "l";
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (Regex.IsMatch(a, regexItem, RegexOptions.IgnoreCase) || a.Contains("&") || a.Contains("$") || a.Contains("!") || a.Contains("?") || a.Contains("(") || a.Contains(")"))
                                        {
                                            a = "l";
                                            break;
                                        }
                                    }

                                    // Counts the wheels with a value and keeps the last one in
                                    // appoggio with '.' turned into the culture separator. One
                                    // value or none takes the single-value path; more go to
                                    // ControlloQuoteML.
                                    string appoggio = "0";
                                    int check = 0;
                                    for (int i = 0; i < 4; i++)
                                    {
                                        if (quotaM[i] != "0")
                                        {
                                            appoggio = quotaM[i].Replace(".", currSeparator);
                                            check++;
                                        }
                                    }
                                    if (check <= 1)
                                    {
                                        string pollicistring = "";
                                        // In inch mode the text is normalised by ModStrPollFraz
                                        // and kept in pollicistring for display, then converted to
                                        // millimetres. Any other non-zero TIPO_VIS is converted
                                        // too. TIPO_VIS 0 skips ConvInMM, so the number is already
                                        // in millimetres.
                                        if (Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 2)
                                        {
                                            appoggio = _Global.ModStrPollFraz(appoggio);
                                            pollicistring = appoggio;
                                            appoggio = ConvInMM((MEASURE_UNIT)Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), appoggio);
                                        }
                                        else if (Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != 0)
                                        {
                                            pollicistring = appoggio;
                                            appoggio = ConvInMM((MEASURE_UNIT)Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), appoggio);
                                        }

                                        // Accepted range is 0 to 199 mm inclusive: 199 passes, 200
                                        // is rejected. A rejected entry shows an error and the old
                                        // text is restored.
                                        if (Convert.ToDouble(appoggio) > 199 || Convert.ToDouble(appoggio) < 0)
                                        {
                                            int IdMess = (int)MESSAGGI_OTTIMIZZ.NEGATIVE_VALUE;
                                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                            dgv_edit[currentCell.X, currentCell.Y].Value = value;
                                            a = value;
                                        }
                                        else
                                        {
                                            // When the cell held an entry, an old grinding entry
                                            // is removed with delQuota first, so the new one is
                                            // inserted in its place. dgv_Clean becomes true so the
                                            // send below inserts, and value is cleared so no
                                            // letter is prefixed later.
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                if (value.ToUpper().Contains("/")) delQuota();
                                                dgv_edit.CurrentCell = dgv_edit[currentCell.X, currentCell.Y];
                                                dgv_Clean = true;
                                                value = "";
                                            }
                                            // In inch mode the cell shows the prefix ("/A" style,
                                            // two characters, or "/" alone) followed by the inch
                                            // text, and a is read back from the cell so that text
                                            // is what goes to paintDll.
                                            if (Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 2)
                                            {
                                                if (a.ToUpper().Contains("/A") || a.ToUpper().Contains("/B") || a.ToUpper().Contains("/C") || a.ToUpper().Contains("/D"))
                                                    dgv_edit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = a.Substring(0, 2) + pollicistring;
                                                else dgv_edit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = a.Substring(0, 1) + pollicistring;
                                                a = dgv_edit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                                            }
                                            else dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                                        }
                                    }
                                    else
                                    {
                                        // Several wheels with values are checked and rebuilt by
                                        // ControlloQuoteML; its "errore" result brings back the
                                        // old text.
                                        string quotaPolMulti = ControlloQuoteML(a, quotaM);
                                        if (quotaPolMulti == "errore") a = value;
                                        else
                                        {
                                            dgv_edit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = quotaPolMulti;
                                            a = quotaPolMulti;
                                        }
                                    }
                                }
                            }
                            else if (a.Contains("S") || a.Contains("s")) // modifica primitivi
                            {
                                if (_Global.FunzAbilitata(1))
                                {
                                    a = "*" + a.Substring(1);
                                    dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                                }
                                else
                                {
                                    int IdMess = (int)MESSAGGI_OTTIMIZZ.FUNZIONALITA_DIS;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                    a = "";
                                    dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                                }
                            }
                            else if (a.Contains("P") || a.Contains("p")) // pezzo dove è inserita la quota
                            {
                                if (_Global.FunzAbilitata(1))
                                {
                                    a = a.Substring(1);
                                    if (GetValueFromHashParameter("nameOpt", _Global.CFGParameters) != "")
                                    {
                                        double primX = _Global.paintDll.getPrimitivo(_Global.infoDGV.indexCut, 0),
                                               primY = _Global.paintDll.getPrimitivo(_Global.infoDGV.indexCut, 1);
                                        if (primX == 0)
                                        {
                                            int IdMess = (int)MESSAGGI_OTTIMIZZ.STP_BAD_DIM_OPT;
                                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " ( X Prim. )", MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                            break;
                                        }
                                        else if (primY == 0)
                                        {
                                            int IdMess = (int)MESSAGGI_OTTIMIZZ.STP_BAD_DIM_OPT;
                                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " ( Y Prim. )", MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                            break;
                                        }
                                        else
                                        {
                                            if (_Global.AbilitaFunzPriteno)
                                            {
                                                string path = GetValueFromHashParameter("pathOpt", _Global.CFGParameters);
                                                try
                                                {
                                                    _Global.KEY_PRITENO = _GWShapes.checkKey();
                                                    if (_Global.KEY_PRITENO)
                                                    {
                                                        _GWShapes.SetInsertMode(path, primX, primY, a);
                                                        if ((_GWShapes.ShowDialog() == DialogResult.Yes) && (_GWShapes.nomeSagomaIns != null)) a = "*" + _GWShapes.nomeSagomaIns;
                                                        else
                                                        {
                                                            a = "";
                                                            _GWShapes.SvuotanomeParametrica();
                                                        }
                                                    }
                                                    else a = "";
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBoxZALREVIA.Show(ex.ToString(), MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                                }
                                            }
                                            else
                                            {
                                                string pathName = _Global.PopUpBeldevan(a, primX, primY);
                                                if (!string.IsNullOrEmpty(pathName))
                                                {
                                                    pathName = pathName.Substring(pathName.LastIndexOf(@"\") + 1);
                                                    pathName = pathName.Substring(0, pathName.IndexOf("."));
                                                    if (!string.IsNullOrEmpty(pathName)) a = "*" + pathName;
                                                    else a = "";
                                                }
                                                else a = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        int IdMess = (int)MESSAGGI_OTTIMIZZ.NO_OPT_AVAIBLE;
                                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.OK, _Global.CurrentLanguage);
                                    }
                                    dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                                }
                                else
                                {
                                    int IdMess = (int)MESSAGGI_OTTIMIZZ.FUNZIONALITA_DIS;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                    a = "";
                                    dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                                }
                            }
                            else
                            {
                                // Other entries may contain '*' only when feature 1 is enabled.
                                // Otherwise '.' becomes the culture separator so the number parses
                                // as typed.
                                if (a.Contains("*") && !_Global.FunzAbilitata(1))
                                {
                                    int IdMess = (int)MESSAGGI_OTTIMIZZ.FUNZIONALITA_DIS;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                    a = "";
                                    dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                                }
                                else
                                    a = a.Replace(".", currSeparator);
                            }
                            break;
                    }

                    // A bare number typed over an existing entry takes the old entry's first
                    // character: old "X100" and typed "250" give "X250". With value empty (a new
                    // cell) the number is kept alone. With value null (after set_dgvEdit) the cell
                    // is not rewritten.
                    if (IsNumeric(a))
                    {
                        if (value != null)
                        {
                            if (value != "")
                            {
                                if (Convert.ToInt32(((ArrayList)_Global.CFGParameters[@"TIPO_VIS"])[0]) == 2) //POLLICI
                                    a = _Global.ModStrPollFraz(a);
                                a = value[0] + a;
                            }

                            // Grinding entries are range-checked again on the number after "/" or
                            // after a "/A" style prefix, using the same 0 to 199 limits as above.
                            if (a.Contains("/"))
                            {
                                string b;
                                if (a.ToUpper().Contains("/A") || a.ToUpper().Contains("/B") || a.ToUpper().Contains("/C") || a.ToUpper().Contains("/D"))
                                    b = a.Remove(0, 2).Replace(".", currSeparator);
                                else b = a.Remove(0, 1).Replace(".", currSeparator);
                                if (Convert.ToDouble(b) > 199 || Convert.ToDouble(b) < 0)
                                {
                                    int IdMess = (int)MESSAGGI_OTTIMIZZ.NEGATIVE_VALUE;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                    dgv_edit[e.ColumnIndex, e.RowIndex].Value = value;
                                    a = value;
                                }
                                else dgv_edit[e.ColumnIndex, e.RowIndex].Value = a;
                            }
                            else dgv_edit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = a;
                        }
                    }
                    // errore 0 means accepted. An empty a is given 100 so that gestioneErrori
                    // treats it as a failure and clears the cell.
                    int errore = 0;
                    if (a != "")
                    {
                        if (_Global.OPCScambioDati || _Global.OPCFunzLocale)
                        {
                            if (_Global.OPCTagliAbilitati > 0)
                            {
                                // When data exchange is on and OPCTagliAbilitati is 1, any entry
                                // without X or M is replaced by "i" before it is sent.
                                if ((_Global.OPCTagliAbilitati == 1) && a.ToUpper().Contains("X") == false && a.ToUpper().Contains("M") == false) a = "i"; //CONSIDERO SOLO E SOLTANTO L'ULTIMA QUOTA
                            }
                        }
                        if (!NoConversione)
                        {
                            // A modify replaces the cut at indexCut only in EDIT mode and only
                            // when the cell held an entry; all other cases insert at indexCut and
                            // shift later cuts.
                            if (_Global.insertMode == INSERT_MODE.EDIT && !dgv_Clean)
                                errore = _Global.paintDll.ModifyTaglio(a, _Global.infoDGV.indexCut, _Global.TEST_MODE);
                            else errore = _Global.paintDll.InsertTaglio(a, _Global.infoDGV.indexCut, _Global.TEST_MODE);

                            // The error text is shown when there is one and the mode is TEST_MODE
                            // or the code is positive; otherwise the schema file is saved.
                            if (_Global.gestErroriPaintDll(errore) != "" && (_Global.TEST_MODE || errore > 0))
                                MessageBoxZALREVIA.Show(_Global.gestErroriPaintDll(errore), MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                            else
                            {
                                string pathFILEopt = GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
                                _Global.saveSchema(pathFILEopt, false, false);
                            }
                        }
                    }
                    else errore = 100;
                    // Only in TEST_MODE does this handler move the cursor or undo a rejected edit,
                    // post the three refreshes and, on success, run the error scan in checkOptim.
                    if (_Global.TEST_MODE)
                    {
                        gestioneErrori(errore, new Point(e.ColumnIndex, e.RowIndex));
                        _Global.Message.Add(MESSAGE_TO_GUI.REFRESH);
                        _Global.Message.Add(MESSAGE_TO_GUI.REFRESH2);
                        _Global.Message.Add(MESSAGE_TO_GUI.REFRESH3);
                        if (errore == 0)
                            checkOptim();
                    }
                }
                else shiftCells(e.ColumnIndex, e.RowIndex, -1);
            }
            catch (Exception ex)
            {

                string err = ex.Message;
            }
        }

        /// <summary>
        /// Checks a grinding entry with several wheel values. Each value is converted to
        /// millimetres like the single-value path, and any value outside 0 to 199 makes the result
        /// "errore" after a message and the old text is restored. On success the old entry, if any,
        /// is removed first. Inch mode returns the text rebuilt by RicostrStrinPoll; other modes
        /// return str unchanged.
        /// </summary>
        private string ControlloQuoteML(string str, string[] quotaM)
        {
            string strReturn = "";
            string[] quotaMM = new string[4], quotaPolli = new string[4];
            for (int i = 0; i < 4; i++)
            {
                if (quotaM[i] != "0")
                {
                    quotaMM[i] = quotaM[i].Replace(".", currSeparator);
                    // quotaPolli keeps the display text of each wheel for the rebuild; quotaMM is
                    // the millimetre value used for the range check and the grouping.
                    if (Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 2)
                    {
                        quotaMM[i] = _Global.ModStrPollFraz(quotaMM[i]);
                        quotaPolli[i] = quotaMM[i];
                        quotaMM[i] = ConvInMM((MEASURE_UNIT)Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), quotaMM[i]);
                    }
                    else if (Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != 0)
                    {
                        quotaPolli[i] = quotaMM[i];
                        quotaMM[i] = ConvInMM((MEASURE_UNIT)Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), quotaMM[i]);
                    }
                    // All four wheels are checked even after one fails, so the message and restore
                    // happen once, after the loop.
                    if (Convert.ToDouble(quotaMM[i]) > 199 || Convert.ToDouble(quotaMM[i]) < 0)
                    {
                        strReturn = "errore";
                    }
                }
                else quotaMM[i] = "0";
            }
            if (strReturn != "errore")
            {
                // Unlike the single-value path, any previous entry is removed here, whatever its
                // type.
                if (!string.IsNullOrEmpty(value))
                {
                    delQuota();
                    dgv_edit.CurrentCell = dgv_edit[currentCell.X, currentCell.Y];
                    dgv_Clean = true;
                    value = "";
                }
                if (Convert.ToInt16(GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 2)
                    strReturn = RicostrStrinPoll(quotaMM, quotaPolli);
                else strReturn = str;
            }
            else
            {
                int IdMess = (int)MESSAGGI_OTTIMIZZ.NEGATIVE_VALUE;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                dgv_edit[currentCell.X, currentCell.Y].Value = value;
            }
            return strReturn;
        }

        /// <summary>
        /// Rebuilds an inch grinding entry with at most two groups of wheels. Wheels whose
        /// millimetre value equals the first value found join group A, and the others join group B,
        /// which keeps the text of the last wheel added to it. Example: molat {"5","5","0","8"}
        /// with molatPol {"m","m","","n"} gives "/ab" + "m" + "d" + "n" = "/abmdn". Wheel letters
        /// are lower case, and "0" marks an unused wheel.
        /// </summary>
        private string RicostrStrinPoll(string[] molat, string[] molatPol)
        {
            string str = "", strA = "", strB = "", quotaPol1 = "", quotaMM1 = "", quotaPolCurr = "", quotaMMCurr = "";
            if (molat[0] != "0")
            {
                strA = "a";
                quotaPol1 = molatPol[0];
                quotaMM1 = molat[0];
            }
            if (molat[1] != "0")
            {
                // A wheel joins group A when it matches the first value or when no earlier wheel
                // had a value.
                if (molat[1] == quotaMM1 || string.IsNullOrEmpty(quotaMM1))
                {
                    strA += "b";
                    quotaPol1 = molatPol[1];
                    quotaMM1 = molat[1];
                }
                else
                {
                    strB = "b";
                    quotaPolCurr = molatPol[1];
                    quotaMMCurr = molat[1];
                }
            }
            if (molat[2] != "0")
            {
                if (molat[2] == quotaMM1 || string.IsNullOrEmpty(quotaMM1))
                {
                    strA += "c";
                    quotaPol1 = molatPol[2];
                    quotaMM1 = molat[2];
                }
                else
                {
                    strB += "c";
                    quotaPolCurr = molatPol[2];
                    quotaMMCurr = molat[2];
                }
            }
            if (molat[3] != "0")
            {
                if (molat[3] == quotaMM1 || string.IsNullOrEmpty(quotaMM1))
                {
                    strA += "d";
                    quotaPol1 = molatPol[3];
                    quotaMM1 = molat[3];
                }
                else
                {
                    strB += "d";
                    quotaPolCurr = molatPol[3];
                    quotaMMCurr = molat[3];
                }
            }
            str = "/" + strA + quotaPol1 + strB + quotaPolCurr;
            return str;
        }

        /// <summary>
        /// Splits an upper-case grinding entry such as "/AB50CD80" into four values for wheels A to
        /// D, with "0" for an unused wheel. Letters are found with IndexOf, and the code expects
        /// them to start right after the '/', at index 1. Adjacent letters share the number that
        /// follows them. For two groups, the first number lies between the groups and the second
        /// runs to the end. Letter patterns not listed leave all four at "0".
        /// </summary>
        private string[] RicavaQuota(string stringa)
        {
            string[] _string = new string[4];
            for (int i = 0; i < 4; i++)
            {
                _string[i] = "0";
            }
            int a = stringa.IndexOf("A"), b = stringa.IndexOf("B"), c = stringa.IndexOf("C"), d = stringa.IndexOf("D"), length = stringa.Length;
            // No wheel letter: everything after the first character goes to wheel A, so "/120"
            // gives A = "120".
            if (a == -1 && b == -1 && c == -1 && d == -1)
            {
                if (length > 1) _string[0] = stringa.Remove(0, 1);
            }
            else if (a != -1 && b == -1 && c == -1 && d == -1) _string[0] = stringa.Remove(0, 2);
            else if (a == -1 && b != -1 && c == -1 && d == -1) _string[1] = stringa.Remove(0, 2);
            else if (a == -1 && b == -1 && c != -1 && d == -1) _string[2] = stringa.Remove(0, 2);
            else if (a == -1 && b == -1 && c == -1 && d != -1) _string[3] = stringa.Remove(0, 2);
            else if (a != -1 && b != -1 && c != -1 && d != -1)
            {
                // All four in a row, "/ABCD75", gives 75 to every wheel. For "/AB50CD80", with c =
                // 5 and d = 6, A and B get Substring(3, 2) = "50", and C and D get "80".
                if (d == c + 1 && c == b + 1 && b == a + 1) _string[0] = _string[1] = _string[2] = _string[3] = stringa.Remove(0, 5);
                else if (c == b + 1 && b == a + 1)
                {
                    // Three adjacent letters followed by D: the number between C and D goes to A,
                    // B and C, and the number after D goes to D.
                    _string[0] = _string[1] = _string[2] = stringa.Substring(c + 1, d - c - 1);
                    _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
                else if (d == c + 1 && b == a + 1)
                {
                    _string[0] = _string[1] = stringa.Substring(3, c - 3);
                    _string[2] = _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
                else if (d == c + 1 && c == b + 1)
                {
                    _string[0] = stringa.Substring(2, b - 2);
                    _string[1] = _string[2] = _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
                else _string[0] = "0";
            }
            else if (a == -1 && b != -1 && c != -1 && d != -1) //D C B
            {
                if (d == c + 1 && c == b + 1)
                {
                    _string[1] = _string[2] = _string[3] = stringa.Remove(0, 4);
                }
                else if (c == b + 1)
                {
                    _string[1] = _string[2] = stringa.Substring(c + 1, d - c - 1);
                    _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
                else if (d == c + 1)
                {
                    _string[1] = stringa.Substring(2, c - 2);
                    _string[2] = _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
                else _string[0] = "0";
            }
            else if (a != -1 && b == -1 && c != -1 && d != -1) //D C A
            {
                if (d == c + 1 && c == a + 1)
                {
                    _string[0] = _string[2] = _string[3] = stringa.Remove(0, 4);
                }
                else if (c == a + 1)
                {
                    _string[0] = _string[2] = stringa.Substring(c + 1, d - c - 1);
                    _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
                else if (d == c + 1)
                {
                    _string[0] = stringa.Substring(2, c - 2);
                    _string[2] = _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
                else _string[0] = "0";
            }
            else if (a != -1 && b != -1 && c == -1 && d != -1) //D B A
            {
                if (d == b + 1 && b == a + 1)
                {
                    _string[0] = _string[1] = _string[3] = stringa.Remove(0, 4);
                }
                else if (b == a + 1)
                {
                    _string[0] = _string[1] = stringa.Substring(b + 1, d - b - 1);
                    _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
                else if (d == b + 1)
                {
                    _string[0] = stringa.Substring(2, b - 2);
                    _string[1] = _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
                else _string[0] = "0";
            }
            else if (a != -1 && b != -1 && c != -1 && d == -1) //C B A
            {
                if (c == b + 1 && b == a + 1)
                {
                    _string[0] = _string[1] = _string[2] = stringa.Remove(0, 4);
                }
                else if (b == a + 1)
                {
                    _string[0] = _string[1] = stringa.Substring(b + 1, c - b - 1);
                    _string[2] = stringa.Substring(c + 1, length - c - 1);
                }
                else if (c == b + 1)
                {
                    _string[0] = stringa.Substring(2, b - 2);
                    _string[1] = _string[2] = stringa.Substring(c + 1, length - c - 1);
                }
                else _string[0] = "0";
            }
            else if (a != -1 && b == -1 && c != -1 && d == -1) //C A
            {
                // Example "/A50C80": a = 1 and c = 4 are not adjacent, so A gets Substring(2, 2) =
                // "50" and C gets "80". "/AC80" gives 80 to both.
                if (c == a + 1)
                {
                    _string[0] = _string[2] = stringa.Remove(0, 3);
                }
                else
                {
                    _string[0] = stringa.Substring(2, c - 2);
                    _string[2] = stringa.Substring(c + 1, length - c - 1);
                }
            }
            else if (a != -1 && b == -1 && c == -1 && d != -1) //D A
            {
                if (d == a + 1)
                {
                    _string[0] = _string[3] = stringa.Remove(0, 3);
                }
                else
                {
                    _string[0] = stringa.Substring(2, d - 2);
                    _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
            }
            else if (a != -1 && b != -1 && c == -1 && d == -1) //B A
            {
                if (b == a + 1)
                {
                    _string[0] = _string[1] = stringa.Remove(0, 3);
                }
                else
                {
                    _string[0] = stringa.Substring(2, b - 2);
                    _string[1] = stringa.Substring(b + 1, length - b - 1);
                }
            }
            else if (a == -1 && b != -1 && c != -1 && d == -1) //C B
            {
                if (c == b + 1)
                {
                    _string[1] = _string[2] = stringa.Remove(0, 3);
                }
                else
                {
                    _string[1] = stringa.Substring(2, c - 2);
                    _string[2] = stringa.Substring(c + 1, length - c - 1);
                }
            }
            else if (a == -1 && b == -1 && c != -1 && d != -1) //D C
            {
                if (d == c + 1)
                {
                    _string[2] = _string[3] = stringa.Remove(0, 3);
                }
                else
                {
                    _string[2] = stringa.Substring(2, d - 2);
                    _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
            }
            else if (a == -1 && b != -1 && c == -1 && d != -1) //D B
            {
                if (d == b + 1)
                {
                    _string[1] = _string[3] = stringa.Remove(0, 3);
                }
                else
                {
                    _string[1] = stringa.Substring(2, d - 2);
                    _string[3] = stringa.Substring(d + 1, length - d - 1);
                }
            }
            else _string[0] = "0";
            return _string;
        }

        /// <summary>
        /// Any row addition, including those made by shiftCells, gestioneErrori or gestioneRight,
        /// makes the next CellEnter skip reporting the cell to paintDll.
        /// </summary>
        private void dgv_edit_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            AddRow = true;
        }

        /// <summary>
        /// Handles editing keys before the grid acts on them. Plain keys cover Tab, Enter, Delete,
        /// Right and Down; Ctrl covers copy, cut and paste; Shift covers paste, delete and
        /// recording the column before a Shift+arrow move. Any other plain key clears the Shift
        /// selection. An exception suppresses the key press.
        /// </summary>
        private void dgv_edit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.Modifiers)
                {
                    case Keys.None:
                        switch (e.KeyCode)
                        {
                            case Keys.Tab:
                                // Tab and Enter are swallowed, so they do not move the cursor away
                                // from the cell.
                                e.SuppressKeyPress = true;
                                break;
                            case Keys.Enter:
                                e.SuppressKeyPress = true;
                                break;
                            case Keys.Delete:
                                // Delete removes the current cut, or the whole Shift selection,
                                // only when the current cell holds an entry. With
                                // LavoroModoMachine "2" a warning is shown instead, and the
                                // deleted entries are first copied to bufferQuote.
                                if (dgv_edit[currentCell.X, currentCell.Y].Value != null)
                                {
                                    e.Handled = true;
                                    if (GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "2")
                                    {
                                        int messID = (int)MESSAGGI_OTTIMIZZ.CANC_TAGLO_DEFINITIVO;
                                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(messID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                    }
                                    else
                                    {
                                        bufferQuote = new ArrayList(CellSelectValue);
                                        delQuota();
                                        // If the rebuild left no current cell, the grid is reset
                                        // to a single empty row.
                                        if (dgv_edit.CurrentCell == null) set_dgvEdit();
                                    }
                                    dgv_edit.CurrentCell = dgv_edit[currentCell.X, currentCell.Y];
                                    SetCellFont(0, 0);
                                }
                                break;
                            case Keys.Right:
                                // Right from an empty cell is swallowed, so the cursor cannot move
                                // into the gap after the entries. From column 5 the cursor goes to
                                // the first cell of the next row.
                                if (dgv_edit[currentCell.X, currentCell.Y].Value == null) e.SuppressKeyPress = true;
                                if (currentCell.X == 5)
                                {
                                    e.SuppressKeyPress = true;
                                    dgv_edit.CurrentCell = dgv_edit[0, currentCell.Y + 1];
                                    manageMovimCells(dgv_edit.CurrentCellAddress.X, dgv_edit.CurrentCellAddress.Y);
                                }
                                break;
                            case Keys.Down:
                                // Down looks at the cell below. If it is empty, the walk goes left
                                // across empty cells of the next row and places the cursor in the
                                // current row at the column after the last filled one. Example:
                                // current column 4, next row filled in columns 0 and 1: columns 4,
                                // 3 and 2 are empty, so the cursor goes to column 2. A missing
                                // next row or a walk past column 0 throws, which sends control to
                                // the catch.
                                int contEmptyCol = 0;
                                try
                                {
                                    if (string.IsNullOrEmpty(dgv_edit[currentCell.X - contEmptyCol, currentCell.Y + 1].EditedFormattedValue.ToString()))
                                    {
                                        while (string.IsNullOrEmpty(dgv_edit[currentCell.X - contEmptyCol, currentCell.Y + 1].EditedFormattedValue.ToString()))
                                        {
                                            contEmptyCol++;
                                        }
                                        dgv_edit.CurrentCell = dgv_edit[currentCell.X - contEmptyCol + 1, currentCell.Y];
                                        manageMovimCells(currentCell.X - contEmptyCol + 1, currentCell.Y);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string msg = ex.Message;
                                    // Fallback: if the last column of the current row is empty the
                                    // cursor stays; otherwise it goes to the first cell of the
                                    // next row.
                                    if (string.IsNullOrEmpty(dgv_edit[5, currentCell.Y].EditedFormattedValue.ToString()))
                                        dgv_edit.CurrentCell = dgv_edit[currentCell.X, currentCell.Y];
                                    else
                                    {
                                        dgv_edit.CurrentCell = dgv_edit[0, currentCell.Y + 1];
                                        manageMovimCells(dgv_edit.CurrentCellAddress.X, dgv_edit.CurrentCellAddress.Y);
                                    }
                                    e.SuppressKeyPress = true;
                                }
                                break;
                            default:
                                // Any other plain key ends the Shift selection, and the next
                                // Shift+arrow starts a new one.
                                UnSelectAll();
                                svuotaSelCell = true;
                                break;
                        }
                        break;
                    case Keys.Control:
                        switch (e.KeyCode)
                        {
                            case Keys.C:
                            case Keys.Insert:
                                // Copy with no Shift selection takes the current cell, if it holds
                                // an entry, as the selection.
                                if (CellSelectAddress.Count == 0)
                                {
                                    if (dgv_edit[dgv_edit.CurrentCellAddress.X, dgv_edit.CurrentCellAddress.Y].Value != null) SelectCell(dgv_edit.CurrentCellAddress);
                                }
                                bufferQuote = new ArrayList(CellSelectValue);
                                break;
                            case Keys.Delete:
                            case Keys.X:
                                // Cut is blocked with LavoroModoMachine "2"; otherwise the
                                // selection is copied to bufferQuote and then removed.
                                if (GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "2")
                                {
                                    break;
                                }
                                if (CellSelectAddress.Count == 0)
                                {
                                    if (dgv_edit[dgv_edit.CurrentCellAddress.X, dgv_edit.CurrentCellAddress.Y].Value != null) SelectCell(dgv_edit.CurrentCellAddress);
                                }
                                bufferQuote = new ArrayList(CellSelectValue);
                                delQuota();
                                break;
                            case Keys.V:
                                int res = 0;
                                int colStart, row;
                                // The paste column starts at the cut count modulo the column
                                // count: with 8 cuts it is column 2, the position after the last
                                // entry. The row is the cursor's row, and each pasted entry moves
                                // one column further, wrapping to 0 after column 5.
                                Math.DivRem(_Global.datiT.n_NumTagli, dgv_edit.ColumnCount, out colStart);
                                foreach (string strValue in new ArrayList(bufferQuote))
                                {
                                    if (!string.IsNullOrEmpty(strValue))
                                    {
                                        if (colStart >= dgv_edit.ColumnCount) colStart = 0;
                                        row = dgv_edit.CurrentCellAddress.Y;
                                        if (dgv_edit.CurrentCellAddress.Y >= dgv_edit.RowCount) dgv_edit.RowCount += 1;
                                        // Each non-empty buffered entry is sent like a typed one:
                                        // a modify in EDIT mode over an existing entry, otherwise
                                        // an insert. In TEST_MODE the first error empties the
                                        // buffer; the loop works on a copy, so it still finishes.
                                        if (_Global.insertMode == INSERT_MODE.EDIT && !dgv_Clean)
                                            res = _Global.paintDll.ModifyTaglio(strValue, getIndex(row, colStart), _Global.TEST_MODE);
                                        else res = _Global.paintDll.InsertTaglio(strValue, getIndex(row, colStart), _Global.TEST_MODE);
                                        if (_Global.gestErroriPaintDll(res) != "" && _Global.TEST_MODE)
                                        {
                                            bufferQuote.Clear();
                                            MessageBoxZALREVIA.Show(_Global.gestErroriPaintDll(res), MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                        }
                                        // gestioneErrori is given the grid's last row; on success
                                        // it moves the cursor, and on failure it clears or
                                        // restores that cell.
                                        gestioneErrori(res, new Point(colStart, dgv_edit.RowCount - 1));
                                        colStart++;
                                        if (dgv_edit.CurrentCellAddress.X == dgv_edit.ColumnCount - 1) row++;
                                        // The local cut count is raised for each pasted entry,
                                        // while paintDll keeps its own count.
                                        _Global.datiT.n_NumTagli++;
                                    }
                                }
                                _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_GRAPHIC);
                                break;
                            case Keys.W:
                                break;
                        }
                        break;
                    case Keys.Shift:
                        switch (e.KeyCode)
                        {
                            // Shift+Insert pastes exactly as Ctrl+V does.
                            case Keys.Insert:
                                int res = 0;
                                int colStart, row;
                                Math.DivRem(_Global.datiT.n_NumTagli, dgv_edit.ColumnCount, out colStart);
                                foreach (string value in new ArrayList(bufferQuote))
                                {
                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        if (colStart >= dgv_edit.ColumnCount) colStart = 0;
                                        row = dgv_edit.CurrentCellAddress.Y;
                                        if (dgv_edit.CurrentCellAddress.Y >= dgv_edit.RowCount) dgv_edit.RowCount += 1;
                                        if (_Global.insertMode == INSERT_MODE.EDIT && !dgv_Clean)
                                            res = _Global.paintDll.ModifyTaglio(value, getIndex(row, colStart), _Global.TEST_MODE);
                                        else res = _Global.paintDll.InsertTaglio(value, getIndex(row, colStart), _Global.TEST_MODE);
                                        if (_Global.gestErroriPaintDll(res) != "" && _Global.TEST_MODE)
                                        {
                                            bufferQuote.Clear();
                                            MessageBoxZALREVIA.Show(_Global.gestErroriPaintDll(res), MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                        }
                                        gestioneErrori(res, new Point(colStart, dgv_edit.RowCount - 1));
                                        colStart++;
                                        if (dgv_edit.CurrentCellAddress.X == dgv_edit.ColumnCount - 1) row++;
                                        _Global.datiT.n_NumTagli++;
                                    }
                                }
                                _Global.Message.Add(MESSAGE_TO_GUI.REFRESH_GRAPHIC);
                                break;
                            // Shift+Delete removes the selection and empties bufferQuote
                            // afterwards, so unlike Ctrl+X it leaves nothing to paste.
                            case Keys.Delete:
                                if (GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "2")
                                {
                                    break;
                                }
                                bufferQuote = new ArrayList(CellSelectValue);
                                delQuota();
                                bufferQuote.Clear();
                                break;
                            case Keys.Up:
                            case Keys.Right:
                            case Keys.Down:
                                // Records the column before the grid moves, for gestioneLeft and
                                // gestioneRight in KeyUp.
                                colPrec = dgv_edit.CurrentCell.ColumnIndex;
                                break;
                            case Keys.Left:
                                colPrec = dgv_edit.CurrentCell.ColumnIndex;
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// After the grid has moved the cursor, Left and Right, plain or with Shift, check whether
        /// it was stuck at a row edge and wrap it to the neighbouring row.
        /// </summary>
        private void dgv_edit_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.Modifiers)
                {
                    case Keys.None:
                        switch (e.KeyCode)
                        {
                            case Keys.Left:
                                gestioneLeft();
                                break;
                            case Keys.Right:
                                gestioneRight();
                                break;
                        }
                        break;
                    case Keys.Shift:
                        switch (e.KeyCode)
                        {
                            case Keys.Left:
                                gestioneLeft();
                                break;
                            case Keys.Right:
                                gestioneRight();
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
        }

        /// <summary>
        /// Runs before KeyDown. With LavoroModoMachine "2" and the grid focused, plain digits,
        /// Delete and the listed letters show a warning and make the current cell read-only, so
        /// typing cannot start an edit. Otherwise the cell is writable, and Shift+arrows grow or
        /// shrink the selection in reading order. Exceptions are swallowed.
        /// </summary>
        private void dgv_edit_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                Point curr = dgv_edit.CurrentCellAddress;

                if (GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) == "2" && dgv_edit.Focused)
                {
                    bool isBlock = false;
                    switch (e.Modifiers)
                    {
                        case Keys.None:

                            if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || e.KeyCode == Keys.S
                                || e.KeyCode == Keys.P || e.KeyCode == Keys.Delete || e.KeyCode == Keys.X || e.KeyCode == Keys.Y || e.KeyCode == Keys.W || e.KeyCode == Keys.Z
                                || e.KeyCode == Keys.D || e.KeyCode == Keys.M || e.KeyCode == Keys.A || e.KeyCode == Keys.R || e.KeyCode == Keys.Q || e.KeyCode == Keys.B
                                || e.KeyCode == Keys.C) isBlock = true;
                            break;
                        case Keys.Alt:
                            break;
                        case Keys.Control:
                            break;
                        case Keys.Shift:
                            break;
                    }
                    if (isBlock)
                    {
                        int messID = (int)MESSAGGI_OTTIMIZZ.CANC_TAGLO_DEFINITIVO;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(messID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        dgv_edit[curr.X, curr.Y].ReadOnly = true;
                    }
                }
                else
                {
                    dgv_edit[curr.X, curr.Y].ReadOnly = false;
                    try
                    {
                        switch (e.Modifiers)
                        {
                            case Keys.None:
                                break;
                            case Keys.Alt:
                                break;
                            case Keys.Control:
                                break;
                            case Keys.Shift:
                                switch (e.KeyCode)
                                {
                                    case Keys.Up:
                                        // AzzBuffSelCell may empty the selection first, so the
                                        // toggles start a new one.
                                        AzzBuffSelCell();
                                        int colInit, rowInit, col;
                                        colInit = dgv_edit.CurrentCellAddress.X; rowInit = dgv_edit.CurrentCellAddress.Y;
                                        rowInit = (rowInit - 1) < 0 ? rowInit : (rowInit - 1);
                                        // Toggles the filled cells from column 0 up to the cursor
                                        // in the current row, then from the cursor's column to the
                                        // end in the row above. Example at column 2 of row 3: cuts
                                        // 14 to 20. At row 0 both passes use row 0.
                                        for (int i = 0; i <= colInit; i++)
                                        {
                                            curr.X = i;
                                            if (dgv_edit[curr.X, curr.Y].Value != null)
                                            {
                                                if (CellSelectAddress.Contains(curr))
                                                    UnSelectCell(curr);
                                                else
                                                    SelectCell(curr);
                                            }
                                        }
                                        col = colInit;
                                        for (int i = col; i < dgv_edit.ColumnCount; i++)
                                        {
                                            curr.Y = rowInit;
                                            curr.X = i;
                                            if (dgv_edit[curr.X, curr.Y].Value != null)
                                            {
                                                if (CellSelectAddress.Contains(curr))
                                                    UnSelectCell(curr);
                                                else
                                                    SelectCell(curr);
                                            }
                                        }
                                        // The cursor is set back to its starting row, or to row 1
                                        // when starting from row 0.
                                        dgv_edit.CurrentCell = dgv_edit[colInit, rowInit + 1];
                                        break;
                                    case Keys.Down:
                                        AzzBuffSelCell();
                                        int colFin, rowFin;
                                        colInit = dgv_edit.CurrentCellAddress.X; rowInit = dgv_edit.CurrentCellAddress.Y;
                                        colFin = colInit; rowFin = (rowInit + 1) > (dgv_edit.RowCount - 1) ? rowInit : (rowInit + 1);

                                        // Toggles from the cursor to the end of its row and from
                                        // column 0 to the same column in the next row. Unlike
                                        // Shift+Up, empty cells are toggled too. On the last row
                                        // both passes use that row.
                                        for (int i = colInit; i < dgv_edit.ColumnCount; i++)
                                        {
                                            curr.X = i;
                                            if (CellSelectAddress.Contains(curr))
                                                UnSelectCell(curr);
                                            else
                                                SelectCell(curr);
                                        }
                                        for (int i = 0; i < (colFin + 1); i++)
                                        {
                                            curr.Y = rowFin; curr.X = i;
                                            if (CellSelectAddress.Contains(curr))
                                                UnSelectCell(curr);
                                            else
                                                SelectCell(curr);
                                        }
                                        dgv_edit.CurrentCell = dgv_edit[colFin, rowFin - 1];
                                        break;
                                    case Keys.Left:
                                        AzzBuffSelCell();
                                        // Picks the cell before the cursor. If it is already
                                        // selected, the cursor cell is unselected to shrink the
                                        // selection; otherwise the cursor cell, if it has an entry
                                        // and is not selected yet, and the target are both added.
                                        if (curr.X > 1) curr.X -= 1;
                                        else
                                        {
                                            curr.Y -= 1;
                                            curr.X = dgv_edit.ColumnCount - 1;
                                        }
                                        if (dgv_edit[curr.X, curr.Y].Value != null)
                                        {
                                            if (CellSelectAddress.Contains(curr))
                                                UnSelectCell(dgv_edit.CurrentCellAddress);
                                            else
                                            {
                                                if (!CellSelectAddress.Contains(dgv_edit.CurrentCellAddress)) if (dgv_edit[dgv_edit.CurrentCellAddress.X, dgv_edit.CurrentCellAddress.Y].Value != null) SelectCell(dgv_edit.CurrentCellAddress);
                                                SelectCell(curr);
                                            }
                                        }
                                        break;
                                    case Keys.Right:
                                        AzzBuffSelCell();
                                        // Picks the next cell in reading order, wrapping to column
                                        // 0 of the next row, and toggles the same way as
                                        // Shift+Left.
                                        if (curr.X < dgv_edit.ColumnCount - 1) curr.X += 1;
                                        else
                                        {
                                            curr.Y += 1;
                                            curr.X = 0;
                                        }
                                        if (CellSelectAddress.Contains(curr))
                                            UnSelectCell(dgv_edit.CurrentCellAddress);
                                        else
                                        {
                                            if (!CellSelectAddress.Contains(dgv_edit.CurrentCellAddress)) SelectCell(dgv_edit.CurrentCellAddress);
                                            SelectCell(curr);
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        string a = ex.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
        }
        /// <summary>
        /// Empties the selection lists when svuotaSelCell is set. It also sets that flag when the
        /// cell after the cursor is empty or no cell follows it. Only the lists are emptied; cell
        /// styles keep their colours until UnSelectAll or SetCellFont.
        /// </summary>
        private void AzzBuffSelCell()
        {
            int currentRow = dgv_edit.CurrentCellAddress.Y;
            int currentCol = dgv_edit.CurrentCellAddress.X;
            // From the last column, the next cell is column 0 of the next row; on the last row
            // there is none, so the selection is emptied.
            if (currentCol >= dgv_edit.ColumnCount - 1)
            {
                if (currentRow < dgv_edit.RowCount - 1)
                {
                    currentRow++;
                    currentCol = 0;
                    if (dgv_edit[currentCol, currentRow].Value == null)
                        svuotaSelCell = true;
                }
                else
                    svuotaSelCell = true;
            }
            else
            {
                currentCol++;
                if (dgv_edit[currentCol, currentRow].Value == null)
                    svuotaSelCell = true;
            }
            if (svuotaSelCell)
            {
                CellSelectValue.Clear();
                CellSelectAddress.Clear();
                svuotaSelCell = false;
            }
        }

        /// <summary>
        /// Wraps Right at a row end: when the cursor was in the last column before the key, is
        /// still there, and the cell holds an entry, it moves to column 0 of the next row, adding
        /// that row when needed.
        /// </summary>
        private void gestioneRight()
        {
            int currCol, currRow;
            currCol = currRow = 0;
            if (colPrec == dgv_edit.ColumnCount - 1 && dgv_edit.CurrentCell.ColumnIndex == dgv_edit.ColumnCount - 1 && dgv_edit.CurrentCell.Value != null)
            {
                if (dgv_edit.CurrentCell.RowIndex >= dgv_edit.RowCount) dgv_edit.RowCount += 1;
                currCol = 0;
                currRow = dgv_edit.CurrentCell.RowIndex + 1;
                if (currRow >= dgv_edit.RowCount) dgv_edit.RowCount += 1;
                dgv_edit.CurrentCell = dgv_edit[currCol, currRow];
            }
        }

        /// <summary>
        /// Wraps Left at a row start: when the cursor was in column 0 before the key, is still
        /// there, and is not on row 0, it moves to the last column of the row above.
        /// </summary>
        private void gestioneLeft()
        {
            int currCol, currRow;
            currCol = currRow = 0;

            if (colPrec == 0 && dgv_edit.CurrentCell.ColumnIndex == 0 && dgv_edit.CurrentCell.RowIndex != 0)
            {
                currCol = dgv_edit.ColumnCount - 1;
                currRow = dgv_edit.CurrentCell.RowIndex - 1;
                dgv_edit.CurrentCell = dgv_edit[currCol, currRow];
            }
        }

        /// <summary>
        /// Drops the whole Shift selection: new empty lists, the unselected style on every cell,
        /// and the current column recorded in colPrec. With no current cell that last step throws
        /// and the exception is swallowed.
        /// </summary>
        private void UnSelectAll()
        {
            CellSelectAddress = new ArrayList(0);
            CellSelectValue = new ArrayList(0);
            try
            {
                for (int i = 0; i < dgv_edit.RowCount; i++)
                {
                    for (int j = 0; j < dgv_edit.ColumnCount; j++)
                    {
                        dgv_edit[j, i].Style = dgvCellStyleUnselect;
                    }
                }
                colPrec = dgv_edit.CurrentCell.ColumnIndex;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }

        /// <summary>
        /// Adds a cell to both selection lists at the same position and paints it blue. Duplicates
        /// are not checked here; callers that toggle check Contains first.
        /// </summary>
        private void SelectCell(Point cell)
        {
            dgv_edit[cell.X, cell.Y].Selected = true;
            dgv_edit[cell.X, cell.Y].Style = dgvCellStyleSelect;
            CellSelectAddress.Add(cell);
            CellSelectValue.Add(dgv_edit[cell.X, cell.Y].Value);
        }

        /// <summary>
        /// Removes a cell from the selection, taking the value at the address's index so both lists
        /// stay paired, and restores the white style.
        /// </summary>
        private void UnSelectCell(Point cell)
        {
            dgv_edit[cell.X, cell.Y].Selected = false;
            dgv_edit[cell.X, cell.Y].Style = dgvCellStyleUnselect;
            if (CellSelectValue[CellSelectAddress.IndexOf(cell)] != null) CellSelectValue.RemoveAt(CellSelectAddress.IndexOf(cell));
            if (CellSelectAddress.Contains(cell)) CellSelectAddress.Remove(cell);
        }



        /// <summary>
        /// Snaps a click past the entries back to the first free position. If the cell in
        /// currentCell, the one the click has just made current, is empty, the walk goes left to
        /// the last filled cell and the cursor goes one step right of it. Example: clicking column
        /// 4 of a row filled in columns 0 and 1 lands on column 2.
        /// </summary>
        private void dgv_edit_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int contEmptyCol = 0;
            try
            {

                if (string.IsNullOrEmpty(dgv_edit[currentCell.X - contEmptyCol, currentCell.Y].EditedFormattedValue.ToString()))
                {
                    while (string.IsNullOrEmpty(dgv_edit[currentCell.X - contEmptyCol, currentCell.Y].EditedFormattedValue.ToString()))
                    {
                        contEmptyCol++;
                    }
                    dgv_edit.CurrentCell = dgv_edit[currentCell.X - contEmptyCol + 1, currentCell.Y];
                    manageMovimCells(dgv_edit.CurrentCellAddress.X, dgv_edit.CurrentCellAddress.Y);
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                // The walk went past column 0, so the row is empty. If the previous row's last
                // cell is empty the cursor goes to column 0 of that row; otherwise it goes to
                // column 0 of this row, which is the next free position. Row -1 is clamped to 0.
                if (string.IsNullOrEmpty(dgv_edit[5, currentCell.Y - 1 < 0 ? 0 : currentCell.Y - 1].EditedFormattedValue.ToString()))
                    dgv_edit.CurrentCell = dgv_edit[0, currentCell.Y - 1 < 0 ? 0 : currentCell.Y - 1];
                else
                {
                    dgv_edit.CurrentCell = dgv_edit[0, currentCell.Y];
                    manageMovimCells(0, currentCell.Y);
                }
            }
        }

        /// <summary>
        /// Gives every cell the grid's default style, which removes the blue and white styles set
        /// by SelectCell and UnSelectAll.
        /// </summary>
        public void SetCellFont(int rigaX, int colY)
        {
            for (int i = 0; i < dgv_edit.RowCount; i++)
            {
                for (int j = 0; j < dgv_edit.ColumnCount; j++)
                {
                    dgv_edit[j, i].Style = dgv_edit.DefaultCellStyle;

                }
            }
        }
    }
}

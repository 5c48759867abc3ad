/*
 * Lists the files of one folder in a grid, previews the selected one through a Main drawing
 * object, and closes with Yes or Cancel plus the chosen block in bloccoNum. The constructor sets
 * the UI culture and builds the controls. Load fills the grid and enters row 0 directly. Entering
 * a cell loads cut data for that file and invalidates the panel, whose Paint handler calls
 * drawSchema; drawSchema sets OptimOK and codice and reports failures through SegnalaErroreOpt.
 * Those fields decide the dialog result on Open, Enter or double-click. Callers fill the error
 * texts with CaricErrChkDati and set MsgOptNONCanc and GestSag before showing the dialog.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DLL_DrawSheet;
using DLL_DrawSheet.Strutture;
using static ShapePreview.Enums;
using System.Threading;
using System.Globalization;

namespace DLL_MessageDialog
{
    public partial class OpenOPTDialog : Form
    {
        /// <summary>
        /// Extensions accepted when ExtFilter is "xxx" in the default listing mode; they are
        /// compared with a lowercased extension, so entries must stay lowercase.
        /// </summary>
        private readonly string[] EXT_FILE = new string[] { ".opt", ".r01", ".t01", ".t02", ".t03", ".t04", ".t11", 
                                                            ".t12", ".t13", ".t14", ".t15", ".t16", ".t17", ".t18",
                                                            ".t19", ".t20", ".t21", ".t22" };
        /// <summary>
        /// Every file path is built as FolderPath + "\\" + name.
        /// </summary>
        private readonly string FolderPath;
        /// <summary>
        /// Full path of the file last entered in the grid. It starts null, and File.Exists returns
        /// false for null, so the preview draws nothing until a row is entered.
        /// </summary>
        public string fileName;
        private Main paint;
        /// <summary>
        /// One-based block shown in the preview. It is reset to 1 for each new file and moved only
        /// within 1..n_NumeroBlocchi by the arrow handlers.
        /// </summary>
        private short currBlock;
        /// <summary>
        /// Cut data of the current file or block; n_OptBlock values -10, -11 and -6 are treated as
        /// load errors in CellEnter.
        /// </summary>
        private DatiTaglioT dTaglio;
        /// <summary>
        /// Copied into paint in the Shown handler, so it must be set before the dialog is shown.
        /// </summary>
        public bool GestSag = true;

        /// <summary>
        /// Row of the last entered non-empty cell; drives Up/Down navigation and the selection
        /// restored by fillDataGrid.
        /// </summary>
        private int CurrRow;
        private string sMsgVis;
        private System.Windows.Forms.DataGridView dgv_OPTlist;
        private System.Windows.Forms.Panel p_Preview;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_Open;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_Plates;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Forward;
        private System.Windows.Forms.Button btn_Backward;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.Label lbl_Width;
        private System.Windows.Forms.Label lbl_Length;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn OTTIMIZZAZIONI;
        private Label lbl_ErroreOpt;
        /// <summary>
        /// Block number handed back to the caller when the dialog closes with Yes.
        /// </summary>
        public short bloccoNum;
        /// <summary>
        /// Localized caption of lbl_Length plus a space, used as the prefix for each measurement
        /// written into that label.
        /// </summary>
        private string length ;
        private string width;
        /// <summary>
        /// Type-ahead buffer built from key names; timer1 clears it on every tick.
        /// </summary>
        private string optName;
        private MEASURE_UNIT_ENUM unitaMisura;
        /// <summary>
        /// Result of the last preview draw: true when Anteprima returned 0.
        /// </summary>
        public bool OptimOK;
        public bool bPathFilter;
        public string ExtFilter;
        public string CurrentLanguage;
        /// <summary>
        /// Counter for the suggested screenshot name, so the first suggestion is "Screenshot100".
        /// </summary>
        private int numScrshots;
        private string btn_OK_text;
        /// <summary>
        /// Static, so the designer caption of the Open button is shared by all instances; Shown
        /// restores it when ExtFilter is not "xxx".
        /// </summary>
        private static string prec_btn_OK_text;
        /// <summary>
        /// True when the visible error came from CellEnter; it stops SegnalaErroreOpt from hiding
        /// that error when a later code maps to nothing.
        /// </summary>
        private bool ErrDaCellEnt;
        /// <summary>
        /// Error texts indexed by code, filled through CaricErrChkDati; each slot stays an empty
        /// string until set.
        /// </summary>
        private string[] ErrChkDatiMsg;
        private string NomeFileVis;
        /// <summary>
        /// Last nonzero Anteprima result, with -6 rewritten to 17; codes 15, 16 and 17 still let
        /// the dialog close with Yes.
        /// </summary>
        private int codice;

        /// <summary>
        /// Message shown when the user tries to delete the file named by NomeFileVis.
        /// </summary>
        public string MsgOptNONCanc;

        /// <summary>
        /// The culture is set before InitializeComponent because ApplyResources reads
        /// CurrentUICulture; Lang must be a valid culture name, or CultureInfo throws.
        /// </summary>
        public OpenOPTDialog(string optFolder, Hashtable cfgParam, string sMsg,
                             MEASURE_UNIT_ENUM um, string sPathFilter, string sExtFilter, string Lang, string sbtn_OK_text)
		{
             //Lang
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Lang);
			InitializeComponent();
            FolderPath = optFolder;
            sMsgVis = sMsg;
            paint=new Main(cfgParam);

            // If cfgParam holds "nameOpt", it must be an ArrayList with at least one item; its
            // first item names the file that DaCanc refuses to delete.
            var arrayList = (ArrayList)cfgParam["nameOpt"];
            if (arrayList != null) 
                NomeFileVis = arrayList[0].ToString();
            else
                NomeFileVis = "";

            CurrRow = 0;
            // These labels are read after InitializeComponent, so the prefixes are the localized
            // captions.
            length = lbl_Length.Text + " ";
            width = lbl_Width.Text + " ";
            unitaMisura = um;
            OptimOK = true;
            // Only "1" turns on path-filter mode; any other value uses the default listing.
            bPathFilter = sPathFilter == "1";
            ExtFilter = sExtFilter;
            CurrentLanguage = Lang;
            numScrshots = 100;
            btn_OK_text = sbtn_OK_text;
            // Captures the designer caption of the Open button before Shown may replace it.
            prec_btn_OK_text = prec_btn_OK_text = btn_Open.Text;
            // Twenty slots, indices 0 to 19; CaricErrChkDati with any other index throws
            // IndexOutOfRangeException.
            ErrChkDatiMsg = new string[20];
            for (int i = 0; i < 20; i++)
                ErrChkDatiMsg[i] = "";
		}

        /// <summary>
        /// Rebuilds the grid from the folder contents, adding one row per match in GetFiles order.
        /// It then reselects CurrRow, clamped to the new row count.
        /// </summary>
        private void fillDataGrid() 
        {
            p_Preview.Invalidate();
            dgv_OPTlist.Rows.Clear();
            var direc = new DirectoryInfo(FolderPath);
            int currentRow = 0;
            if (bPathFilter)
            {
                var fi = direc.GetFiles();

                foreach (FileInfo file in fi)
                {
                    bool bTrovato = false;
                    if (ExtFilter == "*")
                    {
                        // With "*", each file is opened and its first character read. An empty
                        // file makes Read return 0 and leaves c[0] as '\0', so it is not listed.
                        var sr = new StreamReader(FolderPath + "\\" + file.Name);
                        var c = new char[1];
                        sr.Read(c, 0, 1);
                        sr.Close();
                        if ((c[0] == '[') && (file.Extension.ToLower() != ".bak")) bTrovato = true;
                    }
                    else
                    {
                        // An empty filter lists only files without an extension. Otherwise the
                        // lowercased extension must equal "." + ExtFilter: "opt" matches "A.OPT",
                        // but "OPT" matches nothing.
                        if (ExtFilter == "")
                        {
                            if (file.Extension.ToLower() == "") bTrovato = true;
                        }
                        else
                        {
                            if (file.Extension.ToLower() == "." + ExtFilter) bTrovato = true;
                        }
                    }
                    if (bTrovato)
                    {
                        if (currentRow >= dgv_OPTlist.RowCount) dgv_OPTlist.RowCount++;
                        dgv_OPTlist["OTTIMIZZAZIONI", currentRow++].Value = (file.Name);
                    }
                }
            }
            else
            {
                var fi = direc.GetFiles();
                // EDIT.OPT is always put in row 0 when it exists, and the loop below skips any
                // name containing "EDIT.", so it never appears twice.
                if (File.Exists(FolderPath + "\\" + "EDIT.OPT"))
                {
                    dgv_OPTlist.RowCount = 1;
                    dgv_OPTlist["OTTIMIZZAZIONI", currentRow++].Value = "EDIT.OPT";
                }

                foreach (FileInfo file in fi)
                {
                    bool bTrovato = false;
                    // "xxx" limits the list to EXT_FILE; any other filter accepts everything
                    // except .bak files.
                    if (ExtFilter == "xxx")
                    {
                        foreach (string extension in EXT_FILE)
                        {
                            if (extension == file.Extension.ToLower())
                            {
                                bTrovato = true;
                                break;
                            }   
                        }
                    }
                    else
                    {
                        if (file.Extension.ToLower() != ".bak") bTrovato = true;
                    }
                    
                    // Files without an extension are listed in both cases. Contains is
                    // case-sensitive, so only names with an uppercase "EDIT." are skipped.
                    if ((bTrovato || (file.Extension.ToLower() == "")) && !file.Name.Contains("EDIT."))
                    {                        
                        if (currentRow >= dgv_OPTlist.RowCount) dgv_OPTlist.RowCount++;
                        dgv_OPTlist["OTTIMIZZAZIONI", currentRow++].Value = (file.Name);
                    }
                }
            }
            // Clamp after deletions: with CurrRow 4 and four rows left, CurrRow becomes 3. With no
            // rows, CurrRow becomes -1 and no cell is selected.
            if (CurrRow >= dgv_OPTlist.RowCount) CurrRow = dgv_OPTlist.RowCount - 1;
            if (dgv_OPTlist.RowCount != 0) dgv_OPTlist.CurrentCell = dgv_OPTlist[0, CurrRow];
        }

        /// <summary>
        /// Redraws happen only here; the other handlers request them by invalidating the panel.
        /// </summary>
        private void p_Preview_Paint(object sender, PaintEventArgs e)
        {
            if (File.Exists(fileName)) drawSchema(); 
        }

        /// <summary>
        /// Only non-empty cells count. Data is reloaded only when the cell names a different path
        /// than fileName, so re-entering the same row keeps the current block.
        /// </summary>
        private void dgv_OPTlist_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv_OPTlist[e.ColumnIndex, e.RowIndex].Value != null)
            {
                CurrRow = e.RowIndex;
                btn_Open.Enabled = true;
                string val = dgv_OPTlist[e.ColumnIndex, e.RowIndex].Value.ToString();

                if (fileName != FolderPath + "\\" + val)
                {
                    currBlock = 1;
                    fileName = FolderPath + "\\" + val;
                    p_Preview.Invalidate();
                    dTaglio = paint.GetDatiTaglio(fileName);
                    // Load errors map to display codes: -10 to 1 (fixed text), -11 to 2 (text slot
                    // 15), -6 to 17.
                    if (dTaglio.n_OptBlock == -10)
                    {
                        ErrDaCellEnt = true;
                        SegnalaErroreOpt(1);
                    }
                    else
                        if (dTaglio.n_OptBlock == -11)
                        {
                            ErrDaCellEnt = true;
                            SegnalaErroreOpt(2);
                        }
                        else
                            if (dTaglio.n_OptBlock == -6)
                            {
                                ErrDaCellEnt = true;
                                SegnalaErroreOpt(17);
                            }
                            else
                            {
                                ErrDaCellEnt = false;
                                lbl_ErroreOpt.Visible = false;
                            }
                    // Shows the block position, e.g. "1 / 3" for a file with three blocks.
                    lbl_Plates.Text = (currBlock).ToString() + " / " + (dTaglio.n_NumeroBlocchi).ToString();
                    lbl_Length.Text = length + Utilita.ConvDaMM((MEASURE_UNIT)unitaMisura, dTaglio.d_XPrim);
                    lbl_Width.Text = width + Utilita.ConvDaMM((MEASURE_UNIT)unitaMisura, dTaglio.d_YPrim);
                    // With exactly one block both arrows are disabled. Any other count enables
                    // them, and btn_Forward_Click still checks the bound.
                    if (dTaglio.n_NumeroBlocchi == 1)
                    {
                        btn_Backward.Enabled = false;
                        btn_Forward.Enabled = false;
                    }
                    else
                    {
                        btn_Backward.Enabled = true;
                        btn_Forward.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turns a code into a message and updates the error label and the Open button. Codes
        /// without a case become 0. Codes 2 and 15 share slot 15, and -1 and 3 share slot 3.
        /// </summary>
        private void SegnalaErroreOpt(int cod)
        {
            string errore="";
            switch(cod)
              {
                  case 1:
                      // Only "it" and "it-IT" get the Italian text.
                      if ((CurrentLanguage == "it") || (CurrentLanguage == "it-IT"))
                         errore = "Informazioni extra errate!";
                      else
                         errore = "Wrong extra info!";
                      break;
                  case 2:
                  case 15:
                      errore = ErrChkDatiMsg[15];
                      break;
                  case -1:
                  case 3:
                      errore = ErrChkDatiMsg[3];
                      break;
                  case 4:
                      errore = ErrChkDatiMsg[4];
                      break;
                  case 5:
                      errore = ErrChkDatiMsg[5];
                      break;
                  case 6:
                      errore = ErrChkDatiMsg[6];
                      break;
                  case 7:
                      errore = ErrChkDatiMsg[7];
                      break;
                  case 8:
                      errore = ErrChkDatiMsg[8];
                      break;
                  case 9:
                      errore = ErrChkDatiMsg[9];
                      break;
                  case 10:
                      errore = ErrChkDatiMsg[10];
                      break;
                  case 11:
                      errore = ErrChkDatiMsg[11];
                      break;
                  case 12:
                      errore = ErrChkDatiMsg[12];
                      break;
                  case 13:
                      errore = ErrChkDatiMsg[13];
                      break;
                  case 14:
                      errore = ErrChkDatiMsg[14];
                      break;
                  case 16:
                      errore = ErrChkDatiMsg[16];
                      break;
                  case 17:
                      errore = ErrChkDatiMsg[17];
                      break;
                  case 18:
                      errore = ErrChkDatiMsg[18];
                      break;
                  default:
                         cod = 0;
                         break;
            }

            // A positive code always shows its message, and -1 does so only when no error is
            // already shown. For example, 5 shows slot 5 and disables Open, while 16 shows slot 16
            // and keeps Open enabled. Otherwise the label is hidden and Open re-enabled, unless
            // the shown error came from CellEnter.
            if ((cod > 0) || ((cod == -1) && !lbl_ErroreOpt.Visible))
            {
                lbl_ErroreOpt.Text = errore;
                lbl_ErroreOpt.Visible = true;
                btn_Open.Enabled = false;
                if ((cod == 15) || (cod == 16))
                {
                    btn_Open.Enabled = true;
                }
            }
            else
                if (!ErrDaCellEnt)
                {
                   lbl_ErroreOpt.Visible = false;
                   btn_Open.Enabled = true;
                }

        }

        /// <summary>
        /// Runs on every Paint. It resets sheet coordinates and background, then draws block
        /// currBlock of fileName onto the panel. A nonzero result clears OptimOK and is reported,
        /// with -6 mapped to 17 as in CellEnter.
        /// </summary>
        private void drawSchema()
        {
          paint.SetSheetCoords(0, 0, 0, 0);
          paint.SetBlackBackground(false);
          Cursor = Cursors.WaitCursor;
          if (fileName != "")
          { 
                    codice = paint.Anteprima(currBlock, fileName, p_Preview.CreateGraphics());
                    if (codice != 0)
                    {
                        OptimOK = false;
                        if (codice == -6) codice = 17;
                        SegnalaErroreOpt(codice);
                    }
                    else
                        OptimOK = true;
          }
          Cursor = Cursors.Default;
        }


        /// <summary>
        /// Calls the CellEnter handler for cell (0,0) directly, so the labels, arrow buttons and
        /// preview target are ready before the user acts.
        /// </summary>
        private void OpenOPTDialog_Load(object sender, EventArgs e)
        {
               fillDataGrid();
               if (dgv_OPTlist.RowCount > 0)
               {
                   dgv_OPTlist.Select();
                   dgv_OPTlist_CellEnter(sender, new DataGridViewCellEventArgs(0, 0));
               }
        }

        /// <summary>
        /// The label and the bound use the block count from the dTaglio in place before
        /// GetDatiTaglioBlocco replaces it. The next click compares against the count returned for
        /// the new block.
        /// </summary>
        private void btn_Forward_Click(object sender, EventArgs e)
        {
            if (currBlock < dTaglio.n_NumeroBlocchi)
            {
                currBlock++;
                lbl_Plates.Text = (currBlock).ToString() + " / " + (dTaglio.n_NumeroBlocchi).ToString();
                p_Preview.Invalidate();
                dgv_OPTlist.Focus();

                dTaglio = paint.GetDatiTaglioBlocco(fileName,(int)currBlock);
                lbl_Length.Text = length + Utilita.ConvDaMM((MEASURE_UNIT)unitaMisura, dTaglio.d_XPrim);
                lbl_Width.Text = width + Utilita.ConvDaMM((MEASURE_UNIT)unitaMisura, dTaglio.d_YPrim);
            }
        }

        /// <summary>
        /// Mirrors btn_Forward_Click with a lower bound of 1.
        /// </summary>
        private void btn_Backward_Click(object sender, EventArgs e)
        {
            if (currBlock > 1)
            {
                currBlock--;
                lbl_Plates.Text = (currBlock).ToString() + " / " + (dTaglio.n_NumeroBlocchi).ToString();
                p_Preview.Invalidate();
                dgv_OPTlist.Focus();
                dTaglio = paint.GetDatiTaglioBlocco(fileName, (int)currBlock);
                lbl_Length.Text = length + Utilita.ConvDaMM((MEASURE_UNIT)unitaMisura, dTaglio.d_XPrim);
                lbl_Width.Text = width + Utilita.ConvDaMM((MEASURE_UNIT)unitaMisura, dTaglio.d_YPrim);
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form handles these keys before the grid does. Every key except
        /// the Ctrl+Shift+F2 screenshot shortcut is marked handled.
        /// </summary>
        private void OpenOPTDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && (e.KeyCode == Keys.F2))
            {
                CatturaSalvaVideataLocale(this);
            }
            else
            {
                switch (e.KeyCode)
                {
                    // Changing CurrentCell moves the selection, which updates the preview through
                    // CellEnter.
                    case Keys.Down:
                        e.Handled = true;
                        if (CurrRow < dgv_OPTlist.RowCount - 1)
                        {
                            dgv_OPTlist.Focus();
                            dgv_OPTlist.CurrentCell = dgv_OPTlist[0, CurrRow + 1];
                        }
                        break;
                    case Keys.Up:
                        e.Handled = true;
                        if (CurrRow > 0)
                        {
                            dgv_OPTlist.Focus();
                            dgv_OPTlist.CurrentCell = dgv_OPTlist[0, CurrRow - 1];
                        }
                        break;
                    // Left and Right act only while the matching button is enabled, so
                    // single-block files ignore them.
                    case Keys.Left:
                        e.Handled = true;
                        if (btn_Backward.Enabled)
                        {
                            btn_Backward_Click(sender, new EventArgs());
                            dgv_OPTlist.Focus();
                        }
                        break;
                    case Keys.Right:
                        e.Handled = true;
                        if (btn_Forward.Enabled)
                        {
                            btn_Forward_Click(sender, new EventArgs());
                            dgv_OPTlist.Focus();
                        }
                        break;
                    case Keys.Enter:
                        e.Handled = true;
                        // The result follows the same rule as btn_Open_Click, and a Yes sets
                        // bloccoNum to the current block.
                        if (OptimOK)
                            DialogResult = DialogResult.Yes;
                        else
                        {
                            if ((codice == 15) || (codice == 16) || (codice == 17))
                                DialogResult = DialogResult.Yes;
                            else
                                DialogResult = DialogResult.Cancel;
                        }
                        // A Cancel here leaves bloccoNum unchanged, whereas btn_Open_Click sets it
                        // to 0.
                        if (DialogResult == DialogResult.Yes) bloccoNum = currBlock;
                        Close();
                        break;
                    case Keys.Delete:
                        e.Handled = true;
                        DeleteOpty();
                        break;
                    // Appends the key name; optName starts null, and null plus a string gives just
                    // the string. Once the buffer has two or more characters, it becomes its first
                    // digit if it has one. For example, "1" then "2" gives "D1", then "1", then
                    // "1D2", then "1", while "A" then "B" gives "AB". The first row whose
                    // uppercased name starts with the buffer becomes current.
                    default:
                        e.Handled = true;
                        // timer1 ticks every 2000 ms and each tick clears the buffer, so typed
                        // characters accumulate only between ticks.
                        timer1.Start();
                        optName = optName + e.KeyCode.ToString();
                        if (optName.Length > 1)
                        {
                            foreach (char c in optName)
                            {
                                if (char.IsDigit(c))
                                {
                                    optName = c.ToString();
                                    break;
                                }
                            }
                        }
                        foreach (DataGridViewRow o in dgv_OPTlist.Rows)
                        {
                            if (o.Cells[0].Value.ToString().ToUpper().StartsWith(optName.ToString()))
                            {
                                dgv_OPTlist.CurrentCell = dgv_OPTlist[0, o.Index];
                                break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with sMsgVis and deletes the chosen files unless DaCanc refuses;
        /// the grid is then rebuilt.
        /// </summary>
        private void DeleteOpty()
        {
            string val;
            // With more than one selected cell, every selected row in the current column is
            // deleted after one confirmation. EDIT.OPT and the file named by DaCanc are always
            // skipped.
            if (dgv_OPTlist.SelectedCells.Count > 1)
            {
                if (MessageBoxZALREVIA.Show(sMsgVis, MessageBoxZALREVIA.MESSAGEBOX_STATE.QUESTION, CurrentLanguage) == DialogResult.Yes)
                {
                    for (int rowSelected = 0; rowSelected < dgv_OPTlist.RowCount; rowSelected++)
                    {
                        if (dgv_OPTlist[dgv_OPTlist.CurrentCellAddress.X, rowSelected].Selected)
                        {
                            val = (dgv_OPTlist[dgv_OPTlist.CurrentCellAddress.X, rowSelected].Value).ToString();
                            if (val.ToUpper() != "EDIT.OPT")
                            {
                                if (File.Exists(FolderPath + "\\" + val))
                                {
                                    if (DaCanc(val)) File.Delete(FolderPath + "\\" + val);
                                }
                            }
                        }
                    }
                    // The current row is saved before refilling so fillDataGrid can restore it and
                    // clamp it to the shorter list.
                    CurrRow = dgv_OPTlist.CurrentCell.RowIndex;
                    fillDataGrid();

                }
            }
            else
            {
                // A single delete needs a current cell that holds a value.
                if (dgv_OPTlist.CurrentCell != null && dgv_OPTlist[dgv_OPTlist.CurrentCellAddress.X, dgv_OPTlist.CurrentCellAddress.Y].Value != null)
                {
                    if (MessageBoxZALREVIA.Show(sMsgVis, MessageBoxZALREVIA.MESSAGEBOX_STATE.QUESTION, CurrentLanguage) == DialogResult.Yes)
                    {
                        val = (dgv_OPTlist[dgv_OPTlist.CurrentCellAddress.X, dgv_OPTlist.CurrentCellAddress.Y].Value).ToString();
                        if (val.ToUpper() != "EDIT.OPT")
                        {
                            if (File.Exists(FolderPath + "\\" + val))
                            {
                                if (DaCanc(val))
                                {
                                    try
                                    {
                                        // A failed delete is reported in an error box and the
                                        // dialog stays open.
                                        File.Delete(FolderPath + "\\" + val);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBoxZALREVIA.Show(ex.Message, MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, CurrentLanguage);
                                    }
                                }
                                // The grid is rebuilt whenever the file existed, even when DaCanc
                                // refused the delete.
                                fillDataGrid();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares names without regard to case. A match with NomeFileVis shows MsgOptNONCanc and
        /// returns false, which blocks the delete.
        /// </summary>
        private bool DaCanc(string nomeF)
        {
            bool retVal = false;
            if (nomeF.ToUpper() != NomeFileVis.ToUpper())
                retVal = true;
            else
                MessageBoxZALREVIA.Show(MsgOptNONCanc, MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, CurrentLanguage);
            return retVal;
        }

        private void btn_Del_Click(object sender, EventArgs e)
        {
            DeleteOpty();
        }

        /// <summary>
        /// Closes with Yes and the current block when the preview drew cleanly or codice is 15, 16
        /// or 17; otherwise sets bloccoNum to 0 and closes with Cancel. The button already assigns
        /// Yes before Click runs, so this assignment decides the result.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            if (OptimOK)
            {
                bloccoNum = currBlock;
                DialogResult = DialogResult.Yes;
            }
            else
            {
                if ((codice == 15) || (codice == 16) || (codice == 17))
                {
                    bloccoNum = currBlock;
                    DialogResult = DialogResult.Yes;
                }
                else
                {
                    bloccoNum = 0;
                    DialogResult = DialogResult.Cancel;
                }
            }
            Close();
        }

        /// <summary>
        /// Double-clicking follows the same rule as the Open button, whether or not that button is
        /// enabled.
        /// </summary>
        private void dgv_OPTlist_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btn_Open_Click(sender, e);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            optName = "";
        }

        /// <summary>
        /// Passes GestSag to paint. The Open caption becomes btn_OK_text for "xxx" and the saved
        /// designer caption otherwise.
        /// </summary>
        private void OpenOPTDialog_Shown(object sender, EventArgs e)
        {
            paint.GestSag = GestSag;
            if (ExtFilter == "xxx")
                btn_Open.Text = btn_OK_text;
            else
                btn_Open.Text = prec_btn_OK_text;
        }

        /// <summary>
        /// Copies the form's screen area into a bitmap and asks for a name, prefilled with
        /// "Screenshot" plus the counter. The image is saved unless the user cancels or declines to
        /// overwrite. esci is -1 for cancel, 1 for a declined overwrite and 0 to save.
        /// </summary>
        private void CatturaSalvaVideataLocale(Form Videata)
        {
             // Builds the "savecfg" folder from the application base directory with "\Bin"
             // removed; Replace is case-sensitive, so only that exact spelling is removed.
             string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.DirectorySeparatorChar + "Bin", ""), "savecfg");
             string fileName;
             short esci;
             
             if (!Directory.Exists(FileName))
                 Directory.CreateDirectory(FileName);
             fileName = "Screenshot" + numScrshots.ToString();
             esci = 0;

             var cattura = new Bitmap(Videata.Bounds.Width, Videata.Bounds.Height,  PixelFormat.Format32bppArgb);
             Graphics cc = Graphics.FromImage(cattura);
             cc.CopyFromScreen(Videata.Bounds.X, Videata.Bounds.Y, 0, 0, Videata.Bounds.Size, CopyPixelOperation.SourceCopy);
             var dlg = new InputDialogZALREVIA(CurrentLanguage);
             dlg.SetText(fileName);
             switch (dlg.ShowDialog())
             {
                 case DialogResult.Cancel:
                 case DialogResult.Abort:
                 case DialogResult.Ignore:
                    esci = -1 ;
                    break;
                 case DialogResult.OK:
                    fileName = Path.Combine(FileName, dlg.fileName + ".jpg"); 
                   if (File.Exists(fileName))
                   {
                       string appostr;
                       if ((CurrentLanguage == "it"))
                          appostr = "File esistente. Sovrascrivere?";
                       else
                          appostr = "File exists. Overwrite it ?";
                       if (MessageBoxZALREVIA.Show(appostr, MessageBoxZALREVIA.MESSAGEBOX_STATE.QUESTION, CurrentLanguage) == DialogResult.No)
                       {
                           esci = 1;
                       }
                       else
                       {
                           esci = 0;
                       }
                   }
                   else
                   {
                       esci = 0;
                   }
                    break;
             }
             if (esci == 0)
             {
                 cattura.Save(fileName , System.Drawing.Imaging.ImageFormat.Png);
                 // The counter advances only after a save, so the next suggestion is the following
                 // number.
                 numScrshots = numScrshots + 1;
             }
        }

        /// <summary>
        /// Stores the message shown for code iErrCheckDati. SegnalaErroreOpt reads slots 3 to 18,
        /// so these should be loaded before the dialog is shown.
        /// </summary>
        public void CaricErrChkDati(string Msg, int iErrCheckDati)
        {
            ErrChkDatiMsg[iErrCheckDati] = Msg;
        }
    }
}

/*
 * Lets the operator mark digital inputs and outputs of the chosen IO configuration in two grids,
 * IN and OUT. The constructor reads both lists from the IO table into hashtables. On load they are
 * padded, sorted by channel number and shown one row each. Column 0 holds an image taken from bit
 * 1 (IN) or bit 2 (OUT) of the TagIO entry with the same row index. Keys, mouse and context menu
 * change that image on the current row of the grid held in dataGridV, after a password check. OK
 * writes the images back into those bits, row index for TagIO index.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;




using System.Collections.Generic;

using System.Globalization;  //per cambiare cultura

namespace PELLATRA
{
    /// <summary>
    /// Gestione selezione dei segnali IO
    /// </summary>
    public class SelezionaIODig : System.Windows.Forms.Form
    {

        #region Dichiarazioni variabili
        /// <summary>
        /// IOConfigurationIN = tabella degli input riferita direttamente a IO di DB
        /// </summary>
        private Hashtable IOconfigurationIN;
        /// <summary>
        /// IOconfigurationOUT = tabella degli output riferita direttamente a IO di DB
        /// </summary>
        private Hashtable IOconfigurationOUT;
        /// <summary>
        /// InputIndex and OutputIndex = campi della tabella input e output
        /// </summary>
        private ArrayList InputIndex, OutputIndex;
        /// <summary>
        /// myDBManager permette la gestione del DB
        /// </summary>
        private DLL_DBManager.DBManager myDBManager;
        /// <summary>
        /// Per gestire le parti grafiche
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridV;
        #endregion

        #region Global

        /// <summary>
        /// Global viene utilizzato per accedere alle variabili di programma
        /// </summary>
        private DLL_GLOBAL.Global _Global;
        #endregion

        /// <summary>
        /// Per gestire le immagini
        /// </summary>
        private ResourceManager myResManager;
        /// <summary>
        /// Segnale IO inattivo
        /// </summary>
        private Image IDLE;
        /// <summary>
        /// Segnale IO attivo
        /// </summary>
        private Image SET;

        /// <summary>
        /// Marker images for column 0: UP marks a row, NONE leaves it unmarked; btn_Ok_Click tells
        /// them apart only by reference to NONE.
        /// </summary>
        private Image UP;
        private Image DOWN;
        private Image NONE;

  
        // ----------------------------------------------------------- INIZIALIZZAZIONI ----------------------------------------------------------------------        

        // --- Inizializzazioni parametri della classe --- 

        /// <summary>
        /// Inizializzazioni parametri  della classe
        /// </summary>
        /// <param name="_Glob">Variabili globali di programma</param>
        public SelezionaIODig(DLL_GLOBAL.Global _Glob)
        {
            // _Global must be set first because the next lines take the UI culture from it. The
            // culture is set before InitializeComponent so the localized resources it applies
            // follow the current language.
            _Global = _Glob;

            //gestisce traducibilita per "Safety I/ Diagnostic I/O" e i campi relativi IN e OUT
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);

            // Metodo necessario per il supporto della finestra. Non modificare
            // il contenuto del metodo con l'editor di codice.
            InitializeComponent();

            //--- creazioni dei parametri interni globale di classe ---
            myDBManager = _Global.myDBManager;

            // --- Gestione dei parametri selezionati sul db --- 

            IOconfigurationIN = new Hashtable(myDBManager.GetHashParam("SELECT IOparam, IOvalue from IO WHERE IOlabel='IN' AND IOConfig = " + _Global.ConfigurazioneScelta + " ORDER BY IOvalue", "IOparam", "IoValue"));
            // Both tables map IOparam to IOvalue, filtered by label IN or OUT and by
            // _Global.ConfigurazioneScelta. The ORDER BY is lost in the Hashtable, whose
            // enumeration order is not defined, which is why the load step sorts again.
            IOconfigurationOUT = new Hashtable(myDBManager.GetHashParam("SELECT IOparam, IOvalue from IO WHERE IOlabel='OUT' AND IOConfig = " + _Global.ConfigurazioneScelta + " ORDER BY IOvalue", "IOparam", "IoValue"));

            // --- Gestione nome dataGridView---

            dataGridV = dgv_IN;
            // --- Gestione variabile per indicizzazione tabella IN ---

            InputIndex = new ArrayList(IOconfigurationIN.Count);
            OutputIndex = new ArrayList(IOconfigurationOUT.Count);

            // --- setup immagini legata allo stato del IO (attivo, idle, ecc...) ---

            myResManager = new ResourceManager("PELLATRA.Forms.MenuDIAGNOSTICA.Immagini", GetType().Assembly);
            // The column 0 images come from a named resource set in this assembly; an entry that
            // is missing from it gives null from GetObject, and the field stays null.
            IDLE = (Image)myResManager.GetObject("Semaforo_IDLE");  //risorsa
            SET = (Image)myResManager.GetObject("Semaforo_GREEN");  //risorsa
            UP = (Image)myResManager.GetObject("Selected");  //risorsa
            DOWN = (Image)myResManager.GetObject("DOWN");  //risorsa
            NONE = (Image)myResManager.GetObject("NONE");  //risorsa

        }

        #region GESTIONE FORM -------------------------------------------------------------------------
        /// <summary>
        /// preparazione tabelle per visualizzazione IO
        /// </summary>
        private void SelezionaIODig_Load(object sender, EventArgs e)
        {
                                            
            int x = 0;
            string[] keysAry = null;
            string[] valuesAry = null;
            string testo="";

            //cancello righe nei DGV per non aggiungerle all'altra esistente
            dgv_IN.RowCount = 0;
            // Setting RowCount to 0 empties a grid that already holds rows, so loading again does
            // not append a second copy of the list.
            dgv_OUT.RowCount = 0;

            // IN
            keysAry = new string[IOconfigurationIN.Count];
            // Keys and values are copied into parallel arrays at matching indexes, so keysAry[i]
            // is the IOparam of valuesAry[i]; copying into string[] needs every value to be a
            // string.
            IOconfigurationIN.Keys.CopyTo(keysAry, 0);
            valuesAry = new string[IOconfigurationIN.Count];
            IOconfigurationIN.Values.CopyTo(valuesAry, 0);
            x = 0;

            // Pads a one-digit fraction with a zero so string sorting follows channel order: "1.2"
            // becomes "1.02" and sorts before "1.10". With no '.', IndexOf gives -1 and the whole
            // value is tested, so "5" becomes "05". The catch repeats the step with ',' as
            // separator.
            for (; x < valuesAry.Length; x++)
            {
                //tolgo spazi nei valori
                valuesAry[x] = valuesAry[x].Trim();

                //controllo per uq cifra vuota sulla destra x fare lo switch
                try { testo = valuesAry[x].Substring(valuesAry[x].IndexOf('.') + 1); if (testo.Length < 2) valuesAry[x] = valuesAry[x].Insert(valuesAry[x].IndexOf('.') + 1, "0"); }
                catch (Exception ex) { string _exc = ex.ToString(); testo = valuesAry[x].Substring(valuesAry[x].IndexOf(',') + 1); if (testo.Length < 2) valuesAry[x] = valuesAry[x].Insert(valuesAry[x].IndexOf(',') + 1, "0"); }
            }            

            // Sorts the values as strings and moves each key along with its value, so the rows
            // come out in channel order with the right IOparam beside each number.
            Array.Sort(valuesAry, keysAry);

            x = 0;

            for (; x < valuesAry.Length; x++)
            {                
                // Values that end up as "0.00", such as "0.0" after padding, get no row.
                if (valuesAry[x] != "0.00")
                {
                    //verifica se il canale e' gia' in lista ManualOptions e metto l'immagine di conseguenza
                    if ((_Global.WinRtxOscilloItems.TagIO[dgv_IN.RowCount].Tagged & 1) != 0) dgv_IN[0, dgv_IN.RowCount++].Value = UP;
                        else dgv_IN[0, dgv_IN.RowCount++].Value = NONE;

                    try
                    {                        
                        // Removes the padding for display: "1.02" shows as "1.2", while "1.10" has
                        // no ".0" and stays as it is.
                        dgv_IN[1, dgv_IN.RowCount - 1].Value = valuesAry[x].ToString().Replace(".0", ".");
                    }
                    catch (Exception ex)
                    {
                        string _exc = ex.ToString();
                        dgv_IN[1, dgv_IN.RowCount - 1].Value = valuesAry[x].ToString().Replace(",0", ",");
                    }
                    // Column 2 shows the IOparam key that was sorted along with this value.
                    dgv_IN[2, dgv_IN.RowCount - 1].Value = keysAry[x].ToString();                    
                
                }
            }

            // OUT
            keysAry = new string[IOconfigurationOUT.Count];
            // Same steps as for IN, on the OUT hashtable and the OUT grid.
            IOconfigurationOUT.Keys.CopyTo(keysAry, 0);
            valuesAry = new string[IOconfigurationOUT.Count];
            IOconfigurationOUT.Values.CopyTo(valuesAry, 0);
            x = 0;

            for (; x < valuesAry.Length; x++)
            {
                //tolgo spazi nei valori
                valuesAry[x] = valuesAry[x].Trim();

                //controllo per uq cifra vuota sulla destra x fare lo switch
                try { testo = valuesAry[x].Substring(valuesAry[x].IndexOf('.') + 1); if (testo.Length < 2) valuesAry[x] = valuesAry[x].Insert(valuesAry[x].IndexOf('.') + 1, "0"); }
                catch (Exception ex) { string _exc = ex.ToString(); testo= valuesAry[x].Substring(valuesAry[x].IndexOf(',') + 1); if (testo.Length < 2) valuesAry[x] = valuesAry[x].Insert(valuesAry[x].IndexOf(',') + 1, "0"); }
            }

            Array.Sort(valuesAry, keysAry);

            x = 0;

            for (; x < valuesAry.Length; x++)
            {
                // Bit 2 of the same TagIO entries marks an output, so row n of IN and row n of OUT
                // share TagIO[n], each with its own bit.
                if (valuesAry[x] != "0.00") //la parola spare puo essere usata come variabile!!
                {
                    //verifica se il canale e' gia' in lista ManualOptions e metto l'immagine di conseguenza
                    if ((_Global.WinRtxOscilloItems.TagIO[dgv_OUT.RowCount].Tagged & 2) != 0) dgv_OUT[0, dgv_OUT.RowCount++].Value = UP;
                        else dgv_OUT[0, dgv_OUT.RowCount++].Value = NONE;

                    try
                    {
                 
                        dgv_OUT[1, dgv_OUT.RowCount - 1].Value = valuesAry[x].ToString().Replace(".0", ".");
                    }
                    catch (Exception ex)
                    {
                        string _exc = ex.ToString();
                        dgv_OUT[1, dgv_OUT.RowCount - 1].Value = valuesAry[x].ToString().Replace(",0", ",");
                    }                    
                    dgv_OUT[2, dgv_OUT.RowCount - 1].Value = keysAry[x].ToString();
                                
          
                }
            }
        }
        #endregion

        #region GESTIONE GRIGLIE -------------------------------------------------------------------------

        /// <summary>
        /// Gestisce il tasto sinistro, il destro, la barra spaziatrice, l'uso di CTRL per selezionare molteplici celle...
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by both grids and the form. Tab passes the active grid's own name and so
            // keeps focus on it, while Left and Right move to IN and OUT. Space clears the current
            // row's mark and Ctrl+Space clears all marks. S marks the current row and R clears it.
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    swapDataGridView(dataGridV.Name);
                    break;
                case Keys.Space:
                    if (e.Control) undoAllIO();
                    else undoIO();
                    break;
                case Keys.Left:
                    swapDataGridView(dgv_IN.Name);
                    break;
                case Keys.Right:
                    swapDataGridView(dgv_OUT.Name);
                    break;

                    //Hotkey per finestra
                case Keys.S:
                    setIO();
                    break;
                case Keys.R:
                    undoIO();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Interazione tra mouse e selezione + popup per input
        /// </summary>
        /// <param name="sender">na object</param>
        /// <param name="e">parametri evento</param>
        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Makes the clicked grid the active one in dataGridV and unselects the other grid's
            // current row, so key and menu actions apply to the grid last clicked, even on header
            // clicks.
            DataGridView _currGrig;

            _currGrig = (DataGridView)sender;

            switch (_currGrig.Name)
            {
                case "dgv_IN":
                dataGridV = dgv_IN;
                if (dgv_OUT.CurrentRow != null) dgv_OUT.CurrentRow.Selected = false;
                break;

                case "dgv_OUT":
                dataGridV = dgv_OUT;
                if (dgv_IN.CurrentRow != null) dgv_IN.CurrentRow.Selected = false;
                break;
            }

            // Header clicks (index -1) stop here, after the grid switch. On a right click with at
            // most two selected rows, the clicked cell becomes current, so the context menu's Set
            // and Reset act on the row under the mouse, since setIO and undoIO work on CurrentRow.
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            else
            {
                _currGrig[e.ColumnIndex, e.RowIndex].Selected = true;
                if (e.Button == MouseButtons.Right)  if (_currGrig.SelectedRows.Count <= 2) _currGrig.CurrentCell = _currGrig[e.ColumnIndex, e.RowIndex];
            }
        }
        #endregion

        #region GESTIONE PARAMETRI -------------------------------------------------------------------------
        /// <summary>
        /// Gestisce una variabile che produce un'uscita digitale localmente o fuori macchina 
        /// </summary>
        private void setIO(int currRow, DataGridView dgv)
        {
            // Puts the SET image on the given row of the given grid directly, with no password or
            // standAlone check; currRow must be a valid row of dgv.
            dgv[0, currRow].Value = SET;
        }

        /// <summary>
        /// Reset di una variabile o uscita digitale localmente o fuori macchina 
        /// </summary>
        private void resetIO(int currRow, DataGridView dgv)
        {
            // Puts the IDLE image on the given row of the given grid, with no password check;
            // currRow must be a valid row of dgv.
            dgv[0, currRow].Value = IDLE;
        }

        #endregion

        #region GESTIONE BUTTONS -------------------------------------------------------------------------


        /// <summary>
        /// Reset una variabile che produce un'uscita digitale localmente o fuori macchina
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Reset menu item goes through undoIO, so it writes NONE rather than IDLE, and the
            // row counts as unmarked on OK.
            undoIO();
        }
        #endregion


        /// <summary>
        /// Scambio tra IN e OUT
        /// </summary>
        private void swapDataGridView(string nameDataGrid)
        {
            // Makes the named grid active: it clears the other grid's selection, focuses the named
            // grid and reselects its current row. Any name other than dgv_OUT's selects IN.
            if (nameDataGrid == dgv_OUT.Name)
            {
                dataGridV = dgv_OUT;
                dgv_IN.ClearSelection();
                dgv_OUT.Select();
                if (dgv_OUT.CurrentRow != null) dgv_OUT.CurrentRow.Selected = true;
            }
            else
            {
                dataGridV = dgv_IN;
                dgv_OUT.ClearSelection();
                dgv_IN.Select();
                if (dgv_IN.CurrentRow != null) dgv_IN.CurrentRow.Selected = true;
            }
        }

        /// <summary>
        /// Undo di una variabile o uscita digitale localmente o fuori macchina
        /// </summary>
        private void undoIO()
        {
            // With no password in use, only the password request runs and the row is left as it
            // is, so the operator must repeat the action. Otherwise the current row's mark is
            // cleared. An exception, such as when the grid has no current row, is caught and
            // ignored.
            if (string.IsNullOrEmpty(_Global.UsedPassword)) _Global.RichiediPassword();
            else
                try
                {
                    dataGridV.CurrentRow.Cells[0].Value = NONE;
                }
                catch (Exception ex)
                {
                    string _exc = ex.Message;
                }
        }

        /// <summary>
        /// Undo di una variabile o uscita digitale localmente o fuori macchina
        /// </summary>
        private void undoAllIO()
        {
            // Same password rule as undoIO: the first call without a password only asks for one
            // and clears nothing.
            if (string.IsNullOrEmpty(_Global.UsedPassword)) _Global.RichiediPassword();
            else
            {
                int count = 0;
                count = 0;

                // Every row of both grids is cleared, the last one too: the grids have no new-row
                // placeholder.
                for (; count < dgv_IN.RowCount; count++)
                {
                    dgv_IN[0, count].Value = NONE; 
                }
                count = 0;
                for (; count < dgv_OUT.RowCount; count++)
                {
                    dgv_OUT[0, count].Value = NONE;
                }

            }
        }

        /// <summary>
        /// Gestisce una variabile che produce un'uscita digitale localmente o fuori macchina
        /// </summary>
        private void setIO()
        {
            // Marks the current row with UP after the same password check, and only when
            // _Global.standAlone is false; in stand-alone mode the S key and the Set menu change
            // nothing. If setting the mark fails, the catch puts NONE on the current row when
            // there is one.
            if (string.IsNullOrEmpty(_Global.UsedPassword)) _Global.RichiediPassword();
            else
                try
                {

                    if (!_Global.standAlone)
                    {
                            dataGridV.CurrentRow.Cells[0].Value = UP;
                    }
                }
                catch (Exception)
                {
                    if (dataGridV.CurrentRow != null) dataGridV.CurrentRow.Cells[0].Value = NONE;
                }
        }

        /// <summary>
        /// Reset di una variabile che produce un'uscita digitale localmente o fuori macchina 
        /// 
        /// </summary>
        private void resetIO()
        {
            // Same steps as setIO but with the IDLE image; in the catch, NONE is written to the
            // current row.
            if (string.IsNullOrEmpty(_Global.UsedPassword)) _Global.RichiediPassword();
            else
                try
                {

                    if (!_Global.standAlone)
                    {
                            dataGridV.CurrentRow.Cells[0].Value = IDLE;
                    }
                }
                catch (Exception)
                {
                    dataGridV.CurrentRow.Cells[0].Value = NONE;
                }
        }

        /// <summary>
        /// Gestisce la variabile che produce un'uscita digitale localmente o fuori macchina
        /// </summary>
        private void setToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setIO();
        }

        /// <summary>
        /// Gestisce il pulsante Ok, esce
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Rewrites the selection. It first clears Tagged on TagIO entries 0 to 149, then ORs
            // in bit 1 for each IN row and bit 2 for each OUT row whose image is not NONE. The
            // test compares references, so UP, SET, IDLE or any other value counts as marked.
            // Example: IN row 3 and OUT row 3 both marked give TagIO[3].Tagged = 3. Cancel has no
            // handler, so it leaves TagIO as it was.
            int _count = 0;
            // reset array optionSelIO
            for (; _count < 150; _count++) _Global.WinRtxOscilloItems.TagIO[_count].Tagged = 0;

            _count = 0;

            // --- Aggiunta check marks talvera elementi IN ---
            for (; _count < dgv_IN.RowCount; _count++)
            {
                if (dgv_IN[0, _count].Value != NONE) _Global.WinRtxOscilloItems.TagIO[_count].Tagged |= 1;
            }

            _count = 0;

            // --- Aggiunta check marks talvera elementi OUT ---
            for (; _count < dgv_OUT.RowCount; _count++)
            {
                if (dgv_OUT[0, _count].Value != NONE) _Global.WinRtxOscilloItems.TagIO[_count ].Tagged |= 2;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form
        /// <summary>
        /// Variabile di progettazione richiesta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each grid has three read-only columns: the mark image, the channel number and the
        /// IOparam key. The OUT columns keep their designer names but hold the same kinds of
        /// values.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_IN;
        private System.Windows.Forms.Label lbl_Out;
        private System.Windows.Forms.Label lbl_In;
        private System.Windows.Forms.DataGridView dgv_OUT;
        private System.Windows.Forms.DataGridViewImageColumn IN_ForcedStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input_Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input_Name;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem SetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ResetToolStripMenuItem;

        /// <summary>
        /// Metodo necessario per il supporto della finestra - non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::PELLATRA.SelezionaIODig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_IN = new System.Windows.Forms.DataGridView();
            this.IN_ForcedStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.Input_Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_Out = new System.Windows.Forms.Label();
            this.lbl_In = new System.Windows.Forms.Label();
            this.dgv_OUT = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();

            ((System.ComponentModel.ISupportInitialize)(this.dgv_IN)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OUT)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_IN
            // 
            this.dgv_IN.AllowUserToAddRows = false;
            this.dgv_IN.AllowUserToDeleteRows = false;
            this.dgv_IN.AllowUserToOrderColumns = true;
            this.dgv_IN.AllowUserToResizeColumns = false;
            this.dgv_IN.AllowUserToResizeRows = false;
            this.dgv_IN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_IN.ColumnHeadersVisible = false;
            this.dgv_IN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IN_ForcedStatus,
            this.Input_Num,
            this.Input_Name});
            this.dgv_IN.ContextMenuStrip = this.contextMenuStrip1;
            this.dgv_IN.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            resources.ApplyResources(this.dgv_IN, "dgv_IN");
            this.dgv_IN.MultiSelect = false;
            this.dgv_IN.Name = "dgv_IN";
            this.dgv_IN.RowHeadersVisible = false;
            this.dgv_IN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_IN.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
            this.dgv_IN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // IN_ForcedStatus
            // 
            this.IN_ForcedStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            this.IN_ForcedStatus.DefaultCellStyle = dataGridViewCellStyle1;
            this.IN_ForcedStatus.Frozen = true;
            resources.ApplyResources(this.IN_ForcedStatus, "IN_ForcedStatus");
            this.IN_ForcedStatus.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.IN_ForcedStatus.Name = "IN_ForcedStatus";
            this.IN_ForcedStatus.ReadOnly = true;
            this.IN_ForcedStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Input_Num
            // 
            this.Input_Num.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Input_Num.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Input_Num, "Input_Num");
            this.Input_Num.Name = "Input_Num";
            this.Input_Num.ReadOnly = true;
            this.Input_Num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Input_Name
            // 
            this.Input_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Input_Name, "Input_Name");
            this.Input_Name.Name = "Input_Name";
            this.Input_Name.ReadOnly = true;
            this.Input_Name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Input_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetToolStripMenuItem,
            this.ResetToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // SetToolStripMenuItem
            // 
            resources.ApplyResources(this.SetToolStripMenuItem, "SetToolStripMenuItem");
            this.SetToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.SetToolStripMenuItem.Name = "SetToolStripMenuItem";
            this.SetToolStripMenuItem.Click += new System.EventHandler(this.setToolStripMenuItem_Click);
            // 
            // ResetToolStripMenuItem
            // 
            resources.ApplyResources(this.ResetToolStripMenuItem, "ResetToolStripMenuItem");
            this.ResetToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.ResetToolStripMenuItem.Name = "ResetToolStripMenuItem";
            this.ResetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);

            // 
            // lbl_Out
            // 
            resources.ApplyResources(this.lbl_Out, "lbl_Out");
            this.lbl_Out.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_Out.Name = "lbl_Out";
            // 
            // lbl_In
            // 
            resources.ApplyResources(this.lbl_In, "lbl_In");
            this.lbl_In.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbl_In.Name = "lbl_In";
            // 
            // dgv_OUT
            // 
            this.dgv_OUT.AllowUserToAddRows = false;
            this.dgv_OUT.AllowUserToDeleteRows = false;
            this.dgv_OUT.AllowUserToOrderColumns = true;
            this.dgv_OUT.AllowUserToResizeColumns = false;
            this.dgv_OUT.AllowUserToResizeRows = false;
            this.dgv_OUT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_OUT.ColumnHeadersVisible = false;
            this.dgv_OUT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dgv_OUT.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.dgv_OUT, "dgv_OUT");
            this.dgv_OUT.Name = "dgv_OUT";
            this.dgv_OUT.RowHeadersVisible = false;
            this.dgv_OUT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_OUT.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
            this.dgv_OUT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // btn_Ok
            // 
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_Ok, "btn_Ok");
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // SelezionaIODig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.dgv_IN);
            this.Controls.Add(this.lbl_Out);
            this.Controls.Add(this.lbl_In);
            this.Controls.Add(this.dgv_OUT);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelezionaIODig";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            this.Load += new System.EventHandler(this.SelezionaIODig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_IN)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OUT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}

/*
 * A form for browsing and editing configuration tables in a database one table at a time, with a
 * grid, filter controls and import, export and copy commands. A left toolbar button puts its Tag
 * into CFGManStruct.currTABLE, and refresh_dgv turns that table name and the current filters into
 * a SELECT that Fill_dgv binds to the grid. Grid edits, Insert and Delete key presses, and context
 * menu actions write back through myDBManager, then reload the grid and call EseguiCopiaDB to save
 * a timestamped copy of the database file. The configuration combo and CFGManStruct.filter are
 * parallel lists, so a combo index selects a configuration key for every query. User-facing text
 * comes from the MESSAGES table through EstraiMsgDaDB.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DLL_MessageDialog;
using static CFGManager.StructCFG;
using System.Globalization;
using DLL_GLOBAL;

namespace CFGManager
{
    public partial class CFGManager : Form
    {
        /// <summary>
        /// Insert dialogs are kept in fields so that any previous instance is closed before a new
        /// one opens.
        /// </summary>
        Insert                   _Insert;
        InsertThick              _InsertThick;
        
        /// <summary>
        /// State shared with the Insert and ImportCFG dialogs: the current table, the configuration
        /// key list, the IDs to insert, copy or delete, and the cell value saved before an edit.
        /// </summary>
        CFGMan                   CFGManStruct;

        EsportaXML               _ExportXML;
        ImportCFG                _ImportCFG;

        Location                 _Location;

        /// <summary>
        /// Configuration keys for the "copy from" combo, in the same order as its items, so an
        /// item's index looks up its key.
        /// </summary>
        ArrayList                copiaDA;
        /// <summary>
        /// Empty means the field filter combo must be refilled for the current table;
        /// insert_cb_Filtri sets it to a non-empty marker after filling, and a table switch clears
        /// it again.
        /// </summary>
        String                   filterField;

        /// <summary>
        /// Row that Fill_dgv selects after a reload, if the new result has that many rows.
        /// </summary>
        int                      lastPosition    = 0;
        /// <summary>
        /// While false, selection changes in the "copy from" combo are ignored, so filling it
        /// programmatically does not ask to copy.
        /// </summary>
        bool                     fineFill        = false;

        /// <summary>
        /// The left toolbar button currently highlighted, so the next click can restore its colour.
        /// </summary>
        ToolStripButton tsb_prec = null;

        DLL_DBManager.DBManager myDBManager;

        String ConfigurazioneScelta;
        string CurrentLanguage;

        /// <summary>
        /// Used when another part of the program already owns the database connection and the
        /// chosen configuration. STANDALONE stays false, so Load skips the password prompt and the
        /// auto-import.
        /// </summary>
        public CFGManager(DLL_DBManager.DBManager myDB, String ConfigScelta)
        {
            myDBManager          = myDB;
            CFGManStruct         = new CFGMan();
            CFGManStruct.currTABLE  = "";
            ConfigurazioneScelta = ConfigScelta;
            CFGManStruct.Configurazione = ConfigurazioneScelta;
            // The configuration key is put into the SQL unquoted, so it has to be a numeric key.
            CurrentLanguage      = myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' AND BCMSPARAM='Lingua' AND BCMSCONFIG = " + ConfigurazioneScelta, "BCMSVALUE");
            InitializeComponent();
        }

        /// <summary>
        /// Standalone start: the form opens its own database from location.txt, reads the current
        /// configuration from INFO, and sets the UI language before the controls are built.
        /// </summary>
        public CFGManager()
        {
            string cartella = "";
            DLL_DBManager.DBManager.TIPO_DB tipoCurrDB = DLL_DBManager.DBManager.TIPO_DB.MicrosoftJETOLeDB;
            // The first line of location.txt is either "host@folder" or just "folder". Host
            // "localhost" selects JET and any other host selects SQL Server on that host. A line
            // with no "@" selects JET via OLE DB.
            if (File.Exists("location.txt"))
            {
                using (StreamReader rd = new StreamReader("location.txt"))
                {
                    string locationSTR = rd.ReadLine();
                    string[] location = locationSTR.Split(new string[] { "@" }, StringSplitOptions.RemoveEmptyEntries);
                    if (location.Length > 1)
                    {
                        // For "localhost@folder" the folder is the database location. For another
                        // host the folder part is dropped and cartella holds the host name
                        // instead.
                        cartella = location[1];
                        if (location[0].ToLower() == "localhost")
                            tipoCurrDB = DLL_DBManager.DBManager.TIPO_DB.MicrosoftJET;
                        else
                        {
                            tipoCurrDB = DLL_DBManager.DBManager.TIPO_DB.MicrosoftSQLServer;
                            cartella = location[0];
                        }
                    }
                    else
                    {
                        cartella = location[0];
                        tipoCurrDB = DLL_DBManager.DBManager.TIPO_DB.MicrosoftJETOLeDB;
                    }
                    rd.Close();
                }
            }
            // Falls back to the working directory when no location was read, when a JET folder
            // does not exist, or when location.txt is absent, and rewrites the file with that
            // folder alone. The next run therefore reads a line with no "@" and uses JET via OLE
            // DB. In this run tipoCurrDB keeps whatever the parsing chose.
            if (string.IsNullOrEmpty(cartella) || (!Directory.Exists(cartella) && tipoCurrDB != DLL_DBManager.DBManager.TIPO_DB.MicrosoftSQLServer) || !File.Exists("location.txt"))
            {
                cartella = Directory.GetCurrentDirectory();
                using (StreamWriter wr = new StreamWriter("location.txt"))
                {
                    wr.Write(cartella = Directory.GetCurrentDirectory());
                    wr.Close();
                }
            }
            CFGManStruct            = new CFGMan();
            CFGManStruct.currTABLE  = "";
            myDBManager = new DLL_DBManager.DBManager(tipoCurrDB, cartella, "To be defined");

            ConfigurazioneScelta = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='CURRENT_CONF'", "INFOVALUE");
            CurrentLanguage = myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' AND BCMSPARAM='Lingua' AND BCMSCONFIG = " + ConfigurazioneScelta, "BCMSVALUE");
            int cod = 1098;
            // Stores the text for message code 1098 on the database manager for its own use. The
            // lookup needs ConfigurazioneScelta and CurrentLanguage, so it has to come after both
            // are read.
            myDBManager.msgExp = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
            CFGManStruct.Configurazione = ConfigurazioneScelta;

            // Must come before InitializeComponent, because
            // ComponentResourceManager.ApplyResources picks localized text and layout from the
            // current UI culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentLanguage);
            InitializeComponent();
            // Set after construction, but before the Load event that checks it.
            STANDALONE = true;
        }
        /// <summary>
        /// Imports an XML file into the database and reports the result. The form is shown first so
        /// that the message boxes have a visible owner window.
        /// </summary>
        private void importaMessaggi(string NomeFile)
        {
            this.Show();
            if (File.Exists(NomeFile))
            {
                MessageBox.Show(" ------>    Press [OK] button and Wait.    <------");
                myDBManager.importXML(NomeFile);
                int cod = 1099;
                string mess1 = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                MessageBoxZALREVIA.Show(mess1, MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, CurrentLanguage);
            }
            else
                MessageBox.Show("  *****  Import file : " + NomeFile + " not found   *****  ");
        }
        /// <summary>
        /// True only when the parameterless constructor ran. It turns on the auto-import and
        /// password handling in Load.
        /// </summary>
        bool STANDALONE = false;
        /// <summary>
        /// Set by Load when the form should not stay open. The close itself happens in the Shown
        /// handler.
        /// </summary>
        bool CLOSE = false;
        /// <summary>
        /// In standalone mode, either runs an unattended import driven by AutoImport.txt or asks
        /// for a password. In every other case it just opens the CONFIGURAZIONI view.
        /// </summary>
        private void CFGManager_Load(object sender, EventArgs e)
        {
            if (STANDALONE)
            {
                if (File.Exists("AutoImport.txt"))
                {
                    string cartella = "";
                    DLL_DBManager.DBManager.TIPO_DB tipoCurrDB = DLL_DBManager.DBManager.TIPO_DB.MicrosoftJETOLeDB;
                    // AutoImport.txt holds "folder@importfile". The folder opens a JET OLE DB
                    // database, and the import file is then loaded into it.
                    using (StreamReader rd = new StreamReader("AutoImport.txt"))
                    {
                        string locationSTR = rd.ReadLine();
                        string[] location = locationSTR.Split(new string[] { "@" }, StringSplitOptions.RemoveEmptyEntries);
                        if (location.Length > 1)
                        {
                            cartella = location[0];
                            tipoCurrDB = DLL_DBManager.DBManager.TIPO_DB.MicrosoftJETOLeDB;
                            if (!string.IsNullOrEmpty(location[1]))
                            {
                                // When the folder is empty or missing, the working directory is
                                // used and written back into AutoImport.txt. The reader is closed
                                // first because it still holds the file open.
                                if (string.IsNullOrEmpty(cartella) || (!Directory.Exists(cartella) && tipoCurrDB != DLL_DBManager.DBManager.TIPO_DB.MicrosoftSQLServer) || !File.Exists("AutoImport.txt"))
                                {
                                    cartella = Directory.GetCurrentDirectory();
                                    rd.Close();
                                    using (StreamWriter wr = new StreamWriter("AutoImport.txt"))
                                    {
                                        wr.Write(cartella = Directory.GetCurrentDirectory());
                                        wr.Close();
                                    }
                                }
                                CFGManStruct = new CFGMan();
                                CFGManStruct.currTABLE = "";
                                myDBManager = new DLL_DBManager.DBManager(tipoCurrDB, cartella, "To be defined");

                                ConfigurazioneScelta = myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='CURRENT_CONF'", "INFOVALUE");
                                CurrentLanguage = myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' AND BCMSPARAM='Lingua' AND BCMSCONFIG = " + ConfigurazioneScelta, "BCMSVALUE");
                                int cod = 1098;
                                myDBManager.msgExp = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                                STANDALONE = true;

                                tS_LEFT.Cursor = Cursors.Hand;
                                tS_TOP.Cursor = Cursors.Hand;
                                // Loads the CONFIGURAZIONI view through the normal button path, so
                                // currTABLE and the grid are set before the import runs.
                                tS_LEFT_Click(tsb_CONFIGURAZIONI, e);
                                importaMessaggi(location[1]);
                            }
                        }
                        // Whether or not a line with "@" was found, the trigger file is archived
                        // as AutoImportOld.txt and removed, and the form is marked to close. A
                        // line without "@" therefore consumes the file without importing anything.
                        rd.Close();
                        File.Copy("AutoImport.txt", "AutoImportOld.txt", true);
                        File.Delete("AutoImport.txt");
                        CLOSE = true;
                    }
                }
                else
                {
                    // Password prompt. CLOSE starts as true, so the form closes on Cancel and on a
                    // wrong entry. Only OK with the expected entry clears it.
                    InputDialogZALREVIA message = new InputDialogZALREVIA("");
                    message.Icon = this.Icon;
                    message.SetPasswordMode(STANDALONE);
                    message.Text = "INSERIRE PASSWORD";
                    CLOSE = true;
                    if (message.ShowDialog() == DialogResult.OK)
                        if (message.fileName != "37892")
                            CLOSE = true;
                        else
                            CLOSE = false;
                }
            }
            // Normal start: hand cursors on both toolbars and an initial CONFIGURAZIONI view,
            // reached by simulating a click on its button.
            if (!CLOSE)
            {
                tS_LEFT.Cursor = Cursors.Hand;
                tS_TOP.Cursor = Cursors.Hand;
                tS_LEFT_Click(tsb_CONFIGURAZIONI, e);
            }
        }

        /// <summary>
        /// Copies the database file to "&lt;path minus its last 7 characters&gt;&lt;ticks&gt;.bak",
        /// then scans that same folder and deletes .bak files whose last write is more than 7 whole
        /// days old. TimeSpan.Days counts whole days, so a backup that is 7 days and 23 hours old
        /// has Days = 7 and is kept; at 8 days it is deleted.
        /// </summary>
        public void EseguiCopiaDB()
        {
            String dbPath = myDBManager.GetPathDB();
            // Dropping the last seven characters has to leave the folder path, ending in a
            // separator, because the result is used both as the backup file prefix and as the
            // folder passed to Directory.GetFiles.
            String dbPathOnlyLoc = dbPath.Substring(0, dbPath.Length - 7);
            String dbPathDestination = dbPathOnlyLoc + DateTime.Now.Ticks.ToString() + ".bak";

            // Tick values rarely repeat, but a leftover file with the same name is removed because
            // File.Copy without overwrite throws when the target exists.
            if (File.Exists(dbPathDestination)) File.Delete(dbPathDestination);
            File.Copy( dbPath, dbPathDestination );


            string[] archivedDB = Directory.GetFiles( dbPathOnlyLoc, "*.bak" ) ;
            TimeSpan isOld;

            foreach (string currDBPath in archivedDB)
            {
                isOld = DateTime.Now.Subtract(File.GetLastWriteTime(currDBPath));

                if (isOld.Days > 7) File.Delete(currDBPath);
            }
        }
        /// <summary>
        /// Carries out the close that Load requested through CLOSE.
        /// </summary>
        private void CFGManager_Shown(object sender, EventArgs e)
        {
            if (CLOSE) Close();
        }

        private void tS_LEFT_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb;
            tsb = (ToolStripButton)sender;
            // The button Tag doubles as the table name, which is used as the SQL prefix for its
            // column names (for example IOConfig, PELLATRAFile).
            CFGManStruct.currTABLE = tsb.Tag.ToString();
            // Clearing filterField makes the next refresh refill the field filter with values from
            // the new table. Clearing txt_Param raises TextChanged, which already reloads using
            // the currTABLE set just above.
            filterField               = "";
            txt_Param.Text = "";
            tsb.BackColor = Color.LightBlue;
            if (tsb_prec != null)
                tsb_prec.BackColor = Color.WhiteSmoke;
            tsb_prec = tsb;
            // Reloads unconditionally, because TextChanged only fires when the text actually
            // changed.
            refresh_dgv(tsb.Tag.ToString());
        }

        /// <summary>
        /// Dispatches on the button Tag. Each dialog field is closed and recreated so that only one
        /// instance exists.
        /// </summary>
        private void tS_TOP_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb;
            tsb = (ToolStripButton)sender;
            OpenFileDialog ofd;
            String TopMenuTag = tsb.Tag.ToString();
            switch (TopMenuTag)
            {
                case "LOCATION":
                    if (_Location != null)
                        _Location.Close();
                    _Location = new Location(this.myDBManager, this.CurrentLanguage, this.STANDALONE);
                    _Location.ShowDialog();
                    break;
                case "IMPORTA":
                    ofd = new OpenFileDialog();
                    ofd.InitialDirectory = ".\\EXPORT_XML\\";
                    ofd.Filter = "XML files (*.XML)|*.XML";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        int cod = 1085;
                        lbl_WaitPlease.Text = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                        lbl_WaitPlease.Visible = true;
                        // Refresh forces the wait label to paint before importXML, which blocks
                        // the UI thread until it finishes.
                        this.Refresh();
                        myDBManager.importXML(ofd.FileName);
                        lbl_WaitPlease.Visible = false;
                        this.Refresh();
                        cod = 1099;
                        string mess2 = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                        MessageBoxZALREVIA.Show(mess2, MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, CurrentLanguage);
                    }
                    break;
                case "ESPORTA":
                    if (_ExportXML != null)
                        _ExportXML.Close();
                    _ExportXML = new EsportaXML(this.myDBManager, ConfigurazioneScelta);
                    if (_ExportXML.ShowDialog() == DialogResult.OK)
                    {
                        int cod = 1085;
                        lbl_WaitPlease.Text = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                        lbl_WaitPlease.Visible = true;
                        this.Refresh();
                        // Exports the configuration the user picked in the dialog (idConf), not
                        // necessarily the one shown in the grid.
                        myDBManager.exportXML(_ExportXML.idConf);
                        lbl_WaitPlease.Visible = false;
                        this.Refresh();
                        cod = 1098;
                        string mess2 = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                        MessageBoxZALREVIA.Show(mess2, MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, CurrentLanguage);
                    }
                    break;
                case "IMPORTACFG":
                    if (_ImportCFG != null)
                        _ImportCFG.Close();
                    // The dialog receives this form and the shared CFGManStruct, so it works on
                    // the same current table and configuration list.
                    _ImportCFG = new ImportCFG(this.myDBManager, this.CFGManStruct, this.ConfigurazioneScelta, this.CurrentLanguage, this);
                    _ImportCFG.ShowDialog();
                    break;
                case "EXIT":
                    Close();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the SELECT for a table from the prefixed column names and the current filters,
        /// then loads it into the grid. For example, IO with configuration key 3, label "X" and
        /// text "ab" gives SELECT * FROM IO WHERE IOConfig=3 AND IOlabel='X' AND IOParam LIKE
        /// '%ab%' ORDER BY IOLabel, IOValue.
        /// </summary>
        public void refresh_dgv(String table)
        {
            String s = "";
                
            // Showing the filters fills cb_Configurazioni and CFGManStruct.filter first, so the
            // SelectedIndex lookups below have data. CONFIGURAZIONI, THICK and INFO hide them
            // again.
            if (!cb_Configurazioni.Visible)
                insert_cb_Filtri(true);
            switch (table.ToUpper())
            {
                case "CONFIGURAZIONI":
                    s += "SELECT * FROM CONFIGURAZIONI ORDER BY CONFIGURAZIONIProg, CONFIGURAZIONITable";
                    insert_cb_Filtri(false);
                    break;
                case "THICK":
                    insert_cb_Filtri(false);
                    s += "SELECT * FROM " + table;
                    s = s + " ORDER BY " + table + "Testina, " + table + "Nome";
                    break;
                case "IO":
                    insert_cb_Filtri(true);
                    s += "SELECT * FROM " + table;
                    if (cb_Configurazioni.Visible)
                    {
                        // CFGManStruct.filter has the same order as the combo items, so the
                        // selected index gives the configuration key, which goes into the SQL
                        // unquoted.
                        s = s + " WHERE " + table + "Config=" + CFGManStruct.filter[cb_Configurazioni.SelectedIndex].ToString();
                        if (cb_filtroField.Text != "")
                        {
                            s = s + " AND " + table + "label='" + cb_filtroField.Text.Replace("'", "''") + "'";
                        }
                        if (txt_Param.Text != "")
                        {
                            s = s + " AND " + table + "Param LIKE '%" + txt_Param.Text.Replace("'", "''") + "%'";
                        }
                    }
                    s = s + " ORDER BY " + table + "Label, " + table + "Value";
                    break;
                case "CNC":
                case "CARDSTECH":
                case "CARDSCAN":
                    insert_cb_Filtri(true);
                    s += "SELECT * FROM " + table;
                    if (cb_Configurazioni.Visible)
                    {
                        s = s + " WHERE " + table + "Config=" + CFGManStruct.filter[cb_Configurazioni.SelectedIndex].ToString();
                        if (cb_filtroField.Text != "")
                        {
                            s = s + " AND " + table + "label='" + cb_filtroField.Text.Replace("'", "''") + "'";
                        }
                        if (txt_Param.Text != "")
                        {
                            s = s + " AND " + table + "Param LIKE '%" + txt_Param.Text.Replace("'", "''") + "%'";
                        }
                    }
                    s = s + " ORDER BY " + table + "Label, " + table + "Param";
                    break;
                case "PELLATRA":
                case "VSX":
                case "GANTRY":
                    insert_cb_Filtri(true);
                    s += "SELECT * FROM " + table;
                    if (cb_Configurazioni.Visible)
                    {
                        s = s + " WHERE " + table + "Config=" + CFGManStruct.filter[cb_Configurazioni.SelectedIndex].ToString();
                        if (cb_filtroField.Text != "")
                        {
                            s = s + " AND " + table + "File='" + cb_filtroField.Text.Replace("'", "''") + "'";
                        }
                        if (txt_Param.Text != "")
                        {
                            s = s + " AND " + table + "Param LIKE '%" + txt_Param.Text.Replace("'", "''") + "%'";
                        }
                    }
                    s = s + " ORDER BY " + table + "File, " + table + "Param";
                    break;
                case "INFO":
                    insert_cb_Filtri(false);
                    s += "SELECT * FROM " + table;
                    s = s + " ORDER BY " + table + "param";
                    break;
                // MESSAGES ignores the configuration. An exact code chosen in the combo takes
                // precedence, and the typed text is used as a LIKE pattern only when the combo is
                // blank.
                case "MESSAGES":
                    insert_cb_Filtri(true);
                    s += "SELECT * FROM " + table;
                    if (cb_filtroField.Text != "")
                    {
                        s = s + " WHERE " + table + "CODE='" + cb_filtroField.Text.Replace("'", "''") + "'";
                    }
                    else
                    {
                        if (txt_Param.Text != "")
                        {
                            s = s + " WHERE " + table + "CODE LIKE '%" + txt_Param.Text.Replace("'", "''") + "%'";
                        }
                    }
                    s = s + " ORDER BY " + table + "code";
                    break;
            }
            Fill_dgv(s);
        }

        /// <summary>
        /// Runs the query, binds its first table to the grid, hides column 0 (the ID) except for
        /// CONFIGURAZIONI, and reselects row lastPosition when it exists.
        /// </summary>
        public void Fill_dgv(String sqlCommand)
        {

            DataSet ds = myDBManager.GetQueryResult(sqlCommand);
            
            int    st = 0;

            int    i  = 0;
            
            st = ds.Tables[0].Rows.Count;

            progressBar.Value   = 0;
            progressBar.Maximum = st;

            // The loop ends at i == st, so the bar is left full: Maximum and Value are both the
            // row count.
            for (i = 0; i <= st; i++)
            {
                progressBar.Value = i;
            }

            dgv.DataSource = ds.Tables[0];
            
            if (st > 0)
            {
                if (CFGManStruct.currTABLE != "CONFIGURAZIONI") dgv.Columns[0].Visible = false;
                foreach (DataGridViewColumn col in dgv.Columns) col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                if (dgv.RowCount > 0 && lastPosition < dgv.RowCount)
                {
                    dgv.Rows[lastPosition].Selected = true;
                    // The current cell is put in column 1, because column 0 is hidden for most
                    // tables.
                    dgv.CurrentCell = dgv[1, lastPosition];
                }
            }
            dgv.Focus();
        }

        /// <summary>
        /// Saves an edit by comparing the new text with the value stored by dgv_CellBeginEdit, and
        /// issues an UPDATE only if they differ. Afterwards it reloads the grid and makes a backup.
        /// </summary>
        private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            String newCellValue, SQLcomm;
            if (dgv[e.ColumnIndex, e.RowIndex].Value == null)
                newCellValue = "";
            else
                newCellValue = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();

            // A database NULL cell shows as "" both before and after, so leaving it empty issues
            // no UPDATE.
            if (CFGManStruct.currCellValue != newCellValue)
            {
                SQLcomm = "UPDATE " + CFGManStruct.currTABLE;
                SQLcomm = SQLcomm + " SET ";
                SQLcomm = SQLcomm + dgv.Columns[e.ColumnIndex].Name + "=";
                // In THICK, columns 1, 11 and 12 are always written as quoted text. Every other
                // column goes through NumericLiteral, which leaves a number unquoted. A number typed
                // with a comma has it turned into a dot, so "1,5" is written as 1.5; a text such as
                // a message keeps its commas.
                if (CFGManStruct.currTABLE == "THICK" && e.ColumnIndex != 1 && e.ColumnIndex != 11 && e.ColumnIndex != 12)
                    SQLcomm = SQLcomm + NumericLiteral(newCellValue.Replace(",", "."));
                else
                    SQLcomm = SQLcomm + "'" + (double.TryParse(newCellValue.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out double numero) ? newCellValue.Replace(",", ".") : newCellValue).Replace("'", "''") + "'";
                // In tables other than THICK every value is quoted: "2,5" is written as '2.5'
                // because it parses as a number once the comma becomes a dot, while "a,b" stays
                // 'a,b' and any quotes in it are doubled.
                SQLcomm = SQLcomm + " WHERE ";

                // THICK rows are located by Nome (column 1) plus TESTINA (column 12); all other
                // tables use the ID in column 0.
                if (CFGManStruct.currTABLE == "THICK")
                {
                    // When column 12 itself was edited, the grid already holds the new value, so
                    // the row is found with the old one saved in currCellValue. If the old value
                    // was empty, the match is on Nome alone.
                    if (e.ColumnIndex == 12)
                    {
                        if (!string.IsNullOrEmpty(CFGManStruct.currCellValue))
                            SQLcomm = SQLcomm + CFGManStruct.currTABLE + "Nome='" + dgv[1, e.RowIndex].Value.ToString().Replace("'", "''") + "' AND " + CFGManStruct.currTABLE + "TESTINA='" + CFGManStruct.currCellValue.Replace("'", "''") + "'";
                        else
                            SQLcomm = SQLcomm + CFGManStruct.currTABLE + "Nome='" + dgv[1, e.RowIndex].Value.ToString().Replace("'", "''") + "'";
                    }
                    else
                        SQLcomm = SQLcomm + CFGManStruct.currTABLE + "Nome='" + dgv[1, e.RowIndex].Value.ToString().Replace("'", "''") + "' AND " + CFGManStruct.currTABLE + "TESTINA='" + dgv[12, e.RowIndex].Value.ToString().Replace("'", "''") + "'";

                }
                else
                    SQLcomm = SQLcomm + CFGManStruct.currTABLE + "ID=" + dgv[0, e.RowIndex].Value.ToString();
                SQLcomm = SQLcomm.Replace("'", "'");

                myDBManager.executeQuery(SQLcomm);
                
                // Editing the INFO row with ID 1 also updates ConfigurazioneScelta, which is used
                // in later message lookups and configuration selection.
                if (CFGManStruct.currTABLE == "INFO" && dgv[0, e.RowIndex].Value.ToString() == "1") ConfigurazioneScelta = newCellValue;
                dgv.CurrentCell = dgv[dgv.CurrentCellAddress.X, dgv.CurrentCellAddress.Y];
                refresh_dgv(CFGManStruct.currTABLE);
                EseguiCopiaDB();
            }
        }

        /// <summary>
        /// Leaves a value unquoted if it parses as a number in the invariant culture, otherwise
        /// quotes it with embedded quotes doubled. "1.5" and " 1e3" pass through unchanged; "abc"
        /// becomes 'abc' and "" becomes ''.
        /// </summary>
        private static string NumericLiteral(string value)
        {
            double number;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value;
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Saves the cell text before editing, so dgv_CellEndEdit can tell whether anything changed
        /// and, for THICK column 12, find the row by its old key.
        /// </summary>
        private void dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            if (dgv[e.ColumnIndex, e.RowIndex].Value != null)
                CFGManStruct.currCellValue = dgv[e.ColumnIndex, e.RowIndex].Value.ToString();
            else
                CFGManStruct.currCellValue = null;
        }

        /// <summary>
        /// Header clicks come with index -1 and are ignored.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1) dgv[e.ColumnIndex, e.RowIndex].Selected = true;
        }

        /// <summary>
        /// Makes the cell under the pointer current before the context menu opens, so Insert, Copy
        /// and Delete act on that row.
        /// </summary>
        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                if (e.RowIndex > dgv.RowCount - 1)
                {
                    menu_Delete.Visible = false;
                }
                else
                {
                    menu_Delete.Visible = true;
                }
                dgv[e.ColumnIndex, e.RowIndex].Selected = true;
                dgv.CurrentCell = dgv[e.ColumnIndex, e.RowIndex];
            }
        }

        /// <summary>
        /// Opens the insert dialog for the current table with defaults taken from the current row
        /// and the selected configuration, then reloads the grid.
        /// </summary>
        private void addRecord()
        {
            
            if (CFGManStruct.currTABLE != "")
            {
                CFGManStruct.fieldMemorized = new ArrayList(0);
                if (dgv.CurrentRow != null)
                {
                    // Column 1 of the current row, and also column 2 for PELLATRA and VSX, is passed
                    // to the Insert dialog through fieldMemorized.
                    if (dgv.CurrentRow.Index < dgv.RowCount - 1)
                    {
                        CFGManStruct.fieldMemorized.Add(dgv[1, dgv.CurrentRow.Index].Value);
                        if (CFGManStruct.currTABLE == "PELLATRA" || CFGManStruct.currTABLE == "VSX")
                            CFGManStruct.fieldMemorized.Add(dgv[2, dgv.CurrentRow.Index].Value);
                    }
                    if (CFGManStruct.currTABLE != "CONFIGURAZIONI" && dgv.CurrentRow.Index <= dgv.RowCount - 1 )
                    {
                        // The new record goes into the configuration selected in the combo.
                        // CONFIGURAZIONI takes this step only when no row is current.
                        CFGManStruct.IDtoINSERT = int.Parse(CFGManStruct.filter[cb_Configurazioni.SelectedIndex].ToString());
                        CFGManStruct.Configurazione = cb_Configurazioni.Text;
                    }

                }
                else
                {
                    CFGManStruct.IDtoINSERT = Convert.ToInt32(CFGManStruct.filter[cb_Configurazioni.SelectedIndex]);
                    CFGManStruct.Configurazione = cb_Configurazioni.Text;
                }

                if (_Insert != null) _Insert.Close();
                if (_InsertThick != null) _InsertThick.Close();
                if (CFGManStruct.currTABLE != "THICK")
                {
                    _Insert = new Insert(myDBManager, CFGManStruct, ConfigurazioneScelta, CurrentLanguage, this);
                    _Insert.ShowDialog();
                }
                else
                {
                    // THICK has its own dialog, which receives only the database manager.
                    _InsertThick = new InsertThick(myDBManager);
                    _InsertThick.ShowDialog();
                }
                // Reloads even if the dialog was cancelled.
                refresh_dgv(CFGManStruct.currTABLE);
            }
            else
            {
                int cod = 1100;
                string mess1 = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                MessageBoxZALREVIA.Show(mess1, MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, CurrentLanguage);
            }
        }

        /// <summary>
        /// Delete removes the selected rows, Insert adds one, and Escape closes the whole form.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                delRecord();
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Insert)
            {
                addRecord();
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes every selected row by the ID in its column 0. The
        /// grid is reloaded and a backup is made whether or not the user confirmed.
        /// </summary>
        private void delRecord()
        {
            
            if (CFGManStruct.currTABLE != "")
            {
                string Message;
                int cod = 1101;
                Message = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                // The record name is added to the prompt only for a single selection. In PELLATRA the
                // name is taken from column 3 instead of 2.
                if (dgv.SelectedRows.Count == 1)
                {
                    if (CFGManStruct.currTABLE == "PELLATRA")
                        Message += "    < " + dgv.CurrentRow.Cells[1].Value.ToString() + " - " + dgv.CurrentRow.Cells[3].Value.ToString() + " >";
                    else
                        Message += "    < " + dgv.CurrentRow.Cells[1].Value.ToString() + " - " + dgv.CurrentRow.Cells[2].Value.ToString() + " >";
                }
                if (MessageBoxZALREVIA.Show(Message, MessageBoxZALREVIA.MESSAGEBOX_STATE.YesNo, CurrentLanguage) == DialogResult.Yes)
                {
                    // All selected rows are collected, even though the prompt names a record only
                    // when exactly one row is selected.
                    CFGManStruct.IDtoDELETE = new ArrayList(0);
                    foreach (DataGridViewRow dgvr in dgv.SelectedRows)
                    {
                        CFGManStruct.IDtoDELETE.Add(dgvr.Cells[0].Value);
                    }
                    myDBManager.DELETE_Row(CFGManStruct.currTABLE, CFGManStruct.IDtoDELETE);
                }
                refresh_dgv(CFGManStruct.currTABLE);
                EseguiCopiaDB();
            }
        }

        private void menu_Insert_Click(object sender, EventArgs e)
        {
            addRecord();
            // Backs up after the dialog closes, in addition to any backup made while editing.
            EseguiCopiaDB();
        }

        private void menu_Delete_Click(object sender, EventArgs e)
        {
            delRecord();
            // delRecord already makes a backup, so this call makes a second one.
            EseguiCopiaDB();
        }
        /// <summary>
        /// true shows the configuration combo, filling it only when it was hidden, and for tables
        /// other than CONFIGURAZIONI and THICK also shows the field filter and parameter box. false
        /// hides all three.
        /// </summary>
        private void insert_cb_Filtri(bool insert)
        {
            if (insert)
            {
                if (!cb_Configurazioni.Visible)
                {
                    fill_cb_Configurazioni();
                    cb_Configurazioni.Visible = true;
                }
                if (CFGManStruct.currTABLE != "CONFIGURAZIONI" && CFGManStruct.currTABLE != "THICK")
                {
                    p_FILE.Visible = true;
                    txt_Param.Visible = true;
                    if (filterField == "")
                    {
                        // The field filter is filled once per table; the non-empty marker stops
                        // refills on later refreshes until tS_LEFT_Click clears it.
                        fill_cb_filtroField(CFGManStruct.currTABLE);
                        filterField = "fatto";
                    }
                }
                else
                {
                    p_FILE.Visible = false;
                    txt_Param.Visible = false;
                }
            }
            else
            {
                p_FILE.Visible = false;
                cb_Configurazioni.Visible = false;
                txt_Param.Visible = false;
            }
        }
        /// <summary>
        /// Fills the field filter with a blank entry, meaning no filter, followed by the distinct
        /// FILE, LABEL or CODE values of the table. The values come from all configurations, not
        /// only the selected one.
        /// </summary>
        private void fill_cb_filtroField(String tabella)
        {
            cb_filtroField.Items.Clear();
            cb_filtroField.Items.Add("");
            String tab_field = "";
            switch (tabella)
            {
                case "PELLATRA":
                case "VSX":
                case "GANTRY":
                    tab_field = tabella + "FILE";
                    break;
                case "CARDSCAN":
                case "CARDSTECH":
                case "CNC":
                case "IO":
                    tab_field = tabella + "LABEL";
                    break;
                case "MESSAGES":
                    tab_field = tabella + "CODE";
                    break;
            }
            String s = "SELECT DISTINCT " + tab_field + " FROM " + tabella;
            DataTableReader dr = myDBManager.GetQueryResult(s).CreateDataReader();
            try
            {
                while (dr.Read())
                {
                    cb_filtroField.Items.Add(dr[tab_field]);
                }
            }
            catch (Exception err)
            {
                // A read error stops the list where it is; the exception text goes only into a
                // local variable.
                String stg = err.ToString();
            }
            finally
            {
                // Whether or not reading succeeded, the configuration selection is set again: by
                // name when CFGManStruct.Configurazione is set, otherwise to the first entry.
                if (CFGManStruct.Configurazione != "" && cb_Configurazioni.Items.Count > 0)
                    cb_Configurazioni.SelectedText = CFGManStruct.Configurazione;
                else if (cb_Configurazioni.Items.Count > 0)
                    cb_Configurazioni.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the configuration combo and the parallel key list CFGManStruct.filter, and
        /// selects the entry whose key equals ConfigurazioneScelta, or the first one. Hashtable
        /// enumeration order is not sorted, so the two lists are linked only by index. With keys 1
        /// and 3 enumerated in that order and ConfigurazioneScelta "3", the combo selects index 1
        /// and filter[1] is 3.
        /// </summary>
        private void fill_cb_Configurazioni()
        {
            int    selectedIndex = 0;
            CFGManStruct.filter  = new ArrayList(0);
            Hashtable configs = myDBManager.GetCONFIGURAZIONI("");
            cb_Configurazioni.Items.Clear();
            foreach (DictionaryEntry newEntry in configs)
            {
                cb_Configurazioni.Items.Add(newEntry.Value);
                
                if (newEntry.Key.ToString() == ConfigurazioneScelta ) selectedIndex = cb_Configurazioni.Items.Count - 1;

                CFGManStruct.filter.Add(newEntry.Key);
            }
            if (cb_Configurazioni.Items.Count > 0)
            {
                cb_Configurazioni.SelectedIndex = selectedIndex;
            }
        }

        /// <summary>
        /// A new configuration clears the pending insert and copy targets before reloading.
        /// </summary>
        private void cb_Configurazioni_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CFGManStruct.Configurazione = cb_Configurazioni.Text;
            CFGManStruct.IDtoINSERT                  = 0;
            CFGManStruct.IDtoCOPY                  = 0;
            refresh_dgv(CFGManStruct.currTABLE);
            dgv.Focus();
        }

        /// <summary>
        /// Wired to the field filter's commit event, which also raises SelectedIndexChanged, so the
        /// grid reloads twice for one user choice.
        /// </summary>
        private void cb_PELLATRAFile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CFGManStruct.Configurazione = "";
            CFGManStruct.IDtoINSERT                  = 0;
            refresh_dgv(CFGManStruct.currTABLE);
            dgv.Focus();
        }

        /// <summary>
        /// Reloads on every keystroke. Fill_dgv ends by focusing the grid, so focus is given back
        /// to the box to keep typing.
        /// </summary>
        private void txt_Param_TextChanged(object sender, EventArgs e)
        {
            CFGManStruct.IDtoINSERT = 0;
            refresh_dgv(CFGManStruct.currTABLE);
            txt_Param.Focus();
        }

        private void cb_filtroField_SelectedIndexChanged(object sender, EventArgs e)
        {
            refresh_dgv(CFGManStruct.currTABLE);
        }

        /// <summary>
        /// Ctrl+Enter runs the box's text as a raw SQL statement after a Yes/No confirmation, then
        /// reloads the current table.
        /// </summary>
        private void txt_Query_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Return)
            {
                int cod = 1102;
                string mess1 = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                if (MessageBoxZALREVIA.Show(mess1, MessageBoxZALREVIA.MESSAGEBOX_STATE.YesNo,"") == DialogResult.Yes)
                {
                    myDBManager.executeQuery(txt_Query.Text);
                    refresh_dgv(CFGManStruct.currTABLE);
                }
            }
        }

        /// <summary>
        /// The copy-from list is offered for every table except CONFIGURAZIONI and is rebuilt for
        /// the selected configuration key each time the menu opens.
        /// </summary>
        private void ContextMenuTabella_Opening(object sender, CancelEventArgs e)
        {
            if (CFGManStruct.currTABLE != "CONFIGURAZIONI")
            {
                menu_CopiaDa.Visible = true;
                fill_cb_CopiaDa(Convert.ToInt32(CFGManStruct.filter[cb_Configurazioni.SelectedIndex]));
            }
        }

        /// <summary>
        /// Fills the copy-from combo and the parallel key list copiaDA. The combo was just cleared,
        /// so SelectedIndex is -1 and fineFill becomes false. The automatic selection of item 0
        /// therefore asks nothing, and fineFill is then set to true for the user's own choice.
        /// </summary>
        private void fill_cb_CopiaDa(long ID)
        {
            copiaDA = new ArrayList(0);
            Hashtable param_value_sez = myDBManager.GetCONFIGURAZIONI(ID.ToString());
            cb_CopiaDa.Items.Clear();
            foreach (DictionaryEntry newEntry in param_value_sez)
            {
                cb_CopiaDa.Items.Add(newEntry.Value);
                copiaDA.Add(newEntry.Key);
            }
            if (cb_CopiaDa.SelectedIndex != -1)
                fineFill = true;
            else
                fineFill = false;
            if (cb_CopiaDa.Items.Count > 0) cb_CopiaDa.SelectedIndex = 0;
            fineFill = true;
        }

        /// <summary>
        /// After confirmation, copies the chosen configuration's rows of the current table into the
        /// configuration selected in the main combo.
        /// </summary>
        private void cb_CopiaDa_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fineFill)
            {
                int cod = 1103;
                string mess1 = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
                if (cb_CopiaDa.Items.Count > 0 && MessageBoxZALREVIA.Show(mess1, MessageBoxZALREVIA.MESSAGEBOX_STATE.YesNo, "") == DialogResult.Yes)
                    copy_CFG(copiaDA[cb_CopiaDa.SelectedIndex].ToString(), CFGManStruct.filter[cb_Configurazioni.SelectedIndex].ToString());
            }
        }
        private void copy_CFG(String DA, String A)
        {

            String Tabella = CFGManStruct.currTABLE.ToUpper();
            // Passes the SELECT for the source rows together with both keys and the table name.
            // Keys go into the SQL unquoted.
            myDBManager.copyCFG("SELECT * FROM " + Tabella + " WHERE " + Tabella + "CONFIG=" + DA, DA, A, Tabella);
            int cod = 1104;
            string mess1 = EstraiMsgDaDB(cod.ToString(), ConfigurazioneScelta, CurrentLanguage);
            MessageBoxZALREVIA.Show(mess1, MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, CurrentLanguage);
            refresh_dgv(Tabella);
            ContextMenuTabella.Close();
        }

        /// <summary>
        /// Emptying the list means the next opening refills it starting from SelectedIndex -1,
        /// which fill_cb_CopiaDa relies on to suppress the copy prompt.
        /// </summary>
        private void ContextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            cb_CopiaDa.Items.Clear();
        }

        /// <summary>
        /// Resolves the message language through CultureInfoPritezo.CodMsgDB, with "it-IT" treated as
        /// "it". If no language code is found, or the text is missing in that language, it falls
        /// back to ENG. If the ENG text is also missing, it returns a descriptive placeholder, so
        /// the result is never empty.
        /// </summary>
        public String EstraiMsgDaDB(string CodeMsg, string config, string lingua)
        {
            String Messaggio;
            if (string.IsNullOrEmpty(lingua)) lingua = "ENG";
            else
            {
                CultureInfoPritezo curLang = new CultureInfoPritezo(lingua);
                if (lingua == "it-IT") curLang = new CultureInfoPritezo("it");
                lingua = curLang.CodMsgDB;
                if (string.IsNullOrEmpty(lingua)) lingua = "ENG";
            }
            // The code and language are quoted text in the query, and the configuration is used
            // only in the placeholder.
            Messaggio = myDBManager.GetValue("SELECT MESSAGESTEXT FROM MESSAGES WHERE MESSAGESCODE='" + CodeMsg + "' AND MESSAGESLANG = '" + lingua + "'", "MESSAGESTEXT");
            if (string.IsNullOrEmpty(Messaggio))
            {
                // The fallback always reads English. The placeholder therefore reports ENG, for
                // example "Unknown message Nr. 1100 -- Language : ENG -- Config. :3".
                lingua = "ENG";
                Messaggio = myDBManager.GetValue("SELECT MESSAGESTEXT FROM MESSAGES WHERE MESSAGESCODE='" + CodeMsg + "' AND MESSAGESLANG = '" + lingua + "'", "MESSAGESTEXT");
                if (string.IsNullOrEmpty(Messaggio))
                {
                    Messaggio = "Unknown message Nr. " + CodeMsg.ToString() + " -- Language : " + lingua + " -- Config. :" + config;
                }
            }
            return Messaggio;
        }
    }
}

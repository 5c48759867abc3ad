/*
 * Lets the operator choose how the machine runs (immediate, programmed or remote-programmed) and
 * edit a queue of optimisation files kept in the QUEUE table. Every queue edit writes to the
 * database first and then calls refreshDGV, which reloads the whole table into the grid, strips
 * the QUEUE prefix from column names, converts DIMX and DIMY to the display unit and, when asked,
 * refills the combos and text boxes from the first row. saveData reads the checked radio button,
 * writes the plate range back to QUEUE, loads the cut data through _Global and stores the mode
 * value under both Interfaccia and TheBigOneCfg. The Load, Shown and CheckedChanged handlers
 * enable or disable the groups to match the mode, and the Leave handlers reset unusable numeric
 * entries to 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using DLL_GLOBAL;
using DLL_DrawSheet.Strutture;
using DLL_MessageDialog;
using DLL_UTILITY;
using MESSAGE_TO_GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;


namespace PELLATRA
{
    /// <summary>
    /// Row 0 of the grid is the active plan: saveData, the Leave checks and the status bar all read
    /// their range from it, and later rows only queue further files.
    /// </summary>
    public class Programma : Form
    {
        #region variabili

        /// <summary>
        /// Shared application state from the caller, used for the database manager, the
        /// configuration hash, the GUI message list and the cut state.
        /// </summary>
        Global _Global;
        /// <summary>
        /// Last plate of the first queued row, kept as text and used by txt_lastPlate_Leave as the
        /// upper bound; an empty string means there is no bound to check.
        /// </summary>
        string limiti;
        /// <summary>
        /// Import dialog made by btn_ImportList_Click; its OptImp list is what CaricaListaOpt
        /// copies into the queue.
        /// </summary>
        public ConfigurazioneMACCHINA.RemoteProg _RemoteProg;
        /// <summary>
        /// Set by the constructor so that the first click on the remote radio only clears it; the
        /// Shown handler and the programmed branch of rb_CheckedChanged also clear it.
        /// </summary>
        bool AperturaProgRem = false;

        #endregion variabili

        public Programma(Global _Glob)
        {
            _Global = _Glob;
            // The UI culture must be set before InitializeComponent, because ApplyResources picks
            // the localised texts and layout for the current UI culture.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
            AperturaProgRem = true;
        }

        /// <summary>
        /// raddoppia gli apici per l'uso dentro una stringa SQL
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// gestione BOTTONE OK
        /// <summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Apply is disabled right after an Apply click, so OK saves only changes that have not
            // been applied yet and never writes the same data twice.
            if (btn_apply.Enabled) saveData();
            Close();
        }

        /// <summary>
        /// funzione di salvataggio dei dati
        /// </summary>
        private void saveData()
        {
            int MessageID;

            string LavoroModoMachine = "";
            string query;
            // The cast means every control inside gb_WorkMode must be a RadioButton; the loop
            // stops at the first checked one through the break at the end of its body.
            foreach (RadioButton t in gb_WorkMode.Controls)
            {
                if (t.Checked)
                {
                    // Dropping the three-character rb_ prefix turns a control name such as
                    // rb_Immediato into the case label Immediato.
                    switch (t.Name.Substring(3))
                    {
                        case "Immediato":
                            LavoroModoMachine = "1";
                            _Global.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "1");
                            break;
                        case "Programmato":
                            //Modo Programmato -> LavoroModoMachine=2
                            //SE ho inserito i dati e un file
                            if (txt_firstPlate.Text != "" && txt_lastPlate.Text != "" && txt_lastTime.Text != "" && cb_Opt.Text != "")
                            {
                                // The first row gets the whole edited range, and QUEUEBLANKS takes
                                // the same text as the first plate.
                                string query_up = @"UPDATE QUEUE SET QUEUEFIRSTPLATE = '" + SqlText(txt_firstPlate.Text) + "'";
                                query_up += ", QUEUELASTPLATE = '" + SqlText(txt_lastPlate.Text) + "'";
                                query_up += ", QUEUELASTTIME = '" + SqlText(txt_lastTime.Text) + "'";
                                query_up += ", QUEUEBLANKS = '" + SqlText(txt_firstPlate.Text) + "'";
                                // ID is a hidden grid column that still carries the table key of
                                // each row.
                                query_up += "WHERE  QUEUEID=" + dataGridView1["ID", 0].Value.ToString();
                                _Global.myDBManager.executeQuery(query_up);

                                // Later rows only take the new last time; their plate ranges stay
                                // as insertOPT wrote them, 1 to the file's block count.
                                if (dataGridView1.Rows.Count > 1)
                                {
                                    for (int j = 1; j < dataGridView1.Rows.Count; j++)
                                    {
                                        query_up = @"UPDATE QUEUE SET  QUEUELASTTIME = '" + SqlText(txt_lastTime.Text) + "'";
                                        query_up += " WHERE  QUEUEID=" + dataGridView1["ID", j].Value.ToString();
                                        _Global.myDBManager.executeQuery(query_up);
                                    }
                                }

                                // These parse the texts the Leave handlers leave behind; text that
                                // is not an integer makes int.Parse throw here.
                                _Global.currBlock = int.Parse(txt_firstPlate.Text);
                                _Global.lastBlockToCut = int.Parse(txt_lastPlate.Text);

                                LavoroModoMachine = "2";
                                _Global.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "2");

                                // The schema is saved under the selected file's path in the
                                // pathOpt folder, then the cut data are loaded starting from the
                                // first plate, cast to short.
                                _Global.saveSchema(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + cb_Opt.Text, false, false);
                                _Global.CaricaDatiTaglio((short)_Global.currBlock, DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + cb_Opt.Text);
                                // Asks the main GUI to reload its view from the database once the
                                // new plan is in place.
                                _Global.Message.Add(MESSAGE_TO_GUI.GUI_REFRESH_DA_DB);
                                // The extra lock message is only queued while the CoCP loading
                                // toggle, switched by btn_CaricoDaCoCPAbil_Click, is on.
                                if (_Global.CaricoDaCoCPAbilitato) _Global.Message.Add(MESSAGE_TO_GUI.LOCK_SINGLE_STRAIGHT_DONT_SORT);
                            }
                            else
                            {
                                //se non ho inserito un ottimizzazione
                                //verifico il datagriv
                                if (cb_Opt.Text == "")
                                    if (dataGridView1.RowCount > 0)
                                    {
                                        // No optimisation chosen while the queue still has rows:
                                        // message 1040 is shown with the current row's OPT name
                                        // appended.
                                        MessageID = 1040;
                                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + dataGridView1.CurrentRow.Cells["OPT"].Value.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK, _Global.CurrentLanguage);
                                    }
                                    else
                                    {
                                        MessageID = 1057;
                                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK, _Global.CurrentLanguage);
                                    }
                                else
                                {
                                    MessageID = 1057;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK, _Global.CurrentLanguage);
                                }
                                // Only the local value falls back to 1 here; Interfaccia is not
                                // rewritten, while TheBigOneCfg still gets 1 below.
                                // refreshDGV(true) then reloads the fields from the database, so
                                // the unsaved edits are dropped.
                                LavoroModoMachine = "1";
                                refreshDGV(true);
                            }

                            break;
                        case "RemotProgrammato":
                            // An empty queue has no sheet to check or load: as in scheduled mode
                            // without a plan, message 1057 and immediate mode.
                            if (dataGridView1.RowCount == 0)
                            {
                                MessageID = 1057;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK, _Global.CurrentLanguage);
                                LavoroModoMachine = "1";
                                _Global.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "1");
                                break;
                            }
                            // The grid shows sizes in the display unit set by TIPO_VIS, so they
                            // are converted back to mm before being compared with the table limits
                            // DimXTavolo and DimYTavolo. Only the first queued sheet is checked.
                            string dimx = DLL_UTILITY.UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), dataGridView1["DIMX", 0].Value.ToString());
                            string dimy = DLL_UTILITY.UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), dataGridView1["DIMY", 0].Value.ToString());
                            // The X check runs first, so a sheet that is too large on both axes
                            // shows 1014 only once; e.g. a 3200 mm DIMX against a DimXTavolo of
                            // 3000 falls here and the mode returns to 1.
                            if (Convert.ToDouble(dimx) > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)))
                            {
                                MessageID = 1014;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_ICONERROR, _Global.CurrentLanguage);
                                LavoroModoMachine = "1";
                                _Global.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "1");
                            }
                            else if (Convert.ToDouble(dimy) > Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)))
                            {
                                MessageID = 1014;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_ICONERROR, _Global.CurrentLanguage);
                                LavoroModoMachine = "1";
                                _Global.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "1");
                            }
                            else
                            {
                                //Modo RemotProgrammma -> LavoroModoMachine=4
                                LavoroModoMachine = "4";
                                _Global.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "4");

                                query = @"UPDATE QUEUE SET QUEUEFIRSTPLATE = '" + SqlText(txt_firstPlate.Text) + "'";
                                query += ", QUEUELASTPLATE = '" + SqlText(txt_lastPlate.Text) + "'";
                                query += ", QUEUELASTTIME = '" + SqlText(txt_lastTime.Text) + "'";
                                query += ", QUEUEBLANKS = '" + SqlText(txt_firstPlate.Text) + "'";
                                query += "WHERE  QUEUEID=" + dataGridView1["ID", 0].Value.ToString();
                                _Global.myDBManager.executeQuery(query);

                                _Global.currBlock = int.Parse(txt_firstPlate.Text);
                                _Global.lastBlockToCut = int.Parse(txt_lastPlate.Text);

                                _Global.saveSchema(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataGridView1["OPT", 0].Value.ToString(), false, false);
                                _Global.CaricaDatiTaglio((short)_Global.currBlock, DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + dataGridView1["OPT", 0].Value.ToString());
                                _Global.Message.Add(MESSAGE_TO_GUI.GUI_REFRESH_DA_DB);
                            }
                            break;
                        default:
                            break;
                    }

                    // Whatever branch ran, the value it settled on is also written under
                    // TheBigOneCfg, so a rejected programmed or remote request is stored there as
                    // 1.
                    _Global.refreshHTandDBValue("TheBigOneCfg", "LavoroModoMachine", LavoroModoMachine);
                    break;
                }
            }

            // The single-block repeat flag is saved whatever mode was chosen, both in the
            // configuration and in _Global.SingleBlockIter.
            if (cb_RipSingBlk.Checked)
            {
                _Global.refreshHTandDBValue("Interfaccia", "RipSingBlocco", "1");
                _Global.SingleBlockIter = true;
            }
            else
            {
                _Global.refreshHTandDBValue("Interfaccia", "RipSingBlocco", "0");
                _Global.SingleBlockIter = false;
            }

            // Queued only after every value above has been written, so the sync is requested once
            // per save.
            _Global.Message.Add(MESSAGE_TO_GUI.SYNCRONIZE_PARAMETERS);
        }

        /// <summary>
        /// gestione BOTTONE APPLICA
        /// <summary>
        private void btn_apply_Click(object sender, EventArgs e)
        {
            // Apply stays disabled until a text, combo or checkbox change enables it again.
            saveData();
            btn_apply.Enabled = false;
        }

        /// <summary>
        /// gestione BOTTONE CANCEL
        /// <summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; btn_cancel is also the form's CancelButton, so Esc has the
            // same effect.
            Close();
        }

        /// <summary>
        /// gestione LOAD funzioni tipo inizializzazione...
        /// </summary>
        private void Programma_Load(object sender, EventArgs e)
        {
            // The grid must be bound first: the columns only exist after binding, and refreshDGV
            // has already renamed them, e.g. QUEUEOPT to OPT.
            refreshDGV(true);
            int MessageID = 1157;
            // Headers come from the message table in the current language and are shown in upper
            // case.
            dataGridView1.Columns["OPT"].HeaderText         = _Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            MessageID = 1158;
            dataGridView1.Columns["PLATES"].HeaderText      = _Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            MessageID = 1160;
            dataGridView1.Columns["DIMX"].HeaderText        = _Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            MessageID = 1161;
            dataGridView1.Columns["DIMY"].HeaderText        = _Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            MessageID = 1162;
            dataGridView1.Columns["BLANKS"].HeaderText      = _Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            MessageID = 1159;
            dataGridView1.Columns["SHAPES"].HeaderText      = _Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            // Hidden columns are still read by the code, e.g. ID for deletes and updates and
            // FIRSTPLATE or LASTPLATE to fill the text boxes.
            dataGridView1.Columns["ID"].Visible = false;
            dataGridView1.Columns["FIRSTPLATE"].Visible = false;
            dataGridView1.Columns["LASTPLATE"].Visible = false;
            dataGridView1.Columns["FIRSTTIME"].Visible = false;
            dataGridView1.Columns["LASTTIME"].Visible = false;
            dataGridView1.Columns["BLANKS"].Visible = false;
            // Setting Checked raises rb_CheckedChanged, which enables the groups for that mode; a
            // value other than 1, 2 or 4 leaves the designer default, immediate.
            switch (DLL_UTILITY.UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters))
            {               
                case "1":           //Modo Immediato
                    rb_Immediato.Checked = true;
                    break;
                case "2":           //Modo Programmato
                    rb_Programmato.Checked = true;
                    // cb_Opt.Text was just set from the first queued row by refreshDGV(true), so
                    // it is empty only when the queue is empty.
                    if (cb_Opt.Text != "")
                    {
                        gb_Nexts.Enabled = true;
                        //abilito il bottone e l'apply
                        btn_DeleteOpt.Enabled = true;
                        btn_apply.Enabled = true;
                    }
                    break;
                case "4":           //Modo RemotProgrammma
                    rb_RemotProgrammato.Checked = true;
                    btn_DeleteOpt.Enabled = true;
                    break;
            }
            // The CoCP button is shown only when TipoCaricoDaCoCP is 1; its enabled state is set
            // later by Shown and the radio handlers.
            if (_Global.TipoCaricoDaCoCP == "1")
                btn_CaricoDaCoCPAbil.Visible = true;
            else
                btn_CaricoDaCoCPAbil.Visible = false;
            // Must follow the mode switch, because rb_CheckedChanged clears this checkbox; a
            // change here also enables Apply through cb_RipSingBlk_CheckedChanged.
            if (_Global.SingleBlockIter)  cb_RipSingBlk.Checked = true;
            else cb_RipSingBlk.Checked = false;
        }

        /// <summary>
        /// funzione che riempe il cb.
        /// <summary>
        private void fill_cbOptim()
        {
            // Both combos start with an empty item; choosing it in cb_Opt takes the else branch of
            // cb_Opt_SelectionChangeCommitted, which clears the range fields.
            cb_Opt.Items.Clear();
            cb_Opt.Items.Add("");

            cb_Nexts.Items.Clear();
            cb_Nexts.Items.Add("");

            string path;
            string[] files;

            path = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters);
            // A missing folder gives empty lists, holding only the empty item, instead of an
            // exception.
            files = Directory.Exists(path) ? Directory.GetFiles(path) : new string[0];

            foreach (string file in files)
            {
                // The test is a substring match on the lowercased full path, so plan.DAT and
                // plan.data.txt are both skipped.
                if (!file.ToLower().Contains(".bak")
                    && !file.ToLower().Contains(".dat"))
                {
                    // Only the text after the last separator is kept; insertOPT, updateOPT and
                    // saveData rebuild the full path as pathOpt plus a backslash plus this name.
                    cb_Opt.Items.Add(file.Substring(file.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1));
                    cb_Nexts.Items.Add(file.Substring(file.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1));
                }
            }
        }

        /// <summary>
        /// spalmo il datagridview
        /// <summary>
        private void stretchDGV()
        {
            // Fill on every column overrides the DisplayedCells sizing set in the designer, so the
            // columns share the grid's width.
            foreach (DataGridViewColumn col in dataGridView1.Columns)
                dataGridView1.Columns[col.Index].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// se è stato cliccato un radiobutton
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by rb_Immediato and rb_Programmato; CheckedChanged fires for the button being
            // unchecked too, so only the newly checked one acts.
            RadioButton button = (RadioButton)sender; // Got to remember to cast to RadioButton type...
            if (button.Checked)
            {
                // Posted on every mode change, before Apply, so the main window can update its
                // mode button.
                _Global.Message.Add(MESSAGE_TO_GUI.BUTTON_REFRESH_ACTIVE_MODE);
                switch (button.Name)
                {
                    // Immediate mode needs no plan: both groups are disabled, Apply is enabled so
                    // the switch can be saved, and the single-block repeat is cleared.
                    case "rb_Immediato":
                        gb_Programmato.Enabled = false;
                        gb_Nexts.Enabled = false;
                        dataGridView1.ClearSelection();
                        btn_DeleteOpt.Enabled = false;
                        cb_Opt.Focus();
                        btn_apply.Enabled = true;
                        btn_ImportList.Visible = false;
                        if (_Global.TipoCaricoDaCoCP == "1") btn_CaricoDaCoCPAbil.Enabled = false;
                        cb_RipSingBlk.Checked = false;
                        break;
                    // Apply is enabled only once an optimisation has been chosen, since saveData
                    // needs cb_Opt and the range fields filled.
                    case "rb_Programmato":
                        gb_Programmato.Enabled = true;
                        btn_ImportList.Visible = false;
                        if (cb_Opt.Text != "")
                        {
                            gb_Nexts.Enabled = true;
                            cb_Nexts.Enabled = true;
                            //abilito il bottone e l'apply
                            btn_DeleteOpt.Enabled = true;
                            btn_apply.Enabled = true;
                        }
                        else
                        {
                            btn_apply.Enabled = false;
                        }
                        AperturaProgRem = false;
                        if (_Global.TipoCaricoDaCoCP == "1") btn_CaricoDaCoCPAbil.Enabled = true;
                        cb_RipSingBlk.Checked = false;
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Replaces the whole queue with the files chosen in the import dialog, then loads the
        /// range fields from the first row; called after that dialog returns OK.
        /// </summary>
        public void CaricaListaOpt()
        {
            // The old queue is emptied first, so the imported list is the only plan; files already
            // in the list meet the 1117 check in insertOPT and are skipped.
            _Global.myDBManager.executeQuery("DELETE FROM QUEUE");
            foreach (string optim in _RemoteProg.OptImp)
            {                 
                insertOPT(optim);                
            }
            btn_apply.Enabled = true;

            cb_Nexts.Enabled = false;
            gb_Programmato.Enabled = false;
            // refreshDGV(false) leaves the text boxes alone, so they are filled from row 0 by hand
            // below.
            refreshDGV(false);
            txt_firstPlate.Text = dataGridView1["FIRSTPLATE", 0].Value.ToString();
            txt_lastPlate.Text = dataGridView1["LASTPLATE", 0].Value.ToString();
            limiti = txt_lastPlate.Text.ToString();
            txt_lastTime.Text = dataGridView1["LASTTIME", 0].Value.ToString();
            txt_firstTime.Text = "1";
            // Shows the plate range, e.g. 1 ÷ 12 for a first file of 12 blocks.
            statusBar1.Value = "1" + " ÷ " + limiti.ToString();
        }

        /// <summary>
        /// Normalises the last time: a decimal separator, non-numeric or negative text becomes 1,
        /// empty text copies the first time, and zero is kept; e.g. 2.5 becomes 1.
        /// </summary>
        private void txt_lastTime_Leave(object sender, EventArgs e)
        {
            // Both separators are rejected before the numeric test, so a fractional count never
            // reaches int.Parse.
            if ((txt_lastTime.Text.Contains(".") || txt_lastTime.Text.Contains(",")))
            {
                txt_lastTime.Text = "1";
                txt_lastTime.SelectAll();
                txt_lastTime.Focus();
            }
            else
            {
                if (txt_lastTime.Text == "")
                {
                    txt_lastTime.Text = txt_firstTime.Text;
                }
                else if (!UTILITY.IsNumeric(txt_lastTime.Text))
                {
                    txt_lastTime.Text = "1";
                    txt_lastTime.SelectAll();
                    txt_lastTime.Focus();
                }
                else
                {
                    try
                    {
                        if (int.Parse(txt_lastTime.Text) < 0)
                        {
                            txt_lastTime.Text = "1";
                            txt_lastTime.SelectAll();
                            txt_lastTime.Focus();
                        }
                    }
                    catch (Exception err)
                    {
                        string error = err.Message;
                        txt_lastTime.Text = "1";
                        txt_lastTime.SelectAll();
                        txt_lastTime.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// se viene premuto canc
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete on a row asks for confirmation with message 1001, then removes that row by
            // its hidden ID.
            if (e.KeyCode == Keys.Delete && dataGridView1.CurrentRow != null)
            {
                int MessageID = 1001;
                if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
                {
                    removeOPT(dataGridView1.CurrentRow.Cells["ID"].Value);
                }
            }

        }

        /// <summary>
        /// rimuove l'optim dal DataGridView e dal DB
        /// </summary>
        /// <param name="IDtoREMOVE">l'id da rimuovere</param>
        private void removeOPT(object IDtoREMOVE)
        {
            // After the delete, refreshDGV(true) reloads the fields from the new first row, so
            // removing row 0 makes the next queued file the active plan.
            string query = "DELETE FROM QUEUE WHERE QUEUEID=" + IDtoREMOVE.ToString();
            _Global.myDBManager.executeQuery(query);

            this.refreshDGV(true);

        }


        /// <summary>
        /// funzione che aggiorna il DGV
        /// <summary>
        private void refreshDGV(bool riposiziona)
        {
            // With riposiziona true the combos and range fields are refilled from row 0, or
            // cleared if the queue is empty; with false they keep their current text.
            System.Data.DataSet _ds;

            //riempe il datagridview
            _ds = _Global.myDBManager.GetQueryResult("SELECT * FROM QUEUE");

            // Each column is renamed from its caption with the QUEUE prefix removed, e.g.
            // QUEUELASTPLATE to LASTPLATE; every other method addresses the grid by these short
            // names.
            foreach (DataColumn dc in _ds.Tables[0].Columns)
            {
                _ds.Tables[0].Columns[dc.ColumnName].ColumnName = dc.Caption.Replace("QUEUE", "");
                _ds.Tables[0].Columns[dc.ColumnName].Caption = dc.Caption.Replace("QUEUE", "");
            }
            // Binding a new table replaces the previous rows, so the current cell and selection
            // start again from the new data.
            dataGridView1.DataSource = _ds.Tables[0];

            if (riposiziona)
            {
                fill_cbOptim();
                if (dataGridView1.RowCount > 0)
                {
                    cb_Opt.SelectedItem = dataGridView1["OPT", 0].Value.ToString();
                    txt_firstPlate.Text = dataGridView1["FIRSTPLATE", 0].Value.ToString();
                    txt_lastPlate.Text = dataGridView1["LASTPLATE", 0].Value.ToString();
                    limiti = txt_lastPlate.Text.ToString();
                    txt_lastTime.Text = dataGridView1["LASTTIME", 0].Value.ToString();
                    txt_firstTime.Text = "1";
                }
                else
                {
                    cb_Opt.Text = "";
                    txt_firstPlate.Text = "";
                    txt_lastPlate.Text = "";
                    txt_firstTime.Text = "";
                    txt_lastTime.Text = "";
                }
            }

            // limiti is re-read in both modes; with an empty queue and riposiziona true it becomes
            // empty and the status bar shows 1 ÷ with no upper value.
            limiti = txt_lastPlate.Text.ToString();
            statusBar1.Value = "1" + " ÷ " + limiti.ToString();

            // Columns 3 and 4 are taken by position as DIMX and DIMY, so the table must keep them
            // in those places; stored mm values are converted to the unit chosen by TIPO_VIS, and
            // saveData converts them back with ConvInMM.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string stringa = dataGridView1[3, i].Value.ToString();
                dataGridView1[3, i].Value = DLL_UTILITY.UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Convert.ToDouble(stringa));
                stringa = dataGridView1[4, i].Value.ToString();
                dataGridView1[4, i].Value = DLL_UTILITY.UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Convert.ToDouble(stringa));
            }
            // Must run after binding, because the grid's columns are created by the binding.
            stretchDGV();
        }

        /// <summary>
        /// inserisco un nuovo nesting nel DGV
        /// </summary>
        /// <param name="fileName">il nome dell'ottimizzazione inserita</param>
        private void insertOPT(string fileName)
        {
            // A non-empty PLATES value for the same file name means it is already queued: message
            // 1117 is shown and nothing is inserted.
            string query = "select QUEUEPLATES FROM QUEUE WHERE QUEUEOPT='" + SqlText(fileName) + "'";
            if (!string.IsNullOrEmpty(_Global.myDBManager.GetValue(query, "QUEUEPLATES")))
            {
                int MessageID = 1117;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK, _Global.CurrentLanguage);
            }
            else
            {
                string path = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + fileName;
                // Block count, sheet size and shape count come from the cut data read from the
                // file in the pathOpt folder.
                DatiTaglioT datiTaglio = _Global.paintDll.GetDatiTaglio(path);

                // A new row covers the whole file: first plate 1, last plate equal to the block
                // count and first time 1; e.g. a file of 8 blocks gets the range 1 to 8.
                query = "INSERT INTO QUEUE(QUEUEOPT, QUEUEPLATES, QUEUEDIMX, QUEUEDIMY, QUEUEBLANKS, QUEUESHAPES";
                query += ", QUEUEFIRSTPLATE, QUEUELASTPLATE, QUEUEFIRSTTIME, QUEUELASTTIME)";
                query += "VALUES('" + SqlText(fileName) + "', '" + datiTaglio.n_NumeroBlocchi.ToString() + "'";
                // The doubles are formatted with the thread's current culture; the constructor
                // sets only the UI culture.
                query += ", '" + datiTaglio.d_XPrim.ToString() + "','" + datiTaglio.d_YPrim.ToString() + "'";
                query += ", '1','" + datiTaglio.n_NumSag.ToString() + "', '1' ,'" + datiTaglio.n_NumeroBlocchi.ToString() + "'";
                // The last time follows the value being edited, or 1 when that box is empty.
                if (!string.IsNullOrEmpty(txt_lastTime.Text))
                    query += ", '1', '" + SqlText(txt_lastTime.Text) + "')";
                else
                    query += ", '1', '1')";

                _Global.myDBManager.executeQuery(query);
            }
        }

        /// <summary>
        /// ultimo lastplate
        /// </summary>
        private void txt_lastPlate_Leave(object sender, EventArgs e)
        {
            // Checks the last plate: a decimal separator, non-numeric or negative text becomes 1;
            // a value above limiti shows 1003 and keeps the focus here; a value below the first
            // plate keeps the focus without a message. E.g. with limiti 10, entering 12 shows
            // 1003.
            int newLast;
            string nuLimiti;
            // An empty limiti gives 0, but the bound check below is skipped in that case anyway.
            int limits = limiti == "" ? 0 : Convert.ToInt32(limiti);

            if (!txt_lastPlate.Text.Contains(".") && !txt_lastPlate.Text.Contains(",") && DLL_UTILITY.UTILITY.IsNumeric(txt_lastPlate.Text))
            {
                try
                {
                    if (int.Parse(txt_lastPlate.Text) < 0)
                    {
                        txt_lastPlate.Text = "1";
                        txt_lastPlate.SelectAll();
                        txt_lastPlate.Focus();
                    }
                    else
                    {
                        nuLimiti = txt_lastPlate.Text;
                        newLast = Convert.ToInt32(nuLimiti);
                        if (txt_lastPlate.ToString() != "" && limiti != "")
                        {
                            if (newLast > limits)
                            {
                                int MessageID = 1003;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_ICONERROR, _Global.CurrentLanguage);
                                txt_lastPlate.SelectAll();
                                txt_lastPlate.Focus();
                            }
                        }


                        // If the first plate box is empty or not an integer this parse throws, and
                        // the catch resets the last plate to 1.
                        if (int.Parse(txt_lastPlate.Text) < int.Parse(txt_firstPlate.Text))
                        {
                            txt_lastPlate.SelectAll();
                            txt_lastPlate.Focus();
                        }
                    }
                }
                catch (Exception er)
                {
                    string error = er.Message;
                    txt_lastPlate.Text = "1";
                    txt_lastPlate.SelectAll();
                    txt_lastPlate.Focus();
                }
            }
            else
            {
                txt_lastPlate.Text = "1";
                txt_lastPlate.SelectAll();
                txt_lastPlate.Focus();
            }
        }

        /// <summary>
        /// 1° firstplate
        /// </summary>
        private void txt_firstPlate_Leave(object sender, EventArgs e)
        {
            //controllo che il firstplate risulti minore del lastplate
            if (!txt_firstPlate.Text.Contains(".") && !txt_firstPlate.Text.Contains(",") && DLL_UTILITY.UTILITY.IsNumeric(txt_firstPlate.Text))
            {
                // Same checks as the last plate; a first plate above the last shows 1003 and keeps
                // the focus, and an empty or non-numeric last plate makes the parse throw so the
                // first plate is reset to 1.
                try
                {
                    if (int.Parse(txt_firstPlate.Text) < 0)
                    {
                        txt_firstPlate.Text = "1";
                        txt_firstPlate.SelectAll();
                        txt_firstPlate.Focus();
                    }
                    else
                    {
                        if (int.Parse(txt_firstPlate.Text) > int.Parse(txt_lastPlate.Text))
                        {
                            int MessageID = 1003;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_ICONERROR, _Global.CurrentLanguage);
                            txt_firstPlate.SelectAll();
                            txt_firstPlate.Focus();
                        }
                    }
                }
                catch
                {
                    txt_firstPlate.Text = "1";
                    txt_firstPlate.SelectAll();
                    txt_firstPlate.Focus();
                }
            }
            else
            {
                txt_firstPlate.Text = "1";
                txt_firstPlate.SelectAll();
                txt_firstPlate.Focus();
            }
        }

        /// <summary>
        /// gestisco la selezione del cb..forzando la selezione dell'ottimizzazione nel DGV.
        /// </summary>
        private void cb_Opt_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // An empty first plate box is taken as an empty queue, so the chosen file is inserted;
            // otherwise it replaces row 0 through updateOPT.
            if (cb_Opt.Text != "")
            {
                gb_Nexts.Enabled = true;
                cb_Nexts.Enabled = true;
                //se ho qualcosa nel datagridview..
                if (txt_firstPlate.Text == "")
                    insertOPT(cb_Opt.Text);
                else
                    updateOPT(cb_Opt.Text);


                btn_apply.Enabled = true;
                btn_DeleteOpt.Enabled = true;
                // refreshDGV(false) does not touch the text boxes, so they are refilled from row 0
                // below.
                refreshDGV(false);
                txt_firstPlate.Text = dataGridView1["FIRSTPLATE", 0].Value.ToString();
                txt_lastPlate.Text = dataGridView1["LASTPLATE", 0].Value.ToString();
                limiti = txt_lastPlate.Text.ToString();
                txt_lastTime.Text = dataGridView1["LASTTIME", 0].Value.ToString();
                txt_firstTime.Text = "1";
                statusBar1.Value = "1" + " ÷ " + limiti.ToString();

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Both sides are cast to string, so this is a value comparison; when several
                    // rows hold the same name the last match becomes the current cell.
                    if ((string)dataGridView1["OPT", i].Value == (string)cb_Opt.SelectedItem)
                        dataGridView1.CurrentCell = dataGridView1["OPT", i];
                }
            }
            else
            {
                // Choosing the empty item only clears the fields and the next-files group; the
                // queue in the database is left as it is.
                gb_Nexts.Enabled = false;
                txt_firstPlate.Text = "";
                txt_firstTime.Text = "";
                txt_lastTime.Text = "";
                txt_lastPlate.Text = "";
            }
        }

        /// <summary>
        /// aggiorno il primo nesting del DGV
        /// </summary>
        /// <param name="fileName">il nome dell'ottimizzazione inserita</param>
        private void updateOPT(string fileName)
        {
            // Overwrites row 0 with the new file and resets its range to 1 to the block count and
            // its last time to 1, unlike insertOPT, which copies the last time box; picking a file
            // already queued, even the current one, shows 1117 and changes nothing.
            string query = "select QUEUEPLATES FROM QUEUE WHERE QUEUEOPT='" + SqlText(fileName) + "'";
            if (!string.IsNullOrEmpty(_Global.myDBManager.GetValue(query, "QUEUEPLATES")))
            {
                int MessageID = 1117;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK, _Global.CurrentLanguage);
            }
            else
            {
                string path = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + @"\" + fileName;
                DatiTaglioT datiTaglio = _Global.paintDll.GetDatiTaglio(path);

                query = @"UPDATE QUEUE SET";
                query += " QUEUEOPT='" + SqlText(fileName) + "',";
                query += " QUEUEPLATES='" + datiTaglio.n_NumeroBlocchi.ToString() + "',";
                query += " QUEUEDIMX='" + datiTaglio.d_XPrim.ToString() + "',";
                query += " QUEUEDIMY='" + datiTaglio.d_YPrim.ToString() + "',";
                query += " QUEUEBLANKS='1',";
                query += " QUEUESHAPES='" + datiTaglio.n_NumSag.ToString() + "',";
                query += " QUEUEFIRSTPLATE='1',";
                query += " QUEUELASTPLATE='" + datiTaglio.n_NumeroBlocchi.ToString() + "',";
                query += " QUEUEFIRSTTIME='1',";
                query += " QUEUELASTTIME='1'";
                query += " WHERE QUEUEID='" + dataGridView1["ID",0].Value.ToString() + "'";

                _Global.myDBManager.executeQuery(query);
            }
        }

        /// <summary>
        /// quando cambio l'ottimizzazione del combobox
        /// </summary>
        private void cb_Nexts_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //ripopolare datagridview
            if (cb_Nexts.Text != "")
            {
                // Appends the chosen file at the end of the queue; a file already queued shows
                // 1117 and no row is added.
                insertOPT(cb_Nexts.Text);
                btn_apply.Enabled = true;
                refreshDGV(false);

                // Moves the current cell to the row holding the chosen file, so the combo below is
                // set from that row.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if ((string)dataGridView1["OPT", i].Value == (string)cb_Nexts.SelectedItem)
                        dataGridView1.CurrentCell = dataGridView1["OPT", i];
                }
                cb_Nexts.SelectedItem = dataGridView1.CurrentRow.Cells["OPT"].Value.ToString();
            }
        }

        /// <summary>
        /// elimino selezione sulla combo a discesa
        /// </summary>
        private void cb_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens a closed drop-down and is marked handled so it goes no further; with the
            // list already open Enter is left to the combo.
            ComboBox cmb = (ComboBox)sender;
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (!cmb.DroppedDown)
                    {
                        e.Handled = true;
                        cmb.DroppedDown = true;
                    }
                    break;

            }
        }

        /// <summary>
        /// se cambio il testo del combobox il bottone di apply viene abilitato
        /// </summary>
        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
        }

        /// <summary>
        /// se cambio il testo della texbox il bottone di apply viene abilitato
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Wired to the four range text boxes; programmatic text changes made by refreshDGV or
            // the selection handlers also enable Apply.
            btn_apply.Enabled = true;
        }

        /// <summary>
        /// quando viene premuto il bottone di deleteOpt
        /// </summary>
        private void btn_DeleteOpt_Click(object sender, EventArgs e)
        {
            // After confirmation with message 1001, every selected row is deleted by its ID with
            // one statement each, then the grid and fields are reloaded.
            int MessageID = 1001;
            if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(MessageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
            {
                string query = "DELETE FROM QUEUE ";
                ArrayList records = new ArrayList(0);

                // IDs are collected before any delete, because refreshDGV rebinds the grid and
                // would drop the selection; FullRowSelect keeps whole rows in SelectedRows.
                foreach (DataGridViewRow row in dataGridView1.SelectedRows)
                {
                    records.Add(row.Cells["ID"].Value);
                }
                for (int i = 0; i < records.Count; i++)
                {
                    query = query + " WHERE QUEUEID='" + records[i].ToString() + "'";
                    _Global.myDBManager.executeQuery(query);
                    query = "DELETE FROM QUEUE ";
                }


                refreshDGV(true);//rinfresca il DGV dopo aver cancellato dal DB

                if (cb_Opt.Text != "")
                {
                    // The saved configuration value is read here, not the radio buttons, so the
                    // group stays disabled after a saved remote mode even if another radio is
                    // checked now.
                    if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("LavoroModoMachine", _Global.CFGParameters) != "4")
                        gb_Nexts.Enabled = true;
                }
                else
                {
                    gb_Nexts.Enabled = false;
                    btn_apply.Enabled = false;
                    btn_DeleteOpt.Enabled = false;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// evento di cambiamento del CB..
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {


            // A click on another file than the active plan selects that file in cb_Nexts; a click
            // on the active plan clears cb_Nexts; the status bar then shows the clicked row's
            // range.
            if (dataGridView1.CurrentRow == null) return;
            if (dataGridView1.CurrentRow.Cells["OPT"].Value.ToString() != (string)cb_Opt.SelectedItem)
            {

                cb_Nexts.SelectedItem = dataGridView1.CurrentRow.Cells["OPT"].Value.ToString();
                for (int i = 0; i < cb_Nexts.Items.Count; i++)
                {
                    // Programmatic changes to SelectedIndex do not raise SelectionChangeCommitted,
                    // so stepping through the items here never inserts a file; if no item matches,
                    // the last item stays selected.
                    cb_Nexts.SelectedIndex = i;
                    if((string)cb_Nexts.SelectedItem== dataGridView1.CurrentRow.Cells["OPT"].Value.ToString())
                    {
                        break;
                    }
                }
                

            }
            else
            {
                cb_Nexts.SelectedIndex = -1;
            }
            statusBar1.Value = "1" + " ÷ " + dataGridView1.CurrentRow.Cells["LASTPLATE"].Value.ToString();
        }

        /// <summary>
        /// enter sulla lasttime
        /// </summary>
        private void txt_lastTime_Enter(object sender, EventArgs e)
        {
            // The plate range in the status bar concerns only the plate boxes, so it is hidden
            // while the last time box has the focus.
            statusBar1.Visible = false;
        }

        /// <summary>
        /// enter sulla lastplate
        /// </summary>
        private void txt_lastPlate_Enter(object sender, EventArgs e)
        {
            statusBar1.Visible = true;
        }

        /// <summary>
        /// enter sulla firstplate
        /// </summary>
        private void txt_firstPlate_Enter(object sender, EventArgs e)
        {
            statusBar1.Visible = true;
        }

        private void Programma_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in the designer, lets the form see Ctrl+Shift+F2 whichever control
            // has the focus, and the screen capture is taken of this form.
            if ((e.Control == true) && (e.Shift == true))
            {
                if (e.KeyCode == Keys.F2)
                    _Global.CatturaSalvaVideata(this);
            }
        }

        /// <summary>
        /// The toggle takes effect at once and requests a sync straight away, without waiting for
        /// Apply; saveData reads it again in programmed mode.
        /// </summary>
        private void btn_CaricoDaCoCPAbil_Click(object sender, EventArgs e)
        {
            if (_Global.CaricoDaCoCPAbilitato) _Global.CaricoDaCoCPAbilitato = false;
            else
            {
                _Global.CaricoDaCoCPAbilitato = true;
            }
            _Global.Message.Add(MESSAGE_TO_GUI.SYNCRONIZE_PARAMETERS);

            btn_apply.Enabled = true;
        }

        /// <summary>
        /// Runs after Load has set the radio from the configuration and fixes the enabled state of
        /// each group; the last branch covers remote mode.
        /// </summary>
        private void Programma_Shown(object sender, EventArgs e)
        {
            if (rb_Immediato.Checked)
            {
                AperturaProgRem = false;
                gb_Nexts.Enabled = false;
                gb_Programmato.Enabled = false;
                cb_Nexts.Enabled = false;
                btn_ImportList.Visible = false;
                btn_CaricoDaCoCPAbil.Enabled = false;
            }
            else if (rb_Programmato.Checked)
            {
                gb_Nexts.Enabled = true;
                gb_Programmato.Enabled = true;
                if (dataGridView1.Rows.Count > 0) cb_Nexts.Enabled = true;
                else
                    cb_Nexts.Enabled = false;
                btn_ImportList.Visible = false;
                btn_CaricoDaCoCPAbil.Enabled = true;
            }
            else
            {
                // Remote mode fills the queue only through the import button, so the plan and
                // range groups stay disabled.
                btn_ImportList.Visible = true;
                AperturaProgRem = false;
                gb_Nexts.Enabled = false;
                gb_Programmato.Enabled = false;
                cb_Nexts.Enabled = false;
                btn_CaricoDaCoCPAbil.Enabled = false;
            }
            // The remote radio is only made visible here, when remote programming is on and the
            // machine is not dual line; it is never hidden by this code.
            if (_Global.RemoteProgramming && !_Global.DualLine) rb_RemotProgrammato.Visible = true;
        }

        /// <summary>
        /// While AperturaProgRem is set, a click only clears it; after that a click on a checked
        /// remote radio shows the import button and enables Apply and delete only when the queue
        /// has rows.
        /// </summary>
        private void rb_RemotProgrammato_Click(object sender, EventArgs e)
        {
            if (!AperturaProgRem)
            {
                if (rb_RemotProgrammato.Checked)
                {
                    btn_DeleteOpt.Enabled = true;
                    gb_Nexts.Enabled = true;
                    gb_Programmato.Enabled = false;
                    cb_Nexts.Enabled = false;
                    btn_ImportList.Visible = true;
                }
                if (dataGridView1.RowCount > 0)
                {
                    btn_apply.Enabled = true;
                    btn_DeleteOpt.Enabled = true;
                }
                else
                {
                    btn_apply.Enabled = false;
                    btn_DeleteOpt.Enabled = false;
                }
            }
            else
            {
                AperturaProgRem = false;
            }
        }

        /// <summary>
        /// Any earlier import dialog is closed before a new one is built; an OK result replaces the
        /// queue through CaricaListaOpt.
        /// </summary>
        private void btn_ImportList_Click(object sender, EventArgs e)
        {
            if (_RemoteProg != null) _RemoteProg.Close();
            _RemoteProg = new ConfigurazioneMACCHINA.RemoteProg(_Global.CFGParameters, _Global);
            _RemoteProg.ConfigDaCtrlF8(true);
            _RemoteProg.TrovaFile();
            if (_RemoteProg.ShowDialog() == DialogResult.OK)
            {
                CaricaListaOpt();               
            }
        }

        /// <summary>
        /// Fires when the remote radio changes either way; leaving it for programmed mode empties
        /// the queue, while leaving it for immediate mode keeps it.
        /// </summary>
        private void rb_RemotProgrammato_CheckedChanged(object sender, EventArgs e)
        {
            if (!rb_RemotProgrammato.Checked && !rb_Immediato.Checked)
            {
                _Global.myDBManager.executeQuery("DELETE FROM QUEUE");
                refreshDGV(true);
            }
        }

        /// <summary>
        /// Changing the single-block repeat only enables Apply; the value is stored by saveData.
        /// </summary>
        private void cb_RipSingBlk_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components that Dispose releases together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls, applies the localised resources for the current UI
        /// culture and wires each event handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Programma));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gb_WorkMode = new System.Windows.Forms.GroupBox();
            this.rb_Programmato = new System.Windows.Forms.RadioButton();
            this.rb_RemotProgrammato = new System.Windows.Forms.RadioButton();
            this.rb_Immediato = new System.Windows.Forms.RadioButton();
            this.btn_CaricoDaCoCPAbil = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_firstPlate = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_lastPlate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_firstTime = new System.Windows.Forms.TextBox();
            this.txt_lastTime = new System.Windows.Forms.TextBox();
            this.gb_Programmato = new System.Windows.Forms.GroupBox();
            this.cb_RipSingBlk = new System.Windows.Forms.CheckBox();
            this.cb_Opt = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.statusBar1 = new StatusBar.StatusBar();
            this.gb_Nexts = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cb_Nexts = new System.Windows.Forms.ComboBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_DeleteOpt = new System.Windows.Forms.Button();
            this.btn_ImportList = new System.Windows.Forms.Button();
            this.gb_WorkMode.SuspendLayout();
            this.gb_Programmato.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb_Nexts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_WorkMode
            // 
            this.gb_WorkMode.BackColor = System.Drawing.Color.Transparent;
            this.gb_WorkMode.Controls.Add(this.rb_Programmato);
            this.gb_WorkMode.Controls.Add(this.rb_RemotProgrammato);
            this.gb_WorkMode.Controls.Add(this.rb_Immediato);
            resources.ApplyResources(this.gb_WorkMode, "gb_WorkMode");
            this.gb_WorkMode.ForeColor = System.Drawing.Color.Black;
            this.gb_WorkMode.Name = "gb_WorkMode";
            this.gb_WorkMode.TabStop = false;
            // 
            // rb_Programmato
            // 
            resources.ApplyResources(this.rb_Programmato, "rb_Programmato");
            this.rb_Programmato.ForeColor = System.Drawing.Color.Black;
            this.rb_Programmato.Name = "rb_Programmato";
            this.rb_Programmato.UseVisualStyleBackColor = true;
            this.rb_Programmato.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb_RemotProgrammato
            // 
            resources.ApplyResources(this.rb_RemotProgrammato, "rb_RemotProgrammato");
            this.rb_RemotProgrammato.ForeColor = System.Drawing.Color.Black;
            this.rb_RemotProgrammato.Name = "rb_RemotProgrammato";
            this.rb_RemotProgrammato.UseVisualStyleBackColor = true;
            this.rb_RemotProgrammato.Click += new System.EventHandler(this.rb_RemotProgrammato_Click);
            this.rb_RemotProgrammato.CheckedChanged += new System.EventHandler(this.rb_RemotProgrammato_CheckedChanged);
            // 
            // rb_Immediato
            // 
            resources.ApplyResources(this.rb_Immediato, "rb_Immediato");
            this.rb_Immediato.Checked = true;
            this.rb_Immediato.ForeColor = System.Drawing.Color.Black;
            this.rb_Immediato.Name = "rb_Immediato";
            this.rb_Immediato.TabStop = true;
            this.rb_Immediato.UseVisualStyleBackColor = true;
            this.rb_Immediato.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // btn_CaricoDaCoCPAbil
            // 
            resources.ApplyResources(this.btn_CaricoDaCoCPAbil, "btn_CaricoDaCoCPAbil");
            this.btn_CaricoDaCoCPAbil.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_CaricoDaCoCPAbil.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CaricoDaCoCPAbil.ForeColor = System.Drawing.Color.White;
            this.btn_CaricoDaCoCPAbil.Name = "btn_CaricoDaCoCPAbil";
            this.btn_CaricoDaCoCPAbil.UseVisualStyleBackColor = false;
            this.btn_CaricoDaCoCPAbil.Click += new System.EventHandler(this.btn_CaricoDaCoCPAbil_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txt_firstPlate
            // 
            resources.ApplyResources(this.txt_firstPlate, "txt_firstPlate");
            this.txt_firstPlate.Name = "txt_firstPlate";
            this.txt_firstPlate.Enter += new System.EventHandler(this.txt_firstPlate_Enter);
            this.txt_firstPlate.Leave += new System.EventHandler(this.txt_firstPlate_Leave);
            this.txt_firstPlate.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txt_lastPlate
            // 
            resources.ApplyResources(this.txt_lastPlate, "txt_lastPlate");
            this.txt_lastPlate.Name = "txt_lastPlate";
            this.txt_lastPlate.Enter += new System.EventHandler(this.txt_lastPlate_Enter);
            this.txt_lastPlate.Leave += new System.EventHandler(this.txt_lastPlate_Leave);
            this.txt_lastPlate.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // txt_firstTime
            // 
            resources.ApplyResources(this.txt_firstTime, "txt_firstTime");
            this.txt_firstTime.Name = "txt_firstTime";
            this.txt_firstTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txt_lastTime
            // 
            resources.ApplyResources(this.txt_lastTime, "txt_lastTime");
            this.txt_lastTime.Name = "txt_lastTime";
            this.txt_lastTime.Enter += new System.EventHandler(this.txt_lastTime_Enter);
            this.txt_lastTime.Leave += new System.EventHandler(this.txt_lastTime_Leave);
            this.txt_lastTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // gb_Programmato
            // 
            this.gb_Programmato.BackColor = System.Drawing.Color.Transparent;
            this.gb_Programmato.Controls.Add(this.cb_RipSingBlk);
            this.gb_Programmato.Controls.Add(this.cb_Opt);
            this.gb_Programmato.Controls.Add(this.txt_firstPlate);
            this.gb_Programmato.Controls.Add(this.txt_lastTime);
            this.gb_Programmato.Controls.Add(this.label1);
            this.gb_Programmato.Controls.Add(this.txt_lastPlate);
            this.gb_Programmato.Controls.Add(this.label2);
            this.gb_Programmato.Controls.Add(this.label3);
            this.gb_Programmato.Controls.Add(this.txt_firstTime);
            this.gb_Programmato.Controls.Add(this.label4);
            this.gb_Programmato.Controls.Add(this.label5);
            resources.ApplyResources(this.gb_Programmato, "gb_Programmato");
            this.gb_Programmato.ForeColor = System.Drawing.Color.Black;
            this.gb_Programmato.Name = "gb_Programmato";
            this.gb_Programmato.TabStop = false;
            // 
            // cb_RipSingBlk
            // 
            resources.ApplyResources(this.cb_RipSingBlk, "cb_RipSingBlk");
            this.cb_RipSingBlk.Name = "cb_RipSingBlk";
            this.cb_RipSingBlk.UseVisualStyleBackColor = true;
            this.cb_RipSingBlk.CheckedChanged += new System.EventHandler(this.cb_RipSingBlk_CheckedChanged);
            // 
            // cb_Opt
            // 
            this.cb_Opt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Opt.FormattingEnabled = true;
            resources.ApplyResources(this.cb_Opt, "cb_Opt");
            this.cb_Opt.Name = "cb_Opt";
            this.cb_Opt.SelectionChangeCommitted += new System.EventHandler(this.cb_Opt_SelectionChangeCommitted);
            this.cb_Opt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_KeyDown);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.statusBar1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Black;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "";
            // 
            // gb_Nexts
            // 
            this.gb_Nexts.Controls.Add(this.label6);
            this.gb_Nexts.Controls.Add(this.dataGridView1);
            this.gb_Nexts.Controls.Add(this.cb_Nexts);
            resources.ApplyResources(this.gb_Nexts, "gb_Nexts");
            this.gb_Nexts.Name = "gb_Nexts";
            this.gb_Nexts.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // cb_Nexts
            // 
            this.cb_Nexts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Nexts.FormattingEnabled = true;
            resources.ApplyResources(this.cb_Nexts, "cb_Nexts");
            this.cb_Nexts.Name = "cb_Nexts";
            this.cb_Nexts.SelectionChangeCommitted += new System.EventHandler(this.cb_Nexts_SelectionChangeCommitted);
            this.cb_Nexts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_KeyDown);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_apply.ForeColor = System.Drawing.Color.White;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_DeleteOpt
            // 
            resources.ApplyResources(this.btn_DeleteOpt, "btn_DeleteOpt");
            this.btn_DeleteOpt.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_DeleteOpt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_DeleteOpt.ForeColor = System.Drawing.Color.White;
            this.btn_DeleteOpt.Name = "btn_DeleteOpt";
            this.btn_DeleteOpt.UseVisualStyleBackColor = false;
            this.btn_DeleteOpt.Click += new System.EventHandler(this.btn_DeleteOpt_Click);
            // 
            // btn_ImportList
            // 
            resources.ApplyResources(this.btn_ImportList, "btn_ImportList");
            this.btn_ImportList.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_ImportList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ImportList.ForeColor = System.Drawing.Color.White;
            this.btn_ImportList.Name = "btn_ImportList";
            this.btn_ImportList.UseVisualStyleBackColor = false;
            this.btn_ImportList.Click += new System.EventHandler(this.btn_ImportList_Click);
            // 
            // Programma
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_ImportList);
            this.Controls.Add(this.btn_CaricoDaCoCPAbil);
            this.Controls.Add(this.btn_DeleteOpt);
            this.Controls.Add(this.gb_Nexts);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gb_Programmato);
            this.Controls.Add(this.gb_WorkMode);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Programma";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Programma_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Programma_KeyDown);
            this.Load += new System.EventHandler(this.Programma_Load);
            this.gb_WorkMode.ResumeLayout(false);
            this.gb_WorkMode.PerformLayout();
            this.gb_Programmato.ResumeLayout(false);
            this.gb_Programmato.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.gb_Nexts.ResumeLayout(false);
            this.gb_Nexts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_WorkMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_firstPlate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_lastPlate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_firstTime;
        private System.Windows.Forms.TextBox txt_lastTime;
        private System.Windows.Forms.GroupBox gb_Programmato;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.RadioButton rb_Programmato;
        private System.Windows.Forms.RadioButton rb_RemotProgrammato;
        private System.Windows.Forms.RadioButton rb_Immediato;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gb_Nexts;
        /// <summary>
        /// Shows the QUEUE table as bound by refreshDGV, with DIMX and DIMY in the display unit.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox cb_Opt;
        private System.Windows.Forms.ComboBox cb_Nexts;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Shows the plate range of the active or clicked row as 1 ÷ last plate.
        /// </summary>
        private StatusBar.StatusBar statusBar1;
        private System.Windows.Forms.Button btn_DeleteOpt;
        private System.Windows.Forms.Button btn_CaricoDaCoCPAbil;
        private System.Windows.Forms.Button btn_ImportList;
        private System.Windows.Forms.CheckBox cb_RipSingBlk;
    }
}

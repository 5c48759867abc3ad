/*
 * Shows the loading cycles of a production line next to its rack data, and writes the edited
 * cycles back out. On first show, a rack file and then a cycle file are read into two grids. Both
 * files have a section header, a cnt= count and then value lines placed by position. The cycle row
 * at index CoCPBCSLineId - 1 gets four editable columns and copies its dimensions from the rack
 * row at the same index, so the rack file must be read first. NumC and NumRack are shared by the
 * parser and the writer, and the Apply button's enabled state acts as the pending-change flag for
 * Apply and OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using DLL_GLOBAL;
using DLL_DBManager;
using DLL_UTILITY;
using DLL_MessageDialog;

namespace PELLATRA
{
    public partial class MenuCoCP : Form
    {
        /// <summary>
        /// Supplies the paths, file names, line id, language and database messages used throughout
        /// the form.
        /// </summary>
        private Global _Global;
        /// <summary>
        /// Cycle count taken from the loader file's cnt= line. Zero means the count has not been
        /// read yet, which is how the parser tells the count line from data lines; zero also stops
        /// Apply and OK from writing.
        /// </summary>
        private int NumC = 0;
        /// <summary>
        /// Rack count taken from the rack file's cnt= line. The cycle parser copies rack values
        /// only for a row index below it, so it must be set before the cycle file is read.
        /// </summary>
        private int NumRack = 0;
        /// <summary>
        /// Cell text saved on CellEnter, so that CellEndEdit can restore it when the typed value is
        /// rejected.
        /// </summary>
        private string InizValCell;
        private string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        public MenuCoCP(Global _glob)
        {
            _Global = _glob;
            // The UI culture is set before InitializeComponent because ComponentResourceManager
            // applies the designer resources for the current UI culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();

        }

        private void MenuCoCP_Shown(object sender, EventArgs e)
        {
            // Each grid starts with one empty row and a current cell at [0,0]; this is what stays
            // visible if a file is missing, and the parser replaces the row count once cnt is
            // read.
            dgw_LoaderCycles.Rows.Clear();
            dgw_LoaderCycles.RowCount = 1;
            dgw_LoaderCycles.CurrentCell = dgw_LoaderCycles[0, 0];

            dgw_RackData.Rows.Clear();
            dgw_RackData.RowCount = 1;
            dgw_RackData.CurrentCell = dgw_RackData[0, 0];

            // The rack file is read first because the cycle parser copies length, width, thickness
            // and count from dgw_RackData and checks the row index against NumRack.
            string NomeFile = System.IO.Path.Combine(_Global.CoCPLoaderMenuOutPath, _Global.CoCPRackDataFileName);
            LeggiDatiDafile(NomeFile, false);

            // NumC is reset because the cycle parser treats lines as possible count lines until
            // NumC is nonzero.
            NumC = 0;
            NomeFile = System.IO.Path.Combine(_Global.CoCPLoaderMenuOutPath, _Global.CoCPLoaderMenuOutFileName);
            LeggiDatiDafile(NomeFile, true);

            // Header texts are database messages chosen by number for the selected configuration
            // and language. The rack grid reuses several of the cycle grid's message numbers.
            int indMsg;
            indMsg = 1166;
            dgw_LoaderCycles.Columns["Line"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1167;
            dgw_LoaderCycles.Columns["LineData"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1168;
            dgw_LoaderCycles.Columns["DegCycle"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1141;
            dgw_LoaderCycles.Columns["Rack"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1169;
            dgw_LoaderCycles.Columns["ToBeLoaded"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1170;
            dgw_LoaderCycles.Columns["Loaded"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1171;
            dgw_LoaderCycles.Columns["Seq"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1172;
            dgw_LoaderCycles.Columns["Length"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1173;
            dgw_LoaderCycles.Columns["WidthL"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1081;
            dgw_LoaderCycles.Columns["Thickness"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1174;
            dgw_LoaderCycles.Columns["Sheets"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

            indMsg = 1141;
            dgw_RackData.Columns["RackNum"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1172;
            dgw_RackData.Columns["LengthM"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1173;
            dgw_RackData.Columns["WidthM"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1081;
            dgw_RackData.Columns["ThicknessM"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1138;
            dgw_RackData.Columns["Description"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            indMsg = 1175;
            dgw_RackData.Columns["Num"].HeaderText = _Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            // The editable cycle row sits at index line id minus one, so line id 1 unlocks row 0.
            txt_LineID.Text = _Global.CoCPBCSLineId.ToString();
        }

        /// <summary>
        /// Reads a sectioned key=value file into one grid: cicli true fills dgw_LoaderCycles from
        /// [CICLO], false fills dgw_RackData from [MAGAZ]. Blank lines are ignored. Once the header
        /// is found, the first line whose key is cnt sets the row count. After that, keys are
        /// ignored and the text after the first '=' of each line goes to the next column.
        /// </summary>
        private void LeggiDatiDafile(string Nomefile, bool cicli)
        {
            if (System.IO.File.Exists(Nomefile) == true)
            {
                StreamReader sr = File.OpenText(Nomefile);
                string Line = sr.ReadLine();
                string Valore = "";
                string Chiave = "";
                bool gruppo = false;
                int j = 0;
                int k = 0;
                double val;
                if (cicli == true)
                {
                    while (Line != null)
                    {
                        if (Line != "")
                        {
                            if (gruppo == false)
                            {
                                // Only the exact section header, compared in upper case, starts
                                // parsing; any other line with '[' is skipped, as are lines with
                                // no '[' before the header.
                                if (Line.IndexOf('[') != -1)
                                {
                                    if (Line.ToUpper() == "[CICLO]")
                                        gruppo = true;
                                }
                            }
                            else
                            {
                                // Until the count is known, lines whose key is not cnt are
                                // skipped.
                                if (NumC == 0)
                                {
                                    Chiave = Line.Substring(0, Line.IndexOf('='));
                                    if (Chiave.ToUpper() == "CNT")
                                    {
                                        Valore = Line.Substring(Line.IndexOf('=') + 1, Line.Length - Line.IndexOf('=') - 1);
                                        NumC = Convert.ToInt32(Valore);
                                        dgw_LoaderCycles.RowCount = NumC;
                                    }
                                }
                                else
                                {
                                    Valore = Line.Substring(Line.IndexOf('=') + 1, Line.Length - Line.IndexOf('=') - 1);
                                    if (k < 7)
                                    {
                                        dgw_LoaderCycles[k, j].Value = Valore;
                                        // Only the row at index CoCPBCSLineId - 1 gets columns 3
                                        // to 6 unlocked. The cell setting overrides the column's
                                        // ReadOnly, and the gray background marks these cells as
                                        // editable.
                                        if (j == (_Global.CoCPBCSLineId - 1) && ((k == 3) || (k == 4) || (k == 5) || (k == 6)))
                                        {
                                            dgw_LoaderCycles[k, j].ReadOnly = false;
                                            dgw_LoaderCycles[k, j].Style.BackColor = Color.LightGray;
                                        }
                                        k++;
                                    }
                                    else
                                    {
                                        // Columns 7 to 10 never come from this file. For the
                                        // line's row they take rack columns 1, 2, 3 and 5 from the
                                        // rack row with the same index; every other row gets
                                        // zeros. For example, line id 2 with three racks copies
                                        // rack row 1 into cycle row 1.
                                        if (j == (_Global.CoCPBCSLineId - 1))
                                        {
                                            // If there is no rack row at that index, the line's
                                            // row gets zeros like the other rows.
                                            if ((_Global.CoCPBCSLineId - 1) < NumRack)
                                            {
                                                dgw_LoaderCycles[k, j].Value = dgw_RackData[1, (_Global.CoCPBCSLineId - 1)].Value;
                                                k++;
                                                dgw_LoaderCycles[k, j].Value = dgw_RackData[2, (_Global.CoCPBCSLineId - 1)].Value;
                                                k++;
                                                dgw_LoaderCycles[k, j].Value = dgw_RackData[3, (_Global.CoCPBCSLineId - 1)].Value;
                                                k++;
                                                dgw_LoaderCycles[k, j].Value = dgw_RackData[5, (_Global.CoCPBCSLineId - 1)].Value;
                                                k++;
                                            }
                                            else
                                            {
                                                dgw_LoaderCycles[k, j].Value = 0;
                                                k++;
                                                dgw_LoaderCycles[k, j].Value = 0;
                                                k++;
                                                dgw_LoaderCycles[k, j].Value = 0;
                                                k++;
                                                dgw_LoaderCycles[k, j].Value = 0;
                                                k++;
                                            }
                                        }
                                        else
                                        {
                                            dgw_LoaderCycles[k, j].Value = 0;
                                            k++;
                                            dgw_LoaderCycles[k, j].Value = 0;
                                            k++;
                                            dgw_LoaderCycles[k, j].Value = 0;
                                            k++;
                                            dgw_LoaderCycles[k, j].Value = 0;
                                            k++;
                                        }
                                        // The current value then starts the next row at column 0,
                                        // leaving k at 1. Once cnt rows have been filled, the loop
                                        // stops reading.
                                        j++;
                                        if (j < NumC)
                                        {
                                            k = 0;
                                            dgw_LoaderCycles[k, j].Value = Valore;
                                            k++;
                                        }
                                        else
                                            break;
                                    }
                                }
                            }

                        }
                        Line = sr.ReadLine();
                    }
                    // The last cycle has no following value line to close it, so its four extra
                    // columns are filled here in the same way, starting at the current k. k is 0
                    // when no value line followed the count, and j below NumC means the loop did
                    // not close the row.
                    if (k > 0 && j < NumC)
                    {
                        if (j == (_Global.CoCPBCSLineId - 1))
                        {
                            if ((_Global.CoCPBCSLineId - 1) < NumRack)
                            {
                                dgw_LoaderCycles[k, j].Value = dgw_RackData[1, (_Global.CoCPBCSLineId - 1)].Value;
                                k++;
                                dgw_LoaderCycles[k, j].Value = dgw_RackData[2, (_Global.CoCPBCSLineId - 1)].Value;
                                k++;
                                dgw_LoaderCycles[k, j].Value = dgw_RackData[3, (_Global.CoCPBCSLineId - 1)].Value;
                                k++;
                                dgw_LoaderCycles[k, j].Value = dgw_RackData[5, (_Global.CoCPBCSLineId - 1)].Value;
                                k++;
                            }
                            else
                            {
                                dgw_LoaderCycles[k, j].Value = 0;
                                k++;
                                dgw_LoaderCycles[k, j].Value = 0;
                                k++;
                                dgw_LoaderCycles[k, j].Value = 0;
                                k++;
                                dgw_LoaderCycles[k, j].Value = 0;
                                k++;
                            }
                        }
                        else
                        {
                            dgw_LoaderCycles[k, j].Value = 0;
                            k++;
                            dgw_LoaderCycles[k, j].Value = 0;
                            k++;
                            dgw_LoaderCycles[k, j].Value = 0;
                            k++;
                            dgw_LoaderCycles[k, j].Value = 0;
                            k++;
                        }
                    }
                }
                else
                {
                    while (Line != null)
                    {
                        if (Line != "")
                        {
                            if (gruppo == false)
                            {
                                if (Line.IndexOf('[') != -1)
                                {
                                    if (Line.ToUpper() == "[MAGAZ]")
                                        gruppo = true;
                                }
                            }
                            else
                            {
                                // As in the cycle branch, lines before cnt are skipped. The count
                                // line also labels row 0, because column 0 is generated as Rack
                                // plus the one-based row number and is not read from the file.
                                if (NumRack == 0)
                                {
                                    Chiave = Line.Substring(0, Line.IndexOf('='));
                                    if (Chiave.ToUpper() == "CNT")
                                    {
                                        Valore = Line.Substring(Line.IndexOf('=') + 1, Line.Length - Line.IndexOf('=') - 1);
                                        NumRack = Convert.ToInt32(Valore);
                                        dgw_RackData.RowCount = NumRack;
                                        int RNum = j + 1;
                                        dgw_RackData[k, j].Value = "Rack" + RNum.ToString();
                                        k++;

                                    }
                                }
                                else
                                {
                                    // Each rack takes five value lines, for columns 1 to 5, and a
                                    // sixth value line begins the next rack.
                                    Valore = Line.Substring(Line.IndexOf('=') + 1, Line.Length - Line.IndexOf('=') - 1);
                                    if (k < 6)
                                    {
                                        // Columns 1 to 3 are normalized through double. With ','
                                        // as separator, 1200.50 becomes 1200,50, parses as 1200.5
                                        // and is stored as 1200,5. Columns 4 and 5 keep the text
                                        // as read.
                                        if (k == 1 || k == 2 || k == 3)
                                        {
                                            val = Convert.ToDouble(Valore.Replace(".", currSeparator));
                                            Valore = Convert.ToString(val);
                                        }
                                        dgw_RackData[k, j].Value = Valore;
                                        k++;
                                    }
                                    else
                                    {
                                        // The value that starts a new rack always lands in column
                                        // 1, so it goes through the same numeric conversion.
                                        j++;
                                        if (j < NumRack)
                                        {
                                            k = 0;
                                            int RNum = j + 1;
                                            dgw_RackData[k, j].Value = "Rack" + RNum.ToString();
                                            k++;
                                            val = Convert.ToDouble(Valore.Replace(".", currSeparator));
                                            Valore = Convert.ToString(val);
                                            dgw_RackData[k, j].Value = Valore;
                                            k++;
                                        }
                                        else
                                            break;
                                    }
                                }
                            }

                        }
                        Line = sr.ReadLine();
                    } 
                }
                sr.Close();
            }
            else
            {
                // Without the file, the grid keeps the single empty row from MenuCoCP_Shown. For
                // the cycle file NumC also stays zero, so Apply and OK write nothing. The message
                // is text 1040 followed by the file name.
                int indMsg;
                indMsg = 1040;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + Nomefile, MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, _Global.CurrentLanguage);
            }
        }

        //Chiusura con escape
        private void MenuCoCP_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even while a grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Rewrites the loader file from scratch, with only columns 0 to 6 per cycle and keys
        /// suffixed by the zero-based row index, for example qnt0 and seq0. Columns 7 to 10 are
        /// never written. Any exception is shown to the operator and reported as a false return value.
        /// </summary>
        public bool CreaFileCICLOLPerCoCP()
        {
            // Output goes to CoCPToLoaderDataFileName, not to the file the grid was read from, so
            // reopening the form reads CoCPLoaderMenuOutFileName again.
            string NomeFile = System.IO.Path.Combine(_Global.CoCPLoaderMenuOutPath, _Global.CoCPToLoaderDataFileName);

            bool ret = true;
            string err;
            try
            {
                // The file is deleted first, so the appending StreamWriter starts from an empty
                // file.
                if (File.Exists(NomeFile)) File.Delete(NomeFile);
                StreamWriter myFile = new StreamWriter(NomeFile, true, Encoding.ASCII);

                // The first line holds a format tag and the current local time, formatted by the
                // current culture.
                myFile.WriteLine("CLF1.00 " + DateTime.Now.ToString());
                myFile.WriteLine("");

                myFile.WriteLine("[CICLO]");
                myFile.WriteLine("cnt=" + NumC.ToString());

                // Values are written in column order 0 to 6. This is the same order in which
                // LeggiDatiDafile places the seven positional values of a cycle, ignoring their
                // keys.
                for (int i = 0; i < NumC; i++)
                {
                    myFile.WriteLine("nomi" + i.ToString() + "=" + dgw_LoaderCycles[0, i].Value.ToString());
                    myFile.WriteLine("host" + i.ToString() + "=" + dgw_LoaderCycles[1, i].Value.ToString());
                    myFile.WriteLine("C84C" + i.ToString() + "=" + dgw_LoaderCycles[2, i].Value.ToString());
                    myFile.WriteLine("cav" + i.ToString() + "=" + dgw_LoaderCycles[3, i].Value.ToString());
                    myFile.WriteLine("qnt" + i.ToString() + "=" + dgw_LoaderCycles[4, i].Value.ToString());
                    myFile.WriteLine("car" + i.ToString() + "=" + dgw_LoaderCycles[5, i].Value.ToString());
                    myFile.WriteLine("seq" + i.ToString() + "=" + dgw_LoaderCycles[6, i].Value.ToString());
                }
                myFile.Close();
            }
            catch (Exception e)
            {
                err = e.Message;
                ret = false;
                MessageBoxZALREVIA.Show(err, MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
            }
            return ret;
        }

        /// <summary>
        /// Validates an edited cycle cell. The text must be numeric, is rounded to a whole number
        /// and must not be negative; a rejected value is replaced by the text saved in InizValCell.
        /// Edits reach here from columns 1 and 9, which are not read-only in any row, and from
        /// columns 3 to 6 of the line's row.
        /// </summary>
        private void dgw_LoaderCycles_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int indMsg;
            if (e.ColumnIndex == 0)
                return;
            string Val = dgw_LoaderCycles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            if (!(UTILITY.IsNumeric(Val)) || (String.IsNullOrEmpty(Val)))
            {
                indMsg = 1002;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                dgw_LoaderCycles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = InizValCell;
            }
            else
            {
                // Math.Round with no mode rounds halves to even: 12.7 gives 13, 2.5 gives 2 and
                // 3.5 gives 4. The rounded number is stored as whole-number text.
                double val = Convert.ToDouble(Val.Replace(".", currSeparator));
                val = Math.Round(val, 0);
                if (Convert.ToInt32(val.ToString()) < 0)
                {
                    indMsg = 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(indMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                    dgw_LoaderCycles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = InizValCell;
                }
                else
                {
                    dgw_LoaderCycles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = val.ToString();
                    // The enabled Apply button is the pending-change flag that btn_ok_Click
                    // checks.
                    btn_apply.Enabled = true;
                }
            }
        }

        private void dgw_LoaderCycles_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A cell with no value leaves InizValCell as it was from the previous cell.
            if (dgw_LoaderCycles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                InizValCell = dgw_LoaderCycles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_apply_Click(object sender, EventArgs e)
        {
            // With no cycles nothing is written and the pending flag is simply cleared. A failed
            // write returns early, leaving Apply enabled so the change stays pending.
            if (NumC > 0)
                if (!CreaFileCICLOLPerCoCP()) return;
            btn_apply.Enabled = false;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // OK writes only when there are pending edits. The form then closes through the
            // button's DialogResult, unless the write failed.
            if (btn_apply.Enabled == true)
            {
                // Setting DialogResult to None cancels the close started by the button's OK
                // result, so the form stays open after the error message.
                if (NumC > 0)
                    if (!CreaFileCICLOLPerCoCP()) this.DialogResult = DialogResult.None;
            }
        }
    }
}

/*
 * Runs a cutting optimization for the checked sheets and pieces, using one of two engines chosen
 * by _Global.AbilitaFunzPriteno. With the pritenoOW1 engine, the click handler prepares its input,
 * calls Execute on the UI thread and loads the result XML into dgv_Result. Otherwise it works out
 * a number of attempts from the checked pieces and starts PrepareDataExecOptyGen on a worker
 * thread. That thread hands sheet and piece data to the _Global genetic routines, while a timer
 * follows its progress. The grid and combo handlers keep btn_Optimize in step with the sheet
 * selection, and PrepareData writes the three XML input files that the pritenoOW1 engine reads.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using Priteno.Interop.OW;

namespace VALLEREL
{
    public partial class OWOptim : Form
    {
        // =================================================================
        #region METODI DELLA CLASSE
        private void btn_Optimize_Click(object sender, EventArgs e)
        {
            // Abilita stays true unless the target file already exists and the user declines to
            // overwrite it; when it is false the handler does nothing. Stop decides, after a
            // pritenoOW1 run, whether save and preview get enabled.
            Boolean Abilita = true;
            Boolean Stop = true;
            Int32 ind = 1036; // Il file esiste, vuoi sovrascrivere

            // The full target path is the folder text joined with a backslash to the file name;
            // btn_Browse_Click fills the folder text with a trailing backslash already, so that
            // case yields a doubled separator.
            if (System.IO.File.Exists(txt_OptPath.Text + "\\" + txt_OptName.Text))
                Abilita = DLL_MessageDialog.MessageBoxZALREVIA.Show(
                   _Global.EstraiMsgDaDB(ind.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage)
                   , DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.Question, _Global.CurrentLanguage) == DialogResult.Yes;

            if (Abilita)
            {
                //imposta i parametri dell'ottimizzazione
                pritenoOW1.Name = txt_OptName.Text;

                // Disabilita tutto
                cb_OptMode.Enabled = false;
                // Every control that could start a second run or change its input is disabled for
                // the run; only btn_Abort becomes usable.
                cb_CutLevel.Enabled = false;
                btn_Optimize.Enabled = false;
                btn_Browse.Enabled = false;
                tsb_NewOpt.Enabled = false;
                tsb_Stock.Enabled = false;
                tsb_CuttingOrders.Enabled = false;
                dgv_SelectSheets.Enabled = false;
                btn_Abort.Enabled = true;
                // Pumps pending messages so the disabled state is painted before the long
                // synchronous work below.
                Application.DoEvents();

                DataSet newDS = null;
                ResultProgress.Value = 1;

                #region DEBUG
                // stopWatch is created only in debug mode, and every later use of it sits behind
                // the same DebugCiclo test.
                if (_Global.DebugCiclo == true)
                {
                    stopWatch = new Stopwatch();
                    stopWatch.Start();
                }
                #endregion

                this.Cursor = Cursors.WaitCursor;

                // PrepareDataFast runs synchronously here; the optimizer call itself happens
                // further down, inside the try block.
                if (_Global.AbilitaFunzPriteno == true)
                {
                    PrepareDataFast();  //UTILIZZO LA CHIAMATA ALL'OTTIMIZZATORE
                }
                else
                {
                    #region DEBUG
                    if (_Global.DebugCiclo == true)
                    {
                        stopWatch.Reset();
                        stopWatch.Start();
                    }
                    #endregion

                    //Tento di minimizzare l'uso della RAM per le ottimizzazioni
                    Int32 iNumTentativi = CalcolaNumTentativi();
                    // The bar gets one step per attempt plus one, and one more when there is a
                    // single attempt, so CalcolaNumTentativi returning 1 gives a Maximum of 3.
                    ResultProgress.Maximum = iNumTentativi + 1;
                    if (iNumTentativi == 1)
                        ResultProgress.Maximum = ResultProgress.Maximum + 1;
                    // The shared _Global counters are cleared before the worker starts, so the
                    // timer never reads values left over from an earlier run.
                    _Global.TentativoCorrente = 0;
                    _Global.PezziTotali = 0;
                    _Global.PezzoCorrente = 0;
                    _Global.lastreUtilizzate = 0;
                    t_OptygenProgrBar.Enabled = true;

                    // TentPrec, msecPrec, AbilPulsanti and AbortThread are state shared with the
                    // timer and the worker; AbortThread is set to true by PrepareDataExecOptyGen
                    // when no single sheet is selected.
                    TentPrec = -1;
                    msecPrec = 0;
                    AbilPulsanti = false;
                    AbortThread = false;
                    t_OptygenProgrBar.Start();

                    _Global.GeneticTerminato = false;
                    // Rotation of pieces is allowed only when the grained-glass box is unchecked;
                    // the cut level is the 1-based form of the combo index.
                    _Global.AbilRotazPezzo = !cb_VetroVenato.Checked;
                    _Global.MaxCutLevel = cb_CutLevel.SelectedIndex + 1;
                    // NumTentativiIniz keeps the configured attempt count before
                    // _Global.NumTentativi is replaced with the reduced value for this run.
                    NumTentativiIniz = _Global.NumTentativi;
                    _Global.NumTentativi = iNumTentativi;
                    // The genetic branch returns from the click at once; the disabled controls and
                    // the wait cursor are not restored anywhere in this method on this branch.
                    tOptyGen = new Thread(new ThreadStart(PrepareDataExecOptyGen));
                    tOptyGen.Priority = ThreadPriority.AboveNormal;
                    tOptyGen.Start();
                }

                // In debug mode this stops the watch started before PrepareDataFast, so the logged
                // time covers only the input preparation.
                if (_Global.AbilitaFunzPriteno == true)
                {
                    #region DEBUG
                    if (_Global.DebugCiclo == true)
                    {
                        stopWatch.Stop();
                        _Global.InserisciInMemoAllarmLog("Tempo per preparazione file XML : " + stopWatch.ElapsedMilliseconds + " ms");
                    }
                    #endregion

                    this.Cursor = Cursors.Default;
                }
                // Only the pritenoOW1 branch has any work inside the try, so an exception thrown
                // by the worker thread is not caught here.
                try
                {
                    if (_Global.AbilitaFunzPriteno == true)
                    {
                        // start optimization
                        newDS = null;
                        newDS = new DataSet();

                        this.Cursor = Cursors.AppStarting;
                        #region DEBUG
                        if (_Global.DebugCiclo == true)
                        {
                            stopWatch.Reset();
                            stopWatch.Start();
                        }
                        #endregion

                        // Execute returns false when the engine cannot place the order; the else
                        // branch handles that case.
                        if (pritenoOW1.Execute())
                        {
                            #region DEBUG
                            if (_Global.DebugCiclo == true)
                            {
                                stopWatch.Stop();
                                _Global.InserisciInMemoAllarmLog("Tempo per calcoli Ottimizzatore : " + stopWatch.ElapsedMilliseconds + " ms");
                            }
                            #endregion

                            // keyPresence records whether the last Execute succeeded: true here,
                            // false in the failure branch.
                            keyPresence = true;
                            this.Cursor = Cursors.Default;

                            //result
                            if (pritenoOW1.IsOptimized())
                            {
                                dgv_Result.AutoGenerateColumns = true;

                                // The result rows are read into a fresh DataSet, and the grid is
                                // bound to its ROW table.
                                newDS.ReadXml(pritenoOW1.ResultsXML);
                                dgv_Result.DataSource = newDS;
                                dgv_Result.DataMember = "ROW";

                                dgv_Result.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                                dgv_Result.AllowUserToAddRows = false;
                                dgv_Result.AllowUserToDeleteRows = false;
                                dgv_Result.ReadOnly = true;
                                // Cerca colonne visibili o meno
                                GestColVisualizzabili(4, dgv_Result);
                                // The comparison uses the current row after binding; Stop is
                                // cleared only when the two sheet counts differ as text.
                                if (dgv_Result["OptLastre1", dgv_Result.CurrentRow.Index].Value.ToString() != dgv_Result["OptLastre4", dgv_Result.CurrentRow.Index].Value.ToString())//Lastre attuali 1 con lastre deformate 4
                                    Stop = false;
                            }
                            else
                                Stop = false;
                        }
                        else
                        {
                            // On failure the user is warned and then sent back to the
                            // cutting-orders view through its own click handler, passing the same
                            // sender and arguments.
                            ind = 1084; // Il pezzo X non entra nell'ordine...
                            DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(ind.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage)
                                , DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.Warning, _Global.CurrentLanguage);

                            keyPresence = false;
                            tsb_CuttingOrders_Click(sender, e);
                            Stop = false;
                        }

                        // Save and preview are enabled only when Stop was cleared: a failed
                        // Execute, a result that is not optimized, or differing sheet counts;
                        // otherwise they keep their previous state.
                        if (Stop == false)
                        {
                            tsb_SaveOpt.Enabled = true;
                            tsb_Preview.Enabled = true;
                        }
                        // The navigation buttons come back and abort is turned off in every
                        // outcome of the pritenoOW1 branch, but the controls disabled above stay
                        // disabled here.
                        tsb_NewOpt.Enabled = true;
                        tsb_Stock.Enabled = true;
                        tsb_CuttingOrders.Enabled = true;
                        btn_Abort.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    string sEccezione = ex.Message;
                    // Any exception during the pritenoOW1 run stops the engine, shows the generic
                    // optimizer error 2006 and closes the whole form.
                    pritenoOW1.Abort();
                    ind = 2006; // Errore Ottimizzatore
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(ind.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage)
                        , DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.Error, _Global.CurrentLanguage);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Counts checked piece nodes under checked top-level nodes of tW_Prev and reduces
        /// _Global.NumTentativi by an amount that depends on that count: up to 20 by 2, 21 to 40 by
        /// 1, 41 to 60 by 2, 61 to 80 by 3, over 80 by 4. For example, with NumTentativi 10 and 50
        /// pieces the result is 8. The result never drops below 1, so NumTentativi 3 with 90 pieces
        /// gives 1.
        /// </summary>
        private int CalcolaNumTentativi()
        {
            int numPezzi = 0;
            int numTent = 0;

            // A checked child under an unchecked parent is not counted, and the same rule applies
            // when the pieces are sent to the optimizer.
            foreach (TreeNode node in tW_Prev.Nodes)
            {
                if (node.Checked)
                {
                    foreach (TreeNode order in node.Nodes)
                        if (order.Checked)
                            numPezzi++;
                }
            }
            if (numPezzi <= 20)
                numTent = _Global.NumTentativi - 2;
            else if (numPezzi > 80)
                numTent = _Global.NumTentativi - 4;
            else if (numPezzi > 20 && numPezzi <= 40)
                numTent = _Global.NumTentativi - 1;
            else if (numPezzi > 40 && numPezzi <= 60)
                numTent = _Global.NumTentativi - 2;
            else if (numPezzi > 60 && numPezzi <= 80)
                numTent = _Global.NumTentativi - 3;

            // The branches above cover every count, so numTent only falls below 1 when
            // NumTentativi is smaller than the amount taken off.
            if (numTent < 1)
                numTent = 1;
            return numTent;
        }
        // questo é il "main" della parte di ottykal per la preparazione delle info da passare all'ottyGen
        private void PrepareDataExecOptyGen()
        {
            // Runs on the worker thread started by btn_Optimize_Click. It scans the sheet grid,
            // and only when exactly one sheet row is checked does it send that sheet, the material
            // trims and limits, and every checked piece to the _Global genetic routines, then
            // start them. With zero or several checked rows it shows an error on the form's thread
            // and sets AbortThread.
            Double LarghMat = 0;
            Double AltezMat = 0;
            Int32 iDrillSize;
            Int32 iCounter = 0;
            Int32 iMaxTrav;
            Int16 giaceneDispDea = 0;
            Int16 Nfogli = 0;
            Boolean AbilRotazPezzo;
            string sPath;
            Double Lung = 0;
            Double Larg = 0;
            Int16 Qta = 0;
            string sDescr, sPreferenza, sRack;
            Int32 indMsgXDB;

            // When several rows are checked, LarghMat, AltezMat and Nfogli end up holding the last
            // checked row, but iCounter then rejects the run anyway.
            for (Int32 iRowInd = 0; iRowInd < dgv_SelectSheets.RowCount; iRowInd++)
            {
                if ((Boolean)((DataGridViewCheckBoxCell)dgv_SelectSheets[0, iRowInd]).FormattedValue == true)
                {
                    // The grid shows sizes in the unit selected by TIPO_VIS; ConvInMM turns the
                    // text into millimetres before it is parsed.
                    LarghMat = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),
                        dgv_SelectSheets.Rows[iRowInd].Cells["DimX"].Value.ToString()));
                    AltezMat = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),
                        dgv_SelectSheets.Rows[iRowInd].Cells["DimY"].Value.ToString()));
                    // With a TIPO_VIS other than 0 the sizes converted to millimetres are divided
                    // by Riduci, to the scale the pieces are stored in.
                    if (Convert.ToInt32(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != 0)
                    {
                        LarghMat = LarghMat / Riduci;
                        AltezMat = AltezMat / Riduci;
                    }

                    Nfogli = (Int16)UTILITY.ConvertiInInt32(dgv_SelectSheets.Rows[iRowInd].Cells["Qty"].Value.ToString());
                    // iCounter counts checked sheet rows and decides below between running and
                    // showing an error.
                    iCounter++;
                }
            }

            // Exactly one checked sheet is required; 0 and 2 or more fall through to the messages
            // at the end.
            if (iCounter == 1)
            {
                // The order's Material value is a 0-based index into the stock materials, and
                // XPath positions are 1-based, hence the +1 on both lookups.
                Int32 i = UTILITY.ConvertiInInt32(XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]")["Material"].InnerXml);
                XmlNode node = XMLStock.SelectSingleNode("//Material[" + (i + 1) + "]");
                // ottengo i rifili dell'ordine selezionato nella preview
                Double rifT, rifL, rifB, rifR;
                // The stored trims are divided by 10.0 to reach the scale the genetic routines
                // use, so a value of 125 becomes 12.5.
                rifT = UTILITY.ConvertiInDouble(node["RifilX1"].InnerText) / 10.0;
                rifL = UTILITY.ConvertiInDouble(node["RifilY1"].InnerText) / 10.0;
                rifB = UTILITY.ConvertiInDouble(node["RifilX2"].InnerText) / 10.0;
                rifR = UTILITY.ConvertiInDouble(node["RifilY2"].InnerText) / 10.0;

                // These use integer division, so fractions are dropped: 1255 becomes 125.
                iMaxTrav = UTILITY.ConvertiInInt32(node["MaxTravX"].InnerText) / 10;
                iDrillSize = UTILITY.ConvertiInInt32(node["MinDistance"].InnerText) / 10;
                giaceneDispDea = (Int16)UTILITY.ConvertiInInt32(node["NumeroCavalletto"].InnerText);
                AbilRotazPezzo = _Global.AbilRotazPezzo;
                Int32 iLivMaxTaglio = _Global.MaxCutLevel;

                //definizione percorso data del file di stampa
                sPath = OptimizationDir + @"\" + @"temp";

                // The temp folder is deleted with all its contents and recreated, so nothing from
                // an earlier run is left in it.
                if (Directory.Exists(sPath))
                {
                    Directory.Delete(sPath, true);
                }
                Directory.CreateDirectory(sPath);
                // The extension is removed at the last dot, so plan.R01 gives the base name plan,
                // and a name without a dot is used as it is.
                if (txt_OptName.Text.Contains("."))
                    sPath = sPath + @"\" + txt_OptName.Text.Substring(0, txt_OptName.Text.LastIndexOf("."));
                else
                    sPath = sPath + @"\" + txt_OptName.Text;
                // The trims are passed in the order top, bottom, left, right, which differs from
                // the order they were read in.
                _Global.DatiLastraOptyGen(LarghMat, AltezMat, rifT, rifB, rifL, rifR, iMaxTrav, iDrillSize, giaceneDispDea, Nfogli, AbilRotazPezzo, sPath, iLivMaxTaglio);

                // Only checked pieces under checked orders are added, the same rule
                // CalcolaNumTentativi uses to count them.
                foreach (TreeNode node1 in tW_Prev.Nodes)// scrivo i dati del ordine di taglio
                {
                    // The index of each order node is kept in a local, so currNode still holds
                    // the selected order after the loop.
                    Int32 iOrd = node1.Index;
                    if (node1.Checked)
                    {
                        foreach (TreeNode piece in node1.Nodes)
                        {
                            // The piece is found by its position: the tree index of the order and
                            // of the piece, each plus 1, so the tree must match the document order
                            // of XMLOrders.
                            XmlNode orderNode = XMLOrders.SelectSingleNode("//Order[" + (iOrd + 1) + "]/Pieces/Piece[" + (piece.Index + 1) + "]");
                            if (piece.Checked)
                            {
                                // Piece sizes are stored at ten times the scale, like the material
                                // values, so they are divided by 10.0 here too.
                                Lung = UTILITY.ConvertiInDouble(orderNode["DimX"].InnerText) / 10.0;
                                Larg = UTILITY.ConvertiInDouble(orderNode["DimY"].InnerText) / 10.0;
                                Qta = (Int16)UTILITY.ConvertiInInt32(orderNode["Qty"].InnerText);
                                sDescr = orderNode["Descr"].InnerText;
                                sPreferenza = orderNode["ShapeName"].InnerText;
                                // Leaves sPreferenza as an empty string whenever InnerText gives
                                // nothing.
                                if (String.IsNullOrEmpty(sPreferenza)) sPreferenza = "";
                                sRack = orderNode["Rack"].InnerText;
                                _Global.AggiungiDatiOrdineOptyGen(Lung, Larg, Qta, sDescr, sPreferenza, sRack);
                            }
                        }
                    }
                }
                // Starts the genetic optimization once the sheet and every piece are registered;
                // the return skips the selection error below.
                _Global.EseguiOptyGen();
                return;
            }

            // 1165 asks to select a sheet when none is checked; 1087 asks for a single sheet when
            // more are checked.
            if (iCounter == 0)
                indMsgXDB = 1165; // Selezionare una lastra
            else
                indMsgXDB = 1087; // Selezionare una sola lastra
            // Shown on the form's own thread; the worker waits until it is closed.
            Invoke((MethodInvoker)delegate { DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(indMsgXDB.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage)
                    , DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.Error, _Global.CurrentLanguage); });
            // The flag tells the UI side that the genetic run never started.
            AbortThread = true;
        }

        /// <summary>
        /// Stops whichever engine is active, chosen by the same AbilitaFunzPriteno flag that chose
        /// it in btn_Optimize_Click.
        /// </summary>
        private void btn_Abort_Click(object sender, EventArgs e)
        {
            if (_Global.AbilitaFunzPriteno == true)
                pritenoOW1.Abort();
            else
                _Global.FermaGenetico();
        }

        /// <summary>
        /// Lets the user pick the output file, starting in the engine's current CNC folder and
        /// showing only R01 files.
        /// </summary>
        private void btn_Browse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = pritenoOW1.CncFolder;
            dlg.Filter = "R01 files (*.R01)|*.R01";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                //dlg.FileName is the name of the file to save
                pritenoOW1.CncFolder = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf(@"\")) + @"\";
                // The chosen path is split at its last backslash: the folder part keeps its
                // trailing backslash, and the rest becomes the name. For example, a path ending in
                // \out\plan.R01 gives a folder ending in \out\ and the name plan.R01.
                pritenoOW1.Name = dlg.FileName.Substring(dlg.FileName.LastIndexOf(@"\") + 1);
                txt_OptName.Text = pritenoOW1.Name;
                txt_OptPath.Text = pritenoOW1.CncFolder;
            }
        }

        /// <summary>
        /// Engine progress event: the reported value is clamped to the bar's range and then added
        /// to the current position through Increment, not assigned.
        /// </summary>
        private void pritenoOW1_ShowProgress(object sender, PritenoOW.OWProgressEventArgs e)
        {
            Int32 Valore = Convert.ToInt32(e.Val);
            if (Valore > ResultProgress.Maximum)
                Valore = ResultProgress.Maximum;
            if (Valore < ResultProgress.Minimum)
                Valore = ResultProgress.Minimum;
            ResultProgress.Increment(Valore);
        }

        //visualizza messaggio di avanzamento ottimizzazione
        private void pritenoOW1_ShowResults(object sender, PritenoOW.OWProgressEventArgs e)
        {
            // Only event Id 4936 is handled: the bar goes back to its minimum and the message
            // label shows the text in e.Val; every other Id is ignored.
            Int32 Tipo = Convert.ToInt32(e.Id);
            if (Convert.ToInt32(e.Id) == 4936)
            {
                this.ResultProgress.Value = this.ResultProgress.Minimum;
                MsgOptPlanL.Text = e.Val;
                MsgOptPlanL.Refresh();
            }
        }

        // ABILITA O DISABILITA IL PULSANTE DI CALCOLO:
        /// ANCHE I PULSANTI STANDARD DEVONO ABILITARE IL CALCOLO
        private void dgv_SelectSheets_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox edit as soon as it is made, so CellValueChanged fires on the
            // click rather than when the cell loses focus.
            if (dgv_SelectSheets.IsCurrentCellDirty)
                dgv_SelectSheets.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Only the checkbox column 0 matters. With pritenoOW1, any number of sheets may be
        /// checked, and optimize is enabled while at least one is. In genetic mode, checking a row
        /// unchecks all others and enables optimize, and unchecking disables it.
        /// </summary>
        private void dgv_SelectSheets_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            Boolean Sel;
            Int32 i;
            // Caso di forzatura al clic su ottimizza
            if (e.ColumnIndex == 0)
            {
                if (_Global.AbilitaFunzPriteno == true)
                {
                    Sel = false;
                    // Sel ends true at the first checked row and stays false when no row is
                    // checked, or when the grid has no rows.
                    for (i = 0; i < dgv_SelectSheets.RowCount; i++)
                    {
                        if ((Sel = (Boolean)((DataGridViewCheckBoxCell)dgv_SelectSheets[0, i]).FormattedValue) == true)
                            break;
                    }
                    btn_Optimize.Enabled = Sel;
                }
                else
                {
                    // oppure caso di solo cambio di stato di un checkbox
                    if ((Boolean)((DataGridViewCheckBoxCell)dgv_SelectSheets[e.ColumnIndex, e.RowIndex]).FormattedValue == true)
                    {
                        // Each row set to false here raises this handler again with a false value,
                        // which disables the button. The assignment after the loop runs last, so
                        // the button stays enabled.
                        for (i = 0; i < dgv_SelectSheets.RowCount; i++)
                        {
                            if ((Boolean)((DataGridViewCheckBoxCell)dgv_SelectSheets[0, i]).FormattedValue == true && i != e.RowIndex)
                                dgv_SelectSheets[0, i].Value = false;
                        }
                        btn_Optimize.Enabled = true;
                    }
                    else
                        btn_Optimize.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Tells the engine which solution the selected result row stands for, read as a base-10
        /// number from the NAlg column, or -1 when no row is current.
        /// </summary>
        private void dgv_Result_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv_Result.CurrentRow != null)
                pritenoOW1.SolutionIndex = Convert.ToInt32(dgv_Result.CurrentRow.Cells["NAlg"].FormattedValue.ToString(), 10);
            else
                pritenoOW1.SolutionIndex = -1;
        }

        /// <summary>
        /// Returns the form to its state before a run: input controls usable again, the result grid
        /// unbound, save and preview off, and the progress message cleared.
        /// </summary>
        private void RefreshOptimization()
        {
            cb_CutLevel.Enabled = true;
            cb_OptMode.Enabled = true;
            btn_Optimize.Enabled = true;
            btn_Browse.Enabled = true;
            // Value 1 matches the starting value that btn_Optimize_Click sets.
            this.ResultProgress.Value = 1;
            dgv_Result.DataSource = null;
            dgv_SelectSheets.Enabled = true;
            tsb_SaveOpt.Enabled = false;
            tsb_Preview.Enabled = false;
            MsgOptPlanL.Text = "";
        }

        private void loadOptimizationType()
        {
            cb_OptMode.Items.Clear();
            // Fills the mode combo with the names of the TAlgsOW values in the order GetValues
            // returns them, then restores the earlier selection by index.
            foreach (int val in Enum.GetValues(typeof(OW_Interface.TAlgsOW)))
            {
                cb_OptMode.Items.Add(Enum.GetName(typeof(OW_Interface.TAlgsOW), val));
            }
            cb_OptMode.SelectedIndex = PrevSelectedIndex;
        }

        /// <summary>
        /// Writes the three input files the pritenoOW1 engine reads: the parameters as a serialized
        /// OptimizationS holding one Optimization, the checked stock sheets, and the checked
        /// pieces. Material values go in as stored, without the division by 10 used in the genetic
        /// path. The material is the one of the order at currNode.
        /// </summary>
        private void PrepareData()
        {
            // create zalreviaOptimization (optimization descriptor)
            // create zalreviaSheets (requested quantity for each sheet)
            // create zalreviaPieces (pieces descriptor to cut)

            // Create the zalreviaOptimization
            Int32 i = UTILITY.ConvertiInInt32(XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]")["Material"].InnerXml);
            XmlNode nodeMat = XMLStock.SelectSingleNode("//Material[" + (i + 1) + "]");
            Optimization zalreviaOpt = new Optimization();
            zalreviaOpt.LINK = (Int64)0;                                     //Posizione nella lista dei compiti da eseguire (0=da eseguire)
            zalreviaOpt.NODETYPE = 2;                                        //Tipo di nodo nel DB

            zalreviaOpt.Name = pritenoOW1.Name;                               //Nome del lavoro
            // The combo index is turned into a 1-based cut level, so index 0 gives level 1.
            zalreviaOpt.MaxCutLevel = cb_CutLevel.SelectedIndex + 1;         //Livello max di taglio:    1 Incidenza unica
            //2 Doppia incidenza                                       //                          3 Incidenza tripla
            zalreviaOpt.DM = UTILITY.ConvertiInInt32(nodeMat["MinDistance"].InnerText);
            zalreviaOpt.MaxTravX = UTILITY.ConvertiInInt32(nodeMat["MaxTravX"].InnerText);
            zalreviaOpt.MaxTravY = UTILITY.ConvertiInInt32(nodeMat["MaxTravY"].InnerText);
            zalreviaOpt.TypeOptimization = 0;

            zalreviaOpt.RX1 = UTILITY.ConvertiInInt32(nodeMat["RifilX1"].InnerText);
            zalreviaOpt.RY1 = UTILITY.ConvertiInInt32(nodeMat["RifilY1"].InnerText);
            zalreviaOpt.RX2 = UTILITY.ConvertiInInt32(nodeMat["RifilX2"].InnerText);
            zalreviaOpt.RY2 = UTILITY.ConvertiInInt32(nodeMat["RifilY2"].InnerText);
            zalreviaOpt.MaterialName = nodeMat["MaterialName"].InnerText;
            zalreviaOpt.MaterialType = UTILITY.ConvertiInInt32(nodeMat["MaterialType"].InnerText);

            zalreviaOpt.FLAGNMAXFORMATI = 0; // Non utilizzato in OW
            zalreviaOpt.FLAGOTTCAVALLETTI = 0; // Non utilizzato in OW
            zalreviaOpt.FLAGPREFERENZA = 0; // Non utilizzato in OW
            zalreviaOpt.FLAGPRIORITA = 0; // Non utilizzato in OW
            zalreviaOpt.FLAGUSAPSTANDARD = 0; // Non utilizzato in OW
            zalreviaOpt.FLAGRAGGRUPPA = 0; // Non utilizzato in OW

            zalreviaOpt.PathOutputOttimizzazione = pritenoOW1.CncFolder   ;   //Path per i file ECS e OPT per l'ottimizzatore Easytron
            // NALG is -1 because no solution has been picked yet; dgv_Result_SelectionChanged
            // chooses one later through SolutionIndex.
            zalreviaOpt.NALG = -1;


            // Create optimization
            OptimizationS zalreviaOptimization = new OptimizationS();
            zalreviaOptimization.Optimizations = new Optimization[] { zalreviaOpt };

            // Create stock document
            string xml = "";
            xml += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
            xml += "<RootSheets  xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">";
            xml += "<Sheets></Sheets></RootSheets>";
            // The sheets document starts as an empty Sheets list in a RootSheets root, and checked
            // rows are appended to it.
            XmlDataDocument zalreviaSheetsDoc = new XmlDataDocument();
            zalreviaSheetsDoc.LoadXml(xml);
            XmlNode matNode;
            // Grid row j is matched to Sheet[j+1] of the chosen material, so the grid rows must
            // follow that material's sheet order.
            for (Int32 j = 0; j < dgv_SelectSheets.RowCount; ++j)
            {
                if ((Boolean)((DataGridViewCheckBoxCell)dgv_SelectSheets[0, j]).FormattedValue == true)
                {
                    // A new wrapper element is built for each row; the cloned Sheet is then copied
                    // into the sheets document through ImportNode, because nodes cannot move
                    // between documents directly.
                    matNode = XMLStock.CreateNode(XmlNodeType.Element, "Sheet", null);
                    matNode.AppendChild(XMLStock.SelectSingleNode("//Material[" + (i + 1) + "]//Sheet[" + (j + 1) + "]").Clone());
                    zalreviaSheetsDoc.SelectSingleNode("//Sheets[last()]").AppendChild(zalreviaSheetsDoc.ImportNode(matNode.SelectSingleNode("//Sheet"), true));
                }
            }

            // Create pieces document
            xml = "";
            xml += "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
            xml += "<RootPieces  xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">";
            xml += "<Pieces></Pieces></RootPieces>";
            XmlDataDocument zalreviaPiecesDoc = new XmlDataDocument();
            zalreviaPiecesDoc.LoadXml(xml);
            // One Pieces wrapper collects every cloned piece for the run, and n counts the clones
            // appended so far.
            matNode = XMLOrders.CreateNode(XmlNodeType.Element, "Pieces", null);
            // The break after the first checked order means only that order's pieces are written,
            // unlike the genetic path, which takes every checked order.
            foreach (TreeNode node in tW_Prev.Nodes)
            {
                if (node.Checked)
                {
                    Int32 iOrd = node.Index;
                    Int32 n = 0;
                    foreach (TreeNode piece in node.Nodes)
                    {
                        if (piece.Checked)
                        {
                            matNode.AppendChild(XMLOrders.SelectSingleNode("//Order[" + (iOrd + 1) + "]/Pieces/Piece[" + (piece.Index + 1) + "]").Clone());
                            ++n;
                            // n is used as the 1-based position of the clone just appended, and
                            // that piece is imported into the pieces document.
                            zalreviaPiecesDoc.SelectSingleNode("//RootPieces//Pieces[last()]").AppendChild(zalreviaPiecesDoc.ImportNode(matNode.SelectSingleNode("//Piece[" + (n) + "]"), true));
                            // MaterialName is overwritten with each checked piece's Customer, so
                            // the last checked piece sets the value that gets serialized.
                            zalreviaOpt.MaterialName = XMLOrders.SelectSingleNode("//Order[" + (iOrd + 1) + "]/Pieces/Piece[" + (piece.Index + 1) + "]")["Customer"].InnerText;
                        }
                    }
                    break;
                }
            }

            // Serialize optimization on the file
            XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(OptimizationS));
            // Each target file has its read-only attribute cleared before it is written over.
            System.IO.FileInfo xmlFile = new System.IO.FileInfo(pritenoOW1.ParamsFileInputXML);
            xmlFile.IsReadOnly = false;
            // The writer is closed after serializing so the file is flushed before the engine
            // reads it.
            System.IO.TextWriter writer = new System.IO.StreamWriter(pritenoOW1.ParamsFileInputXML);
            serializer.Serialize(writer, zalreviaOptimization);
            writer.Close();

            // Store stock document on the file
            xmlFile = new System.IO.FileInfo(pritenoOW1.SheetsFileInputXML);
            // Like the parameter file, the sheets file is made writable before Save writes the
            // document over it.
            xmlFile.IsReadOnly = false;
            zalreviaSheetsDoc.Save(pritenoOW1.SheetsFileInputXML);

            // Store pieces document on the file
            xmlFile = new System.IO.FileInfo(pritenoOW1.PiecesFileInputXML);
            // The pieces file is made writable before Save writes it.
            xmlFile.IsReadOnly = false;
            zalreviaPiecesDoc.Save(pritenoOW1.PiecesFileInputXML);
        }

        #endregion
    }
}

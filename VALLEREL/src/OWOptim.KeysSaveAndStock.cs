/*
 * Handles the optimisation form's keyboard and toolbar events, and keeps sheet stock in step with
 * a saved solution. Details_KeyDown turns the shape-name box into a small command line. Typing
 * "s", "p" or "P<name>" opens a shape dialog, and a leading "*" confirms the piece at once.
 * tsb_SaveOpt_Click saves the solution picked in dgv_Result. When _Global.AbilitaGestMag is set,
 * it first calls AggiornaGiac to lower sheet quantities and afterwards calls
 * tsb_CuttingOrders_Click. The flags _Global.AbilitaFunzPriteno and _Global.VersioneDemo choose
 * the branch in most handlers. pritenoOW1 is shared by the save, stock and algorithm-selection
 * code.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Collections;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using DLL_DrawSheet;
using Priteno.Interop.OW;
using ShapePreview;
using PRITENO_SAGOME;

namespace VALLEREL
{
    public partial class OWOptim : Form
    {
        #region EVENTI
        /// <summary>
        /// Shared key handler for the piece detail boxes. Its steps run in a set order. First,
        /// Return moves focus from X to Y and from Y to quantity. Next, the "*" shortcut is
        /// checked. Last, the shape-name commands run. Each step returns early, so a single Return
        /// never reaches more than one of them.
        /// </summary>
        private void Details_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt;
            string shapeFileName;
            int idmsg;
            int idBotRetCode;
            PreviewDat prevDat;
            int RetCode;

            // The cast fails for any sender that is not a TextBox, and the handler then returns
            // without acting.
            try
            {
                txt = (TextBox)sender;
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                return;
            }

            // Focus moves on and the text is selected, so the next value typed replaces the old
            // one. The return stops this Return from also firing the confirm step below.
            if (e.KeyCode == Keys.Return)
            {
                if (txt.Name == "txt_XDim_Piece")
                {
                    txt_YDim_Piece.Focus();
                    txt_YDim_Piece.SelectAll();
                    return;
                }
                else if (txt.Name == "txt_YDim_Piece")
                {
                    txt_Quantity_Piece.Focus();
                    txt_Quantity_Piece.SelectAll();
                    return;
                }
            }

            // The shortcut only runs while confirm is enabled and the box is not the bare "p" or
            // "s" command.
            if (e.KeyCode == Keys.Return && tsb_Confirm.Enabled)
            {
                if (txt_ShapeName_Piece.Text.ToLower() != "p" && txt_ShapeName_Piece.Text.ToLower() != "s")
                {
                    // A leading star strips itself, lowercases the rest and confirms the piece in
                    // one key press. For example, "*AB12" becomes "ab12" and then
                    // tsb_Confirm_Click runs. A lone "*" leaves an empty name before confirming.
                    if (txt_ShapeName_Piece.Text.Length > 0 && txt_ShapeName_Piece.Text[0] == '*')
                    {
                        txt_ShapeName_Piece.Text = txt_ShapeName_Piece.Text.Substring(1, txt_ShapeName_Piece.Text.Length - 1).ToLower();
                        tsb_Confirm_Click(sender, new EventArgs());
                        return;
                    }
                }
            }

            // Return in the shape-name box reads its text as a command. "s" opens PreviewDat and
            // "p" opens shape creation. Any other text starting with P or p opens creation with
            // the rest as a preset name.
            if (txt.Name == "txt_ShapeName_Piece" && e.KeyCode == Keys.Return)
            {
                shapeFileName = txt_ShapeName_Piece.Text;
                // The empty check protects the Text[0] reads in the default branch below.
                if (shapeFileName != "" && e.KeyCode != Keys.Back)
                {
                    switch (shapeFileName.ToLower())
                    {
                        case "s":
                            idmsg = 1061;
                            idBotRetCode = 1106;
                            // Both piece sizes are converted from the display unit in TIPO_VIS to
                            // millimetres before they are passed. TIPO_VIS is also cast to the
                            // preview's own unit enum.
                            prevDat = new PreviewDat(UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters),
                                                     UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_XDim_Piece.Text)),
                                                     UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_YDim_Piece.Text)),
                                                     (ShapePreview.Enums.MEASURE_UNIT_ENUM)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),
                                                     _Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), false, _Global.VersioneDemo,
                                                     _Global.EstraiMsgDaDB(idBotRetCode.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                     false, _Global.CurrentLanguage);

                            idmsg = 1152;
                            prevDat.InfoVideata = _Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                            // GestIns stays true only while the dialog is open and is reset to
                            // false after it closes. ShapesInOpt starts as an empty list.
                            prevDat.GestIns = true;
                            prevDat.ShapesInOpt = new ArrayList();
                            idmsg = 1088;
                            prevDat.MsgSagNONCanc = _Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                            try
                            {
                                if (prevDat.ShowDialog() == DialogResult.Yes)
                                {
                                    // A chosen name is rejected if it is longer than
                                    // _Global.LungNomeSag or equal to "s" or "p". Typing either
                                    // letter in this box opens a dialog instead of naming a shape.
                                    // Rejected, cancelled or failed choices all leave
                                    // shapeFileName empty.
                                    if (prevDat.shapeName.Length > _Global.LungNomeSag || prevDat.shapeName.ToLower() == "s" || prevDat.shapeName.ToLower() == "p")
                                    {
                                        idmsg = 1122;
                                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                        shapeFileName = "";
                                    }
                                    else
                                    {
                                        shapeFileName = prevDat.shapeName;
                                    }
                                }
                                else
                                {
                                    shapeFileName = "";
                                }
                                prevDat.GestIns = false;
                            }
                            catch (Exception ex)
                            {
                                string str = ex.Message;
                                idmsg = 1015;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                                shapeFileName = "";
                            }
                            // With the engine enabled, the chosen file pathDat\<name>.dat goes to
                            // ConvertDatToSag with argument 1, and the converter is deactivated
                            // afterwards. For example, name "ab12" gives pathDat\ab12.dat.
                            if (_Global.AbilitaFunzPriteno)
                            {
                                Priteno.Interop.GW.PritenoGW gwoptm = new Priteno.Interop.GW.PritenoGW();
                                RetCode = gwoptm.ConvertDatToSag(UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters) + "\\" + shapeFileName + ".dat",
                                                                 1);
                                gwoptm.Active = false;
                            }
                            // The box gets the chosen name, or an empty string, so cancelling also
                            // clears the "s" that was typed.
                            this.txt_ShapeName_Piece.Text = shapeFileName;
                            break;
                        case "p":
                            // The "p" command. With the engine enabled, the GWShapes dialog opens
                            // in insert mode. Otherwise the shape comes from
                            // _Global.PopUpBeldevan.
                            if (_Global.AbilitaFunzPriteno)
                            {
                                _GWShapes = new GWShapes(_Global);
                                shapeFileName = "";
                                // Creation needs the nameOpt parameter. Without it, info message
                                // 1096 is shown and the box keeps "p".
                                if (UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters) != "")
                                {
                                    double length = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_XDim_Piece.Text));
                                    double height = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_YDim_Piece.Text));
                                    // A zero height, from an empty or zero Y field, falls back to
                                    // _Global.datiT.d_YPrim. That is the same Y value AggiornaGiac
                                    // compares with sheet heights.
                                    if (height == 0)
                                        height = _Global.datiT.d_YPrim;
                                    string defaultdir = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters);
                                    try
                                    {
                                        shapeFileName = "";
                                        _Global.KEY_PRITENO = _GWShapes.checkKey();
                                        if (_Global.KEY_PRITENO)
                                        {
                                            _GWShapes.SetInsertMode(defaultdir, length, height);
                                            if (_GWShapes.ShowDialog() == DialogResult.Yes)
                                            {
                                                if (_GWShapes.nomeSagomaIns != null)
                                                    shapeFileName = _GWShapes.nomeSagomaIns;
                                            }
                                        }
                                        // This runs even when the dialog is cancelled or
                                        // nomeSagomaIns is null, so the box ends up empty in those
                                        // cases.
                                        txt_ShapeName_Piece.Text = shapeFileName;
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBoxZALREVIA.Show(ex.Message, MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                    }
                                }
                                else
                                {
                                    idmsg = 1096;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                   MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                                }
                            }
                            else
                            {
                                // PopUpBeldevan returns a path, which is cut to the bare file name
                                // without extension. For example, "D:\sag\abc.sag" becomes "abc".
                                // A returned path with no "." makes Substring throw, and the catch
                                // below shows the exception text.
                                try
                                {
                                    shapeFileName = "";
                                    double length = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_XDim_Piece.Text));
                                    double height = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_YDim_Piece.Text));
                                    string retPathSag = _Global.PopUpBeldevan("", length, height);
                                    // An empty return leaves the box holding "p".
                                    if (!string.IsNullOrEmpty(retPathSag))
                                    {
                                        retPathSag = retPathSag.Substring(retPathSag.LastIndexOf("\\") + 1);
                                        retPathSag = retPathSag.Substring(0, retPathSag.IndexOf("."));
                                        if (!string.IsNullOrEmpty(retPathSag))
                                        {
                                            shapeFileName = retPathSag;
                                            txt_ShapeName_Piece.Text = shapeFileName;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBoxZALREVIA.Show(ex.Message, MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                }
                            }
                            break;

                        // Text other than the two commands. Only names starting with P or p do
                        // anything here, except that without the engine any other name shows error
                        // 1032.
                        default:
                            if (_Global.AbilitaFunzPriteno)
                            {
                                // Text[0] is safe because the name was checked to be non-empty
                                // before the switch.
                                if (txt_ShapeName_Piece.Text[0] == 'P' || txt_ShapeName_Piece.Text[0] == 'p')
                                {
                                    _GWShapes = new GWShapes(_Global);
                                    shapeFileName = "";
                                    if (UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters) != "")
                                    {
                                        double length = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_XDim_Piece.Text));
                                        double height = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_YDim_Piece.Text));
                                        if (height == 0)
                                            height = _Global.datiT.d_YPrim;
                                        string defaultdir = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters);
                                        try
                                        {
                                            shapeFileName = "";
                                            _Global.KEY_PRITENO = _GWShapes.checkKey();
                                            if (_Global.KEY_PRITENO)
                                            {
                                                // The text after the leading P is passed as the
                                                // preset name. For example, "P104" passes "104".
                                                _GWShapes.SetInsertMode(defaultdir, length, height, txt_ShapeName_Piece.Text.Substring(1, txt_ShapeName_Piece.Text.Length - 1));
                                                if ((_GWShapes.ShowDialog() == DialogResult.Yes))
                                                {
                                                    if (_GWShapes.nomeSagomaIns != null)
                                                        shapeFileName = _GWShapes.nomeSagomaIns;
                                                }
                                            }
                                            txt_ShapeName_Piece.Text = shapeFileName;
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBoxZALREVIA.Show(ex.Message, MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                        }
                                    }
                                    else
                                    {
                                        idmsg = 1096;
                                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                           MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                                    }
                                }
                            }
                            else
                            {
                                if (txt_ShapeName_Piece.Text[0] == 'P' || txt_ShapeName_Piece.Text[0] == 'p')
                                {
                                    double length = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_XDim_Piece.Text));
                                    double height = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), this.txt_YDim_Piece.Text));
                                    // Without the engine, the text after P is lowercased and
                                    // passed to PopUpBeldevan. For example, "PAbc" passes "abc".
                                    // The returned path is then cut down the same way as in the
                                    // "p" case.
                                    string retPathSag = _Global.PopUpBeldevan(txt_ShapeName_Piece.Text.Substring(1, txt_ShapeName_Piece.Text.Length - 1).ToLower(), length, height);
                                    if (!string.IsNullOrEmpty(retPathSag))
                                    {
                                        retPathSag = retPathSag.Substring(retPathSag.LastIndexOf("\\") + 1);
                                        retPathSag = retPathSag.Substring(0, retPathSag.IndexOf("."));
                                        if (!string.IsNullOrEmpty(retPathSag))
                                        {
                                            shapeFileName = retPathSag;
                                            txt_ShapeName_Piece.Text = shapeFileName;
                                        }
                                    }
                                }
                                else
                                {
                                    // Without the Priteno engine, a name that is not a command and
                                    // does not start with P is rejected with an error.
                                    idmsg = 1032;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                       MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills e.Mes with localized text for messages raised by the optimiser, chosen by
        /// e.Section and e.Tag. Sections other than the three handled leave e.Mes untouched. The
        /// method returns false in every case.
        /// </summary>
        private bool pritenoMSG1_OnTranslate(object sender, Priteno.Interop.MSG_Interface.MSGTranslateArgs e)
        {
            //In questo evento viene gestita la lingua con cui vengono visualizzati i messaggi di errore o avvertimenti.


            int idmsg;
            string Section = "";
            string Tag = "";
            int msgid = 0;
            Section = e.Section;
            Tag = e.Tag;
            msgid = e.Id;

            // Every ERROR-section message, whatever its tag, is shown as the single database
            // message 1084.
            if (e.Section == "ERROR")
            {
                idmsg = 1084;
                e.Mes = _Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            }
            else if (e.Section == "Messaggi")
            {
                bool trovato = false;
                // count is the position of e.Tag in _Global.MSG_PRITENO, so the database id depends
                // on the list order: the tag at index 3 reads message 2003. Reordering or
                // inserting entries in MSG_PRITENO shifts every later translation.
                int count = 0;
                // A linear search by exact, case-sensitive match. The loop stops at the first
                // equal entry, so with duplicate tags the earliest position wins.
                foreach (string STRING in _Global.MSG_PRITENO)
                {
                    if (e.Tag == STRING)
                    {
                        trovato = true;
                        break;
                    }
                    count++;
                }
                // An unknown tag falls back to an English text naming the section and tag, so the
                // message is still shown.
                if (trovato)
                {
                    idmsg = 2000 + count;
                    e.Mes = _Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                }
                else
                    e.Mes = "Message not in the Database: Sec. " + e.Section + " - Tag " + e.Tag;
            }
            else if (e.Section == "EWOptimizeDM")
            {
                // EWOptimizeDM messages are never looked up and always get the fallback text.
                e.Mes = "Message not in the Database: Sec. " + e.Section + " - Tag " + e.Tag;
            }

            return false;
        }

        /// <summary>
        /// Ctrl+Shift+F2 captures and saves the form through _Global.CatturaSalvaVideata. Escape
        /// closes the form only when no modifier is held, so Shift+Escape, for example, does
        /// nothing.
        /// </summary>
        private void OWOptim_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
            }
            else if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        private void tsb_Optimize_Click(object sender, EventArgs e)
        {

            // If order edits are still waiting for confirmation, they are confirmed first with
            // ConfirmOrders(false). On failure the orders panel is shown again and optimisation
            // does not start.
            if (tsb_Confirm.Enabled)
            {
                if (!ConfirmOrders(false))
                {
                    gestionePanel(STATE_VIEW.ORDERS_CLICK);
                    return;
                }
            }

            gestionePanel(STATE_VIEW.OPTIMIZE_CLICK);

            btn_Optimize.Focus();

        }

        /// <summary>
        /// Saves the solution selected in dgv_Result. The demo version only shows warning 1106.
        /// After a successful save the save button is disabled, and with stock management on, the
        /// cutting-orders view follows.
        /// </summary>
        private void tsb_SaveOpt_Click(object sender, EventArgs e)
        {
            int idmsg;

            if (!_Global.VersioneDemo)
            {
                if (_Global.AbilitaFunzPriteno)
                {
                    // AggiornaGiac runs before the wait cursor is set, so the stock update happens
                    // under the normal cursor. AggiornaGiac also calls SaveSolution itself.
                    if (_Global.AbilitaGestMag)
                        AggiornaGiac();
                    this.Cursor = Cursors.WaitCursor;

                    // The NAlg column holds the solution index as decimal text, which is parsed in
                    // base 10 and passed to the engine before saving.
                    pritenoOW1.SolutionIndex = Convert.ToInt32(dgv_Result.CurrentRow.Cells["NAlg"].FormattedValue.ToString(), 10);
                    pritenoOW1.SaveSolution();

                    idmsg = 1076;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                           MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                    this.Cursor = Cursors.Default;
                    tsb_SaveOpt.Enabled = false;
                    if (_Global.AbilitaGestMag)
                        tsb_CuttingOrders_Click(sender, e);
                }
                else
                {
                    if (_Global.AbilitaGestMag)
                        AggiornaGiac();
                    this.Cursor = Cursors.WaitCursor;
                    string OptName;
                    // The extension after the last dot is replaced with ".opt". For example,
                    // "job.v2.xyz" becomes "job.v2.opt", and "job" becomes "job.opt".
                    if (txt_OptName.Text.Contains("."))
                        OptName = txt_OptName.Text.Substring(0, txt_OptName.Text.LastIndexOf(".")) + ".opt";
                    else
                        OptName = txt_OptName.Text + ".opt";
                    string temppath = OptimizationDir + "\\temp\\" + OptName;
                    string path = OptimizationDir + "\\" + OptName;
                    // The optimisation written to OptimizationDir\temp is copied over any file of
                    // the same name in OptimizationDir.
                    File.Copy(temppath, path, true);
                    idmsg = 1076;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                           MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                    this.Cursor = Cursors.Default;
                    tsb_SaveOpt.Enabled = false;
                    if (_Global.AbilitaGestMag)
                        tsb_CuttingOrders_Click(sender, e);
                }
            }
            else
            {
                idmsg = 1106;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                           MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
            }
        }

        /// <summary>
        /// Lowers the stock of the sheets used by the chosen solution and logs the outcome. With
        /// the Priteno engine enabled, each block of the cutting data is matched to a row of
        /// dgv_SelectSheets by its sheet size and that row's quantity drops by one. Otherwise the
        /// selected row drops by _Global.lastreUtilizzate.
        /// </summary>
        private void AggiornaGiac()
        {
            int idmsg;
            if (_Global.AbilitaFunzPriteno)
            {
                // The temp folder under pathOpt is deleted with its contents and recreated on each
                // call, so only this call's files are in it.
                string dirpath = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters);
                string temppath = dirpath + "\\temp";
                string path = dirpath + "\\temp\\" + dgv_Result.CurrentRow.Cells["OptFile"].FormattedValue.ToString();
                string optxFile;
                optxFile = dgv_Result.CurrentRow.Cells["OptFile"].FormattedValue.ToString();
                if (Directory.Exists(temppath))
                    Directory.Delete(temppath, true);
                Directory.CreateDirectory(temppath);
                // The selected solution is saved so that its .r01 cutting file exists in
                // pritenoOW1.CncFolder before it is copied.
                pritenoOW1.SolutionIndex = Convert.ToInt32(dgv_Result.CurrentRow.Cells["NAlg"].FormattedValue.ToString(), 10);
                pritenoOW1.SaveSolution();
                string r01file;
                // The .r01 name is cut at the first dot, unlike the save handler, which cuts at
                // the last dot. For example, "a.b.optx" gives "a.r01".
                if (!optxFile.Contains("."))
                    r01file = optxFile + ".r01";
                else
                    r01file = optxFile.Substring(0, optxFile.IndexOf(".")) + ".r01";
                // The NAlg text is appended after ".t0". For example, "job.r01" with NAlg 3 gives
                // "job.t03", and NAlg 12 gives "job.t012".
                string tFile = r01file.Substring(0, r01file.IndexOf(".")) + ".t0" + dgv_Result.CurrentRow.Cells["NAlg"].FormattedValue.ToString();
                File.Copy(pritenoOW1.CncFolder + "\\" + r01file, temppath + "\\" + tFile);
                // Loads block 1 of the cutting data into _Global.datiT. Its block count and sheet
                // sizes drive the matching below.
                _Global.CaricaDatiTaglio(1, path);
                Int16 blocchi = _Global.datiT.n_NumeroBlocchi;
                // Each array has one slot per block. A pos entry left at 0 means no row of
                // dgv_SelectSheets matched that block's sheet size.
                int[] pos = new int[blocchi];
                string[] passoX = new string[blocchi];
                string[] passoY = new string[blocchi];
                // With several blocks, each pass matches the block currently held in datiT and
                // then loads block j+2. For example, with 3 blocks, j=0 matches block 1 and loads
                // 2, j=1 matches 2 and loads 3, and j=2 matches 3 and loads nothing.
                if (blocchi > 1)
                {
                    for (Int16 j = 0; j < blocchi; j++)
                    {
                        for (int i = 0; i < dgv_SelectSheets.Rows.Count; i++)
                        {
                            double base_lastraC;
                            double height_lastraC;
                            base_lastraC = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), dgv_SelectSheets.Rows[i].Cells["DimX"].Value.ToString()));
                            height_lastraC = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), dgv_SelectSheets.Rows[i].Cells["DimY"].Value.ToString()));
                            // When TIPO_VIS is not 0, the sizes converted to millimetres are
                            // compared within 0.5. For example, 3000.3 matches 3000. When it is 0,
                            // both sizes must be exactly equal.
                            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                            {
                                if (Math.Abs(base_lastraC - _Global.datiT.d_XPrim) <= 0.5 && Math.Abs(height_lastraC - _Global.datiT.d_YPrim) <= 0.5)
                                {
                                    // The first matching row wins. Its Pos is kept, along with the
                                    // DimX and DimY text as displayed, for the sheet fields filled
                                    // below.
                                    pos[j] = Convert.ToInt32(dgv_SelectSheets.Rows[i].Cells["Pos"].Value.ToString());
                                    passoX[j] = dgv_SelectSheets.Rows[i].Cells["DimX"].Value.ToString();
                                    passoY[j] = dgv_SelectSheets.Rows[i].Cells["DimY"].Value.ToString();
                                    break;
                                }
                            }
                            else
                            {
                                if (base_lastraC == _Global.datiT.d_XPrim && height_lastraC == _Global.datiT.d_YPrim)
                                {
                                    pos[j] = Convert.ToInt32(dgv_SelectSheets.Rows[i].Cells["Pos"].Value.ToString());
                                    passoX[j] = dgv_SelectSheets.Rows[i].Cells["DimX"].Value.ToString();
                                    passoY[j] = dgv_SelectSheets.Rows[i].Cells["DimY"].Value.ToString();
                                    break;
                                }
                            }
                        }
                        Int16 bloc = (Int16)(j + 2);
                        if (bloc <= blocchi)
                            _Global.CaricaDatiTaglio(bloc, path);
                    }
                    // The success message 1197 is logged once, based only on whether the first
                    // block found a sheet.
                    if (pos[0] > 0)
                    {
                        idmsg = 1197;
                        _Global.InserisciInMemoAllarmLog(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                    }
                }
                else
                {
                    // A single block is matched the same way, but only once, into slot 0.
                    for (int i = 0; i < dgv_SelectSheets.Rows.Count; i++)
                    {
                        double base_lastraC;
                        double height_lastraC;
                        base_lastraC = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), dgv_SelectSheets.Rows[i].Cells["DimX"].Value.ToString()));
                        height_lastraC = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), dgv_SelectSheets.Rows[i].Cells["DimY"].Value.ToString()));
                        if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                        {
                            if (Math.Abs(base_lastraC - _Global.datiT.d_XPrim) <= 0.5 && Math.Abs(height_lastraC - _Global.datiT.d_YPrim) <= 0.5)
                            {
                                pos[0] = Convert.ToInt32(dgv_SelectSheets.Rows[i].Cells["Pos"].Value.ToString());
                                passoX[0] = dgv_SelectSheets.Rows[i].Cells["DimX"].Value.ToString();
                                passoY[0] = dgv_SelectSheets.Rows[i].Cells["DimY"].Value.ToString();
                                break;
                            }
                        }
                        else
                        {
                            if (base_lastraC == _Global.datiT.d_XPrim && height_lastraC == _Global.datiT.d_YPrim)
                            {
                                pos[0] = Convert.ToInt32(dgv_SelectSheets.Rows[i].Cells["Pos"].Value.ToString());
                                passoX[0] = dgv_SelectSheets.Rows[i].Cells["DimX"].Value.ToString();
                                passoY[0] = dgv_SelectSheets.Rows[i].Cells["DimY"].Value.ToString();
                                break;
                            }
                        }
                    }
                    if (pos[0] > 0)
                    {
                        idmsg = 1197;
                        _Global.InserisciInMemoAllarmLog(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                    }
                }
                // Each matched block uses one sheet from its row, found at Rows[Pos - 1]. Two
                // blocks matched to the same row therefore lower it by two.
                for (Int16 j = 0; j < blocchi; j++)
                {
                    if (pos[j] > 0)
                    {
                        // ConfirmSheet takes no parameters, so the mode fields, ids, node indexes
                        // and sheet text boxes are all set before it is called.
                        typeView = 0;
                        InsertData = false;
                        IdPosSheet = IdSheet = pos[j].ToString();
                        int qtyResidua;
                        qtyResidua = Convert.ToInt32(dgv_SelectSheets.Rows[pos[j] - 1].Cells["Qty"].Value) - 1;
                        dgv_SelectSheets.Rows[pos[j] - 1].Cells["Qty"].Value = qtyResidua.ToString();
                        txt_Qty_Sheet.Text = qtyResidua.ToString();
                        txt_DimX_Sheet.Text = passoX[j];
                        txt_DimY_Sheet.Text = passoY[j];
                        currNode = cb_MaterialType_Order.SelectedIndex;
                        // currSubNode is the zero-based counterpart of the 1-based Pos.
                        currSubNode = Convert.ToInt16(IdPosSheet) - 1; ;
                        ConfirmSheet();
                    }
                    else
                    {
                        // The first block with no matching sheet logs 1198 and ends the loop.
                        // Later blocks are not updated even if they would match.
                        idmsg = 1198;
                        _Global.InserisciInMemoAllarmLog(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                        break;
                    }
                }
            }
            else
            {
                // Without the engine, only the first selected row of dgv_SelectSheets is updated.
                // The break after ConfirmSheet stops the search there.
                typeView = 0;
                InsertData = false;
                for (int i = 0; i < dgv_SelectSheets.Rows.Count; i++)
                {
                    if (dgv_SelectSheets.Rows[i].Selected)
                    {
                        IdPosSheet = IdSheet = dgv_SelectSheets.Rows[i].Cells["Pos"].Value.ToString();
                        int qtyResidua;
                        // Without the Priteno engine, the quantity drops by the total count of
                        // sheets used. A result below zero is reported and clamped to 0, so stock
                        // never goes negative.
                        qtyResidua = Convert.ToInt32(dgv_SelectSheets.Rows[i].Cells["Qty"].Value) - _Global.lastreUtilizzate;
                        if (qtyResidua < 0)
                        {
                            idmsg = 2006;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                               MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                            _Global.InserisciInMemoAllarmLog(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                            qtyResidua = 0;
                        }
                        dgv_SelectSheets.Rows[i].Cells["Qty"].Value = qtyResidua.ToString();
                        txt_Qty_Sheet.Text = qtyResidua.ToString();
                        txt_DimX_Sheet.Text = dgv_SelectSheets.Rows[i].Cells["DimX"].Value.ToString();
                        txt_DimY_Sheet.Text = dgv_SelectSheets.Rows[i].Cells["DimY"].Value.ToString();
                        currNode = cb_MaterialType_Order.SelectedIndex;
                        currSubNode = Convert.ToInt16(IdPosSheet) - 1; ;
                        ConfirmSheet();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Starts a new optimisation and sets both result counters back to the "..." placeholder.
        /// </summary>
        private void tsb_NewOpt_Click(object sender, EventArgs e)
        {
            RefreshOptimization();
            txt_NumLastreOptygen.Text = "...";
            txt_PezziTotOptygen.Text = "...";
        }

        private void cb_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idmsg;
            // Modes 1 and 6 are refused with info message 1119 and the selection is reset to 0.
            if (cb_OptMode.SelectedIndex == 1 || cb_OptMode.SelectedIndex == 6)
            {
                idmsg = 1119;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idmsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                   MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
                // Setting SelectedIndex raises this event again with index 0 before the outer call
                // continues. Both calls then store the same mode.
                cb_OptMode.SelectedIndex = 0;
            }
            // The combo index is cast straight to the TAlgsOW value, so the combo's item order
            // must follow that enum's order. PrevSelectedIndex keeps the index that was applied.
            pritenoOW1.Alg = (Priteno.Interop.OW.OW_Interface.TAlgsOW)cb_OptMode.SelectedIndex;
            PrevSelectedIndex = cb_OptMode.SelectedIndex;
        }
        #endregion
    }
}

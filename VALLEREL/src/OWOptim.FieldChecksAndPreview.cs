/*
 * Builds the optimiser's input files, checks the form's edit fields, and drives the preview dialog
 * and the progress timer for the optimisation form. PrepareDataFast reads the current order and
 * its material from XMLOrders and XMLStock, then writes three files: one Optimization record, the
 * sheets ticked in dgv_SelectSheets, and the pieces ticked in tW_Prev. The Leave handlers convert,
 * round or reject typed values, showing a localized message and returning focus, and several of
 * them disable the confirm buttons on bad input. tsb_Preview_Click saves each result row as a file
 * in a temp folder, lets the user choose one in OpenOPTDialog, selects the matching row and
 * restores pritenoOW1.Name. The timer handler polls the shared _Global state written by the worker
 * thread and uses AbilPulsanti, TentPrec and AbortThread to move through its running, finished and
 * reset steps.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Priteno.Interop.OW;
using DLL_UTILITY;
using DLL_GLOBAL;
using DLL_MessageDialog;
using ShapePreview;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace VALLEREL
{
    public partial class OWOptim : Form
    {
        #region Metodi di supporto

        private void PrepareDataFast()
        {
            // XPath positions are one-based while currNode and the stored material number are
            // zero-based, hence the +1: currNode 0 gives //Order[1], and a Material value of 2
            // gives //Material[3].
            int materialType = UTILITY.ConvertiInInt32(XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]")["Material"].InnerXml);
            XmlNode matType = XMLStock.SelectSingleNode("//Material[" + (materialType + 1) + "]");

            // One Optimization record is filled mostly from the material node, so every element
            // read here (MinDistance, MaxTravX, RifilX1 and so on) must exist, or the indexer
            // returns null and InnerText throws.
            Optimization opt = new Optimization();
            opt.LINK = 0; opt.NODETYPE = 2; opt.Name = pritenoOW1.Name;
            // The combo index is zero-based, so the first entry gives MaxCutLevel 1.
            opt.MaxCutLevel = cb_CutLevel.SelectedIndex + 1;
            opt.DM = UTILITY.ConvertiInInt32(matType["MinDistance"].InnerText);
            opt.MaxTravX = UTILITY.ConvertiInInt32(matType["MaxTravX"].InnerText);
            opt.MaxTravY = UTILITY.ConvertiInInt32(matType["MaxTravY"].InnerText);
            opt.TypeOptimization = 0;
            opt.RX1 = UTILITY.ConvertiInInt32(matType["RifilX1"].InnerText);
            opt.RY1 = UTILITY.ConvertiInInt32(matType["RifilY1"].InnerText);
            opt.RX2 = UTILITY.ConvertiInInt32(matType["RifilX2"].InnerText);
            opt.RY2 = UTILITY.ConvertiInInt32(matType["RifilY2"].InnerText);
            opt.MaterialName = matType["MaterialName"].InnerText;
            opt.MaterialType = UTILITY.ConvertiInInt32(matType["MaterialType"].InnerText);
            opt.FLAGNMAXFORMATI = 0;
            opt.FLAGOTTCAVALLETTI = 0;
            opt.FLAGPREFERENZA = 0;
            opt.FLAGPRIORITA = 0;
            opt.FLAGUSAPSTANDARD = 0;
            opt.FLAGRAGGRUPPA = 0;
            opt.PathOutputOttimizzazione = pritenoOW1.CncFolder;
            opt.NALG = -1;

            // The serializer writes an OptimizationS, so the single record is wrapped in a
            // one-element array.
            OptimizationS optS = new OptimizationS();
            optS.Optimizations = new Optimization[] { opt };

            // write Params File
            XmlSerializer ser = new XmlSerializer(typeof(OptimizationS));
            // The read-only attribute is cleared first because StreamWriter cannot open a
            // read-only file for writing, and it then overwrites the previous contents.
            System.IO.FileInfo paramFile = new System.IO.FileInfo(pritenoOW1.ParamsFileInputXML);
            paramFile.IsReadOnly = false;
            TextWriter textWr = new StreamWriter(pritenoOW1.ParamsFileInputXML);
            ser.Serialize(textWr, optS);
            textWr.Close();

            // Create Sheets
            String sheetTemplate = "";
            // The sheets file starts as an empty Sheets element under RootSheets, and each ticked
            // sheet is appended to it below.
            sheetTemplate += @"<?xml version=""1.0"" encoding=""utf-8""?>";
            sheetTemplate += @"<RootSheets  xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">";
            sheetTemplate += "<Sheets></Sheets></RootSheets>";

            XmlDataDocument xmlSheets = new XmlDataDocument();
            xmlSheets.LoadXml(sheetTemplate);

            // Grid row i maps to the (i+1)th Sheet of the material, so the grid rows must keep the
            // order of the Sheet elements in XMLStock; for example, ticking row 2 copies Sheet[3].
            for (int i = 0; i < dgv_SelectSheets.RowCount; i++)
            {
                // FormattedValue of the check column is cast to Boolean, so the first column must
                // be a check box column.
                if (!(Boolean)dgv_SelectSheets[0, i].FormattedValue)
                    continue;
                XmlNode thisSheet = XMLStock.CreateNode(XmlNodeType.Element, "Sheet", null);
                thisSheet.AppendChild(XMLStock.SelectSingleNode("//Material[" + (materialType + 1) + "]//Sheet[" + (i + 1) + "]").Clone());
                // ImportNode with deep copy is needed because the node was built in XMLStock's
                // document and cannot be appended directly to xmlSheets.
                xmlSheets.SelectSingleNode("//Sheets[last()]").AppendChild(xmlSheets.ImportNode(thisSheet.SelectSingleNode("//Sheet"), true));
            }

            // As with the params file, read-only is cleared before Save overwrites the sheets
            // file.
            paramFile = new System.IO.FileInfo(pritenoOW1.SheetsFileInputXML);
            paramFile.IsReadOnly = false;
            xmlSheets.Save(pritenoOW1.SheetsFileInputXML);

            // Create Pieces
            TipiPezzi pezzi = new TipiPezzi();
            // First pass only counts ticked pieces under ticked orders to size the array; the
            // second pass must use exactly the same conditions, or the write index would run past
            // the array or leave null slots.
            int numPieces = 0;
            foreach (TreeNode trOrder in tW_Prev.Nodes)
            {
                if (trOrder.Checked)
                {
                    foreach (TreeNode trPiece in trOrder.Nodes)
                    {
                        if (trPiece.Checked)
                            numPieces++;
                    }
                }
            }
            pezzi.pezzi = new Piece[numPieces];

            // The counter is reset and reused as the write index into pezzi.pezzi.
            numPieces = 0;
            foreach (TreeNode trOrder in tW_Prev.Nodes)
            {
                // Tree node indexes stand for XML positions: order node k is Order[k+1] and its
                // piece node j is Piece[j+1], so tW_Prev must mirror XMLOrders one-to-one.
                int currOrder = trOrder.Index;
                if (trOrder.Checked)
                {
                    foreach (TreeNode trPiece in trOrder.Nodes)
                    {
                        // The XML node is looked up for every piece, but only the ticked ones are
                        // copied.
                        XmlNode thisPiece = XMLOrders.SelectSingleNode("//Order[" + (currOrder + 1) + "]/Pieces/Piece[" + (trPiece.Index + 1) + "]");
                        if (trPiece.Checked)
                        {
                            pezzi.pezzi[numPieces] = new Piece();
                            pezzi.pezzi[numPieces].NODETYPE = thisPiece["NODETYPE"].InnerText;
                            pezzi.pezzi[numPieces].LINK = thisPiece["LINK"].InnerText;
                            // Id and Pos are renumbered from 1 over the written pieces, not taken
                            // from the XML; ticked pieces at positions 2 and 5 become Id 1 and 2.
                            pezzi.pezzi[numPieces].Id = (numPieces + 1).ToString();
                            pezzi.pezzi[numPieces].Pos = (numPieces + 1).ToString();
                            pezzi.pezzi[numPieces].DimX = thisPiece["DimX"].InnerText;
                            pezzi.pezzi[numPieces].DimY = thisPiece["DimY"].InnerText;
                            pezzi.pezzi[numPieces].Qty = thisPiece["Qty"].InnerText;
                            pezzi.pezzi[numPieces].Rotation = thisPiece["Rotation"].InnerText;
                            pezzi.pezzi[numPieces].ShapeName = thisPiece["ShapeName"].InnerText;
                            pezzi.pezzi[numPieces].Descr = thisPiece["Descr"].InnerText;
                            pezzi.pezzi[numPieces].Customer = thisPiece["Customer"].InnerText;
                            pezzi.pezzi[numPieces].Order = thisPiece["Order"].InnerText;
                            pezzi.pezzi[numPieces].Rack = thisPiece["Rack"].InnerText;

                            numPieces++;
                        }
                    }
                }
            }

            XmlSerializer serT = new XmlSerializer(typeof(TipiPezzi));
            // FileMode.Create creates the file or truncates an existing one, unlike the two files
            // above this one, whose read-only attribute is cleared here.
            FileStream streamT = new FileStream(pritenoOW1.PiecesFileInputXML, FileMode.Create);
            serT.Serialize(streamT, pezzi);
            streamT.Close();
            pezzi = null;
        }

        /// <summary>
        /// An empty field is left alone. Otherwise, when the first TIPO_VIS value is 2 the text is
        /// first rewritten by ModStrPollFraz, then converted to millimetres and checked against
        /// DimXTavolo; on failure the text is selected and focus returns so the user must correct
        /// it.
        /// </summary>
        private void txt_DimX_Sheet_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txt_DimX_Sheet.Text))
            {
                if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                    txt_DimX_Sheet.Text = _Global.ModStrPollFraz(txt_DimX_Sheet.Text);
                string valore = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_DimX_Sheet.Text);
                if (!CheckValue(valore, UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)))
                {
                    txt_DimX_Sheet.SelectAll();
                    txt_DimX_Sheet.Focus();
                }
            }
        }
        /// <summary>
        /// Same checks as the X handler, but the limit is DimYTavolo.
        /// </summary>
        private void txt_DimY_Sheet_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txt_DimY_Sheet.Text))
            {
                if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                    txt_DimY_Sheet.Text = _Global.ModStrPollFraz(txt_DimY_Sheet.Text);
                string valore = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_DimY_Sheet.Text);
                if (!CheckValue(valore, UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)))
                {
                    txt_DimY_Sheet.SelectAll();
                    txt_DimY_Sheet.Focus();
                }
            }
        }

        /// <summary>
        /// Returns true when the millimetre value lies between 0 and dimens inclusive, and
        /// otherwise shows an error and returns false.
        /// </summary>
        private bool CheckValue(String valore, String dimens)
        {
            // decimal.Round rounds halves to even, so 2500.5 becomes 2500 and 2501.5 becomes 2502
            // before the comparison; dimens is parsed with Convert.ToInt32, so it must be
            // whole-number text.
            valore = decimal.Round(Convert.ToDecimal(UTILITY.ConvertiInDouble(valore))).ToString();

            if (Convert.ToInt32(valore) > Convert.ToInt32(dimens) || Convert.ToInt32(valore) < 0)
            {
                Int32 msgId = (Int32)Enumerazioni.ErroriFunzioni.INSERIRE_NUMERO_VALIDO;
                // The maximum is shown converted from millimetres back to the display unit of
                // TIPO_VIS, rounded to 2 decimals, followed by the unit text.
                String msg = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " ( Max : " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(dimens), 2)) + " " + UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters) + " - Min : 0 )";
                MessageBoxZALREVIA.Show(msg, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Disables the button and shows the wait label while the work runs on the UI thread;
        /// Refresh forces a repaint so the label is visible before the blocking work begins.
        /// </summary>
        private void tsb_Preview_Click(object sender, EventArgs e)
        {
            tsb_Preview.Enabled = false;
            Int32 msgId = (Int32)Enumerazioni.InternalMessages.ATTENDERE;
            lbl_WaitPlease.Text = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            lbl_WaitPlease.Visible = true;
            this.Refresh();

            #region ATTENZIONE!
            string nameTemp = string.Empty;
            string pathPritenoFiles = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters);
            String solName = pritenoOW1.Name;
            // The temp folder under pathOpt is the folder the preview dialog reads, whether or not
            // it is filled below.
            String pathTemp = pathPritenoFiles + @"\temp";

            if (_Global.AbilitaFunzPriteno)
            {
                // The temp folder is deleted recursively and created again, so only the files of
                // this run appear in the preview.
                if (Directory.Exists(pathTemp))
                {
                    Directory.Delete(pathTemp, true);
                }
                Directory.CreateDirectory(pathTemp);

                // For each result row the solution named by its NAlg cell is saved, and
                // CncFolder\base.r01 is copied to temp\base.t0 followed by NAlg. For example, Name
                // "job.opt" with NAlg 3 gives job.r01 copied as job.t03, and a name without a dot,
                // "job", gives the same file names.
                for (int i = 0; i < dgv_Result.RowCount; i++)
                {
                    // Setting CurrentCell moves CurrentRow, which the next lines read.
                    dgv_Result.CurrentCell = dgv_Result[0, i];

                    pritenoOW1.SolutionIndex = Convert.ToInt32(dgv_Result.CurrentRow.Cells["NAlg"].FormattedValue.ToString(), 10);
                    // The copy step below expects SaveSolution to have written the .r01 file in
                    // CncFolder.
                    pritenoOW1.SaveSolution();

                    // give the name to the working directory
                    if (!solName.Contains("."))
                        nameTemp = solName + ".r01";
                    else
                        nameTemp = solName.Substring(0, solName.IndexOf(".")) + ".r01";

                    // give the name to the solution file of optyma (soluzioni.xml)
                    pritenoOW1.Name = nameTemp.Substring(0, nameTemp.IndexOf(".")) + ".t0" + dgv_Result.CurrentRow.Cells["NAlg"].FormattedValue.ToString();

                    // copy oufile in a directory with lay down files
                    File.Copy(pritenoOW1.CncFolder + @"\" + nameTemp, pathTemp + @"\" + pritenoOW1.Name);

                }
            }

            msgId = (Int32)Enumerazioni.MessaggiPersonalizzati.PREVIEW;
            String caption = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

            msgId = (Int32)Enumerazioni.MessaggiPersonalizzati.MODIFICA_NOME_FILE_OPT;
            string messageBox = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            // The dialog lists the files in pathTemp and shows sizes in the measure unit taken
            // from TIPO_VIS; the captions and messages come from the message database in the
            // current language.
            OpenOPTDialog dlgOpt = new OpenOPTDialog(pathTemp, _Global.CFGParameters, caption, (ShapePreview.Enums.MEASURE_UNIT_ENUM)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), "0", "xxx", _Global.CurrentLanguage, messageBox);
            msgId = (Int32)Enumerazioni.MessaggiPersonalizzati.PREV_NONCANC;
            dlgOpt.MsgOptNONCanc = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

            // Only the dialog's direct child controls are searched; any whose name contains "_Del"
            // or "_cancel" is hidden.
            foreach (Control ctrl in dlgOpt.Controls)
            {
                if (ctrl.Name.Contains("_Del"))
                    ctrl.Visible = false;
                else
                    if (ctrl.Name.Contains("_cancel"))
                        ctrl.Visible = false;
            }

            // The wait label is hidden before the modal dialog opens.
            lbl_WaitPlease.Visible = false;

            Type t = typeof(DLL_DrawSheet.Strutture.err_CheckDati);
            // For an enum type, GetMembers returns one public static field per enum value plus the
            // instance field value__; keeping Fields other than value__ yields one entry per
            // value.
            MemberInfo[] members = t.GetMembers();

            // Error codes are loaded consecutively from 3, one per enum value; an enum with four
            // values loads codes 3, 4, 5 and 6.
            int codStrDati = 3;
            foreach (MemberInfo m in members)
            {
                if (m.MemberType.ToString() == "Field" && m.Name != "value__")
                {
                    dlgOpt.CaricErrChkDati(_Global.gestErroriPaintDll(codStrDati), codStrDati);

                    codStrDati++;
                }
            }

            // Yes means a file was picked. With more than one row, its name suffix gives the row:
            // for GENETICO the last two characters are parsed and 6 is subtracted when the number
            // is above 4, so "job.t07" gives 1 (row 0) and "job.t03" gives 3 (row 2); for other
            // algorithms the last character is used, so "job.t02" gives row 1.
            if (dlgOpt.ShowDialog() == DialogResult.Yes)
            {
                if (_Global.AbilitaFunzPriteno)
                {

                    if (dgv_Result.RowCount > 1)
                    {

                        int curr_result;
                    if (pritenoOW1.Alg == OW_Interface.TAlgsOW.GENETICO)
                        if (Convert.ToInt16(dlgOpt.fileName.Substring(dlgOpt.fileName.Length - 2)) > 4)
                            curr_result = Convert.ToInt16(dlgOpt.fileName.Substring(dlgOpt.fileName.Length - 2)) - 6;
                        else
                            curr_result = Convert.ToInt16(dlgOpt.fileName.Substring(dlgOpt.fileName.Length - 2));
                    else
                        curr_result = Convert.ToInt16(dlgOpt.fileName.Substring(dlgOpt.fileName.Length - 1));

                    // curr_result is one-based, so 1 is subtracted to get the grid row index.
                    dgv_Result.CurrentCell = dgv_Result[0, curr_result - 1];

                    }
                    else
                        dgv_Result.CurrentCell = dgv_Result[0, 0];

                    // The loop above overwrote pritenoOW1.Name with each preview file name, so the
                    // original solution name is put back once a solution has been picked.
                    pritenoOW1.Name = solName;
                }
            }
            // The name is restored here on every path, including when the dialog is cancelled and
            // when the Priteno features are off.
            pritenoOW1.Name = solName;
            #endregion

            tsb_Preview.Enabled = true;
        }

        /// <summary>
        /// COM1 to COM3 are reserved device names on Windows, so these descriptions are refused
        /// whatever their case; the text is kept and selected so the user can change it.
        /// </summary>
        private void txt_Descr_Order_Leave(object sender, EventArgs e)
        {
            if (txt_Descr_Order.Text.ToUpper() == "COM1" || txt_Descr_Order.Text.ToUpper() == "COM2" || txt_Descr_Order.Text.ToUpper() == "COM3")
            {
                int msgId = (int)Enumerazioni.ErroriFunzioni.COM_INVALID;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                txt_Descr_Order.SelectAll();
                txt_Descr_Order.Focus();
            }
        }

        /// <summary>
        /// Any '-' anywhere in the text counts as negative; the warning disables tsb_Confirm,
        /// btn_Ok1 and btn_Ok2, and this handler does not enable them again when the value is later
        /// corrected.
        /// </summary>
        private void txt_YDim_Piece_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txt_YDim_Piece.Text))
            {
                if (txt_YDim_Piece.Text.Contains("-"))
                {
                    Int32 msgId = (int)Enumerazioni.ErroriFunzioni.DATO_NEGATIVO;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;
                    txt_YDim_Piece.SelectAll();
                    txt_YDim_Piece.Focus();
                }
                else
                {
                    // With a valid value, the text is only rewritten by ModStrPollFraz when the
                    // first TIPO_VIS value is 2; no range check is made here.
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                        txt_YDim_Piece.Text = _Global.ModStrPollFraz(txt_YDim_Piece.Text);
                }
            }
        }

        /// <summary>
        /// Same rules as the Y dimension handler, applied to the X text box.
        /// </summary>
        private void txt_XDim_Piece_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txt_XDim_Piece.Text))
            {
                if (txt_XDim_Piece.Text.Contains("-"))
                {
                    Int32 msgId = (int)Enumerazioni.ErroriFunzioni.DATO_NEGATIVO;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;
                    txt_XDim_Piece.SelectAll();
                    txt_XDim_Piece.Focus();
                }
                else
                {
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                        txt_XDim_Piece.Text = _Global.ModStrPollFraz(txt_XDim_Piece.Text);
                }
            }
        }

        /// <summary>
        /// Shared Leave handler; sender is cast to TextBox, so it must only be attached to text
        /// boxes. Zero is accepted, only values below zero are refused, and a refusal disables
        /// tsb_Confirm and btn_Ok1.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox ctrl = (TextBox)sender;
            if (!String.IsNullOrEmpty(ctrl.Text))
            {
                if (!(Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2))
                {
                    // When the first TIPO_VIS value is not 2, the number is rounded to 2 decimals
                    // and written back, so "12.3456" becomes "12.35" before the sign check.
                    ctrl.Text = Math.Round(UTILITY.ConvertiInDouble(ctrl.Text.ToString()), 2).ToString();
                    if (UTILITY.ConvertiInDouble(ctrl.Text) < 0)
                    {
                        Int32 msgId = (int)Enumerazioni.ErroriFunzioni.DATO_NEGATIVO;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        tsb_Confirm.Enabled = false;
                        btn_Ok1.Enabled = false;
                        ctrl.SelectAll();
                        ctrl.Focus();
                    }
                }
                else
                {
                    // When the first TIPO_VIS value is 2, the text goes through ModStrPollFraz and
                    // the sign check is made on the value converted to millimetres.
                    ctrl.Text = _Global.ModStrPollFraz(ctrl.Text);
                    if (UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), ctrl.Text)) < 0)
                    {
                        Int32 msgId = (int)Enumerazioni.ErroriFunzioni.DATO_NEGATIVO;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                        tsb_Confirm.Enabled = false;
                        btn_Ok1.Enabled = false;
                        ctrl.SelectAll();
                        ctrl.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The quantity is rounded to a whole number with halves going to even, so 2.5 becomes 2
        /// and 0.4 becomes 0; zero or less is refused and the typed text is left as it was, while a
        /// valid value is written back rounded.
        /// </summary>
        private void txt_Qty_Leave(object sender, EventArgs e)
        {
            TextBox ctrl = (TextBox)sender;
            if (!String.IsNullOrEmpty(ctrl.Text))
            {
                double valore = Math.Round(UTILITY.ConvertiInDouble(ctrl.Text.ToString()), 0);
                if (valore <= 0)
                {
                    Int32 msgId = (int)Enumerazioni.ErroriFunzioni.DATO_NEGATIVO;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;
                    ctrl.SelectAll();
                    ctrl.Focus();
                }
                else
                    ctrl.Text = valore.ToString();
            }
        }
        private void txt_Descr_Piece_Leave(object sender, EventArgs e)
        {
            // Only space characters are removed; tabs and other whitespace are kept.
            txt_Descr_Piece.Text = txt_Descr_Piece.Text.Replace(" ", "");
        }
        private void txt_OptName_Leave(object sender, EventArgs e)
        {
            string fileName = txt_OptName.Text;
            // Without the Priteno features the name is forced to end in ".opt"; in both modes only
            // the part before the last dot is checked for invalid characters.
            if (_Global.AbilitaFunzPriteno == false)
            {
                // For example, "plan.txt" becomes "plan.opt", "plan" becomes "plan.opt" and
                // "a.b.OPT" is kept; the name checked is "plan" in the first two cases and "a.b"
                // in the last.
                if (txt_OptName.Text.Contains(@"."))
                {
                    fileName = txt_OptName.Text.Substring(0, txt_OptName.Text.LastIndexOf("."));
                    if (txt_OptName.Text.Substring(txt_OptName.Text.LastIndexOf(".")).ToUpper() != ".OPT")
                    {
                        txt_OptName.Text = txt_OptName.Text.Substring(0, txt_OptName.Text.LastIndexOf(".")) + @".opt";
                    }
                }
                else
                    txt_OptName.Text = txt_OptName.Text + @".opt";
            }
            else
            {
                if (txt_OptName.Text.Contains(@"."))
                    fileName = txt_OptName.Text.Substring(0, txt_OptName.Text.LastIndexOf("."));
            }

            // A name that CheckCarNoOK refuses keeps focus with its text selected; the text is not
            // changed back.
            if (!_Global.CheckCarNoOK(fileName))
            {
                txt_OptName.SelectAll();
                txt_OptName.Focus();
            }
        }
        private void OWOptim_Shown(object sender, EventArgs e)
        {
            // Without the Priteno features the order, mode, material and MaxTravY fields are hidden
            // and the count label gets different text.
            if (_Global.AbilitaFunzPriteno == false)
            {
                // Shown is raised only the first time the form is displayed, so these controls
                // stay hidden for the life of the form even if the flag changes later.
                txt_Order_Piece.Visible = false;
                label26.Visible = false;
                cb_OptMode.Visible = false;
                label1.Visible = false;
                cb_MaterialType.Visible = false;
                lbl_MaterialType.Visible = false;
                txt_MaxTravY.Visible = false;
                lbl_MaxTravY.Visible = false;
                Int32 numId = (int)Enumerazioni.DrillString.QTY_PANELS;
                lbl_NumCavalletto.Text = _Global.EstraiMsgDaDB(numId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            }
        }

        /// <summary>
        /// Polls the worker's shared state. After an abort it resets the form; while running it
        /// advances the bar and logs timings; when the worker ends it shows the totals and sets
        /// AbilPulsanti, so the next tick re-enables the buttons and stops the timer.
        /// </summary>
        private void t_OptygenProgrBar_Tick(object sender, EventArgs e)
        {
            if (AbortThread)
            {
                // After an abort the worker thread is ended, the buttons are restored, the bar
                // steps back by one and tsb_NewOpt_Click resets the form.
                tOptyGen.Abort();
                t_OptygenProgrBar.Stop();
                this.Cursor = Cursors.Default;
                tsb_NewOpt.Enabled = true;
                tsb_Stock.Enabled = true;
                tsb_CuttingOrders.Enabled = true;
                btn_Abort.Enabled = false;
                ResultProgress.Increment(-1);
                tsb_NewOpt_Click(sender, e);
            }
            else
            {
                if (!AbilPulsanti)
                {
                    int tentativoCorr = _Global.TentativoCorrente;

                    // The bar steps once per change of attempt, except when the new attempt is 1;
                    // with TentPrec 0 and attempts 1, 2, 3 it steps twice.
                    if (tentativoCorr != TentPrec)
                    {
                        if (tentativoCorr != 1)
                            ResultProgress.Increment(1);

                        if (_Global.DebugCiclo)
                        {
                            if (tentativoCorr > 0)
                            {
                                stopWatch.Stop();
                                // msecPrec holds the stopwatch reading at the previous mark, so
                                // the difference is the time of this cycle; Start then resumes the
                                // stopwatch without resetting it.
                                long elapsedTimeDeb = stopWatch.ElapsedMilliseconds - msecPrec;
                                _Global.InserisciInMemoAllarmLog("Tempo parziale per calcoli Ottimizzatore - Ciclo " + tentativoCorr + " : " + elapsedTimeDeb + " ms ");
                                msecPrec = stopWatch.ElapsedMilliseconds;
                                stopWatch.Start();
                            }
                        }

                        TentPrec = tentativoCorr;
                    }

                    if (_Global.GeneticTerminato)
                    {
                        // Incrementing by Maximum fills the bar, because ProgressBar clamps its
                        // value at Maximum.
                        ResultProgress.Increment(ResultProgress.Maximum);

                        if (_Global.DebugCiclo)
                        {
                            stopWatch.Stop();
                            tentativoCorr++;
                            long elapsedTimeDeb = stopWatch.ElapsedMilliseconds - msecPrec;
                            _Global.InserisciInMemoAllarmLog("Tempo parziale per calcoli finali: " + elapsedTimeDeb + " ms ");
                            _Global.InserisciInMemoAllarmLog("Tempo totale per calcoli Ottimizzatore : " + stopWatch.ElapsedMilliseconds + " ms");
                        }

                        tOptyGen.Abort();
                        // AbilPulsanti switches the next tick to the branch that re-enables the
                        // buttons and stops the timer.
                        AbilPulsanti = true;
                        ResultProgress.Refresh();

                        int msgId = (int)Enumerazioni.DrillString2.UTILIZZATE_SHEET;
                        lbl_NumLastreOptygen.Text = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        txt_NumLastreOptygen.Text = _Global.lastreUtilizzate.ToString();

                        msgId = (int)Enumerazioni.DrillString2.PEZZI_TOTALI;
                        lbl_PezziTotOptygen.Text = _Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        txt_PezziTotOptygen.Text = _Global.PezziTotali.ToString();

                        gb_OptygenResult.Visible = true;
                        // NumTentativi is put back to the value saved in NumTentativiIniz.
                        _Global.NumTentativi = NumTentativiIniz;
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;

                    // Save and Preview are enabled only when risultatoGenetico is 0; the other
                    // toolbar buttons are enabled in every case.
                    if (_Global.risultatoGenetico == 0)
                    {
                        tsb_SaveOpt.Enabled = true;
                        tsb_Preview.Enabled = true;
                    }
                    tsb_NewOpt.Enabled = true;
                    tsb_Stock.Enabled = true;
                    tsb_CuttingOrders.Enabled = true;
                    btn_Abort.Enabled = false;
                    t_OptygenProgrBar.Stop();
                    // GeneticTerminato is cleared so a later run starts from the running state.
                    _Global.GeneticTerminato = false;
                }
            }
        }

        /// <summary>
        /// Verifica che il numero di pezzi per singolo cavalletto sia composto da valori permessi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_NumCavalletto_Leave(object sender, EventArgs e)
        {
            // The count must be greater than zero; an empty field is rejected too, but only when
            // the Priteno features are off.
            if (_Global.AbilitaFunzPriteno == false)
            {
                // With a value and the first TIPO_VIS value 2, the text goes through
                // ModStrPollFraz and the value converted to millimetres must be above 0; otherwise
                // it is rounded to 2 decimals and written back, so "0.004" becomes "0" and is
                // refused.
                if (!String.IsNullOrEmpty(txt_NumCavalletto.Text))
                {
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                    {
                        txt_NumCavalletto.Text = _Global.ModStrPollFraz(txt_NumCavalletto.Text);
                        if (UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_NumCavalletto.Text)) <= 0)
                        {
                            Int32 msgId = (int)Enumerazioni.ErroriFunzioni.DATO_NEGATIVO;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                            tsb_Confirm.Enabled = false;
                            btn_Ok1.Enabled = false;
                            txt_NumCavalletto.SelectAll();
                            txt_NumCavalletto.Focus();
                        }
                    }
                    else
                    {
                        txt_NumCavalletto.Text = Math.Round(UTILITY.ConvertiInDouble(txt_NumCavalletto.Text), 2).ToString();
                        if (UTILITY.ConvertiInDouble(txt_NumCavalletto.Text) <= 0)
                        {
                            Int32 msgId = (int)Enumerazioni.ErroriFunzioni.DATO_NEGATIVO;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                            tsb_Confirm.Enabled = false;
                            btn_Ok1.Enabled = false;
                            txt_NumCavalletto.SelectAll();
                            txt_NumCavalletto.Focus();
                        }
                    }
                }
                else
                {
                    // An empty field gives the same warning, disables the same buttons and returns
                    // focus.
                    Int32 msgId = (int)Enumerazioni.ErroriFunzioni.DATO_NEGATIVO;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgId.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    txt_NumCavalletto.SelectAll();
                    txt_NumCavalletto.Focus();
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container; disposing it releases the components it
            // holds before the base Form is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

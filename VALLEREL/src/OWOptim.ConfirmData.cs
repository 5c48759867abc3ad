/*
 * Creates, edits and removes the records of the optimization form in two XML documents: sheets
 * under materials in XMLStock, and orders with their pieces in XMLOrders. ConfirmSheet,
 * ConfirmOrders and ConfirmPieces read the detail text boxes and build a new element from them.
 * With InsertData set, they append it under the selected Material or Order. Otherwise they replace
 * the existing node there. They then call writeToXml (0 for stock, 1 for orders) and refreshTree.
 * currNode and currSubNode hold zero-based tree positions that become one-based XPath indexes. The
 * toolbar handlers set typeView, which removeFromXML uses to choose the document. loadMaterialType
 * fills the material combo and MatVetroVenato, and ConfirmOrders compares their entries when an
 * order's material changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using VALLEREL;
using PRITENO_SAGOME;
using Priteno.Interop.GW;
using DLL_UTILITY;
using DLL_MessageDialog;

namespace VALLEREL
{
    public partial class OWOptim : Form
    {
        #region "FUNZIONI E METODI DI CONFERMA INSERIMENTO DATI CONTROLLI INPUT, ECC"

        /// <summary>
        /// Builds a Sheet element from the sheet text boxes and places it under Material[currNode +
        /// 1]. It can return before writing anything when the 40-sheet limit below refuses the new
        /// sheet.
        /// </summary>
        private void ConfirmSheet()
        {
            XmlNode sheet, childNode;
            // Starts at 1, so the first sheet of a material that has no Sheets element yet gets Id
            // 1 and Pos 1.
            int id = 1;

            sheet = XMLStock.CreateNode(XmlNodeType.Element, "Sheet", null);

            #region NODETYPE GESTISCE TIPO DI NUOVO ELEMENTO INSERITO (2 = ORDER; 3 = SHEET; 4 = PIECE)
			
			childNode = XMLStock.CreateNode(XmlNodeType.Element, "NODETYPE", null);
            childNode.InnerXml = "3";
            sheet.AppendChild(childNode); 
			#endregion
			
            childNode = XMLStock.CreateNode(XmlNodeType.Element, "Id", null);

            if (InsertData)
            {
                // currNode is zero-based and XPath positions are one-based, so currNode 0 selects
                // the first Material element.
                if (XMLStock.SelectSingleNode("//Material["+ (currNode + 1) + "]/Sheets") != null)
                {
                    XmlNode lastChildNode = XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]/Sheets").LastChild;
                    // The new Id follows the Id of the last sheet, not the number of sheets.
                    // Existing Ids 1, 2 and 5 give 6. The last child must have an Id element whose
                    // text is an integer.
                    if (lastChildNode != null)
                        id = Convert.ToInt32(lastChildNode["Id"].InnerXml) + 1;
                    else
                        id = 1;
                    childNode.InnerXml = id.ToString();
                }
                else
                    childNode.InnerXml = id.ToString(); 

                sheet.AppendChild(childNode);
                childNode = XMLStock.CreateNode(XmlNodeType.Element, "Pos", null);
                childNode.InnerXml = id.ToString();
                // With DebugCiclo set, no limit applies. Otherwise Pos is added when id is at most
                // 40, or when the Sheets element still holds at most 40 children. Failing both,
                // warning 1163 is shown, the tree is refreshed and nothing is saved.
                if (_Global.DebugCiclo)
                    sheet.AppendChild(childNode);
                else
                {
                    if (id <= 40)
                        sheet.AppendChild(childNode);
                    else
                    {
                        // Reached only when id is above 40, which requires an existing Sheets
                        // element. The count excludes the new sheet, so 40 existing sheets whose
                        // last Id is 45 still admit one more.
                        if ((XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]/Sheets")).ChildNodes.Count <= 40)
                            sheet.AppendChild(childNode);
                        else
                        {
                            int idMessage1 = 1163;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMessage1.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONWARNING, _Global.CurrentLanguage);

                            refreshTree(false);
                            return;
                        }
                    }
                }
            }
            else
            {
                // In edit mode Id and Pos are not computed. They are copied from the strings
                // IdSheet and IdPosSheet.
                childNode.InnerXml = (this.IdSheet);
                sheet.AppendChild(childNode);
                childNode = XMLStock.CreateNode(XmlNodeType.Element, "Pos", null);
                childNode.InnerXml = (this.IdPosSheet);
                sheet.AppendChild(childNode);
            }
            childNode = XMLStock.CreateNode(XmlNodeType.Element, "LINK", null);
            childNode.InnerXml = "0";
            sheet.AppendChild(childNode);

            childNode = XMLStock.CreateNode(XmlNodeType.Element, "DimX", null);
            // The text is converted by ConvInMM using the unit code from TIPO_VIS and multiplied
            // by 10. When the first TIPO_VIS value is not 0, it is also multiplied by Aumenta.
            double dblXDim = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_DimX_Sheet.Text)) * 10;
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                dblXDim = dblXDim * this.Aumenta;
            // The cast truncates toward zero. A converted 1234.56 becomes 12345.6 after the
            // multiplication and is stored as 12345.
            int intXDim = (int)dblXDim;
            childNode.InnerXml = intXDim.ToString();
            sheet.AppendChild(childNode);

            childNode = XMLStock.CreateNode(XmlNodeType.Element, "DimY", null);
            double dblYDim = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_DimY_Sheet.Text)) * 10;
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                dblYDim = dblYDim * this.Aumenta;
            int intYDim = (int)dblYDim;
            childNode.InnerXml = intYDim.ToString();
            sheet.AppendChild(childNode);

            childNode = XMLStock.CreateNode(XmlNodeType.Element, "Qty", null);
            // Math.Round with no mode rounds halves to even, so a quantity of 2.5 is stored as 2
            // and 3.5 as 4.
            childNode.InnerXml = Math.Round(UTILITY.ConvertiInDouble(txt_Qty_Sheet.Text), 0).ToString();
            sheet.AppendChild(childNode);

            childNode = XMLStock.CreateNode(XmlNodeType.Element, "Rotation", null);
            // Sheets always get Rotation 1. Pieces take their value from DisabRotazxVetroVen
            // instead.
            childNode.InnerXml = "1";
            sheet.AppendChild(childNode);

            // The sheet always has children at this point, so the branch depends only on
            // InsertData. Insert mode appends to the last Sheets element of the material and
            // creates that element when it is missing.
            if (InsertData && sheet.HasChildNodes)
            {
                if (XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]/Sheets[last()]") != null)
                    XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]/Sheets[last()]").AppendChild(sheet);
                else
                {
                    XmlNode nodoSheet = XMLStock.CreateNode(XmlNodeType.Element, "Sheets", null);
                    XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]").AppendChild(nodoSheet);
                    XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]/Sheets[last()]").AppendChild(sheet);
                }
            }
            else
            {
                // In edit mode the first Sheet matching position currSubNode + 1 is swapped in
                // place. ReplaceChild throws ArgumentException if that node is not a child of the
                // material's first Sheets element.
                XmlNode oldNode = XMLStock.DocumentElement.SelectSingleNode(".//Material[" + (currNode + 1) + "]//Sheet[" + (currSubNode + 1) + "]");
                XMLStock.DocumentElement.SelectSingleNode(".//Material[" + (currNode + 1) + "]/Sheets").ReplaceChild(sheet, oldNode);
            }
            // Argument 0 selects the stock document. ConfirmPieces and ConfirmOrders pass 1.
            writeToXml(0);
            refreshTree(false);
        }

        /// <summary>
        /// Builds an Order element from the order fields and inserts it or replaces the selected
        /// order. It returns false, without writing, when cloning the old pieces throws or when the
        /// material change is refused. It returns true after writeToXml. RefTree decides whether
        /// the tree is refreshed and the Optimize and Delete buttons are disabled.
        /// </summary>
        private bool ConfirmOrders(bool RefTree)
        {
            XmlNode order = XMLOrders.CreateNode(XmlNodeType.Element, "Order", null);
            XmlNode childNode;

            if (InsertData)
            {
                // Only inserted orders get an ID. It is the count of the Orders children plus one,
                // so 3 existing orders give "4". In edit mode the new Order carries no ID element.
                childNode = XMLOrders.CreateNode(XmlNodeType.Element, "ID", null);
                if (XMLOrders.SelectSingleNode("//Orders").HasChildNodes)
                    childNode.InnerXml = Convert.ToString((XMLOrders.SelectSingleNode("//Orders").ChildNodes.Count) + 1);
                else
                    childNode.InnerXml = "1";
                order.AppendChild(childNode);
            }

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Description", null);
            childNode.InnerText = txt_Descr_Order.Text;
            order.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Material", null);
            // Stores the combo's SelectedIndex, the material's position in the list built by
            // loadMaterialType, rather than its name.
            childNode.InnerXml = Convert.ToString(cb_MaterialType_Order.SelectedIndex);
            order.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Date", null);
            // Today's date is formatted with the current culture and cut at the first space to
            // drop the time. A culture format without a space makes IndexOf return -1, and
            // Substring then throws ArgumentOutOfRangeException.
            string sCurrTime = System.DateTime.Today.ToString();
            childNode.InnerXml = sCurrTime.Substring(0, sCurrTime.IndexOf(" "));
            order.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Status", null);
            // Inserts and edits both set this status, so editing an order resets its status.
            childNode.InnerXml = "To be worked";
            order.AppendChild(childNode);

            if (InsertData && order.HasChildNodes)
            {
                // With no Order in the document, the order goes into the first Orders element.
                // Otherwise it goes into the last one.
                if (XMLOrders.SelectSingleNode("//Order[last()]") == null)
                    XMLOrders.SelectSingleNode("//Orders[1]").AppendChild(order);
                else
                    XMLOrders.SelectSingleNode("//Orders[last()]").AppendChild(order);
            }
            else
            {
                #region CLONA TMP PIEZZI PER FARNE MOD. A NUOVO ORDINE
				
				// The new Order is built from the form fields only. Its pieces are deep-copied
				// from the old order before the swap, so editing an order's header keeps its
				// pieces.
				XmlNode ndOrderOld = XMLOrders.DocumentElement.SelectSingleNode(".//Order[" + (currNode + 1) + "]");
                try
                {
                    XmlNode pieces = XMLOrders.DocumentElement.SelectSingleNode(".//Order[" + (currNode + 1) + "]/Pieces");
                    if (pieces != null)
                        order.AppendChild(pieces.Clone());
                }
                catch (Exception ex1)
				{
                    // On failure the exception message is discarded. The panel is reset, the
                    // sub-selection cleared and the tree refreshed, and false is returned with the
                    // old order untouched.
                    string tmpMess = ex1.Message;

                    gestionePanel(STATE_VIEW.CONFIRM_ORDER);
                    currSubNode = -1;
                    refreshTree(false);

                    return false;
				}

                //controlla se lo stesso tipo di vetro per gestire orientamento formato
                if (MatVetroVenato[IndMatVetroVenatoAttuale] == MatVetroVenato[cb_MaterialType_Order.SelectedIndex])
                    XMLOrders.DocumentElement.SelectSingleNode(".//Orders").ReplaceChild(order, ndOrderOld);
                else
                {
                    // Reached when the VetroVenato entry of the previous material differs from
                    // that of the selected one. The warning is shown, the combo goes back to
                    // IndMatVetroVenatoAttuale, and false is returned with the XML unchanged.
                    int idMessage = 1199;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMessage.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONWARNING, _Global.CurrentLanguage);

                    cb_MaterialType_Order.SelectedIndex = IndMatVetroVenatoAttuale;
                    refreshTree(false);

                    return false; 
                }
			   #endregion
            }

            writeToXml(1);

            // The panel reset and the cleared sub-selection happen whatever RefTree is.
            gestionePanel(STATE_VIEW.CONFIRM_ORDER);
            currSubNode = -1;
            
            if (RefTree)
            {
            refreshTree(false);
            this.tsb_Optimize.Enabled = false;
            this.tsb_Delete.Enabled = false;
        }

            return true;
        }

        /// <summary>
        /// Builds a Piece element from the piece fields and places it under Order[currNode + 1]. It
        /// follows the Id, Pos, insert and replace rules of ConfirmSheet, but its refusal threshold
        /// is 400 pieces and it uses message 1129.
        /// </summary>
        private void ConfirmPieces()
        {
            XmlNode piece, childNode;
            int id = 1;

            piece = XMLOrders.CreateNode(XmlNodeType.Element, "Piece", null);

            #region NODETYPE GESTISCE TIPO DI NUOVO ELEMENTO INSERITO (2 = ORDER; 3 = SHEET; 4 = PIECE)
            
			childNode = XMLOrders.CreateNode(XmlNodeType.Element, "NODETYPE", null);
            childNode.InnerXml = "4";
            piece.AppendChild(childNode); 
			#endregion
			
            // In a piece, LINK comes before Id. In a sheet it comes after Pos.
            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "LINK", null);
            childNode.InnerXml = "0";
            piece.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Id", null);
            if (InsertData)
            {
                if (XMLOrders.SelectSingleNode("//Order[" + (currNode+1) + "]/Pieces") != null)
                {
                    XmlNode lastChildNode = XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]/Pieces").LastChild;
                    if (lastChildNode != null)
                        id = Convert.ToInt32(lastChildNode["Id"].InnerXml) + 1;
                    else
                        id = 1;
                    childNode.InnerXml = id.ToString();
                }
                else
                    childNode.InnerXml = id.ToString(); 
                piece.AppendChild(childNode);
                childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Pos", null);
                childNode.InnerXml = id.ToString();
                if (_Global.DebugCiclo)
                    piece.AppendChild(childNode);
                else
                {
                    if (id <= 40)
                        piece.AppendChild(childNode);
                    else
                    {
                        // Same test as for sheets but with a bound of 400. A last Id of 41 with
                        // 100 pieces is accepted, while 401 existing pieces with an Id above 40
                        // are refused.
                        if ((XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]/Pieces")).ChildNodes.Count <= 400)
                            piece.AppendChild(childNode);
                        else
                        {
                            int idMessage1 = 1129;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMessage1.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONWARNING, _Global.CurrentLanguage);
                            refreshTree(false);
                            return;
                        }
                    }
                }
            }
            else
            {
                childNode.InnerXml = (this.IdOrd);
                piece.AppendChild(childNode);
                childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Pos", null);
                childNode.InnerXml = (this.IdPosOrd);
                piece.AppendChild(childNode);
            }

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "DimX", null);
            // When the first TIPO_VIS value is 2, the text goes through ModStrPollFraz before
            // conversion and is written back into the textbox. The user therefore sees the
            // rewritten text.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                txt_XDim_Piece.Text = _Global.ModStrPollFraz(txt_XDim_Piece.Text);
            double dblXDim = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_XDim_Piece.Text)) * 10;
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                dblXDim = dblXDim * this.Aumenta;
            int intXDim = (int)dblXDim;
            childNode.InnerXml = intXDim.ToString();
            piece.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "DimY", null);
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                txt_YDim_Piece.Text = _Global.ModStrPollFraz(txt_YDim_Piece.Text);
            double dblYDim = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_YDim_Piece.Text)) * 10;
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                dblYDim = dblYDim * this.Aumenta;
            int intYDim = (int)dblYDim;
            childNode.InnerXml = intYDim.ToString();
            piece.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Qty", null);
            childNode.InnerXml = Math.Round(UTILITY.ConvertiInDouble(txt_Quantity_Piece.Text), 0).ToString();
            piece.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Rotation", null);
            // DisabRotazxVetroVen is copied as is, unlike sheets, which always store 1.
            childNode.InnerXml = DisabRotazxVetroVen;
            piece.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "ShapeName", null);
            childNode.InnerText = txt_ShapeName_Piece.Text;
            string sSagome = txt_ShapeName_Piece.Text;
            // A shape name of "s" (in any case) skips the existence check and conversion. For
            // other names that do exist, the .dat file under pathDat is converted when Priteno
            // functions are enabled. An unknown name only refocuses the textbox. The piece is
            // still saved with that name.
            if (sSagome != "")
            {
                if (txt_ShapeName_Piece.Text.ToLower() != "s")
                {
                    if (SagomaInesistente(txt_ShapeName_Piece.Text))
                    {
                        txt_ShapeName_Piece.SelectAll();
                        txt_ShapeName_Piece.Focus();
                    }
                    else
                    {
                        if (_Global.AbilitaFunzPriteno)
                        {
                            // A new PritenoGW is created for each conversion and deactivated
                            // afterwards. The path is pathDat, a backslash, the shape name and
                            // ".dat", so pathDat "C:\Dat" with name "A1" gives "C:\Dat\A1.dat".
                            PritenoGW pritenoGW = new PritenoGW();
                            int risTmp1 = pritenoGW.ConvertDatToSag(UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters) + "\\" + sSagome + ".dat", 1);
                            pritenoGW.Active = false;
                        }
                    }
                }
            }
            piece.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Descr", null);
            childNode.InnerText = txt_Descr_Piece.Text;
            piece.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Customer", null);
            childNode.InnerText = txt_Descr_Piece.Text;
            piece.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Order", null);
            childNode.InnerText = txt_Order_Piece.Text;
            piece.AppendChild(childNode);

            childNode = XMLOrders.CreateNode(XmlNodeType.Element, "Rack", null);
            childNode.InnerText = txt_Customer_Piece.Text;
            piece.AppendChild(childNode);

            // The same insert-or-replace logic as for sheets, applied to the Pieces element of the
            // selected order.
            if (InsertData && piece.HasChildNodes)
            {
                if (XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]/Pieces[last()]") != null)
                    XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]/Pieces[last()]").AppendChild(piece);
                else
                {
                    XmlNode nodoPiece = XMLOrders.CreateNode(XmlNodeType.Element, "Pieces", null);
                    XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]").AppendChild(nodoPiece);
                    XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]/Pieces[last()]").AppendChild(piece);
                }
            }
            else
            {
                XmlNode oldNode = XMLOrders.DocumentElement.SelectSingleNode(".//Order[" + (currNode + 1) + "]//Piece[" + (currSubNode + 1) + "]");
                XMLOrders.DocumentElement.SelectSingleNode(".//Order[" + (currNode + 1) + "]/Pieces").ReplaceChild(piece, oldNode);
            }
            // Argument 1 selects the orders document.
            writeToXml(1);
            refreshTree(false);
        }

        #endregion

        /// <summary>
        /// Enables Optimize only when some checked top-level node has at least one checked child.
        /// Checked children under unchecked parents do not count, and deeper levels are not
        /// examined.
        /// </summary>
        private void enableOptimize()
        {
            bool pieceChecked = false;
            // Disabled first, so a tree with no qualifying selection leaves the button off.
            tsb_Optimize.Enabled = false;

            foreach (TreeNode node in tW_Prev.Nodes)
            {
                if (node.Checked)
                {
                    foreach (TreeNode subNode in node.Nodes)
                    {
                        if (subNode.Checked)
                            pieceChecked = true;
                    }
                }
            }

            if (pieceChecked)
                tsb_Optimize.Enabled = true;
        }

        #region EVENTI PULSANTI MENU STOCK / CUTTING ORDERS

        /// <summary>
        /// Switches to the stock view by setting typeView to 0, clears its details and uses message
        /// 1109 as the new-node tooltip. The tooltip is also appended to the window title. Delete
        /// and Preview are disabled, and the result box is hidden.
        /// </summary>
        private void tsb_Stock_Click(object sender, EventArgs e)
        {
            #region "GESTIONE PANELS"
            gestionePanel(STATE_VIEW.STOCK_CLICK);
            clearDetail(0);
            #endregion

            #region "VARIABILI GLOBALI E CONTROLLI TOOLTIP"
            typeView = 0;
            int idMessage = 1109;
            tsb_NewNode.ToolTipText = _Global.EstraiMsgDaDB(idMessage.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
            tsb_Delete.Enabled = false;
            #endregion

            this.Text = titolo + " - " + tsb_NewNode.ToolTipText;

            tsb_Preview.Enabled = false;

            refreshTree(false);

            gb_OptygenResult.Visible=false;
        }

        /// <summary>
        /// Opens the orders view only when loadMaterialType finds at least one material. Otherwise
        /// it falls back to the stock view, with clearDetail(2) and typeView 0. An exception
        /// rethrown by loadMaterialType ends this handler before the title or tree change.
        /// </summary>
        private void tsb_CuttingOrders_Click(object sender, EventArgs e)
        {
            int idMessage;
            #region "GESTIONE PANELS e CONTROLLI TOOLTIP"
            if (loadMaterialType() > 0)
            {
                typeView = 1;
                gestionePanel(STATE_VIEW.ORDERS_CLICK);
                idMessage = 1108;
                tsb_NewNode.ToolTipText = _Global.EstraiMsgDaDB(idMessage.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                clearDetail(1);
                tsb_Delete.Enabled = false;
            }
            else
            {
                gestionePanel(STATE_VIEW.STOCK_CLICK);
                idMessage = 1109;
                tsb_NewNode.ToolTipText = _Global.EstraiMsgDaDB(idMessage.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                clearDetail(2);
                typeView = 0;

            }
            #endregion

            // The title uses whichever tooltip was set above, so it names the view actually shown.
            this.Text = titolo + " - " + tsb_NewNode.ToolTipText;
            refreshTree(false);

            gb_OptygenResult.Visible=false;
        }

        /// <summary>
        /// Fills the material combo with the MaterialName of each Material in XMLStock and returns
        /// how many were added. VetroVenato is stored at the same index in MatVetroVenato, so combo
        /// index i and MatVetroVenato[i] describe the same material, which ConfirmOrders relies on.
        /// </summary>
        private int loadMaterialType()
        {
            XmlNodeList link = XMLStock.SelectNodes("//Material");

            this.cb_MaterialType_Order.Items.Clear();
            int cnt=0;
            foreach (XmlNode node in link)
            {
                try
                {
                    // A Material without MaterialName or VetroVenato makes the indexer return
                    // null, and the property access then throws. The error is shown and rethrown,
                    // and the combo keeps the materials added so far.
                    this.cb_MaterialType_Order.Items.Add(node["MaterialName"].InnerText);
                    MatVetroVenato[cnt] = node["VetroVenato"].InnerXml;
                    cnt++;
                }
                catch (Exception ex)
                {
                    string tmp = ex.Message;

                    MessageBoxZALREVIA.Show(ex.Message, MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONERROR,this._Global.CurrentLanguage);

                    throw;
                }
            }
            // Selecting index 0 means a later ConfirmOrders stores material 0 unless the user
            // picks another.
            if (this.cb_MaterialType_Order.Items.Count > 0)
                this.cb_MaterialType_Order.SelectedIndex = 0;
            return this.cb_MaterialType_Order.Items.Count;
        }
        
        #endregion
        
        /// <summary>
        /// Mode 0 removes the whole Material or Order at currNode. Mode 1 removes the Sheet or
        /// Piece at currSubNode inside it. typeView chooses the stock (0) or orders (1) document,
        /// and any other value of either does nothing. This method calls neither writeToXml nor
        /// refreshTree.
        /// </summary>
        private void removeFromXML(int mode)
        {
            XmlNode node;
            switch (mode)
            {
                case 0:
                    switch (typeView)
                    {
                        case 0:
                            node = XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]");
                            XMLStock.SelectSingleNode("//Materials").RemoveChild(node);
                            break;
                        case 1:
                            node = XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]");
                            XMLOrders.SelectSingleNode("//Orders").RemoveChild(node);
                            break;
                    }
                    break;
                case 1:
                    switch (typeView)
                    {
                        case 0:
                            // RemoveChild acts on the first Sheets element of the material and
                            // throws ArgumentException if the selected Sheet is not its child.
                            node = XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]//Sheet[" + (currSubNode + 1) + "]");
                            XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]/Sheets").RemoveChild(node);
                            break;
                        case 1:
                            // The piece variant of the case above: the selected Piece must be a
                            // child of the first Pieces element of Order[currNode + 1].
                            node = XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]//Piece[" + (currSubNode + 1) + "]");
                            XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]/Pieces").RemoveChild(node);
                            break;
                    }
                    break;
            }
        }
    }
}

/*
 * Handles the editing toolbar, the tree and the detail fields of the optimizer form in two modes
 * chosen by typeView: 0 for materials and their sheets, 1 for cutting orders and their pieces.
 * Clicking a tree node or a grid row sets currNode, currSubNode and typeInsert and loads the
 * matching detail. The New buttons set InsertData and typeInsert for a new top-level or child
 * entry. Confirm validates the fields, saves through confirmNodes or confirmSubNodes, clears the
 * detail after an insertion and reloads the tree and grid. Delete removes checked nodes one by one
 * through removeFromXML and writes the XML once at the end, while text and check changes switch
 * the Confirm and OK buttons on and off.
 */
#region using
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using Microsoft.Win32;
using DLL_UTILITY;
#endregion

namespace VALLEREL
{
    public partial class OWOptim : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts a new top-level entry (material or cutting order). It sets InsertData and
        /// typeInsert to 0 so that Confirm later calls confirmNodes and then clearDetail(0) or
        /// clearDetail(2).
        /// </summary>
        private void tsb_NewNode_Click(object sender, EventArgs e)
        {
            insertNode();
            InsertData = true;
            typeInsert = 0;
            // Clearing the columns as well as hiding the grid drops the children of whatever node
            // was shown before, since a new node has none yet.
            dgv_Details.Columns.Clear();
            dgv_Details.Visible = false;

            switch (typeView)
            {
                case 0: txt_MaterialName.Focus();
                        p_DetailSheets.Visible = false;
                        break;

                // In orders mode the description and material fields are enabled here, because
                // selecting an existing order may leave them disabled through gestionePanel.
                case 1: txt_Descr_Order.Enabled = true;
                        cb_MaterialType_Order.Enabled = true;
                        txt_Descr_Order.Focus();
                        p_DetailPieces.Visible = false;
                        break;
            }

            // Any optimization result from an earlier selection no longer applies to the new
            // entry.
            gb_OptygenResult.Visible = false;
        }

        /// <summary>
        /// Starts a new child entry (sheet or piece) under the node in currNode. It disables itself
        /// until Confirm or a tree click enables it again.
        /// </summary>
        private void tsb_NewSubNode_Click(object sender, EventArgs e)
        {
            tsb_NewSubNode.Enabled = false;
            btn_Ok2.Enabled = true;
            btn_Ok1.Enabled = true;

            switch (typeView)
            {
                case 0: // gestione lastre e materiali
                    tsb_Confirm.Enabled = true;
                    p_DetailSheets.Visible = true;
                    break;
                case 1: // gestione commesse e pezzi
                    p_DetailPieces.Visible = true;
                    // In orders mode, a still-enabled Confirm means the order fields hold unsaved
                    // edits. Those are saved with ConfirmOrders(false) first, and if that fails
                    // the child insertion is abandoned before insertSubNode runs.
                    if (tsb_Confirm.Enabled)
                        if (!ConfirmOrders(false)) return;
                    break;
            }

            insertSubNode();
            InsertData = true;
            // With typeInsert set to 1, Confirm calls confirmSubNodes and then clearDetail(1) or
            // clearDetail(3).
            typeInsert = 1;    // aggiunta di un subnode in children mode
        }

        /// <summary>
        /// Validates the detail fields, then saves the node or child named by typeInsert. Any
        /// failed check returns with the text selected for correction, and nothing is saved.
        /// </summary>
        private void tsb_Confirm_Click(object sender, EventArgs e)
        {
            // The buttons are reset before validation, so Confirm and OK stay disabled after a
            // failed check until a field edit runs Details_TextChanged again.
            tsb_NewSubNode.Enabled = true;
            tsb_Confirm.Enabled = false;
            btn_Ok1.Enabled = false;
            btn_Ok2.Enabled = false;

            bool SagomaDaRimpiazzare = false;
            int Msg;
            double Qty;

            if (typeView == 1) // gestione commesse e pezzi
            {
                // Controllo formato nome del Cutting_Order
                if (_Global.CheckCarNoOK(txt_Descr_Order.Text)) // ritorna true se trova almeno un carattere non valido
                {
                    // CheckCarNoOK returns true when the order name holds a disallowed character.
                    txt_Descr_Order.SelectAll();
                    txt_Descr_Order.Focus();

                    return;
                }

                // A leading '*' on the shape name is dropped and the rest is lowercased. For
                // example, "*ABC12" becomes "abc12" before the shape file is looked up.
                if ((txt_ShapeName_Piece.Text.Length > 0) && (txt_ShapeName_Piece.Text[0] == '*'))
                {
                    txt_ShapeName_Piece.Text = txt_ShapeName_Piece.Text.Substring(1, txt_ShapeName_Piece.Text.Length - 1).ToLower();
                }
            }

            // Order names COM1, COM2 and COM3 are rejected in any letter case. Because ||
            // short-circuits, SagomaInesistente runs only when the name is none of these, and it
            // sets SagomaDaRimpiazzare as it runs. The whole test needs a non-empty shape name, so
            // "COM1" with an empty shape falls through to the save branch.
            if ((typeView == 1) && ((txt_Descr_Order.Text.ToUpper() == "COM1")
                                    || (txt_Descr_Order.Text.ToUpper() == "COM2")
                                    || (txt_Descr_Order.Text.ToUpper() == "COM3")
                                    || (SagomaDaRimpiazzare = SagomaInesistente(txt_ShapeName_Piece.Text))) && !string.IsNullOrEmpty(txt_ShapeName_Piece.Text))// rimpiazza manualmente la forma di un pezzo con sagoma inesistente
            {
                // The missing-shape message was already shown inside SagomaInesistente, so only
                // focus is moved here.
                if (SagomaDaRimpiazzare)
                {
                    txt_ShapeName_Piece.SelectAll();
                    txt_ShapeName_Piece.Focus();
                }
                else
                {
                    // Message 1122 is the warning shown for the reserved order names.
                    Msg = 1122;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB
                        (Msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                        DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING,
                                                        _Global.CurrentLanguage);
                    txt_Descr_Order.SelectAll();
                    txt_Descr_Order.Focus();
                }
            }
            else
            {
                if (typeView == 0)
                {
                    // An empty quantity skips the check entirely. Otherwise the value is rounded
                    // to a whole number with Math.Round's default half-to-even rule: "2.6" becomes
                    // 3, "2.5" becomes 2, and "0.4" becomes 0 and is rejected with message 1002.
                    if (!string.IsNullOrEmpty(txt_Qty_Sheet.Text))
                    {
                        Qty = Math.Round(UTILITY.ConvertiInDouble(txt_Qty_Sheet.Text.ToString()), 0);
                        if (Qty <= 0)
                        {
                            Msg = 1002;
                            DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB
                                (Msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                                DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING,
                                                                _Global.CurrentLanguage);
                            txt_Qty_Sheet.SelectAll();
                            txt_Qty_Sheet.Focus();

                            return;
                        }
                        else
                        {
                            // The rounded value is written back, so the saved text is the integer
                            // and not what was typed.
                            txt_Qty_Sheet.Text = Qty.ToString();
                        }
                    }
                }
                else
                {
                    if (typeView == 1)
                    {
                        if (!string.IsNullOrEmpty(txt_Quantity_Piece.Text))
                        {
                            // Applies the same rounding and positivity rule to piece quantities in
                            // orders mode.
                            Qty = Math.Round(UTILITY.ConvertiInDouble(txt_Quantity_Piece.Text.ToString()), 0);
                            if (Qty <= 0)
                            {
                                Msg = 1002;
                                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB
                                    (Msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                                    DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING,
                                                                    _Global.CurrentLanguage);
                                txt_Quantity_Piece.SelectAll();
                                txt_Quantity_Piece.Focus();

                                return;
                            }
                            else
                            {
                                txt_Quantity_Piece.Text = Qty.ToString();
                            }
                        }
                    }
                }

                // typeInsert comes from the last New click or tree selection: 0 saves a top-level
                // node, 1 saves a child.
                switch (typeInsert)
                {
                    case 0: confirmNodes();
                        break;
                    case 1: confirmSubNodes();
                        break;
                }

                tsb_Confirm.Enabled = false;
                btn_Ok1.Enabled = false;
                btn_Ok2.Enabled = false;

                // The detail is cleared only after an insertion. The index is typeView * 2 +
                // typeInsert, giving 0 for material, 1 for sheet, 2 for order and 3 for piece, the
                // same numbering loadDetail uses.
                if (InsertData)
                {
                    switch (typeView)
                    {
                        case 0: switch (typeInsert)
                                {
                                    case 0:
                                        clearDetail(0);
                                        break;

                                    case 1: clearDetail(1);
                                        break;
                                }
                            break;

                        case 1: switch (typeInsert)
                                {
                                    case 0: clearDetail(2);
                                        break;

                                    case 1: clearDetail(3);
                                        break;
                                }
                            break;
                    }
                }

                // -----------------------------refresh

                refreshTree(false);
                // The grid is reloaded after the tree so that it lists the children of the rebuilt
                // current node.
                loadDGV(dgv_Details);
            }
        }

        /// <summary>
        /// Returns true, after showing error 1032, when the named shape file cannot be found under
        /// either extension.
        /// </summary>
        private bool SagomaInesistente(string ShapeName)
        {
            bool res = false;
            string pathFile;
            int Msg;

            if (!string.IsNullOrEmpty(ShapeName))
            {
                // The shape file is expected at <pathDat>\<name>.dat or .DAT. An empty name is
                // never looked up and counts as existing.
                pathFile = UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters) + "\\" + ShapeName + ".dat";

                if (!File.Exists(pathFile) && !File.Exists(Path.ChangeExtension(pathFile, ".DAT"))) // controlli su shapeName solo per caricamento manuale (ins/mod/del)
                {
                    Msg = 1032;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB
                        (Msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                        DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR,
                                                        _Global.CurrentLanguage);
                    res = true;
                }
            }

            return res;
        }

        /// <summary>
        /// Deletes every checked node after a Yes/No confirmation (message 1080). A checked
        /// top-level node is removed whole; otherwise only its checked children are removed.
        /// </summary>
        private void tsb_Delete_Click(object sender, EventArgs e)
        {
            int Msg = 1080;

            if (DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB
                (Msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                    DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO,
                                                    "") == System.Windows.Forms.DialogResult.Yes)
            {
                // Both loops run from the last index down, so removing an entry does not shift the
                // indices still to be visited.
                for (int i = tW_Prev.Nodes.Count - 1; i >= 0; i--) // directory del nodo di primo livello
                {
                    if (tW_Prev.Nodes[i].Checked)
                    {
                        // removeFromXML reads currNode and currSubNode, so they must be set before
                        // each call. Its argument selects a whole node (0) or one child (1).
                        currNode = i;
                        removeFromXML(0);
                    }
                    else
                    {
                        // Children of a checked top-level node are not visited, since the whole
                        // node goes with it.
                        for (int j = tW_Prev.Nodes[i].Nodes.Count - 1; j >= 0; j--) // file del nodi di secondo livello
                        {
                            if (tW_Prev.Nodes[i].Nodes[j].Checked)
                            {
                                currNode = i;
                                currSubNode = j;
                                removeFromXML(1);
                            }
                        }
                    }
                }

                // aggiorna il file XML
                writeToXml(typeView);

                // refresh tree
                refreshTree(false);

                // After deletion the first remaining node is selected through a simulated left
                // click. If the tree is empty, the Stock or Cutting Orders view is reloaded
                // instead.
                if (tW_Prev.Nodes.Count > 0)
                    tW_Prev_NodeMouseClick(sender, new TreeNodeMouseClickEventArgs(tW_Prev.Nodes[0], MouseButtons.Left, 1, 0, 0));
                else
                {
                    switch (typeView)
                    {
                        case 0: tsb_Stock_Click(sender, new EventArgs());
                                break;
                        case 1: tsb_CuttingOrders_Click(sender, new EventArgs());
                                break;
                    }
                }

                // reset pannello di sinistra / Dettaglio
                gestionePanel(STATE_VIEW.DELETE_NODE);
            }
        }

        private void tsb_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Selecting a node loads its detail and sets the shared state that later Confirm, New and
        /// grid clicks depend on: currNode, currSubNode and typeInsert.
        /// </summary>
        private void tW_Prev_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            // carica il detail di destra
            dgv_Details.Visible = true;

            // A selection shows an existing entry, so a later Confirm edits it and does not clear
            // the detail.
            InsertData = false;

            tW_Prev.SelectedNode = e.Node;

            // Every node and child is reset to black so that only the node picked now ends up red.
            foreach (TreeNode node1 in tW_Prev.Nodes) // reset del colore dei nodi
            {
                node1.ForeColor = Color.Black;
                foreach (TreeNode node2 in node1.Nodes) // reset del colore dei sottonodi
                {
                    node2.ForeColor = Color.Black;
                }
            }

            switch (e.Node.Level)
            {
                //  selezione del materiale/commessa
                case 0: typeInsert = 0;
                    // For a top-level node, only currNode changes; currSubNode keeps its previous
                    // value.
                    currNode = e.Node.Index;

                    switch (typeView)
                    {
                        case 0: gestionePanel(STATE_VIEW.SELECT_NODE_MATERIAL);
                            loadDetail(0);
                            break;

                        case 1: gestionePanel(STATE_VIEW.SELECT_NODE_ORDER);
                            loadDetail(2);
                            break;
                    }

                    // SelectedNode was set to e.Node just above, so this colours the clicked
                    // top-level node.
                    this.tW_Prev.Nodes[this.tW_Prev.SelectedNode.Index].ForeColor = Color.Red;
                    this.tW_Prev.Refresh();
                    tsb_NewSubNode.Enabled = true;
                    break;
                // For a child node, the parent's detail (0 or 2) is loaded before currSubNode is
                // set and the child's detail (1 or 3) is loaded.
                case 1: typeInsert = 1;
                    switch (typeView)
                    {
                        case 0: currNode = e.Node.Parent.Index;
                            loadDetail(0);

                            currSubNode = e.Node.Index;
                            loadDetail(1);
                            gestionePanel(STATE_VIEW.SELECT_SUBNODE_SHEETS);
                            break;

                        case 1: currNode = e.Node.Parent.Index;
                            loadDetail(2);

                            currSubNode = e.Node.Index;
                            loadDetail(3);
                            gestionePanel(STATE_VIEW.SELECT_SUBNODE_PIECES);
                            break;
                    }

                    this.tW_Prev.Nodes[e.Node.Parent.Index].Nodes[currSubNode].ForeColor = Color.Red;
                    tsb_NewSubNode.Enabled = true;
                    break;
            }

            loadDGV(dgv_Details);

            // Right-clicking a child asks message 1184. On Yes it runs the Confirm path with
            // InsertData set, so the shown child is saved through confirmSubNodes and the detail
            // is cleared afterwards.
            if (e.Button == MouseButtons.Right && e.Node.Level == 1) // se right click sul nodo figlio
            {
                int Msg = 1184;

                if (DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB
                    (Msg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                        DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO,
                                                        _Global.CurrentLanguage) == System.Windows.Forms.DialogResult.Yes)
                {
                    InsertData = true;
                    // tsb_Confirm_Click does not read its EventArgs, so null is passed.
                    tsb_Confirm_Click(sender, null);
                }
            }
        }

        /// <summary>
        /// Copies a node's check state to its direct children. Setting each child's Checked raises
        /// AfterCheck again for that child, so the button updates below run once per child as well.
        /// </summary>
        private void tW_Prev_AfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode nd in e.Node.Nodes)
            {
                if (e.Node.Checked)
                    nd.Checked = true;
                else
                    nd.Checked = false;
            }

            // Any check change turns off Confirm and OK, so a pending field edit has to be touched
            // again before it can be saved.
            tsb_Confirm.Enabled = false;
            btn_Ok1.Enabled = false;
            btn_Ok2.Enabled = false;

            enableDelete();

            // Only the orders view has an Optimize action to refresh.
            if (typeView == 1)
                enableOptimize();
        }

        /// <summary>
        /// Maps a click on a grid row to the child node with the same index under currNode. This
        /// assumes the grid lists the children in tree order.
        /// </summary>
        private void dgv_Details_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;

            tW_Prev_NodeMouseClick(sender, new TreeNodeMouseClickEventArgs(tW_Prev.Nodes[currNode].Nodes[e.RowIndex],
                                                                            MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// Shared TextChanged handler for all detail fields. The Tag on the sender's parent panel
        /// decides which fields are checked.
        /// </summary>
        private void Details_TextChanged(object sender, EventArgs e)
        {
            #region Documentation
            /******************************************************************
                OBIETTIVO: modificare stato dei bottoni "Conferma" quando vengono
                           modificati campi nella sezione dettaglio (sx) del form.
                           * Panel "Materiali"
                              - cb_MaterialType deve essere <> da ""
                              - txt_MaterialName deve essere <> da ""
                * Panel "Lastre"
                   - se Dim lastra deve essere <> da "" con valori numerici
                   - se Qta lastra deve essere <> da "" con valori numerici
                * Panel "Commesse"
                   - txt_Descr_Order deve essere <> da ""
                   - cb_MaterialType_Order deve essere <> da ""
                * Panel "Pezzi"
                   - se Dim pezzo deve essere <> da "" con valori numerici
                   - se Qta pezzo deve essere <> da "" con valori numerici
             ******************************************************************/
            #endregion
            Control temp = (Control)sender;
            // The sender's parent must carry a Tag, and it must match one of the uppercase strings
            // below exactly. Any other value leaves the buttons unchanged.
            string parentTag = temp.Parent.Tag.ToString();

            switch (parentTag)
            {
                case "MATERIALE": // DEV'ESSERE MAIUSC
                    // Both material type and name must be non-empty. Confirm is enabled only while
                    // the sheets panel is visible, and otherwise keeps its current state while the
                    // OK buttons change.
                    if (!((cb_MaterialType.Text == "") || (txt_MaterialName.Text == "")))
                    {
                        if (p_DetailSheets.Visible)
                            tsb_Confirm.Enabled = true;
                        btn_Ok1.Enabled = true;
                        btn_Ok2.Enabled = true;
                    }
                    else
                    {
                        tsb_Confirm.Enabled = false;
                        btn_Ok1.Enabled = false;
                        btn_Ok2.Enabled = false;
                    }
                    break;

                case "LASTRE": // DEV'ESSERE MAIUSC
                    // When the configuration parameter TIPO_VIS converts to 2, the sheet fields
                    // are not checked at all. Otherwise width, height and quantity must all be
                    // non-empty and numeric; for example, "1200", "" and "3" leave the buttons
                    // disabled.
                    if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 2)
                    {
                        tsb_Confirm.Enabled = true;
                        btn_Ok1.Enabled = true;
                        btn_Ok2.Enabled = true;
                    }
                    else
                        if ((txt_DimX_Sheet.Text != "") && (UTILITY.IsNumeric(txt_DimX_Sheet.Text)) &&
                        (txt_DimY_Sheet.Text != "") && (UTILITY.IsNumeric(txt_DimY_Sheet.Text)) &&
                        (txt_Qty_Sheet.Text != "") && (UTILITY.IsNumeric(txt_Qty_Sheet.Text)))
                        {
                            tsb_Confirm.Enabled = true;
                            btn_Ok1.Enabled = true;
                            btn_Ok2.Enabled = true;
                        }
                        else
                        {
                            tsb_Confirm.Enabled = false;
                            btn_Ok1.Enabled = false;
                            btn_Ok2.Enabled = false;
                        }
                    break;

                // Order description and material type both have to be non-empty.
                case "COMMESSE": // DEV'ESSERE MAIUSC
                    if (!((txt_Descr_Order.Text == "") || (cb_MaterialType_Order.Text == "")))
                    {
                        tsb_Confirm.Enabled = true;
                        btn_Ok1.Enabled = true;
                        btn_Ok2.Enabled = true;
                    }
                    else
                    {
                        tsb_Confirm.Enabled = false;
                        btn_Ok1.Enabled = false;
                        btn_Ok2.Enabled = false;
                    }
                    break;

                case "PEZZI": // DEV'ESSERE MAIUSC
                    // Applies the same TIPO_VIS bypass as the sheets panel. Otherwise the piece
                    // quantity and both dimensions must be non-empty and numeric.
                    if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 2)
                    {
                        tsb_Confirm.Enabled = true;
                        btn_Ok1.Enabled = true;
                        btn_Ok2.Enabled = true;
                    }
                    else
                        if ((txt_Quantity_Piece.Text != "") && (UTILITY.IsNumeric(txt_Quantity_Piece.Text)) &&
                            (txt_XDim_Piece.Text != "") && (UTILITY.IsNumeric(txt_XDim_Piece.Text)) &&
                            (txt_YDim_Piece.Text != "") && (UTILITY.IsNumeric(txt_YDim_Piece.Text)))
                        {
                            tsb_Confirm.Enabled = true;
                            btn_Ok1.Enabled = true;
                            btn_Ok2.Enabled = true;
                        }
                        else
                        {
                            tsb_Confirm.Enabled = false;
                            btn_Ok1.Enabled = false;
                            btn_Ok2.Enabled = false;
                        }
                    break;
            }
        }
    }
}

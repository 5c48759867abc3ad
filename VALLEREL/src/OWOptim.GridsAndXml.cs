/*
 * Loads the stock and order XML documents, binds parts of them to the form's grids, and switches
 * the form's panels and toolbar buttons between the stock, order and optimization views.
 * readFromXml fills XMLStock or XMLOrders from disk, or from an empty skeleton when that fails.
 * writeToXml saves them back to stockPath or orderPath. loadDGV picks a Material or Order element
 * by 1-based XPath position from currNode and typeView, reads its Sheets or Pieces child into a
 * DataSet, scales DimX and DimY in place and binds the table, and GestColVisualizzabili then sets
 * the localized headers. gestionePanel's OPTIMIZE_CLICK state calls loadDGV on dgv_SelectSheets
 * and rebuilds dgv_Result.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Data;


using System.Collections;

using DLL_GLOBAL;
using DLL_UTILITY;
using Microsoft.Win32;


namespace VALLEREL
{
	public partial class OWOptim : System.Windows.Forms.Form
	{
        #region Operazioni su panel/Datagrid
        /// <summary>
        /// Rebuilds the grid from scratch on every call. The data source and all columns are
        /// dropped first, so the checkbox column, read-only flags and hidden columns below are
        /// applied again each time. dgv_SelectSheets always shows the stock sheets of the current
        /// order's material. Any other grid follows the form's typeView: 0 reads XMLStock, 1 reads
        /// XMLOrders, and currNode picks the element.
        /// </summary>
        private void loadDGV(DataGridView dgv)
        {
            XmlNode xnNode;
            XmlTextReader xrdRead;
            // A fresh DataSet is used on each call. ReadXml infers its tables from the fragment,
            // so the column set comes from whatever child elements the Sheet or Piece nodes carry.
            DataSet dsXMLDataSet = new DataSet();

            dgv.DataSource = null;
            dgv.Columns.Clear();

            int typeView = typeView = this.typeView; 
            int node = currNode;

            // typeView is forced to 0 here, so the sheet-selection grid always takes the stock
            // branch whatever view the form is in.
            if (dgv.Name == dgv_SelectSheets.Name)
            {
                typeView = 0;
                // The material index comes from the current order, not from currNode. Example:
                // currNode 2 selects //Order[3], and if its Material element holds 4, the stock
                // lookup below uses //Material[5]. XPath positions are 1-based, hence the +1 on
                // the 0-based indices.
                xnNode = XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]");
                node = UTILITY.ConvertiInInt32(xnNode["Material"].InnerXml);
            }
            else if (typeView == 1)
            {
                // If node is at or past the number of orders, it falls back to the first order.
                // With no orders at all, //Order[1] selects nothing, and xnNode can then be null.
                if (node >= XMLOrders.SelectSingleNode("//Orders").ChildNodes.Count)
                    node = 0;
            }
            // The label is hidden at the start of each call. Only the stock branch shows it again,
            // when the chosen material has no Sheets element or an empty one.
            lbl_NoSheet.Visible = false;
            switch (typeView)
            {
                case 0:

                    // node is a 0-based material index, so //Material[node+1] is the node-th
                    // Material element in document order anywhere in XMLStock.
                    xnNode = XMLStock.SelectSingleNode("//Material[" + (node + 1) + "]");
                    if (xnNode["Sheets"] != null && xnNode["Sheets"].HasChildNodes)
                    {

                        // The Sheets element is serialized with OuterXml and parsed again as an
                        // element fragment, so DataSet.ReadXml sees only this material's sheets.
                        // The repeated Sheet children become the "Sheet" table.
                        xrdRead = new XmlTextReader(xnNode["Sheets"].OuterXml, XmlNodeType.Element, null);
                        dsXMLDataSet.ReadXml(xrdRead);
                        dgv.DataSource = dsXMLDataSet.Tables["Sheet"];
                        // Id stays in the table but is hidden in the grid.
                        dgv.Columns["Id"].Visible = false;

                        if (dgv.Name == dgv_SelectSheets.Name)
                        {
                            // inserimento colonna per checkBox per selezione lastre
                            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
                            // The checkbox column is unbound and inserted at index 0, so Cells[0]
                            // further down refers to it. Because DimX, DimY, Qty and Rotation are
                            // made read-only, the tick box is the cell left for the user to change
                            // on these columns.
                            checkBoxColumn.HeaderText = "Select";
                            dgv.Columns.Insert(0, checkBoxColumn);
                            dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                            dgv.Columns["DimX"].ReadOnly = true;
                            dgv.Columns["DimY"].ReadOnly = true;
                            dgv.Columns["Qty"].ReadOnly = true;
                            dgv.Columns["Rotation"].ReadOnly = true;

                            // gestione colonne visualizzabili
                            GestColVisualizzabili(3, dgv);

                            // rotazioni permesse
                            dgv.Columns["Rotation"].Visible = false;

                            // conversione unita di misura
                            foreach (DataRow dr in dsXMLDataSet.Tables["Sheet"].Rows)
                            {
                                // Each row's DimX and DimY are rewritten in the DataTable itself,
                                // which the grid is already bound to. The stored value is divided
                                // by 10, multiplied by Riduci when the first entry of the TIPO_VIS
                                // parameter list is non-zero, and then passed to UTILITY.ConvDaMM
                                // with the unit read from TIPO_VIS. Example: 12000 with that entry
                                // at 0 gives ConvDaMM(unit, 1200). Other columns are left
                                // untouched.
                                foreach (DataColumn dc in dsXMLDataSet.Tables["Sheet"].Columns)
                                {
                                    if (dc.ColumnName.ToString() == "DimX")
                                    {
                                        if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                                            dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10 * Riduci);
                                        else
                                            dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10 );
                                    }
                                    else if (dc.ColumnName.ToString() == "DimY")
                                    {

                                        if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                                            dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10 * Riduci);
                                        else
                                            dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10 );
                                    }
                                }
                            }

                            // When AbilitaFunzPriteno is set, every sheet starts out ticked.
                            // Otherwise only the first row is ticked. That requires at least one
                            // row, which the HasChildNodes check above makes likely.
                            if (_Global.AbilitaFunzPriteno)
                            {
                                for (int rowIndex = 0; rowIndex < dgv.Rows.Count; rowIndex++)
                                {
                                    dgv.Rows[rowIndex].Cells[0].Value = true;
                                }
                            }
                            else
                                dgv.Rows[0].Cells[0].Value = true;

                            dgv.DataSource = dsXMLDataSet.Tables["Sheet"];
                        }
                        else if (dgv.Name == dgv_Details.Name)
                        {
                            // The details grid gets the same DimX and DimY rewrite in its table,
                            // keyed on the first TIPO_VIS entry, before it is bound again. It gets
                            // no checkbox column or read-only settings, and its headers come from
                            // GestColVisualizzabili code 1.
                            foreach (DataRow dr in dsXMLDataSet.Tables["Sheet"].Rows)                            
                                foreach (DataColumn dc in dsXMLDataSet.Tables["Sheet"].Columns)                                
                                    if (dc.ColumnName.ToString() == "DimX")                                
                                        if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                                            dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10*Riduci);
                                        else
                                            dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))),(Convert.ToInt32(dr[dc].ToString()) / 10));                                    
                                    else if (dc.ColumnName.ToString() == "DimY")
                                    {
                                        if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                                            dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10*Riduci);
                                        else
                                            dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), (Convert.ToInt32(dr[dc].ToString()) / 10));
                                    }

                            dgv.DataSource = dsXMLDataSet.Tables["Sheet"];
                            // Headers are set after binding because GestColVisualizzabili finds
                            // the columns by name in the grid. Those columns exist only once the
                            // DataSource assignment has generated them.
                            GestColVisualizzabili(1, dgv);
                        }
                    }
                    else
                    {
                        lbl_NoSheet.Visible = true;
                    }
                    break;

                // caso 1 (ordine del cliente!!!)
                case 1:
                    
                    // Reads the order at position node+1 from XMLOrders. An order without a Pieces
                    // element, or with an empty one, leaves the grid empty, since DataSource and
                    // the columns were cleared at the top.
                    xnNode = XMLOrders.SelectSingleNode("//Order[" + (node + 1) + "]");
                    if (xnNode != null && xnNode["Pieces"] != null && xnNode["Pieces"].HasChildNodes)
                    {


                        xrdRead = new XmlTextReader(xnNode["Pieces"].OuterXml, XmlNodeType.Element, null);
                        dsXMLDataSet.ReadXml(xrdRead);


                        // Unlike the sheet loops, DimX and DimY are fetched directly by column
                        // name, so the Piece table is expected to have both. The scaling is the
                        // same: divide by 10, multiply by Riduci when the first TIPO_VIS entry is
                        // non-zero, then ConvDaMM.
                        foreach (DataRow dr in dsXMLDataSet.Tables["Piece"].Rows)
                        {
                            DataColumn dc = dsXMLDataSet.Tables["Piece"].Columns["DimX"];
                            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                                dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10 *Riduci);
                            else
                                dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10 );
                            dc = dsXMLDataSet.Tables["Piece"].Columns["DimY"];
                            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                                dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10*Riduci);
                            else
                                dr[dc] = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Convert.ToDouble(dr[dc].ToString()) / 10 );
                        }
                        dgv.DataSource = dsXMLDataSet.Tables["Piece"];
                        GestColVisualizzabili(2, dgv);

                    }
                    break;
            }

            
            // The bound Sheet and Piece tables are expected to carry NODETYPE and LINK columns.
            // These are hidden only when rows are present, because when nothing was bound the grid
            // has no columns to look up.
            if (dgv.RowCount > 0)
            {
                dgv.Columns["NODETYPE"].Visible = false;
                dgv.Columns["LINK"].Visible = false;
            }

            // currSubNode is a 0-based row index held by the form, and -1 means no sub-node. An
            // index past the last row is ignored rather than selected. Example: with 3 rows,
            // currSubNode 2 selects the last row and 3 selects nothing.
            if (currSubNode > -1 && dgv.RowCount > 0) 
                if (currSubNode < dgv.RowCount)
                {
                    dgv.Rows[currSubNode].Selected = true;
                }
            
        }
        // gestione colonne db visualizzabili
        private void GestColVisualizzabili(int dgvCod,DataGridView dgv)
        {
            // dgvCod picks the layout: 1 is the stock sheets, 2 the order pieces, 3 the sheet
            // selection for an optimization run, and 4 the optimization results. Each header text
            // is looked up through _Global.EstraiMsgDaDB by its numeric message code as a string,
            // in the chosen configuration and the current language. Any other code changes
            // nothing.
            int codeMsg;
            switch (dgvCod)
            {
                // cod=1 per visualizzare lastre disponibili in stock
                case 1:
                    
                    // Codes 1131 to 1135 label Pos, DimX, DimY, Qty and Rotation. Cases 2 and 3
                    // reuse them, so a change to one of these messages shows in all three grids.
                    codeMsg = 1131; //"Pos"
                    dgv.Columns["Pos"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1132; //"DimX"
                    dgv.Columns["DimX"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1133; //"DimY"
                    dgv.Columns["DimY"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1134; // "Qta"
                    dgv.Columns["Qty"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1135; // "Rotation"
                    dgv.Columns["Rotation"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    
                    break;

                // cod=2 per visualizzare ordini clienti
                case 2:


                    // Piece grids get the stock labels plus Id and the order columns ShapeName,
                    // Descr, Customer, Order and Rack, with codes 1136 to 1141. Each named column
                    // has to exist in the bound Piece table.
                    codeMsg = 1136; // "Id"
                    dgv.Columns["Id"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage); 
                    codeMsg = 1131; //"Pos"
                    dgv.Columns["Pos"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1132; //"DimX"
                    dgv.Columns["DimX"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1133; //"DimY"
                    dgv.Columns["DimY"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1134; // "Qta"
                    dgv.Columns["Qty"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1135; // "Rotation"
                    dgv.Columns["Rotation"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1137;
                    dgv.Columns["ShapeName"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1138;
                    dgv.Columns["Descr"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1139;
                    dgv.Columns["Customer"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1140;
                    dgv.Columns["Order"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1141;
                    dgv.Columns["Rack"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    break;


                // cod=3 per visualizzare lastre disponibili in stock per la selezioni durante lancio ottimizzazioni
                case 3:
                    // Rotation is hidden but not relabelled, so only the four visible columns get
                    // headers.
                    dgv.Columns["Rotation"].Visible = false;
                    codeMsg = 1131; //"Pos"
                    dgv.Columns["Pos"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1132; //"DimX"
                    dgv.Columns["DimX"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1133; //"DimY"
                    dgv.Columns["DimY"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1134; // "Qta"
                    dgv.Columns["Qty"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    break;


                // cod=4 per visualizzare risultato dell'ottimizzazione selezionata
                case 4:
                    // gestione delle colonne che non devono essere visualizzate
                    if (dgv.Columns.Contains("OptScRifPerc"))
                        dgv.Columns["OptScRifPerc"].Visible = false;
                    // Each of these columns is hidden only if present, so result tables lacking
                    // some of them still load. The labelled columns below are looked up without
                    // this check.
                    if (dgv.Columns.Contains("OptScRif"))
                        dgv.Columns["OptScRif"].Visible = false;
                    if (dgv.Columns.Contains("OptScTotPerc"))
                        dgv.Columns["OptScTotPerc"].Visible = false;
                    if (dgv.Columns.Contains("OptScTot"))
                        dgv.Columns["OptScTot"].Visible = false;
                    if (dgv.Columns.Contains("OptScRealPerc"))
                        dgv.Columns["OptScRealPerc"].Visible = false;
                    if (dgv.Columns.Contains("OptScReal"))
                        dgv.Columns["OptScReal"].Visible = false;
                    if (dgv.Columns.Contains("OptLastre2"))
                        dgv.Columns["OptLastre2"].Visible = false;
                    if (dgv.Columns.Contains("OptLastre4"))
                        dgv.Columns["OptLastre4"].Visible = false;
                    if (dgv.Columns.Contains("OptLastre5"))
                        dgv.Columns["OptLastre5"].Visible = false;
                    if (dgv.Columns.Contains("OptLastreMin"))
                        dgv.Columns["OptLastreMin"].Visible = false;
                    if (dgv.Columns.Contains("OptDatiArea"))
                        dgv.Columns["OptDatiArea"].Visible = false;
                    if (dgv.Columns.Contains("OptDatiMisure"))
                        dgv.Columns["OptDatiMisure"].Visible = false;
                    if (dgv.Columns.Contains("OptDatiMisure2"))
                        dgv.Columns["OptDatiMisure2"].Visible = false;
                    if (dgv.Columns.Contains("OptParLivTaglio"))
                        dgv.Columns["OptParLivTaglio"].Visible = false;

                    // Codes 1142 to 1150 label the result columns that stay visible.
                    codeMsg = 1142;
                    dgv.Columns["NAlg"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1143;
                    dgv.Columns["OptTime"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1144;
                    dgv.Columns["OptArea"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1145;
                    dgv.Columns["OptFile"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1146;
                    dgv.Columns["OptScartoPerc"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1147;
                    dgv.Columns["OptScarto"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1148;
                    dgv.Columns["OptLastre1"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1149;
                    dgv.Columns["OptDatiVolumi"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    codeMsg = 1150;
                    dgv.Columns["OptDatiVolumi2"].HeaderText = _Global.EstraiMsgDaDB(codeMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

                    // evitiamo le ottimizzazioni fallimentari
                    if (dgv["OptLastre1", dgv.CurrentRow.Index].Value.ToString() != dgv["OptLastre4", dgv.CurrentRow.Index].Value.ToString())
                    {
                        // A row whose OptLastre1 differs from OptLastre4 is treated as a failed
                        // optimization, and its shown figures are replaced by the text
                        // "?????????". Only the current row is compared, so this case needs
                        // dgv.CurrentRow to be set. OptLastre4 is hidden above, but its value can
                        // still be read.
                        dgv["OptDatiVolumi", dgv.CurrentRow.Index].Value = "?????????";
                        dgv["OptArea", dgv.CurrentRow.Index].Value = "?????????";
                        dgv["OptScartoPerc", dgv.CurrentRow.Index].Value = "?????????";
                        dgv["OptScarto", dgv.CurrentRow.Index].Value = "?????????";
                        dgv["OptLastre1", dgv.CurrentRow.Index].Value = "?????????";
                        dgv["OptDatiVolumi", dgv.CurrentRow.Index].Value = "?????????";
                        dgv["OptDatiVolumi2", dgv.CurrentRow.Index].Value = "?????????";
                    }
                    break;
            }              
        }

        /// <summary>
        /// Mode 0 reads the file at stockPath into XMLStock, and mode 1 reads the file at orderPath
        /// into XMLOrders. Other modes do nothing. For modes 0 and 1 the target is replaced by a
        /// new XmlDataDocument. If the file is missing, cannot be opened or fails to parse, the new
        /// document gets a minimal skeleton instead, so //Materials or //Orders can still be found.
        /// </summary>
        private void readFromXml(int mode)
        {

            XmlTextReader xrdRead = null;
            FileInfo fiFile = null;

            try
            {
                switch (mode)
                {
                    case 0:
                        fiFile = new FileInfo(stockPath);
                        if (fiFile.Exists)
                        {
                            // The file's read-only attribute is cleared here, so a later save to
                            // the same path is not blocked by it.
                            fiFile.IsReadOnly = false;
                            xrdRead = new XmlTextReader(stockPath);
                            // A null XmlResolver stops the reader from resolving external
                            // resources, such as DTDs or entities referenced by the file.
                            xrdRead.XmlResolver = null;
                            // This single Read advances to the first node, so errors from opening
                            // the file show up here and go to the catch below. Loading the
                            // document continues from this reader in the finally block.
                            xrdRead.Read();
                        }
                        break;

                    case 1:
                        fiFile = new FileInfo(orderPath);
                        if (fiFile.Exists)
                        {
                            fiFile.IsReadOnly = false;
                            xrdRead = new XmlTextReader(orderPath);
                            xrdRead.XmlResolver = null;
                            xrdRead.Read();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure while opening shows the exception text as a warning and drops the
                // reader. That sends the finally block to the empty skeleton.
                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.Warning, _Global.CurrentLanguage);
                if (xrdRead != null)
                    xrdRead.Close();
                xrdRead = null;
            }
            finally
            {
                // The finally block runs after both the normal path and the catch, so a document
                // object is created even after an error.
                string rootSition;
                switch (mode)
                {
                    case 0:
                        XMLStock = new XmlDataDocument();
                        if (xrdRead != null)
                        {
                            // Only XmlException is caught around Load. On that error the reader is
                            // closed and the document replaced by a fresh one before the skeleton
                            // is loaded into it.
                            try { XMLStock.Load(xrdRead); }
                            catch (XmlException ex)
                            {
                                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.Warning, _Global.CurrentLanguage);
                                xrdRead.Close();
                                xrdRead = null;
                                XMLStock = new XmlDataDocument();
                            }
                        }
                        if (xrdRead == null)
                        {
                            // The skeleton is a RootStock root with an empty Materials element and
                            // the standard xsi and xsd namespace declarations. It gives the stock
                            // lookups a valid but empty tree.
                            rootSition = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            rootSition += "<RootStock xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">";
                            rootSition += "<Materials></Materials></RootStock>";

                            XMLStock.LoadXml(rootSition);
                        }
                        break;

                    case 1:
                        XMLOrders = new XmlDataDocument();
                        if (xrdRead != null)
                        {
                            try { XMLOrders.Load(xrdRead); }
                            catch (XmlException ex)
                            {
                                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.Warning, _Global.CurrentLanguage);
                                xrdRead.Close();
                                xrdRead = null;
                                XMLOrders = new XmlDataDocument();
                            }
                        }
                        if (xrdRead == null)
                        {
                            // Orders get the same fallback: a RootOrders root holding an empty
                            // Orders element, which the //Orders lookup in loadDGV reads.
                            rootSition = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
                            rootSition += "<RootOrders  xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">";
                            rootSition += "<Orders></Orders></RootOrders>";

                            XMLOrders.LoadXml(rootSition);
                        }
                        break;
                }
                // Closing here releases the file after a successful load. The error paths have
                // already closed the reader and set it to null.
                if (xrdRead != null)
                    xrdRead.Close();
            }
        }

        /// <summary>
        /// Saves the in-memory document over the path it was read from: mode 0 saves the stock and
        /// mode 1 the orders. Other modes do nothing. Exceptions from Save are not caught here and
        /// reach the caller.
        /// </summary>
        private void writeToXml(int mode)
        {
            switch (mode)
            {
                case 0:
                    XMLStock.Save(stockPath);
                    break;

                case 1:
                    XMLOrders.Save(orderPath);
                    break;
            }

        }
        /// <summary>
        /// Each STATE_VIEW sets only the controls it names and leaves the rest as earlier calls
        /// left them, so the result depends on the order of calls. The ADD_ and SELECT_ states only
        /// enable or show a few panels on top of what STOCK_CLICK or ORDERS_CLICK laid out.
        /// lbl_MatType is hidden on every call and shown again only by OPTIMIZE_CLICK.
        /// </summary>
        private void gestionePanel(STATE_VIEW state)
        {
            lbl_MatType.Visible = false;
            switch (state)
            {
                case STATE_VIEW.STOCK_CLICK:

                    // impostiamo la barra del top per visualizzazione stock
                    tsb_Stock.BackColor = System.Drawing.Color.DimGray;
                    // Entering the stock view marks tsb_Stock DimGray and resets
                    // tsb_CuttingOrders. It also clears cb_VetroVenato and tsb_SaveOpt, and
                    // unbinds any previous result from dgv_Result, which can still be null before
                    // the first optimization.
                    tsb_CuttingOrders.BackColor = System.Drawing.SystemColors.Control;

                    // header inerente ai parametri di ottimizzazione non visibile
                    p_Optim_Detail.Visible = false;

                    // header inerenti ai dati del materiale visibile ma non abilitato
                    p_DetailMateriale.Visible = true;
                    p_DetailMateriale.Enabled = false;

                    // header inerenti ai dati delle lastre NON visibile  e non abilitato
                    p_DetailOrder.Visible = false;
                    p_DetailPieces.Visible = false;

                    // dgv contenente elenco delle lastre disponibili per lancio delle ottimizzazioni
                    dgv_SelectSheets.Visible = false;

                    // abilitazione/disabilitazione pulsanti
                    tsb_NewSubNode.Enabled = false;
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;

                    tsb_NewNode.Enabled = true;
                    tsb_Optimize.Enabled = false;

                    tW_Prev.Enabled = true;
                    cb_VetroVenato.Checked = false;
                    if (dgv_Result != null)
                        dgv_Result.DataSource = null;
                    tsb_SaveOpt.Enabled = false;
                    break;
                // Only enables the material panel; its visibility comes from the earlier state.
                case STATE_VIEW.ADD_MATERIAL:

                    // parte del form inerente ai dati del materiale
                    p_DetailMateriale.Enabled = true;
                    break;
                case STATE_VIEW.ADD_SHEETS:

                    // parte del form inerente ai dati delle lastre
                    p_DetailSheets.Enabled = true;

                    // le visualizzo
                    p_DetailSheets.Visible = true;
                    p_DetailMateriale.Enabled = false;

                    // disabilito i pulsanti utili
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;
                    // Focus moves to the DimX sheet box once the sheet panel is enabled.
                    txt_DimX_Sheet.Focus();
                    break;

                // The order view mirrors STOCK_CLICK, but it leaves cb_VetroVenato and tsb_SaveOpt
                // unchanged and hides the sheet panel as well.
                case STATE_VIEW.ORDERS_CLICK:
                    tsb_Stock.BackColor = System.Drawing.SystemColors.Control;
                    tsb_CuttingOrders.BackColor = System.Drawing.Color.DimGray;
                    p_Optim_Detail.Visible = false;

                    p_DetailOrder.Visible = true;
                    p_DetailOrder.Enabled = false;
                    
                    p_DetailMateriale.Visible = false;
                    p_DetailSheets.Visible = false;

                    dgv_SelectSheets.Visible = false;

                    tsb_NewSubNode.Enabled = false;
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;

                    tsb_NewNode.Enabled = true;
                    tsb_Optimize.Enabled = false;

                    tW_Prev.Enabled = true;
                    if (dgv_Result != null)
                        dgv_Result.DataSource = null;
                    break;

                case STATE_VIEW.ADD_ORDER:

                    // parte del form inerente ai dati dell ordine
                    p_DetailOrder.Enabled = true;
                    break;

                case STATE_VIEW.ADD_PIECES:
                    // parte del form inerente ai dati dell pezzi ordine
                    p_DetailPieces.Enabled = true;
                    // le visualizzo
                    p_DetailPieces.Visible = true;
                    // Pieces are edited with the order header locked, so only the piece panel
                    // accepts input.
                    p_DetailOrder.Enabled = false;
                    // disabilito i pulsanti utili
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;
                    txt_Order_Piece.Focus();

                    break;

                case STATE_VIEW.OPTIMIZE_CLICK:

                    // header inerente ai parametri di ottimizzazione visibile e abilitato
                    p_Optim_Detail.Visible = true;
                    p_Optim_Detail.Enabled = true;

                    lbl_MatType.Text = cb_MaterialType_Order.Text;
                    lbl_MatType.Visible = true;

                    // The optimization file name is built from the order description. Its
                    // extension depends on AbilitaFunzPriteno: .R01 when it is set, .opt when it is
                    // not.
                    if (_Global.AbilitaFunzPriteno)
                        pritenoOW1.Name = OptimizationDir + "\\" + txt_Descr_Order.Text + ".R01";
                    else
                        pritenoOW1.Name = OptimizationDir + "\\" + txt_Descr_Order.Text + ".opt";

                    txt_OptName.Text = pritenoOW1.Name;

                    // dgv contenente elenco delle lastre disponibili per lancio delle ottimizzazioni
                    dgv_SelectSheets.Visible = true;

                    // header inerenti ai dati delle lastre  e order NON visibile ne abilitati
                    p_DetailSheets.Visible = false;
                    p_DetailPieces.Visible = false;
                    p_DetailOrder.Visible = false;
                    p_DetailMateriale.Visible = false;


                    // disabilitazione pulsanti
                    tsb_Optimize.Enabled = false;

                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;
                    tsb_Delete.Enabled = false;
                    tsb_NewNode.Enabled = false;
                    tsb_NewSubNode.Enabled = false;
                    tsb_NewOpt.Enabled = false;

                    tW_Prev.Enabled = false;

                    // Preselects the sixth cut-level entry, so cb_CutLevel needs at least six
                    // items or this setter throws.
                    cb_CutLevel.SelectedIndex = 5;

                    // svuotiamo i dgv inerenti al risultato dell'ottimizzazione
                    dgv_Details.DataSource = null;

                    // carichiamo il tipo di ottimizzazione
                    loadOptimizationType();

                    // caichiamo datagridview contenente lastre disponibili in stock
                    loadDGV(dgv_SelectSheets);

                    // gestiamo i dgv risultato e dettaglio risultato
                    if (p_Basso.Controls.Contains(dgv_Result))
                        p_Basso.Controls.Remove(dgv_Result);

                    // dgv_Result is rebuilt for each optimization view. The old grid is removed
                    // from p_Basso, and a new one with a SelectionChanged handler is added at the
                    // location and size of dgv_Details, which is hidden. The new grid uses single
                    // full-row selection. loadDGV has already filled dgv_SelectSheets, and
                    // RefreshOptimization runs last, after the new grid is in place.
                    dgv_Result = new DataGridView();
                    dgv_Result.SelectionChanged += new EventHandler(dgv_Result_SelectionChanged);
                    if (p_Basso.Controls.Contains(dgv_Result))
                        p_Basso.Controls.Remove(dgv_Result);

                    p_Basso.Controls.Add(dgv_Result);

                    dgv_Result.Location = dgv_Details.Location;
                    dgv_Result.Size = dgv_Details.Size;

                    dgv_Details.Visible = false;
                    dgv_Result.Visible = true;
                    dgv_Result.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dgv_Result.MultiSelect = false;

                    // aggiorniamo il risultati dell'ottimizzzione
                    RefreshOptimization();

                    break;

                // stock_MATERIAL (gestione materiali)
                case STATE_VIEW.SELECT_NODE_MATERIAL:
                    // Selecting a material enables its panel for editing, and the sheet panel is
                    // hidden and disabled.
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;

                    p_DetailMateriale.Visible = true;
                    p_DetailMateriale.Enabled = true;

                    p_DetailSheets.Visible = false;
                    p_DetailSheets.Enabled = false;
                    break;

                // stock_SHEETS (gestione lastre)
                case STATE_VIEW.SELECT_SUBNODE_SHEETS:
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;

                    p_DetailSheets.Visible = true;
                    p_DetailSheets.Enabled = true;

                    p_DetailMateriale.Enabled = false;
                    break;

                case STATE_VIEW.SELECT_NODE_ORDER:
                    // Selecting an order makes its panel active but keeps the description and
                    // gb_Order locked, so only the material type can be changed. CONFIRM_ORDER
                    // locks that again.
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;

                    p_DetailOrder.Visible = true;
                    p_DetailOrder.Enabled = true;
                    txt_Descr_Order.Enabled = false;
                    gb_Order.Enabled = false;
                    cb_MaterialType_Order.Enabled = true;
                    p_DetailPieces.Visible = false;
                    p_DetailPieces.Enabled = false;
                    break;

                // order_SHEETS (gestione ordine cliente)
                case STATE_VIEW.SELECT_SUBNODE_PIECES:
                    // Selecting a piece enables the piece panel and locks the order header above
                    // it.
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;

                    p_DetailPieces.Visible = true;
                    p_DetailPieces.Enabled = true;

                    p_DetailOrder.Enabled = false;
                    break;

                // stock_MATERIAL (conferma gestione materiali)
                case STATE_VIEW.CONFIRM_MATERIAL:
                    // After a material is confirmed, the sheet panel closes and New Sub Node,
                    // Confirm and both OK buttons are disabled.
                    p_DetailSheets.Visible = false;
                    p_DetailSheets.Enabled = false;

                    tsb_NewSubNode.Enabled = false;
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;
                    break;

                // stock_SHEETS (conferma gestione lastre)
                case STATE_VIEW.CONFIRM_SHEETS:
                    // CONFIRM_SHEETS and CONFIRM_PIECES leave every control as it is.
                    break;

                case STATE_VIEW.CONFIRM_ORDER:

                    p_DetailPieces.Visible = false;
                    p_DetailPieces.Enabled = false;

                    tsb_NewSubNode.Enabled = false;
                    tsb_Confirm.Enabled = false;
                    btn_Ok1.Enabled = false;
                    btn_Ok2.Enabled = false;
                    cb_MaterialType_Order.Enabled = false;
                    break;

                // order_SHEETS (conferma gestione ordine)
                case STATE_VIEW.CONFIRM_PIECES:
                    break;

                // Only the delete button is affected.
                case STATE_VIEW.DELETE_NODE:
                    tsb_Delete.Enabled = false;
                    break;
            }
        }

        #endregion
    }


}

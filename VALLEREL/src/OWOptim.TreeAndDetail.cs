/*
 * Fills the detail panel of the optimisation form from the stock or orders XML documents, and
 * rebuilds the two-level tree that lists them. A shared typeView value chooses the view: stock
 * shows materials with their sheets, and orders show orders with their pieces. refreshTree passes
 * the matching document root to AddNode, and the insert, confirm and clear helpers dispatch on the
 * same value. loadDetail reads the element picked by currNode and currSubNode as 1-based XPath
 * positions, and stores ids and glass flags in form fields. Stored lengths are divided by 10,
 * scaled by Riduci when TIPO_VIS is non-zero, then formatted for the unit taken from TIPO_VIS.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using DLL_UTILITY;


using PRITENO_SAGOME;

namespace VALLEREL
{
  public partial class OWOptim : Form
  {
    #region -   METODI  -

    /// <summary>
    ///  Evento che carica le informazioni del nodo selezionato
    /// </summary>
    /// <param name="mode">Tipo di dato da caricare</param>
    private void loadDetail(int mode)
    {
      // Mode picks the record: 0 is a material, 1 a sheet of that material, 2 an order, 3 a piece
      // of that order. currNode and currSubNode are 0-based, hence the +1 in every path, because
      // XPath positions start at 1. A position with no matching element gives a null node, and the
      // first field read then throws.
      XmlNode xnel;
      double Ris;
      
      switch (mode)
      {
        case 0:
          // "//Material[n]" matches each Material that is the n-th Material child of its parent,
          // and SelectSingleNode returns the first such node in document order. With currNode 2
          // the path is //Material[3].
          xnel = XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]");

          txt_MaterialName.Text = xnel["MaterialName"].InnerText;
          cb_MaterialType.SelectedIndex = Convert.ToInt32(xnel["MaterialType"].InnerXml);
          // Every child read through the indexer must exist, because a missing child makes
          // xnel[...] null and the InnerXml call throws; only VetroVenato is tested for presence
          // first. NumeroCavalletto is copied as raw text and stays blank when empty.
          txt_NumCavalletto.Text = "";
          if (!string.IsNullOrEmpty(xnel["NumeroCavalletto"].InnerXml))
            txt_NumCavalletto.Text = xnel["NumeroCavalletto"].InnerXml;
          txt_MaxTravX.Text = "";
          if (!string.IsNullOrEmpty(xnel["MaxTravX"].InnerXml))
          {
            // Each length field follows the same steps. The stored value is divided by 10,
            // multiplied by Riduci only when the first TIPO_VIS entry is non-zero, then formatted
            // by ConvDaMM for the unit cast from TIPO_VIS. For example, a stored 25000 becomes
            // 2500, then 2500 times Riduci when scaling applies. An empty element leaves the box
            // blank, as set just above.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            {
              Ris = UTILITY.ConvertiInDouble(xnel["MaxTravX"].InnerXml) / 10;
              Ris = Ris * Riduci;
              txt_MaxTravX.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
            else
            {
              Ris = UTILITY.ConvertiInDouble(xnel["MaxTravX"].InnerXml) / 10;
              txt_MaxTravX.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
          }
          txt_MaxTravY.Text = "";
          if (!string.IsNullOrEmpty(xnel["MaxTravY"].InnerXml))
          {
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            {
              Ris = UTILITY.ConvertiInDouble(xnel["MaxTravY"].InnerXml) / 10;
              Ris = Ris * Riduci;
              txt_MaxTravY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
            else
            {
              Ris = UTILITY.ConvertiInDouble(xnel["MaxTravY"].InnerXml) / 10; 
              txt_MaxTravY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
          }
          txt_RifilX1.Text = "";
          if (!string.IsNullOrEmpty(xnel["RifilX1"].InnerXml))
          {
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            {
              Ris = UTILITY.ConvertiInDouble(xnel["RifilX1"].InnerXml) / 10;
              Ris = Ris * Riduci;
              txt_RifilX1.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
            else
            {
              Ris = UTILITY.ConvertiInDouble(xnel["RifilX1"].InnerXml) / 10;
              txt_RifilX1.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
          }
          txt_RifilX2.Text = "";
          if (!string.IsNullOrEmpty(xnel["RifilX2"].InnerXml))
          {
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            {
              Ris = UTILITY.ConvertiInDouble(xnel["RifilX2"].InnerXml) / 10;
              Ris = Ris * Riduci;
              txt_RifilX2.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
            else
            {
              Ris = UTILITY.ConvertiInDouble(xnel["RifilX2"].InnerXml) / 10;
              txt_RifilX2.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
          }
          txt_RifilY1.Text = "";
          if (!string.IsNullOrEmpty(xnel["RifilY1"].InnerXml))
          {
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            {
              Ris = UTILITY.ConvertiInDouble(xnel["RifilY1"].InnerXml) / 10;
              Ris = Ris * Riduci;
              txt_RifilY1.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
            else
            {
              Ris = UTILITY.ConvertiInDouble(xnel["RifilY1"].InnerXml) / 10;
              txt_RifilY1.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
          }
          txt_RifilY2.Text = "";
          if (!string.IsNullOrEmpty(xnel["RifilY2"].InnerXml))
          {
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            {
              Ris = UTILITY.ConvertiInDouble(xnel["RifilY2"].InnerXml) / 10;
              Ris = Ris * Riduci;
              txt_RifilY2.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
            else
            {
              Ris = UTILITY.ConvertiInDouble(xnel["RifilY2"].InnerXml) / 10;
              txt_RifilY2.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
          }
          txt_MinDistance.Text = "";
          if (!string.IsNullOrEmpty(xnel["MinDistance"].InnerXml))
          {
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            {
              Ris = UTILITY.ConvertiInDouble(xnel["MinDistance"].InnerXml) / 10;
              Ris = Ris * Riduci;
              txt_MinDistance.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
            else
            {
              Ris = UTILITY.ConvertiInDouble(xnel["MinDistance"].InnerXml) / 10;
              txt_MinDistance.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            }
          }

          // The box is checked only when the element exists and its text is exactly "0". A missing
          // or empty element, or any other text, leaves it unchecked.
          if (xnel.SelectSingleNode("VetroVenato") != null)
          {
            if (!string.IsNullOrEmpty(xnel["VetroVenato"].InnerXml))
            {
              if (xnel["VetroVenato"].InnerXml == "0")
                cb_VetroVenato.Checked = true;
              else
                cb_VetroVenato.Checked = false;
            }
            else
              cb_VetroVenato.Checked = false;
          }
          else
            cb_VetroVenato.Checked = false;

          break;

        case 1:
          xnel = XMLStock.SelectSingleNode("//Material[" + (currNode + 1) + "]//Sheet[" + (currSubNode + 1) + "]");
          
          // When TIPO_VIS is non-zero, sheet sizes follow the same divide, scale and format steps
          // as the material lengths.
          if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
          {
            Ris = UTILITY.ConvertiInDouble(xnel["DimX"].InnerXml) / 10;
            Ris = Ris * Riduci;
            txt_DimX_Sheet.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
            Ris = UTILITY.ConvertiInDouble(xnel["DimY"].InnerXml) / 10;
            Ris = Ris * Riduci;
            txt_DimY_Sheet.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
          }
          else
          {
            // In the unscaled branch the text is parsed as an integer and divided with integer
            // division, so "12345" becomes 1234. A decimal text such as "1234.5" makes
            // Convert.ToInt32 throw a FormatException.
            int Ris2 = Convert.ToInt32(xnel["DimX"].InnerXml) / 10;
            txt_DimX_Sheet.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris2);
            Ris2 = Convert.ToInt32(xnel["DimY"].InnerXml) / 10;
            txt_DimY_Sheet.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris2);
          }

          txt_Qty_Sheet.Text = xnel["Qty"].InnerXml;

          // The Pos and Id of the shown sheet are kept in form fields, and are overwritten each
          // time a sheet is loaded.
          IdPosSheet = xnel["Pos"].InnerXml;
          IdSheet = xnel["Id"].InnerXml;

          break;

        case 2:
          xnel = XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]");

          txt_Descr_Order.Text = xnel["Description"].InnerText;
          // The stored material is an index into the order's material combo. An index past the
          // last item clears the selection to -1, and in that case IndMatVetroVenatoAttuale and
          // DisabRotazxVetroVen keep their previous values.
          int indm = Convert.ToInt32(xnel["Material"].InnerXml);
          if (indm >= cb_MaterialType_Order.Items.Count)
            cb_MaterialType_Order.SelectedIndex = -1;
          else
          {
            cb_MaterialType_Order.SelectedIndex = indm;
            IndMatVetroVenatoAttuale = indm;

            // Finds the stock material whose name equals the combo's displayed text and copies its
            // VetroVenato text. The value stays "2" when no name matches, or when the matching
            // material has no such element. The first match wins because of the break.
            XmlNodeList nl = XMLStock.SelectNodes("//Material");
            DisabRotazxVetroVen = "2";
            foreach (XmlNode xn in nl)
            {
              if (xn["MaterialName"].InnerText == cb_MaterialType_Order.Text)
              {
                if (xn.SelectSingleNode("VetroVenato") != null)
                  DisabRotazxVetroVen = xn["VetroVenato"].InnerXml;
                break;
              }
            }
          }
          
          lbl_Date_Order.Text = xnel["Date"].InnerXml;
          lbl_Status_Order.Text = xnel["Status"].InnerXml;

          // The piece total is the sum of every child's Qty, skipping empty ones: Qty 3, an empty
          // Qty and Qty 2 give 5. A missing Pieces element, or one with no children, gives 0.
          int cnt = 0;
          xnel = XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]/Pieces");
          if (xnel != null && xnel.HasChildNodes)
            foreach (XmlNode xn in xnel.ChildNodes)
              if(!string.IsNullOrEmpty(xn["Qty"].InnerXml))
                cnt += Convert.ToInt32(xn["Qty"].InnerXml);

          lbl_PieceQty_Order.Text = cnt.ToString();

          break;

        case 3:
          xnel = XMLOrders.SelectSingleNode("//Order[" + (currNode + 1) + "]//Piece[" + (currSubNode + 1) + "]");

          // Pieces use the same rule as the material fields, here written once per dimension:
          // divide by 10, then multiply by Riduci only for a non-zero TIPO_VIS.
          Ris = UTILITY.ConvertiInDouble(xnel["DimX"].InnerXml) / 10;
          if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            Ris = Ris * Riduci;
          txt_XDim_Piece.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
          
          Ris = UTILITY.ConvertiInDouble(xnel["DimY"].InnerXml) / 10;
          if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            Ris = Ris * Riduci;
          txt_YDim_Piece.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), Ris);
          
          // Text fields are copied as stored. The Pos and Id of the piece are kept in form fields,
          // just as for sheets.
          txt_Quantity_Piece.Text = xnel["Qty"].InnerXml;
          txt_Descr_Piece.Text = xnel["Customer"].InnerText;
          txt_Customer_Piece.Text = xnel["Rack"].InnerText;
          txt_ShapeName_Piece.Text = xnel["ShapeName"].InnerText;
          txt_Order_Piece.Text = xnel["Order"].InnerText;

          IdPosOrd = xnel["Pos"].InnerXml;
          IdOrd = xnel["Id"].InnerXml;

          break;
      }
    }

    /// <summary>
    /// Evento che effettua il refresh del tree
    /// </summary>
    private void refreshTree(bool fromFile)
    {
      // Only typeView 0 (stock) and 1 (orders) rebuild the tree; any other value leaves it
      // untouched.
      switch (typeView)
      {
        case 0: AddNode(XMLStock.DocumentElement); break;
        case 1: AddNode(XMLOrders.DocumentElement); break;
      }
}
    
    /// <summary>
    ///  Evento che carica il tree
    /// </summary>
    private void AddNode(XmlNode rootNode)
    {
      // Rebuilds the whole tree. Parents are materials or orders, each with one child per sheet or
      // piece, labelled "X X Y" in display units. rootNode only decides whether to build; the
      // nodes themselves are read again from XMLStock or XMLOrders by typeView. A null or
      // childless root leaves the tree cleared.
      int parAx, parAy;
      double parBx, parBy;
      string res = "";

      // BeginUpdate suspends repainting while Clear and the many Add calls run. EndUpdate must
      // follow at the end, and ExpandAll comes after it so every parent shows its children.
      tW_Prev.BeginUpdate();
      tW_Prev.Nodes.Clear();

      if (rootNode != null && rootNode.HasChildNodes)
      {
        switch (typeView)
        {
          case 0: //STOCK
            // Parents are added in the child order of Materials, so a parent's tree index equals
            // its position there.
            foreach (XmlNode xn in XMLStock.SelectSingleNode("//Materials").ChildNodes)
            {
              tW_Prev.Nodes.Add(xn["MaterialName"].InnerText);
              foreach (XmlNode xn2 in xn.SelectNodes(".//Sheet"))
              {
                if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                  parBx = UTILITY.ConvertiInDouble(xn2["DimX"].InnerXml) / 10;
                  parBy = UTILITY.ConvertiInDouble(xn2["DimY"].InnerXml) / 10;

                  parBx = parBx * Riduci;
                  parBy = parBy * Riduci;
                  res = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), parBx) + " X " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), parBy);
                }
                else
                {
                  // Integer division truncates here, as in loadDetail mode 1, so a stored 12345 is
                  // shown as 1234.
                  parAx = Convert.ToInt32(xn2["DimX"].InnerXml) / 10;
                  parAy = Convert.ToInt32(xn2["DimY"].InnerXml) / 10;

                  res = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), parAx) + " X " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), parAy);
                }
                // The child goes under the last parent added, which is the one created just above
                // for this material.
                tW_Prev.Nodes[tW_Prev.Nodes.Count - 1].Nodes.Add(res);
              }
            }
            break;
          case 1: //COMMESSA
            foreach (XmlNode xn in XMLOrders.SelectSingleNode("//Orders").ChildNodes)
            {
              tW_Prev.Nodes.Add(xn["Description"].InnerText);
              foreach (XmlNode xn2 in xn.SelectNodes(".//Piece"))
              {
                // Piece sizes are always parsed as double, so unlike unscaled sheets their decimal
                // part survives the division by 10.
                parBx = UTILITY.ConvertiInDouble(xn2["DimX"].InnerXml) / 10;
                parBy = UTILITY.ConvertiInDouble(xn2["DimY"].InnerXml) / 10;
                if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                  parBx = parBx * Riduci;
                  parBy = parBy * Riduci;
                }
                res = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), parBx) + " X " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), parBy);
                tW_Prev.Nodes[tW_Prev.Nodes.Count - 1].Nodes.Add(res);
              }
            }
            break;
        }
      }
      tW_Prev.EndUpdate();
      tW_Prev.ExpandAll();
    }
    
    /// <summary>
    ///  Evento che inserisce un padre
    /// </summary>
    private void insertNode()
    {
      // Prepares the panel for a new parent record. Stock view switches to adding a material and
      // clears the material detail, while orders view switches to adding an order and clears the
      // order detail. The mode numbers passed to clearDetail match those of loadDetail.
      switch (typeView)
      {
        case 0:
          gestionePanel(STATE_VIEW.ADD_MATERIAL);
          clearDetail(0);
          break;
        case 1:
          gestionePanel(STATE_VIEW.ADD_ORDER);
          clearDetail(2);
          break;
      }
    }

    /// <summary>
    /// Evento che inserisce un figlio
    /// </summary>
    private void insertSubNode()
    {
      // Does the same for a child record: a sheet (mode 1) in stock view, or a piece (mode 3) in
      // orders view.
      switch (typeView)
      {
        case 0:
          gestionePanel(STATE_VIEW.ADD_SHEETS);
          clearDetail(1); 
          break;
        case 1:
          gestionePanel(STATE_VIEW.ADD_PIECES);
          clearDetail(3);
          break;
      }
    }

    /// <summary>
    ///  Evento che conferma il padre
    /// </summary>
    private void confirmNodes()
    {
      // Saving a parent is handed to ConfirmMaterial or ConfirmOrders(true) by view; other
      // typeView values do nothing.
      switch (typeView)
      {
        case 0:
          ConfirmMaterial();
          break;
        case 1:
          ConfirmOrders(true);
          break;
      }
    }

    /// <summary>
    ///  Evento che conferma il figlio
    /// </summary>
    private void confirmSubNodes()
    {
      // Saving a child is handed to ConfirmSheet or ConfirmPieces by view; other typeView values
      // do nothing.
      switch (typeView)
      {
        case 0:
          ConfirmSheet();
          break;
        case 1:
          ConfirmPieces();
          break;
      }
    }

    /// <summary>
    /// Evento che pulisce i campi del dettaglio
    /// </summary>
    private void clearDetail(int mode)
    {
      // The placeholder Panel has no controls, so an unknown mode clears nothing except the grid
      // at the end. In each mode, focus moves to the first input only while InsertData is set.
      Panel pnl = new Panel();
      switch (mode)
      {
        case 0:
          pnl = p_DetailMateriale;
          if (InsertData)
            txt_MaterialName.Focus();
          break;

        case 1:
          pnl = p_DetailSheets;
          if (InsertData)
            txt_DimX_Sheet.Focus();
          break;

        case 2:
          pnl = p_DetailOrder;
          // Order mode also blanks every control in gb_Order whose name contains "_Order", which
          // reaches controls of the group box as well as those of p_DetailOrder.
          foreach (Control c in gb_Order.Controls)
            if (c.Name.Contains("_Order"))
              c.Text = "";
          if (InsertData)
            txt_Descr_Order.Focus();
          break;

        case 3:
          pnl = p_DetailPieces;
          if (InsertData)
            txt_Order_Piece.Focus();
          break;
      }
      // The loop skips labels and the three piece boxes txt_Order_Piece, txt_Customer_Piece and
      // txt_Descr_Piece, so those keep their text. Types are compared by exact full name, so a
      // control of a class derived from Label or ComboBox does not match these tests.
      foreach (Control c in pnl.Controls)
        if (c.GetType().ToString() != "System.Windows.Forms.Label" &&
            c.Name != "txt_Order_Piece" &&
            c.Name != "txt_Customer_Piece" &&
            c.Name != "txt_Descr_Piece")
        {
          // A combo goes to its first item, or to no selection when it has no items. Other
          // controls, except buttons and cb_VetroVenato, lose their text; cb_VetroVenato is
          // unchecked instead.
          if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
          {
            ComboBox cbx = (ComboBox)c;
            if (cbx.Items.Count > 0)
              cbx.SelectedIndex = 0;
            else
              cbx.SelectedIndex = -1;
          }
          else
            if (c.GetType().ToString() != "System.Windows.Forms.Button" && c.Name != "cb_VetroVenato")
              c.Text = "";

          if (c.Name == "cb_VetroVenato")
            cb_VetroVenato.Checked = false;
        }
      // Runs for every mode: unbinds the details grid, then moves focus to txt_XDim_Piece after
      // any focus set in the switch.
      dgv_Details.DataSource = null;
      txt_XDim_Piece.Focus();
    }
    
    /// <summary>
    /// Evento che abilita la cancellazione nel tree
    /// </summary>
    private void enableDelete()
    {
      // Delete is enabled when at least one parent or child node is checked; the scan covers the
      // two levels that AddNode builds. The inner break leaves only the child loop, so the scan
      // goes on with the next parent, which cannot turn the button off again.
      tsb_Delete.Enabled = false;
      foreach (TreeNode tn in tW_Prev.Nodes)
      {
        if (tn.Checked)
        {
          tsb_Delete.Enabled = true;
          break;
        }
        else
        {
          foreach (TreeNode tn2 in tn.Nodes)
          {
            if (tn2.Checked)
            {
              tsb_Delete.Enabled = true;
              break;
            }
          }
        }
      }
    }

    #endregion ---------------------
  }
}

/*
 * Defines a Windows Forms window that edits Material entries in a stock XML document and
 * configures a PritenoOW optimizer component. The constructor sets the UI culture, derives the
 * working and optimization folders from its arguments and, when the global AbilitaFunzPriteno flag
 * is on, points the optimizer at its input, transform and result files under the working folder's
 * DATA subfolder. On load the form calls readFromXml for indices 0 and 1, copies the optimizer
 * name and folder into text boxes, chooses the Aumenta/Riduci scale pair from the TIPO_VIS
 * configuration entry and opens the cutting orders view. ConfirmMaterial turns the material
 * panel's text boxes into a Material element in XMLStock, either appended with a fresh ID or
 * updated in place, then saves, resets the panel and rebuilds the tree.
 */
namespace VALLEREL
{
    using DLL_GLOBAL;
    using DLL_MessageDialog;
    using DLL_UTILITY;
    using PRITENO_SAGOME;
    using Priteno.Interop;
    using Priteno.Interop.OW;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public partial class OWOptim : Form
    {
        /// <summary>
        /// Shared configuration passed to the constructor; its CurrentLanguage, CFGParameters,
        /// feature flags and LungNomeSag drive culture, unit conversion and field limits in this
        /// form.
        /// </summary>
        private Global _Global;
        private GWShapes _GWShapes;
        /// <summary>
        /// Static, so the value is shared by every OWOptim instance rather than kept per window.
        /// </summary>
        private static int PrevSelectedIndex;
        private string DisabRotazxVetroVen;
        private int NumTentativiIniz;
        /// <summary>
        /// Built in the constructor as the caller's folder with every "\Bin" removed and
        /// "\OptyData" appended; all DATA paths below hang off it.
        /// </summary>
        private string workingDir;
        /// <summary>
        /// Always ends with a backslash, because the constructor appends one to the folder it is
        /// given.
        /// </summary>
        private string OptimizationDir;
        private string stockPath;
        private string orderPath;
        private int typeView;
        private int typeInsert;
        /// <summary>
        /// Selects ConfirmMaterial's mode: true builds a new Material with a fresh ID, false
        /// updates the Material at currNode. The constructor starts it as true.
        /// </summary>
        private bool InsertData;
        private bool keyPresence;
        /// <summary>
        /// Zero-based index of the selected material; ConfirmMaterial adds one to build a 1-based
        /// XPath position.
        /// </summary>
        private int currNode;
        private int currSubNode;
        private XmlDataDocument XMLOrders;
        /// <summary>
        /// Stock document edited by ConfirmMaterial; it expects a Materials element holding
        /// Material children, each with ID, name, bench number, type, VetroVenato and six dimension
        /// fields.
        /// </summary>
        private XmlDataDocument XMLStock;
        private DataGridView dgv_Result;
        private string titolo;
        private string IdPosOrd;
        private string IdOrd;
        private string IdPosSheet;
        private string IdSheet;
        /// <summary>
        /// Scale factor applied to stored dimensions when the first TIPO_VIS entry is nonzero; set
        /// in Form1_Load, so it is 0 until the form has loaded.
        /// </summary>
        private double Aumenta;
        /// <summary>
        /// Set in Form1_Load to the reciprocal of Aumenta in both of its cases.
        /// </summary>
        private double Riduci;
        private string[] MatVetroVenato;
        /// <summary>
        /// Index into MatVetroVenato, whose array holds 100 entries, so valid values run from 0 to
        /// 99.
        /// </summary>
        private int IndMatVetroVenatoAttuale;
        private Thread tOptyGen;
        private Stopwatch stopWatch;
        private int TentPrec;
        private long msecPrec;
        private bool AbilPulsanti;
        private bool AbortThread;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStrip ts_Left;
        private ToolStripButton tsb_Stock;
        private ToolStripButton tsb_CuttingOrders;
        private TreeView tW_Prev;
        private Panel p_Centro;
        private Panel p_Alto;
        private Panel p_Basso;
        private ToolStrip ts_right;
        private ToolStripButton tsb_NewNode;
        private ToolStripButton tsb_NewSubNode;
        private ToolStripButton tsb_Delete;
        private ToolStripButton tsb_Confirm;
        private ToolStripButton tsb_Optimize;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsb_NewOpt;
        private ToolStripButton tsb_SaveOpt;
        private ToolStripButton tsb_Exit;
        private ToolStripSeparator toolStripSeparator2;
        private Panel p_DetailOrder;
        private GroupBox gb_Order;
        private Label lbl_PieceQty_Order;
        private Label label12;
        private Label lbl_Status_Order;
        private Label label11;
        private Label lbl_Date_Order;
        private Label label2;
        private ComboBox cb_MaterialType_Order;
        private Label label14;
        private TextBox txt_Descr_Order;
        private Label label17;
        private Panel p_Optim_Detail;
        private Button btn_Browse;
        private Label label7;
        private TextBox txt_OptName;
        private Label label6;
        private TextBox txt_OptPath;
        private Label MsgOptPlanL;
        private Button btn_Abort;
        private ProgressBar ResultProgress;
        private Button btn_Optimize;
        private Label label1;
        private ComboBox cb_OptMode;
        private Panel p_DetailPieces;
        private TextBox txt_Order_Piece;
        private Label label26;
        private TextBox txt_Customer_Piece;
        private Label label25;
        private TextBox txt_Descr_Piece;
        private Label label24;
        private TextBox txt_ShapeName_Piece;
        private Label label23;
        private TextBox txt_Quantity_Piece;
        private Label label20;
        private TextBox txt_YDim_Piece;
        private Label label21;
        private TextBox txt_XDim_Piece;
        private Label label22;
        private DataGridView dgv_Details;
        private DataGridView dgv_SelectSheets;
        private Panel p_DetailSheets;
        private TextBox txt_Qty_Sheet;
        private Label label3;
        private TextBox txt_DimY_Sheet;
        private Label label4;
        private TextBox txt_DimX_Sheet;
        private Label label5;
        private Panel p_DetailMateriale;
        private TextBox txt_MinDistance;
        private Label lbl_DistanzaMin;
        private TextBox txt_RifilY2;
        private Label lbl_RifilY2;
        private TextBox txt_RifilX2;
        private Label lbl_RifilX2;
        private TextBox txt_RifilY1;
        private Label lbl_RifilY1;
        private TextBox txt_RifilX1;
        private Label lbl_RifilX1;
        private ComboBox cb_MaterialType;
        private Label lbl_MaterialType;
        private TextBox txt_MaxTravY;
        private Label lbl_MaxTravY;
        private TextBox txt_MaxTravX;
        private Label lbl_MaxTravX;
        private TextBox txt_MaterialName;
        private Label lbl_MaterialName;
        private PritenoMSG pritenoMSG1;
        public PritenoOW pritenoOW1;
        private Label label8;
        private ComboBox cb_CutLevel;
        private TextBox txt_NumCavalletto;
        private Label lbl_NumCavalletto;
        private ToolStripButton tsb_Preview;
        private Button btn_Ok2;
        private Button btn_Ok1;
        private Label lbl_MatType;
        private Label lbl_NoSheet;
        private Label lbl_WaitPlease;
        private CheckBox cb_VetroVenato;
        private System.Windows.Forms.Timer t_OptygenProgrBar;
        private TextBox txt_NumLastreOptygen;
        private Label lbl_NumLastreOptygen;
        private GroupBox gb_OptygenResult;
        private Label lbl_PezziTotOptygen;
        private TextBox txt_PezziTotOptygen;

        /// <summary>
        /// Takes the application folder, the optimization output folder and the shared Global
        /// object, and wires the optimizer component's paths before the form is shown.
        /// </summary>
        public OWOptim(string workDir, string optDir, Global _Glob)
        {
            // Stored first because the very next line reads the language from it.
            this._Global = _Glob;
            // Set before InitializeComponent so that localized resources loaded there use the
            // configured language rather than the thread's default.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(this._Global.CurrentLanguage);
            this.InitializeComponent();
            // For example a workDir of "X\Bin" gives "X\OptyData"; the replacement is
            // case-sensitive and removes every occurrence, not just a trailing one.
            this.workingDir = workDir.Replace(@"\Bin", "") + @"\OptyData";
            // A trailing backslash is appended here, so the "\BELDEVAN.R01" name below contains a
            // double separator.
            this.OptimizationDir = optDir + @"\";
            // The optimizer's input, transform and result files are configured only when
            // AbilitaFunzPriteno is set. CncFolder, the stock path and the order path are always
            // set.
            if (this._Global.AbilitaFunzPriteno)
            {
                // WorkingDirectory ends with a separator, while each file path below adds its own
                // "\DATA\" segment to workingDir directly, so none of them depends on that
                // trailing separator.
                this.pritenoOW1.WorkingDirectory = this.workingDir + @"\DATA\";
                this.pritenoOW1.SheetsFileTrasfXTR = this.workingDir + @"\DATA\xmlSource\SSheet2DSheet.xtr";
                this.pritenoOW1.SheetsFileInputXML = this.workingDir + @"\DATA\STRUCTSheetOpt.XML";
                this.pritenoOW1.PiecesFileTrasfXTR = this.workingDir + @"\DATA\xmlSource\SPiece2DPiece.xtr";
                this.pritenoOW1.PiecesFileInputXML = this.workingDir + @"\DATA\STRUCTPieceOpt.XML";
                this.pritenoOW1.ParamsFileTrasfXTR = this.workingDir + @"\DATA\xmlSource\SOpt2DOpt.xtr";
                this.pritenoOW1.ParamsFileInputXML = this.workingDir + @"\DATA\STRUCTOpt.XML";
                this.pritenoOW1.ResultsXML = this.workingDir + @"\DATA\OptResult.xml";
                this.pritenoOW1.DescrParco = "BOTT";
                this.pritenoOW1.Name = this.OptimizationDir + @"\BELDEVAN.R01";
            }
            // Form1_Load later copies this value into txt_OptPath, so the path box shows the
            // folder with its trailing backslash.
            this.pritenoOW1.CncFolder = this.OptimizationDir;
            // Both files sit in the same DATA folder that the optimizer's input and result files
            // use.
            this.stockPath = this.workingDir + @"\DATA\STOCK.XML";
            this.orderPath = this.workingDir + @"\DATA\ORDERS.XML";
            // Makes the first confirmation on a fresh form append a new material rather than
            // overwrite the one at currNode.
            this.InsertData = true;
            this.ts_Left.Cursor = Cursors.Hand;
            this.ts_right.Cursor = Cursors.Hand;
            // Fixed capacity of 100; writing beyond index 99 would throw IndexOutOfRangeException.
            this.MatVetroVenato = new string[100];
        }

        /// <summary>
        /// Writes the material panel into XMLStock. In insert mode it builds a complete Material
        /// element with a new ID; in edit mode it rewrites the bench number, dimensions and
        /// VetroVenato of the Material at currNode, leaving name and type as they were. Either way
        /// it then saves, switches the panel state and refreshes the tree.
        /// </summary>
        private void ConfirmMaterial()
        {
            double num;
            // Insert path: every child is created fresh, so the new Material always has all eleven
            // child elements in a fixed order.
            if (this.InsertData)
            {
                XmlNode newChild = this.XMLStock.CreateNode(XmlNodeType.Element, "Material", null);
                XmlNode node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "ID", null);
                // The new ID is the highest existing Material ID plus one, or "1" when there are
                // none. With materials 1, 2 and 4 the new one gets ID 5.
                if (this.XMLStock.SelectSingleNode("//Materials").HasChildNodes)
                {
                    int maxId = 0;
                    foreach (XmlNode idNode in this.XMLStock.SelectNodes("//Material/ID"))
                    {
                        int id;
                        // IDs that are not integers are skipped by TryParse, so a Materials list
                        // whose IDs all fail to parse still yields ID 1.
                        if (int.TryParse(idNode.InnerText, out id) && id > maxId)
                        {
                            maxId = id;
                        }
                    }
                    node2.InnerXml = Convert.ToString(maxId + 1);
                }
                else
                {
                    node2.InnerXml = "1";
                }
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "MaterialName", null);
                // InnerText escapes the name, so characters such as "&" are stored as text.
                node2.InnerText = this.txt_MaterialName.Text;
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "NumeroCavalletto", null);
                // InnerXml parses the text as markup, unlike the InnerText used for the name, so
                // this text must be well-formed XML content or an XmlException is thrown.
                node2.InnerXml = this.txt_NumCavalletto.Text;
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "MaterialType", null);
                // Stores the combo's zero-based index as a number; with nothing selected
                // SelectedIndex is -1 and "-1" is written.
                node2.InnerXml = this.cb_MaterialType.SelectedIndex.ToString();
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "VetroVenato", null);
                // A checked box is stored as "0" and an unchecked one as "2"; the edit path below
                // uses the same codes.
                if (this.cb_VetroVenato.Checked)
                {
                    node2.InnerXml = "0";
                }
                else
                {
                    node2.InnerXml = "2";
                }
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "RifilX1", null);
                node2.InnerXml = "";
                // Each dimension goes through the same pipeline: ConvInMM with the TIPO_VIS unit,
                // ConvertiInDouble, times 10, optionally times Aumenta, then an int cast that
                // truncates. If ConvInMM yields 12.5 the base value is 125; with Aumenta at
                // 1.00787 it becomes 125.98 and is stored as 125.
                if (!string.IsNullOrEmpty(this.txt_RifilX1.Text))
                {
                    // The branch reads the first TIPO_VIS entry directly from the ArrayList; any
                    // nonzero value adds the Aumenta scaling, while 0 stores the plain
                    // tenth-of-millimetre value.
                    if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilX1.Text)) * 10.0;
                        num *= this.Aumenta;
                        node2.InnerXml = ((int) num).ToString();
                    }
                    else
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilX1.Text)) * 10.0;
                        node2.InnerXml = ((int) num).ToString();
                    }
                }
                else
                {
                    // An empty box stores "0" instead of going through conversion, so optional
                    // margins default to zero.
                    node2.InnerXml = "0";
                }
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "RifilX2", null);
                node2.InnerXml = "";
                // RifilX2 follows the RifilX1 pipeline exactly, including the "0" default for an
                // empty box.
                if (!string.IsNullOrEmpty(this.txt_RifilX2.Text))
                {
                    if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilX2.Text)) * 10.0;
                        num *= this.Aumenta;
                        node2.InnerXml = ((int) num).ToString();
                    }
                    else
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilX2.Text)) * 10.0;
                        node2.InnerXml = ((int) num).ToString();
                    }
                }
                else
                {
                    node2.InnerXml = "0";
                }
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "RifilY1", null);
                node2.InnerXml = "";
                // Same conversion for the Y1 margin; with TIPO_VIS 3, where Aumenta is 0.8448, a
                // base value of 125 becomes 105.6 and is stored as 105.
                if (!string.IsNullOrEmpty(this.txt_RifilY1.Text))
                {
                    if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilY1.Text)) * 10.0;
                        num *= this.Aumenta;
                        node2.InnerXml = ((int) num).ToString();
                    }
                    else
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilY1.Text)) * 10.0;
                        node2.InnerXml = ((int) num).ToString();
                    }
                }
                else
                {
                    node2.InnerXml = "0";
                }
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "RifilY2", null);
                node2.InnerXml = "";
                if (!string.IsNullOrEmpty(this.txt_RifilY2.Text))
                {
                    if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilY2.Text)) * 10.0;
                        num *= this.Aumenta;
                        node2.InnerXml = ((int) num).ToString();
                    }
                    else
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilY2.Text)) * 10.0;
                        node2.InnerXml = ((int) num).ToString();
                    }
                }
                else
                {
                    node2.InnerXml = "0";
                }
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "MaxTravX", null);
                node2.InnerXml = "";
                // The maximum travel limits use the same scaled and truncated integer form as the
                // trim margins.
                if (!string.IsNullOrEmpty(this.txt_MaxTravX.Text))
                {
                    if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MaxTravX.Text)) * 10.0;
                        num *= this.Aumenta;
                        node2.InnerXml = ((int) num).ToString();
                    }
                    else
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MaxTravX.Text)) * 10.0;
                        node2.InnerXml = ((int) num).ToString();
                    }
                }
                else
                {
                    node2.InnerXml = "0";
                }
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "MaxTravY", null);
                node2.InnerXml = "";
                if (!string.IsNullOrEmpty(this.txt_MaxTravY.Text))
                {
                    if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MaxTravY.Text)) * 10.0;
                        num *= this.Aumenta;
                        node2.InnerXml = ((int) num).ToString();
                    }
                    else
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MaxTravY.Text)) * 10.0;
                        node2.InnerXml = ((int) num).ToString();
                    }
                }
                else
                {
                    node2.InnerXml = "0";
                }
                newChild.AppendChild(node2);
                node2 = this.XMLStock.CreateNode(XmlNodeType.Element, "MinDistance", null);
                node2.InnerXml = "";
                // MinDistance is the last field built, so it is the last child of the new
                // Material.
                if (!string.IsNullOrEmpty(this.txt_MinDistance.Text))
                {
                    if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MinDistance.Text)) * 10.0;
                        num *= this.Aumenta;
                        node2.InnerXml = ((int) num).ToString();
                    }
                    else
                    {
                        num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MinDistance.Text)) * 10.0;
                        node2.InnerXml = ((int) num).ToString();
                    }
                }
                else
                {
                    node2.InnerXml = "0";
                }
                newChild.AppendChild(node2);
                // The new Material goes under the last Materials element when any Material already
                // exists, otherwise under the first Materials element.
                if (this.InsertData && newChild.HasChildNodes)
                {
                    if (this.XMLStock.SelectSingleNode("//Material[last()]") == null)
                    {
                        this.XMLStock.SelectSingleNode("//Materials[1]").AppendChild(newChild);
                    }
                    else
                    {
                        this.XMLStock.SelectSingleNode("//Materials[last()]").AppendChild(newChild);
                    }
                }
                else
                {
                    XmlNode oldChild = this.XMLStock.DocumentElement.SelectSingleNode(".//Material[" + (this.currNode + 1).ToString() + "]");
                    this.XMLStock.DocumentElement.SelectSingleNode(".//Materials").ReplaceChild(newChild, oldChild);
                }
            }
            else
            {
                // XPath positions start at 1, so currNode 0 addresses the first Material found
                // among the document element's descendants.
                XmlNode node3 = this.XMLStock.DocumentElement.SelectSingleNode(".//Material[" + (this.currNode + 1).ToString() + "]");
                // The indexer returns the first child with that name; if the Material has no
                // NumeroCavalletto child it returns null and this assignment throws.
                node3["NumeroCavalletto"].InnerXml = this.txt_NumCavalletto.Text;
                // Unlike the insert path, there is no empty-text check here; each box's text goes
                // straight into conversion.
                if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilX1.Text)) * 10.0;
                    num *= this.Aumenta;
                    node3["RifilX1"].InnerXml = ((int) num).ToString();
                }
                else
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilX1.Text)) * 10.0;
                    node3["RifilX1"].InnerXml = ((int) num).ToString();
                }
                if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilX2.Text)) * 10.0;
                    num *= this.Aumenta;
                    node3["RifilX2"].InnerXml = ((int) num).ToString();
                }
                else
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilX2.Text)) * 10.0;
                    node3["RifilX2"].InnerXml = ((int) num).ToString();
                }
                if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilY1.Text)) * 10.0;
                    num *= this.Aumenta;
                    node3["RifilY1"].InnerXml = ((int) num).ToString();
                }
                else
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilY1.Text)) * 10.0;
                    node3["RifilY1"].InnerXml = ((int) num).ToString();
                }
                if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilY2.Text)) * 10.0;
                    num *= this.Aumenta;
                    node3["RifilY2"].InnerXml = ((int) num).ToString();
                }
                else
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_RifilY2.Text)) * 10.0;
                    node3["RifilY2"].InnerXml = ((int) num).ToString();
                }
                if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MaxTravX.Text)) * 10.0;
                    num *= this.Aumenta;
                    node3["MaxTravX"].InnerXml = ((int) num).ToString();
                }
                else
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MaxTravX.Text)) * 10.0;
                    node3["MaxTravX"].InnerXml = ((int) num).ToString();
                }
                if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MaxTravY.Text)) * 10.0;
                    num *= this.Aumenta;
                    node3["MaxTravY"].InnerXml = ((int) num).ToString();
                }
                else
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MaxTravY.Text)) * 10.0;
                    node3["MaxTravY"].InnerXml = ((int) num).ToString();
                }
                if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MinDistance.Text)) * 10.0;
                    num *= this.Aumenta;
                    node3["MinDistance"].InnerXml = ((int) num).ToString();
                }
                else
                {
                    num = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this._Global.CFGParameters)), this.txt_MinDistance.Text)) * 10.0;
                    node3["MinDistance"].InnerXml = ((int) num).ToString();
                }
                // VetroVenato is the only field checked for presence, so a Material stored without
                // it is left without it instead of throwing.
                if (node3.SelectSingleNode("VetroVenato") != null)
                {
                    if (this.cb_VetroVenato.Checked)
                    {
                        node3["VetroVenato"].InnerXml = "0";
                    }
                    else
                    {
                        node3["VetroVenato"].InnerXml = "2";
                    }
                }
                this.XMLStock.DocumentElement.SelectSingleNode(".//Materials").ReplaceChild(node3, node3);
            }
            // The document is written before the panel and tree are refreshed, so the refreshed
            // view reflects the saved state.
            this.writeToXml(0);
            this.gestionePanel(STATE_VIEW.CONFIRM_MATERIAL);
            // Clears any sub-node selection so the rebuilt tree starts with none selected.
            this.currSubNode = -1;
            this.refreshTree(false);
        }

        /// <summary>
        /// Load handler: fills the form from the XML sources and the optimizer component, applies
        /// feature and unit settings, then opens the cutting orders view.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Both readFromXml calls come before the cutting orders click below, which runs at the
            // end of this handler.
            this.readFromXml(0);
            this.readFromXml(1);
            // pritenoOW1.Name is set only when AbilitaFunzPriteno is on, so otherwise this shows
            // whatever value the component already holds.
            this.txt_OptName.Text = this.pritenoOW1.Name;
            this.txt_OptPath.Text = this.pritenoOW1.CncFolder;
            // Gives the optimizer the progress bar's range so its reported progress can be shown
            // on ResultProgress.
            this.pritenoOW1.ResProgMax = this.ResultProgress.Maximum;
            // Keeps the designer caption so the window title can be rebuilt from it later.
            this.titolo = base.Text;
            // Without the STRUCTURE feature the shape-name box and its label are greyed out.
            if (!this._Global.FunzAbilitata(FUNZ_ABILITATE.STRUTTURA))
            {
                this.txt_ShapeName_Piece.Enabled = false;
                this.label23.Enabled = false;
            }
            // The default pair is reciprocal: 1.0078740157480317 times 0.9921874999999999 gives 1,
            // so scaling up with Aumenta and back with Riduci returns the original value.
            this.Aumenta = 1.0078740157480317;
            this.Riduci = 0.9921874999999999;
            // A first TIPO_VIS entry of 3 replaces the pair; 0.8448 and 1.183712121212121 are
            // again reciprocals.
            if (Convert.ToInt32(((ArrayList) this._Global.CFGParameters["TIPO_VIS"])[0]) == 3)
            {
                this.Aumenta = 0.8448;
                this.Riduci = 1.183712121212121;
            }
            // Calls the toolbar handler directly, passing the load event's sender and args, so the
            // form opens in the cutting orders view as if that button had been clicked.
            this.tsb_CuttingOrders_Click(sender, e);
            // Shape names are limited to the length configured in Global.LungNomeSag.
            this.txt_ShapeName_Piece.MaxLength = this._Global.LungNomeSag;
        }

        /// <summary>
        /// Read-only accessor for the keyPresence flag.
        /// </summary>
        public bool GetKeyPresence()
        {
            return this.keyPresence;
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Text;

using Priteno.Interop.GW;
using static Priteno.Interop.GW.GW_Interface;

using DLL_MessageDialog;
using DLL_GLOBAL;
using DLL_UTILITY;
using Priteno.Interop;
using static Priteno.Interop.MSG_Interface;

namespace PRITENO_SAGOME
{
	/// <summary>
	/// Descrizione di riepilogo per GWShapes.
	/// </summary>
	public class GWShapes : System.Windows.Forms.Form
    {
        /// <summary>
        /// Cell value saved by dgv_ShapeParam_CellBeginEdit, converted with ConvInMM when TIPO_VIS
        /// is not 0. It is written back into the cell when dgv_ShapeParam_CellEndEdit refuses, or
        /// fails on, the new entry.
        /// </summary>
        private double value;
        /// <summary>
        /// Holds the last result of checkKey; both constructors start it at false.
        /// </summary>
        private bool keyPresence = false;
        /// <summary>
        /// Null selects the modify behaviour, where the two save buttons are used and Insert stays
        /// off. Any non-null value, set by SetInsertMode or the second constructor, makes
        /// ResetVisErrori, pritenoGW1_ShapeModify and cb_TrimSag_CheckedChanged enable Insert and
        /// disable both save buttons instead. SetModifyMode and the first constructor set it to
        /// null.
        /// </summary>
        private string optimDir;
        /// <summary>
        /// Program path with every "\Bin" removed and "\OptyData" appended, so a path ending in
        /// X\Bin becomes X\OptyData; its DATA subfolder becomes pritenoGW1's working directory.
        /// </summary>
        private string workingDir;
        /// <summary>
        /// Public outcome of tSb_InsertShape_Click: pritenoGW1.ShapeName after the shape was saved,
        /// or null when the user refused to overwrite an existing DAT file.
        /// </summary>
        public string nomeSagomaIns;
        /// <summary>
        /// Configuration table whose values are ArrayLists. Element 0 of "TIPO_VIS" picks the
        /// measure unit used for every conversion, and element 0 of "pathDat" is the folder where
        /// DAT files are written.
        /// </summary>
        private System.Collections.Hashtable CFGParameters;
        /// <summary>
        /// Cell style for the NameParam column: it is copied from the grid default and then given
        /// control colours, so parameter names stand apart from the editable values.
        /// </summary>
        private System.Windows.Forms.DataGridViewCellStyle paramsCol;
        /// <summary>
        /// Culture name passed to each InputDialogZALREVIA that asks for a file name.
        /// </summary>
        private string language;
        /// <summary>
        /// True means open cut. rb_CutType_Click keeps it in step with the radio buttons, and
        /// modifyShapeParams copies it into pritenoGW1.TaglioAperto before every Apply.
        /// </summary>
        private bool CutType;
        private string currSeparator;

        /// <summary>
        /// Application object that supplies configuration, language, the demo flag, message texts
        /// looked up by id, and the string helpers used for fractions and file names.
        /// </summary>
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Input dialog reused by SetModifyMode for the length prompt and then for the width
        /// prompt.
        /// </summary>
        private InputDialogZALREVIA inputDlg;

        private string MinRifAperto;
	    /// <summary>
	    /// Minimum trim as text, left in display units by each method. SettaParamRefili converts it
	    /// to millimetres only long enough to set RifiloMin.
	    /// </summary>
	    private string MinRifChiuso;
	    /// <summary>
	    /// Set from the shape's NameOPS in pritenoGW1_ShapeModify. When it contains "_BELDEVAN",
	    /// the grid locks W and H, R to R4 may not go negative while other values may, and the
	    /// centring button and the dimension lock are disabled.
	    /// </summary>
	    private string ShapeCateg;                                             //Categoria Sagome (Botero,Conico...)

	    /// <summary>
	    /// Enabled state remembered before the trim check box or ResetVisErrori force the buttons:
	    /// the Insert button's state when optimDir is set, the SaveDat button's state otherwise.
	    /// Unchecking trim restores the buttons from it.
	    /// </summary>
	    private bool PulsAbilPrec;
        /// <summary>
        /// Parameter list captured when GWShapeInfo2Form loads a selected shape; tSb_Undo_Click
        /// rebuilds the grid from it. It is cleared at each selected shape and in GWShapes_Shown
        /// when no parametric name is set, and while it is empty, undo does nothing.
        /// </summary>
        private ArrayList ListIniziale;

        /// <summary>
        /// Set when a trim change or an insertion has asked the component to recompute. While it is
        /// true, GWShapeInfo2Form and pritenoGW1_ModViewChangedGW leave the trim check box and view
        /// mode alone. The view-change handler then clears it, as do undo, Shown and the return to
        /// the shapes.
        /// </summary>
        private bool RifaConti;
        /// <summary>
        /// Set by tSb_BackShapes_Click and consumed by the next cb_TrimSag_CheckedChanged, which
        /// clears it instead of setting RifaConti that one time.
        /// </summary>
        private bool UndoPremuto;
        /// <summary>
        /// Heights of tabLayoutDX rows 3, 4 and 5, which hold the preview panel, the parameter grid
        /// and the error list. They are static, so every open instance shares them; the first
        /// constructor and each NascondiPreview(true) overwrite them.
        /// </summary>
        private static float AltezOrigPrew;
	    private static float AltezOrigDgv;
	    private static float AltezOrigErr;

        /// <summary>
        /// The null check covers a form whose InitializeComponent never ran; after it has run,
        /// components holds the container that owns pritenoMSG1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. tabLayoutBase holds the panel with pritenoGW1 in column 0 and the
        /// options column in column 1; the options column's rows 0 to 5 are the toolbar, cut-type
        /// panel, shape-type panel, preview, parameter grid and error list. Localized texts and
        /// sizes come through ApplyResources, so they follow the UI culture set before this call.
        /// pritenoGW1 gets pritenoMSG1 as MsgHandler and pritenoPreview1 as PreviewHandler. With
        /// KeyPreview on, both the form and pritenoGW1 route KeyDown to GWShapes_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GWShapes));
            Priteno.Interop.MSG_Interface.MSGTranslateArgs msgTranslateArgs1 = new Priteno.Interop.MSG_Interface.MSGTranslateArgs();
            this.tS_ShapesProperties = new System.Windows.Forms.ToolStrip();
            this.tSb_BackShapes = new System.Windows.Forms.ToolStripButton();
            this.tSb_Undo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSb_SaveDat = new System.Windows.Forms.ToolStripButton();
            this.tSb_SavePrototype = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tSb_Ruota = new System.Windows.Forms.ToolStripButton();
            this.tSb_InsertShape = new System.Windows.Forms.ToolStripButton();
            this.tSb_DeletePrototype = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Close = new System.Windows.Forms.ToolStripButton();
            this.tabLayoutBase = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabLayoutDX = new System.Windows.Forms.TableLayoutPanel();
            this.p_CutType = new System.Windows.Forms.Panel();
            this.lbl_ShapeName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_DimXY = new System.Windows.Forms.Label();
            this.lbl_DimPrim = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rb_NormalCut = new System.Windows.Forms.RadioButton();
            this.rb_OpenCut = new System.Windows.Forms.RadioButton();
            this.p_ShapeType = new System.Windows.Forms.Panel();
            this.btn_Centering = new System.Windows.Forms.Button();
            this.rb_Normale = new System.Windows.Forms.RadioButton();
            this.txt_ShapeTrimValue = new System.Windows.Forms.TextBox();
            this.rb_NormOut = new System.Windows.Forms.RadioButton();
            this.rb_NormTrim = new System.Windows.Forms.RadioButton();
            this.lbl_ShapeTrimValue = new System.Windows.Forms.Label();
            this.cb_PrimDimLock = new System.Windows.Forms.CheckBox();
            this.rb_NormOutTrim = new System.Windows.Forms.RadioButton();
            this.cb_TrimSag = new System.Windows.Forms.CheckBox();
            this.txt_MinAng = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_MinRef = new System.Windows.Forms.TextBox();
            this.lbl_MinTrim = new System.Windows.Forms.Label();
            this.dgv_ShapeParam = new System.Windows.Forms.DataGridView();
            this.lb_error = new System.Windows.Forms.ListBox();
            this.p_Preview = new System.Windows.Forms.Panel();
            this.DrawQuoteBoxChk = new System.Windows.Forms.CheckBox();
            this.DrawQuoteNoTextChk = new System.Windows.Forms.CheckBox();
            this.DrawQuoteSmallChk = new System.Windows.Forms.CheckBox();
            this.DrawQuoteValueChk = new System.Windows.Forms.CheckBox();
            this.DrawQuoteChk = new System.Windows.Forms.CheckBox();
            this.DrawFillChk = new System.Windows.Forms.CheckBox();
            this.DrawBoxChk = new System.Windows.Forms.CheckBox();
            this.pritenoPreview1 = new Priteno.Interop.PritenoPreview();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pritenoGW1 = new Priteno.Interop.GW.PritenoGW();
            this.pritenoMSG1 = new Priteno.Interop.PritenoMSG(this.components);
            this.tS_ShapesProperties.SuspendLayout();
            this.tabLayoutBase.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabLayoutDX.SuspendLayout();
            this.p_CutType.SuspendLayout();
            this.p_ShapeType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ShapeParam)).BeginInit();
            this.p_Preview.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tS_ShapesProperties
            // 
            resources.ApplyResources(this.tS_ShapesProperties, "tS_ShapesProperties");
            this.tS_ShapesProperties.CanOverflow = false;
            this.tS_ShapesProperties.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tS_ShapesProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSb_BackShapes,
            this.tSb_Undo,
            this.toolStripSeparator2,
            this.tSb_SaveDat,
            this.tSb_SavePrototype,
            this.toolStripSeparator1,
            this.tSb_Ruota,
            this.tSb_InsertShape,
            this.tSb_DeletePrototype,
            this.toolStripSeparator3,
            this.tsb_Close});
            this.tS_ShapesProperties.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tS_ShapesProperties.Name = "tS_ShapesProperties";
            this.tS_ShapesProperties.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // tSb_BackShapes
            // 
            this.tSb_BackShapes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSb_BackShapes.Image = global::PRITENO_SAGOME.Properties.Resources.BackShapes_32x32;
            resources.ApplyResources(this.tSb_BackShapes, "tSb_BackShapes");
            this.tSb_BackShapes.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tSb_BackShapes.Name = "tSb_BackShapes";
            this.tSb_BackShapes.Click += new System.EventHandler(this.tSb_BackShapes_Click);
            // 
            // tSb_Undo
            // 
            this.tSb_Undo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tSb_Undo, "tSb_Undo");
            this.tSb_Undo.CheckOnClick = true;
            this.tSb_Undo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSb_Undo.Image = global::PRITENO_SAGOME.Properties.Resources.Undo;
            this.tSb_Undo.Name = "tSb_Undo";
            this.tSb_Undo.Click += new System.EventHandler(this.tSb_Undo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tSb_SaveDat
            // 
            this.tSb_SaveDat.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tSb_SaveDat, "tSb_SaveDat");
            this.tSb_SaveDat.CheckOnClick = true;
            this.tSb_SaveDat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSb_SaveDat.Image = global::PRITENO_SAGOME.Properties.Resources.SaveDAT2_32x32;
            this.tSb_SaveDat.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tSb_SaveDat.Name = "tSb_SaveDat";
            this.tSb_SaveDat.Click += new System.EventHandler(this.tSb_SaveDat_Click);
            // 
            // tSb_SavePrototype
            // 
            this.tSb_SavePrototype.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tSb_SavePrototype, "tSb_SavePrototype");
            this.tSb_SavePrototype.CheckOnClick = true;
            this.tSb_SavePrototype.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSb_SavePrototype.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tSb_SavePrototype.Name = "tSb_SavePrototype";
            this.tSb_SavePrototype.Click += new System.EventHandler(this.tSb_SavePrototype_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tSb_Ruota
            // 
            this.tSb_Ruota.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tSb_Ruota, "tSb_Ruota");
            this.tSb_Ruota.CheckOnClick = true;
            this.tSb_Ruota.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSb_Ruota.Image = global::PRITENO_SAGOME.Properties.Resources.Rotate4;
            this.tSb_Ruota.Name = "tSb_Ruota";
            this.tSb_Ruota.Click += new System.EventHandler(this.tSb_Ruota_Click);
            // 
            // tSb_InsertShape
            // 
            this.tSb_InsertShape.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tSb_InsertShape, "tSb_InsertShape");
            this.tSb_InsertShape.CheckOnClick = true;
            this.tSb_InsertShape.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSb_InsertShape.Image = global::PRITENO_SAGOME.Properties.Resources.Confirm2_32x32;
            this.tSb_InsertShape.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tSb_InsertShape.Name = "tSb_InsertShape";
            this.tSb_InsertShape.Click += new System.EventHandler(this.tSb_InsertShape_Click);
            // 
            // tSb_DeletePrototype
            // 
            this.tSb_DeletePrototype.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tSb_DeletePrototype, "tSb_DeletePrototype");
            this.tSb_DeletePrototype.CheckOnClick = true;
            this.tSb_DeletePrototype.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSb_DeletePrototype.Image = global::PRITENO_SAGOME.Properties.Resources.Delete2_32x32;
            this.tSb_DeletePrototype.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tSb_DeletePrototype.Name = "tSb_DeletePrototype";
            this.tSb_DeletePrototype.Click += new System.EventHandler(this.tSb_DeletePrototype_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsb_Close
            // 
            this.tsb_Close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Close.Image = global::PRITENO_SAGOME.Properties.Resources.Exit_32x32;
            resources.ApplyResources(this.tsb_Close, "tsb_Close");
            this.tsb_Close.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Click += new System.EventHandler(this.tsb_Close_Click);
            // 
            // tabLayoutBase
            // 
            resources.ApplyResources(this.tabLayoutBase, "tabLayoutBase");
            this.tabLayoutBase.Controls.Add(this.panel1, 1, 0);
            this.tabLayoutBase.Controls.Add(this.panel2, 0, 0);
            this.tabLayoutBase.Name = "tabLayoutBase";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabLayoutDX);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tabLayoutDX
            // 
            resources.ApplyResources(this.tabLayoutDX, "tabLayoutDX");
            this.tabLayoutDX.Controls.Add(this.tS_ShapesProperties, 0, 0);
            this.tabLayoutDX.Controls.Add(this.p_CutType, 0, 1);
            this.tabLayoutDX.Controls.Add(this.p_ShapeType, 0, 2);
            this.tabLayoutDX.Controls.Add(this.dgv_ShapeParam, 0, 4);
            this.tabLayoutDX.Controls.Add(this.lb_error, 0, 5);
            this.tabLayoutDX.Controls.Add(this.p_Preview, 0, 3);
            this.tabLayoutDX.Name = "tabLayoutDX";
            // 
            // p_CutType
            // 
            this.p_CutType.Controls.Add(this.lbl_ShapeName);
            this.p_CutType.Controls.Add(this.label4);
            this.p_CutType.Controls.Add(this.lbl_DimXY);
            this.p_CutType.Controls.Add(this.lbl_DimPrim);
            this.p_CutType.Controls.Add(this.label1);
            this.p_CutType.Controls.Add(this.rb_NormalCut);
            this.p_CutType.Controls.Add(this.rb_OpenCut);
            resources.ApplyResources(this.p_CutType, "p_CutType");
            this.p_CutType.Name = "p_CutType";
            // 
            // lbl_ShapeName
            // 
            resources.ApplyResources(this.lbl_ShapeName, "lbl_ShapeName");
            this.lbl_ShapeName.Name = "lbl_ShapeName";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lbl_DimXY
            // 
            resources.ApplyResources(this.lbl_DimXY, "lbl_DimXY");
            this.lbl_DimXY.Name = "lbl_DimXY";
            // 
            // lbl_DimPrim
            // 
            resources.ApplyResources(this.lbl_DimPrim, "lbl_DimPrim");
            this.lbl_DimPrim.Name = "lbl_DimPrim";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rb_NormalCut
            // 
            resources.ApplyResources(this.rb_NormalCut, "rb_NormalCut");
            this.rb_NormalCut.Name = "rb_NormalCut";
            this.rb_NormalCut.UseVisualStyleBackColor = true;
            this.rb_NormalCut.Click += new System.EventHandler(this.rb_CutType_Click);
            // 
            // rb_OpenCut
            // 
            resources.ApplyResources(this.rb_OpenCut, "rb_OpenCut");
            this.rb_OpenCut.Checked = true;
            this.rb_OpenCut.Name = "rb_OpenCut";
            this.rb_OpenCut.TabStop = true;
            this.rb_OpenCut.UseVisualStyleBackColor = true;
            this.rb_OpenCut.Click += new System.EventHandler(this.rb_CutType_Click);
            // 
            // p_ShapeType
            // 
            this.p_ShapeType.Controls.Add(this.btn_Centering);
            this.p_ShapeType.Controls.Add(this.rb_Normale);
            this.p_ShapeType.Controls.Add(this.txt_ShapeTrimValue);
            this.p_ShapeType.Controls.Add(this.rb_NormOut);
            this.p_ShapeType.Controls.Add(this.rb_NormTrim);
            this.p_ShapeType.Controls.Add(this.lbl_ShapeTrimValue);
            this.p_ShapeType.Controls.Add(this.cb_PrimDimLock);
            this.p_ShapeType.Controls.Add(this.rb_NormOutTrim);
            this.p_ShapeType.Controls.Add(this.cb_TrimSag);
            this.p_ShapeType.Controls.Add(this.txt_MinAng);
            this.p_ShapeType.Controls.Add(this.label3);
            this.p_ShapeType.Controls.Add(this.txt_MinRef);
            this.p_ShapeType.Controls.Add(this.lbl_MinTrim);
            resources.ApplyResources(this.p_ShapeType, "p_ShapeType");
            this.p_ShapeType.Name = "p_ShapeType";
            // 
            // btn_Centering
            // 
            resources.ApplyResources(this.btn_Centering, "btn_Centering");
            this.btn_Centering.Name = "btn_Centering";
            this.btn_Centering.UseVisualStyleBackColor = true;
            this.btn_Centering.Click += new System.EventHandler(this.btn_Centering_Click);
            // 
            // rb_Normale
            // 
            resources.ApplyResources(this.rb_Normale, "rb_Normale");
            this.rb_Normale.Checked = true;
            this.rb_Normale.Name = "rb_Normale";
            this.rb_Normale.TabStop = true;
            this.rb_Normale.UseVisualStyleBackColor = true;
            this.rb_Normale.CheckedChanged += new System.EventHandler(this.rb_Graph_CheckedChanged);
            // 
            // txt_ShapeTrimValue
            // 
            resources.ApplyResources(this.txt_ShapeTrimValue, "txt_ShapeTrimValue");
            this.txt_ShapeTrimValue.Name = "txt_ShapeTrimValue";
            this.txt_ShapeTrimValue.Leave += new System.EventHandler(this.txt_ShapeTrimValue_Leave);
            this.txt_ShapeTrimValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ShapeTrimValue_KeyDown);
            // 
            // rb_NormOut
            // 
            resources.ApplyResources(this.rb_NormOut, "rb_NormOut");
            this.rb_NormOut.Name = "rb_NormOut";
            this.rb_NormOut.UseVisualStyleBackColor = true;
            this.rb_NormOut.CheckedChanged += new System.EventHandler(this.rb_Graph_CheckedChanged);
            // 
            // rb_NormTrim
            // 
            resources.ApplyResources(this.rb_NormTrim, "rb_NormTrim");
            this.rb_NormTrim.Name = "rb_NormTrim";
            this.rb_NormTrim.UseVisualStyleBackColor = true;
            this.rb_NormTrim.CheckedChanged += new System.EventHandler(this.rb_Graph_CheckedChanged);
            // 
            // lbl_ShapeTrimValue
            // 
            resources.ApplyResources(this.lbl_ShapeTrimValue, "lbl_ShapeTrimValue");
            this.lbl_ShapeTrimValue.Name = "lbl_ShapeTrimValue";
            // 
            // cb_PrimDimLock
            // 
            resources.ApplyResources(this.cb_PrimDimLock, "cb_PrimDimLock");
            this.cb_PrimDimLock.Name = "cb_PrimDimLock";
            this.cb_PrimDimLock.UseVisualStyleBackColor = true;
            this.cb_PrimDimLock.CheckedChanged += new System.EventHandler(this.cb_PrimDimLock_CheckedChanged);
            // 
            // rb_NormOutTrim
            // 
            resources.ApplyResources(this.rb_NormOutTrim, "rb_NormOutTrim");
            this.rb_NormOutTrim.Name = "rb_NormOutTrim";
            this.rb_NormOutTrim.UseVisualStyleBackColor = true;
            this.rb_NormOutTrim.CheckedChanged += new System.EventHandler(this.rb_Graph_CheckedChanged);
            // 
            // cb_TrimSag
            // 
            resources.ApplyResources(this.cb_TrimSag, "cb_TrimSag");
            this.cb_TrimSag.Name = "cb_TrimSag";
            this.cb_TrimSag.UseVisualStyleBackColor = true;
            this.cb_TrimSag.CheckedChanged += new System.EventHandler(this.cb_TrimSag_CheckedChanged);
            // 
            // txt_MinAng
            // 
            resources.ApplyResources(this.txt_MinAng, "txt_MinAng");
            this.txt_MinAng.Name = "txt_MinAng";
            this.txt_MinAng.Leave += new System.EventHandler(this.txt_MinAng_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_MinRef
            // 
            resources.ApplyResources(this.txt_MinRef, "txt_MinRef");
            this.txt_MinRef.Name = "txt_MinRef";
            this.txt_MinRef.Leave += new System.EventHandler(this.txt_MinRef_Leave);
            // 
            // lbl_MinTrim
            // 
            resources.ApplyResources(this.lbl_MinTrim, "lbl_MinTrim");
            this.lbl_MinTrim.Name = "lbl_MinTrim";
            // 
            // dgv_ShapeParam
            // 
            this.dgv_ShapeParam.AllowUserToAddRows = false;
            this.dgv_ShapeParam.AllowUserToDeleteRows = false;
            this.dgv_ShapeParam.AllowUserToResizeRows = false;
            this.dgv_ShapeParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ShapeParam.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.dgv_ShapeParam, "dgv_ShapeParam");
            this.dgv_ShapeParam.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv_ShapeParam.Name = "dgv_ShapeParam";
            this.dgv_ShapeParam.RowHeadersVisible = false;
            this.dgv_ShapeParam.RowTemplate.Height = 28;
            this.dgv_ShapeParam.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ShapeParam.ShowCellErrors = false;
            this.dgv_ShapeParam.ShowCellToolTips = false;
            this.dgv_ShapeParam.ShowEditingIcon = false;
            this.dgv_ShapeParam.ShowRowErrors = false;
            this.dgv_ShapeParam.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_ShapeParam_CellBeginEdit);
            this.dgv_ShapeParam.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ShapeParam_RowEnter);
            this.dgv_ShapeParam.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ShapeParam_CellEndEdit);
            this.dgv_ShapeParam.SelectionChanged += new System.EventHandler(this.dgv_ShapeParam_SelectionChanged);
            // 
            // lb_error
            // 
            resources.ApplyResources(this.lb_error, "lb_error");
            this.lb_error.ForeColor = System.Drawing.Color.Tomato;
            this.lb_error.FormattingEnabled = true;
            this.lb_error.Name = "lb_error";
            // 
            // p_Preview
            // 
            this.p_Preview.Controls.Add(this.DrawQuoteBoxChk);
            this.p_Preview.Controls.Add(this.DrawQuoteNoTextChk);
            this.p_Preview.Controls.Add(this.DrawQuoteSmallChk);
            this.p_Preview.Controls.Add(this.DrawQuoteValueChk);
            this.p_Preview.Controls.Add(this.DrawQuoteChk);
            this.p_Preview.Controls.Add(this.DrawFillChk);
            this.p_Preview.Controls.Add(this.DrawBoxChk);
            this.p_Preview.Controls.Add(this.pritenoPreview1);
            resources.ApplyResources(this.p_Preview, "p_Preview");
            this.p_Preview.Name = "p_Preview";
            // 
            // DrawQuoteBoxChk
            // 
            resources.ApplyResources(this.DrawQuoteBoxChk, "DrawQuoteBoxChk");
            this.DrawQuoteBoxChk.Name = "DrawQuoteBoxChk";
            this.DrawQuoteBoxChk.UseVisualStyleBackColor = true;
            this.DrawQuoteBoxChk.CheckedChanged += new System.EventHandler(this.DrawQuoteBoxChk_CheckedChanged);
            // 
            // DrawQuoteNoTextChk
            // 
            resources.ApplyResources(this.DrawQuoteNoTextChk, "DrawQuoteNoTextChk");
            this.DrawQuoteNoTextChk.Name = "DrawQuoteNoTextChk";
            this.DrawQuoteNoTextChk.UseVisualStyleBackColor = true;
            this.DrawQuoteNoTextChk.CheckedChanged += new System.EventHandler(this.DrawQuoteNoTextChk_CheckedChanged);
            // 
            // DrawQuoteSmallChk
            // 
            resources.ApplyResources(this.DrawQuoteSmallChk, "DrawQuoteSmallChk");
            this.DrawQuoteSmallChk.Name = "DrawQuoteSmallChk";
            this.DrawQuoteSmallChk.UseVisualStyleBackColor = true;
            this.DrawQuoteSmallChk.CheckedChanged += new System.EventHandler(this.DrawQuoteSmallChk_CheckedChanged);
            // 
            // DrawQuoteValueChk
            // 
            resources.ApplyResources(this.DrawQuoteValueChk, "DrawQuoteValueChk");
            this.DrawQuoteValueChk.Name = "DrawQuoteValueChk";
            this.DrawQuoteValueChk.UseVisualStyleBackColor = true;
            this.DrawQuoteValueChk.CheckedChanged += new System.EventHandler(this.DrawQuoteValueChk_CheckedChanged);
            // 
            // DrawQuoteChk
            // 
            resources.ApplyResources(this.DrawQuoteChk, "DrawQuoteChk");
            this.DrawQuoteChk.Name = "DrawQuoteChk";
            this.DrawQuoteChk.UseVisualStyleBackColor = true;
            this.DrawQuoteChk.CheckedChanged += new System.EventHandler(this.DrawQuoteChk_CheckedChanged);
            // 
            // DrawFillChk
            // 
            resources.ApplyResources(this.DrawFillChk, "DrawFillChk");
            this.DrawFillChk.Name = "DrawFillChk";
            this.DrawFillChk.UseVisualStyleBackColor = true;
            this.DrawFillChk.CheckedChanged += new System.EventHandler(this.DrawFillChk_CheckedChanged);
            // 
            // DrawBoxChk
            // 
            resources.ApplyResources(this.DrawBoxChk, "DrawBoxChk");
            this.DrawBoxChk.Name = "DrawBoxChk";
            this.DrawBoxChk.UseVisualStyleBackColor = true;
            this.DrawBoxChk.CheckedChanged += new System.EventHandler(this.DrawBoxChk_CheckedChanged);
            // 
            // pritenoPreview1
            // 
            this.pritenoPreview1.Active = true;
            this.pritenoPreview1.BorderStyle = BorderStyle.FixedSingle;
            this.pritenoPreview1.DrawBox = 1;
            this.pritenoPreview1.DrawFill = 1;
            this.pritenoPreview1.DrawQuote = 1;
            this.pritenoPreview1.DrawQuoteBox = 1;
            this.pritenoPreview1.DrawQuoteNoText = 0;
            this.pritenoPreview1.DrawQuoteSmall = 1;
            this.pritenoPreview1.DrawQuoteValue = 0;
            resources.ApplyResources(this.pritenoPreview1, "pritenoPreview1");
            this.pritenoPreview1.MinimumSize = new System.Drawing.Size(30, 30);
            this.pritenoPreview1.Name = "pritenoPreview1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pritenoGW1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pritenoGW1
            // 
            this.pritenoGW1.AbilitaTrimSagoma = 0;
            this.pritenoGW1.Active = false;
            this.pritenoGW1.AngInc = 0;
            this.pritenoGW1.ArgsApp = null;
            this.pritenoGW1.AutoTrimValue = 10;
            this.pritenoGW1.BloccaParametri = 1;
            this.pritenoGW1.BorderStyle = BorderStyle.FixedSingle;
            this.pritenoGW1.CentraSagoma = 0;
            this.pritenoGW1.ColorGridFam = 0;
            this.pritenoGW1.ColorGridPar = 0;
            this.pritenoGW1.DelPrimOnBox = 0;
            resources.ApplyResources(this.pritenoGW1, "pritenoGW1");
            this.pritenoGW1.DrawShapeSpeculare = 1;
            this.pritenoGW1.GroupShapeColor = -16777192;
            this.pritenoGW1.ModeViewShape = 0;
            this.pritenoGW1.MsgHandler = this.pritenoMSG1;
            this.pritenoGW1.Name = "pritenoGW1";
            this.pritenoGW1.NameParametrica = null;
            this.pritenoGW1.PreviewHandler = this.pritenoPreview1;
            this.pritenoGW1.RifiloDef = 0;
            this.pritenoGW1.RifiloMin = 0;
            this.pritenoGW1.Rotateshape = 0;
            this.pritenoGW1.ShapeColor = 16777215;
            this.pritenoGW1.ShapeFolder = "";
            this.pritenoGW1.ShapeName = "";
            this.pritenoGW1.ShapeType = Priteno.Interop.GW.PritenoGW.TShapeType.tNraw;
            this.pritenoGW1.TaglioAperto = false;
            this.pritenoGW1.TOL = 0.001D;
            this.pritenoGW1.WorkingDirectory = "";
            this.pritenoGW1.xDimBox = 0;
            this.pritenoGW1.yDimBox = 0;
            this.pritenoGW1.ShapeModify += new Priteno.Interop.GW.GWShapeEventHandler(this.pritenoGW1_ShapeModify);
            this.pritenoGW1.ModViewChangedGW += new Priteno.Interop.GW.GW_Interface.GWShEventHandler(this.pritenoGW1_ModViewChangedGW);
            this.pritenoGW1.ShapeSelected += new Priteno.Interop.GW.GWShapeEventHandler(this.pritenoGW1_ShapeSelected);
            this.pritenoGW1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GWShapes_KeyDown);
            // 
            // pritenoMSG1
            // 
            this.pritenoMSG1.Active = false;
            this.pritenoMSG1.PritenoDllsNotLoaded = false;
            msgTranslateArgs1.Id = 0;
            msgTranslateArgs1.Mes = null;
            msgTranslateArgs1.Section = null;
            msgTranslateArgs1.Tag = null;
            this.pritenoMSG1.TransArgs = msgTranslateArgs1;
            this.pritenoMSG1.OnTranslate += new Priteno.Interop.PritenoMSG.MSGTranlateEventHandler(this.pritenoMSG1_OnTranslate);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabLayoutBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GWShapes";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.GWShapes_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GWShapes_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GWShapes_KeyDown);
            this.Load += new System.EventHandler(this.GWShapes_Load);
            this.tS_ShapesProperties.ResumeLayout(false);
            this.tS_ShapesProperties.PerformLayout();
            this.tabLayoutBase.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabLayoutDX.ResumeLayout(false);
            this.p_CutType.ResumeLayout(false);
            this.p_CutType.PerformLayout();
            this.p_ShapeType.ResumeLayout(false);
            this.p_ShapeType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ShapeParam)).EndInit();
            this.p_Preview.ResumeLayout(false);
            this.p_Preview.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

            }


        /// <summary>
        /// Splits the form into the GW editor panel in column 0 and the options column in column 1.
        /// </summary>
        private TableLayoutPanel tabLayoutBase;
        private ToolStripButton tsb_Close;
        /// <summary>
        /// Bound to an ArrayList of Param, whose NameParam and ValueParam properties become its
        /// columns. After each change the whole data source is replaced rather than edited in
        /// place. It starts in EditProgrammatically mode, and GWShapeInfo2Form switches it to
        /// editing on keystroke.
        /// </summary>
        private DataGridView dgv_ShapeParam;

        private ToolStripButton tSb_DeletePrototype;
        private Panel p_ShapeType;
        private Panel p_CutType;
        private RadioButton rb_OpenCut;
        private RadioButton rb_NormalCut;
        private Label label1;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Error history. Each message is inserted at index 0 with a timestamp, so the newest is on
        /// top; ResetVisErrori clears it.
        /// </summary>
        private ListBox lb_error;
        private ToolStripButton tSb_InsertShape;
        private Label lbl_DimXY;
        private Label lbl_DimPrim;
        /// <summary>
        /// Turns shape trimming on and off. Its handler drives AbilitaTrimSagoma, the trim value
        /// box, the view-mode radio buttons, and the save and insert buttons.
        /// </summary>
        private CheckBox cb_TrimSag;
        private ToolStripButton tSb_Undo;
        private ToolStripButton tSb_Ruota;
        private ToolStripSeparator toolStripSeparator3;
        private TextBox txt_ShapeTrimValue;
        private Label lbl_ShapeTrimValue;
        private Button btn_Centering;
        /// <summary>
        /// Options column; NascondiPreview resizes its rows 3, 4 and 5.
        /// </summary>
        private TableLayoutPanel tabLayoutDX;
        private CheckBox cb_PrimDimLock;
        private Panel p_Preview;
        private CheckBox DrawQuoteBoxChk;
        private CheckBox DrawQuoteNoTextChk;
        private CheckBox DrawQuoteSmallChk;
        private CheckBox DrawQuoteValueChk;
        private CheckBox DrawQuoteChk;
        private CheckBox DrawFillChk;
        private CheckBox DrawBoxChk;

	/// <summary>
	/// Public shape editor component. The form drives it through properties and Apply calls, and
	/// receives its selection, modify and view-change events.
	/// </summary>
	public PritenoGW pritenoGW1;
	private PritenoPreview pritenoPreview1;

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_ShapeName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_MinTrim;

        private System.Windows.Forms.ToolStrip tS_ShapesProperties;
        private System.Windows.Forms.ToolStripButton tSb_SaveDat;
        private System.Windows.Forms.ToolStripButton tSb_SavePrototype;
        private System.Windows.Forms.ToolStripButton tSb_BackShapes;
        private System.Windows.Forms.TextBox txt_MinRef;
        private System.Windows.Forms.TextBox txt_MinAng;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RadioButton rb_Normale;
        private RadioButton rb_NormOut;
        private RadioButton rb_NormTrim;
        private RadioButton rb_NormOutTrim;
        /// <summary>
        /// Container created in InitializeComponent; it owns pritenoMSG1 and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Translation component attached to pritenoGW1 as MsgHandler; pritenoMSG1_OnTranslate
        /// handles its OnTranslate event.
        /// </summary>
        private PritenoMSG pritenoMSG1;

        /// <summary>
        /// Builds the form from the shared Global object. Configuration, language and program path
        /// come from it, and optimDir and nomeSagomaIns start null. Box and shape are preset to
        /// 1000 by 1000 until SetInsertMode or SetModifyMode replaces the box size.
        /// </summary>
        public GWShapes(Global _Glob)
        {
            components = null;
            keyPresence = false;
            // Read from CurrentCulture, which the CurrentUICulture assignment below does not
            // change, so number parsing follows the regional settings rather than the chosen
            // language.
            currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

            _Global = _Glob;
            CFGParameters = _Global.CFGParameters;

            // Directory di lavoro ricavata dal percorso del programma
            workingDir = _Global.programPath.Replace("\\Bin", "") + "\\OptyData";

            // Recupero la lingua ed imposto
            // l'ambiente di visualizzazione
            language = _Global.CurrentLanguage;
            // Must come before InitializeComponent, because ApplyResources loads localized texts
            // and layout for the current UI culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);

            //Initializes the Form's components
            InitializeComponent();

            //INIZIALIZZAZIONI
            //Resets properties
            optimDir = null;            // Reset dell'Optidir
            nomeSagomaIns = null;
            value = 0.0;                // Imposta il valore di Rifilo e Angolo di default a 0
            CutType = true;             // Imposta il valore di Rifilo Aperto di default a true

            //GWPROPERTIES
            pritenoGW1.WorkingDirectory = workingDir + "\\DATA\\";
            // The DAT folder comes from the "pathDat" configuration entry; saveDAT overwrites
            // ShapeFolder whenever a shape is saved.
            pritenoGW1.ShapeFolder = UTILITY.GetValueFromHashParameter("pathDat", CFGParameters);
            // The box starts at 1000 by 1000; SetInsertMode and SetModifyMode replace it, and the
            // shape itself is given the same size further down.
            pritenoGW1.xDimBox = 1000;
            pritenoGW1.yDimBox = 1000;
            pritenoGW1.TaglioAperto = CutType;

            //GRIGLIA
            paramsCol = new DataGridViewCellStyle(dgv_ShapeParam.DefaultCellStyle);
            // Grey background with black text, and a dark selection with white text, for the
            // read-only NameParam column.
            paramsCol.BackColor = SystemColors.Control;
            paramsCol.ForeColor = Color.Black;
            paramsCol.SelectionBackColor = SystemColors.ControlDarkDark;
            paramsCol.SelectionForeColor = Color.White;

            pritenoGW1.Shape.DimX = 1000;
            pritenoGW1.Shape.DimY = 1000;

            // The default trim comes from _Global.PritenoRifiloDef with '.' replaced by the
            // culture separator. RifiloDef receives it as millimetres, while MinRifChiuso and the
            // minimum trim box receive the display value from ConvDaMM.
            MinRifChiuso = MinRifAperto = _Global.PritenoRifiloDef.Replace(".", currSeparator);
            pritenoGW1.RifiloDef = Convert.ToDouble(MinRifChiuso);
            MinRifChiuso = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble(MinRifChiuso));
            txt_MinRef.Text = MinRifChiuso;                         //aggiorno i text messi a zero di default
            ShapeCateg = "";
            // The trim value box starts at 1 mm shown in display units. Reading it back through
            // ConvInMM gives AutoTrimValue the millimetre figure, so the text and the component
            // agree.
            txt_ShapeTrimValue.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble("1"));
            pritenoGW1.AutoTrimValue = Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_ShapeTrimValue.Text));

            // Trimming starts off and the parameter lock starts on (BloccaParametri 1); cb_TrimSag
            // and cb_PrimDimLock change these later.
            pritenoGW1.AbilitaTrimSagoma = 0;
            pritenoGW1.BloccaParametri = 1;
            // The undo list starts empty, so tSb_Undo_Click does nothing until a shape has been
            // loaded.
            ListIniziale = new ArrayList();
            pritenoGW1.DelPrimOnBox = 1;                             //elimino le primitive sul box se la sagoma e troppo grande.
            // No recomputation and no back-to-shapes reset is pending at start.
            RifaConti = false;
            UndoPremuto = false;

            // Records the heights the resource layout gave to the preview, grid and error rows;
            // NascondiPreview(false) restores these.
            AltezOrigPrew = tabLayoutDX.RowStyles[3].Height;
            AltezOrigDgv = tabLayoutDX.RowStyles[4].Height;
            AltezOrigErr = tabLayoutDX.RowStyles[5].Height;
            }

        /// <summary>
        /// Costruttore con valori oggetto con direttorio opzionale
        /// </summary>
        public GWShapes(string workDir, string optDir, double xPrim, double yPrim, Hashtable CFGParam, string lingua)
        {
            // Alternative constructor that takes the working directory, optDir, box size,
            // configuration table and culture name as arguments. It sets the UI culture from
            // lingua and derives workingDir and the box from the arguments.
            components = null;
            keyPresence = false;
            currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

            // Recupero la lingua ed imposto
            // l'ambiente di visualizzazione
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lingua);

            //Initializes the Form's components
            InitializeComponent();

            //INIZIALIZZAZIONI
            optimDir = optDir;
            // Same "\Bin" to "\OptyData" rule as the first constructor, applied to workDir.
            workingDir = workDir.Replace("\\Bin", "")+"\\OptyData";
            value = 0.0;                                        // Imposta il valore di Rifilo e Angolo di default a 0
            nomeSagomaIns = "";
            CutType = true;                                     // Imposta il valore di Rifilo Aperto di default a true

            //GWPROPERTIES
            pritenoGW1.WorkingDirectory = workingDir + "\\DATA\\";
            // The shape folder is read from the configuration passed to this constructor.
            pritenoGW1.ShapeFolder = UTILITY.GetValueFromHashParameter("pathDat", CFGParam);
            // Here the box size comes from the arguments, not from the 1000 by 1000 default.
            pritenoGW1.xDimBox = xPrim;
            pritenoGW1.yDimBox = yPrim;
            pritenoGW1.TaglioAperto = CutType;
            
            // Must be assigned before the next two lines, which read "TIPO_VIS" from it.
            CFGParameters = CFGParam;
            // The trim value box starts at 1 converted to display units, and AutoTrimValue gets it
            // back in millimetres.
            txt_ShapeTrimValue.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble("1"));
            pritenoGW1.AutoTrimValue = Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_ShapeTrimValue.Text));

            pritenoGW1.AbilitaTrimSagoma = 0;
            pritenoGW1.BloccaParametri = 1;
            ListIniziale = new ArrayList();                         //Pulisco la lista di backup
            pritenoGW1.DelPrimOnBox = 1;                             //elimino le primitive sul box se la sagoma e troppo grande.
            RifaConti = false;
            UndoPremuto = false;
            }

        /// <summary>
        /// Setta i parametri per la modalit inserimento sagoma
        /// </summary>
        public void SetInsertMode(string optDir, double xPrim, double yPrim)
        {                                                           // Se non ho sagoma parametrica non ho l'optidir 
            // Insert mode without a parametric shape. optDir is stored, the box takes the given
            // size, and NameParametrica becomes null, so GWShapes_Shown keeps Insert and trimming
            // disabled.
            optimDir = optDir;                                      // e i parametri vanno riportati di default

            pritenoGW1.xDimBox = xPrim;
            pritenoGW1.yDimBox = yPrim;

            // The try reads the active box size. If that read throws, the label falls back to the
            // requested xDimBox and yDimBox.
            try
            {
                // Label format is "<x> x <y> <unit>": each side is converted by ConvDaMM and the
                // unit text comes from VisUM.
                lbl_DimXY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.xDimBoxAttivo) + " x " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.yDimBoxAttivo) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))));
            }
            catch
            {
                lbl_DimXY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.xDimBox) + " x " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.yDimBox) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))));
            }

            pritenoGW1.DrawShapeSpeculare = 1;
            pritenoGW1.NameParametrica = null;
            // SettaParamRefili pushes the minimum trim and angle from the text boxes into
            // pritenoGW1.
            SettaParamRefili();
            }

        /// <summary>
        /// Setta i parametri per la modalit inserimento sagoma
        /// </summary>
        public void SetInsertMode(string optDir, double xPrim, double yPrim, string NomeSag)
        {
            // Se ho sagoma parametrica ho l'optidir
            optimDir = optDir;                                      // e devo recuperare i parametri passati

            pritenoGW1.xDimBox = xPrim;
            pritenoGW1.yDimBox = yPrim;
            
            // Storing the name makes GWShapes_Shown enable trimming and Insert, and also enable
            // centring and the dimension lock when the name is numeric.
            pritenoGW1.NameParametrica = NomeSag;

            // Same label logic as the other overload, with the requested box as fallback when the
            // active size cannot be read.
            try  { lbl_DimXY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.xDimBoxAttivo) + " x " + 
                                                            UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.yDimBoxAttivo) + " " + 
                                                            UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))));
                  } 
            catch { lbl_DimXY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.xDimBox) + " x " + 
                                           UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.yDimBox) + " " + 
                                           UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))));
                  }

            // Shows the parametric name in the header until a selection replaces it with
            // ParametricName.
            lbl_ShapeName.Text = NomeSag;
            pritenoGW1.DrawShapeSpeculare = 1;
            SettaParamRefili();
            // AbilitaOpzioni then locks the minimum trim and angle boxes that SettaParamRefili has
            // just read.
            AbilitaOpzioni();
        }

        /// <summary>
        /// Serve per settare i paramenti per lo spesso e l'angolo di rifilo
        /// </summary>
        private void SettaParamRefili()
        {
            // Se ho un rifilo minimo lo recupero dalla MessageBox, controllo le unit di visualizzazione
            // e lo converto in mm
            if (!string.IsNullOrEmpty(txt_MinRef.Text))
            {
                // Both the text box and MinRifChiuso go through ConvInMM, and RifiloMin is taken
                // from MinRifChiuso. MinRifChiuso is then converted back with ConvDaMM and written
                // into the box, so the box ends up showing MinRifChiuso in display units rather
                // than what it held before.
                txt_MinRef.Text = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_MinRef.Text);
                MinRifChiuso = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), MinRifChiuso);
                
                pritenoGW1.RifiloMin = Convert.ToDouble(MinRifChiuso);
                MinRifChiuso = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble(MinRifChiuso));
                txt_MinRef.Text = MinRifChiuso;
                }

            // Se c' un angolo inclinazione per il rifilo
            if (!string.IsNullOrEmpty(txt_MinAng.Text))
            {
                if (Convert.ToDouble(txt_MinAng.Text.Replace(".", currSeparator)) > 0.0)
                   pritenoGW1.AngInc = Convert.ToDouble(txt_MinAng.Text.Replace(".", currSeparator));
                else pritenoGW1.AngInc = 0.0;
                }
            else
            {
                pritenoGW1.AngInc = 0.0;
                }
            }

        /// <summary>
        /// Setta i parametri per la modalit modifica sagoma
        /// </summary>
        public void SetModifyMode()
        {
            // Modify mode. optimDir becomes null, so the save buttons rather than Insert are used,
            // and the box size is asked from the user in two prompts, length first and then width.
            optimDir = null;

            // A new dialog is created on each call and reused for both prompts.
            inputDlg = new InputDialogZALREVIA(_Global.CurrentLanguage);

            double nPosiz;
            // The table length and width come from "DimXTavolo" and "DimYTavolo", converted to
            // display units. They are the defaults shown in the prompts and the upper limits for
            // the answers.
            string nLunghezza = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)));
            string nLarghezza = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)));
            
            // Prefills the prompt with the table length.
            inputDlg.SetText(nLunghezza);                                                           // Il text setta che la lunghezza parte gi un determinato dim.
            inputDlg.SetLungInput(_Global.LungNomeFile);                                            // Imposta la lunghezza massima caratteri di inputbox
            // Prompt titles are texts from the message database, looked up by id in the chosen
            // configuration and language.
            int IdMessaggio = 1110;
            inputDlg.SetTitle(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
            
            // OK with a valid value sets xDimBox from it; OK with an empty text, OK with a refused
            // value, or Cancel leaves the table length.
            if (inputDlg.ShowDialog() == DialogResult.OK)
            {
                // Converto la stringa da frazioni al punto se  impostato cos
                if (Convert.ToInt32(((ArrayList)CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                    // For a TIPO_VIS other than 0, ModStrPollFraz rewrites the typed text and a
                    // double quote is appended when missing. Both the answer and the table length
                    // are then converted to millimetres, so the comparison below uses one unit.
                    inputDlg.fileName = _Global.ModStrPollFraz(inputDlg.fileName);
                    
                    if (!inputDlg.fileName.Contains("\""))
                        inputDlg.fileName += '"';

        
                    inputDlg.fileName = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), inputDlg.fileName);
                    nLunghezza   = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), nLunghezza);
                    }

                if (!string.IsNullOrEmpty(inputDlg.fileName))
                    {
                    // Text that does not parse shows message 1002, and xDimBox falls back to the
                    // table length.
                    if (!double.TryParse(inputDlg.fileName.Replace(".", currSeparator), out nPosiz))
                    {
                        IdMessaggio = 1002;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_OK, _Global.CurrentLanguage);

                        pritenoGW1.xDimBox = Convert.ToDouble(nLunghezza);
                        }
                    else
                        {
                        // Values above the table length or below zero show message 1003 and are
                        // replaced by the table length. For example, with a 3000 table, 3200
                        // becomes 3000 while 2500 is kept.
                        pritenoGW1.xDimBox = double.Parse(inputDlg.fileName.Replace(".", currSeparator));
                        if ((pritenoGW1.xDimBox > Convert.ToDouble(nLunghezza)) || (pritenoGW1.xDimBox < 0))
                        {
                            IdMessaggio = 1003;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);

                            pritenoGW1.xDimBox = Convert.ToDouble(nLunghezza);
                            }
                        }
                    }
                else
                    pritenoGW1.xDimBox = Convert.ToDouble(nLunghezza);
                }
            else
            {
                // On Cancel, the default length is still converted with ConvInMM when TIPO_VIS is
                // not 0, so xDimBox gets the millimetre value on this path too.
                if (Convert.ToInt32(((ArrayList)CFGParameters["TIPO_VIS"])[0]) != 0)
                    nLunghezza = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), nLunghezza);

                // Se non cambia nulla oppure non inserisce nulla lascio il parametro con il valore di default del tavolo
                pritenoGW1.xDimBox = Convert.ToDouble(nLunghezza);
                }

            // Setta il valore della larghezza del tavolo
            IdMessaggio = 1111;
            // The width prompt follows the same rules against DimYTavolo: unparsable text gives
            // message 1002, a value above the width or below zero gives message 1003, and both
            // cases fall back to the table width.
            inputDlg.SetTitle(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
            inputDlg.SetText(nLarghezza);
            if (inputDlg.ShowDialog() == DialogResult.OK)                   // Attende il valore
            {
                if (!string.IsNullOrEmpty(inputDlg.fileName))
                    {
                    // Converto la stringa da frazioni al punto se  impostato cos
                    if (Convert.ToInt32(((ArrayList)CFGParameters["TIPO_VIS"])[0]) != 0)
                        {
                        inputDlg.fileName = _Global.ModStrPollFraz(inputDlg.fileName);
                    
                        if (!inputDlg.fileName.Contains("\""))
                            inputDlg.fileName += '"';
        
                        inputDlg.fileName = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), inputDlg.fileName);
                        nLarghezza = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), nLarghezza);
                        }
                
                    if (!double.TryParse(inputDlg.fileName.Replace(".", currSeparator), out nPosiz))
                    {
                        IdMessaggio = 1002;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_OK, _Global.CurrentLanguage);

                        pritenoGW1.yDimBox = Convert.ToDouble(nLarghezza);
                    }
                    else
                    {
                        pritenoGW1.yDimBox = double.Parse(inputDlg.fileName.Replace(".", currSeparator));
                        if ((pritenoGW1.yDimBox > Convert.ToDouble(nLarghezza)) || (pritenoGW1.yDimBox < 0))
                        {
                            IdMessaggio = 1003;
                            MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);
                            pritenoGW1.yDimBox = Convert.ToDouble(nLarghezza);
                        }
                    }
                }
                else pritenoGW1.yDimBox = Convert.ToDouble(nLarghezza);
            }
            else
            {
                if (Convert.ToInt32(((ArrayList)CFGParameters["TIPO_VIS"])[0]) != 0)      // Se l'unit di misura impostata pollici frazionari fa la conversione
                        nLarghezza = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), nLarghezza);

                // Se non cambia nulla oppure non inserisce nulla lascio il parametro con il valore di default del tavolo
                pritenoGW1.yDimBox = Convert.ToDouble(nLarghezza);
                }

            // Clears the parametric name to an empty string, reads the trim boxes into pritenoGW1,
            // then shows the active box size in the label.
            SvuotanomeParametrica();
            SettaParamRefili();

            lbl_DimXY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.xDimBoxAttivo) + " x " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.yDimBoxAttivo) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))));
            pritenoGW1.DrawShapeSpeculare = 1;
            }

        /// <summary>
        /// Svuota il campo della sagoma parametrica altrimenti non la trova
        /// </summary>
        public void SvuotanomeParametrica()
        {
            // Sets an empty string rather than null. The checks in this form use
            // string.IsNullOrEmpty, so both mean that there is no parametric shape.
            pritenoGW1.NameParametrica = "";
            }

        /// <summary>
        /// Controlla se c'  qualche sagoma già inserita
        /// </summary>
        public bool checkKey()
        {
            // Asks the component to activate, waits one millisecond, then reads Active back. The
            // stored value and the returned value are whatever the component reports after the
            // attempt.
            pritenoGW1.Active = true;
            Thread.Sleep(1);
            keyPresence = pritenoGW1.Active;
            return pritenoGW1.Active;
            }

        /// <summary>
        /// Scrive i valori nella DataGirdView
        /// </summary>
        private void GWShapeInfo2Form(GWEventArgs e)
        {
            // Fills the form from a selection or modify event. It pushes the angle and minimum
            // trim to pritenoGW1, reports errors, and loads the selected shape's parameters into
            // the grid and the undo list. Unless RifaConti is set, it also resets the trim
            // controls. Finally, e is stored in ArgsApp for dgv_ShapeParam_CellEndEdit.
            Param parameter = new Param();

            // Rifiloda usare
            pritenoGW1.AngInc = Convert.ToDouble(txt_MinAng.Text.Replace(".", currSeparator));
            // The minimum trim in the box is converted to millimetres before it becomes RifiloMin.
            // AngInc was taken from txt_MinAng as typed, so an empty or non-numeric angle box
            // throws here.
            string vMinRef = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_MinRef.Text);
            pritenoGW1.RifiloMin = Convert.ToDouble(vMinRef.Replace(".", currSeparator));

            // The grid accepts input only while the component shows the normal view.
            dgv_ShapeParam.Enabled = (pritenoGW1.CurrentView == GWView.GW_NORMAL);

            // Accede allarray dei parametri della sagoma caricata
            // e assegna a ciascun record della DataGridView la relativa descrizione e il valore
            if (e.GWShape != null)
            {
                // Deleting is offered only for shapes whose NameOPS contains "USER1.OPL".
                if (e.GWShape.NameOPS.ToString().Contains("USER1.OPL"))
                {
                    tSb_DeletePrototype.Enabled = true;
                }
                else
                {
                    tSb_DeletePrototype.Enabled = false;
                }
                // A non-empty error text goes to SegnalaErrore. An empty one clears the list
                // through ResetVisErrori(false), which also disables both save buttons.
                if (e.GWShape.Errori.ToString().CompareTo("") != 0)
                {
                    string err = pritenoGW1.Shape.Errori.ToString();
                    SegnalaErrore(err);
                }
                else
                {
                    ResetVisErrori(false);
                }

                // Parameters are loaded only for a shape that the event marks as selected
                // (IsSelected 1).
                if (e.GWShape.IsSelected == 1)
                {
                    ArrayList data = new ArrayList();

                    // The undo list is emptied and refilled with the same entries as the grid, so
                    // undo returns to the values of the latest selected shape.
                    ListIniziale.Clear();
                    // Ciclo tutti i parametri
                    foreach (Param t in e.GWShape.Params)
                    {
                        // Names containing J or N in any case are shown as whole numbers through
                        // Math.Round, whose default rounding sends 3.6 to 4 and 2.5 to 2. Every
                        // other value is converted with ConvDaMM into the display unit.
                        if (!(t.NameParam.Trim().ToUpper().Contains("J") || t.NameParam.Trim().ToUpper().Contains("N")))
                            parameter.ValueParam = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble(t.ValueParam));
                        else
                            parameter.ValueParam = Math.Round(UTILITY.ConvertiInDouble(t.ValueParam), 0).ToString();

                        parameter.NameParam = t.NameParam;
                        data.Add(parameter);
                        ListIniziale.Add(parameter);
                        }

                    // An empty parameter list takes the branch below that closes the form.
                    if (data.Count > 0)
                    {
                        //Assegno la struttura ArrayList alla DataGridView
                        dgv_ShapeParam.DataSource = new ArrayList(data);

                        //GRIGLIA
                        dgv_ShapeParam.EditMode = DataGridViewEditMode.EditOnKeystroke;
                        dgv_ShapeParam.SelectionMode = DataGridViewSelectionMode.CellSelect;

                        // NameParam becomes the first column, read-only and styled, and ValueParam
                        // fills the remaining width. The headers are message texts 1045 and 1046.
                        dgv_ShapeParam.Columns["NameParam"].DisplayIndex = 0;
                        dgv_ShapeParam.Columns["NameParam"].ReadOnly = true;
                        dgv_ShapeParam.Columns["NameParam"].DefaultCellStyle = paramsCol;
                        dgv_ShapeParam.Columns["ValueParam"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        int IdMessaggio = 1045;
                        dgv_ShapeParam.Columns["NameParam"].HeaderText = _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        IdMessaggio = 1046;
                        dgv_ShapeParam.Columns["ValueParam"].HeaderText = _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        dgv_ShapeParam.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                        // Pone il fuoco sulla cella del valore
                        dgv_ShapeParam.CurrentCell = dgv_ShapeParam[1, dgv_ShapeParam.CurrentRow.Index];

                        //Aggiorno
                        DisabCampi(false);

                        // For Beldevan shapes the W and H locks are applied on top of the G_ANG
                        // lock.
                        if (ShapeCateg.ToUpper().Contains("_BELDEVAN"))  // Se stato copiato il campo Botero ...
                            DisabCampi(true);                           // ... disattiva Espansione e Angolo
                    }
                    else
                        {
                        // A selected shape with no parameters shows message 1032, disables Insert,
                        // clears the parametric name and closes the form.
                        int IdMessaggio = 1032;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);

                        tSb_InsertShape.Enabled = false;
                        SvuotanomeParametrica();
                        this.Close();
                        }
                    }
                }
            // Each event switches trimming off in the component, whatever the check box shows.
            pritenoGW1.AbilitaTrimSagoma = 0;    //Ogni volta che seleziono una sagoma la imposto a non trim.
            // Without a pending recomputation, the trim check box is cleared and the view buttons
            // follow it; trimming and Insert are offered only when a parametric name is set.
            if (!RifaConti)
            {
                cb_TrimSag.Checked = false;
                AbilitaVisionitrim(cb_TrimSag.Checked);
                if (!string.IsNullOrEmpty(pritenoGW1.NameParametrica))
                     cb_TrimSag.Enabled = true;
                else cb_TrimSag.Enabled = false;

                cb_TrimSag.ForeColor = Color.Black;

                // Deve abilitare i campi in modalit modifica parametri
                // in quanto ho attivato la sagoma dalla mamoria gw
                if (!string.IsNullOrEmpty(pritenoGW1.NameParametrica))
                    tSb_InsertShape.Enabled = true;
                else
                    tSb_InsertShape.Enabled = false;
                }

            // Kept so that dgv_ShapeParam_CellEndEdit can rebuild the grid from these parameters
            // later.
            pritenoGW1.ArgsApp = e;

            //Pone il fuoco nella cella del primo parametro
            txt_MinRef.Focus();
        }

        #region Funzioni eventi di PritenoGW
        /// <summary>
        /// METODO: Azione in seguito alla selezione di una sagoma
        /// </summary>
        private void pritenoGW1_ShapeSelected(object sender, GWEventArgs e)
        {
            // The minimum trim text is converted to millimetres for the checks. It comes back to
            // display units only when both it and the angle pass CheckValue; if either check
            // fails, the text stays in millimetres and the selection is not processed.
            txt_MinRef.Text = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_MinRef.Text);
            // Prima di fare qualsiasi cosa controlla se i valori dei rifili non sono più grandi del trim
            if (CheckValue(txt_MinRef.Text) && CheckValue(txt_MinAng.Text))
            {
                txt_MinRef.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble(txt_MinRef.Text.Replace(".", currSeparator)));
                // After the form is filled, the shape's error text goes through SegnalaErrore
                // again.
                GWShapeInfo2Form(e);
                string err = pritenoGW1.Shape.Errori.ToString();
                SegnalaErrore(err);

                // e.Accept is set only when both checks pass.
                e.Accept = true;

                // The header label switches to the component's ParametricName for the selected
                // shape.
                lbl_ShapeName.Text = pritenoGW1.ParametricName;
            }
            }

        /// <summary>
        /// METODO: Azione in seguito alla modifica di una sagoma
        /// </summary>
        private void pritenoGW1_ShapeModify(object sender, GWEventArgs e)
        {
            // Fills the form from the event, then accepts the change and re-enables the grid and
            // the back button.
            GWShapeInfo2Form(e);
            e.Accept = true;

            dgv_ShapeParam.Enabled = true;              // Abilita la griglia
            tSb_BackShapes.Enabled = true;              // Abilita il pulsante torna alle sagome

            // Se ho sagoma parametrica ho l'optidir
            if (optimDir != null)
            {
                // In the insert case, Insert is enabled when there is no error text or trimming is
                // on, and both save buttons stay off.
                if ((e.GWShape.Errori.ToString().CompareTo("") == 0) || cb_TrimSag.Checked)
                    tSb_InsertShape.Enabled = true;
                else tSb_InsertShape.Enabled = false;
                // Le seguenti due si devono disabilitare in modalit modifica parametri
                // in quanto ho attivato la sagoma dalla mamoria gw
                tSb_SaveDat.Enabled = false;
                tSb_SavePrototype.Enabled = false;
                }
            else
            {
                // In the modify case, an error with trimming off disables both save buttons; any
                // other combination enables them.
                if ((e.GWShape.Errori.ToString().CompareTo("") != 0) && !cb_TrimSag.Checked)
                {
                    tSb_SaveDat.Enabled = false;
                    tSb_SavePrototype.Enabled = false;
                }
                else
                {
                    tSb_SaveDat.Enabled = true;
                    tSb_SavePrototype.Enabled = true;
                }

            }

            // Refreshes the category from the modified shape, then reapplies the G_ANG lock, plus
            // the W and H lock for "_BELDEVAN" categories.
            ShapeCateg = e.GWShape.NameOPS.ToString();          // categoria della sagoma per le caselle di sagoma.
            DisabCampi(false);                                  // abilita i campi di sagoma
            if (ShapeCateg.ToUpper().Contains("_BELDEVAN"))      // se file copiato e_botero abilita tutti campi
                DisabCampi(true);
            }

        /// <summary>
        /// METODO: Gestione eliminazione prototipo
        /// </summary>
        private void tSb_DeletePrototype_Click(object sender, EventArgs e)
        {
            // Controllo se esiste
            if (File.Exists(pritenoGW1.Shape.NameOPS.ToString()))
            {
                // Deletes the file named by NameOPS only if it exists and the user answers Yes to
                // message 1061. In either case it then returns to the shape manager through
                // tSb_BackShapes_Click.
                int IDen = 1061;
                if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IDen.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_YESNO, "") == DialogResult.Yes)
                {
                    File.Delete(pritenoGW1.Shape.NameOPS.ToString());
                }
            }
            tSb_BackShapes_Click(sender, e);
        }

        /// <summary>
        /// METODO: Evento che viene scatenato in seguito ad un cambio di modalità di visualizzazione
        /// </summary>
        private void pritenoGW1_ModViewChangedGW(object sender, GWView CurrView)
        {
            // Only the switch to GW_NORMAL is handled; other views change nothing in the form.
            if (CurrView == GWView.GW_NORMAL)
            {
                AbilitaOpzioni();
                // Without a pending recomputation, the trim, view mode and preview are reset and
                // the preview row is hidden. With one, the flag is simply cleared, so the trim
                // state survives this view change.
                if (!RifaConti)
                {
                    cb_TrimSag.Checked = false;
                    AbilitaVisionitrim(cb_TrimSag.Checked);

                    cb_TrimSag.Enabled = true;
                    cb_TrimSag.ForeColor = Color.Black;
                    pritenoGW1.ModeViewShape = 0;
                    rb_Normale.Checked = true;

                    NascondiPreview(true);
                    p_Preview.Visible = false;
                    }
                else
                {
                    RifaConti = false;
                    }

                // Moves focus to the grid so the parameters can be edited directly.
                dgv_ShapeParam.Focus();
                }
            }

        /// <summary>
        /// With true, the preview row shrinks to a tenth, the error row doubles and the grid row
        /// takes the rest. With false, the saved heights are restored.
        /// </summary>
        private void NascondiPreview(bool nascondi)
        {
            if (nascondi)
            {
                // Hiding first records the current heights, so false returns to the layout seen
                // just before the latest hide.
                AltezOrigPrew = tabLayoutDX.RowStyles[3].Height;
                AltezOrigDgv = tabLayoutDX.RowStyles[4].Height;
                AltezOrigErr = tabLayoutDX.RowStyles[5].Height;

                // Example with preview 300, grid 200 and errors 50: the error row becomes 100, the
                // preview 30, and the grid 200 + (300 - 30) - 100 = 370.
                tabLayoutDX.RowStyles[5].Height = (float)(AltezOrigErr * 2);
                tabLayoutDX.RowStyles[3].Height = (float)(AltezOrigPrew / 10);
                tabLayoutDX.RowStyles[4].Height = (float)(AltezOrigDgv + (AltezOrigPrew - (AltezOrigPrew / 10)) - (AltezOrigErr * 2));
            }
            else
            {
                tabLayoutDX.RowStyles[3].Height = AltezOrigPrew;
                tabLayoutDX.RowStyles[4].Height = AltezOrigDgv;
                tabLayoutDX.RowStyles[5].Height = AltezOrigErr;
            }
        }

        /// <summary>
        /// METODO: Imposta lo stato attivo per la zona delle opzioni
        /// </summary>
        private void AbilitaOpzioni()
        {
            // Entering the normal view locks the minimum trim and angle boxes, enables rotation,
            // unchecks the dimension lock with BloccaParametri back at 1, and switches trimming
            // off.
            txt_MinRef.Enabled = false;
            txt_MinAng.Enabled = false;

            tSb_Ruota.Enabled = true;
            cb_PrimDimLock.Enabled = true;
            cb_PrimDimLock.Checked = false;
            pritenoGW1.BloccaParametri = 1;
            pritenoGW1.AbilitaTrimSagoma = 0;
            // For "_BELDEVAN" categories, centring and the dimension lock stay disabled; otherwise
            // both are enabled, unchecked.
            if (!(ShapeCateg.ToUpper().Contains("_BELDEVAN")))  // se file copiato e_botero abilita tutti campi
            {
                btn_Centering.Enabled = true;
                cb_PrimDimLock.Enabled = true;
                cb_PrimDimLock.Checked = false;
            }
            else
            {
                btn_Centering.Enabled = false;
                cb_PrimDimLock.Enabled = false;
                cb_PrimDimLock.Checked = false;
            }
        }

        /// <summary>
        /// Enables or disables all four view-mode radio buttons together; callers pass the trim
        /// check box state or a fixed value.
        /// </summary>
        private void AbilitaVisionitrim(bool AbilOK)
        {
            rb_NormTrim.Enabled = AbilOK;
            rb_NormOutTrim.Enabled = AbilOK;
            rb_NormOut.Enabled = AbilOK;
            rb_Normale.Enabled = AbilOK;
        }

        #endregion

        #region Funzioni eventi di form
        /// <summary>
        /// METODO: Azione da compiere al load del form
        /// </summary>
        private void GWShapes_Load(object sender, EventArgs e)
        {
            // Runs before Shown: Insert and delete start disabled, the error list is cleared, the
            // view is normal and rotation is off.
            tS_ShapesProperties.Cursor = Cursors.Hand;
            tSb_InsertShape.Enabled = false;
            tSb_DeletePrototype.Enabled = false;
            // Its button handling depends on optimDir, which the constructors and mode methods
            // have already set.
            ResetVisErrori(false);
            pritenoGW1.ModeViewShape = 0;
            rb_Normale.Checked = true;
            pritenoGW1.Rotateshape = 0;
            lbl_DimXY.ForeColor = System.Drawing.Color.Black;
            }

        /// <summary>
        /// Clears the error list and sets the buttons for a state without errors. In the insert
        /// case Insert is enabled and saving disabled. In the modify case Insert is disabled and
        /// the save buttons follow riabilIconSave.
        /// </summary>
        private void ResetVisErrori(bool riabilIconSave)
        {
            lb_error.Items.Clear();
            // Se ho sagoma parametrica ho l'optidir
            if (optimDir != null)
            {
                // Remembers the Insert state before forcing it on.
                PulsAbilPrec = tSb_InsertShape.Enabled;
                tSb_InsertShape.Enabled = true;
                // Le seguenti due si devono disabilitare in modalit modifica parametri
                // in quanto ho attivato la sagoma dalla mamoria gw
                tSb_SaveDat.Enabled = false;
                tSb_SavePrototype.Enabled = false;
                }
            else
            {
                // Remembers the SaveDat state before the save buttons are forced.
                PulsAbilPrec = tSb_SaveDat.Enabled;
                tSb_InsertShape.Enabled = false;
                if (riabilIconSave)
                {
                    tSb_SaveDat.Enabled = true;
                    tSb_SavePrototype.Enabled = true;
                    }
                else
                {
                    tSb_SaveDat.Enabled = false;
                    tSb_SavePrototype.Enabled = false;
                    }
                }
            }


        /// <summary>
        ///  METODO: Gestisce tutte le azioni in seguito al caricamento del form
        /// </summary>
        private void GWShapes_Shown(object sender, EventArgs e)
        {
            // Reloads the default minimum trim on each showing, replacing whatever the text box
            // held.
            MinRifChiuso = MinRifAperto = _Global.PritenoRifiloDef.Replace(".", currSeparator);
            pritenoGW1.RifiloDef = Convert.ToDouble(MinRifChiuso);
            MinRifChiuso = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble(MinRifChiuso));
            txt_MinRef.Text = MinRifChiuso;                          //aggiorno i text messi a zero di default

            // Each showing starts with open cut, both on the radio button and in the component.
            rb_OpenCut.Checked = true;
            pritenoGW1.TaglioAperto = true;

            // Setting Checked to false raises CheckedChanged only if the box was checked.
            cb_TrimSag.Checked = false;
            AbilitaVisionitrim(cb_TrimSag.Checked);
            pritenoGW1.DelPrimOnBox = 1;                             //elimino le primitive sul box se la sagoma e troppo grande.
            // The trim value goes back to 1 mm in display units, and AutoTrimValue gets the
            // millimetre figure.
            txt_ShapeTrimValue.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble("1"));
            pritenoGW1.AutoTrimValue = Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_ShapeTrimValue.Text));

            pritenoGW1.AbilitaTrimSagoma = 0;

            pritenoGW1.ModeViewShape = 0;
            rb_Normale.Checked = true;

            // With no parametric name, trimming and the view buttons are off, the minimum trim and
            // angle boxes are editable, centring and the lock are off, and the undo list is
            // cleared.
            if (string.IsNullOrEmpty(pritenoGW1.NameParametrica))
            {
                AbilitaVisionitrim(false);

                cb_TrimSag.Enabled = false;
                txt_MinRef.Enabled = true;
                txt_MinAng.Enabled = true;
                cb_PrimDimLock.Enabled = false;
                cb_PrimDimLock.Checked = false;
                pritenoGW1.BloccaParametri = 1;
                btn_Centering.Enabled = false;
                cb_PrimDimLock.Enabled = false;

                ListIniziale.Clear();   //Pulisco la lista di backup
            }
            else
            {
                // With a parametric name, trimming and the view buttons are offered.
                AbilitaVisionitrim(true);
                cb_TrimSag.Enabled = true;
                // Controllo se è nomi alfanumerici
                if (UTILITY.IsNumeric(pritenoGW1.NameParametrica) == false)
                {
                    // A non-numeric parametric name keeps centring and the dimension lock off; a
                    // numeric one enables them, unchecked.
                    btn_Centering.Enabled = false;
                    cb_PrimDimLock.Enabled = false;
                    cb_PrimDimLock.Checked = false;
                }
                else
                {
                    // Sblocco solo se ho nominativo primitive
                    btn_Centering.Enabled = true;
                    cb_PrimDimLock.Enabled = true;
                    cb_PrimDimLock.Checked = false;
                }
            }

            // Rotation starts off, with the dimension label in black.
            pritenoGW1.Rotateshape = 0;
            lbl_DimXY.ForeColor = System.Drawing.Color.Black;
            // Undo stays disabled until the first finished cell edit.
            tSb_Undo.Enabled = false;

            // Verifico se ci sono sagome presenti nella libreria
            if (pritenoGW1.ShowShapes() <= 0)
                {
                // ShowShapes returning zero or less shows message 1032, disables Insert, clears
                // the name and calls Close. Close does not leave this method, so the lines after
                // this block still run on the closing form.
                int IdMessaggio = 1032;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);

                tSb_InsertShape.Enabled = false;
                SvuotanomeParametrica();
                this.Close();
                }
            // Pone il pulsante insert nello stato corretto per evitare
            // un inserimento successivo alla chiusura
            if (string.IsNullOrEmpty(pritenoGW1.NameParametrica))
                tSb_InsertShape.Enabled = false;
            else
                tSb_InsertShape.Enabled = true;

            // Both save buttons, back and rotate start disabled; a later selection or modify event
            // enables them.
            tSb_SaveDat.Enabled = false;
            tSb_SavePrototype.Enabled = false;
            RifaConti = false;
            tSb_BackShapes.Enabled = false;
            tSb_Ruota.Enabled = false;
            tSb_SaveDat.Enabled = false;
            tSb_SavePrototype.Enabled = false;

            // Aggiorna la checkkbox per l'anteprima.
            DrawBoxChk.Checked = (pritenoPreview1.DrawBox == 1 ? true : false);
            // The check boxes are set from the preview's current flags. A change of Checked raises
            // the matching handler, which writes the same value back and repaints the preview.
            DrawFillChk.Checked = (pritenoPreview1.DrawFill == 1 ? true : false);
            DrawQuoteChk.Checked = (pritenoPreview1.DrawQuote == 1 ? true : false);
            DrawQuoteValueChk.Checked = (pritenoPreview1.DrawQuoteValue == 1 ? true : false);
            DrawQuoteSmallChk.Checked = (pritenoPreview1.DrawQuoteSmall == 1 ? true : false);
            DrawQuoteNoTextChk.Checked = (pritenoPreview1.DrawQuoteNoText == 1 ? true : false);
            DrawQuoteBoxChk.Checked = (pritenoPreview1.DrawQuoteBox == 1 ? true : false);

            // The preview row is shown at its saved height.
            NascondiPreview(false);
            p_Preview.Visible = true;

            //Pone il fuoco nella cella del primo parametro
            txt_MinRef.Focus();
            }

        /// <summary>
        /// METODO: Gestisce tutte le azioni in caso di chiusura del form
        /// </summary>
        private void GWShapes_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //Reset di tutti i parametri
            pritenoGW1.AbilitaTrimSagoma = 0;
            // Puts pritenoGW1 back to its defaults (no trim, parameter lock on, open cut, normal
            // view, no rotation, empty parametric name) and closes the shape manager, whichever
            // way the form is closed.
            pritenoGW1.DelPrimOnBox = 1;    //elimino le primitive sul box se la sagoma e troppo grande.
            pritenoGW1.BloccaParametri = 1;
            pritenoGW1.TaglioAperto = true;
            pritenoGW1.ModeViewShape = 0;
            pritenoGW1.Rotateshape = 0;
            pritenoGW1.NameParametrica = "";
            pritenoGW1.CloseShapeManager();
            }
        #endregion


        #region Funzioni pulsantiera Sagome

        /// <summary>
        /// METODO: Gestisce l'azione in seguito alla pressione del pulsante salva dat
        /// </summary>
        private void tSb_SaveDat_Click(object sender, EventArgs e)
        {
            // Saves the current shape as a DAT file in the "pathDat" folder. It requires a valid
            // trim value and, with trimming on, a recomputation that does not report an empty
            // shape.
            int IdMessaggio;

            // Demo versions get message 1106 and nothing is saved.
            if (!_Global.VersioneDemo)
            {
                // An invalid trim value stops the save; CheckTrimValue has already shown a message
                // and focused the box.
                if (!CheckTrimValue())
                    return;

                InputDialogZALREVIA input = new InputDialogZALREVIA(language);
                input.SetLungInput(_Global.LungNomeFile);       // Imposta la lunghezza massima caratteri di inputbox
                bool salva = true;

                if (cb_TrimSag.Checked)
                {
                    // UPDATETRIM recomputes the trimmed shape. An empty-shape error text is listed
                    // by SegnalaErrore, which returns true for it, so the save stops.
                    pritenoGW1.Apply("", "UPDATETRIM");
                    string errorString = pritenoGW1.Shape.Errori.ToString();

                    if (errorString.Trim().ToUpper().Contains("LA SAGOMA RISULTA VUOTA"))
                        if (SegnalaErrore(errorString)) return;
                }

                // With trimming on, the name dialog also shows warning 1154.
                if (cb_TrimSag.Checked)
                {
                    IdMessaggio = 1154;
                    input.SetWarning(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), true);
                }

                // Cancelling the name dialog takes the else branch, which switches trimming off.
                if (input.ShowDialog() == DialogResult.OK)
                {
                    // The folder is element 0 of "pathDat" followed by a backslash.
                    string path = (string)((ArrayList)CFGParameters["pathDat"])[0] + "\\";
                    // The save goes ahead only when CheckCarNoOK returns false for the typed name.
                    if (!_Global.CheckCarNoOK(input.fileName))
                    {
                        // ".DAT" is appended here, so the name typed in the dialog has no
                        // extension.
                        string nomeDAT = (input.fileName + ".DAT");
                        string percorso = path + nomeDAT;

                        // Check dell'esistenza della sagoma
                        IdMessaggio = 1036;
                        // An existing file is overwritten only after Yes to message 1036; a new
                        // name is saved at once.
                        if (File.Exists(percorso) && MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_YESNO, _Global.CurrentLanguage) != DialogResult.Yes)
                            salva = false;

                        if (salva)
                            saveDAT(path, nomeDAT);
                        }
                    }
                else
                    {
                    // Cancelling switches trimming off and returns to the normal view.
                    cb_TrimSag.Checked = false;
                    AbilitaVisionitrim(cb_TrimSag.Checked);

                    cb_TrimSag.ForeColor = Color.Black;
                    pritenoGW1.ModeViewShape = 0;
                    rb_Normale.Checked = true;
                    }

                // Setta l'etichetta in base al tipo di unit di misura impostata
                lbl_DimXY.ForeColor = Color.Black;
                // Refreshes the box label in the current unit, since saving may have changed the
                // active box.
                lbl_DimXY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.xDimBoxAttivo) + " x " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.yDimBoxAttivo) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))));
                }
            else
            {
                // Demo versions cannot save.
                IdMessaggio = 1106;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_ERROR, _Global.CurrentLanguage);
                }
            }

        /// <summary>
        /// Lists a known error text and returns true when one was found. For example, a text
        /// containing "Trim impossibile!" adds message 2101 with a timestamp. Unknown texts add
        /// nothing and return false.
        /// </summary>
        private bool SegnalaErrore(string err)
        {
            bool chka = false;
            int IdMessaggio;

            // The checks run in this order on the trimmed, upper-cased text and stop at the first
            // match, so a text containing two known phrases is listed once, with the first
            // phrase's message.
            if (err.Trim().ToUpper().Contains("TRIM IMPOSSIBILE!"))
            {
                IdMessaggio = 2101;
                lb_error.Items.Insert(0, DateTime.Now.ToString() + " :  " + _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                chka = true;
            }
            else
                if (err.Trim().ToUpper().Contains("LA SAGOMA RISULTA VUOTA"))
                {
                    IdMessaggio = 2100;
                    lb_error.Items.Insert(0, DateTime.Now.ToString() + " :  " + _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                    chka = true;
                }
                else
                    if (err.Trim().ToUpper().Contains("SAGOMA TROPPO GRANDE"))
                    {
                        IdMessaggio = 1051;
                        lb_error.Items.Insert(0, DateTime.Now.ToString() + " :  " + _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                        chka = true;
                    }
                    else
                        if (err.Trim().ToUpper().Contains("LA SAGOMA ESCE DAL BOX"))
                        {
                            IdMessaggio = 1097;
                            lb_error.Items.Insert(0, DateTime.Now.ToString() + " :  " + _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                            chka = true;
                        }

            //Pulsanti abilitati pulsanti salvataggi
            if (chka && !cb_TrimSag.Checked)
            {
                // When a known error is found and trimming is off, Insert and both save buttons
                // are disabled; with trimming on they keep their state.
                tSb_InsertShape.Enabled = false;
                tSb_SaveDat.Enabled = false;
                tSb_SavePrototype.Enabled = false;
                }

            // tSb_SaveDat_Click stops on true.
            return chka;
        }

        /// <summary>
        /// METODO: Cosa fare in seguito alla fine dell'editing di una cella di un parametro di una sagoma
        /// </summary>
        private void dgv_ShapeParam_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Checks a finished cell edit and applies it. A value is refused if it is negative
            // outside "_BELDEVAN" shapes, negative for R to R4 inside them, or below the minimum
            // for Rx1, Rx2, Ry1 and Ry2; a refused cell gets back the value saved at
            // CellBeginEdit. An accepted value is sent to pritenoGW1 through modifyShapeParams,
            // and the grid is rebuilt from ArgsApp. Any exception ends in the catch block, which
            // restores or cleans the cell.
            try
            {
                bool chk = true;
                Param temp = new Param();
                int IdMessaggio;

                // Converto la stringa da frazioni al punto se è impostato così
                string valore;
                // For a TIPO_VIS other than 0, names without J or N are rewritten and converted to
                // millimetres; in every other case the cell text is used as typed.
                if  (Convert.ToInt32(((ArrayList)CFGParameters["TIPO_VIS"])[0]) != 0)
                {
                    if (!(dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim().ToUpper().Contains("J") || 
                        dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim().ToUpper().Contains("N")))
                    {
                        // ModStrPollFraz rewrites the text and the result is put back into the
                        // cell before conversion, so the cell shows the rewritten form.
                        valore = dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value.ToString();
                        valore = _Global.ModStrPollFraz(valore);
                        dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value = valore;

                        // From here on, valore is in millimetres for these names.
                        valore = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), valore);
                        }
                    else valore = dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                else valore = dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value.ToString();

                // Prima di andare a modificare la sagoma controlla se non ho lasciato il campo vuoto o sia negativo
                if ((ShapeCateg.ToUpper().Contains("_BELDEVAN") || Convert.ToDouble(valore.Replace(".", currSeparator)) >= 0) && UTILITY.IsNumeric(valore))
                {
                    // Beldevan shapes accept negative values in general, but not for the radius
                    // parameters R to R4. For those, the value saved when editing began is
                    // restored.
                    if (ShapeCateg.ToUpper().Contains("_BELDEVAN") &&
                        (dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim() == "R" ||
                         dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim() == "R1" ||
                         dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim() == "R2" ||
                         dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim() == "R3" ||
                         dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim() == "R4") && Convert.ToDouble(valore.Replace(".", currSeparator)) < 0)
                    {
                        // Puts back the number saved by CellBeginEdit and shows message 1002.
                        dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value = value;

                        IdMessaggio = 1002;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_OK, _Global.CurrentLanguage);
                    }
                    else
                    {
                        // Rx1, Rx2, Ry1 and Ry2 may not go below the minimum unless
                        // RifiloAzzerabile allows a zero; every other name skips this check.
                        if (dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim() == "Rx1" ||
                            dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim() == "Rx2" ||
                            dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim() == "Ry1" ||
                            dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim() == "Ry2")
                        {
                            // Il controllo sul valore minimo si fa solo se il rifilo non è azzerabile
                            if (!RifiloAzzerabile(dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString().Trim(), valore))
                            {
                                // With trimming on, the minimum is the larger of the trim value
                                // and the minimum trim; with trimming off, it is the minimum trim
                                // alone. With trim 1 and minimum trim 5, entering 3 is refused in
                                // both cases, and 0 is refused unless RifiloAzzerabile allows it.
                                double val1 = Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_ShapeTrimValue.Text));
                                double val2 = Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_MinRef.Text));

                                double valmax = (val1 > val2) ? val1 : val2;

                                if ((cb_TrimSag.Checked && Convert.ToDouble(valore.Replace(".", currSeparator)) < valmax) ||
                                    (!cb_TrimSag.Checked && Convert.ToDouble(valore.Replace(".", currSeparator)) < Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_MinRef.Text))))
                                {
                                    IdMessaggio = 1003;
                                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);

                                    // The refused cell gets the saved value back through ConvDaMM,
                                    // and chk stops the shape update.
                                    dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), value);
                                    chk = false;
                                }
                            }
                        }
                        else chk = true;

                        if (chk)
                        {
                            // The point is replaced with the current culture's separator,
                            // before the values are passed to the shape.
                            string tempStr = dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value.ToString().Replace(".", currSeparator);
                            dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value = tempStr;

                            // Rendo effettive le modifiche all'istanza
                            modifyShapeParams();

                            //Rivisualizza la sagoma per fare i controlli
                            ArrayList data = new ArrayList();
                            // The grid is rebuilt from ArgsApp, the event arguments saved at the
                            // last selection or modify event, not from pritenoGW1.Shape.
                            foreach (Param t in pritenoGW1.ArgsApp.GWShape.Params)
                            {
                                // Same conversion rules as GWShapeInfo2Form: the display unit for
                                // most names, whole numbers for J and N names.
                                if (!(t.NameParam.Trim().ToUpper().Contains("J") || t.NameParam.Trim().ToUpper().Contains("N")))
                                    temp.ValueParam = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble(t.ValueParam));
                                else
                                    temp.ValueParam = Math.Round(UTILITY.ConvertiInDouble(t.ValueParam), 0).ToString();
                                temp.NameParam = t.NameParam;
                                data.Add(temp);
                                }

                            // Data passato a griglia
                            dgv_ShapeParam.DataSource = new ArrayList(data);
                            }
                    }
                }
                else
                {
                    dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value = value;

                    IdMessaggio = 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_OK, _Global.CurrentLanguage);
                }

                // Keeps the cursor in the edited column of the current row after the data source
                // was replaced.
                dgv_ShapeParam.CurrentCell = dgv_ShapeParam[e.ColumnIndex, dgv_ShapeParam.CurrentRow.Index];

                // Cells are new after rebinding, so the G_ANG lock, and the W and H lock for
                // "_BELDEVAN" categories, are applied again.
                DisabCampi(false);                                  // abilita i campi di sagoma
                if (ShapeCateg.ToUpper().Contains("_BELDEVAN"))      // se file copiato e_botero abilita tutti campi
                    DisabCampi(true);

                // Any completed edit, whether accepted or refused, enables undo.
                tSb_Undo.Enabled = true;                            // Abilita il pulsante di redo
                }
            catch
            {
                // For TIPO_VIS 0 the saved value goes back. For any other unit except 2, only
                // double quotes left in the cell are stripped. For unit 2 the cell is left as
                // typed.
                if  (Convert.ToInt32(((ArrayList)CFGParameters["TIPO_VIS"])[0]) == 0)
                    dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value = value;
                else
                {
                    if (Convert.ToInt32(((ArrayList)CFGParameters["TIPO_VIS"])[0]) != 2)
                    {
                        if (dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value.ToString().Contains("\""))
                            dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value = dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value.ToString().Replace("\"", "");
                        }
                    }
                }
            }

        /// <summary>
        /// La funzione serve per vedere se il rifilo è azzerabile (che non cagi)
        /// </summary>
        private bool RifiloAzzerabile(string NomeRif, string ValRif)
        {
            // Returns true only when the value is exactly the string "0" and the StatoRifili bit
            // for that name is clear: 1 for Rx1, 4 for Rx2, 2 for Ry1 and 8 for any other name.
            // Example: with StatoRifili 5, "0" for Rx2 gives 5 & 4 = 4, so false, while "0" for
            // Ry1 gives 5 & 2 = 0, so true.
            bool settato = true;
            int stato = pritenoGW1.StatoRifili();

            // Any text other than "0", including "0.0", returns false at once.
            if (ValRif != "0")
                settato = false;
            else
            {
                // A state of 0 leaves settato true, so every trim may be zeroed.
                if (stato != 0)
            {
                if (NomeRif == "Rx1")
                {
				        if ((stato & 1) != 0)
					        settato = false;
                    }
                else
                {
				        if (NomeRif == "Rx2")
                    {
					        if ((stato & 4) != 0)
						        settato = false;
                        }
                    else
                    {
					        if (NomeRif == "Ry1")
                        {
						        if ((stato & 2) != 0)
							        settato = false;
                            }
                        else
                        {
						        if ((stato & 8) != 0)
							        settato = false;
                            }
                        }
                    }
                }
                }

            return settato;
            }

        /// <summary>
        /// Abilita o disabilia i campi
        /// </summary>
        private void DisabCampi(bool SagAperte)
        {
            // With true, the value cells of the W and H rows become read-only; with false, the
            // value cell of the G_ANG row does. Neither branch makes a cell editable again.
            if (SagAperte)
            {
                foreach (DataGridViewRow row in dgv_ShapeParam.Rows)        // Il rifilo Ex 1 o Ey 1 e 2 vanno abilitati
                {
                    // Both Cells[0] and Cells[1] are tested because cell indexes follow the column
                    // collection order, not the DisplayIndex that shows NameParam first. Whichever
                    // cell holds the name, the other one is locked.
                    if ((row.Cells[0].Value.ToString().Trim().ToUpper() == "W") || (row.Cells[0].Value.ToString().Trim().ToUpper() == "H"))
                        row.Cells[1].ReadOnly = true;
                    else
                    {
                        if ((row.Cells[1].Value.ToString().Trim().ToUpper() == "W") || (row.Cells[1].Value.ToString().Trim().ToUpper() == "H"))
                        {
                            row.Cells[0].ReadOnly = true;
                        }
                    }
                }
                }
            else
            {
                foreach (DataGridViewRow row in dgv_ShapeParam.Rows)       //(g_Ang)=0 viene bloccato a given value
                {
                    // G_ANG is matched after trimming and upper-casing, so "g_ang" is locked as
                    // well.
                    if (row.Cells[0].Value.ToString().Trim().ToUpper() == "G_ANG")
                        row.Cells[1].ReadOnly = true;
                    else
                    {
                        if (row.Cells[1].Value.ToString().Trim().ToUpper() == "G_ANG")
                        {
                            row.Cells[0].ReadOnly = true;
                        }
                    }
                }
                }

            }

        //Serve per ricevere quello che è in editin, altrimenti non prende niente.
        private void dgv_ShapeParam_SelectionChanged(object sender, EventArgs e)
        {
            // Calls Apply with the current row's parameter name and an empty value whenever the
            // selection moves; the null checks skip the call while there is no row or no name.
            if (dgv_ShapeParam.CurrentRow != null && dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value != null)
                pritenoGW1.Apply(dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString(), "");
        }

        /// <summary>
        /// METODO: Gestisce il pulsante che indica un cambiamento di riga nella griglia
        /// </summary>
        private void dgv_ShapeParam_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Same Apply call when a row is entered.
            if (dgv_ShapeParam.CurrentRow != null)
                pritenoGW1.Apply(dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString(), "");
        }

        /// <summary>
        /// Serve per formattare la cella in base alle Unit di misura in questione
        /// </summary>
        private void dgv_ShapeParam_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Saves the cell's current number before editing so that CellEndEdit can restore it:
            // through ConvInMM when TIPO_VIS is not 0, as a plain number otherwise.
            if (Convert.ToInt32(((ArrayList)CFGParameters["TIPO_VIS"])[0]) != 0)
                value = Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value.ToString()));
            else
                value = Convert.ToDouble(dgv_ShapeParam[e.ColumnIndex, e.RowIndex].Value);
        }

        /// <summary>
        /// METODO: Gestione salva come prototipo
        /// </summary>
        private void tSb_SavePrototype_Click(object sender, EventArgs e)
        {
            // Demo versions get message 1106. Otherwise a valid trim value and a name that
            // CheckCarNoOK accepts lead to SavePrototype under that name.
            if (!_Global.VersioneDemo)
            {
                if (!CheckTrimValue())
                    return;
                InputDialogZALREVIA input = new InputDialogZALREVIA(language);
                input.SetLungInput(_Global.LungNomeFile);       // Imposta la lunghezza massima caratteri di inputbox

                if (input.ShowDialog() == DialogResult.OK)
                {
                    // The name is read from the dialog's txt_Name control.
                    if (!_Global.CheckCarNoOK(((Control)input).Controls["txt_Name"].Text))
                    {
                        pritenoGW1.ShapeName = ((Control)input).Controls["txt_Name"].Text;
                        // ShapeName is set first, because SavePrototype takes no arguments.
                        pritenoGW1.SavePrototype();
                    }
                }
            }
            else
            {
                int IdMessaggio = 1106;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_ERROR, _Global.CurrentLanguage);
            }
        }

        /// <summary>
        /// METODO: Gestisce il pulsante inserimento sagoma nel set
        /// </summary>
        private void tSb_InsertShape_Click(object sender, EventArgs e)
        {
            // Inserts the edited shape into the set. It checks the trim value and, with trimming
            // on, runs UPDATESHAPE and stops on a trim or empty-shape error. It then asks for a
            // name, saves the DAT file (after confirming an overwrite), records nomeSagomaIns and
            // closes with DialogResult.Yes.
            string path, nomeDAT;
            int IdMessaggio;
            InputDialogZALREVIA input;

            // An invalid trim value cancels the insertion before anything is recomputed.
            if (!CheckTrimValue())
                return;

            if (cb_TrimSag.Checked)
            {
                // RifaConti is set before UPDATESHAPE, so a following view change or selection
                // keeps the trim settings.
                RifaConti = true;
                pritenoGW1.Apply("", "UPDATESHAPE");
                string errorString = pritenoGW1.Shape.Errori.ToString();

                // Either error shows message 1106 and then the component's own text, and nothing
                // is saved.
                if (errorString.Trim().ToUpper().Contains("TRIM IMPOSSIBILE!"))
                    {
                    IdMessaggio = 1106;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_ERROR, _Global.CurrentLanguage);
                    MessageBoxZALREVIA.Show(errorString, MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);
                    return;
                    }
                else
                    if (errorString.Trim().ToUpper().Contains("LA SAGOMA RISULTA VUOTA"))
                    {
                    IdMessaggio = 1106;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_ERROR, _Global.CurrentLanguage);
                    MessageBoxZALREVIA.Show(errorString, MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);
                    return;
                    }
                }

            // A fresh name dialog is built for each insertion.
            input = new InputDialogZALREVIA(language);
            input.SetLungInput(_Global.LungNomeFile);       // Imposta la lunghezza massima caratteri di inputbox

            if (cb_TrimSag.Checked)
            {
                // With trimming on, the dialog also shows warning 1154.
                IdMessaggio = 1154;
                input.SetWarning(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), true);
            }

            if (input.ShowDialog() == DialogResult.OK)
            {
                // Names that CheckCarNoOK rejects end the click without saving or closing.
                if (!_Global.CheckCarNoOK(input.fileName))
                {
                    path = (string)((ArrayList)CFGParameters["pathDat"])[0] + "\\";
                    nomeDAT = (((Control)input).Controls["txt_Name"].Text + ".DAT");
                    string percorso = path + nomeDAT;

                    // Check dell'esistenza della sagoma
                    if (File.Exists(percorso))
                    {
                        IdMessaggio = 1036;
                        // Yes overwrites the file and records the saved name; No keeps the file,
                        // sets nomeSagomaIns to null, and still closes.
                        if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
                        {
                            // Salva la sagoma
                            saveDAT((string)((ArrayList)CFGParameters["pathDat"])[0] + "\\", ((Control)input).Controls["txt_Name"].Text);
                            nomeSagomaIns = pritenoGW1.ShapeName;
                            }
                        else
                        {
                            // Deve uscire senza salvare
                            nomeSagomaIns = null;
                            }
                        }
                    else
                    {
                        // A new file is saved directly and its name recorded.
                        saveDAT((string)((ArrayList)CFGParameters["pathDat"])[0] + "\\", ((Control)input).Controls["txt_Name"].Text);
                        nomeSagomaIns = pritenoGW1.ShapeName;
                        }

                    // Both outcomes close with DialogResult.Yes; they differ only in
                    // nomeSagomaIns.
                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                    }
                }
            }

        /// <summary>
        /// METODO: Gestione del pulsante torna alle sagome
        /// </summary>
        private void tSb_BackShapes_Click(object sender, EventArgs e)
        {
            // Leaves the editor for the shape manager, which is possible only without a parametric
            // name. The grid, back, save and rotate buttons are disabled, the trim, lock and view
            // settings are reset, open cut is restored, and ManageShapes is called. With a
            // parametric name, message 1106 is shown instead. In both cases the preview returns,
            // and any exception text is shown in a message box.
            try
            {
                int IdMessaggio;

                if (string.IsNullOrEmpty(pritenoGW1.NameParametrica))
                {
                    dgv_ShapeParam.Enabled = false;                         // Disabilita la griglia
                    tSb_BackShapes.Enabled = false;                         // Disabilita il pulsante torna alle sagome
                    tSb_SaveDat.Enabled = false;
                    tSb_SavePrototype.Enabled = false;

                    // Imposta i pulsanti Insert abilitato qualora ci siano gli argomenti passati
                    // anche se in procedura di inserimento nuova sagoma
                    if (optimDir != "")
                        tSb_InsertShape.Enabled = false;

                    // The minimum trim and angle boxes become editable again; their Leave handlers
                    // rerun ShowShapes when the values change.
                    txt_MinRef.Enabled = true;
                    txt_MinAng.Enabled = true;
                    tSb_Ruota.Enabled = false;
                    lbl_DimXY.ForeColor = System.Drawing.Color.Black;
                    lbl_DimXY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.xDimBoxAttivo) + " x " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.yDimBoxAttivo) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))));

                    // The dimension lock is unchecked and disabled, with BloccaParametri back at
                    // 1.
                    cb_PrimDimLock.Enabled = false;
                    cb_PrimDimLock.Checked = false;
                    pritenoGW1.BloccaParametri = 1;
                    btn_Centering.Enabled = false;
                    cb_PrimDimLock.Enabled = false;
                    ResetVisErrori(false);

                    // The trim value goes back to 1 mm in display units, and AutoTrimValue to the
                    // matching millimetres.
                    txt_ShapeTrimValue.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble("1"));
                    pritenoGW1.AutoTrimValue = Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_ShapeTrimValue.Text));

                    pritenoGW1.AbilitaTrimSagoma = 0;

                    pritenoGW1.ModeViewShape = 0;
                    rb_Normale.Checked = true;
                    AbilitaVisionitrim(true);

                    //Sicuro che la sagoma è aperta
                    rb_OpenCut.Checked = true;
                    // The component is set to open cut along with the radio button.
                    pritenoGW1.TaglioAperto = true;

                    // Clears any pending recomputation and marks the next trim check box change,
                    // which then skips setting RifaConti.
                    RifaConti = false;
                    UndoPremuto = true;
                    tSb_Undo.Enabled = false;

                    // Hands control back to the component's shape manager.
                    pritenoGW1.ManageShapes();                   // Torna al gestore
                    }
                else
                {
                    // With a parametric name, leaving is refused with message 1106.
                    IdMessaggio = 1106;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_ERROR, _Global.CurrentLanguage);
                    }

                // The preview row returns to its saved height on both branches.
                NascondiPreview(false);
                p_Preview.Visible = true;
                }
            catch (Exception ex) { MessageBoxZALREVIA.Show(ex.ToString(), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage); }
            }

        /// <summary>
        /// METODO: Gestisce il pulsante chiudi e cancella un associato ad una sagoma
        /// </summary>
        private void tsb_Close_Click(object sender, EventArgs e)
        {
            // Disables Insert and resets the minimum trim and angle texts before closing; any
            // exception is swallowed.
            try
            {
                tSb_InsertShape.Enabled = false;
                txt_MinRef.Enabled = true;
                txt_MinRef.Text = "0.0";
                txt_MinAng.Enabled = true;
                txt_MinAng.Text = "0";
                this.Close();
                }
            catch { }
            }

        #endregion

        /// <summary>
        /// Metodo personalizzato per gestire la modifica delle sagome
        /// </summary>
        private void modifyShapeParams()
        {
            // Pushes the grid back into the shape. Every grid value is converted to millimetres (J
            // and N names are rounded instead), the list replaces pritenoGW1.Shape.Params, the
            // current row's name and value are applied, and the resulting error text sets the
            // error list and the buttons.
            Param temp = new Param();

            // Nothing happens without a shape; a shape with an empty NameSAG is named OPTYTMP
            // before its parameters are replaced.
            if (pritenoGW1.Shape != null)
            {
                // Setta il nome della sagoma
                if (pritenoGW1.Shape.NameSAG.ToString() == "")
                    pritenoGW1.Shape.NameSAG = new StringBuilder("OPTYTMP");

                // Si ricarica la arraylist
                ArrayList data = new ArrayList();

                // The data source is read as an ArrayList of Param, which is how GWShapeInfo2Form
                // and tSb_Undo_Click bind it.
                foreach (Param t in ((ArrayList)dgv_ShapeParam.DataSource))
                {
                    if (!(t.NameParam.Trim().ToUpper().Contains("J") || t.NameParam.Trim().ToUpper().Contains("N")))
                        temp.ValueParam = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), t.ValueParam);
                    else
                        temp.ValueParam = Math.Round(UTILITY.ConvertiInDouble(t.ValueParam), 0).ToString();
                    temp.NameParam = t.NameParam;
                    data.Add(temp);
                    }

                //Effettua il cambio parametro
                pritenoGW1.Shape.Params = new ArrayList(data);

                if (dgv_ShapeParam.CurrentRow != null)
                {
                    pritenoGW1.TaglioAperto = CutType; // Manteniamo la modalità corrente!
                    // Apply receives the current row's name and its value in millimetres.
                    pritenoGW1.Apply(dgv_ShapeParam.CurrentRow.Cells["NameParam"].Value.ToString(), UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), dgv_ShapeParam.CurrentRow.Cells["ValueParam"].Value.ToString()));
                }

                // Segnala l'errore in presenza di uno shape GW
                string err = pritenoGW1.Shape.Errori.ToString();
                int IdMessaggio;

                // Exact matches only, unlike the contains tests in SegnalaErrore. An empty text
                // clears the list and enables saving through ResetVisErrori(true).
                switch (err)
                {
                    case "":            // Nessun errore
                        ResetVisErrori(true);
                        break;
                    // Both box texts map to message 1097; with trimming off, any listed error also
                    // disables Insert and both save buttons.
                    case "Attenzione Sagoma esce dal box!":
                        // Pulsanti alimentazione file
                        if (!cb_TrimSag.Checked)
                        {
                            tSb_InsertShape.Enabled = false;
                            tSb_SaveDat.Enabled = false;
                            tSb_SavePrototype.Enabled = false;
                            }

                        IdMessaggio = 1097;                 // Verifica se uscita box
                        lb_error.Items.Insert(0, DateTime.Now.ToString() + " :  " + _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                        break;
                    // An open shape lists message 1127.
                    case "La sagoma è aperta!":
                        // Pulsanti alimentazione file
                        if (!cb_TrimSag.Checked)
                        {
                            tSb_InsertShape.Enabled = false;
                            tSb_SaveDat.Enabled = false;
                            tSb_SavePrototype.Enabled = false;
                            }

                        IdMessaggio = 1127;                 // Manda il messaggio lb_errore Sagoma aperta
                        lb_error.Items.Insert(0, DateTime.Now.ToString() + " :  " + _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                        break;
                    case "La sagoma esce dal box!!!":
                        // Pulsanti alimentazione file
                        if (!cb_TrimSag.Checked)
                        {
                            tSb_InsertShape.Enabled = false;
                            tSb_SaveDat.Enabled = false;
                            tSb_SavePrototype.Enabled = false;
                            }

                        IdMessaggio = 1097;                 // Viene mandato a lb_errori il messaggio Uscita dal box
                        lb_error.Items.Insert(0, DateTime.Now.ToString() + " :  " + _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                        break;
                    // An unknown text adds two lines: message 1052, then the raw text prefixed
                    // with PRITENO. Both are inserted at index 0, so the raw text ends up above.
                    default:
                        IdMessaggio = 1052;
                        lb_error.Items.Insert(0, DateTime.Now.ToString() + " :  " + _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));
                        lb_error.Items.Insert(0, DateTime.Now.ToString() + " :  PRITENO: " + pritenoGW1.Shape.Errori.ToString());

                        // Pulsanti alimentazione file
                        if (!cb_TrimSag.Checked)
                        {
                            tSb_InsertShape.Enabled = false;
                            tSb_SaveDat.Enabled = false;
                            tSb_SavePrototype.Enabled = false;
                            }

                        break;
                    }
                }
            }

        /// <summary>
        /// Salva la sagoma in formato DAT nella cartella stabilita
        /// </summary>
        private void saveDAT(string shapeFolder, string shapeName)
        {
            // Points pritenoGW1 at the target folder and name, refreshes AutoTrimValue from the
            // trim box, then calls Save(1) with trimming on and Save(0) otherwise.
            pritenoGW1.ShapeFolder = shapeFolder;
            pritenoGW1.ShapeName = shapeName;

            // AutoTrimValue is read again from the box so the saved trim matches what is shown.
            pritenoGW1.AutoTrimValue = Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), txt_ShapeTrimValue.Text));
            if (cb_TrimSag.Checked)
                pritenoGW1.Save(1);          //Salva sagoma con trim sagoma
            else pritenoGW1.Save(0);         //Salva sagoma normale
            }

        /// <summary>
        /// Gestisce le scritte restituite da PRITENO dll (messaggi/opzioni/etichette/eventuali errori)
        /// </summary>
        private bool pritenoMSG1_OnTranslate(object sender, MSGTranslateArgs e)
        {
            // Section "ERROR" gets text 1084. Section "Messaggi" gets the text found from the
            // tag's position in _Global.MSG_PRITENO, or a fixed English notice naming section and
            // tag when the tag is not listed. Any other section keeps e.Mes unchanged.
            string section = "", tag = "";
            int id = 0;
            // Messages are translated only when KEY_PRITENO is set; otherwise e.Mes is left as the
            // component supplied it.
            if (_Global.KEY_PRITENO == true)
            {
                section = e.Section;
                tag = e.Tag;
                id = e.Id;

                if (e.Section == "ERROR")
                {
                    // Setta un errore generico di sistema
                    int IdMessaggio = 1084;
                    e.Mes = _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    }
                else
                {
                    if (e.Section == "Messaggi")
                    {
                        // Controllo se effettivamente il messaggio proviene da priteno
                        bool trovato = false;
                        // Counts the entries passed before the tag is found; this count becomes
                        // the offset added to 2000.
                        int sx = 0;

                        // The message id is 2000 plus the tag's position in MSG_PRITENO. Reordering
                        // that list therefore changes which translated text appears. For example,
                        // the tag at index 3 maps to id 2003.
                        foreach (string ss in _Global.MSG_PRITENO)
                        {
                            if (e.Tag == ss)
                            {
                                trovato = true;
                                break;
                                }

                            sx += 1;
                            }

                        if (trovato == true)
                        {
                            // Prima check sui messaggi
                            int IdMessaggio = 2000 + sx;
                            // The translated text replaces e.Mes for the component to display.
                            e.Mes = _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                            }
                        else
                        {
                            // Seconda check sui messaggi
                            e.Mes = "Message not in the Database: Sec. " + e.Section + " - Tag " + e.Tag;
                            }
                        }
                    }
                }

            // Returns false on every path, with any translation left in e.Mes.
            return false;
            }

        /// <summary>
        /// Gestisce l'evento del cambio del click del radiobutton rb_NormalCut (apertura/chiusura sagoma)
        /// </summary>
        private void rb_CutType_Click(object sender, EventArgs e)
        {
            // Both radio buttons share this handler: the normal-cut button gives CutType false,
            // anything else gives true, and the component follows.
            if (rb_NormalCut.Checked)
            {
                CutType = false;
                pritenoGW1.TaglioAperto = CutType;
                }
            else
            {
                CutType = true;
                pritenoGW1.TaglioAperto = CutType;
                }
            }

        /// <summary>
        /// Gestione tastiera:
        ///    Ctrl+Shift+F2 cattura e salva la videata corrente,
        ///    Esc chiude il form, Invio passa al campo dell'angolo.
        /// </summary>
        private void GWShapes_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F2 saves a screen capture through _Global. Because that key carries
            // modifiers, the check below then returns before Escape or Return are examined.
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
                }

            if (e.Modifiers != Keys.None)
                return;

            // Escape closes the form and Return moves focus to the angle box, both only without
            // modifier keys; with KeyPreview on, the form sees these keys before the focused
            // control.
            switch (e.KeyCode)
            {
                case Keys.Escape: Close(); break;
                case Keys.Return: txt_MinAng.Focus(); break;
                }
            }


        #region Funzioni Pulsanti Frame Opzioni Sagoma

        /// <summary>
        /// METODO: Gestisce il contenuto della textBox rifilo minimo
        /// </summary>
        private void txt_MinRef_Leave(object sender, EventArgs e)
        {
            int IdMessaggio;

            // For TIPO_VIS 2 the text is rewritten with ModStrPollFraz; for other units '.'
            // becomes the culture separator.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
                txt_MinRef.Text = txt_MinRef.Text.Replace(".", currSeparator);
            else txt_MinRef.Text = _Global.ModStrPollFraz(txt_MinRef.Text);

            if (CheckValue(txt_MinRef.Text))
            {
                string tmp1 = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_MinRef.Text);
                string tmp2 = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_ShapeTrimValue.Text);

                // The minimum trim must be at least the trim value, both in millimetres. With trim
                // value 1, a minimum of 0.5 shows message 1003 and keeps focus in the box, while 2
                // is accepted.
                if ((Convert.ToDouble(tmp1.Replace(".", currSeparator)) >= Convert.ToDouble(tmp2.Replace(".", currSeparator))))
                {
                    //Evitiamo eventuali hang e ripetizioni
                    if (pritenoGW1.RifiloMin != Convert.ToDouble(tmp1.Replace(".", currSeparator)))
                    {
                        // ShowShapes reruns only when RifiloMin actually changes, so leaving the
                        // box without an edit does not redraw the library.
                        pritenoGW1.RifiloMin = Convert.ToDouble(tmp1.Replace(".", currSeparator));
                        pritenoGW1.ShowShapes();
                        }
                    }
                else
                {
                    IdMessaggio = 1003;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);
                    txt_MinRef.SelectAll();
                    txt_MinRef.Focus();
                    }
                }
            else
            {
                // CheckValue has already shown its message; the text is selected and focus
                // returned so it can be corrected.
                txt_MinRef.SelectAll();
                txt_MinRef.Focus();
                }
            }

        /// <summary>
        /// METODO: Gestisce il contenuto della textBox angolo di inclinazione
        /// </summary>
        private void txt_MinAng_Leave(object sender, EventArgs e)
        {
            int IdMessaggio;

            // Non-numeric text shows message 1002 and keeps focus. Numeric text must also pass
            // CheckValue, not negative after ConvInMM, before AngInc changes.
            if (!UTILITY.IsNumeric(txt_MinAng.Text))
            {
                IdMessaggio = 1002;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_OK, _Global.CurrentLanguage);
                txt_MinAng.SelectAll();
                txt_MinAng.Focus();
                }
            else
            {
                if (CheckValue(txt_MinAng.Text))
                {
                    //Evitiamo eventuali hang e ripetizioni
                    if (pritenoGW1.AngInc != Convert.ToDouble(txt_MinAng.Text.Replace(".", currSeparator)))
                    {
                        // As with the minimum trim, ShowShapes reruns only when AngInc really
                        // changes.
                        pritenoGW1.AngInc = Convert.ToDouble(txt_MinAng.Text.Replace(".", currSeparator));
                        pritenoGW1.ShowShapes();
                        }
                    }
                else
                {
                    txt_MinAng.SelectAll();
                    txt_MinAng.Focus();
                    }
                }
            }

        /// <summary>
        /// METODO: Controlla se il valore inserito nella textbox è valido
        /// </summary>
        private bool CheckValue(string valore)
        {
            // Returns true when the text, after ConvInMM, is numeric and not negative; otherwise
            // it shows message 1002 and returns false. Zero passes.
            bool chk = true;

            // Controllo prima le unit di visualizzazione
            valore = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), valore);
            if (!(UTILITY.IsNumeric(valore) && Convert.ToDouble(valore.Replace(".", currSeparator)) >= 0))
            {
                int IdMessaggio = 1002;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_OK, _Global.CurrentLanguage);
                chk = false;
                }

            return chk;
            }

        /// <summary>
        /// METODO: Gestisce il check box per il trimsagoma
        /// </summary>
        private void cb_TrimSag_CheckedChanged(object sender, EventArgs e)
        {
            // Checking turns the label red and enables the trim value box and AbilitaTrimSagoma;
            // unchecking undoes these.
            if (cb_TrimSag.Checked)
            {
                cb_TrimSag.ForeColor = Color.Red;
                txt_ShapeTrimValue.Enabled = true;
                pritenoGW1.AbilitaTrimSagoma = 1;

                // Pulsanti abilitati
                if (optimDir != null)
                {
                    // In the insert case, the Insert state is remembered, then Insert is forced on
                    // and saving off.
                    PulsAbilPrec = tSb_InsertShape.Enabled;
                    tSb_InsertShape.Enabled = true;
                    tSb_SaveDat.Enabled = false;
                    tSb_SavePrototype.Enabled = false;
                    }
                else
                {
                    // In the modify case, Insert is off, the SaveDat state is remembered, and both
                    // save buttons are forced on.
                    tSb_InsertShape.Enabled = false;
                    PulsAbilPrec = tSb_SaveDat.Enabled;
                    tSb_SaveDat.Enabled = true;
                    tSb_SavePrototype.Enabled = true;
                    }
                }
            else
            {
                cb_TrimSag.ForeColor = Color.Black;
                txt_ShapeTrimValue.Enabled = false;
                pritenoGW1.AbilitaTrimSagoma = 0;
                // Pulsanti opportunamente ripristinati
                if (optimDir != null)
                {
                    // Unchecking in the insert case restores Insert from PulsAbilPrec.
                    tSb_InsertShape.Enabled = PulsAbilPrec;
                    tSb_SaveDat.Enabled = false;
                    tSb_SavePrototype.Enabled = false;
                    }
                else
                {
                    // Unchecking in the modify case restores both save buttons from the remembered
                    // SaveDat state.
                    tSb_InsertShape.Enabled = false;
                    tSb_SaveDat.Enabled = PulsAbilPrec;
                    tSb_SavePrototype.Enabled = PulsAbilPrec;
                    }
                }

            AbilitaVisionitrim(cb_TrimSag.Checked);
            // UPDATETRIM asks the component to recompute with the new trim setting before the grid
            // is refreshed.
            pritenoGW1.Apply("", "UPDATETRIM");
            // Attiva il riconteggio nella funzione di ritorno alla view

            if (!UndoPremuto) RifaConti = true;
            else UndoPremuto = false;

            // Refreshes the grid and errors from pritenoGW1.Shape without touching the undo list.
            GWShapeRefreshInfo2Form();
            }

        /// <summary>
        /// METODO: Gestisce il contenuto della textBox per il valore di trim
        /// </summary>
        private void txt_ShapeTrimValue_Leave(object sender, EventArgs e)
        {
            // UPDATETRIM and the refresh run even when CheckTrimValue refuses the value;
            // AutoTrimValue then keeps its previous figure.
            CheckTrimValue();
            pritenoGW1.Apply("", "UPDATETRIM");

            // Attiva il riconteggio nella funzione di ritorno alla view
            RifaConti = true;

            GWShapeRefreshInfo2Form();
            }

        /// <summary>
        /// METODO: Controlla se il valore di trim per sagoma
        /// </summary>
        private bool CheckTrimValue()
        {
            // Checks txt_ShapeTrimValue and, when it is valid, stores it in AutoTrimValue;
            // otherwise it shows a message, focuses the box and returns false.
            int IdMessaggio;
            bool chk = true;

            // For TIPO_VIS 2 the text is rewritten with ModStrPollFraz; for other units '.'
            // becomes the culture separator.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
                txt_ShapeTrimValue.Text = txt_ShapeTrimValue.Text.Replace(".", currSeparator);
            else txt_ShapeTrimValue.Text = _Global.ModStrPollFraz(txt_ShapeTrimValue.Text);

            if (CheckValue(txt_ShapeTrimValue.Text))
            {
                string tmp1 = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_ShapeTrimValue.Text);
                string tmp2 = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), "0");

                // The value in millimetres must be above ConvInMM("0") and not zero: "0" gives
                // message 1003 and false, while "0.5" is stored as 0.5.
                if (Convert.ToDouble(tmp1.Replace(".", currSeparator)) > Convert.ToDouble(tmp2.Replace(".", currSeparator)) && Convert.ToDouble(tmp1.Replace(".", currSeparator)) != 0)
                {
                    //Evitiamo eventuale ricomputazione
                    if (pritenoGW1.AutoTrimValue != Convert.ToDouble(tmp1.Replace(".", currSeparator)))
                    {
                        // AutoTrimValue is written only when it changes, which avoids a
                        // recomputation for an unchanged value.
                        pritenoGW1.AutoTrimValue = Convert.ToDouble(tmp1.Replace(".", currSeparator));
                        }
                    }
                else
                {
                    // A zero or too small value shows message 1003 and keeps focus in the box.
                    IdMessaggio = 1003;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);
                    txt_ShapeTrimValue.SelectAll();
                    txt_ShapeTrimValue.Focus();
                    chk = false;
                    }
                }
            else
            {
                txt_ShapeTrimValue.SelectAll();
                txt_ShapeTrimValue.Focus();
                chk = false;
                }

            return chk;
            }

        /// <summary>
        /// METODO: Gestisce l'azione in seguito alla selezione del check box per il blocco dei valori
        /// </summary>
        private void cb_PrimDimLock_CheckedChanged(object sender, EventArgs e)
        {
            // Checking sets BloccaParametri to 0 and unchecking sets it to 1, so BloccaParametri
            // is 1 whenever the box is unchecked.
            if (cb_PrimDimLock.Checked)
                pritenoGW1.BloccaParametri = 0;
            else
                pritenoGW1.BloccaParametri = 1;
            }

        /// <summary>
        /// METODO: UNDO a quello che eravamo all'inizio
        /// </summary>
        private void tSb_Undo_Click(object sender, EventArgs e)
        {
            // Does nothing until GWShapeInfo2Form has captured a parameter list. Otherwise the
            // grid is rebound to a new ArrayList holding the captured entries, the read-only rules
            // are reapplied, the values are pushed back to the shape, and trimming is switched off
            // with the normal view restored.
            if (ListIniziale.Count > 0)
            {
                ArrayList temp = new ArrayList();

                // The captured entries go into a new list, so ListIniziale itself is not the
                // grid's data source.
                foreach (Param tParam in ListIniziale)
                    temp.Add(tParam);

                // Reimposto i valori	
                dgv_ShapeParam.DataSource = temp;

                //Aggiorno
                DisabCampi(false);                              // abilita i campi di sagoma
                if (ShapeCateg.ToUpper().Contains("_BELDEVAN"))  // se file copiato e_botero abilita tutti campi
                    DisabCampi(true);

                dgv_ShapeParam.Refresh();

                // Effettivizza le modifiche nell'istanza
                modifyShapeParams();
                // ResetVisErrori(true) then empties the error list and, when optimDir is null,
                // re-enables both save buttons.
                ResetVisErrori(true);

                // Trimming is switched off in the component before the check box is cleared,
                // matching the state at selection time.
                pritenoGW1.AbilitaTrimSagoma = 0;    //Ogni volta che seleziono una sagoma la imposto a non trim.
                cb_TrimSag.Checked = false;
                AbilitaVisionitrim(cb_TrimSag.Checked);
                cb_TrimSag.ForeColor = Color.Black;
                pritenoGW1.ModeViewShape = 0;
                rb_Normale.Checked = true;

                // Clears any pending recomputation so the next view change resets the trim
                // controls.
                RifaConti = false;
                }
            }

        /// <summary>
        /// METODO: Gestisce il pulsante ruota la sagoma
        /// </summary>
        private void tSb_Ruota_Click(object sender, EventArgs e)
        {
            // Toggles Rotateshape between 0 and 1 and marks rotation with a red dimension label.
            // ADATTABOXRUOTATO is then sent, and the grid, error state and box label are
            // refreshed.
            if (pritenoGW1.Rotateshape == 1)
            {
                pritenoGW1.Rotateshape = 0;
                lbl_DimXY.ForeColor = System.Drawing.Color.Black;
                }
            else
            {
                pritenoGW1.Rotateshape = 1;
                lbl_DimXY.ForeColor = System.Drawing.Color.Red;
                }

            pritenoGW1.Apply("", "ADATTABOXRUOTATO");
            GWShapeRefreshInfo2Form();
            ResetVisErrori(true);
            // The label shows the active box after the rotation, in the current unit.
            lbl_DimXY.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.xDimBoxAttivo) + " x " + UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), pritenoGW1.yDimBoxAttivo) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))));
            }

        /// <summary>
        /// METODO: Gestisce gli handler dei radiobuttons delle modalità di trim
        /// </summary>
        private void rb_Graph_CheckedChanged(object sender, EventArgs e)
        {
            // Maps the checked radio button to ModeViewShape: rb_Normale 0, rb_NormOut 1,
            // rb_NormTrim 2, rb_NormOutTrim 3. Checking one button unchecks another in the same
            // panel, so this handler can run for both buttons.
            if (rb_Normale.Checked)
            {
                pritenoGW1.ModeViewShape = 0;
                }
            else
            {
                if (rb_NormOut.Checked)
                {
                    pritenoGW1.ModeViewShape = 1;
                    }
                else
                {
                    if (rb_NormTrim.Checked)
                    {
                        pritenoGW1.ModeViewShape = 2;
                        }
                    else
                    {
                        if (rb_NormOutTrim.Checked)
                        {
                            pritenoGW1.ModeViewShape = 3;
                            }
                        }
                    }
                }

            // Repaints the form after the mode change.
            this.Refresh();
            }

        /// <summary>
        /// METODO: Gestisce i tasti premuti sulla text_trim
        /// </summary>
        private void txt_ShapeTrimValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here does what leaving the box does: check the value, send UPDATETRIM, set
            // RifaConti and refresh the grid.
            if (e.KeyCode == Keys.Enter)
            {
                CheckTrimValue();
                pritenoGW1.Apply("", "UPDATETRIM");

                // Attiva il riconteggio nella funzione di ritorno alla view
                RifaConti = true;

                GWShapeRefreshInfo2Form();
                }
            }

        /// <summary>
        /// Questa parte serve per aggiornare la griglia in seguito a modifiche delle sagome fatta con reto mouse
        /// </summary>
        private void GWShapeRefreshInfo2Form()
        {
            // Refreshes the error state and grid from pritenoGW1.Shape after a trim, rotation or
            // centring command. Unlike GWShapeInfo2Form, it leaves ListIniziale, ArgsApp, the trim
            // check box and the minimum trim settings alone, and does not move the current cell.
            Param parameter = new Param();

            if (pritenoGW1.Shape != null)
            {
                // A non-empty error text is listed through SegnalaErrore; an empty one clears the
                // list and disables saving through ResetVisErrori(false).
                if (pritenoGW1.Shape.Errori.ToString().CompareTo("") != 0)
                {
                    string errore = pritenoGW1.Shape.Errori.ToString();
                    SegnalaErrore(errore);
                    }
                else
                {
                    ResetVisErrori(false);
                    }

                if (pritenoGW1.Shape.IsSelected == 1)
                {
                    ArrayList data = new ArrayList();

                    // Ciclo tutti i parametri
                    foreach (Param t in pritenoGW1.Shape.Params)
                    {
                        // Same J and N rounding and unit conversion as GWShapeInfo2Form.
                        if (!(t.NameParam.Trim().ToUpper().Contains("J") || t.NameParam.Trim().ToUpper().Contains("N")))
                            parameter.ValueParam = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", CFGParameters))), Convert.ToDouble(t.ValueParam));
                        else
                            parameter.ValueParam = Math.Round(UTILITY.ConvertiInDouble(t.ValueParam), 0).ToString();

                        parameter.NameParam = t.NameParam;
                        data.Add(parameter);
                        }

                    //Accede all'array dei parametri della sagoma caricata
                    //e assegna a ciascun record della DataGridView la relativa descrizione e il valore
                    if (data.Count > 0)
                    {
                        //Assegno la struttura ArrayList alla DataGridView
                        dgv_ShapeParam.DataSource = new ArrayList(data);

                        //GRIGLIA
                        dgv_ShapeParam.EditMode = DataGridViewEditMode.EditOnKeystroke;
                        dgv_ShapeParam.SelectionMode = DataGridViewSelectionMode.CellSelect;

                        dgv_ShapeParam.Columns["NameParam"].DisplayIndex = 0;
                        dgv_ShapeParam.Columns["NameParam"].ReadOnly = true;
                        dgv_ShapeParam.Columns["NameParam"].DefaultCellStyle = paramsCol;
                        dgv_ShapeParam.Columns["ValueParam"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        int IdMessaggio = 1045;
                        dgv_ShapeParam.Columns["NameParam"].HeaderText = _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        IdMessaggio = 1046;
                        dgv_ShapeParam.Columns["ValueParam"].HeaderText = _Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        dgv_ShapeParam.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                        // Aggiorna
                        DisabCampi(false);                          // Abilita i campi di sagoma

                        // The W and H lock is added for "_BELDEVAN" categories after the G_ANG
                        // lock.
                        if (ShapeCateg.ToUpper().Contains("_BELDEVAN"))  // Se stato copiato il campo Botero ...
                            DisabCampi(true);                           // ... disattiva Espansione e Angolo
                        }
                    else
                        {
                        // A selected shape with no parameters shows message 1032, clears the name
                        // and closes the form.
                        int IdMessaggio = 1032;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGEBOX_INFO, _Global.CurrentLanguage);

                        tSb_InsertShape.Enabled = false;
                        SvuotanomeParametrica();
                        this.Close();
                        }
                    }
                }
            }

        /// <summary>
        /// METODO: Gestisce il pulsante Centratura nel set
        /// </summary>
        private void btn_Centering_Click(object sender, EventArgs e)
        {
            // Sends the CENTRAINBOX command, refreshes the grid, then clears errors and, when
            // optimDir is null, re-enables saving through ResetVisErrori(true).
            pritenoGW1.Apply("", "CENTRAINBOX");
            GWShapeRefreshInfo2Form();
            ResetVisErrori(true);
        }

        /// <summary>
        /// Each of these seven handlers writes 1 or 0 to the matching pritenoPreview1 flag and
        /// repaints the preview.
        /// </summary>
        private void DrawBoxChk_CheckedChanged(object sender, EventArgs e)
            {
            pritenoPreview1.DrawBox = (DrawBoxChk.Checked) ? 1 : 0;
            pritenoPreview1.Refresh();
            }

        private void DrawFillChk_CheckedChanged(object sender, EventArgs e)
            {
            pritenoPreview1.DrawFill = (DrawFillChk.Checked) ? 1 : 0;
            pritenoPreview1.Refresh();
            }

        /// <summary>
        /// Quote drawing starts on, from the layout defaults.
        /// </summary>
        private void DrawQuoteChk_CheckedChanged(object sender, EventArgs e)
            {
            pritenoPreview1.DrawQuote = (DrawQuoteChk.Checked) ? 1 : 0;
            pritenoPreview1.Refresh();
            }

        /// <summary>
        /// DrawQuoteValue starts at 0, so this box is unchecked after Shown.
        /// </summary>
        private void DrawQuoteValueChk_CheckedChanged(object sender, EventArgs e)
            {
            pritenoPreview1.DrawQuoteValue = (DrawQuoteValueChk.Checked) ? 1 : 0;
            pritenoPreview1.Refresh();
            }

        private void DrawQuoteSmallChk_CheckedChanged(object sender, EventArgs e)
            {
            pritenoPreview1.DrawQuoteSmall = (DrawQuoteSmallChk.Checked) ? 1 : 0;
            pritenoPreview1.Refresh();
            }

        /// <summary>
        /// DrawQuoteNoText also starts at 0, the only other flag that starts off.
        /// </summary>
        private void DrawQuoteNoTextChk_CheckedChanged(object sender, EventArgs e)
            {
            pritenoPreview1.DrawQuoteNoText = (DrawQuoteNoTextChk.Checked) ? 1 : 0;
            pritenoPreview1.Refresh();
            }

        private void DrawQuoteBoxChk_CheckedChanged(object sender, EventArgs e)
            {
            pritenoPreview1.DrawQuoteBox = (DrawQuoteBoxChk.Checked) ? 1 : 0;
            pritenoPreview1.Refresh();
            }

        #endregion
        }
    }

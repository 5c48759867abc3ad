/*
 * Shows a set of machine parameters from the shared configuration, lets the user edit them, and
 * writes them back to the database and the controller. On Load, CaricaParametri reads each value
 * from _Global.CFGParameters, converts lengths from millimetres to the display unit, and turns bit
 * masks into radio buttons and checkboxes. It also reads the Z axis offset from the CNC table as
 * encoder pulses and shows it in degrees. Edits, clicks and key presses enable Apply, which then
 * acts as the dirty flag: OK saves only while Apply is enabled, and Apply saves and then disables
 * it. Each text field is checked on Leave by checkValue against a range from the configuration.
 * SalvaSuDB writes every value back through refreshHTandDBValue and then queues a parameter reload
 * for the controller.
 */
namespace PELLATRA
{
    using DLL_MessageDialog;
    using DLL_UTILITY;
    using StatusBar;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using DLL_GLOBAL;
    using DLL_GLOBAL.MESSAGGI;
    using LOG;
    using MEASURE_UNIT = DLL_UTILITY.Enumerazioni.MEASURE_UNIT;

    /// <summary>
    /// Parameters 2.
    /// </summary>
    public class Parameters2 : Form
    {
        /// <summary>
        /// Opens the Enabled dialog that edits the two enable masks; lbl_abilitati then shows the
        /// result.
        /// </summary>
        private Button btn_cutEnable;
        private Label label12;
        private Button btn_cancel;
        private Button btn_apply;
        private Button btn_ok;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton rb_SideBySide;
        private RadioButton rb_VerseOriented;
        private RadioButton rb_Optimization;
        private RadioButton rb_Nearest;
        private GroupBox groupBox3;
        private CheckBox ck_Approach;
        private RadioButton rb_NoOptimization;
        private RadioButton rb_ShapeLast;
        private RadioButton rb_ShapeFirst;
        private CheckBox ck_InCycle;
        /// <summary>
        /// Its text is rebuilt by refreshCutEnabled from the enable masks, and every change to it
        /// enables Apply.
        /// </summary>
        private Label lbl_abilitati;
        private Panel p_info;
        private GroupBox groupBox5;
        private TextBox txt_OffZ;
        private TextBox txt_MinTronc;
        private Label lbl_OffZ;
        private Label label2;
        private TextBox txt_OffSheetX;
        private Label lbl_OffSheetX;
        private TextBox txt_OffSheetY;
        private Label lbl_OffSheetY;
        private TextBox txt_OffSheetXFondo;
        private Label lbl_OffSheetXFondo;
        /// <summary>
        /// Shared state passed in by the caller. It holds the configuration table CFGParameters,
        /// the database manager, the controller message queue and the current language, and every
        /// method here reads or writes it.
        /// </summary>
        private Global _Global;
        /// <summary>
        /// The last Enabled dialog created by Btn_cutEnable_Click; null until that button is first
        /// pressed.
        /// </summary>
        private Enabled _Enabled;
        /// <summary>
        /// Encoder resolution of the Z axis, read from the CNC table at load; the load and save
        /// conversions between pulses and degrees both use it.
        /// </summary>
        private double risEncAsseZ;
        /// <summary>
        /// Z offset in degrees as shown at load, rounded to 2 decimals. SalvaSuDB compares the
        /// field text with its string form to detect a change, and updates it after writing.
        /// </summary>
        private double degOffsetZ;
        /// <summary>
        /// Z offset in encoder pulses, read from the CNC table at load and recomputed from the
        /// degrees when the field is saved.
        /// </summary>
        private int pulseOffsetZ;
        /// <summary>
        /// Shows the allowed range and unit of the field that has focus; Txt_Enter sets it.
        /// </summary>
        private global::StatusBar.StatusBar statusBar1;
        /// <summary>
        /// A count field: it is stored as typed, with no unit conversion, unlike the length fields.
        /// </summary>
        private TextBox txt_NumTentativi;
        private Label label3;
        /// <summary>
        /// A length field: it is shown in the display unit and stored in millimetres.
        /// </summary>
        private TextBox txt_RetryMov;
        private Label label5;
        /// <summary>
        /// Stored as "1" or "0" under EnableFirstThickConfirm.
        /// </summary>
        private CheckBox cb_FirstThickConfirm;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Receives one log line each time a safety checkbox is turned off after confirmation.
        /// </summary>
        private LOG _LOG = null;

        /// <summary>
        /// String currSeparator
        /// </summary>
        private String currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        #region Construction & Destruction
        /// <summary>
        /// Initializes a new instance of the <see cref="Parameters2"/> class.
        /// </summary>
        /// <param name="culture">string culture</param>
        /// <param name="_glob">Global _glob</param>
        /// <param name="_log">LOG _log</param>
        public Parameters2(string culture, Global _glob, LOG _log)
        {
            // The references are kept before the controls are built, but only the event handlers
            // that run later use them.
            _Global = _glob;
            _LOG = _log;
            // The UI culture must be set before InitializeComponent, because ApplyResources picks
            // texts and layout from the resources of the current UI culture. This changes the
            // culture of the whole calling thread, not just this form, and an unknown culture name
            // makes the CultureInfo constructor throw.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            // Builds the controls with their designer defaults, with Nearest and Optimization
            // checked; CaricaParametri overrides these defaults on Load.
            this.InitializeComponent();
        }
        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">bool disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the component container is released only on an explicit
            // Dispose, never from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Initializecomponent
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Parameters2));
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_SideBySide = new System.Windows.Forms.RadioButton();
            this.rb_VerseOriented = new System.Windows.Forms.RadioButton();
            this.rb_NoOptimization = new System.Windows.Forms.RadioButton();
            this.rb_Nearest = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rb_ShapeLast = new System.Windows.Forms.RadioButton();
            this.rb_ShapeFirst = new System.Windows.Forms.RadioButton();
            this.rb_Optimization = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cb_FirstThickConfirm = new System.Windows.Forms.CheckBox();
            this.txt_NumTentativi = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_RetryMov = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ck_InCycle = new System.Windows.Forms.CheckBox();
            this.ck_Approach = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.lbl_abilitati = new System.Windows.Forms.Label();
            this.p_info = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txt_OffSheetXFondo = new System.Windows.Forms.TextBox();
            this.lbl_OffSheetXFondo = new System.Windows.Forms.Label();
            this.txt_OffSheetX = new System.Windows.Forms.TextBox();
            this.txt_MinTronc = new System.Windows.Forms.TextBox();
            this.lbl_OffSheetX = new System.Windows.Forms.Label();
            this.txt_OffSheetY = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_OffSheetY = new System.Windows.Forms.Label();
            this.txt_OffZ = new System.Windows.Forms.TextBox();
            this.lbl_OffZ = new System.Windows.Forms.Label();
            this.statusBar1 = new global::StatusBar.StatusBar();
            this.btn_cutEnable = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.p_info.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rb_SideBySide);
            this.groupBox1.Controls.Add(this.rb_VerseOriented);
            this.groupBox1.Controls.Add(this.rb_NoOptimization);
            this.groupBox1.Controls.Add(this.rb_Nearest);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rb_SideBySide
            // 
            resources.ApplyResources(this.rb_SideBySide, "rb_SideBySide");
            this.rb_SideBySide.ForeColor = System.Drawing.Color.Black;
            this.rb_SideBySide.Name = "rb_SideBySide";
            this.rb_SideBySide.UseVisualStyleBackColor = true;
            this.rb_SideBySide.Click += new System.EventHandler(this.Rb_ck_Click);
            this.rb_SideBySide.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
            // 
            // rb_VerseOriented
            // 
            resources.ApplyResources(this.rb_VerseOriented, "rb_VerseOriented");
            this.rb_VerseOriented.ForeColor = System.Drawing.Color.Black;
            this.rb_VerseOriented.Name = "rb_VerseOriented";
            this.rb_VerseOriented.UseVisualStyleBackColor = true;
            this.rb_VerseOriented.Click += new System.EventHandler(this.Rb_ck_Click);
            this.rb_VerseOriented.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
            // 
            // rb_NoOptimization
            // 
            resources.ApplyResources(this.rb_NoOptimization, "rb_NoOptimization");
            this.rb_NoOptimization.ForeColor = System.Drawing.Color.Black;
            this.rb_NoOptimization.Name = "rb_NoOptimization";
            this.rb_NoOptimization.UseVisualStyleBackColor = true;
            this.rb_NoOptimization.Click += new System.EventHandler(this.Rb_ck_Click);
            this.rb_NoOptimization.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
            // 
            // rb_Nearest
            // 
            resources.ApplyResources(this.rb_Nearest, "rb_Nearest");
            this.rb_Nearest.Checked = true;
            this.rb_Nearest.ForeColor = System.Drawing.Color.Black;
            this.rb_Nearest.Name = "rb_Nearest";
            this.rb_Nearest.TabStop = true;
            this.rb_Nearest.UseVisualStyleBackColor = true;
            this.rb_Nearest.Click += new System.EventHandler(this.Rb_ck_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.rb_ShapeLast);
            this.groupBox2.Controls.Add(this.rb_ShapeFirst);
            this.groupBox2.Controls.Add(this.rb_Optimization);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rb_ShapeLast
            // 
            resources.ApplyResources(this.rb_ShapeLast, "rb_ShapeLast");
            this.rb_ShapeLast.ForeColor = System.Drawing.Color.Black;
            this.rb_ShapeLast.Name = "rb_ShapeLast";
            this.rb_ShapeLast.UseVisualStyleBackColor = true;
            this.rb_ShapeLast.Click += new System.EventHandler(this.Rb_ck_Click);
            this.rb_ShapeLast.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
            // 
            // rb_ShapeFirst
            // 
            resources.ApplyResources(this.rb_ShapeFirst, "rb_ShapeFirst");
            this.rb_ShapeFirst.ForeColor = System.Drawing.Color.Black;
            this.rb_ShapeFirst.Name = "rb_ShapeFirst";
            this.rb_ShapeFirst.UseVisualStyleBackColor = true;
            this.rb_ShapeFirst.Click += new System.EventHandler(this.Rb_ck_Click);
            this.rb_ShapeFirst.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
            // 
            // rb_Optimization
            // 
            resources.ApplyResources(this.rb_Optimization, "rb_Optimization");
            this.rb_Optimization.Checked = true;
            this.rb_Optimization.ForeColor = System.Drawing.Color.Black;
            this.rb_Optimization.Name = "rb_Optimization";
            this.rb_Optimization.TabStop = true;
            this.rb_Optimization.UseVisualStyleBackColor = true;
            this.rb_Optimization.Click += new System.EventHandler(this.Rb_ck_Click);
            this.rb_Optimization.CheckedChanged += new System.EventHandler(this.Rb_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.cb_FirstThickConfirm);
            this.groupBox3.Controls.Add(this.txt_NumTentativi);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txt_RetryMov);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.ck_InCycle);
            this.groupBox3.Controls.Add(this.ck_Approach);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // cb_FirstThickConfirm
            // 
            resources.ApplyResources(this.cb_FirstThickConfirm, "cb_FirstThickConfirm");
            this.cb_FirstThickConfirm.ForeColor = System.Drawing.Color.Black;
            this.cb_FirstThickConfirm.Name = "cb_FirstThickConfirm";
            this.cb_FirstThickConfirm.UseVisualStyleBackColor = true;
            this.cb_FirstThickConfirm.Click += new System.EventHandler(this.Rb_ck_Click);
            this.cb_FirstThickConfirm.CheckedChanged += new System.EventHandler(this.Cb_FirstThickConfirm_CheckedChanged);
            // 
            // txt_NumTentativi
            // 
            resources.ApplyResources(this.txt_NumTentativi, "txt_NumTentativi");
            this.txt_NumTentativi.Name = "txt_NumTentativi";
            this.txt_NumTentativi.Enter += new System.EventHandler(this.Txt_Enter);
            this.txt_NumTentativi.Leave += new System.EventHandler(this.Txt_Leave);
            this.txt_NumTentativi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txt_RetryMov
            // 
            resources.ApplyResources(this.txt_RetryMov, "txt_RetryMov");
            this.txt_RetryMov.Name = "txt_RetryMov";
            this.txt_RetryMov.Enter += new System.EventHandler(this.Txt_Enter);
            this.txt_RetryMov.Leave += new System.EventHandler(this.Txt_Leave);
            this.txt_RetryMov.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // ck_InCycle
            // 
            resources.ApplyResources(this.ck_InCycle, "ck_InCycle");
            this.ck_InCycle.ForeColor = System.Drawing.Color.Black;
            this.ck_InCycle.Name = "ck_InCycle";
            this.ck_InCycle.UseVisualStyleBackColor = true;
            this.ck_InCycle.Click += new System.EventHandler(this.Rb_ck_Click);
            this.ck_InCycle.CheckedChanged += new System.EventHandler(this.Ck_CheckedChanged);
            // 
            // ck_Approach
            // 
            resources.ApplyResources(this.ck_Approach, "ck_Approach");
            this.ck_Approach.ForeColor = System.Drawing.Color.Black;
            this.ck_Approach.Name = "ck_Approach";
            this.ck_Approach.UseVisualStyleBackColor = true;
            this.ck_Approach.Click += new System.EventHandler(this.Rb_ck_Click);
            this.ck_Approach.CheckedChanged += new System.EventHandler(this.Ck_CheckedChanged);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.Btn_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.Btn_Click);
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.Btn_Click);
            // 
            // lbl_abilitati
            // 
            resources.ApplyResources(this.lbl_abilitati, "lbl_abilitati");
            this.lbl_abilitati.ForeColor = System.Drawing.Color.Black;
            this.lbl_abilitati.Name = "lbl_abilitati";
            this.lbl_abilitati.TextChanged += new System.EventHandler(this.Lbl_abilitati_TextChanged);
            // 
            // p_info
            // 
            this.p_info.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.p_info.Controls.Add(this.lbl_abilitati);
            resources.ApplyResources(this.p_info, "p_info");
            this.p_info.Name = "p_info";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txt_OffSheetXFondo);
            this.groupBox5.Controls.Add(this.lbl_OffSheetXFondo);
            this.groupBox5.Controls.Add(this.txt_OffSheetX);
            this.groupBox5.Controls.Add(this.txt_MinTronc);
            this.groupBox5.Controls.Add(this.lbl_OffSheetX);
            this.groupBox5.Controls.Add(this.txt_OffSheetY);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.lbl_OffSheetY);
            this.groupBox5.Controls.Add(this.txt_OffZ);
            this.groupBox5.Controls.Add(this.lbl_OffZ);
            this.groupBox5.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // txt_OffSheetXFondo
            // 
            resources.ApplyResources(this.txt_OffSheetXFondo, "txt_OffSheetXFondo");
            this.txt_OffSheetXFondo.Name = "txt_OffSheetXFondo";
            this.txt_OffSheetXFondo.Enter += new System.EventHandler(this.Txt_Enter);
            this.txt_OffSheetXFondo.Leave += new System.EventHandler(this.Txt_Leave);
            this.txt_OffSheetXFondo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            // 
            // lbl_OffSheetXFondo
            // 
            resources.ApplyResources(this.lbl_OffSheetXFondo, "lbl_OffSheetXFondo");
            this.lbl_OffSheetXFondo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OffSheetXFondo.ForeColor = System.Drawing.Color.Black;
            this.lbl_OffSheetXFondo.Name = "lbl_OffSheetXFondo";
            // 
            // txt_OffSheetX
            // 
            resources.ApplyResources(this.txt_OffSheetX, "txt_OffSheetX");
            this.txt_OffSheetX.Name = "txt_OffSheetX";
            this.txt_OffSheetX.Enter += new System.EventHandler(this.Txt_Enter);
            this.txt_OffSheetX.Leave += new System.EventHandler(this.Txt_Leave);
            this.txt_OffSheetX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            // 
            // txt_MinTronc
            // 
            resources.ApplyResources(this.txt_MinTronc, "txt_MinTronc");
            this.txt_MinTronc.Name = "txt_MinTronc";
            this.txt_MinTronc.Enter += new System.EventHandler(this.Txt_Enter);
            this.txt_MinTronc.Leave += new System.EventHandler(this.Txt_Leave);
            this.txt_MinTronc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            // 
            // lbl_OffSheetX
            // 
            resources.ApplyResources(this.lbl_OffSheetX, "lbl_OffSheetX");
            this.lbl_OffSheetX.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OffSheetX.ForeColor = System.Drawing.Color.Black;
            this.lbl_OffSheetX.Name = "lbl_OffSheetX";
            // 
            // txt_OffSheetY
            // 
            resources.ApplyResources(this.txt_OffSheetY, "txt_OffSheetY");
            this.txt_OffSheetY.Name = "txt_OffSheetY";
            this.txt_OffSheetY.Enter += new System.EventHandler(this.Txt_Enter);
            this.txt_OffSheetY.Leave += new System.EventHandler(this.Txt_Leave);
            this.txt_OffSheetY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // lbl_OffSheetY
            // 
            resources.ApplyResources(this.lbl_OffSheetY, "lbl_OffSheetY");
            this.lbl_OffSheetY.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OffSheetY.ForeColor = System.Drawing.Color.Black;
            this.lbl_OffSheetY.Name = "lbl_OffSheetY";
            // 
            // txt_OffZ
            // 
            resources.ApplyResources(this.txt_OffZ, "txt_OffZ");
            this.txt_OffZ.Name = "txt_OffZ";
            this.txt_OffZ.Enter += new System.EventHandler(this.Txt_Enter);
            this.txt_OffZ.Leave += new System.EventHandler(this.Txt_Leave);
            this.txt_OffZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
            // 
            // lbl_OffZ
            // 
            resources.ApplyResources(this.lbl_OffZ, "lbl_OffZ");
            this.lbl_OffZ.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OffZ.ForeColor = System.Drawing.Color.Black;
            this.lbl_OffZ.Name = "lbl_OffZ";
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Black;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "";
            // 
            // btn_cutEnable
            // 
            this.btn_cutEnable.BackColor = System.Drawing.Color.Transparent;
            this.btn_cutEnable.BackgroundImage = global::PELLATRA.Properties.Resources.Good;
            resources.ApplyResources(this.btn_cutEnable, "btn_cutEnable");
            this.btn_cutEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cutEnable.Name = "btn_cutEnable";
            this.btn_cutEnable.UseVisualStyleBackColor = false;
            this.btn_cutEnable.Click += new System.EventHandler(this.Btn_cutEnable_Click);
            // 
            // Parameters2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.p_info);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cutEnable);
            this.Controls.Add(this.label12);
            this.ForeColor = System.Drawing.Color.White;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Parameters2";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Parameters2_Shown);
            this.Load += new System.EventHandler(this.Parameters2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.p_info.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Eventi
        /// <summary>
        /// Runs once before the form first appears, after the designer defaults are in place, so
        /// the stored values replace them.
        /// </summary>
        private void Parameters2_Load(object sender, EventArgs e)
        {
            // Loading the fields fires CheckedChanged and TextChanged handlers that enable Apply,
            // so Apply is disabled only after loading; reversing the order would leave Apply
            // enabled on open.
            CaricaParametri();

            btn_apply.Enabled = false;
            // Shape strategy is editable only when function 1 is enabled; the stored value is
            // still loaded and saved unchanged.
            if (!_Global.FunzAbilitata(1))
            {
                // Disabling the group box also disables the three radio buttons inside it, so the
                // user cannot change the shape strategy.
                groupBox2.Enabled = false;
            }
        }
        #endregion
        #region Metodi
        /// <summary>
        /// Function to Import parameteres
        /// </summary>
        private void CaricaParametri()
        {
            // Rewriting the enabled-cuts label fires its TextChanged handler, which enables Apply;
            // the Load handler relies on running after this.
            refreshCutEnabled();

            // The stored value is a bit mask; only the lowest set bit among 1, 2, 4 and 8 picks
            // the radio button, so a value of 6 selects NoOptimization. If no bit is set, the
            // designer default (Nearest) stays checked. Int32.Parse throws on an empty or
            // non-numeric value.
            int iTipoOttimizz = Int32.Parse(UTILITY.GetValueFromHashParameter("TipoOttimizzazione", _Global.CFGParameters));
            if ((iTipoOttimizz & 1) != 0) rb_Nearest.Checked = true;
            else if ((iTipoOttimizz & 2) != 0) rb_NoOptimization.Checked = true;
            else if ((iTipoOttimizz & 4) != 0) rb_VerseOriented.Checked = true;
            else if ((iTipoOttimizz & 8) != 0) rb_SideBySide.Checked = true;

            // Same lowest-bit-first rule for the shape strategy: 1 Optimization, 2 ShapeLast, 4
            // ShapeFirst; with none of these bits set, Optimization stays checked from the
            // designer.
            iTipoOttimizz = Int32.Parse(UTILITY.GetValueFromHashParameter("TipoOttimizzSag", _Global.CFGParameters));
            if ((iTipoOttimizz & 1) != 0) rb_Optimization.Checked = true;
            else if ((iTipoOttimizz & 2) != 0) rb_ShapeLast.Checked = true;
            else if ((iTipoOttimizz & 4) != 0) rb_ShapeFirst.Checked = true;

            // Unlike the two masks above, both safety bits are independent checkboxes. Setting
            // Checked to true here does not fire the unchecking prompt in Ck_CheckedChanged,
            // because that prompt only runs on uncheck.
            iTipoOttimizz = Int32.Parse(UTILITY.GetValueFromHashParameter("sicVetro", _Global.CFGParameters));
            if ((iTipoOttimizz & 1) != 0) ck_Approach.Checked = true;
            if ((iTipoOttimizz & 2) != 0) ck_InCycle.Checked = true;

            // The count is copied as stored text with no parsing, so it goes back unchanged if the
            // user leaves it alone.
            txt_NumTentativi.Text = UTILITY.GetValueFromHashParameter("tentativi", _Global.CFGParameters);
            // Only when the display unit index is 0 are lengths rounded to 2 decimals before
            // conversion; for other units the full stored millimetre value is converted.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
            {
                // ConvDaMM turns the millimetre value into text in the unit chosen by TIPO_VIS.
                // Example: a stored 12.346 is first rounded to 12.35 and then converted.
                txt_RetryMov.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("delta_tentativi", _Global.CFGParameters)), 2));
                txt_MinTronc.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("minTroncaggio", _Global.CFGParameters)), 2));
            }
            else
            {
                // With any other display unit the unrounded value is converted, so any precision
                // beyond 2 decimals takes part in the conversion.
                txt_RetryMov.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("delta_tentativi", _Global.CFGParameters)));
                txt_MinTronc.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("minTroncaggio", _Global.CFGParameters)));
            }

            // Machine type "1" shows both X and Y sheet offsets, "2" shows only Y, and any other
            // value hides all offset fields and clears their text.
            if (UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters) == "1")  // Bifalda
            {
                txt_OffSheetX.Visible = true;
                txt_OffSheetY.Visible = true;
                lbl_OffSheetX.Visible = true;
                lbl_OffSheetY.Visible = true;
                txt_OffSheetX.Enabled = true;
                txt_OffSheetY.Enabled = true;

                if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
                {
                    txt_OffSheetX.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("offLastraXMecc", _Global.CFGParameters)), 2));
                    txt_OffSheetY.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("offLastraYMecc", _Global.CFGParameters)), 2));
                }
                else
                {
                    txt_OffSheetX.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("offLastraXMecc", _Global.CFGParameters)));
                    txt_OffSheetY.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("offLastraYMecc", _Global.CFGParameters)));
                }

                // The lower-end field appears when option bit 0x20000 is set or the POST_LUGS_LOW
                // input holds a value other than "0.0" or empty. SalvaSuDB applies a different
                // test, comparing against "0.0", "-1" and empty.
                string queryIOfondo = "SELECT IOVALUE FROM IO WHERE IOPARAM='POST_LUGS_LOW' AND IOLABEL='IN' AND IOCONFIG = " + _Global.ConfigurazioneScelta;
                // The input value comes back as a string; the test below treats an empty or null
                // string the same as "0.0".
                String IOFondoLow = _Global.myDBManager.GetValue(queryIOfondo, "IOVALUE");
                // Int32.Parse throws when Optional2009 is empty or not an integer, and that aborts
                // the rest of the loading.
                Int32 Optional2009 = Int32.Parse(UTILITY.GetValueFromHashParameter("Optional2009", _Global.CFGParameters));
                // Example: Optional2009 = 0x20000 shows the field whatever the input holds. With
                // Optional2009 = 0, an input of "3.0" also shows it, while "0.0" hides it.
                if ((Optional2009 & (0x20000)) != 0 || (IOFondoLow != "0.0" && !String.IsNullOrEmpty(IOFondoLow)))
                {
                    txt_OffSheetXFondo.Visible = true;
                    lbl_OffSheetXFondo.Visible = true;
                    txt_OffSheetXFondo.Enabled = true;
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
                        txt_OffSheetXFondo.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("posTassSquadrFondo", _Global.CFGParameters)), 2));
                    else
                        txt_OffSheetXFondo.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("posTassSquadrFondo", _Global.CFGParameters)));
                }
                else
                {
                    // The field is hidden and cleared; SalvaSuDB applies its own test to decide
                    // whether to store it.
                    txt_OffSheetXFondo.Visible = false;
                    lbl_OffSheetXFondo.Visible = false;
                    txt_OffSheetXFondo.Enabled = false;
                    txt_OffSheetXFondo.Text = "";
                }
            }
            else if (UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters) == "2")
            {
                // Only the Y offset applies to this machine type, so the X field is hidden and
                // disabled.
                txt_OffSheetX.Visible = false;
                txt_OffSheetY.Visible = true;
                lbl_OffSheetX.Visible = false;
                lbl_OffSheetY.Visible = true;
                txt_OffSheetX.Enabled = false;
                txt_OffSheetY.Enabled = true;
                // Hidden fields are cleared so stale text is not mistaken for a live value.
                txt_OffSheetX.Text = "";

                if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
                    txt_OffSheetY.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("offLastraYMecc", _Global.CFGParameters)), 2));
                else
                    txt_OffSheetY.Text = UTILITY.ConvDaMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("offLastraYMecc", _Global.CFGParameters)));

                // This machine type never uses the lower-end field, whatever Optional2009 holds.
                txt_OffSheetXFondo.Visible = false;
                lbl_OffSheetXFondo.Visible = false;
                txt_OffSheetXFondo.Enabled = false;
                txt_OffSheetXFondo.Text = "";
            }
            else // "0"
            {
                txt_OffSheetX.Visible = false;
                txt_OffSheetY.Visible = false;
                lbl_OffSheetX.Visible = false;
                lbl_OffSheetY.Visible = false;
                txt_OffSheetX.Enabled = false;
                txt_OffSheetY.Enabled = false;
                txt_OffSheetX.Text = "";
                txt_OffSheetY.Text = "";
                txt_OffSheetXFondo.Visible = false;
                lbl_OffSheetXFondo.Visible = false;
                txt_OffSheetXFondo.Enabled = false;
                txt_OffSheetXFondo.Text = "";
            }

            // The Z axis is found by its axeLabel. Its pulse offset and encoder resolution are
            // read so the offset can be shown in degrees.
            string queryCNC = "SELECT CNCLABEL FROM CNC WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta + " AND CNCPARAM='axeLabel' AND CNCVALUE='Z'";
            // queryCNC is a subquery, so both reads target the row whose label belongs to the Z
            // axis in the selected configuration.
            string query = "SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta + " AND CNCPARAM='azzOffset' AND CNCLABEL=(" + queryCNC + ")";
            // SalvaSuDB later updates this same azzOffset row when the degrees are edited.
            pulseOffsetZ = UTILITY.ConvertiInInt32(_Global.myDBManager.GetValue(query, "CNCVALUE"));
            query = "SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta + " AND CNCPARAM='risEnc' AND CNCLABEL=(" + queryCNC + ")";
            risEncAsseZ = UTILITY.ConvertiInDouble(_Global.myDBManager.GetValue(query, "CNCVALUE"));

            string TipoTestina = UTILITY.GetValueFromHashParameter("TipoTestina", _Global.CFGParameters);
            // Head type "2" hides the Z offset and shows 0; degOffsetZ then keeps its default of
            // 0.
            if (TipoTestina == "2")     // Testina per montantere o ingrossatore... Offset non necessario
            {
                // Showing "0" keeps the hidden field valid for checkValue. Because degOffsetZ is
                // still 0, its string "0" matches this text, so SalvaSuDB leaves the stored pulse
                // offset untouched.
                txt_OffZ.Text = "0";
                txt_OffZ.Visible = false;
                lbl_OffZ.Visible = false;
            }
            else
            {
                // A zero resolution would make the division undefined, so 0 is shown instead;
                // degOffsetZ stays at 0.
                if (pulseOffsetZ == 0 || risEncAsseZ == 0)
                {
                    // degOffsetZ stays at 0 here as well, so the text "0" matches its string form
                    // and a save writes no new pulse value.
                    txt_OffZ.Text = "0";
                }
                else
                {
                    // The offset in degrees is pulses / resolution * 180/π, rounded to 2 decimals.
                    // Example: 500 pulses at a resolution of 10000 gives 0.05 rad, shown as 2.86.
                    degOffsetZ = Math.Round(((double)pulseOffsetZ / risEncAsseZ * (180.0 / Math.PI)), 2);
                    // ToString uses the current culture's format; SalvaSuDB compares the field
                    // text against this same string to decide whether the offset was edited.
                    txt_OffZ.Text = degOffsetZ.ToString();
                }
            }
            // Only the exact string "1" checks the box; any other stored value leaves it
            // unchecked.
            if (UTILITY.GetValueFromHashParameter("EnableFirstThickConfirm", _Global.CFGParameters) == "1")
                cb_FirstThickConfirm.Checked = true;
            else cb_FirstThickConfirm.Checked = false;
        }
        /// <summary>
        /// Function to refresh CuttingEnabled info
        /// </summary>
        private void refreshCutEnabled()
        {
            // Each bit from 1 to 32 is shown as one axis letter. A cleared bit adds two spaces, so
            // the letters that remain roughly keep their positions.
            int iAbilitaOrtog = Int32.Parse(UTILITY.GetValueFromHashParameter("abilitaOrtogMachine", _Global.CFGParameters));
            // The text is rebuilt from empty, and each append below changes it, so TextChanged
            // fires several times per call.
            lbl_abilitati.Text = "";
            // Example: abilitaOrtogMachine = 5 sets bits 1 and 4 and gives "X   Z ", followed by
            // two spaces each for W, Q and R.
            if ((iAbilitaOrtog & 1) != 0) lbl_abilitati.Text += "X "; else lbl_abilitati.Text += "  ";
            if ((iAbilitaOrtog & 2) != 0) lbl_abilitati.Text += "Y "; else lbl_abilitati.Text += "  ";
            if ((iAbilitaOrtog & 4) != 0) lbl_abilitati.Text += "Z "; else lbl_abilitati.Text += "  ";
            if ((iAbilitaOrtog & 8) != 0) lbl_abilitati.Text += "W "; else lbl_abilitati.Text += "  ";
            if ((iAbilitaOrtog & 16) != 0) lbl_abilitati.Text += "Q "; else lbl_abilitati.Text += "  ";
            if ((iAbilitaOrtog & 32) != 0) lbl_abilitati.Text += "R "; else lbl_abilitati.Text += "  ";

            // A second mask holds the other functions. Their labels depend on the language:
            // Italian when CurrentLanguage is "it-IT" or "it", English otherwise.
            Int32 iAbilitaAltro = Int32.Parse(UTILITY.GetValueFromHashParameter("abilitaAltriMachine", _Global.CFGParameters));
            if ((iAbilitaAltro & 1) != 0)
            {
                if (_Global.CurrentLanguage == "it-IT" || _Global.CurrentLanguage == "it")
                    lbl_abilitati.Text += "Sbord ";
                else lbl_abilitati.Text += "Trim ";
            }
            else lbl_abilitati.Text += "  ";
            if ((iAbilitaAltro & 2) != 0)
            {
                if (_Global.CurrentLanguage == "it-IT" || _Global.CurrentLanguage == "it")
                    lbl_abilitati.Text += "UltimaX ";
                else lbl_abilitati.Text += "LastX ";
            }
            else lbl_abilitati.Text += "  ";
            if ((iAbilitaAltro & 4) != 0)
            {
                if (_Global.CurrentLanguage == "it-IT" || _Global.CurrentLanguage == "it")
                    lbl_abilitati.Text += "UltimaY ";
                else lbl_abilitati.Text += "LastY ";
            }
            else lbl_abilitati.Text += "  ";
            // The shape flag is listed only when function 1 is enabled, matching the shape group
            // being disabled in Load.
            if (_Global.FunzAbilitata(1))
            {
                if ((iAbilitaAltro & 8) != 0)
                {
                    if (_Global.CurrentLanguage == "it-IT" || _Global.CurrentLanguage == "it")
                        lbl_abilitati.Text += "Sagoma ";
                    else lbl_abilitati.Text += "Shape ";
                }
                else lbl_abilitati.Text += "  ";
            }
            else lbl_abilitati.Text += "  ";
            // Diag is the last item, so it has no trailing space, and it reads the same in every
            // language.
            if ((iAbilitaAltro & 16) != 0) lbl_abilitati.Text += "Diag"; else lbl_abilitati.Text += "  ";
        }
        /// <summary>
        /// Function to Save in DB
        /// </summary>
        private void SalvaSuDB()
        {

            // Both enable masks are written back exactly as they sit in CFGParameters, which the
            // Enabled dialog may have changed.
            _Global.refreshHTandDBValue("TheBigOneCfg", "abilitaOrtogMachine",
                UTILITY.GetValueFromHashParameter("abilitaOrtogMachine", _Global.CFGParameters));
            _Global.refreshHTandDBValue("TheBigOneCfg", "abilitaAltriMachine",
                UTILITY.GetValueFromHashParameter("abilitaAltriMachine", _Global.CFGParameters));
            // Each strategy is stored as a single bit, so loading it back selects the same radio
            // button.
            Int32 iTipoOttimizz = 0;
            if (rb_Nearest.Checked) iTipoOttimizz = 1;
            else if (rb_NoOptimization.Checked) iTipoOttimizz = 2;
            else if (rb_VerseOriented.Checked) iTipoOttimizz = 4;
            else if (rb_SideBySide.Checked) iTipoOttimizz = 8;
            _Global.refreshHTandDBValue("TheBigOneCfg", "TipoOttimizzazione", iTipoOttimizz.ToString());
            // The variable is reset between the masks so that no bit from the previous value leaks
            // into the next one.
            iTipoOttimizz = 0;
            if (rb_Optimization.Checked) iTipoOttimizz = 1;
            else if (rb_ShapeLast.Checked) iTipoOttimizz = 2;
            else if (rb_ShapeFirst.Checked) iTipoOttimizz = 4;
            _Global.refreshHTandDBValue("TheBigOneCfg", "TipoOttimizzSag", iTipoOttimizz.ToString());
            iTipoOttimizz = 0;
            // Unlike the strategies, the safety bits are combined, so 3 means both checks are on.
            if (ck_Approach.Checked) iTipoOttimizz |= 1;
            if (ck_InCycle.Checked) iTipoOttimizz |= 2;
            _Global.refreshHTandDBValue("TheBigOneCfg", "sicVetro", iTipoOttimizz.ToString());
            // The text is not converted or parsed here; it goes into the configuration as it
            // stands.
            _Global.refreshHTandDBValue("TheBigOneCfg", "tentativi", txt_NumTentativi.Text);
            // Lengths are typed in the display unit and always stored in millimetres.
            _Global.refreshHTandDBValue("TheBigOneCfg", "delta_tentativi", UTILITY.ConvInMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_RetryMov.Text));
            // ConvInMM takes the field text in the display unit and returns the millimetre value
            // as text, which refreshHTandDBValue then stores.
            _Global.refreshHTandDBValue("TheBigOneCfg", "minTroncaggio", UTILITY.ConvInMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_MinTronc.Text));

            // The machine type decides which offsets are written, matching the fields
            // CaricaParametri showed; with any other type no sheet offset is stored.
            if (UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters) == "1")
            {
                _Global.refreshHTandDBValue("TheBigOneCfg", "offLastraXMecc", UTILITY.ConvInMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_OffSheetX.Text));
                _Global.refreshHTandDBValue("TheBigOneCfg", "offLastraYMecc", UTILITY.ConvInMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_OffSheetY.Text));

                string query = "SELECT IOVALUE FROM IO WHERE IOPARAM='POST_LUGS_LOW' AND IOLABEL='IN' AND IOCONFIG = " + _Global.ConfigurazioneScelta;
                String valore = _Global.myDBManager.GetValue(query, "IOVALUE");
                Int32 Optional2009 = Int32.Parse(UTILITY.GetValueFromHashParameter("Optional2009", _Global.CFGParameters));
                if ((Optional2009 & (0x20000)) != 0 || (valore != "0.0" && valore != "-1" && !String.IsNullOrEmpty(valore)))
                {
                    _Global.refreshHTandDBValue("TheBigOneCfg", "posTassSquadrFondo", UTILITY.ConvInMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_OffSheetXFondo.Text));
                }
            }
            else if (UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters) == "2")
            {
                // For type "2" only the Y offset is written; the stored X and lower-end values
                // stay as they were.
                _Global.refreshHTandDBValue("TheBigOneCfg", "offLastraYMecc", UTILITY.ConvInMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_OffSheetY.Text));
            }

            // Configuration "17" never writes the Z offset back, even when the field has changed.
            if (_Global.ConfigurazioneScelta != "17")
            {
                // The change test is a string comparison with the value shown at load time. The
                // pulse value is recomputed only when the text differs, which avoids rounding
                // drift on a value the user left alone.
                if (txt_OffZ.Text != degOffsetZ.ToString())    // L'utente ha cambiato l'offset e devo aggiornare PLC e DB
                {
                    // The edited text is parsed and rounded to 2 decimals as on load. Keeping it
                    // in degOffsetZ means a later Apply with the same text does not write again.
                    degOffsetZ = Math.Round(UTILITY.ConvertiInDouble(txt_OffZ.Text), 2);
                    // This is the inverse of the load formula: 2.86° * π/180 * 10000 gives 499
                    // pulses, not 500, because the shown degrees were rounded.
                    pulseOffsetZ = Convert.ToInt32(degOffsetZ * (Math.PI / 180.0) * risEncAsseZ);

                    string queryCNC = "SELECT CNCLABEL FROM CNC WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta + " AND CNCPARAM='axeLabel' AND CNCVALUE='Z'";
                    string query = "UPDATE CNC SET CNCVALUE='" + pulseOffsetZ + "' WHERE CNCCONFIG=" + _Global.ConfigurazioneScelta + " AND CNCPARAM='azzOffset' AND CNCLABEL=(" + queryCNC + ")";
                    // The pulse value goes by a direct UPDATE to the same CNC row read at load,
                    // not through refreshHTandDBValue like the other values.
                    _Global.myDBManager.executeQuery(query);
                    // The new pulse value goes straight to the controller through variable index
                    // 2, next to the database update.
                    _Global.WinRtxVarChange.value = pulseOffsetZ.ToString(); _Global.WinRtxVarChange.varIndex = 2;
                    // The request is queued after WinRtxVarChange holds the new value and index 2.
                    _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.OPERAZIONE_RICHIESTA);
                }
            }
            // Stored as "1" or "0", which matches the exact "1" test used on load.
            if (cb_FirstThickConfirm.Checked)
                _Global.refreshHTandDBValue("TheBigOneCfg", "EnableFirstThickConfirm", "1");
            else _Global.refreshHTandDBValue("TheBigOneCfg", "EnableFirstThickConfirm", "0");
            // RELOAD_PARAM is always queued last, so the controller reads the parameters only
            // after all of the writes above.
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.RELOAD_PARAM);
        }
        #endregion
        /// <summary>
        /// One handler serves all three buttons and tells them apart by control Name; a button with
        /// any other name falls to the default case and does nothing.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            // The sender must be a Button, or the cast throws.
            Button b = (Button)sender;
            switch (b.Name)
            {
                case "btn_ok":
                    // OK saves only when something was changed, using the Apply state as the dirty
                    // flag.
                    if (btn_apply.Enabled)
                        SalvaSuDB();
                    // btn_ok also carries DialogResult.OK, so when the form is shown modally it
                    // reports OK to its caller.
                    Close();
                    break;
                case "btn_apply":
                    SalvaSuDB();
                    // Disabling Apply after saving clears the dirty flag, so OK with no further
                    // edits does not save again.
                    btn_apply.Enabled = false;
                    break;
                case "btn_cancel":
                    // Nothing is saved; values already written by an earlier Apply stay in the
                    // database.
                    Close();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Serves every length and count field: the screenshot shortcut, arrow and Return
        /// navigation, Escape to close, and Ctrl+Return to validate and save.
        /// </summary>
        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F2 captures the form through CatturaSalvaVideata and returns before Apply
            // is touched.
            if (e.Control == true && e.Shift == true && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
                return;
            }
            // Any key other than the screenshot shortcut marks the form as changed, including
            // navigation keys.
            btn_apply.Enabled = true;
            // The sender is cast to TextBox, so this handler must only be attached to text boxes.
            TextBox txt = (TextBox)sender;
            // e.Modifiers must equal one of these cases exactly; with Shift or Alt held, the key
            // only enables Apply.
            switch (e.Modifiers)
            {
                case Keys.None:
                    // Return and Down move to the next length field, and Up moves back. The Z
                    // offset is skipped when it is hidden.
                    if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                    {
                        // Navigation is chosen by control Name. txt_NumTentativi and txt_RetryMov
                        // are not part of the chain, and txt_OffSheetXFondo has no next field.
                        switch (txt.Name)
                        {
                            case "txt_MinTronc":
                                if (txt_OffZ.Visible)
                                {
                                    txt_OffZ.Focus(); txt_OffZ.SelectAll();
                                }
                                else
                                {
                                    txt_OffSheetX.Focus(); txt_OffSheetX.SelectAll();
                                }
                                break;

                            case "txt_OffZ":
                                txt_OffSheetX.Focus(); txt_OffSheetX.SelectAll();
                                break;

                            case "txt_OffSheetX":
                                txt_OffSheetY.Focus(); txt_OffSheetY.SelectAll();
                                break;
                            case "txt_OffSheetY":
                                txt_OffSheetXFondo.Focus(); txt_OffSheetXFondo.SelectAll();
                                break;
                            default:
                                break;
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        switch (txt.Name)
                        {
                            case "txt_OffZ":
                                txt_MinTronc.Focus(); txt_MinTronc.SelectAll();
                                break;

                            case "txt_OffSheetX":
                                if (txt_OffZ.Visible) { txt_OffZ.Focus(); txt_OffZ.SelectAll(); }
                                else { txt_MinTronc.Focus(); txt_MinTronc.SelectAll(); }
                                break;

                            case "txt_OffSheetY":
                                txt_OffSheetX.Focus(); txt_OffSheetX.SelectAll();
                                break;
                            case "txt_OffSheetXFondo":
                                txt_OffSheetY.Focus(); txt_OffSheetY.SelectAll();
                                break;
                            default:
                                break;

                        }
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        // Escape closes without saving, so edits not yet applied are lost.
                        Close();
                    }

                    break;
                // Ctrl+Return validates only the current field, then saves and closes.
                case Keys.Control:
                    if (e.KeyCode == Keys.Return)
                    {
                        TextBox txt1 = (TextBox)sender;
                        int errorFlag = checkValue(txt1);
                        if (errorFlag != 0)
                        {
                            // On a failed check the form stays open and focus returns to the
                            // field.
                            txt1.Focus();
                        }
                        else
                        {
                            // Apply was set to true earlier in this handler for this same key
                            // press, so this test passes and Ctrl+Return saves.
                            if (btn_apply.Enabled)
                                SalvaSuDB();
                            Close();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the Enabled dialog modally to edit the enable masks held in CFGParameters;
        /// SalvaSuDB writes both masks to the database later.
        /// </summary>
        private void Btn_cutEnable_Click(object sender, EventArgs e)
        {
            // A previous Enabled dialog is closed before a new one is created, so only one
            // instance exists at a time.
            if (_Enabled != null)
                _Enabled.Close();
            // bTaglio is set before ShowDialog, so the dialog already has it when it loads.
            _Enabled = new Enabled(_Global);
            _Enabled.bTaglio = true;
            if (_Enabled.ShowDialog() == DialogResult.OK)
            {
                btn_apply.Enabled = true;
                // Refreshing the label enables Apply again through its TextChanged handler.
                refreshCutEnabled();
            }
        }

        /// <summary>
        /// Shared click handler for the radio buttons and checkboxes; a click marks the form
        /// changed even when it reselects the same option.
        /// </summary>
        private void Rb_ck_Click(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
        }

        /// <summary>
        /// Puts the allowed range and unit of the focused field into the status bar; the ranges
        /// shown are the ones checkValue tests.
        /// </summary>
        private void Txt_Enter(object sender, EventArgs e)
        {
            int iResult = 0;
            TextBox txt1 = (TextBox)sender;
            switch (txt1.Name)
            {
                case "txt_NumTentativi":
                    // The stored range text uses % as its separator, and it is shown with ÷
                    // instead; checkValue turns ÷ back into %.
                    statusBar1.Value = UTILITY.GetRangeFromHashParameter("tentativi", _Global.CFGParameters).Replace("%", "÷");
                    break;

                case "txt_RetryMov":
                    // ConvLimiti converts the range limits from the parameter's own unit for
                    // display, and VisUM adds the text for the display unit.
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("delta_tentativi", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("delta_tentativi", _Global.CFGParameters)) + " " + UTILITY.VisUM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;

                case "txt_MinTronc":
                    // The minimum trim range runs from 1 to the table X size, matching the check
                    // in checkValue.
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;

                case "txt_OffZ":
                    // Degrees are never converted, so the range is fixed; the text after it is
                    // database message 1039.
                    iResult = 1039;
                    statusBar1.Value = " -90 % 90 ".Replace("%", "÷") + _Global.EstraiMsgDaDB(iResult.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                    break;
                case "txt_OffSheetX":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("offLastraX", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("offLastraX", _Global.CFGParameters)) + " " + UTILITY.VisUM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;

                case "txt_OffSheetY":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("offLastraY", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("offLastraY", _Global.CFGParameters)) + " " + UTILITY.VisUM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;
                case "txt_OffSheetXFondo":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("posTassSquadrFondo", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("posTassSquadrFondo", _Global.CFGParameters)) + " " + UTILITY.VisUM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs as each field loses focus: it normalises the text, validates it, and sets Apply
        /// from the result.
        /// </summary>
        private void Txt_Leave(object sender, EventArgs e)
        {
            TextBox txt1 = (TextBox)sender;
            // For every display type except fractional (2), a typed '.' is turned into the
            // culture's decimal separator. Fractional text is normalised, except for the degree
            // and count fields, which are never in fractional form.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)     // not FRAZIONARIO
            {
                txt1.Text = txt1.Text.Replace(".", currSeparator);
            }
            else
            {
                if (txt1.Name != "txt_OffZ" && txt1.Name != "txt_NumTentativi")
                    txt1.Text = _Global.ModStrPollFraz(txt1.Text);
            }
            // checkValue runs after the normalisation above, so it sees the corrected text.
            int errorFlag = checkValue(txt1);
            if (errorFlag != 0)
            {
                // Focus is pulled back so the value must be corrected. Apply is disabled, so OK
                // will not save until another edit enables it again.
                txt1.Focus();
                txt1.SelectAll();
                btn_apply.Enabled = false;
            }
            else
                btn_apply.Enabled = true;
        }

        /// <summary>
        /// Returns 0 for a valid value. It shows a message when the range check returns -1 or -2,
        /// and returns -2 for an empty value or an unknown field.
        /// </summary>
        private int checkValue(TextBox textBox)
        {
            Int32 iResult;
            int errorFlag = 0;
            String range = "";
            String valueIn = "";
            switch (textBox.Name)
            {
                case "txt_MinTronc":
                    // The upper limit is the table X size, taken as it stands from the
                    // configuration. Example: DimXTavolo = 3210 gives the range "1 % 3210".
                    range = "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
                    valueIn = txt_MinTronc.Text;
                    break;

                case "txt_OffZ":
                    // A fixed range in degrees that does not depend on the configuration.
                    range = " -90 % +90 ";
                    valueIn = txt_OffZ.Text;
                    break;

                case "txt_OffSheetX":
                    range = UTILITY.GetRangeFromHashParameter("offLastraX", _Global.CFGParameters);
                    valueIn = txt_OffSheetX.Text;
                    break;

                case "txt_OffSheetY":
                    range = UTILITY.GetRangeFromHashParameter("offLastraY", _Global.CFGParameters);
                    valueIn = txt_OffSheetY.Text;
                    break;

                case "txt_RetryMov":
                    range = UTILITY.GetRangeFromHashParameter("delta_tentativi", _Global.CFGParameters);
                    valueIn = txt_RetryMov.Text;
                    break;

                case "txt_NumTentativi":
                    range = UTILITY.GetRangeFromHashParameter("tentativi", _Global.CFGParameters);
                    valueIn = txt_NumTentativi.Text;
                    break;
                case "txt_OffSheetXFondo":
                    range = UTILITY.GetRangeFromHashParameter("posTassSquadrFondo", _Global.CFGParameters);
                    valueIn = txt_OffSheetXFondo.Text;
                    break;
            }
            // An empty value or range counts as invalid and returns -2. A field with no case in
            // the switch, such as an unknown sender, also lands here.
            if (valueIn != "" && range != "")
            {
                range = range.Replace("÷", "%");
                // A typed '.' is mapped to the culture separator, so both are accepted alike
                // before conversion.
                valueIn = valueIn.Replace(".", currSeparator);
                // Only lengths are converted to millimetres before the range check; degrees and
                // counts are checked as typed.
                if (textBox.Name != "txt_OffZ" && textBox.Name != "txt_NumTentativi")
                    valueIn = UTILITY.ConvInMM((MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), valueIn);
                errorFlag = _Global.ControllaValiditaDato(range, valueIn);
                // -1 means out of range and is reported as an error; -2 means badly formatted and
                // is reported as a message.
                if (errorFlag == -1)  //errore nei limiti
                {
                    // Out-of-range values get an error-style box with message 1003, while format
                    // errors get an OK box with message 1002.
                    iResult = 1003;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(iResult.ToString(),
                                _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGE_ERROR, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
                else if (errorFlag == -2)
                {
                    iResult = 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(iResult.ToString(),
                                _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGE_OK, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
            }
            else
            {
                iResult = 1002;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(iResult.ToString(),
                           _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGE_OK, _Global.CurrentLanguage);
                textBox.SelectAll();
                textBox.Focus();
                // Forced to -2 so that callers treat an empty field like a format error.
                errorFlag = -2;
            }
            return errorFlag;
        }

        /// <summary>
        /// Focus goes to the first field only once the form is on screen; setting focus during Load
        /// would have no visible effect.
        /// </summary>
        private void Parameters2_Shown(object sender, EventArgs e)
        {
            txt_NumTentativi.Focus();
        }

        /// <summary>
        /// CheckedChanged fires for the button being checked and for the one being unchecked, so
        /// one change enables Apply twice with the same result.
        /// </summary>
        private void Rb_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
        }

        /// <summary>
        /// This fires while refreshCutEnabled rebuilds the label, so loading and refreshing both
        /// enable Apply.
        /// </summary>
        private void Lbl_abilitati_TextChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
        }

        private void Ck_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Turning off a safety check needs confirmation. If confirmed, it is logged with the
            // checkbox text; if refused, the box is checked again, which re-enters this handler
            // without prompting.
            if (!cb.Checked)
            {
                int iResult = 1048;
                if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(iResult.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                            MessageBoxZALREVIA.MESSAGEBOX_STATE.MESSAGE_YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
                {
                    iResult = 1049;
                    String msg = _Global.EstraiMsgDaDB(iResult.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + cb.Text;
                    _LOG.addLog(msg, false);
                }
                else
                {
                    cb.Checked = true;
                }

            }
            // Apply is enabled even when the uncheck was refused and the box was checked again.
            btn_apply.Enabled = true;
        }

        private void Cb_FirstThickConfirm_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the two safety checkboxes, this one changes with no confirmation and no log
            // line.
            btn_apply.Enabled = true;
        }
    }
}

/*
 * Edits breakout settings held in a shared Hashtable of string-keyed configuration values. Load
 * copies the values into radio buttons, check boxes, text boxes and the quadrant combo. Shown then
 * sets which groups are enabled and disables Apply, so the dialog opens with nothing pending.
 * Clicks and text edits turn Apply back on. Apply, OK or Ctrl+Enter call saveData, which maps the
 * controls back to the same keys, including two bit masks. OK and Ctrl+Enter save only while Apply
 * is enabled, so a save Apply has already made is not repeated.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DLL_GLOBAL;
using System.Globalization;
using System.Threading;
using DLL_UTILITY;





namespace ConfigurazioneMACCHINA
{
    /// <summary>
    /// The form keeps no separate copy of the settings. Between Load and saveData the controls are
    /// the only working state, and the Enabled flag of btn_apply serves as the unsaved-changes
    /// marker that OK and both Ctrl+Enter paths check before writing.
    /// </summary>
    public class BreakoutParameters : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gb_NetMode;
        private System.Windows.Forms.RadioButton rb_File_NetMode;
        private System.Windows.Forms.RadioButton rb_Packet_NetMode;
        private System.Windows.Forms.CheckBox checkBox3;
        /// <summary>
        /// Its Click runs btn_Browse_NetMode_Click_1, which chooses the target text box from the
        /// selected net mode.
        /// </summary>
        private System.Windows.Forms.Button btn_Browse_NetMode;
        private System.Windows.Forms.Label lbl_OutputPath_NetMode;
        private System.Windows.Forms.Label lbl_OutFileName_NetMode;
        /// <summary>
        /// Together with txt_OutputPath_NetMode, this box shows TroncOutFileName and TroncOutPath
        /// when TroncAutomPLC is "1" and the Eve keys otherwise. Both boxes share txt_TextChanged
        /// and txt_KeyDown.
        /// </summary>
        private System.Windows.Forms.TextBox txt_OutFileName_NetMode;
        private System.Windows.Forms.TextBox txt_OutputPath_NetMode;
        private System.Windows.Forms.GroupBox gb_BreakoutType;
        private System.Windows.Forms.RadioButton rb_AutomaticVSX_BreakoutType;
        private System.Windows.Forms.RadioButton rb_AutomaticPLC_BreakoutType;
        private System.Windows.Forms.RadioButton rb_Manual_BreakoutType;
        private System.Windows.Forms.RadioButton rb_PLCModbus_BreakoutType;
        private System.Windows.Forms.GroupBox gb_CuttingSchemeManipulation;
        private System.Windows.Forms.CheckBox ck_ChangeQuadrant_CuttingSchemeManipulation;
        private System.Windows.Forms.CheckBox ck_W_CuttingSchemeManipulation;
        private System.Windows.Forms.CheckBox ck_Q_CuttingSchemeManipulation;
        private System.Windows.Forms.CheckBox ck_R_CuttingSchemeManipulation;
        private System.Windows.Forms.CheckBox ck_Y_CuttingSchemeManipulation;
        private System.Windows.Forms.CheckBox ck_Z_CuttingSchemeManipulation;
        private System.Windows.Forms.CheckBox ck_X_CuttingSchemeManipulation;
        private System.Windows.Forms.GroupBox gb_TXMode;
        private System.Windows.Forms.CheckBox checkBox27;
        private System.Windows.Forms.CheckBox ck_EndCutCycle_TxMode;
        private System.Windows.Forms.CheckBox ck_StartCutCycle_TxMode;
        /// <summary>
        /// Load makes this group visible only in packet mode. ck_Click and Shown disable it
        /// together with the scheme group whenever the automatic PLC type is selected.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_BreakoutPort;
        private System.Windows.Forms.RadioButton rb_Host1BreakoutPort;
        private System.Windows.Forms.RadioButton rb_Host2BreakoutPort;
        private System.Windows.Forms.RadioButton rb_Com1BreakoutPort;
        private System.Windows.Forms.RadioButton rb_Com2BreakoutPort;
        private System.Windows.Forms.RadioButton rb_NoBreakoutPort;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        /// <summary>
        /// btn_ok has DialogResult.OK and btn_cancel has DialogResult.Cancel, while btn_apply has
        /// none, so Apply saves without closing the form.
        /// </summary>
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.ComboBox cb_ChangeQuadrant;
        /// <summary>
        /// Maps to TroncAttesaRisposta. Apply is enabled by its Click handler, not by
        /// CheckedChanged, so Load setting Checked does not enable Apply.
        /// </summary>
        private System.Windows.Forms.CheckBox cb_AttesaRisposta;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it through
        /// the null check.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //variable
        private Hashtable HashConfig;
        /// <summary>
        /// Each browse replaces this with a new FolderBrowserDialog. Only SelectedPath of the
        /// latest dialog is read.
        /// </summary>
        private FolderBrowserDialog fbd;
        /// <summary>
        /// Used only by the Ctrl+Shift+F2 shortcut in BreakoutParameters_KeyDown, which passes this
        /// form to it.
        /// </summary>
        private Global _Global;


        /// <summary>
        /// hashT is the caller's shared configuration table; saveData writes into this same
        /// instance, so the caller sees the changes without copying anything back.
        /// </summary>
        public BreakoutParameters(ref Hashtable hashT, string culture, Global _Glob)
        {
            _Global = _Glob;
            HashConfig = hashT;
            // The UI culture is set before InitializeComponent so the resource manager picks up
            // the localized texts and layout for every control.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            InitializeComponent();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BreakoutParameters));
            this.gb_NetMode = new System.Windows.Forms.GroupBox();
            this.cb_AttesaRisposta = new System.Windows.Forms.CheckBox();
            this.rb_File_NetMode = new System.Windows.Forms.RadioButton();
            this.rb_Packet_NetMode = new System.Windows.Forms.RadioButton();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.btn_Browse_NetMode = new System.Windows.Forms.Button();
            this.lbl_OutputPath_NetMode = new System.Windows.Forms.Label();
            this.lbl_OutFileName_NetMode = new System.Windows.Forms.Label();
            this.txt_OutFileName_NetMode = new System.Windows.Forms.TextBox();
            this.txt_OutputPath_NetMode = new System.Windows.Forms.TextBox();
            this.gb_BreakoutType = new System.Windows.Forms.GroupBox();
            this.rb_AutomaticVSX_BreakoutType = new System.Windows.Forms.RadioButton();
            this.rb_AutomaticPLC_BreakoutType = new System.Windows.Forms.RadioButton();
            this.rb_Manual_BreakoutType = new System.Windows.Forms.RadioButton();
            this.rb_PLCModbus_BreakoutType = new System.Windows.Forms.RadioButton();
            this.gb_CuttingSchemeManipulation = new System.Windows.Forms.GroupBox();
            this.cb_ChangeQuadrant = new System.Windows.Forms.ComboBox();
            this.ck_ChangeQuadrant_CuttingSchemeManipulation = new System.Windows.Forms.CheckBox();
            this.ck_W_CuttingSchemeManipulation = new System.Windows.Forms.CheckBox();
            this.ck_Q_CuttingSchemeManipulation = new System.Windows.Forms.CheckBox();
            this.ck_R_CuttingSchemeManipulation = new System.Windows.Forms.CheckBox();
            this.ck_Y_CuttingSchemeManipulation = new System.Windows.Forms.CheckBox();
            this.ck_Z_CuttingSchemeManipulation = new System.Windows.Forms.CheckBox();
            this.ck_X_CuttingSchemeManipulation = new System.Windows.Forms.CheckBox();
            this.gb_TXMode = new System.Windows.Forms.GroupBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.ck_EndCutCycle_TxMode = new System.Windows.Forms.CheckBox();
            this.ck_StartCutCycle_TxMode = new System.Windows.Forms.CheckBox();
            this.gb_BreakoutPort = new System.Windows.Forms.GroupBox();
            this.rb_Host1BreakoutPort = new System.Windows.Forms.RadioButton();
            this.rb_Host2BreakoutPort = new System.Windows.Forms.RadioButton();
            this.rb_Com1BreakoutPort = new System.Windows.Forms.RadioButton();
            this.rb_Com2BreakoutPort = new System.Windows.Forms.RadioButton();
            this.rb_NoBreakoutPort = new System.Windows.Forms.RadioButton();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.gb_NetMode.SuspendLayout();
            this.gb_BreakoutType.SuspendLayout();
            this.gb_CuttingSchemeManipulation.SuspendLayout();
            this.gb_TXMode.SuspendLayout();
            this.gb_BreakoutPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_NetMode
            // 
            this.gb_NetMode.BackColor = System.Drawing.Color.Transparent;
            this.gb_NetMode.Controls.Add(this.cb_AttesaRisposta);
            this.gb_NetMode.Controls.Add(this.rb_File_NetMode);
            this.gb_NetMode.Controls.Add(this.rb_Packet_NetMode);
            this.gb_NetMode.Controls.Add(this.checkBox3);
            this.gb_NetMode.Controls.Add(this.btn_Browse_NetMode);
            this.gb_NetMode.Controls.Add(this.lbl_OutputPath_NetMode);
            this.gb_NetMode.Controls.Add(this.lbl_OutFileName_NetMode);
            this.gb_NetMode.Controls.Add(this.txt_OutFileName_NetMode);
            this.gb_NetMode.Controls.Add(this.txt_OutputPath_NetMode);
            resources.ApplyResources(this.gb_NetMode, "gb_NetMode");
            this.gb_NetMode.ForeColor = System.Drawing.Color.Black;
            this.gb_NetMode.Name = "gb_NetMode";
            this.gb_NetMode.TabStop = false;
            // 
            // cb_AttesaRisposta
            // 
            resources.ApplyResources(this.cb_AttesaRisposta, "cb_AttesaRisposta");
            this.cb_AttesaRisposta.BackColor = System.Drawing.Color.Transparent;
            this.cb_AttesaRisposta.ForeColor = System.Drawing.Color.Black;
            this.cb_AttesaRisposta.Name = "cb_AttesaRisposta";
            this.cb_AttesaRisposta.UseVisualStyleBackColor = false;
            this.cb_AttesaRisposta.Click += new System.EventHandler(this.cb_AttesaRisposta_Click);
            // 
            // rb_File_NetMode
            // 
            resources.ApplyResources(this.rb_File_NetMode, "rb_File_NetMode");
            this.rb_File_NetMode.Checked = true;
            this.rb_File_NetMode.ForeColor = System.Drawing.Color.Black;
            this.rb_File_NetMode.Name = "rb_File_NetMode";
            this.rb_File_NetMode.TabStop = true;
            this.rb_File_NetMode.UseVisualStyleBackColor = true;
            this.rb_File_NetMode.Click += new System.EventHandler(this.rb_File_NetMode_Click);
            // 
            // rb_Packet_NetMode
            // 
            resources.ApplyResources(this.rb_Packet_NetMode, "rb_Packet_NetMode");
            this.rb_Packet_NetMode.ForeColor = System.Drawing.Color.Black;
            this.rb_Packet_NetMode.Name = "rb_Packet_NetMode";
            this.rb_Packet_NetMode.UseVisualStyleBackColor = true;
            this.rb_Packet_NetMode.Click += new System.EventHandler(this.rb_Packet_NetMode_Click);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // btn_Browse_NetMode
            // 
            resources.ApplyResources(this.btn_Browse_NetMode, "btn_Browse_NetMode");
            this.btn_Browse_NetMode.ForeColor = System.Drawing.Color.Black;
            this.btn_Browse_NetMode.Name = "btn_Browse_NetMode";
            this.btn_Browse_NetMode.UseVisualStyleBackColor = true;
            this.btn_Browse_NetMode.Click += new System.EventHandler(this.btn_Browse_NetMode_Click_1);
            // 
            // lbl_OutputPath_NetMode
            // 
            resources.ApplyResources(this.lbl_OutputPath_NetMode, "lbl_OutputPath_NetMode");
            this.lbl_OutputPath_NetMode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OutputPath_NetMode.ForeColor = System.Drawing.Color.Black;
            this.lbl_OutputPath_NetMode.Name = "lbl_OutputPath_NetMode";
            // 
            // lbl_OutFileName_NetMode
            // 
            resources.ApplyResources(this.lbl_OutFileName_NetMode, "lbl_OutFileName_NetMode");
            this.lbl_OutFileName_NetMode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OutFileName_NetMode.ForeColor = System.Drawing.Color.Black;
            this.lbl_OutFileName_NetMode.Name = "lbl_OutFileName_NetMode";
            // 
            // txt_OutFileName_NetMode
            // 
            resources.ApplyResources(this.txt_OutFileName_NetMode, "txt_OutFileName_NetMode");
            this.txt_OutFileName_NetMode.ForeColor = System.Drawing.Color.Black;
            this.txt_OutFileName_NetMode.Name = "txt_OutFileName_NetMode";
            this.txt_OutFileName_NetMode.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_OutFileName_NetMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_OutputPath_NetMode
            // 
            resources.ApplyResources(this.txt_OutputPath_NetMode, "txt_OutputPath_NetMode");
            this.txt_OutputPath_NetMode.ForeColor = System.Drawing.Color.Black;
            this.txt_OutputPath_NetMode.Name = "txt_OutputPath_NetMode";
            this.txt_OutputPath_NetMode.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_OutputPath_NetMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // gb_BreakoutType
            // 
            this.gb_BreakoutType.Controls.Add(this.rb_AutomaticVSX_BreakoutType);
            this.gb_BreakoutType.Controls.Add(this.rb_AutomaticPLC_BreakoutType);
            this.gb_BreakoutType.Controls.Add(this.rb_Manual_BreakoutType);
            this.gb_BreakoutType.Controls.Add(this.rb_PLCModbus_BreakoutType);
            resources.ApplyResources(this.gb_BreakoutType, "gb_BreakoutType");
            this.gb_BreakoutType.ForeColor = System.Drawing.Color.Black;
            this.gb_BreakoutType.Name = "gb_BreakoutType";
            this.gb_BreakoutType.TabStop = false;
            // 
            // rb_AutomaticVSX_BreakoutType
            // 
            resources.ApplyResources(this.rb_AutomaticVSX_BreakoutType, "rb_AutomaticVSX_BreakoutType");
            this.rb_AutomaticVSX_BreakoutType.ForeColor = System.Drawing.Color.Black;
            this.rb_AutomaticVSX_BreakoutType.Name = "rb_AutomaticVSX_BreakoutType";
            this.rb_AutomaticVSX_BreakoutType.UseVisualStyleBackColor = true;
            this.rb_AutomaticVSX_BreakoutType.Click += new System.EventHandler(this.ck_Click);
            // 
            // rb_AutomaticPLC_BreakoutType
            // 
            resources.ApplyResources(this.rb_AutomaticPLC_BreakoutType, "rb_AutomaticPLC_BreakoutType");
            this.rb_AutomaticPLC_BreakoutType.ForeColor = System.Drawing.Color.Black;
            this.rb_AutomaticPLC_BreakoutType.Name = "rb_AutomaticPLC_BreakoutType";
            this.rb_AutomaticPLC_BreakoutType.UseVisualStyleBackColor = true;
            this.rb_AutomaticPLC_BreakoutType.Click += new System.EventHandler(this.ck_Click);
            // 
            // rb_Manual_BreakoutType
            // 
            resources.ApplyResources(this.rb_Manual_BreakoutType, "rb_Manual_BreakoutType");
            this.rb_Manual_BreakoutType.Checked = true;
            this.rb_Manual_BreakoutType.ForeColor = System.Drawing.Color.Black;
            this.rb_Manual_BreakoutType.Name = "rb_Manual_BreakoutType";
            this.rb_Manual_BreakoutType.TabStop = true;
            this.rb_Manual_BreakoutType.UseVisualStyleBackColor = true;
            this.rb_Manual_BreakoutType.Click += new System.EventHandler(this.ck_Click);
            // 
            // rb_PLCModbus_BreakoutType
            // 
            resources.ApplyResources(this.rb_PLCModbus_BreakoutType, "rb_PLCModbus_BreakoutType");
            this.rb_PLCModbus_BreakoutType.ForeColor = System.Drawing.Color.Black;
            this.rb_PLCModbus_BreakoutType.Name = "rb_PLCModbus_BreakoutType";
            this.rb_PLCModbus_BreakoutType.UseVisualStyleBackColor = true;
            this.rb_PLCModbus_BreakoutType.Click += new System.EventHandler(this.ck_Click);
            // 
            // gb_CuttingSchemeManipulation
            // 
            this.gb_CuttingSchemeManipulation.BackColor = System.Drawing.Color.Transparent;
            this.gb_CuttingSchemeManipulation.Controls.Add(this.cb_ChangeQuadrant);
            this.gb_CuttingSchemeManipulation.Controls.Add(this.ck_ChangeQuadrant_CuttingSchemeManipulation);
            this.gb_CuttingSchemeManipulation.Controls.Add(this.ck_W_CuttingSchemeManipulation);
            this.gb_CuttingSchemeManipulation.Controls.Add(this.ck_Q_CuttingSchemeManipulation);
            this.gb_CuttingSchemeManipulation.Controls.Add(this.ck_R_CuttingSchemeManipulation);
            this.gb_CuttingSchemeManipulation.Controls.Add(this.ck_Y_CuttingSchemeManipulation);
            this.gb_CuttingSchemeManipulation.Controls.Add(this.ck_Z_CuttingSchemeManipulation);
            this.gb_CuttingSchemeManipulation.Controls.Add(this.ck_X_CuttingSchemeManipulation);
            resources.ApplyResources(this.gb_CuttingSchemeManipulation, "gb_CuttingSchemeManipulation");
            this.gb_CuttingSchemeManipulation.ForeColor = System.Drawing.Color.Black;
            this.gb_CuttingSchemeManipulation.Name = "gb_CuttingSchemeManipulation";
            this.gb_CuttingSchemeManipulation.TabStop = false;
            // 
            // cb_ChangeQuadrant
            // 
            this.cb_ChangeQuadrant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_ChangeQuadrant, "cb_ChangeQuadrant");
            this.cb_ChangeQuadrant.FormattingEnabled = true;
            this.cb_ChangeQuadrant.Items.AddRange(new object[] {
            resources.GetString("cb_ChangeQuadrant.Items"),
            resources.GetString("cb_ChangeQuadrant.Items1"),
            resources.GetString("cb_ChangeQuadrant.Items2"),
            resources.GetString("cb_ChangeQuadrant.Items3")});
            this.cb_ChangeQuadrant.Name = "cb_ChangeQuadrant";
            this.cb_ChangeQuadrant.SelectionChangeCommitted += new System.EventHandler(this.ck_Click);
            // 
            // ck_ChangeQuadrant_CuttingSchemeManipulation
            // 
            resources.ApplyResources(this.ck_ChangeQuadrant_CuttingSchemeManipulation, "ck_ChangeQuadrant_CuttingSchemeManipulation");
            this.ck_ChangeQuadrant_CuttingSchemeManipulation.BackColor = System.Drawing.Color.Transparent;
            this.ck_ChangeQuadrant_CuttingSchemeManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_ChangeQuadrant_CuttingSchemeManipulation.Name = "ck_ChangeQuadrant_CuttingSchemeManipulation";
            this.ck_ChangeQuadrant_CuttingSchemeManipulation.UseVisualStyleBackColor = false;
            this.ck_ChangeQuadrant_CuttingSchemeManipulation.Click += new System.EventHandler(this.ck_Click);
            this.ck_ChangeQuadrant_CuttingSchemeManipulation.CheckedChanged += new System.EventHandler(this.ck_ChangeQuadrant_CuttingSchemeManipulation_CheckedChanged);
            // 
            // ck_W_CuttingSchemeManipulation
            // 
            resources.ApplyResources(this.ck_W_CuttingSchemeManipulation, "ck_W_CuttingSchemeManipulation");
            this.ck_W_CuttingSchemeManipulation.BackColor = System.Drawing.Color.Transparent;
            this.ck_W_CuttingSchemeManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_W_CuttingSchemeManipulation.Name = "ck_W_CuttingSchemeManipulation";
            this.ck_W_CuttingSchemeManipulation.UseVisualStyleBackColor = false;
            this.ck_W_CuttingSchemeManipulation.Click += new System.EventHandler(this.ck_Click);
            // 
            // ck_Q_CuttingSchemeManipulation
            // 
            resources.ApplyResources(this.ck_Q_CuttingSchemeManipulation, "ck_Q_CuttingSchemeManipulation");
            this.ck_Q_CuttingSchemeManipulation.BackColor = System.Drawing.Color.Transparent;
            this.ck_Q_CuttingSchemeManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_Q_CuttingSchemeManipulation.Name = "ck_Q_CuttingSchemeManipulation";
            this.ck_Q_CuttingSchemeManipulation.UseVisualStyleBackColor = false;
            this.ck_Q_CuttingSchemeManipulation.Click += new System.EventHandler(this.ck_Click);
            // 
            // ck_R_CuttingSchemeManipulation
            // 
            resources.ApplyResources(this.ck_R_CuttingSchemeManipulation, "ck_R_CuttingSchemeManipulation");
            this.ck_R_CuttingSchemeManipulation.BackColor = System.Drawing.Color.Transparent;
            this.ck_R_CuttingSchemeManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_R_CuttingSchemeManipulation.Name = "ck_R_CuttingSchemeManipulation";
            this.ck_R_CuttingSchemeManipulation.UseVisualStyleBackColor = false;
            this.ck_R_CuttingSchemeManipulation.Click += new System.EventHandler(this.ck_Click);
            // 
            // ck_Y_CuttingSchemeManipulation
            // 
            resources.ApplyResources(this.ck_Y_CuttingSchemeManipulation, "ck_Y_CuttingSchemeManipulation");
            this.ck_Y_CuttingSchemeManipulation.BackColor = System.Drawing.Color.Transparent;
            this.ck_Y_CuttingSchemeManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_Y_CuttingSchemeManipulation.Name = "ck_Y_CuttingSchemeManipulation";
            this.ck_Y_CuttingSchemeManipulation.UseVisualStyleBackColor = false;
            this.ck_Y_CuttingSchemeManipulation.Click += new System.EventHandler(this.ck_Click);
            // 
            // ck_Z_CuttingSchemeManipulation
            // 
            resources.ApplyResources(this.ck_Z_CuttingSchemeManipulation, "ck_Z_CuttingSchemeManipulation");
            this.ck_Z_CuttingSchemeManipulation.BackColor = System.Drawing.Color.Transparent;
            this.ck_Z_CuttingSchemeManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_Z_CuttingSchemeManipulation.Name = "ck_Z_CuttingSchemeManipulation";
            this.ck_Z_CuttingSchemeManipulation.UseVisualStyleBackColor = false;
            this.ck_Z_CuttingSchemeManipulation.Click += new System.EventHandler(this.ck_Click);
            // 
            // ck_X_CuttingSchemeManipulation
            // 
            resources.ApplyResources(this.ck_X_CuttingSchemeManipulation, "ck_X_CuttingSchemeManipulation");
            this.ck_X_CuttingSchemeManipulation.BackColor = System.Drawing.Color.Transparent;
            this.ck_X_CuttingSchemeManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_X_CuttingSchemeManipulation.Name = "ck_X_CuttingSchemeManipulation";
            this.ck_X_CuttingSchemeManipulation.UseVisualStyleBackColor = false;
            this.ck_X_CuttingSchemeManipulation.Click += new System.EventHandler(this.ck_Click);
            // 
            // gb_TXMode
            // 
            this.gb_TXMode.BackColor = System.Drawing.Color.Transparent;
            this.gb_TXMode.Controls.Add(this.checkBox27);
            this.gb_TXMode.Controls.Add(this.ck_EndCutCycle_TxMode);
            this.gb_TXMode.Controls.Add(this.ck_StartCutCycle_TxMode);
            resources.ApplyResources(this.gb_TXMode, "gb_TXMode");
            this.gb_TXMode.ForeColor = System.Drawing.Color.Black;
            this.gb_TXMode.Name = "gb_TXMode";
            this.gb_TXMode.TabStop = false;
            // 
            // checkBox27
            // 
            resources.ApplyResources(this.checkBox27, "checkBox27");
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.UseVisualStyleBackColor = true;
            // 
            // ck_EndCutCycle_TxMode
            // 
            resources.ApplyResources(this.ck_EndCutCycle_TxMode, "ck_EndCutCycle_TxMode");
            this.ck_EndCutCycle_TxMode.BackColor = System.Drawing.Color.Transparent;
            this.ck_EndCutCycle_TxMode.ForeColor = System.Drawing.Color.Black;
            this.ck_EndCutCycle_TxMode.Name = "ck_EndCutCycle_TxMode";
            this.ck_EndCutCycle_TxMode.UseVisualStyleBackColor = false;
            this.ck_EndCutCycle_TxMode.Click += new System.EventHandler(this.ck_Click);
            // 
            // ck_StartCutCycle_TxMode
            // 
            resources.ApplyResources(this.ck_StartCutCycle_TxMode, "ck_StartCutCycle_TxMode");
            this.ck_StartCutCycle_TxMode.BackColor = System.Drawing.Color.Transparent;
            this.ck_StartCutCycle_TxMode.ForeColor = System.Drawing.Color.Black;
            this.ck_StartCutCycle_TxMode.Name = "ck_StartCutCycle_TxMode";
            this.ck_StartCutCycle_TxMode.UseVisualStyleBackColor = false;
            this.ck_StartCutCycle_TxMode.Click += new System.EventHandler(this.ck_Click);
            // 
            // gb_BreakoutPort
            // 
            this.gb_BreakoutPort.Controls.Add(this.rb_Host1BreakoutPort);
            this.gb_BreakoutPort.Controls.Add(this.rb_Host2BreakoutPort);
            this.gb_BreakoutPort.Controls.Add(this.rb_Com1BreakoutPort);
            this.gb_BreakoutPort.Controls.Add(this.rb_Com2BreakoutPort);
            this.gb_BreakoutPort.Controls.Add(this.rb_NoBreakoutPort);
            this.gb_BreakoutPort.Controls.Add(this.checkBox10);
            resources.ApplyResources(this.gb_BreakoutPort, "gb_BreakoutPort");
            this.gb_BreakoutPort.ForeColor = System.Drawing.Color.Black;
            this.gb_BreakoutPort.Name = "gb_BreakoutPort";
            this.gb_BreakoutPort.TabStop = false;
            // 
            // rb_Host1BreakoutPort
            // 
            resources.ApplyResources(this.rb_Host1BreakoutPort, "rb_Host1BreakoutPort");
            this.rb_Host1BreakoutPort.ForeColor = System.Drawing.Color.Black;
            this.rb_Host1BreakoutPort.Name = "rb_Host1BreakoutPort";
            this.rb_Host1BreakoutPort.TabStop = true;
            this.rb_Host1BreakoutPort.UseVisualStyleBackColor = true;
            this.rb_Host1BreakoutPort.Click += new System.EventHandler(this.ck_Click);
            // 
            // rb_Host2BreakoutPort
            // 
            resources.ApplyResources(this.rb_Host2BreakoutPort, "rb_Host2BreakoutPort");
            this.rb_Host2BreakoutPort.ForeColor = System.Drawing.Color.Black;
            this.rb_Host2BreakoutPort.Name = "rb_Host2BreakoutPort";
            this.rb_Host2BreakoutPort.TabStop = true;
            this.rb_Host2BreakoutPort.UseVisualStyleBackColor = true;
            this.rb_Host2BreakoutPort.Click += new System.EventHandler(this.ck_Click);
            // 
            // rb_Com1BreakoutPort
            // 
            resources.ApplyResources(this.rb_Com1BreakoutPort, "rb_Com1BreakoutPort");
            this.rb_Com1BreakoutPort.ForeColor = System.Drawing.Color.Black;
            this.rb_Com1BreakoutPort.Name = "rb_Com1BreakoutPort";
            this.rb_Com1BreakoutPort.TabStop = true;
            this.rb_Com1BreakoutPort.UseVisualStyleBackColor = true;
            this.rb_Com1BreakoutPort.Click += new System.EventHandler(this.ck_Click);
            // 
            // rb_Com2BreakoutPort
            // 
            resources.ApplyResources(this.rb_Com2BreakoutPort, "rb_Com2BreakoutPort");
            this.rb_Com2BreakoutPort.ForeColor = System.Drawing.Color.Black;
            this.rb_Com2BreakoutPort.Name = "rb_Com2BreakoutPort";
            this.rb_Com2BreakoutPort.TabStop = true;
            this.rb_Com2BreakoutPort.UseVisualStyleBackColor = true;
            this.rb_Com2BreakoutPort.Click += new System.EventHandler(this.ck_Click);
            // 
            // rb_NoBreakoutPort
            // 
            resources.ApplyResources(this.rb_NoBreakoutPort, "rb_NoBreakoutPort");
            this.rb_NoBreakoutPort.Checked = true;
            this.rb_NoBreakoutPort.ForeColor = System.Drawing.Color.Black;
            this.rb_NoBreakoutPort.Name = "rb_NoBreakoutPort";
            this.rb_NoBreakoutPort.TabStop = true;
            this.rb_NoBreakoutPort.UseVisualStyleBackColor = true;
            this.rb_NoBreakoutPort.Click += new System.EventHandler(this.ck_Click);
            // 
            // checkBox10
            // 
            resources.ApplyResources(this.checkBox10, "checkBox10");
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.ForeColor = System.Drawing.Color.Black;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.ForeColor = System.Drawing.Color.Black;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // BreakoutParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gb_BreakoutPort);
            this.Controls.Add(this.gb_NetMode);
            this.Controls.Add(this.gb_BreakoutType);
            this.Controls.Add(this.gb_TXMode);
            this.Controls.Add(this.gb_CuttingSchemeManipulation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BreakoutParameters";
            this.Shown += new System.EventHandler(this.BreakoutParameters_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BreakoutParameters_KeyDown);
            this.Load += new System.EventHandler(this.BreakoutParameters_Load);
            this.gb_NetMode.ResumeLayout(false);
            this.gb_NetMode.PerformLayout();
            this.gb_BreakoutType.ResumeLayout(false);
            this.gb_BreakoutType.PerformLayout();
            this.gb_CuttingSchemeManipulation.ResumeLayout(false);
            this.gb_CuttingSchemeManipulation.PerformLayout();
            this.gb_TXMode.ResumeLayout(false);
            this.gb_TXMode.PerformLayout();
            this.gb_BreakoutPort.ResumeLayout(false);
            this.gb_BreakoutPort.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


        #region Methods

        //--------------------------------------------Method Save "
        private void saveData()
        {
            try
            {

                //Breakout Type
                if (rb_Manual_BreakoutType.Checked)
                    UTILITY.SetValueToHashParameters("CFG_TIPOTRONC", "1", ref HashConfig);
                // These are separate ifs rather than else-ifs. The radio buttons in the group are
                // mutually exclusive, so only one assignment runs.
                if (rb_AutomaticPLC_BreakoutType.Checked)
                    UTILITY.SetValueToHashParameters("CFG_TIPOTRONC", "4", ref HashConfig);
                // The four type codes 1, 4, 8 and 16 are the ones Load's switch recognizes, so a
                // saved type reopens with the same button checked. The exception is when
                // GestCarScar is "4" or TroncAutomPLC is "1", because those settings override it.
                if (rb_PLCModbus_BreakoutType.Checked)
                    UTILITY.SetValueToHashParameters("CFG_TIPOTRONC", "8", ref HashConfig);
                if (rb_AutomaticVSX_BreakoutType.Checked)
                    UTILITY.SetValueToHashParameters("CFG_TIPOTRONC", "16", ref HashConfig);

                //Net Mode
                if (rb_Packet_NetMode.Checked)
                    UTILITY.SetValueToHashParameters("TroncEveMode", "1", ref HashConfig);
                else if (rb_File_NetMode.Checked)
                    UTILITY.SetValueToHashParameters("TroncEveMode", "2", ref HashConfig);

                // The path keys depend on TroncAutomPLC, and Load reads them under the same test.
                // If the two tests differ, the values shown and the values saved end up under
                // different keys.
                if (UTILITY.GetValueFromHashParameter("TroncAutomPLC", HashConfig) == "1")
                {
                    // Under TroncAutomPLC "1", the two text boxes feed TroncOutPath and
                    // TroncOutFileName, and the Eve pair keeps whatever value it already had.
                    UTILITY.SetValueToHashParameters("TroncOutPath", txt_OutputPath_NetMode.Text, ref HashConfig);
                    UTILITY.SetValueToHashParameters("TroncOutFileName", txt_OutFileName_NetMode.Text, ref HashConfig);
                }
                else
                {
                    // In this branch only the Eve pair is written, and TroncOutPath and
                    // TroncOutFileName are left untouched.
                    UTILITY.SetValueToHashParameters("TroncEveOutPath", txt_OutputPath_NetMode.Text, ref HashConfig);
                    UTILITY.SetValueToHashParameters("TroncEveOutFileName", txt_OutFileName_NetMode.Text, ref HashConfig);
                }

                // Load treats only "0" as unchecked. Any other stored value reopens checked and is
                // rewritten as "1" on the next save.
                if (cb_AttesaRisposta.Checked) UTILITY.SetValueToHashParameters("TroncAttesaRisposta", "1", ref HashConfig);
                else UTILITY.SetValueToHashParameters("TroncAttesaRisposta", "0", ref HashConfig);

                //Transmission Mode
                int Mask = 0;
                // The mask is rebuilt from zero on every save, so only the two bits that have
                // check boxes survive a round trip.
                if (ck_StartCutCycle_TxMode.Checked)
                    Mask |= 1;
                if (ck_EndCutCycle_TxMode.Checked)
                    Mask |= 2;

                // The mask mirrors Load: start is 1 and end is 2. Both checked gives 3, neither
                // gives 0.
                UTILITY.SetValueToHashParameters("TroncEveModeComTx", Mask, ref HashConfig);

                //Breakout Port
                //Assegnazione variabile in base alle com scelta.
                if (rb_NoBreakoutPort.Checked)
                    UTILITY.SetValueToHashParameters("TroncCom", "-1", ref HashConfig);
                // As with the type, these are separate ifs over mutually exclusive radio buttons.
                // The codes -1, 1, 2, 4 and 8 match Load's switch. The port is written even when
                // gb_BreakoutPort is hidden in file mode or disabled for the PLC type, so the
                // button Load selected is saved back.
                if (rb_Com1BreakoutPort.Checked)
                    UTILITY.SetValueToHashParameters("TroncCom", "1", ref HashConfig);
                if (rb_Com2BreakoutPort.Checked)
                    UTILITY.SetValueToHashParameters("TroncCom", "2", ref HashConfig);
                if (rb_Host1BreakoutPort.Checked)
                    UTILITY.SetValueToHashParameters("TroncCom", "4", ref HashConfig);
                if (rb_Host2BreakoutPort.Checked)
                    UTILITY.SetValueToHashParameters("TroncCom", "8", ref HashConfig);

                //Cutting Scheme manipulation                
                Mask = 0;
                // This mask is also rebuilt from zero, so stored bits above 64 are dropped. For
                // example, a stored 129 (128+1) reopens with only X checked and saves back as 1.
                if (ck_X_CuttingSchemeManipulation.Checked)
                    Mask |= 1;
                if (ck_Y_CuttingSchemeManipulation.Checked)
                    Mask |= 2;
                if (ck_Z_CuttingSchemeManipulation.Checked)
                    Mask |= 4;
                if (ck_W_CuttingSchemeManipulation.Checked)
                    Mask |= 8;
                if (ck_Q_CuttingSchemeManipulation.Checked)
                    Mask |= 16;
                if (ck_R_CuttingSchemeManipulation.Checked)
                    Mask |= 32;
                if (ck_ChangeQuadrant_CuttingSchemeManipulation.Checked)
                    Mask |= 64;
                // The bits are X=1, Y=2, Z=4, W=8, Q=16, R=32 and change quadrant=64. For example,
                // X plus Z plus change quadrant gives 1+4+64 = 69.
                UTILITY.SetValueToHashParameters("maskRielabCuttingScheme", Mask, ref HashConfig);
                // The combo's text is saved even while the combo is disabled because the
                // change-quadrant box is unchecked.
                UTILITY.SetValueToHashParameters("cutQuadrant", cb_ChangeQuadrant.Text, ref HashConfig);
            }
            catch (Exception e1)
            {
                String message = e1.ToString();
                // Any exception stops the save partway through, so keys written before the failure
                // keep their new values.
                MessageBox.Show("WARNING : Data modification aborted. ", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }



        //----------------------------------------btn_ok_click
        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            // OK saves only while Apply is still enabled. After Apply has saved and disabled
            // itself, OK just closes and does not write the same values twice.
            if (btn_apply.Enabled)
                saveData();
            // btn_ok carries DialogResult.OK, so a caller using ShowDialog gets OK whether or not
            // this click wrote anything.
            Close();
        }



        //----------------------------------------btn_apply_click
        private void btn_apply_Click(object sender, System.EventArgs e)
        {
            // saveData shows its own warning on failure, but Apply is disabled afterwards in
            // either case.
            saveData();
            // Disabled Apply marks the settings as saved. The next ck_Click, qualifying text
            // change or wait-for-reply click turns it back on.
            btn_apply.Enabled = false;
        }



        //-------------------------------------------btn_cancel_click
        private void btn_cancel_Click(object sender, System.EventArgs e)
        {
            // Nothing is written here, but values an earlier Apply saved stay in the shared table.
            Close();
        }


        //--------------------------------------- ck_ChangeQuadrant_CuttingSchemeManipulation_CheckedChanged                

        private void ck_ChangeQuadrant_CuttingSchemeManipulation_CheckedChanged(object sender, EventArgs e)
        {
            int accessori = int.Parse(UTILITY.GetValueFromHashParameter("Accessori", HashConfig));
            // The quadrant combo is usable only while its checkbox is checked. The handler also
            // runs when Load sets the box.
            cb_ChangeQuadrant.Enabled = ck_ChangeQuadrant_CuttingSchemeManipulation.Checked;
        }


        private void btn_Browse_NetMode_Click(object sender, System.EventArgs e)
        {
            fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txt_OutputPath_NetMode.Text = fbd.SelectedPath;
            }

        }

        //---------------------------------------------------getValueFromHashTable
        //restituisce il valore relativo alla key passata
        private string getValueFromHashTable(string key)
        {
            // A missing key reads as "0" instead of null.
            if (HashConfig[key] != null)
                return HashConfig[key].ToString();
            else return "0";
        }




        /// <summary>
        /// Only fills controls from HashConfig and never writes to it. Setting Checked from code
        /// raises CheckedChanged but not Click, so ck_Click does not run here. Setting the text
        /// boxes does raise txt_TextChanged.
        /// </summary>
        private void BreakoutParameters_Load(object sender, EventArgs e)
        {
            // Reused for the transmission mask and then the scheme mask.
            int Mask;


            //Breakout Type            
            if (UTILITY.GetValueFromHashParameter("GestCarScar", HashConfig) == "4")
            {
                // Only the PLC and manual buttons are disabled, so PLC Modbus stays selectable.
                // CFG_TIPOTRONC is not read in this branch.
                rb_AutomaticVSX_BreakoutType.Checked = true;
                rb_AutomaticPLC_BreakoutType.Enabled = false;//disattivo opzione trancia automatica plc
                rb_Manual_BreakoutType.Enabled = false;//disattivo opzione manuale
            }
            else
            {
                // With TroncAutomPLC set to "1", the PLC type is forced and CFG_TIPOTRONC is
                // ignored.
                if (UTILITY.GetValueFromHashParameter("TroncAutomPLC", HashConfig) == "1")
                {
                    rb_AutomaticPLC_BreakoutType.Checked = true;
                    rb_Manual_BreakoutType.Enabled = false;//disattivo opzione manuale
                    // PLC Modbus is left enabled, so it is the only other type the user can switch
                    // to here.
                    rb_AutomaticVSX_BreakoutType.Enabled = false;//disattivo opzione manuale
                }
                else
                    switch (UTILITY.GetValueFromHashParameter("CFG_TIPOTRONC", HashConfig))
                    {
                        case "1":
                            rb_Manual_BreakoutType.Checked = true;
                            break;
                        case "4":
                            rb_AutomaticPLC_BreakoutType.Checked = true;
                            break;
                        case "8":
                            rb_PLCModbus_BreakoutType.Checked = true;
                            break;
                        case "16":
                            rb_AutomaticVSX_BreakoutType.Checked = true;
                            break;
                        // An unknown or missing type falls back to manual, which is also the
                        // designer default.
                        default:
                            rb_Manual_BreakoutType.Checked = true;
                            break;
                    }
            }

            //Net Mode
            switch (UTILITY.GetValueFromHashParameter("TroncEveMode", HashConfig))
            {
                case "1":
                    rb_Packet_NetMode.Checked = true;
                    // The net-mode radios' Click handlers only clear text, so this visibility is
                    // set once per Load and does not follow later net-mode clicks.
                    gb_BreakoutPort.Visible = true;
                    break;
                case "2":
                // Any value other than "1", including a missing key, shows file mode and hides the
                // port group.
                default:
                    rb_File_NetMode.Checked = true;
                    gb_BreakoutPort.Visible = false;
                    break;
            }

            //tronc
            if (UTILITY.GetValueFromHashParameter("TroncAutomPLC", HashConfig) == "1")
            {
                txt_OutputPath_NetMode.Text = UTILITY.GetValueFromHashParameter("TroncOutPath", HashConfig);
                txt_OutFileName_NetMode.Text = UTILITY.GetValueFromHashParameter("TroncOutFileName", HashConfig);
            }
            else
            {
                txt_OutputPath_NetMode.Text = UTILITY.GetValueFromHashParameter("TroncEveOutPath", HashConfig);
                txt_OutFileName_NetMode.Text = UTILITY.GetValueFromHashParameter("TroncEveOutFileName", HashConfig);
            }

            //Attesa risposta
            if (UTILITY.GetValueFromHashParameter("TroncAttesaRisposta", HashConfig) == "0")
                cb_AttesaRisposta.Checked = false;
            else
                cb_AttesaRisposta.Checked = true;


            //Transmission Mode            
            Mask = int.Parse(UTILITY.GetValueFromHashParameter("TroncEveModeComTx", HashConfig));
            // Bit 1 means transmit at cycle start and bit 2 at cycle end. A stored 3 checks both
            // boxes.
            ck_StartCutCycle_TxMode.Checked = !((Mask & 1) == 0);
            // Bits other than 1 and 2 are ignored. For example, a stored 5 (4+1) checks only the
            // start box and saves back as 1.
            ck_EndCutCycle_TxMode.Checked = !((Mask & 2) == 0);


            //Breakout port
            switch (UTILITY.GetValueFromHashParameter("TroncCom", HashConfig))
            {

                // "-1" means no port. Unknown values also fall back to no port, so saving
                // afterwards writes "-1".
                case "-1":
                    rb_NoBreakoutPort.Checked = true;
                    break;
                case "1":
                    rb_Com1BreakoutPort.Checked = true;
                    break;
                case "2":
                    rb_Com2BreakoutPort.Checked = true;
                    break;
                case "4":
                    rb_Host1BreakoutPort.Checked = true;
                    break;
                case "8":
                    rb_Host2BreakoutPort.Checked = true;
                    break;
                default:
                    rb_NoBreakoutPort.Checked = true;
                    break;
            }


            //Cutting Scheme manipulation            
            Mask = int.Parse(UTILITY.GetValueFromHashParameter("maskRielabCuttingScheme", HashConfig));
            // These bits must match the values saveData ORs into maskRielabCuttingScheme.
            ck_X_CuttingSchemeManipulation.Checked = !((Mask & 1) == 0);
            ck_Y_CuttingSchemeManipulation.Checked = !((Mask & 2) == 0);
            ck_Z_CuttingSchemeManipulation.Checked = !((Mask & 4) == 0);
            ck_W_CuttingSchemeManipulation.Checked = !((Mask & 8) == 0);
            ck_Q_CuttingSchemeManipulation.Checked = !((Mask & 16) == 0);
            ck_R_CuttingSchemeManipulation.Checked = !((Mask & 32) == 0);
            // Checked raises CheckedChanged only when its value changes. The box starts unchecked,
            // so the combo's Enabled is synced here only when bit 64 is set.
            ck_ChangeQuadrant_CuttingSchemeManipulation.Checked = !((Mask & 64) == 0);
            // cutQuadrant is saved as the combo's text and read back as an integer minus one, so
            // the item texts must be 1-based integers. For example, a stored "2" selects index 1.
            // A non-numeric value throws here, and Load has no try block.
            cb_ChangeQuadrant.SelectedIndex = Convert.ToInt32(UTILITY.GetValueFromHashParameter("cutQuadrant", HashConfig)) - 1;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this handler sees keys before the focused
        /// control's KeyDown. The F2 test uses e.Control and e.Shift, so holding Alt as well still
        /// matches. The Enter test compares Modifiers exactly, so Ctrl+Shift+Enter does nothing
        /// here.
        /// </summary>
        private void BreakoutParameters_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F2 passes this form to _Global.CatturaSalvaVideata. Ctrl+Enter saves any
            // pending changes and closes, the same as OK.
            if ((e.Control) && (e.Shift) && (e.KeyCode == Keys.F2))
                _Global.CatturaSalvaVideata(this);
            else if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.Enter))
            {
                if (this.btn_apply.Enabled)
                    saveData();
                // Marking the key handled before closing stops it from being processed further as
                // an ordinary Enter.
                e.Handled = true;
                this.Close();

            }
        }



        /// <summary>
        /// Shared by both net-mode text boxes and dispatched on the sender's Name string, so
        /// renaming either control without updating the cases below stops the arrow and Enter
        /// navigation for it.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt;
            txt = (TextBox)sender;
            {
                // Enter or Down moves from the path to the file name, and Up moves back. Escape
                // closes without saving.
                switch (e.Modifiers)
                {
                    // Modifiers must be exactly None or exactly Control. Shift+Enter, for
                    // instance, matches neither case and is ignored.
                    case Keys.None:
                        if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Down))
                        {
                            switch (txt.Name)
                            {
                                case "txt_OutputPath_NetMode":
                                    this.txt_OutFileName_NetMode.Focus();
                                    this.txt_OutFileName_NetMode.SelectAll();
                                    break;
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            switch (txt.Name)
                            {

                                case "txt_OutFileName_NetMode":
                                    this.txt_OutputPath_NetMode.Focus();
                                    this.txt_OutputPath_NetMode.SelectAll();
                                    break;
                            }
                        }
                        else if (e.KeyCode == Keys.Escape)
                            this.Close();
                        break;
                    case Keys.Control:
                        // Ctrl+Enter inside a text box acts like OK: it saves only if changes are
                        // pending, then closes.
                        if (e.KeyCode == Keys.Enter)
                        {
                            if (this.btn_apply.Enabled)
                                saveData();
                            this.Close();
                        }
                        break;
                }
            }
        }

        private void BreakoutParameters_Shown(object sender, EventArgs e)
        {
            // This repeats the rule in ck_Click: the automatic PLC type disables the scheme and
            // port groups. It runs at Shown because Load sets the radio buttons without raising
            // Click.
            if (rb_AutomaticPLC_BreakoutType.Checked)
            {
                this.gb_CuttingSchemeManipulation.Enabled = false;
                this.gb_BreakoutPort.Enabled = false;
            }
            else
            {
                this.gb_CuttingSchemeManipulation.Enabled = true;
                this.gb_BreakoutPort.Enabled = true;
            }

            // Focus goes to the output path box so the Enter and Down navigation in txt_KeyDown
            // starts from the first field.
            this.txt_OutputPath_NetMode.Focus();
            // Load sets the text boxes programmatically, which fires txt_TextChanged and enables
            // Apply. Disabling Apply here, after Load, makes the dialog open with nothing pending.
            this.btn_apply.Enabled = false;

        }

        


        /// <summary>
        /// This is the shared Click handler for the type and port radios, the scheme and
        /// transmission check boxes, and the quadrant combo's committed selection. The net-mode
        /// radios use their own handlers.
        /// </summary>
        private void ck_Click(object sender, EventArgs e)
        {

            // A click enables Apply when the path or the file name is non-empty.
            if (!((txt_OutFileName_NetMode.Text.Equals(""))) || (!((txt_OutputPath_NetMode.Text.Equals("")))))
                btn_apply.Enabled = btn_ok.Enabled = true;

            // The automatic PLC type leaves scheme manipulation and the port unused, so those
            // groups are disabled while it is selected.
            if (this.rb_AutomaticPLC_BreakoutType.Checked)
            {
                // Setting Enabled to false on a group box disables all its children, so the scheme
                // check boxes, the quadrant combo and the port radios become unusable while the
                // PLC type is checked.
                this.gb_CuttingSchemeManipulation.Enabled = false;
                this.gb_BreakoutPort.Enabled = false;
            }
            else
            {
                this.gb_CuttingSchemeManipulation.Enabled = true;
                this.gb_BreakoutPort.Enabled = true;
            }
        }

        private void btn_Browse_NetMode_Click_1(object sender, EventArgs e)
        {
            string txt = "";

            // In packet mode the chosen folder goes into the file name box; otherwise it goes into
            // the output path box.
            if (rb_Packet_NetMode.Checked)
                txt = txt_OutFileName_NetMode.Name;
            else
                txt = txt_OutputPath_NetMode.Name;
            // selectPath receives a control's Name, not a path.
            selectPath(txt);
        }

        private void selectPath(string txt)
        {
            // If the user cancels, neither text box changes. On OK, assigning Text raises
            // txt_TextChanged, which enables Apply when the chosen path is non-empty.
            fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // The target control is looked up by its Name among gb_NetMode's children, so the
                // name passed in must belong to a control inside that group.
                gb_NetMode.Controls[txt].Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Switching to packet mode clears the file name. This fires txt_TextChanged, which can
        /// only enable Apply, never disable it.
        /// </summary>
        private void rb_Packet_NetMode_Click(object sender, EventArgs e)
        {
            // Click fires even when this button is already checked, so clicking Packet again
            // clears the file name again. These clicks do not run ck_Click.
            txt_OutFileName_NetMode.Text = "";
        }

        /// <summary>
        /// Switching to file mode clears the output path.
        /// </summary>
        private void rb_File_NetMode_Click(object sender, EventArgs e)
        {
            // Clearing a box that is already empty raises no TextChanged, so Apply stays as it
            // was.
            txt_OutputPath_NetMode.Text = "";
        }

        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            // Either text box being non-empty and not "-1" is enough to enable Apply and OK.
            if ((!((txt_OutputPath_NetMode.Text.Equals(""))) && (!(txt_OutputPath_NetMode.Text.Equals("-1")))) || (!((txt_OutFileName_NetMode.Text.Equals(""))) && (!(txt_OutFileName_NetMode.Text.Equals("-1")))))
                btn_apply.Enabled = btn_ok.Enabled = true;
        }

        /// <summary>
        /// Toggling the wait-for-reply box enables Apply even when the path fields are empty.
        /// </summary>
        private void cb_AttesaRisposta_Click(object sender, EventArgs e)
        {
            // Unlike ck_Click and txt_TextChanged, this handler sets only Apply and leaves
            // btn_ok.Enabled as it is.
            btn_apply.Enabled = true;
        }
        #endregion
    }
}

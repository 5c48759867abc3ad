/*
 * Edits cutting parameters kept in _Global.CFGParameters and the database: pressures, speeds,
 * descent time, X/Y and plastic increments, Lubr settings and material. Load fills the controls.
 * RicaricaComboThick lists the THICK rows for the current TipoTestina after an entry 0 built from
 * the configuration, and choosing an entry copies it into the text boxes through refreshThick.
 * Each box shows its range on entry and is checked by checkValue on leave, while key handlers move
 * focus in a fixed order. Any change enables Apply, and SalvaSuDB writes all fields back and adds
 * aggiornaSoglie to _Global.Message and _Global.MessageRTX.
 */
#region Using directives

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Text;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_UTILITY;
using LOG;
using DLL_DBManager;
using DLL_MessageDialog;




#endregion

namespace PELLATRA
{
    /// <summary>
    /// Summary description for Parameters.
    /// </summary>
    public class Parameters1 : System.Windows.Forms.Form
    {
        #region Members

        /// <summary>
        /// Label of the first cb_Thick entry, whose values come from the configuration instead of
        /// the THICK table. RicaricaComboThick replaces this default with the localized message
        /// 1047 on every reload. SalvaSuDB stores it as lastThickName when UserDef is set, so the
        /// label and the saved name must be the same current text.
        /// </summary>
        private string USER_DEF = "User defined"; 
        /// <summary>
        /// Name of the entry that the plastic-film click looks for in cb_Thick. rb_MouseClick tries
        /// this literal first and switches to the localized message 1072 if no item matches. The
        /// glass click puts the literal back for the next try.
        /// </summary>
        private string PLASTICO  = "PLASTIC";
        /// <summary>
        /// Decimal separator of the thread's culture, taken when the form is built. Handlers
        /// replace a typed '.' with it before parsing, so "2.5" becomes "2,5" under a comma culture
        /// and parses as 2.5 in either culture. The constructor changes only CurrentUICulture,
        /// which does not affect this value.
        /// </summary>
        string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        /// <summary>
        /// Dialog opened by btn_save_Click. It is kept so that a second click can close the
        /// previous instance before building a new one.
        /// </summary>
        private Configura_pressioni _ConfiguraPressioni;
        private DeletePressures _DeletePressures = null;
        private DLL_GLOBAL.Global _Global;
        private LOG.LOG _LOG = null;

        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Parallel to cb_Thick.Items. Index 0 holds the configuration-based entry, and each later
        /// index holds the THICK row added together with the item at the same position, so
        /// refreshThick and btn_save_Click can look up a record by SelectedIndex.
        /// </summary>
        private ArrayList thicks;
        /// <summary>
        /// Working record. It is filled while loading and then set by refreshThick to the selected
        /// entry; SalvaSuDB reads its name and note to decide whether to log the note.
        /// </summary>
        private DLL_GLOBAL.STRUCTS.STRUCTS_GLOBAL.Thick record;


        private System.Windows.Forms.TextBox txt_VelocitaSoglia;
        private System.Windows.Forms.TextBox txt_MinSag;
        private System.Windows.Forms.TextBox txt_MaxSag;
        private System.Windows.Forms.TextBox txt_MinRett;
        private System.Windows.Forms.TextBox txt_MaxRett;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// lastThickName as it stood when the form was shown or after the last Apply. Cancel and
        /// Escape write it back into CFGParameters, so a selection made since then does not stay in
        /// memory.
        /// </summary>
        private string OldThickFileName;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.GroupBox gb_TipoCut;
        private System.Windows.Forms.GroupBox gb_IncrPlastic;
        private System.Windows.Forms.RadioButton rb_Plasticfilm;
        private System.Windows.Forms.RadioButton rb_Glass;
        private System.Windows.Forms.GroupBox gb_Lubr;
        private System.Windows.Forms.RadioButton rb_LubrOff;
        private System.Windows.Forms.RadioButton rb_LubrOn;
        private System.Windows.Forms.TextBox txt_IncEdgPlast;
        private System.Windows.Forms.TextBox txt_IncIntPlast;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_Thick;
        /// <summary>
        /// True once the field values no longer come straight from a listed entry; SalvaSuDB then
        /// saves USER_DEF as lastThickName instead of the combo text. Text edits and most clicks
        /// set it. Selecting an entry, a glass click, a plastic-film mouse click or a confirmed
        /// Configura_pressioni dialog clear it.
        /// </summary>
        private bool UserDef;

        #endregion
        private System.Windows.Forms.ComboBox cb_LubrType;
        /// <summary>
        /// Last key seen by a PreviewKeyDown handler. The Leave handlers use it to choose where
        /// focus goes next, and rb_MouseClick resets it to None.
        /// </summary>
        private System.Windows.Forms.Keys tasto_premuto;
        /// <summary>
        /// Control most recently entered, as set by btn_Enter or rb_Enter. The Leave handlers cast
        /// it to find out which button or radio is being left.
        /// </summary>
        private object controllo;
        /// <summary>
        /// Index of cb_LubrType when a key last arrived through cb_PreviewKeyDown.
        /// </summary>
        private int selezionato;
        private StatusBar.StatusBar statusBar1;
        private System.Windows.Forms.TextBox txt_RitStart;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_EndAdv;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_DeletePressure;
        private System.Windows.Forms.TextBox txt_VelSag;
        private System.Windows.Forms.TextBox txt_DiscTestina;
        private System.Windows.Forms.TextBox txt_VelRett;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;                  
        private System.Windows.Forms.TextBox txt_IncrPress;
        private System.Windows.Forms.TextBox txt_PressAppr;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_PressApproc;
        /// <summary>
        /// Value of TipoDiscesaTestina from the configuration. With "0", txt_PressAppr edits
        /// presAppr; with any other value it edits presInizDisc, and the loader reads Thickcuttool
        /// instead of ThickPresAppr.
        /// </summary>
        private string TipoDiscesaTestina;
        private System.Windows.Forms.GroupBox gb_IncrGlass;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_IncrX;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txt_IncrY;
        /// <summary>
        /// TipoTestina value read in the constructor. RicaricaComboThick lists only THICK rows
        /// whose THICKTESTINA equals it.
        /// </summary>
        private string testina = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the shared configuration and log. It sets the UI culture from
        /// _Glob.CurrentLanguage before InitializeComponent, so the resource manager applies the
        /// texts and layout for that language.
        /// </summary>
        public Parameters1(Global _Glob, LOG.LOG _log)
        {
            this._Global = _Glob;
            this._LOG = _log;
            UserDef = false;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Glob.CurrentLanguage);
            InitializeComponent();
           
            int _accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));             

            // Reads TipoTestina for the chosen configuration from the PELLATRA table. A missing or
            // empty value falls back to "0", so the THICK filter in RicaricaComboThick always has
            // a value.
            testina = _Global.myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' AND BCMSPARAM='TipoTestina' AND BCMSCONFIG = " + _Global.ConfigurazioneScelta, "BCMSVALUE");
            if (string.IsNullOrEmpty(testina)) testina = "0";

            TipoDiscesaTestina = DLL_UTILITY.UTILITY.GetValueFromHashParameter("TipoDiscesaTestina", _Global.CFGParameters);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Parameters1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_IncrPress = new System.Windows.Forms.TextBox();
            this.txt_PressAppr = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_PressApproc = new System.Windows.Forms.Label();
            this.txt_VelSag = new System.Windows.Forms.TextBox();
            this.txt_DiscTestina = new System.Windows.Forms.TextBox();
            this.txt_VelRett = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_DeletePressure = new System.Windows.Forms.Button();
            this.cb_Thick = new System.Windows.Forms.ComboBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.txt_VelocitaSoglia = new System.Windows.Forms.TextBox();
            this.txt_MinSag = new System.Windows.Forms.TextBox();
            this.txt_MaxSag = new System.Windows.Forms.TextBox();
            this.txt_MinRett = new System.Windows.Forms.TextBox();
            this.txt_MaxRett = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_TipoCut = new System.Windows.Forms.GroupBox();
            this.rb_Plasticfilm = new System.Windows.Forms.RadioButton();
            this.rb_Glass = new System.Windows.Forms.RadioButton();
            this.gb_IncrPlastic = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_IncEdgPlast = new System.Windows.Forms.TextBox();
            this.txt_IncIntPlast = new System.Windows.Forms.TextBox();
            this.gb_Lubr = new System.Windows.Forms.GroupBox();
            this.txt_RitStart = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_EndAdv = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cb_LubrType = new System.Windows.Forms.ComboBox();
            this.rb_LubrOff = new System.Windows.Forms.RadioButton();
            this.rb_LubrOn = new System.Windows.Forms.RadioButton();
            this.statusBar1 = new StatusBar.StatusBar();
            this.gb_IncrGlass = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_IncrX = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_IncrY = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gb_TipoCut.SuspendLayout();
            this.gb_IncrPlastic.SuspendLayout();
            this.gb_Lubr.SuspendLayout();
            this.gb_IncrGlass.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.txt_IncrPress);
            this.groupBox1.Controls.Add(this.txt_PressAppr);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.lbl_PressApproc);
            this.groupBox1.Controls.Add(this.txt_VelSag);
            this.groupBox1.Controls.Add(this.txt_DiscTestina);
            this.groupBox1.Controls.Add(this.txt_VelRett);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.btn_DeletePressure);
            this.groupBox1.Controls.Add(this.cb_Thick);
            this.groupBox1.Controls.Add(this.btn_save);
            this.groupBox1.Controls.Add(this.txt_VelocitaSoglia);
            this.groupBox1.Controls.Add(this.txt_MinSag);
            this.groupBox1.Controls.Add(this.txt_MaxSag);
            this.groupBox1.Controls.Add(this.txt_MinRett);
            this.groupBox1.Controls.Add(this.txt_MaxRett);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txt_IncrPress
            // 
            resources.ApplyResources(this.txt_IncrPress, "txt_IncrPress");
            this.txt_IncrPress.Name = "txt_IncrPress";
            this.txt_IncrPress.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_IncrPress.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_IncrPress.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_IncrPress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_PressAppr
            // 
            resources.ApplyResources(this.txt_PressAppr, "txt_PressAppr");
            this.txt_PressAppr.Name = "txt_PressAppr";
            this.txt_PressAppr.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_PressAppr.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_PressAppr.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_PressAppr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // lbl_PressApproc
            // 
            resources.ApplyResources(this.lbl_PressApproc, "lbl_PressApproc");
            this.lbl_PressApproc.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PressApproc.ForeColor = System.Drawing.Color.Black;
            this.lbl_PressApproc.Name = "lbl_PressApproc";
            // 
            // txt_VelSag
            // 
            resources.ApplyResources(this.txt_VelSag, "txt_VelSag");
            this.txt_VelSag.Name = "txt_VelSag";
            this.txt_VelSag.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_VelSag.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_VelSag.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_VelSag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_DiscTestina
            // 
            resources.ApplyResources(this.txt_DiscTestina, "txt_DiscTestina");
            this.txt_DiscTestina.Name = "txt_DiscTestina";
            this.txt_DiscTestina.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_DiscTestina.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_DiscTestina.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_DiscTestina.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_VelRett
            // 
            resources.ApplyResources(this.txt_VelRett, "txt_VelRett");
            this.txt_VelRett.Name = "txt_VelRett";
            this.txt_VelRett.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_VelRett.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_VelRett.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_VelRett.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // btn_DeletePressure
            // 
            resources.ApplyResources(this.btn_DeletePressure, "btn_DeletePressure");
            this.btn_DeletePressure.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_DeletePressure.ForeColor = System.Drawing.Color.White;
            this.btn_DeletePressure.Name = "btn_DeletePressure";
            this.btn_DeletePressure.UseVisualStyleBackColor = false;
            this.btn_DeletePressure.Enter += new System.EventHandler(this.btn_Enter);
            this.btn_DeletePressure.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_DeletePressure.Click += new System.EventHandler(this.btn_DeletePressure_Click);
            this.btn_DeletePressure.Leave += new System.EventHandler(this.btn_Leave);
            // 
            // cb_Thick
            // 
            this.cb_Thick.DropDownHeight = 145;
            this.cb_Thick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_Thick, "cb_Thick");
            this.cb_Thick.FormattingEnabled = true;
            this.cb_Thick.Name = "cb_Thick";
            this.cb_Thick.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // btn_save
            // 
            resources.ApplyResources(this.btn_save, "btn_save");
            this.btn_save.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.Name = "btn_save";
            this.btn_save.UseVisualStyleBackColor = false;
            this.btn_save.Enter += new System.EventHandler(this.btn_Enter);
            this.btn_save.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            this.btn_save.Leave += new System.EventHandler(this.btn_Leave);
            // 
            // txt_VelocitaSoglia
            // 
            resources.ApplyResources(this.txt_VelocitaSoglia, "txt_VelocitaSoglia");
            this.txt_VelocitaSoglia.Name = "txt_VelocitaSoglia";
            this.txt_VelocitaSoglia.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_VelocitaSoglia.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_VelocitaSoglia.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_VelocitaSoglia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_MinSag
            // 
            resources.ApplyResources(this.txt_MinSag, "txt_MinSag");
            this.txt_MinSag.Name = "txt_MinSag";
            this.txt_MinSag.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_MinSag.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_MinSag.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_MinSag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_MaxSag
            // 
            resources.ApplyResources(this.txt_MaxSag, "txt_MaxSag");
            this.txt_MaxSag.Name = "txt_MaxSag";
            this.txt_MaxSag.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_MaxSag.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_MaxSag.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_MaxSag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_MinRett
            // 
            resources.ApplyResources(this.txt_MinRett, "txt_MinRett");
            this.txt_MinRett.Name = "txt_MinRett";
            this.txt_MinRett.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_MinRett.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_MinRett.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_MinRett.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_MaxRett
            // 
            resources.ApplyResources(this.txt_MaxRett, "txt_MaxRett");
            this.txt_MaxRett.Name = "txt_MaxRett";
            this.txt_MaxRett.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_MaxRett.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_MaxRett.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_MaxRett.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // gb_TipoCut
            // 
            this.gb_TipoCut.BackColor = System.Drawing.Color.Transparent;
            this.gb_TipoCut.Controls.Add(this.rb_Plasticfilm);
            this.gb_TipoCut.Controls.Add(this.rb_Glass);
            resources.ApplyResources(this.gb_TipoCut, "gb_TipoCut");
            this.gb_TipoCut.ForeColor = System.Drawing.Color.Black;
            this.gb_TipoCut.Name = "gb_TipoCut";
            this.gb_TipoCut.TabStop = false;
            // 
            // rb_Plasticfilm
            // 
            resources.ApplyResources(this.rb_Plasticfilm, "rb_Plasticfilm");
            this.rb_Plasticfilm.ForeColor = System.Drawing.Color.Black;
            this.rb_Plasticfilm.Name = "rb_Plasticfilm";
            this.rb_Plasticfilm.UseVisualStyleBackColor = true;
            this.rb_Plasticfilm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_MouseClick);
            this.rb_Plasticfilm.Click += new System.EventHandler(this.Abilita_btn_Apply_Click);
            // 
            // rb_Glass
            // 
            resources.ApplyResources(this.rb_Glass, "rb_Glass");
            this.rb_Glass.Checked = true;
            this.rb_Glass.ForeColor = System.Drawing.Color.Black;
            this.rb_Glass.Name = "rb_Glass";
            this.rb_Glass.TabStop = true;
            this.rb_Glass.UseVisualStyleBackColor = true;
            this.rb_Glass.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_MouseClick);
            this.rb_Glass.Click += new System.EventHandler(this.Abilita_btn_Apply_Click);
            // 
            // gb_IncrPlastic
            // 
            this.gb_IncrPlastic.BackColor = System.Drawing.Color.Transparent;
            this.gb_IncrPlastic.Controls.Add(this.label9);
            this.gb_IncrPlastic.Controls.Add(this.label2);
            this.gb_IncrPlastic.Controls.Add(this.txt_IncEdgPlast);
            this.gb_IncrPlastic.Controls.Add(this.txt_IncIntPlast);
            resources.ApplyResources(this.gb_IncrPlastic, "gb_IncrPlastic");
            this.gb_IncrPlastic.ForeColor = System.Drawing.Color.Black;
            this.gb_IncrPlastic.Name = "gb_IncrPlastic";
            this.gb_IncrPlastic.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txt_IncEdgPlast
            // 
            resources.ApplyResources(this.txt_IncEdgPlast, "txt_IncEdgPlast");
            this.txt_IncEdgPlast.Name = "txt_IncEdgPlast";
            this.txt_IncEdgPlast.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_IncEdgPlast.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_IncEdgPlast.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_IncEdgPlast.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_IncIntPlast
            // 
            resources.ApplyResources(this.txt_IncIntPlast, "txt_IncIntPlast");
            this.txt_IncIntPlast.Name = "txt_IncIntPlast";
            this.txt_IncIntPlast.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_IncIntPlast.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_IncIntPlast.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_IncIntPlast.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // gb_Lubr
            // 
            this.gb_Lubr.BackColor = System.Drawing.Color.Transparent;
            this.gb_Lubr.Controls.Add(this.txt_RitStart);
            this.gb_Lubr.Controls.Add(this.label12);
            this.gb_Lubr.Controls.Add(this.txt_EndAdv);
            this.gb_Lubr.Controls.Add(this.label10);
            this.gb_Lubr.Controls.Add(this.cb_LubrType);
            this.gb_Lubr.Controls.Add(this.rb_LubrOff);
            this.gb_Lubr.Controls.Add(this.rb_LubrOn);
            resources.ApplyResources(this.gb_Lubr, "gb_Lubr");
            this.gb_Lubr.ForeColor = System.Drawing.Color.Black;
            this.gb_Lubr.Name = "gb_Lubr";
            this.gb_Lubr.TabStop = false;
            // 
            // txt_RitStart
            // 
            resources.ApplyResources(this.txt_RitStart, "txt_RitStart");
            this.txt_RitStart.Name = "txt_RitStart";
            this.txt_RitStart.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_RitStart.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_RitStart.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_RitStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // txt_EndAdv
            // 
            resources.ApplyResources(this.txt_EndAdv, "txt_EndAdv");
            this.txt_EndAdv.Name = "txt_EndAdv";
            this.txt_EndAdv.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_EndAdv.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_EndAdv.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_EndAdv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // cb_LubrType
            // 
            this.cb_LubrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_LubrType.FormattingEnabled = true;
            this.cb_LubrType.Items.AddRange(new object[] {
            resources.GetString("cb_LubrType.Items"),
            resources.GetString("cb_LubrType.Items1")});
            resources.ApplyResources(this.cb_LubrType, "cb_LubrType");
            this.cb_LubrType.Name = "cb_LubrType";
            this.cb_LubrType.SelectedIndexChanged += new System.EventHandler(this.Abilita_btn_Apply_Click);
            this.cb_LubrType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_LubrType_KeyDown);
            // 
            // rb_LubrOff
            // 
            resources.ApplyResources(this.rb_LubrOff, "rb_LubrOff");
            this.rb_LubrOff.ForeColor = System.Drawing.Color.Black;
            this.rb_LubrOff.Name = "rb_LubrOff";
            this.rb_LubrOff.Tag = "LUBR_OFF";
            this.rb_LubrOff.UseVisualStyleBackColor = true;
            this.rb_LubrOff.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_MouseClick);
            this.rb_LubrOff.Click += new System.EventHandler(this.Abilita_btn_Apply_Click);
            // 
            // rb_LubrOn
            // 
            resources.ApplyResources(this.rb_LubrOn, "rb_LubrOn");
            this.rb_LubrOn.Checked = true;
            this.rb_LubrOn.ForeColor = System.Drawing.Color.Black;
            this.rb_LubrOn.Name = "rb_LubrOn";
            this.rb_LubrOn.TabStop = true;
            this.rb_LubrOn.Tag = "LUBR_ON";
            this.rb_LubrOn.UseVisualStyleBackColor = true;
            this.rb_LubrOn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rb_MouseClick);
            this.rb_LubrOn.Click += new System.EventHandler(this.Abilita_btn_Apply_Click);
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Black;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "123456";
            // 
            // gb_IncrGlass
            // 
            this.gb_IncrGlass.BackColor = System.Drawing.Color.Transparent;
            this.gb_IncrGlass.Controls.Add(this.label13);
            this.gb_IncrGlass.Controls.Add(this.txt_IncrX);
            this.gb_IncrGlass.Controls.Add(this.label14);
            this.gb_IncrGlass.Controls.Add(this.txt_IncrY);
            resources.ApplyResources(this.gb_IncrGlass, "gb_IncrGlass");
            this.gb_IncrGlass.ForeColor = System.Drawing.Color.Black;
            this.gb_IncrGlass.Name = "gb_IncrGlass";
            this.gb_IncrGlass.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // txt_IncrX
            // 
            resources.ApplyResources(this.txt_IncrX, "txt_IncrX");
            this.txt_IncrX.Name = "txt_IncrX";
            this.txt_IncrX.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_IncrX.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_IncrX.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_IncrX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // txt_IncrY
            // 
            resources.ApplyResources(this.txt_IncrY, "txt_IncrY");
            this.txt_IncrY.Name = "txt_IncrY";
            this.txt_IncrY.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_IncrY.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_IncrY.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            this.txt_IncrY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Enter += new System.EventHandler(this.btn_Enter);
            this.btn_cancel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_cancel.Click += new System.EventHandler(this.btn_Click);
            this.btn_cancel.Leave += new System.EventHandler(this.btn_Leave);
            // 
            // btn_apply
            // 
            this.btn_apply.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Enter += new System.EventHandler(this.btn_Enter);
            this.btn_ok.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_ok.Click += new System.EventHandler(this.btn_Click);
            this.btn_ok.Leave += new System.EventHandler(this.btn_Leave);
            // 
            // Parameters1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.gb_IncrGlass);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.gb_Lubr);
            this.Controls.Add(this.gb_IncrPlastic);
            this.Controls.Add(this.gb_TipoCut);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Parameters1";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Parameters1_Shown);
            this.Load += new System.EventHandler(this.Parameters1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_TipoCut.ResumeLayout(false);
            this.gb_TipoCut.PerformLayout();
            this.gb_IncrPlastic.ResumeLayout(false);
            this.gb_IncrPlastic.PerformLayout();
            this.gb_Lubr.ResumeLayout(false);
            this.gb_Lubr.PerformLayout();
            this.gb_IncrGlass.ResumeLayout(false);
            this.gb_IncrGlass.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        

        #region Event Handler
        private void btn_load_Click(object sender, System.EventArgs e)
        {
            btn_apply.Enabled = true;
        }

        /// <summary>
        /// Closes any earlier instance of Configura_pressioni, then opens it with the current field
        /// values. The combo is rebuilt and the fields refreshed only when that dialog returns OK.
        /// UserDef is cleared after refreshThick, because the text changes refreshThick makes set
        /// UserDef again through TextChanged.
        /// </summary>
        private void btn_save_Click(object sender, System.EventArgs e)
        {
            btn_apply.Enabled = true;
            if (_ConfiguraPressioni != null) this._ConfiguraPressioni.Close();

            Hashtable hash = new Hashtable(0);
            // FileName is the combo text, except for the configuration-based entry, which gets a
            // fixed placeholder instead of its label.
            if (cb_Thick.Text.Trim() == USER_DEF)
            {
                hash.Add("FileName",  "xxxxxxxx");
            }
            else
            {
                hash.Add("FileName",  cb_Thick.Text);
            }
            hash.Add("MaxRett", txt_MaxRett.Text);
            hash.Add("MinRett",  txt_MinRett.Text);
            hash.Add("MaxSag",  txt_MaxSag.Text);
            hash.Add("MinSag",  txt_MinSag.Text);
            hash.Add("VelocitaDiSoglia",  txt_VelocitaSoglia.Text);
            // Speeds are sent as whole numbers. A typed '.' becomes the culture separator, the
            // text is parsed with the current culture, and Math.Round's default to-even rule is
            // applied, so 35.6 gives "36" and 2.5 gives "2".
            hash.Add("VelRett",  Math.Round(Convert.ToDouble(txt_VelRett.Text.Replace(".", currSeparator))).ToString());
            hash.Add("VelSag",  Math.Round(Convert.ToDouble(txt_VelSag.Text.Replace(".", currSeparator))).ToString());
            hash.Add("TDiscTest", txt_DiscTestina.Text);


            // The same text box feeds presAppr or presInizDisc depending on TipoDiscesaTestina,
            // matching the key that SalvaSuDB writes.
            if (TipoDiscesaTestina == "0")
                hash.Add("presAppr", txt_PressAppr.Text);
            else
                hash.Add("presInizDisc", txt_PressAppr.Text);


            hash.Add("incrPresTaglio", txt_IncrPress.Text);

            // The note comes from the record at the selected combo index. This relies on thicks
            // and cb_Thick.Items having the same order.
            hash.Add("Note", ((DLL_GLOBAL.STRUCTS.STRUCTS_GLOBAL.Thick)thicks[cb_Thick.SelectedIndex]).thickNote);

            

            this._ConfiguraPressioni = new Configura_pressioni(hash, _Global);

            this._ConfiguraPressioni.Focus();

            

            // ShowDialog blocks until the dialog closes. On OK the combo is reloaded, which also
            // reselects lastThickName, and focus goes to txt_VelRett.
            if (_ConfiguraPressioni.ShowDialog() == DialogResult.OK)
            {
                RicaricaComboThick();
                refreshThick();
                txt_VelRett.Focus();
                txt_VelRett.SelectAll();
                UserDef = false;
            }
        }

        /// <summary>
        /// Sets up the controls from CFGParameters in this order: material radios and their groups,
        /// the thickness combo, the Lubr settings, the increments, then the material-dependent
        /// group states and the selected entry's values. Many of these assignments raise
        /// TextChanged or SelectedIndexChanged, and those handlers enable Apply.
        /// </summary>
        private void Parameters1_Load(object sender, System.EventArgs e)
        {

            int _accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            // Bit 128 of Accessori unlocks the material choice; without it, glass is forced and
            // the material and plastic-increment groups are disabled. With it, a MaterialAct of
            // "2" checks plastic film and any other value checks glass. These are the values
            // SalvaSuDB writes.
            if ((_accessori & 128) != 0)
            {
                gb_TipoCut.Enabled = true;
                gb_IncrPlastic.Enabled = true;
                if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("MaterialAct", _Global.CFGParameters) == "2")
                    rb_Plasticfilm.Checked = true;
                else
                    rb_Glass.Checked = true;
            }
            else
            {
                rb_Glass.Checked = true;
                gb_TipoCut.Enabled = false;
                gb_IncrPlastic.Enabled = false;
            }
            gb_Lubr.Enabled = true;

           
            // Fills cb_Thick and selects lastThickName or index 0. The selection raises
            // SelectedIndexChanged, so the pressure and speed boxes are already filled at this
            // point.
            RicaricaComboThick();

            txt_RitStart.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("rit_lub", _Global.CFGParameters);
            txt_EndAdv.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("ant_lub", _Global.CFGParameters);
            // A LubrAbilitata of 1 checks LubrOn and enables the two delay boxes; the type combo
            // is enabled only if Accessori also has bit 8192. Any other integer checks LubrOff and
            // disables all three. int.Parse throws on a value that is not an integer.
            if (int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("LubrAbilitata", _Global.CFGParameters)) == 1)
            {
                if ((_accessori & 8192) != 0)
                    cb_LubrType.Enabled = true;
                rb_LubrOn.Checked = true;
                txt_RitStart.Enabled = true;
                txt_EndAdv.Enabled = true;
            }
            else
            {
                cb_LubrType.Enabled = false;
                rb_LubrOff.Checked = true;
                txt_RitStart.Enabled = false;
                txt_EndAdv.Enabled = false;

            }
            int _LubrType = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("LubrType", _Global.CFGParameters));
            // LubrType is read as bits. Bit 0x01 selects index 0, otherwise bit 0x02 selects index
            // 1, otherwise the combo keeps its selection. SalvaSuDB writes 1 or 2 back from the
            // index, so a stored 3 loads as index 0 and is saved as 1. Without bit 8192 of
            // Accessori, index 0 is forced and the combo is disabled.
            if ((_accessori & 8192) != 0)
            {
                if ((_LubrType & 0x01) != 0)
                    cb_LubrType.SelectedIndex = 0;
                else if ((_LubrType & 0x02) != 0)
                    cb_LubrType.SelectedIndex = 1;
            }
            else
            {
                cb_LubrType.SelectedIndex = 0;
                cb_LubrType.Enabled = false;
            }
            // When the first TIPO_VIS element is 0, stored increments are rounded to two decimals
            // before ConvDaMM converts them for the TIPO_VIS unit, so 12.3456 becomes 12.35. Other
            // units get the unrounded value.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
            {
                txt_IncrX.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("incremento_x", _Global.CFGParameters)), 2));
                txt_IncrY.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("incremento_y", _Global.CFGParameters)), 2));
                txt_IncIntPlast.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrIntPlast", _Global.CFGParameters)), 2));
                txt_IncEdgPlast.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrExtPlast", _Global.CFGParameters)), 2));
            }
            else
            {
                txt_IncrX.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("incremento_x", _Global.CFGParameters)));
                txt_IncrY.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("incremento_y", _Global.CFGParameters)));
                txt_IncIntPlast.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrIntPlast", _Global.CFGParameters)));
                txt_IncEdgPlast.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrExtPlast", _Global.CFGParameters)));
            }



            // Apply is disabled here, after the fields above are filled, because their TextChanged
            // and SelectedIndexChanged handlers enable it.
            btn_apply.Enabled = false;

            // Called directly to set the Lubr and increment groups from the checked material
            // radio. It runs after the Lubr radios are set, so plastic film ends with LubrOff
            // checked whatever LubrAbilitata says.
            rb_Material_CheckedChanged(sender, e);   
            refreshThick();

            // When _Global.FunzAbilitata(1) is false, the MaxSag, MinSag and VelSag boxes and
            // their labels are disabled. The key handlers test Enabled and step over these boxes.
            if (!(_Global.FunzAbilitata(1)))
            {

                label3.Enabled = false;
                txt_MaxSag.Enabled = false;
                label4.Enabled = false;
                txt_MinSag.Enabled = false;
                label8.Enabled = false;
                txt_VelSag.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds cb_Thick and thicks together. Entry 0 carries the USER_DEF label with values
        /// from CFGParameters, and the THICK rows for testina follow in THICKNOME order. An
        /// exception while building the list is shown in a message box, and the entries added up to
        /// that point remain.
        /// </summary>
        private void RicaricaComboThick()
        {
            //get thickness inf.
            thicks = new ArrayList(0);
            record = new DLL_GLOBAL.STRUCTS.STRUCTS_GLOBAL.Thick();
            cb_Thick.Items.Clear();
            // Single quotes in testina are doubled so that the value stays inside the quoted SQL
            // literal. The query runs before the try block, so a failure here does not reach the
            // message box below.
            DataTableReader dtr = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK WHERE THICKTESTINA ='" + testina.Replace("'", "''") + "' ORDER BY THICKNOME").CreateDataReader();
            try
            {
                int _id = 1047;
                // USER_DEF is refreshed from message 1047, for the current configuration and
                // language, before it is added. The label, the saved lastThickName and the
                // comparison at the end therefore all use the same text.
                USER_DEF = _Global.EstraiMsgDaDB(_id.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);

                //add userdef to combo
                cb_Thick.Items.Add(USER_DEF);
                //add userdef to thick array
                record.thickNome = USER_DEF;
                record.thickMaxRett = Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMaxRett", _Global.CFGParameters));
                record.thickMaxSag = Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMaxSag", _Global.CFGParameters));
                record.thickMinRett = Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMinRett", _Global.CFGParameters));
                record.thickMinSag = Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("presMinSag", _Global.CFGParameters));
                record.thickVelSoglia = Convert.ToInt32(DLL_UTILITY.UTILITY.GetValueFromHashParameter("velocSogliaPress", _Global.CFGParameters));
                record.thickTDiscTest = Convert.ToInt32(DLL_UTILITY.UTILITY.GetValueFromHashParameter("tDiscTest", _Global.CFGParameters));

                record.thickVelRett = Convert.ToInt32(DLL_UTILITY.UTILITY.GetValueFromHashParameter("ridVel", _Global.CFGParameters));
                record.thickVelSag = Convert.ToInt32(DLL_UTILITY.UTILITY.GetValueFromHashParameter("ridVelSagCut", _Global.CFGParameters));
                record.thickIncrPresTaglio = Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("incrPresTaglio", _Global.CFGParameters));
                if (TipoDiscesaTestina == "0")
                    record.thickPresApp = Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("presAppr", _Global.CFGParameters));
                else
                    record.thickPresApp = Convert.ToDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("presInizDisc", _Global.CFGParameters));




                // Entry 0 goes into thicks here, matching the USER_DEF item already at index 0 of
                // cb_Thick.
                thicks.Add(record);

                while (dtr.Read())
                {
                    record.thickMaxRett = Convert.ToDouble(dtr["ThickMaxRett"]);
                    record.thickMaxSag = Convert.ToDouble(dtr["ThickMaxSag"]);
                    record.thickMinRett = Convert.ToDouble(dtr["ThickMinRett"]);
                    record.thickMinSag = Convert.ToDouble(dtr["ThickMinSag"]);
                    record.thickVelSoglia = Convert.ToInt32(dtr["ThickVelSoglia"]);
                    record.thickNome = dtr["ThickNome"].ToString();

                    record.thickVelRett = Convert.ToInt32(dtr["ThickVelRett"]);
                    record.thickVelSag = Convert.ToInt32(dtr["ThickVelSag"]);
                    record.thickTDiscTest = Convert.ToInt32(dtr["ThickTDiscTest"]);
                    if (TipoDiscesaTestina == "0")
                    {
                        if (string.IsNullOrEmpty(dtr["ThickPresAppr"].ToString()) || Convert.ToDouble(dtr["ThickPresAppr"]) == 0)
                        {
                            record.thickPresApp = 0.7;
                            if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("ClassicSenzaRallentamento", _Global.CFGParameters) == "1")
                                record.thickPresApp = 1.1;

                        }
                        else
                            record.thickPresApp = Convert.ToDouble(dtr["ThickPresAppr"]);
                    }
                    else
                    {
                        // With a non-zero TipoDiscesaTestina the value comes from Thickcuttool
                        // instead. An empty or zero value falls back to 0.7; there is no 1.1 case
                        // here.
                        if (string.IsNullOrEmpty(dtr["Thickcuttool"].ToString()) || Convert.ToDouble(dtr["Thickcuttool"]) == 0)
                            record.thickPresApp = 0.7;
                        else
                            record.thickPresApp = Convert.ToDouble(dtr["Thickcuttool"]);
                    }
                    record.thickIncrPresTaglio = Convert.ToDouble(dtr["ThickIncrPresTaglio"]);
                    record.thickNote = dtr["ThickNote"].ToString();

                    cb_Thick.Items.Add(record.thickNome);
                    // Widens the drop-down when the name length times the font size exceeds the
                    // current width. For example, a 30-character name at size 9 gives 270, so a
                    // 200-pixel list grows to 290.
                    if (record.thickNome.Length * cb_Thick.Font.Size > cb_Thick.DropDownWidth)
                        cb_Thick.DropDownWidth = Convert.ToInt32(record.thickNome.Length * cb_Thick.Font.Size) + 20;
                    // The record is added to thicks before SelectedIndex is set below. That
                    // assignment raises SelectedIndexChanged, and refreshThick immediately reads
                    // thicks at the new index.
                    thicks.Add(record);

                    // The entry whose name equals lastThickName is selected. If several rows share
                    // that name, the last match wins.
                    if (record.thickNome == DLL_UTILITY.UTILITY.GetValueFromHashParameter("lastThickName", _Global.CFGParameters))
                        cb_Thick.SelectedIndex = thicks.Count - 1;

                }
                // If there was no match, SelectedIndex is still -1 and entry 0 is selected. A
                // lastThickName equal to USER_DEF also forces entry 0, even when a THICK row has
                // that name.
                if (cb_Thick.SelectedIndex == -1)
                    cb_Thick.SelectedIndex = 0;

                if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("lastThickName", _Global.CFGParameters) == USER_DEF)
                    cb_Thick.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                // err.ToString includes the exception type and stack trace in the shown text.
                DLL_MessageDialog.MessageBoxZALREVIA.Show(err.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONERROR, "");
            }
        }

        /// <summary>
        /// Writes every field of the form through _Global.refreshHTandDBValue under the
        /// Interfaccia, TheBigOneCfg and InterpolatoreTaglio sections, then adds aggiornaSoglie to
        /// both message lists. Values are written as typed, except the speeds, which are rounded,
        /// and the increments, which go through ConvInMM. Apply, OK and Ctrl+Return call it.
        /// </summary>
        private void SalvaSuDB()
        {
            // The selected entry's note is logged only when record, as set by refreshThick,
            // matches the combo text and the note is not empty.
            if (cb_Thick.Text == record.thickNome)
            {
                if (!string.IsNullOrEmpty(record.thickNote))
                    this._LOG.addLog(record.thickNote, false);
            }


            int lubrON;
            if (rb_LubrOn.Checked)
                lubrON = 1;
            else
                lubrON = 0;

            // lastThickName records which entry the values came from. After a manual edit it is
            // the USER_DEF label, so the next load selects entry 0, whose values are read from the
            // very keys written below.
            if (UserDef)
            {
                _Global.refreshHTandDBValue("Interfaccia", "lastThickName", USER_DEF);
            }
            else 
            {
                _Global.refreshHTandDBValue("Interfaccia", "lastThickName", cb_Thick.Text);
            }

            _Global.refreshHTandDBValue("TheBigOneCfg", "presMaxRett", txt_MaxRett.Text);
            _Global.refreshHTandDBValue("TheBigOneCfg", "presMinRett", txt_MinRett.Text);
            _Global.refreshHTandDBValue("TheBigOneCfg", "presMaxSag", txt_MaxSag.Text);
            _Global.refreshHTandDBValue("TheBigOneCfg", "presMinSag", txt_MinSag.Text);
            _Global.refreshHTandDBValue("TheBigOneCfg", "velocSogliaPress", txt_VelocitaSoglia.Text);
            // The speed is parsed with the current culture and rounded to an integer with to-even
            // rounding, so 12.5 is stored as "12" and 13.5 as "14".
            _Global.refreshHTandDBValue("TheBigOneCfg", "ridVel", Math.Round(Convert.ToDouble(txt_VelRett.Text)).ToString());

            // The VelSag value is written twice: to ridVelSag under InterpolatoreTaglio and to
            // ridVelSagCut under TheBigOneCfg. Entry 0 and the range check read ridVelSagCut.
            _Global.refreshHTandDBValue("InterpolatoreTaglio", "ridVelSag", Math.Round(Convert.ToDouble(txt_VelSag.Text)).ToString());
            _Global.refreshHTandDBValue("TheBigOneCfg", "ridVelSagCut", Math.Round(Convert.ToDouble(txt_VelSag.Text)).ToString());

            _Global.refreshHTandDBValue("TheBigOneCfg", "tDiscTest", txt_DiscTestina.Text);

            
            if (TipoDiscesaTestina == "0")
                _Global.refreshHTandDBValue("TheBigOneCfg", "presAppr", txt_PressAppr.Text);
            else
                _Global.refreshHTandDBValue("TheBigOneCfg", "presInizDisc", txt_PressAppr.Text);



            _Global.refreshHTandDBValue("TheBigOneCfg", "incrPresTaglio", txt_IncrPress.Text);

            _Global.refreshHTandDBValue("TheBigOneCfg", "LubrAbilitata", lubrON.ToString());

            // Reverse of the bit test in Load: index 0 stores 1, index 1 stores 2, and no
            // selection stores 0.
            int lubrType = 0;
            if (cb_LubrType.SelectedIndex == 0)
                lubrType = 1;
            else if (cb_LubrType.SelectedIndex == 1)
                lubrType = 2;

            _Global.refreshHTandDBValue("TheBigOneCfg", "LubrType", lubrType.ToString());

            _Global.refreshHTandDBValue("TheBigOneCfg", "rit_lub", txt_RitStart.Text);
            _Global.refreshHTandDBValue("TheBigOneCfg", "ant_lub", txt_EndAdv.Text);
            // Increments are shown in the TIPO_VIS unit, so ConvInMM converts the text before it
            // is stored. Load applies ConvDaMM to the stored value.
            _Global.refreshHTandDBValue("TheBigOneCfg", "incremento_x", DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_IncrX.Text));

            _Global.refreshHTandDBValue("TheBigOneCfg", "incremento_y", DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_IncrY.Text));
            _Global.refreshHTandDBValue("TheBigOneCfg", "incrIntPlast", DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_IncIntPlast.Text));
            _Global.refreshHTandDBValue("TheBigOneCfg", "incrExtPlast", DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_IncEdgPlast.Text));

            // MaterialAct is 1 for glass and 2 for plastic film, the values that Load tests.
            if (rb_Glass.Checked)
                _Global.refreshHTandDBValue("TheBigOneCfg", "MaterialAct", "1");
            else
                _Global.refreshHTandDBValue("TheBigOneCfg", "MaterialAct", "2");

            // The aggiornaSoglie entries are added only after all values have been written.
            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.aggiornaSoglie);

            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.aggiornaSoglie);
        }

        /// <summary>
        /// Shared TextChanged handler of every text box. Any change, including one made in code by
        /// refreshThick or Load, enables Apply and sets UserDef.
        /// </summary>
        private void Abilita_btn_Apply_TextChanged(object sender, System.EventArgs e)
        {
            btn_apply.Enabled = true;
            UserDef = true;
        }

        /// <summary>
        /// Click handler of the four radios and SelectedIndexChanged handler of cb_LubrType. It
        /// sets UserDef unless the sender's exact type is RadioButton and its name is rb_Glass.
        /// </summary>
        private void Abilita_btn_Apply_Click(object sender, System.EventArgs e)
        {
            btn_apply.Enabled = true;
            UserDef = true;
            if (sender.GetType() == typeof(RadioButton))
            {
                RadioButton rb = (RadioButton)sender;
                if (rb.Name == rb_Glass.Name)
                    UserDef = false;
            }
        }

        /// <summary>
        /// On entry to a text box, shows its allowed range and unit in the status bar. Most ranges
        /// go through ConvLimiti with the parameter's own unit, and velocSogliaPress also passes
        /// 1000. tDiscTest, rit_lub and ant_lub show the raw range with '%' replaced by '÷'. The
        /// four increment boxes show the TIPO_VIS unit from VisUM, and a box not listed leaves the
        /// status bar as it was.
        /// </summary>
        private void txt_Enter(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            switch (tb.Name)
            {
                case "txt_MaxRett":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presMaxRett", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presMaxRett", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presMaxRett", _Global.CFGParameters);
                    break;
                case "txt_MinRett":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presMinRett", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presMinRett", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presMinRett", _Global.CFGParameters);
                    break;
                case "txt_MaxSag":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presMaxSag", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presMaxSag", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presMaxSag", _Global.CFGParameters);
                  
                    break;
                case "txt_MinSag":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presMinSag", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presMinSag", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presMinSag", _Global.CFGParameters);
                  
                    break;
                case "txt_IncrPress":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("incrPresTaglio", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("incrPresTaglio", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("incrPresTaglio", _Global.CFGParameters);
                    break;
                case "txt_PressAppr":
                    // txt_PressAppr shows the range of presAppr or presInizDisc, the same key that
                    // checkValue and SalvaSuDB choose.
                    if (TipoDiscesaTestina == "0")
                        statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presAppr", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presAppr", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presAppr", _Global.CFGParameters);
                    else
                        statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presInizDisc", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presInizDisc", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presInizDisc", _Global.CFGParameters);
                  

                    break;
                case "txt_VelocitaSoglia":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("velocSogliaPress", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("velocSogliaPress", _Global.CFGParameters), 1000) + " " + UTILITY.GetUnitFromHashParameter("velocSogliaPress", _Global.CFGParameters);
                    break;
                case "txt_VelRett":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("ridVel", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("ridVel", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("ridVel", _Global.CFGParameters);
                   
                    break;
                case "txt_VelSag":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("ridVelSagCut", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("ridVelSagCut", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("ridVelSagCut", _Global.CFGParameters);
                   
                    break;
                case "txt_DiscTestina":
                    statusBar1.Value = UTILITY.GetRangeFromHashParameter("tDiscTest", _Global.CFGParameters).Replace("%", "÷") + " " + UTILITY.GetUnitFromHashParameter("tDiscTest", _Global.CFGParameters);
                   
                    break;
                case "txt_RitStart":
                    statusBar1.Value = UTILITY.GetRangeFromHashParameter("rit_lub", _Global.CFGParameters).Replace("%", "÷") + " " + UTILITY.GetUnitFromHashParameter("rit_lub", _Global.CFGParameters);
                  
                    break;
                case "txt_EndAdv":
                    statusBar1.Value = UTILITY.GetRangeFromHashParameter("ant_lub", _Global.CFGParameters).Replace("%", "÷") + " " + UTILITY.GetUnitFromHashParameter("ant_lub", _Global.CFGParameters);
                    break;
                case "txt_IncrX":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("incremento_x", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("incremento_x", _Global.CFGParameters)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
          
                    break;
                case "txt_IncrY":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("incremento_y", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("incremento_y", _Global.CFGParameters)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                  
                    break;
                case "txt_IncIntPlast":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("incrIntPlast", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("incrIntPlast", _Global.CFGParameters)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;
                case "txt_IncEdgPlast":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("incrExtPlast", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("incrExtPlast", _Global.CFGParameters)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;
            }
         

        }

        /// <summary>
        /// Shared click handler for OK, Apply and Cancel, which are told apart by Name. OK saves
        /// only when Apply is enabled, meaning a change handler ran after the last Load or Apply,
        /// and then closes.
        /// </summary>
        private void btn_Click(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Name)
            {
                case "btn_ok":
                    if (btn_apply.Enabled)
                        SalvaSuDB();
                    Close();
                    break;
                case "btn_apply":
                    // Apply saves, then rebuilds the combo so that it reselects the lastThickName
                    // just saved, and records that name as the value Cancel will restore. Apply is
                    // disabled last, because the reload raises SelectedIndexChanged, whose handler
                    // enables it.
                    SalvaSuDB();
                    RicaricaComboThick();
                    OldThickFileName = DLL_UTILITY.UTILITY.GetValueFromHashParameter("lastThickName", _Global.CFGParameters);
                    btn_apply.Enabled = false;
                    break;
                case "btn_cancel":
                    // Cancel restores only the in-memory lastThickName; values written by an
                    // earlier Apply stay stored. The button is also the form's CancelButton, so
                    // Esc handled by the form clicks it.
                    DLL_UTILITY.UTILITY.SetValueToHashParameters("lastThickName", OldThickFileName, ref _Global.CFGParameters);
                    Close();
                    break;
            }
        }

        /// <summary>
        /// KeyDown handler of every text box. Ctrl+Shift+F2 passes the form to
        /// _Global.CatturaSalvaVideata. With no modifier, Return and Down move focus forward, Up
        /// moves it backward, and Escape closes without saving. Ctrl+Return validates the current
        /// box and, if it passes, saves any pending changes and closes.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
                _Global.CatturaSalvaVideata(this);
            else
            {
                TextBox tb = (TextBox)sender;

                // e.Modifiers must equal the case exactly, so Ctrl+Shift+Return or any Alt
                // combination reaches neither branch.
                switch (e.Modifiers)
                {
                    case Keys.None:
                        // Forward order: MaxRett, MaxSag, PressAppr, DiscTestina, VelRett,
                        // MinRett, MinSag, IncrPress, VelocitaSoglia, VelSag, then the plastic
                        // (IncIntPlast, IncEdgPlast) or glass (IncrX, IncrY) increments, then
                        // RitStart and EndAdv. Disabled Sag boxes are skipped. Moving focus raises
                        // Leave on the current box, and txt_Leave puts focus back if its check
                        // fails.
                        if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                        {
                            switch (tb.Name)
                            {
                                case "txt_MaxRett":

                                    if (txt_MaxSag.Enabled)
                                    {
                                        txt_MaxSag.Focus();
                                        txt_MaxSag.SelectAll();
                                    }
                                    else
                                    {
                                        txt_PressAppr.Focus();
                                        txt_PressAppr.SelectAll();

                                    }
                                    break;
                                case "txt_MaxSag":
                                    txt_PressAppr.Focus();
                                    txt_PressAppr.SelectAll();
                                    break;

                                case "txt_PressAppr":
                                    txt_DiscTestina.Focus();
                                    txt_DiscTestina.SelectAll();
                                    break;
                                case "txt_DiscTestina":
                                    txt_VelRett.Focus();
                                    txt_VelRett.SelectAll();
                                    break;
                                case "txt_VelRett":
                                    txt_MinRett.Focus();
                                    txt_MinRett.SelectAll();
                                    break;
                                case "txt_MinRett":
                                    if (txt_MinSag.Enabled)
                                    {
                                        txt_MinSag.Focus();
                                        txt_MinSag.SelectAll();
                                    }
                                    else
                                    {
                                        txt_IncrPress.Focus();
                                        txt_IncrPress.SelectAll();
                                    }
                                    break;
                                case "txt_MinSag":
                                    txt_IncrPress.Focus();
                                    txt_IncrPress.SelectAll();
                                    break;
                                case "txt_IncrPress":
                                    txt_VelocitaSoglia.Focus();
                                    txt_VelocitaSoglia.SelectAll();
                                    break;
                                case "txt_VelocitaSoglia":
                                    if (txt_VelSag.Enabled)
                                    {
                                        txt_VelSag.Focus();
                                        txt_VelSag.SelectAll();
                                    }
                                    else
                                    {
                                        if (gb_IncrPlastic.Enabled)
                                        {
                                            txt_IncIntPlast.Focus();
                                            txt_IncIntPlast.SelectAll();
                                        }
                                        else if (gb_IncrGlass.Enabled)
                                        {
                                            txt_IncrX.Focus();
                                            txt_IncrX.SelectAll();

                                        }
                                    }
                                    break;
                                case "txt_VelSag":
                                    if (gb_IncrPlastic.Enabled)
                                    {
                                        txt_IncIntPlast.Focus();
                                        txt_IncIntPlast.SelectAll();
                                    }
                                    else if (gb_IncrGlass.Enabled)
                                    {
                                        txt_IncrX.Focus();
                                        txt_IncrX.SelectAll();

                                    }

                                    break;
                                case "btn_DeletePressure":
                                    if (gb_IncrPlastic.Enabled)
                                    {
                                        txt_IncIntPlast.Focus();
                                        txt_IncIntPlast.SelectAll();
                                    }
                                    else if (gb_IncrGlass.Enabled)
                                    {
                                        txt_IncrX.Focus();
                                        txt_IncrX.SelectAll();

                                    }


                                    break;
                                case "txt_IncrX":
                                    txt_IncrY.Focus();
                                    txt_IncrY.SelectAll();
                                    break;
                                case "txt_IncrY":
                                    txt_RitStart.Focus();
                                    txt_RitStart.SelectAll();
                                    break;
                                case "txt_IncIntPlast":
                                    txt_IncEdgPlast.Focus();
                                    txt_IncEdgPlast.SelectAll();
                                    break;
                                // Focus goes first to txt_RitStart and is then moved to OK by
                                // Select. When gb_Lubr is disabled, as the plastic-film paths
                                // leave it, txt_RitStart cannot take focus at all.
                                case "txt_IncEdgPlast":
                                    txt_RitStart.Focus();
                                    txt_RitStart.SelectAll();
                                    btn_ok.Select();
                                    break;
                                case "txt_RitStart":
                                    txt_EndAdv.Focus();
                                    txt_EndAdv.SelectAll();
                                    break;
                            }

                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            // Up walks the same order backwards. From RitStart it returns to the
                            // plastic or glass increments, depending on gb_IncrPlastic.Enabled.
                            switch (tb.Name)
                            {
                                case "txt_EndAdv":
                                    txt_RitStart.Focus();
                                    txt_RitStart.SelectAll();
                                    break;
                                case "txt_RitStart":
                                    if (gb_IncrPlastic.Enabled)
                                    {
                                        txt_IncEdgPlast.Focus();
                                        txt_IncEdgPlast.SelectAll();
                                    }
                                    else
                                    {
                                        txt_IncrY.Focus();
                                        txt_IncrY.SelectAll();
                                    }
                                  
                                    break;
                                case "txt_IncEdgPlast":
                                    txt_IncIntPlast.Focus();
                                    txt_IncIntPlast.SelectAll();
                                    break;
                                case "txt_IncIntPlast":
                                    if (txt_VelSag.Enabled)
                                    {
                                        txt_VelSag.Focus();
                                        txt_VelSag.SelectAll();
                                    }
                                    else
                                    {
                                        txt_VelocitaSoglia.Focus();
                                        txt_VelocitaSoglia.SelectAll();

                                    }
                                    break;
                                case "txt_IncrY":
                                    txt_IncrX.Focus();
                                    txt_IncrX.SelectAll();
                                    break;
                                case "txt_IncrX":
                                    if (txt_VelSag.Enabled)
                                    {
                                        txt_VelSag.Focus();
                                        txt_VelSag.SelectAll();
                                    }
                                    else
                                    {
                                        txt_VelocitaSoglia.Focus();
                                        txt_VelocitaSoglia.SelectAll();

                                    }
                                    break;
                                case "txt_VelSag":
                                    txt_VelocitaSoglia.Focus();
                                    txt_VelocitaSoglia.SelectAll();
                                    break;
                                case "txt_VelocitaSoglia":
                                    txt_IncrPress.Focus();
                                    txt_IncrPress.SelectAll();
                                    break;
                                case "txt_IncrPress":
                                    if (txt_MinSag.Enabled)
                                    {
                                        txt_MinSag.Focus();
                                        txt_MinSag.SelectAll();
                                    }
                                    else
                                    {
                                        txt_MinRett.Focus();
                                        txt_MinRett.SelectAll();

                                    }
                                    break;
                                case "txt_MinSag":
                                  
                                    txt_MinRett.Focus();
                                    txt_MinRett.SelectAll();
                                    break;
                                case "txt_MinRett":

                                    txt_VelRett.Focus();
                                    txt_VelRett.SelectAll();
                                    break;
                                case "txt_VelRett":
                                    txt_DiscTestina.Focus();
                                    txt_DiscTestina.SelectAll();
                                    break;

                                case "txt_DiscTestina":
                                    txt_PressAppr.Focus();
                                    txt_PressAppr.SelectAll();

                                    break;
                           
                                case "txt_PressAppr":
                                    if (txt_MaxSag.Enabled)
                                    {
                                        txt_MaxSag.Focus();
                                        txt_MaxSag.SelectAll();
                                    }
                                    else
                                    {
                                        txt_MaxRett.Focus();
                                        txt_MaxRett.SelectAll();

                                    }
                                    break;
                                case "txt_MaxSag":
                                 
                                    txt_MaxRett.Focus();
                                    txt_MaxRett.SelectAll();
                                    break;
                            }
                        }
                        else if (e.KeyCode == Keys.Escape)
                        {
                            // Escape closes without saving and restores the in-memory
                            // lastThickName, the same as Cancel.
                            Close();
                            DLL_UTILITY.UTILITY.SetValueToHashParameters("lastThickName", OldThickFileName, ref _Global.CFGParameters);
                        }
                        break;
                    case Keys.Control:
                        if (e.KeyCode == Keys.Return)
                        {
                            TextBox tb_tmp = (TextBox)sender;
                            // The box is validated without leaving it, so the same normalising as
                            // txt_Leave is applied here. '.' becomes the culture separator and,
                            // unless the first TIPO_VIS element is 2, the value is rounded to two
                            // decimals.
                            tb_tmp.Text = tb_tmp.Text.Replace(".", currSeparator);
                            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
                            {
                                tb_tmp.Text = Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(tb_tmp.Text.ToString()), 2).ToString();
                            }
                            // A failed check keeps focus in the box and the form open. On success,
                            // pending changes are saved before closing.
                            if (checkValue(tb_tmp) != 0)
                                tb_tmp.Focus();
                            else
                            {
                                if (btn_apply.Enabled)
                                    SalvaSuDB();
                                Close();
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Runs on every cb_Thick selection change, including those made by RicaricaComboThick and
        /// rb_MouseClick. UserDef is cleared after refreshThick, because the text changes it makes
        /// set UserDef through TextChanged. Apply is enabled because a different entry is now
        /// shown.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            refreshThick();
            txt_MaxRett.Focus();
            txt_MaxRett.SelectAll();
            UserDef = false;
            btn_apply.Enabled = true;
        }

        /// <summary>
        /// Copies the record at cb_Thick.SelectedIndex into record and into the text boxes; with no
        /// selection it does nothing. Pressures are rounded to two decimals and formatted with the
        /// current culture, so 1.256 shows as "1.26" or "1,26".
        /// </summary>
        private void refreshThick()
        {

            

            if (cb_Thick.SelectedIndex >= 0)
            {
               
                
            record = (DLL_GLOBAL.STRUCTS.STRUCTS_GLOBAL.Thick)thicks[cb_Thick.SelectedIndex];
            txt_MaxRett.Text = Math.Round(record.thickMaxRett,2).ToString();
            txt_MinRett.Text = Math.Round(record.thickMinRett, 2).ToString();
            txt_MaxSag.Text = Math.Round(record.thickMaxSag, 2).ToString();
            txt_MinSag.Text = Math.Round(record.thickMinSag, 2).ToString();
            txt_VelocitaSoglia.Text = record.thickVelSoglia.ToString();
            txt_VelRett.Text = record.thickVelRett.ToString();
            txt_VelSag.Text = record.thickVelSag.ToString();
            txt_DiscTestina.Text = record.thickTDiscTest.ToString();
            txt_PressAppr.Text = Math.Round(record.thickPresApp, 2).ToString();
            // With a non-zero TipoDiscesaTestina, a rounded value of exactly "70" is replaced by
            // 0.7 written with the culture separator. Any other value is kept.
            if (TipoDiscesaTestina  != "0")
            {
                if (txt_PressAppr.Text == "70")
                {
                    string stringD = "0.7";
                    txt_PressAppr.Text = stringD.Replace(".", currSeparator);
                }
               
            }
            txt_IncrPress.Text = Math.Round(record.thickIncrPresTaglio,2).ToString();
            }
        }

        /// <summary>
        /// Leave handler of every text box. It normalises the text, then checks it against the
        /// configured range; on failure focus goes back to the box with its text selected. With a
        /// comma culture, "1.256" becomes "1,256" and then "1,26".
        /// </summary>
        private void txt_Leave(object sender, System.EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            tb.Text = tb.Text.Replace(".", currSeparator);
            // When the first TIPO_VIS element is 2, the text is left unrounded, and checkValue
            // passes the increment boxes through _Global.ModStrPollFraz instead.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
            {
                tb.Text = Math.Round(UTILITY.ConvertiInDouble(tb.Text.ToString()), 2).ToString();
            }
            if (checkValue(tb) != 0)
            {
                tb.Focus();
                tb.SelectAll();
            }
        }

        /// <summary>
        /// Checks one text box against the range configured for its parameter and returns 0 when
        /// the value is accepted. The range key is chosen by the box's Name. An unlisted name, an
        /// empty text or an empty range counts as invalid: message 1002 is shown and -2 is
        /// returned. Other non-zero results from _Global.ControllaValiditaDato are returned without
        /// a message.
        /// </summary>
        private int checkValue(TextBox textBox)
        {
            string s = "";
            string value = "";
            int errore = 0;
            switch (textBox.Name)
            {
                case "txt_MaxRett":
                    s = UTILITY.GetRangeFromHashParameter("presMaxRett", _Global.CFGParameters);
                    value = txt_MaxRett.Text;
                    break;
                case "txt_MinRett":
                    s = UTILITY.GetRangeFromHashParameter("presMinRett", _Global.CFGParameters);
                    value = txt_MinRett.Text;
                    break;
                case "txt_MaxSag":
                    s = UTILITY.GetRangeFromHashParameter("presMaxSag", _Global.CFGParameters);
                    value = txt_MaxSag.Text;
                    break;
                case "txt_MinSag":
                    s = UTILITY.GetRangeFromHashParameter("presMinSag", _Global.CFGParameters);
                    value = txt_MinSag.Text;
                    break;
                case "txt_VelocitaSoglia":
                    s = UTILITY.GetRangeFromHashParameter("velocSogliaPress", _Global.CFGParameters);
                    value = txt_VelocitaSoglia.Text;
                    break;
                case "txt_VelRett":
                    s = UTILITY.GetRangeFromHashParameter("ridVel", _Global.CFGParameters);
                    value = txt_VelRett.Text;
                    break;
                case "txt_VelSag":
                    s = UTILITY.GetRangeFromHashParameter("ridVelSagCut", _Global.CFGParameters);
                    value = txt_VelSag.Text;
                    break;
                case "txt_DiscTestina":
                    s = UTILITY.GetRangeFromHashParameter("tDiscTest", _Global.CFGParameters);
                    value = txt_DiscTestina.Text;
                    break;
                case "txt_RitStart":
                    s = UTILITY.GetRangeFromHashParameter("rit_lub", _Global.CFGParameters);
                    value = txt_RitStart.Text;
                    break;
                case "txt_EndAdv":
                    s = UTILITY.GetRangeFromHashParameter("ant_lub", _Global.CFGParameters);
                    value = txt_EndAdv.Text;
                    break;
                case "txt_IncrX":
                    s = UTILITY.GetRangeFromHashParameter("incremento_x", _Global.CFGParameters);
                    // For the increment boxes, when the first TIPO_VIS element is 2, the text is
                    // first rewritten in place by _Global.ModStrPollFraz. If that changes the
                    // text, TextChanged enables Apply.
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                        txt_IncrX.Text = _Global.ModStrPollFraz(txt_IncrX.Text);
                    value = txt_IncrX.Text;
                    break;
                case "txt_IncrY":
                    s = UTILITY.GetRangeFromHashParameter("incremento_y", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                        txt_IncrY.Text = _Global.ModStrPollFraz(txt_IncrY.Text);
                    value = txt_IncrY.Text;
                    break;
                case "txt_IncIntPlast":
                    s = UTILITY.GetRangeFromHashParameter("incrIntPlast", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                        txt_IncIntPlast.Text = _Global.ModStrPollFraz(txt_IncIntPlast.Text);
                    value = txt_IncIntPlast.Text;
                    break;
                case "txt_IncEdgPlast":
                    s = UTILITY.GetRangeFromHashParameter("incrExtPlast", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                        txt_IncEdgPlast.Text = _Global.ModStrPollFraz(txt_IncEdgPlast.Text);
                    value = txt_IncEdgPlast.Text;
                    break;
                case "txt_PressAppr":
                    // Same presAppr/presInizDisc choice as in SalvaSuDB and txt_Enter.
                    if (TipoDiscesaTestina == "0")
                        s = UTILITY.GetRangeFromHashParameter("presAppr", _Global.CFGParameters);
                    else
                        s = UTILITY.GetRangeFromHashParameter("presInizDisc", _Global.CFGParameters);
                    value = txt_PressAppr.Text;
                    break;
                case "txt_IncrPress":
                    s = UTILITY.GetRangeFromHashParameter("incrPresTaglio", _Global.CFGParameters);
                    value = txt_IncrPress.Text;
                    break;
            }
            if (value != "" && s != "")
            {
                // The status bar shows the range with '÷' and the check uses '%', so any '÷' in
                // the stored range is changed back before the check.
                s = s.Replace("÷", "%");
                value = value.Replace(".", currSeparator);
                // Increment values are converted with ConvInMM from the TIPO_VIS unit before the
                // check. This is the form SalvaSuDB stores, not the displayed text.
                if (textBox.Name == "txt_IncrX" || textBox.Name == "txt_IncrY" || textBox.Name == "txt_IncIntPlast" || textBox.Name == "txt_IncEdgPlast")
                    value = DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), value);
                errore = _Global.ControllaValiditaDato(s, value);
                // A result of -1 shows message 1003 with an error icon, and -2 shows message 1002
                // with an information icon. Both leave the text selected for retyping.
                if (errore == -1)
                {
                    int _id = 1003;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(_id.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONERROR, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
                if (errore == -2)
                {
                    int _id = 1002;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(_id.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONINFORMATION, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
            }
            else
            {
                int _id = 1002;
                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(_id.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONINFORMATION, _Global.CurrentLanguage);
                textBox.SelectAll();
                textBox.Focus();

                errore = -2;
            }
            return errore;
        }
        /// <summary>
        /// Enables or disables the Lubr type combo and the two delay boxes, based on the radio's
        /// Tag of LUBR_ON or LUBR_OFF set in InitializeComponent. The type combo is enabled only
        /// when Accessori has bit 8192, and any other Tag changes nothing.
        /// </summary>
        private void rb_Lubr_CheckedChanged(object sender, System.EventArgs e)
        {
            int _accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));

            RadioButton rb = (RadioButton)sender;

            switch (rb.Tag.ToString())
            {
                case "LUBR_ON":
                    if ((_accessori & 8192) != 0)
                        cb_LubrType.Enabled = true;
                    txt_RitStart.Enabled = true;
                    txt_EndAdv.Enabled = true;
                    break;
                case "LUBR_OFF":
                    cb_LubrType.Enabled = false;
                    txt_RitStart.Enabled = false;
                    txt_EndAdv.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Sets the group states from the material radios. Plastic film disables the Lubr group,
        /// checks LubrOff and enables only the plastic increments. Glass enables the Lubr group and
        /// the glass increments but leaves the Lubr radios as they are.
        /// </summary>
        private void rb_Material_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rb_Plasticfilm.Checked)
            {
                gb_Lubr.Enabled = false;
                rb_LubrOff.Checked = true;
                rb_LubrOn.Checked = false;
                gb_IncrPlastic.Enabled = true;
                gb_IncrGlass.Enabled = false;
            }
            else
            {
                gb_Lubr.Enabled = true;
                gb_IncrPlastic.Enabled = false;
                gb_IncrGlass.Enabled = true;
            }
        }

        /// <summary>
        /// Runs after Load, so OldThickFileName captures lastThickName once the form is filled.
        /// Cancel and Escape restore this value.
        /// </summary>
        private void Parameters1_Shown(object sender, System.EventArgs e)
        {
            txt_MaxRett.Focus();
            OldThickFileName = DLL_UTILITY.UTILITY.GetValueFromHashParameter("lastThickName", _Global.CFGParameters);
        } 

        /// <summary>
        /// Opens DeletePressures modally and rebuilds cb_Thick afterwards whatever the result, so
        /// removed entries disappear. The reload selects lastThickName again, or entry 0 if that
        /// entry is gone.
        /// </summary>
        private void btn_DeletePressure_Click(object sender, System.EventArgs e)
        {
            _DeletePressures = new DeletePressures(_Global);
            _DeletePressures.ShowDialog();
            RicaricaComboThick();
        }
        #endregion

        /// <summary>
        /// Keyboard navigation out of a material or Lubr radio, based on controllo and
        /// tasto_premuto. Bold text marks the radio the keyboard is on: each move sets the radio
        /// being left back to Regular and may make the next one Bold. Right jumps to the increment
        /// boxes or to the Lubr type combo, and Up moves to the radio or box above.
        /// </summary>
        private void rb_Leave(object sender, System.EventArgs e)
        {
            // Requires controllo to hold a RadioButton, as set by rb_Enter; any other control
            // makes this cast throw.
            RadioButton rb = (RadioButton)controllo;
            switch (tasto_premuto)
            {
                case Keys.Right:
                    switch (rb.Name)
                    {
                        case "rb_Plasticfilm":
                            if (gb_IncrGlass.Enabled)
                            {
                                rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Regular);
                                
                                txt_IncrY.Focus();
                                txt_IncrY.SelectAll();

                            }
                            else
                            {
                                rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Regular);
                                txt_IncEdgPlast.Focus();
                                txt_IncEdgPlast.SelectAll();
                            }
                            break;
                        case "rb_Glass":
                            rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Regular);
                            if (gb_IncrGlass.Enabled)
                            {
                                txt_IncrX.Focus();
                                txt_IncrX.SelectAll();

                            }
                            else
                            {
                                txt_IncIntPlast.Focus();
                                txt_IncIntPlast.SelectAll();
                            }
                            break;
                        case "rb_LubrOn":
                            rb_LubrOn.Font = new Font(rb_LubrOn.Font, FontStyle.Regular);
                            cb_LubrType.Select();
                            break;
                        case "rb_LubrOff":
                            rb_LubrOff.Font = new Font(rb_LubrOff.Font, FontStyle.Regular);
                            cb_LubrType.Select();
                            break;

                    }
                    break;
                case Keys.Up:
                    switch (rb.Name)
                    {
                        case "rb_LubrOn":
                            rb_LubrOn.Font = new Font(rb_LubrOn.Font, FontStyle.Regular);
                            if (gb_TipoCut.Enabled)
                            {
                                // When the material group is enabled, Up from LubrOn highlights
                                // and selects the plastic-film radio. Otherwise it goes to the
                                // last increment box of the active group.
                                rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Bold);
                                rb_Plasticfilm.Select();
                            }
                            else
                            {
                                if (gb_IncrGlass.Enabled)
                                {
                                    txt_IncrY.Focus();
                                    txt_IncrY.SelectAll();
                                }
                                else
                                {
                                    txt_IncEdgPlast.Focus();
                                    txt_IncEdgPlast.SelectAll();
                                }
                            }
                            break;
                        case "rb_Glass":
                            rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Regular);
                            btn_save.Select();
                            break;
                        case "rb_Plasticfilm":
                            rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Regular);
                            rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Bold);
                            break;
                        case "rb_LubrOff":
                            rb_LubrOff.Font = new Font(rb_LubrOff.Font, FontStyle.Regular);
                            rb_LubrOn.Font = new Font(rb_LubrOn.Font, FontStyle.Bold);
                            break;
                    }
                    break;
                case Keys.Control:
                    if (tasto_premuto == Keys.Return)
                    {
                        TextBox tb = (TextBox)sender;
                        if (checkValue(tb) != 0)
                            tb.Focus();
                        else
                        {
                            if (btn_apply.Enabled)
                                SalvaSuDB();
                            Close();
                        }
                    }
                    break;
            }
            // Return and Down are handled only here. From Glass or LubrOn they move the bold mark
            // to the partner radio without moving focus. From Plasticfilm they go to LubrOn, or to
            // OK when gb_Lubr is disabled, and from LubrOff they go to OK.
            if (tasto_premuto == Keys.Return || tasto_premuto == Keys.Down)
            {
                switch (rb.Name)
                {
                    case "rb_Plasticfilm":
                        rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Regular);
                        if (gb_Lubr.Enabled)
                        {
                            rb_LubrOn.Font = new Font(rb_LubrOn.Font, FontStyle.Bold);
                            rb_LubrOn.Select();
                        }
                        else
                            btn_ok.Select();
                        break;
                    case "rb_LubrOff":
                        rb_LubrOff.Font = new Font(rb_LubrOff.Font, FontStyle.Regular);
                        btn_ok.Select();
                        break;
                    case "rb_Glass":
                        rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Regular);
                        rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Bold);
                        break;
                    case "rb_LubrOn":
                        rb_LubrOn.Font = new Font(rb_LubrOn.Font, FontStyle.Regular);
                        rb_LubrOff.Font = new Font(rb_LubrOff.Font, FontStyle.Bold);
                        break;
                }
            }
        }

        /// <summary>
        /// Remembers the button being entered so that btn_Leave knows which one is being left.
        /// </summary>
        private void btn_Enter(object sender, System.EventArgs e)
        {
            controllo = sender;
        }

        private void rb_Enter(object sender, System.EventArgs e)
        {
            controllo = sender;
        }

        /// <summary>
        /// Stores the key for rb_Leave. On Space, it checks the focused radio and unchecks its
        /// partner. Setting Checked in code does not raise Click, so unlike a mouse click this does
        /// not enable Apply.
        /// </summary>
        private void rb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            tasto_premuto = e.KeyCode;

            if (e.KeyCode == Keys.Space)
            {
                switch (rb.Name)
                {
                    case "rb_Glass":
                        rb_Glass.Checked = true;
                        rb_Plasticfilm.Checked = false;
                        break;
                    case "rb_Plasticfilm":
                        rb_Plasticfilm.Checked = true;
                        rb_Glass.Checked = false;
                        break;
                    case "rb_LubrOff":
                        rb_LubrOff.Checked = true;
                        rb_LubrOn.Checked = false;
                        break;
                    case "rb_LubrOn":
                        rb_LubrOff.Checked = false;
                        rb_LubrOn.Checked = true;
                        break;

                }
            }
        }

        /// <summary>
        /// Stores the key for btn_Leave. PreviewKeyDown is raised before the key moves focus, so
        /// the key is known by the time Leave runs.
        /// </summary>
        private void btn_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            tasto_premuto = e.KeyCode;
        }

        /// <summary>
        /// Chooses the next focus when a button is left by keyboard, using controllo from btn_Enter
        /// and the key from btn_PreviewKeyDown. Up returns to a text box above the button. Escape
        /// closes without saving and restores lastThickName. Return or Down from btn_DeletePressure
        /// tries the plastic increments first, while btn_save tries the glass radio first.
        /// </summary>
        private void btn_Leave(object sender, System.EventArgs e)
        {
            Button b = (Button)controllo;

            switch (tasto_premuto)
            {
                case Keys.Up:
                    switch (b.Name)
                    {
                        case "btn_DeletePressure":
                            txt_VelSag.Focus();
                            txt_VelSag.SelectAll();
                            break;
                        case "btn_save":
                            txt_VelRett.Focus();
                            txt_VelRett.SelectAll();
                            break;
                        // OK, Apply and Cancel all go back to txt_EndAdv when gb_Lubr is enabled,
                        // and to txt_IncEdgPlast otherwise.
                        case "btn_ok":
                            if (gb_Lubr.Enabled)
                            {
                                txt_EndAdv.Focus();
                                txt_EndAdv.SelectAll();
                            }
                            else
                            {
                                txt_IncEdgPlast.Focus();
                                txt_IncEdgPlast.SelectAll();
                            }
                            break;
                        case "btn_apply":
                            if (gb_Lubr.Enabled)
                            {
                                txt_EndAdv.Focus();
                                txt_EndAdv.SelectAll();
                            }
                            else
                            {
                                txt_IncEdgPlast.Focus();
                                txt_IncEdgPlast.SelectAll();
                            }
                            break;
                        case "btn_cancel":
                            if (gb_Lubr.Enabled)
                            {
                                txt_EndAdv.Focus();
                                txt_EndAdv.SelectAll();
                            }
                            else
                            {
                                txt_IncEdgPlast.Focus();
                                txt_IncEdgPlast.SelectAll();
                            }
                            break;
                    }
                    break;
                case Keys.Escape:
                    Close();
                    DLL_UTILITY.UTILITY.SetValueToHashParameters("lastThickName", OldThickFileName, ref _Global.CFGParameters);
                    break;
                case Keys.Control:
                    if (tasto_premuto == Keys.Return)
                    {
                        TextBox tb = (TextBox)sender;
                        if (checkValue(tb) != 0)
                            tb.Focus();
                        else
                        {
                            if (btn_apply.Enabled)
                                SalvaSuDB();
                            Close();
                        }
                    }
                    break;
            }
            if (tasto_premuto == Keys.Return || tasto_premuto == Keys.Down)
            {
                switch (b.Name)
                {
                    case "btn_DeletePressure":
                        if (gb_IncrPlastic.Enabled)
                        {
                            txt_IncIntPlast.Focus();
                            txt_IncIntPlast.SelectAll();
                        }
                        else if (gb_IncrGlass.Enabled)
                        {
                            txt_IncrX.Focus();
                            txt_IncrX.SelectAll();

                        }
                        else if (gb_TipoCut.Enabled)
                        {
                            rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Bold);
                            rb_Glass.Select();
                        }
                        break;
                    case "btn_save":

                        if (gb_TipoCut.Enabled)
                        {
                            rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Bold);
                            rb_Glass.Select();
                        }
                        else if (gb_IncrGlass.Enabled)
                        {
                            txt_IncrX.Focus();
                            txt_IncrX.SelectAll();

                        }
                        else if (gb_IncrPlastic.Enabled)
                        {
                            txt_IncIntPlast.Focus();
                            txt_IncIntPlast.SelectAll();
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Records the Lubr type index and sends Right to txt_RitStart.
        /// </summary>
        private void cb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            selezionato = cb_LubrType.SelectedIndex;
            switch (e.KeyCode)
            {
                case Keys.Right:
                    txt_RitStart.Focus();
                    txt_RitStart.SelectAll();
                    break;
            }
        }

        /// <summary>
        /// Mouse handler of the four radios. It updates the bold marks, checks the clicked radio,
        /// unchecks its partner and enables the controls that depend on it. Plastic film saves the
        /// current entry name in lastThickNamePrev and ReadThickMode in ReadThickModePrev, selects
        /// the PLASTIC entry and forces ReadThickMode to "1". Glass restores both saved values and
        /// resets them to "0".
        /// </summary>
        private void rb_MouseClick(object sender, MouseEventArgs e)
        {
            int _accessori = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));

            bool trovato = false;
            RadioButton rb = (RadioButton)sender;
            switch (rb.Name)
            {
                case "rb_LubrOn":
                    rb_LubrOn.Select();
                    rb_LubrOn.Font = new Font(rb_LubrOn.Font, FontStyle.Bold);
                    rb_LubrOff.Font = new Font(rb_LubrOff.Font, FontStyle.Regular);
                    rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Regular);
                    rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Regular);
                    rb_LubrOn.Checked = true;
                    if ((_accessori & 8192) != 0)
                        cb_LubrType.Enabled = true;
                    rb_LubrOff.Checked = false;
                    txt_RitStart.Enabled = true;
                    txt_EndAdv.Enabled = true;
                    break;
                case "rb_LubrOff":
                    rb_LubrOn.Font = new Font(rb_LubrOn.Font, FontStyle.Regular);
                    rb_LubrOff.Font = new Font(rb_LubrOff.Font, FontStyle.Bold);
                    rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Regular);
                    rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Regular);
                    rb_LubrOff.Select();
                    rb_LubrOff.Checked = true;
                    cb_LubrType.Enabled = false;
                    rb_LubrOn.Checked = false;
                    txt_RitStart.Enabled = false;
                    txt_EndAdv.Enabled = false;
                    break;
                case "rb_Glass":
                    rb_LubrOn.Font = new Font(rb_LubrOn.Font, FontStyle.Regular);
                    rb_LubrOff.Font = new Font(rb_LubrOff.Font, FontStyle.Regular);
                    rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Bold);
                    rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Regular);
                    rb_Glass.Checked = true;
                    gb_IncrGlass.Enabled = true;
                    gb_IncrPlastic.Enabled = false;
                    rb_Glass.Select();
                    rb_Plasticfilm.Checked = false;
                    gb_Lubr.Enabled = true;


                    // The direct cast works when the entry is a string or is missing. If the cast
                    // throws, the value is read with GetValueFromHashParameter instead.
                    string strNameLast = USER_DEF;
                    try
                    {
                        strNameLast = (string)_Global.CFGParameters["lastThickNamePrev"];
                    }
                    catch (Exception)
                    {
                        strNameLast = DLL_UTILITY.UTILITY.GetValueFromHashParameter("lastThickNamePrev", _Global.CFGParameters);
                    }

                    // A value of "0" or empty means no name was saved by a plastic-film click, so
                    // the current entry is kept. Otherwise the saved name is reset to "0" in
                    // memory and through refreshPELLATRAValue before the lookup, so a second glass
                    // click does not switch again.
                    if (strNameLast != "" && strNameLast != "0")
                    {
                        _Global.CFGParameters["lastThickNamePrev"] =  "0";
                        _Global.refreshPELLATRAValue("Interfaccia", "lastThickNamePrev", "0");

                        if(strNameLast == "0")
                            strNameLast = USER_DEF;

                        // Selecting the saved name raises SelectedIndexChanged, which refreshes
                        // the fields. If no item has that name, the selection stays as it is.
                        for(int i=0; i<cb_Thick.Items.Count; i++)
                        {
                            if(cb_Thick.Items[i].ToString() == strNameLast)
                            {
                                cb_Thick.SelectedIndex = i;
                                refreshThick();
                                rb_LubrOn.Checked = true;
                                rb_LubrOff.Checked = false;
                                break;
                            }
                        }
                    }

                    // ReadThickModePrev holds the mode saved by the plastic-film click; "0" and
                    // "-1" mean nothing is saved. Example: with ReadThickMode "3", a plastic click
                    // stores "3" here and sets the mode to "1", and this glass click writes "3"
                    // back and resets the saved value to "0".
                    _Global.ReadThickModePrev = DLL_UTILITY.UTILITY.GetValueFromHashParameter("ReadThickModePrev", _Global.CFGParameters);
                    if (_Global.ReadThickModePrev != "0" && _Global.ReadThickModePrev != "-1")
                    {
                        _Global.refreshHTandDBValue("TheBigOneCfg", "ReadThickMode", _Global.ReadThickModePrev);
                        
                        _Global.refreshHTandDBValue("Interfaccia", "ReadThickModePrev", "0");
                        _Global.ReadThickModePrev = "0";
                    }
                        
                    // Glass always ends with LubrOn checked and the delay boxes enabled, whether
                    // or not an entry was restored.
                    if ((_accessori & 8192) != 0)
                        cb_LubrType.Enabled = true;
                    rb_LubrOn.Checked = true;
                    txt_RitStart.Enabled = true;
                    txt_EndAdv.Enabled = true;
                    // Restores the literal name so that the next plastic-film click starts its
                    // lookup with it again.
                    PLASTICO = "PLASTIC";
                    break;
                case "rb_Plasticfilm":
                    rb_LubrOn.Font = new Font(rb_LubrOn.Font, FontStyle.Regular);
                    rb_LubrOff.Font = new Font(rb_LubrOff.Font, FontStyle.Regular);
                    rb_Glass.Font = new Font(rb_Glass.Font, FontStyle.Regular);
                    rb_Plasticfilm.Font = new Font(rb_Plasticfilm.Font, FontStyle.Bold);
                    rb_Plasticfilm.Checked = true;
                    rb_Glass.Checked = false;
                    gb_IncrGlass.Enabled = false;
                    gb_IncrPlastic.Enabled = true;
                    rb_Plasticfilm.Select();
                    gb_Lubr.Enabled = false;
                    string strNameLast2 = "";
                    try
                    {
                        strNameLast2 = (string)_Global.CFGParameters["lastThickNamePrev"];
                    }
                    catch (Exception)
                    {
                        strNameLast2 = DLL_UTILITY.UTILITY.GetValueFromHashParameter("lastThickNamePrev", _Global.CFGParameters);
                    }

                    // lastThickNamePrev is written only when it is empty or "0". Repeated
                    // plastic-film clicks therefore keep the name saved by the first click instead
                    // of storing the PLASTIC entry itself.
                    if (strNameLast2 == "0" || strNameLast2 == "")
                    {
                        _Global.CFGParameters["lastThickNamePrev"] = cb_Thick.Items[cb_Thick.SelectedIndex].ToString();
                        _Global.refreshPELLATRAValue("Interfaccia", "lastThickNamePrev", cb_Thick.Items[cb_Thick.SelectedIndex].ToString());
                    }
                    // The lookup tries the literal PLASTICO first. On a match, the fields are
                    // refreshed, LubrOff is checked, the current ReadThickMode is saved if nothing
                    // is saved yet, and ReadThickMode is set to "1".
                    for(int i=0; i<cb_Thick.Items.Count; i++)
                    {
                        if(cb_Thick.Items[i].ToString() == PLASTICO)
                        {
                            cb_Thick.SelectedIndex = i;
                            refreshThick();
                            rb_LubrOff.Checked = true;
                            rb_LubrOn.Checked = false;
                            if (_Global.ReadThickModePrev == "0")
                            {
                                _Global.refreshHTandDBValue("Interfaccia", "ReadThickModePrev", DLL_UTILITY.UTILITY.GetValueFromHashParameter("ReadThickMode", _Global.CFGParameters));
                                _Global.ReadThickModePrev = DLL_UTILITY.UTILITY.GetValueFromHashParameter("ReadThickMode", _Global.CFGParameters);
                            }
                            _Global.refreshHTandDBValue("TheBigOneCfg", "ReadThickMode", "1");
                            trovato = true;
                            break;
                        }
                    }
                    // The second try uses the localized name from message 1072. If neither name is
                    // listed, warning 1054 names the missing entry, but LubrOff and the
                    // ReadThickMode change are applied anyway and the current entry stays
                    // selected.
                    if(!trovato)
                    {
                        int _id = 1072;
                        PLASTICO = _Global.EstraiMsgDaDB(_id.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        for (int i = 0; i < cb_Thick.Items.Count; i++)
                        {
                            if(cb_Thick.Items[i].ToString() == PLASTICO)
                            {
                                cb_Thick.SelectedIndex = i;
                                refreshThick();
                                rb_LubrOff.Checked = true;
                                rb_LubrOn.Checked = false;
                                if (_Global.ReadThickModePrev == "0")
                                {
                                    _Global.refreshHTandDBValue("Interfaccia", "ReadThickModePrev", DLL_UTILITY.UTILITY.GetValueFromHashParameter("ReadThickMode", _Global.CFGParameters));
                                    _Global.ReadThickModePrev = DLL_UTILITY.UTILITY.GetValueFromHashParameter("ReadThickMode", _Global.CFGParameters);
                                }
                                _Global.refreshHTandDBValue("TheBigOneCfg", "ReadThickMode", "1");
                                trovato = true;
                                break;
                            }
                        }
                        if(!trovato)
                        {
                            _id = 1054;
                            DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(_id.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " : " + PLASTICO, DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ICONWARNING, _Global.CurrentLanguage);
                            rb_LubrOff.Checked = true;
                            rb_LubrOn.Checked = false;
                            if (_Global.ReadThickModePrev == "0")
                            {
                                _Global.refreshHTandDBValue("Interfaccia", "ReadThickModePrev", DLL_UTILITY.UTILITY.GetValueFromHashParameter("ReadThickMode", _Global.CFGParameters));
                                _Global.ReadThickModePrev = DLL_UTILITY.UTILITY.GetValueFromHashParameter("ReadThickMode", _Global.CFGParameters);
                            }
                            _Global.refreshHTandDBValue("TheBigOneCfg", "ReadThickMode", "1");
                        }
                    }
                    break;
            }
            // Clears the stored key so that a later Leave handler does not act on a key pressed
            // before this click.
            tasto_premuto = Keys.None;

            
            
            // Click, also wired to Abilita_btn_Apply_Click, is raised before MouseClick, so for
            // plastic film this UserDef = false is the final value. The other radios call that
            // handler again, and it leaves UserDef false only for glass.
            if (rb.Name == rb_Plasticfilm.Name)
            {
                UserDef = false;
                btn_apply.Enabled = true;
            }
            else
            {
                Abilita_btn_Apply_Click(sender, e);
            }
        }

        /// <summary>
        /// Moves Right from the Lubr type combo to txt_RitStart. Marking the key handled keeps the
        /// drop-down list from treating it as a change of selection.
        /// </summary>
        private void cb_LubrType_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Right:
                    e.Handled = true;
                    txt_RitStart.Focus();
                    txt_RitStart.SelectAll();
                    break;
            }
        }

        
    }
}

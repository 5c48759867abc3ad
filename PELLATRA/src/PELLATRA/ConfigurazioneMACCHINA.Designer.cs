namespace PELLATRA
{
    partial class ConfigurazioneMacchina
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurazioneMacchina));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.gb_OffsetElectronic = new System.Windows.Forms.GroupBox();
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_XFrontal_OffsetElectronicSquaring = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_YLateral_OffsetElectronicSquaring = new System.Windows.Forms.TextBox();
            this.txt_YFrontal_OffsetElectronicSquaring = new System.Windows.Forms.TextBox();
            this.gb_GlassSecurity = new System.Windows.Forms.GroupBox();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_X_GlassSecurityTest = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_Y_GlassSecurityTest = new System.Windows.Forms.TextBox();
            this.gb_CentralButtons = new System.Windows.Forms.GroupBox();
            this.btn_LoaderType = new System.Windows.Forms.Button();
            this.btn_backup = new System.Windows.Forms.Button();
            this.btn_breakout = new System.Windows.Forms.Button();
            this.btn_grind = new System.Windows.Forms.Button();
            this.btn_cutw = new System.Windows.Forms.Button();
            this.btn_bkm = new System.Windows.Forms.Button();
            this.btn_speed = new System.Windows.Forms.Button();
            this.btn_job = new System.Windows.Forms.Button();
            this.gb_TableDimension = new System.Windows.Forms.GroupBox();
            this.cb_TableDimension = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txt_XDimension = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_YDimension = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gb_Accessories = new System.Windows.Forms.GroupBox();
            this.ck_LaminatedMenuAccessories = new System.Windows.Forms.CheckBox();
            this.ck_Belts = new System.Windows.Forms.CheckBox();
            this.ck_DoubleOilTypeAccessories = new System.Windows.Forms.CheckBox();
            this.ck_RemoteProgramAccessories = new System.Windows.Forms.CheckBox();
            this.ck_ThickMeasureAccessories = new System.Windows.Forms.CheckBox();
            this.ck_PlasticFilmCutAccessories = new System.Windows.Forms.CheckBox();
            this.ck_ShapeScannerAccessories = new System.Windows.Forms.CheckBox();
            this.ck_GrindAccessories = new System.Windows.Forms.CheckBox();
            this.gb_SquaringType = new System.Windows.Forms.GroupBox();
            this.ck_FreeSquareChange = new System.Windows.Forms.CheckBox();
            this.rb_MechanicLaterElectronicBothSide_SquaringType = new System.Windows.Forms.RadioButton();
            this.rb_ElectronicFrontal_SquaringType = new System.Windows.Forms.RadioButton();
            this.rb_ElectronicBothSide_SquaringType = new System.Windows.Forms.RadioButton();
            this.rb_Electronic8Points_SquaringType = new System.Windows.Forms.RadioButton();
            this.rb_Electronic4Points_SquaringType = new System.Windows.Forms.RadioButton();
            this.rb_Mechanic_SquaringType = new System.Windows.Forms.RadioButton();
            this.gb_HostPort = new System.Windows.Forms.GroupBox();
            this.rb_Host1HostPort = new System.Windows.Forms.RadioButton();
            this.rb_NoHostPort = new System.Windows.Forms.RadioButton();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.gb_BeltBackWard = new System.Windows.Forms.GroupBox();
            this.rb_BreakToTableBeltBackward = new System.Windows.Forms.RadioButton();
            this.rb_TableToLoaderBeltBackward = new System.Windows.Forms.RadioButton();
            this.ck_BeltsWithInverterBeltBackward = new System.Windows.Forms.CheckBox();
            this.rb_NoBeltBackward = new System.Windows.Forms.RadioButton();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.gb_LoadUnLoadManager = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_UnloadTimeOut = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_LoadTimeOut = new System.Windows.Forms.TextBox();
            this.rb_PLCLoadUnloadManager = new System.Windows.Forms.RadioButton();
            this.rb_VSXLoadUnloadManager = new System.Windows.Forms.RadioButton();
            this.rb_PELLATRALoadUnloadManager = new System.Windows.Forms.RadioButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.gb_TransportOnTilting = new System.Windows.Forms.GroupBox();
            this.rb_ForwardTransportOnTilting = new System.Windows.Forms.RadioButton();
            this.rb_BackwardTransportOnTilting = new System.Windows.Forms.RadioButton();
            this.rb_NoTransportOnTilting = new System.Windows.Forms.RadioButton();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.gb_Quadrant = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_Quadrant = new System.Windows.Forms.TextBox();
            this.p_Second = new System.Windows.Forms.Panel();
            this.p_First = new System.Windows.Forms.Panel();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.p_ValveType = new System.Windows.Forms.Panel();
            this.cb_ValveType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_heads = new System.Windows.Forms.ComboBox();
            this.p_Head = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_Machine = new System.Windows.Forms.ComboBox();
            this.p_Machine = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_Table = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.statusBar1 = new StatusBar.StatusBar();
            this.gb_ZType = new System.Windows.Forms.GroupBox();
            this.rb_Normal = new System.Windows.Forms.RadioButton();
            this.rbPivot = new System.Windows.Forms.RadioButton();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.gb_ParamUnif = new System.Windows.Forms.GroupBox();
            this.lbl_WaitPlease = new System.Windows.Forms.Label();
            this.btn_IOSet = new System.Windows.Forms.Button();
            this.btn_ParamSet = new System.Windows.Forms.Button();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.gb_Belts = new System.Windows.Forms.GroupBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_tBeltOnStop = new System.Windows.Forms.TextBox();
            this.gb_BOType = new System.Windows.Forms.GroupBox();
            this.rb_Manual = new System.Windows.Forms.RadioButton();
            this.rb_AutoPLC = new System.Windows.Forms.RadioButton();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.p_BusType = new System.Windows.Forms.Panel();
            this.cb_BusType = new System.Windows.Forms.ComboBox();
            this.lbl_BusType = new System.Windows.Forms.Label();
            this.gb_OPC = new System.Windows.Forms.GroupBox();
            this.cb_GIConfig = new System.Windows.Forms.ComboBox();
            this.cb_PLCTagliAbil = new System.Windows.Forms.CheckBox();
            this.cb_PLCFunzLocale = new System.Windows.Forms.CheckBox();
            this.cb_PLCExchangeEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.gb_TipoCarico = new System.Windows.Forms.GroupBox();
            this.rb_AutoSearchExt = new System.Windows.Forms.RadioButton();
            this.rb_ManualSearch = new System.Windows.Forms.RadioButton();
            this.rb_AutoSearch = new System.Windows.Forms.RadioButton();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.gb_OptyWay = new System.Windows.Forms.GroupBox();
            this.cb_PritenoFunctionEnabled = new System.Windows.Forms.CheckBox();
            this.cb_StockManag = new System.Windows.Forms.CheckBox();
            this.cb_StatoDatEnabled = new System.Windows.Forms.CheckBox();
            this.cb_OptyWayClientsEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.gb_Calvaren = new System.Windows.Forms.GroupBox();
            this.cb_LannedexFunctionsEnabled = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.gb_RemoteProg = new System.Windows.Forms.GroupBox();
            this.cb_FirstThickConfirm = new System.Windows.Forms.CheckBox();
            this.cb_NewThickResQuota = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.gb_OffsetElectronic.SuspendLayout();
            this.gb_GlassSecurity.SuspendLayout();
            this.gb_CentralButtons.SuspendLayout();
            this.gb_TableDimension.SuspendLayout();
            this.gb_Accessories.SuspendLayout();
            this.gb_SquaringType.SuspendLayout();
            this.gb_HostPort.SuspendLayout();
            this.gb_BeltBackWard.SuspendLayout();
            this.gb_LoadUnLoadManager.SuspendLayout();
            this.gb_TransportOnTilting.SuspendLayout();
            this.gb_Quadrant.SuspendLayout();
            this.p_ValveType.SuspendLayout();
            this.p_Head.SuspendLayout();
            this.p_Machine.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gb_ZType.SuspendLayout();
            this.gb_ParamUnif.SuspendLayout();
            this.gb_Belts.SuspendLayout();
            this.gb_BOType.SuspendLayout();
            this.p_BusType.SuspendLayout();
            this.gb_OPC.SuspendLayout();
            this.gb_TipoCarico.SuspendLayout();
            this.gb_OptyWay.SuspendLayout();
            this.gb_Calvaren.SuspendLayout();
            this.gb_RemoteProg.SuspendLayout();
            this.SuspendLayout();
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
            // gb_OffsetElectronic
            // 
            this.gb_OffsetElectronic.BackColor = System.Drawing.Color.Transparent;
            this.gb_OffsetElectronic.Controls.Add(this.checkBox30);
            this.gb_OffsetElectronic.Controls.Add(this.label13);
            this.gb_OffsetElectronic.Controls.Add(this.txt_XFrontal_OffsetElectronicSquaring);
            this.gb_OffsetElectronic.Controls.Add(this.label14);
            this.gb_OffsetElectronic.Controls.Add(this.label15);
            this.gb_OffsetElectronic.Controls.Add(this.txt_YLateral_OffsetElectronicSquaring);
            this.gb_OffsetElectronic.Controls.Add(this.txt_YFrontal_OffsetElectronicSquaring);
            resources.ApplyResources(this.gb_OffsetElectronic, "gb_OffsetElectronic");
            this.gb_OffsetElectronic.ForeColor = System.Drawing.Color.Black;
            this.gb_OffsetElectronic.Name = "gb_OffsetElectronic";
            this.gb_OffsetElectronic.TabStop = false;
            // 
            // checkBox30
            // 
            resources.ApplyResources(this.checkBox30, "checkBox30");
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // txt_XFrontal_OffsetElectronicSquaring
            // 
            resources.ApplyResources(this.txt_XFrontal_OffsetElectronicSquaring, "txt_XFrontal_OffsetElectronicSquaring");
            this.txt_XFrontal_OffsetElectronicSquaring.ForeColor = System.Drawing.Color.Black;
            this.txt_XFrontal_OffsetElectronicSquaring.Name = "txt_XFrontal_OffsetElectronicSquaring";
            this.txt_XFrontal_OffsetElectronicSquaring.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_XFrontal_OffsetElectronicSquaring.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_XFrontal_OffsetElectronicSquaring.ModifiedChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_XFrontal_OffsetElectronicSquaring.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_XFrontal_OffsetElectronicSquaring.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            // 
            // txt_YLateral_OffsetElectronicSquaring
            // 
            resources.ApplyResources(this.txt_YLateral_OffsetElectronicSquaring, "txt_YLateral_OffsetElectronicSquaring");
            this.txt_YLateral_OffsetElectronicSquaring.ForeColor = System.Drawing.Color.Black;
            this.txt_YLateral_OffsetElectronicSquaring.Name = "txt_YLateral_OffsetElectronicSquaring";
            this.txt_YLateral_OffsetElectronicSquaring.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_YLateral_OffsetElectronicSquaring.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_YLateral_OffsetElectronicSquaring.ModifiedChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_YLateral_OffsetElectronicSquaring.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_YLateral_OffsetElectronicSquaring.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_YFrontal_OffsetElectronicSquaring
            // 
            resources.ApplyResources(this.txt_YFrontal_OffsetElectronicSquaring, "txt_YFrontal_OffsetElectronicSquaring");
            this.txt_YFrontal_OffsetElectronicSquaring.ForeColor = System.Drawing.Color.Black;
            this.txt_YFrontal_OffsetElectronicSquaring.Name = "txt_YFrontal_OffsetElectronicSquaring";
            this.txt_YFrontal_OffsetElectronicSquaring.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_YFrontal_OffsetElectronicSquaring.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_YFrontal_OffsetElectronicSquaring.ModifiedChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_YFrontal_OffsetElectronicSquaring.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_YFrontal_OffsetElectronicSquaring.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // gb_GlassSecurity
            // 
            this.gb_GlassSecurity.BackColor = System.Drawing.Color.Transparent;
            this.gb_GlassSecurity.Controls.Add(this.checkBox31);
            this.gb_GlassSecurity.Controls.Add(this.label16);
            this.gb_GlassSecurity.Controls.Add(this.txt_X_GlassSecurityTest);
            this.gb_GlassSecurity.Controls.Add(this.label17);
            this.gb_GlassSecurity.Controls.Add(this.txt_Y_GlassSecurityTest);
            resources.ApplyResources(this.gb_GlassSecurity, "gb_GlassSecurity");
            this.gb_GlassSecurity.ForeColor = System.Drawing.Color.Black;
            this.gb_GlassSecurity.Name = "gb_GlassSecurity";
            this.gb_GlassSecurity.TabStop = false;
            // 
            // checkBox31
            // 
            resources.ApplyResources(this.checkBox31, "checkBox31");
            this.checkBox31.Name = "checkBox31";
            this.checkBox31.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Name = "label16";
            // 
            // txt_X_GlassSecurityTest
            // 
            this.txt_X_GlassSecurityTest.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_X_GlassSecurityTest, "txt_X_GlassSecurityTest");
            this.txt_X_GlassSecurityTest.Name = "txt_X_GlassSecurityTest";
            this.txt_X_GlassSecurityTest.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_X_GlassSecurityTest.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_X_GlassSecurityTest.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_X_GlassSecurityTest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Name = "label17";
            // 
            // txt_Y_GlassSecurityTest
            // 
            this.txt_Y_GlassSecurityTest.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_Y_GlassSecurityTest, "txt_Y_GlassSecurityTest");
            this.txt_Y_GlassSecurityTest.Name = "txt_Y_GlassSecurityTest";
            this.txt_Y_GlassSecurityTest.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Y_GlassSecurityTest.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Y_GlassSecurityTest.ModifiedChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_Y_GlassSecurityTest.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_Y_GlassSecurityTest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // gb_CentralButtons
            // 
            this.gb_CentralButtons.Controls.Add(this.btn_LoaderType);
            this.gb_CentralButtons.Controls.Add(this.btn_backup);
            this.gb_CentralButtons.Controls.Add(this.btn_breakout);
            this.gb_CentralButtons.Controls.Add(this.btn_grind);
            this.gb_CentralButtons.Controls.Add(this.btn_cutw);
            this.gb_CentralButtons.Controls.Add(this.btn_bkm);
            this.gb_CentralButtons.Controls.Add(this.btn_speed);
            this.gb_CentralButtons.Controls.Add(this.btn_job);
            resources.ApplyResources(this.gb_CentralButtons, "gb_CentralButtons");
            this.gb_CentralButtons.ForeColor = System.Drawing.Color.Black;
            this.gb_CentralButtons.Name = "gb_CentralButtons";
            this.gb_CentralButtons.TabStop = false;
            // 
            // btn_LoaderType
            // 
            resources.ApplyResources(this.btn_LoaderType, "btn_LoaderType");
            this.btn_LoaderType.ForeColor = System.Drawing.Color.Black;
            this.btn_LoaderType.Name = "btn_LoaderType";
            this.btn_LoaderType.UseVisualStyleBackColor = true;
            this.btn_LoaderType.Click += new System.EventHandler(this.btn_LoaderType_Click);
            // 
            // btn_backup
            // 
            resources.ApplyResources(this.btn_backup, "btn_backup");
            this.btn_backup.ForeColor = System.Drawing.Color.Black;
            this.btn_backup.Name = "btn_backup";
            this.btn_backup.UseVisualStyleBackColor = true;
            this.btn_backup.Click += new System.EventHandler(this.btn_backup_Click);
            // 
            // btn_breakout
            // 
            resources.ApplyResources(this.btn_breakout, "btn_breakout");
            this.btn_breakout.ForeColor = System.Drawing.Color.Black;
            this.btn_breakout.Name = "btn_breakout";
            this.btn_breakout.UseVisualStyleBackColor = true;
            this.btn_breakout.Click += new System.EventHandler(this.btn_breakout_Click);
            // 
            // btn_grind
            // 
            resources.ApplyResources(this.btn_grind, "btn_grind");
            this.btn_grind.ForeColor = System.Drawing.Color.Black;
            this.btn_grind.Name = "btn_grind";
            this.btn_grind.UseVisualStyleBackColor = true;
            this.btn_grind.Click += new System.EventHandler(this.btn_grind_Click);
            // 
            // btn_cutw
            // 
            resources.ApplyResources(this.btn_cutw, "btn_cutw");
            this.btn_cutw.ForeColor = System.Drawing.Color.Black;
            this.btn_cutw.Name = "btn_cutw";
            this.btn_cutw.UseVisualStyleBackColor = true;
            this.btn_cutw.Click += new System.EventHandler(this.btn_cutw_Click);
            // 
            // btn_bkm
            // 
            resources.ApplyResources(this.btn_bkm, "btn_bkm");
            this.btn_bkm.ForeColor = System.Drawing.Color.Black;
            this.btn_bkm.Name = "btn_bkm";
            this.btn_bkm.UseVisualStyleBackColor = true;
            this.btn_bkm.Click += new System.EventHandler(this.btn_bkm_Click);
            // 
            // btn_speed
            // 
            resources.ApplyResources(this.btn_speed, "btn_speed");
            this.btn_speed.ForeColor = System.Drawing.Color.Black;
            this.btn_speed.Name = "btn_speed";
            this.btn_speed.UseVisualStyleBackColor = true;
            this.btn_speed.Click += new System.EventHandler(this.btn_speed_Click);
            // 
            // btn_job
            // 
            resources.ApplyResources(this.btn_job, "btn_job");
            this.btn_job.ForeColor = System.Drawing.Color.Black;
            this.btn_job.Name = "btn_job";
            this.btn_job.UseVisualStyleBackColor = true;
            this.btn_job.Click += new System.EventHandler(this.btn_job_Click);
            // 
            // gb_TableDimension
            // 
            this.gb_TableDimension.BackColor = System.Drawing.Color.Transparent;
            this.gb_TableDimension.Controls.Add(this.cb_TableDimension);
            this.gb_TableDimension.Controls.Add(this.checkBox1);
            this.gb_TableDimension.Controls.Add(this.txt_XDimension);
            this.gb_TableDimension.Controls.Add(this.label6);
            this.gb_TableDimension.Controls.Add(this.txt_YDimension);
            this.gb_TableDimension.Controls.Add(this.label7);
            resources.ApplyResources(this.gb_TableDimension, "gb_TableDimension");
            this.gb_TableDimension.ForeColor = System.Drawing.Color.Black;
            this.gb_TableDimension.Name = "gb_TableDimension";
            this.gb_TableDimension.TabStop = false;
            // 
            // cb_TableDimension
            // 
            this.cb_TableDimension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_TableDimension, "cb_TableDimension");
            this.cb_TableDimension.ForeColor = System.Drawing.Color.Black;
            this.cb_TableDimension.FormattingEnabled = true;
            this.cb_TableDimension.Items.AddRange(new object[] {
            resources.GetString("cb_TableDimension.Items"),
            resources.GetString("cb_TableDimension.Items1")});
            this.cb_TableDimension.Name = "cb_TableDimension";
            this.cb_TableDimension.SelectionChangeCommitted += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.cb_TableDimension.SelectedIndexChanged += new System.EventHandler(this.cb_TableDimension_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // txt_XDimension
            // 
            this.txt_XDimension.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_XDimension, "txt_XDimension");
            this.txt_XDimension.Name = "txt_XDimension";
            this.txt_XDimension.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_XDimension.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_XDimension.ModifiedChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_XDimension.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_XDimension.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // txt_YDimension
            // 
            this.txt_YDimension.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_YDimension, "txt_YDimension");
            this.txt_YDimension.Name = "txt_YDimension";
            this.txt_YDimension.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_YDimension.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_YDimension.ModifiedChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_YDimension.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_YDimension.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // gb_Accessories
            // 
            this.gb_Accessories.BackColor = System.Drawing.Color.Transparent;
            this.gb_Accessories.Controls.Add(this.ck_LaminatedMenuAccessories);
            this.gb_Accessories.Controls.Add(this.ck_Belts);
            this.gb_Accessories.Controls.Add(this.ck_DoubleOilTypeAccessories);
            this.gb_Accessories.Controls.Add(this.ck_RemoteProgramAccessories);
            this.gb_Accessories.Controls.Add(this.ck_ThickMeasureAccessories);
            this.gb_Accessories.Controls.Add(this.ck_PlasticFilmCutAccessories);
            this.gb_Accessories.Controls.Add(this.ck_ShapeScannerAccessories);
            this.gb_Accessories.Controls.Add(this.ck_GrindAccessories);
            resources.ApplyResources(this.gb_Accessories, "gb_Accessories");
            this.gb_Accessories.ForeColor = System.Drawing.Color.Black;
            this.gb_Accessories.Name = "gb_Accessories";
            this.gb_Accessories.TabStop = false;
            // 
            // ck_LaminatedMenuAccessories
            // 
            resources.ApplyResources(this.ck_LaminatedMenuAccessories, "ck_LaminatedMenuAccessories");
            this.ck_LaminatedMenuAccessories.ForeColor = System.Drawing.Color.Black;
            this.ck_LaminatedMenuAccessories.Name = "ck_LaminatedMenuAccessories";
            this.ck_LaminatedMenuAccessories.UseVisualStyleBackColor = true;
            this.ck_LaminatedMenuAccessories.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // ck_Belts
            // 
            resources.ApplyResources(this.ck_Belts, "ck_Belts");
            this.ck_Belts.ForeColor = System.Drawing.Color.Black;
            this.ck_Belts.Name = "ck_Belts";
            this.ck_Belts.UseVisualStyleBackColor = true;
            this.ck_Belts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.ck_Belts.CheckedChanged += new System.EventHandler(this.ck_Belts_CheckedChanged);
            // 
            // ck_DoubleOilTypeAccessories
            // 
            resources.ApplyResources(this.ck_DoubleOilTypeAccessories, "ck_DoubleOilTypeAccessories");
            this.ck_DoubleOilTypeAccessories.ForeColor = System.Drawing.Color.Black;
            this.ck_DoubleOilTypeAccessories.Name = "ck_DoubleOilTypeAccessories";
            this.ck_DoubleOilTypeAccessories.UseVisualStyleBackColor = true;
            this.ck_DoubleOilTypeAccessories.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // ck_RemoteProgramAccessories
            // 
            resources.ApplyResources(this.ck_RemoteProgramAccessories, "ck_RemoteProgramAccessories");
            this.ck_RemoteProgramAccessories.ForeColor = System.Drawing.Color.Black;
            this.ck_RemoteProgramAccessories.Name = "ck_RemoteProgramAccessories";
            this.ck_RemoteProgramAccessories.UseVisualStyleBackColor = true;
            this.ck_RemoteProgramAccessories.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.ck_RemoteProgramAccessories.CheckedChanged += new System.EventHandler(this.ck_RemoteProgramAccessories_CheckedChanged);
            // 
            // ck_ThickMeasureAccessories
            // 
            resources.ApplyResources(this.ck_ThickMeasureAccessories, "ck_ThickMeasureAccessories");
            this.ck_ThickMeasureAccessories.ForeColor = System.Drawing.Color.Black;
            this.ck_ThickMeasureAccessories.Name = "ck_ThickMeasureAccessories";
            this.ck_ThickMeasureAccessories.UseVisualStyleBackColor = true;
            this.ck_ThickMeasureAccessories.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // ck_PlasticFilmCutAccessories
            // 
            resources.ApplyResources(this.ck_PlasticFilmCutAccessories, "ck_PlasticFilmCutAccessories");
            this.ck_PlasticFilmCutAccessories.ForeColor = System.Drawing.Color.Black;
            this.ck_PlasticFilmCutAccessories.Name = "ck_PlasticFilmCutAccessories";
            this.ck_PlasticFilmCutAccessories.UseVisualStyleBackColor = true;
            this.ck_PlasticFilmCutAccessories.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // ck_ShapeScannerAccessories
            // 
            resources.ApplyResources(this.ck_ShapeScannerAccessories, "ck_ShapeScannerAccessories");
            this.ck_ShapeScannerAccessories.ForeColor = System.Drawing.Color.Black;
            this.ck_ShapeScannerAccessories.Name = "ck_ShapeScannerAccessories";
            this.ck_ShapeScannerAccessories.UseVisualStyleBackColor = true;
            this.ck_ShapeScannerAccessories.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // ck_GrindAccessories
            // 
            resources.ApplyResources(this.ck_GrindAccessories, "ck_GrindAccessories");
            this.ck_GrindAccessories.ForeColor = System.Drawing.Color.Black;
            this.ck_GrindAccessories.Name = "ck_GrindAccessories";
            this.ck_GrindAccessories.UseVisualStyleBackColor = true;
            this.ck_GrindAccessories.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.ck_GrindAccessories.CheckedChanged += new System.EventHandler(this.ck_Grind_CheckedChanged);
            // 
            // gb_SquaringType
            // 
            this.gb_SquaringType.Controls.Add(this.ck_FreeSquareChange);
            this.gb_SquaringType.Controls.Add(this.rb_MechanicLaterElectronicBothSide_SquaringType);
            this.gb_SquaringType.Controls.Add(this.rb_ElectronicFrontal_SquaringType);
            this.gb_SquaringType.Controls.Add(this.rb_ElectronicBothSide_SquaringType);
            this.gb_SquaringType.Controls.Add(this.rb_Electronic8Points_SquaringType);
            this.gb_SquaringType.Controls.Add(this.rb_Electronic4Points_SquaringType);
            this.gb_SquaringType.Controls.Add(this.rb_Mechanic_SquaringType);
            resources.ApplyResources(this.gb_SquaringType, "gb_SquaringType");
            this.gb_SquaringType.ForeColor = System.Drawing.Color.Black;
            this.gb_SquaringType.Name = "gb_SquaringType";
            this.gb_SquaringType.TabStop = false;
            // 
            // ck_FreeSquareChange
            // 
            resources.ApplyResources(this.ck_FreeSquareChange, "ck_FreeSquareChange");
            this.ck_FreeSquareChange.ForeColor = System.Drawing.Color.Black;
            this.ck_FreeSquareChange.Name = "ck_FreeSquareChange";
            this.ck_FreeSquareChange.UseVisualStyleBackColor = true;
            this.ck_FreeSquareChange.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_MechanicLaterElectronicBothSide_SquaringType
            // 
            resources.ApplyResources(this.rb_MechanicLaterElectronicBothSide_SquaringType, "rb_MechanicLaterElectronicBothSide_SquaringType");
            this.rb_MechanicLaterElectronicBothSide_SquaringType.ForeColor = System.Drawing.Color.Black;
            this.rb_MechanicLaterElectronicBothSide_SquaringType.Name = "rb_MechanicLaterElectronicBothSide_SquaringType";
            this.rb_MechanicLaterElectronicBothSide_SquaringType.Tag = "MECH_ELBOTH";
            this.rb_MechanicLaterElectronicBothSide_SquaringType.UseVisualStyleBackColor = true;
            this.rb_MechanicLaterElectronicBothSide_SquaringType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_ElectronicFrontal_SquaringType
            // 
            resources.ApplyResources(this.rb_ElectronicFrontal_SquaringType, "rb_ElectronicFrontal_SquaringType");
            this.rb_ElectronicFrontal_SquaringType.ForeColor = System.Drawing.Color.Black;
            this.rb_ElectronicFrontal_SquaringType.Name = "rb_ElectronicFrontal_SquaringType";
            this.rb_ElectronicFrontal_SquaringType.Tag = "EL_FRONTAL";
            this.rb_ElectronicFrontal_SquaringType.UseVisualStyleBackColor = true;
            this.rb_ElectronicFrontal_SquaringType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_ElectronicBothSide_SquaringType
            // 
            resources.ApplyResources(this.rb_ElectronicBothSide_SquaringType, "rb_ElectronicBothSide_SquaringType");
            this.rb_ElectronicBothSide_SquaringType.Checked = true;
            this.rb_ElectronicBothSide_SquaringType.ForeColor = System.Drawing.Color.Black;
            this.rb_ElectronicBothSide_SquaringType.Name = "rb_ElectronicBothSide_SquaringType";
            this.rb_ElectronicBothSide_SquaringType.TabStop = true;
            this.rb_ElectronicBothSide_SquaringType.Tag = "EL_BOTH_SIDE";
            this.rb_ElectronicBothSide_SquaringType.UseVisualStyleBackColor = true;
            this.rb_ElectronicBothSide_SquaringType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_Electronic8Points_SquaringType
            // 
            resources.ApplyResources(this.rb_Electronic8Points_SquaringType, "rb_Electronic8Points_SquaringType");
            this.rb_Electronic8Points_SquaringType.ForeColor = System.Drawing.Color.Black;
            this.rb_Electronic8Points_SquaringType.Name = "rb_Electronic8Points_SquaringType";
            this.rb_Electronic8Points_SquaringType.Tag = "EL_8PONITS";
            this.rb_Electronic8Points_SquaringType.UseVisualStyleBackColor = true;
            this.rb_Electronic8Points_SquaringType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_Electronic4Points_SquaringType
            // 
            resources.ApplyResources(this.rb_Electronic4Points_SquaringType, "rb_Electronic4Points_SquaringType");
            this.rb_Electronic4Points_SquaringType.ForeColor = System.Drawing.Color.Black;
            this.rb_Electronic4Points_SquaringType.Name = "rb_Electronic4Points_SquaringType";
            this.rb_Electronic4Points_SquaringType.Tag = "EL_4PONITS";
            this.rb_Electronic4Points_SquaringType.UseVisualStyleBackColor = true;
            this.rb_Electronic4Points_SquaringType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_Mechanic_SquaringType
            // 
            resources.ApplyResources(this.rb_Mechanic_SquaringType, "rb_Mechanic_SquaringType");
            this.rb_Mechanic_SquaringType.ForeColor = System.Drawing.Color.Black;
            this.rb_Mechanic_SquaringType.Name = "rb_Mechanic_SquaringType";
            this.rb_Mechanic_SquaringType.Tag = "MECHANIC";
            this.rb_Mechanic_SquaringType.UseVisualStyleBackColor = true;
            this.rb_Mechanic_SquaringType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // gb_HostPort
            // 
            this.gb_HostPort.Controls.Add(this.rb_Host1HostPort);
            this.gb_HostPort.Controls.Add(this.rb_NoHostPort);
            this.gb_HostPort.Controls.Add(this.checkBox23);
            resources.ApplyResources(this.gb_HostPort, "gb_HostPort");
            this.gb_HostPort.ForeColor = System.Drawing.Color.Black;
            this.gb_HostPort.Name = "gb_HostPort";
            this.gb_HostPort.TabStop = false;
            // 
            // rb_Host1HostPort
            // 
            resources.ApplyResources(this.rb_Host1HostPort, "rb_Host1HostPort");
            this.rb_Host1HostPort.ForeColor = System.Drawing.Color.Black;
            this.rb_Host1HostPort.Name = "rb_Host1HostPort";
            this.rb_Host1HostPort.TabStop = true;
            this.rb_Host1HostPort.UseVisualStyleBackColor = true;
            this.rb_Host1HostPort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.rb_Host1HostPort.CheckedChanged += new System.EventHandler(this.rb_Host1HostPort_CheckedChanged);
            // 
            // rb_NoHostPort
            // 
            resources.ApplyResources(this.rb_NoHostPort, "rb_NoHostPort");
            this.rb_NoHostPort.Checked = true;
            this.rb_NoHostPort.ForeColor = System.Drawing.Color.Black;
            this.rb_NoHostPort.Name = "rb_NoHostPort";
            this.rb_NoHostPort.TabStop = true;
            this.rb_NoHostPort.UseVisualStyleBackColor = true;
            this.rb_NoHostPort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // checkBox23
            // 
            resources.ApplyResources(this.checkBox23, "checkBox23");
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.UseVisualStyleBackColor = true;
            // 
            // gb_BeltBackWard
            // 
            this.gb_BeltBackWard.Controls.Add(this.rb_BreakToTableBeltBackward);
            this.gb_BeltBackWard.Controls.Add(this.rb_TableToLoaderBeltBackward);
            this.gb_BeltBackWard.Controls.Add(this.ck_BeltsWithInverterBeltBackward);
            this.gb_BeltBackWard.Controls.Add(this.rb_NoBeltBackward);
            this.gb_BeltBackWard.Controls.Add(this.checkBox9);
            resources.ApplyResources(this.gb_BeltBackWard, "gb_BeltBackWard");
            this.gb_BeltBackWard.ForeColor = System.Drawing.Color.Black;
            this.gb_BeltBackWard.Name = "gb_BeltBackWard";
            this.gb_BeltBackWard.TabStop = false;
            // 
            // rb_BreakToTableBeltBackward
            // 
            resources.ApplyResources(this.rb_BreakToTableBeltBackward, "rb_BreakToTableBeltBackward");
            this.rb_BreakToTableBeltBackward.ForeColor = System.Drawing.Color.Black;
            this.rb_BreakToTableBeltBackward.Name = "rb_BreakToTableBeltBackward";
            this.rb_BreakToTableBeltBackward.UseVisualStyleBackColor = true;
            this.rb_BreakToTableBeltBackward.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_TableToLoaderBeltBackward
            // 
            resources.ApplyResources(this.rb_TableToLoaderBeltBackward, "rb_TableToLoaderBeltBackward");
            this.rb_TableToLoaderBeltBackward.ForeColor = System.Drawing.Color.Black;
            this.rb_TableToLoaderBeltBackward.Name = "rb_TableToLoaderBeltBackward";
            this.rb_TableToLoaderBeltBackward.UseVisualStyleBackColor = true;
            this.rb_TableToLoaderBeltBackward.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // ck_BeltsWithInverterBeltBackward
            // 
            resources.ApplyResources(this.ck_BeltsWithInverterBeltBackward, "ck_BeltsWithInverterBeltBackward");
            this.ck_BeltsWithInverterBeltBackward.ForeColor = System.Drawing.Color.Black;
            this.ck_BeltsWithInverterBeltBackward.Name = "ck_BeltsWithInverterBeltBackward";
            this.ck_BeltsWithInverterBeltBackward.UseVisualStyleBackColor = true;
            this.ck_BeltsWithInverterBeltBackward.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_NoBeltBackward
            // 
            resources.ApplyResources(this.rb_NoBeltBackward, "rb_NoBeltBackward");
            this.rb_NoBeltBackward.Checked = true;
            this.rb_NoBeltBackward.ForeColor = System.Drawing.Color.Black;
            this.rb_NoBeltBackward.Name = "rb_NoBeltBackward";
            this.rb_NoBeltBackward.TabStop = true;
            this.rb_NoBeltBackward.UseVisualStyleBackColor = true;
            this.rb_NoBeltBackward.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // checkBox9
            // 
            resources.ApplyResources(this.checkBox9, "checkBox9");
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // gb_LoadUnLoadManager
            // 
            this.gb_LoadUnLoadManager.Controls.Add(this.label10);
            this.gb_LoadUnLoadManager.Controls.Add(this.txt_UnloadTimeOut);
            this.gb_LoadUnLoadManager.Controls.Add(this.label9);
            this.gb_LoadUnLoadManager.Controls.Add(this.txt_LoadTimeOut);
            this.gb_LoadUnLoadManager.Controls.Add(this.rb_PLCLoadUnloadManager);
            this.gb_LoadUnLoadManager.Controls.Add(this.rb_VSXLoadUnloadManager);
            this.gb_LoadUnLoadManager.Controls.Add(this.rb_PELLATRALoadUnloadManager);
            this.gb_LoadUnLoadManager.Controls.Add(this.checkBox2);
            resources.ApplyResources(this.gb_LoadUnLoadManager, "gb_LoadUnLoadManager");
            this.gb_LoadUnLoadManager.ForeColor = System.Drawing.Color.Black;
            this.gb_LoadUnLoadManager.Name = "gb_LoadUnLoadManager";
            this.gb_LoadUnLoadManager.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // txt_UnloadTimeOut
            // 
            this.txt_UnloadTimeOut.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_UnloadTimeOut, "txt_UnloadTimeOut");
            this.txt_UnloadTimeOut.Name = "txt_UnloadTimeOut";
            this.txt_UnloadTimeOut.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_UnloadTimeOut.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_UnloadTimeOut.ModifiedChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_UnloadTimeOut.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_UnloadTimeOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // txt_LoadTimeOut
            // 
            this.txt_LoadTimeOut.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_LoadTimeOut, "txt_LoadTimeOut");
            this.txt_LoadTimeOut.Name = "txt_LoadTimeOut";
            this.txt_LoadTimeOut.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_LoadTimeOut.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_LoadTimeOut.ModifiedChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_LoadTimeOut.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_LoadTimeOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_PLCLoadUnloadManager
            // 
            resources.ApplyResources(this.rb_PLCLoadUnloadManager, "rb_PLCLoadUnloadManager");
            this.rb_PLCLoadUnloadManager.ForeColor = System.Drawing.Color.Black;
            this.rb_PLCLoadUnloadManager.Name = "rb_PLCLoadUnloadManager";
            this.rb_PLCLoadUnloadManager.UseVisualStyleBackColor = true;
            this.rb_PLCLoadUnloadManager.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_VSXLoadUnloadManager
            // 
            resources.ApplyResources(this.rb_VSXLoadUnloadManager, "rb_VSXLoadUnloadManager");
            this.rb_VSXLoadUnloadManager.ForeColor = System.Drawing.Color.Black;
            this.rb_VSXLoadUnloadManager.Name = "rb_VSXLoadUnloadManager";
            this.rb_VSXLoadUnloadManager.UseVisualStyleBackColor = true;
            this.rb_VSXLoadUnloadManager.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.rb_VSXLoadUnloadManager.CheckedChanged += new System.EventHandler(this.rb_VSXLoadUnloadManager_CheckedChanged);
            // 
            // rb_PELLATRALoadUnloadManager
            // 
            resources.ApplyResources(this.rb_PELLATRALoadUnloadManager, "rb_PELLATRALoadUnloadManager");
            this.rb_PELLATRALoadUnloadManager.Checked = true;
            this.rb_PELLATRALoadUnloadManager.ForeColor = System.Drawing.Color.Black;
            this.rb_PELLATRALoadUnloadManager.Name = "rb_PELLATRALoadUnloadManager";
            this.rb_PELLATRALoadUnloadManager.TabStop = true;
            this.rb_PELLATRALoadUnloadManager.UseVisualStyleBackColor = true;
            this.rb_PELLATRALoadUnloadManager.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // gb_TransportOnTilting
            // 
            this.gb_TransportOnTilting.Controls.Add(this.rb_ForwardTransportOnTilting);
            this.gb_TransportOnTilting.Controls.Add(this.rb_BackwardTransportOnTilting);
            this.gb_TransportOnTilting.Controls.Add(this.rb_NoTransportOnTilting);
            this.gb_TransportOnTilting.Controls.Add(this.checkBox5);
            resources.ApplyResources(this.gb_TransportOnTilting, "gb_TransportOnTilting");
            this.gb_TransportOnTilting.ForeColor = System.Drawing.Color.Black;
            this.gb_TransportOnTilting.Name = "gb_TransportOnTilting";
            this.gb_TransportOnTilting.TabStop = false;
            // 
            // rb_ForwardTransportOnTilting
            // 
            resources.ApplyResources(this.rb_ForwardTransportOnTilting, "rb_ForwardTransportOnTilting");
            this.rb_ForwardTransportOnTilting.ForeColor = System.Drawing.Color.Black;
            this.rb_ForwardTransportOnTilting.Name = "rb_ForwardTransportOnTilting";
            this.rb_ForwardTransportOnTilting.UseVisualStyleBackColor = true;
            this.rb_ForwardTransportOnTilting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_BackwardTransportOnTilting
            // 
            resources.ApplyResources(this.rb_BackwardTransportOnTilting, "rb_BackwardTransportOnTilting");
            this.rb_BackwardTransportOnTilting.ForeColor = System.Drawing.Color.Black;
            this.rb_BackwardTransportOnTilting.Name = "rb_BackwardTransportOnTilting";
            this.rb_BackwardTransportOnTilting.UseVisualStyleBackColor = true;
            this.rb_BackwardTransportOnTilting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_NoTransportOnTilting
            // 
            resources.ApplyResources(this.rb_NoTransportOnTilting, "rb_NoTransportOnTilting");
            this.rb_NoTransportOnTilting.Checked = true;
            this.rb_NoTransportOnTilting.ForeColor = System.Drawing.Color.Black;
            this.rb_NoTransportOnTilting.Name = "rb_NoTransportOnTilting";
            this.rb_NoTransportOnTilting.TabStop = true;
            this.rb_NoTransportOnTilting.UseVisualStyleBackColor = true;
            this.rb_NoTransportOnTilting.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // gb_Quadrant
            // 
            this.gb_Quadrant.Controls.Add(this.label11);
            this.gb_Quadrant.Controls.Add(this.txt_Quadrant);
            this.gb_Quadrant.Controls.Add(this.p_Second);
            this.gb_Quadrant.Controls.Add(this.p_First);
            this.gb_Quadrant.Controls.Add(this.checkBox4);
            resources.ApplyResources(this.gb_Quadrant, "gb_Quadrant");
            this.gb_Quadrant.ForeColor = System.Drawing.Color.Black;
            this.gb_Quadrant.Name = "gb_Quadrant";
            this.gb_Quadrant.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // txt_Quadrant
            // 
            resources.ApplyResources(this.txt_Quadrant, "txt_Quadrant");
            this.txt_Quadrant.ForeColor = System.Drawing.Color.Black;
            this.txt_Quadrant.Name = "txt_Quadrant";
            // 
            // p_Second
            // 
            resources.ApplyResources(this.p_Second, "p_Second");
            this.p_Second.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_Second.Name = "p_Second";
            this.p_Second.MouseLeave += new System.EventHandler(this.p_Quadrant_MouseLeave);
            this.p_Second.Click += new System.EventHandler(this.p_Quadrant_Click);
            this.p_Second.MouseEnter += new System.EventHandler(this.p_Quadrant_MouseEnter);
            // 
            // p_First
            // 
            resources.ApplyResources(this.p_First, "p_First");
            this.p_First.Cursor = System.Windows.Forms.Cursors.Hand;
            this.p_First.Name = "p_First";
            this.p_First.MouseLeave += new System.EventHandler(this.p_Quadrant_MouseLeave);
            this.p_First.Click += new System.EventHandler(this.p_Quadrant_Click);
            this.p_First.MouseEnter += new System.EventHandler(this.p_Quadrant_MouseEnter);
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // p_ValveType
            // 
            this.p_ValveType.Controls.Add(this.cb_ValveType);
            this.p_ValveType.Controls.Add(this.label1);
            resources.ApplyResources(this.p_ValveType, "p_ValveType");
            this.p_ValveType.Name = "p_ValveType";
            // 
            // cb_ValveType
            // 
            this.cb_ValveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_ValveType, "cb_ValveType");
            this.cb_ValveType.FormattingEnabled = true;
            this.cb_ValveType.Items.AddRange(new object[] {
            resources.GetString("cb_ValveType.Items"),
            resources.GetString("cb_ValveType.Items1"),
            resources.GetString("cb_ValveType.Items2")});
            this.cb_ValveType.Name = "cb_ValveType";
            this.cb_ValveType.SelectionChangeCommitted += new System.EventHandler(this.cb_SelectionChangeCommitted);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Name = "label18";
            // 
            // cb_heads
            // 
            this.cb_heads.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_heads, "cb_heads");
            this.cb_heads.ForeColor = System.Drawing.Color.Black;
            this.cb_heads.FormattingEnabled = true;
            this.cb_heads.Items.AddRange(new object[] {
            resources.GetString("cb_heads.Items"),
            resources.GetString("cb_heads.Items1"),
            resources.GetString("cb_heads.Items2"),
            resources.GetString("cb_heads.Items3"),
            resources.GetString("cb_heads.Items4")});
            this.cb_heads.Name = "cb_heads";
            this.cb_heads.SelectionChangeCommitted += new System.EventHandler(this.cb_heads_SelectionChangeCommitted);
            // 
            // p_Head
            // 
            this.p_Head.Controls.Add(this.cb_heads);
            this.p_Head.Controls.Add(this.label18);
            resources.ApplyResources(this.p_Head, "p_Head");
            this.p_Head.Name = "p_Head";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // cb_Machine
            // 
            this.cb_Machine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_Machine, "cb_Machine");
            this.cb_Machine.ForeColor = System.Drawing.Color.Black;
            this.cb_Machine.FormattingEnabled = true;
            this.cb_Machine.Name = "cb_Machine";
            this.cb_Machine.SelectionChangeCommitted += new System.EventHandler(this.cb_Machine_SelectionChangeCommitted);
            // 
            // p_Machine
            // 
            this.p_Machine.Controls.Add(this.cb_Machine);
            this.p_Machine.Controls.Add(this.label4);
            resources.ApplyResources(this.p_Machine, "p_Machine");
            this.p_Machine.Name = "p_Machine";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cb_Table);
            this.panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cb_Table
            // 
            this.cb_Table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_Table, "cb_Table");
            this.cb_Table.ForeColor = System.Drawing.Color.Black;
            this.cb_Table.FormattingEnabled = true;
            this.cb_Table.Name = "cb_Table";
            this.cb_Table.SelectionChangeCommitted += new System.EventHandler(this.cb_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Black;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "123456";
            // 
            // gb_ZType
            // 
            this.gb_ZType.Controls.Add(this.rb_Normal);
            this.gb_ZType.Controls.Add(this.rbPivot);
            this.gb_ZType.Controls.Add(this.checkBox6);
            resources.ApplyResources(this.gb_ZType, "gb_ZType");
            this.gb_ZType.ForeColor = System.Drawing.Color.Black;
            this.gb_ZType.Name = "gb_ZType";
            this.gb_ZType.TabStop = false;
            // 
            // rb_Normal
            // 
            resources.ApplyResources(this.rb_Normal, "rb_Normal");
            this.rb_Normal.ForeColor = System.Drawing.Color.Black;
            this.rb_Normal.Name = "rb_Normal";
            this.rb_Normal.UseVisualStyleBackColor = true;
            this.rb_Normal.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rbPivot
            // 
            resources.ApplyResources(this.rbPivot, "rbPivot");
            this.rbPivot.ForeColor = System.Drawing.Color.Black;
            this.rbPivot.Name = "rbPivot";
            this.rbPivot.UseVisualStyleBackColor = true;
            this.rbPivot.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // gb_ParamUnif
            // 
            this.gb_ParamUnif.Controls.Add(this.lbl_WaitPlease);
            this.gb_ParamUnif.Controls.Add(this.btn_IOSet);
            this.gb_ParamUnif.Controls.Add(this.btn_ParamSet);
            this.gb_ParamUnif.Controls.Add(this.checkBox3);
            resources.ApplyResources(this.gb_ParamUnif, "gb_ParamUnif");
            this.gb_ParamUnif.ForeColor = System.Drawing.Color.Black;
            this.gb_ParamUnif.Name = "gb_ParamUnif";
            this.gb_ParamUnif.TabStop = false;
            // 
            // lbl_WaitPlease
            // 
            this.lbl_WaitPlease.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lbl_WaitPlease, "lbl_WaitPlease");
            this.lbl_WaitPlease.ForeColor = System.Drawing.Color.Red;
            this.lbl_WaitPlease.Name = "lbl_WaitPlease";
            // 
            // btn_IOSet
            // 
            resources.ApplyResources(this.btn_IOSet, "btn_IOSet");
            this.btn_IOSet.ForeColor = System.Drawing.Color.Black;
            this.btn_IOSet.Name = "btn_IOSet";
            this.btn_IOSet.UseVisualStyleBackColor = true;
            this.btn_IOSet.Click += new System.EventHandler(this.btn_IOSet_Click);
            // 
            // btn_ParamSet
            // 
            resources.ApplyResources(this.btn_ParamSet, "btn_ParamSet");
            this.btn_ParamSet.ForeColor = System.Drawing.Color.Black;
            this.btn_ParamSet.Name = "btn_ParamSet";
            this.btn_ParamSet.UseVisualStyleBackColor = true;
            this.btn_ParamSet.Click += new System.EventHandler(this.btn_ParamSet_Click);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // gb_Belts
            // 
            this.gb_Belts.BackColor = System.Drawing.Color.Transparent;
            this.gb_Belts.Controls.Add(this.checkBox7);
            this.gb_Belts.Controls.Add(this.label3);
            this.gb_Belts.Controls.Add(this.txt_tBeltOnStop);
            resources.ApplyResources(this.gb_Belts, "gb_Belts");
            this.gb_Belts.ForeColor = System.Drawing.Color.Black;
            this.gb_Belts.Name = "gb_Belts";
            this.gb_Belts.TabStop = false;
            // 
            // checkBox7
            // 
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txt_tBeltOnStop
            // 
            this.txt_tBeltOnStop.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_tBeltOnStop, "txt_tBeltOnStop");
            this.txt_tBeltOnStop.Name = "txt_tBeltOnStop";
            this.txt_tBeltOnStop.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_tBeltOnStop.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_tBeltOnStop.ModifiedChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_tBeltOnStop.TextChanged += new System.EventHandler(this.Abilitazione_Applica_EventArgs);
            this.txt_tBeltOnStop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // gb_BOType
            // 
            this.gb_BOType.Controls.Add(this.rb_Manual);
            this.gb_BOType.Controls.Add(this.rb_AutoPLC);
            this.gb_BOType.Controls.Add(this.checkBox8);
            resources.ApplyResources(this.gb_BOType, "gb_BOType");
            this.gb_BOType.ForeColor = System.Drawing.Color.Black;
            this.gb_BOType.Name = "gb_BOType";
            this.gb_BOType.TabStop = false;
            // 
            // rb_Manual
            // 
            resources.ApplyResources(this.rb_Manual, "rb_Manual");
            this.rb_Manual.Checked = true;
            this.rb_Manual.ForeColor = System.Drawing.Color.Black;
            this.rb_Manual.Name = "rb_Manual";
            this.rb_Manual.TabStop = true;
            this.rb_Manual.UseVisualStyleBackColor = true;
            this.rb_Manual.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_AutoPLC
            // 
            resources.ApplyResources(this.rb_AutoPLC, "rb_AutoPLC");
            this.rb_AutoPLC.ForeColor = System.Drawing.Color.Black;
            this.rb_AutoPLC.Name = "rb_AutoPLC";
            this.rb_AutoPLC.UseVisualStyleBackColor = true;
            this.rb_AutoPLC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.rb_AutoPLC.CheckedChanged += new System.EventHandler(this.rb_AutoPLC_CheckedChanged);
            // 
            // checkBox8
            // 
            resources.ApplyResources(this.checkBox8, "checkBox8");
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // p_BusType
            // 
            this.p_BusType.Controls.Add(this.cb_BusType);
            this.p_BusType.Controls.Add(this.lbl_BusType);
            resources.ApplyResources(this.p_BusType, "p_BusType");
            this.p_BusType.Name = "p_BusType";
            // 
            // cb_BusType
            // 
            this.cb_BusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_BusType, "cb_BusType");
            this.cb_BusType.FormattingEnabled = true;
            this.cb_BusType.Items.AddRange(new object[] {
            resources.GetString("cb_BusType.Items"),
            resources.GetString("cb_BusType.Items1"),
            resources.GetString("cb_BusType.Items2"),
            resources.GetString("cb_BusType.Items3"),
            resources.GetString("cb_BusType.Items4")});
            this.cb_BusType.Name = "cb_BusType";
            this.cb_BusType.SelectionChangeCommitted += new System.EventHandler(this.cb_BusType_SelectionChangeCommitted);
            // 
            // lbl_BusType
            // 
            resources.ApplyResources(this.lbl_BusType, "lbl_BusType");
            this.lbl_BusType.ForeColor = System.Drawing.Color.Black;
            this.lbl_BusType.Name = "lbl_BusType";
            // 
            // gb_OPC
            // 
            this.gb_OPC.Controls.Add(this.cb_GIConfig);
            this.gb_OPC.Controls.Add(this.cb_PLCTagliAbil);
            this.gb_OPC.Controls.Add(this.cb_PLCFunzLocale);
            this.gb_OPC.Controls.Add(this.cb_PLCExchangeEnabled);
            this.gb_OPC.Controls.Add(this.checkBox10);
            resources.ApplyResources(this.gb_OPC, "gb_OPC");
            this.gb_OPC.ForeColor = System.Drawing.Color.Black;
            this.gb_OPC.Name = "gb_OPC";
            this.gb_OPC.TabStop = false;
            // 
            // cb_GIConfig
            // 
            this.cb_GIConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_GIConfig, "cb_GIConfig");
            this.cb_GIConfig.ForeColor = System.Drawing.Color.Black;
            this.cb_GIConfig.FormattingEnabled = true;
            this.cb_GIConfig.Items.AddRange(new object[] {
            resources.GetString("cb_GIConfig.Items"),
            resources.GetString("cb_GIConfig.Items1"),
            resources.GetString("cb_GIConfig.Items2"),
            resources.GetString("cb_GIConfig.Items3"),
            resources.GetString("cb_GIConfig.Items4"),
            resources.GetString("cb_GIConfig.Items5")});
            this.cb_GIConfig.Name = "cb_GIConfig";
            this.cb_GIConfig.SelectionChangeCommitted += new System.EventHandler(this.cb_GIConfig_SelectionChangeCommitted);
            // 
            // cb_PLCTagliAbil
            // 
            resources.ApplyResources(this.cb_PLCTagliAbil, "cb_PLCTagliAbil");
            this.cb_PLCTagliAbil.ForeColor = System.Drawing.Color.Black;
            this.cb_PLCTagliAbil.Name = "cb_PLCTagliAbil";
            this.cb_PLCTagliAbil.UseVisualStyleBackColor = true;
            this.cb_PLCTagliAbil.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.cb_PLCTagliAbil.CheckedChanged += new System.EventHandler(this.cb_PLCTagliAbil_CheckedChanged);
            // 
            // cb_PLCFunzLocale
            // 
            resources.ApplyResources(this.cb_PLCFunzLocale, "cb_PLCFunzLocale");
            this.cb_PLCFunzLocale.ForeColor = System.Drawing.Color.Black;
            this.cb_PLCFunzLocale.Name = "cb_PLCFunzLocale";
            this.cb_PLCFunzLocale.UseVisualStyleBackColor = true;
            this.cb_PLCFunzLocale.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.cb_PLCFunzLocale.CheckedChanged += new System.EventHandler(this.cb_PLCFunzLocale_CheckedChanged);
            // 
            // cb_PLCExchangeEnabled
            // 
            resources.ApplyResources(this.cb_PLCExchangeEnabled, "cb_PLCExchangeEnabled");
            this.cb_PLCExchangeEnabled.ForeColor = System.Drawing.Color.Black;
            this.cb_PLCExchangeEnabled.Name = "cb_PLCExchangeEnabled";
            this.cb_PLCExchangeEnabled.UseVisualStyleBackColor = true;
            this.cb_PLCExchangeEnabled.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.cb_PLCExchangeEnabled.CheckedChanged += new System.EventHandler(this.cb_PLCExchangeEnabled_CheckedChanged);
            // 
            // checkBox10
            // 
            resources.ApplyResources(this.checkBox10, "checkBox10");
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // gb_TipoCarico
            // 
            this.gb_TipoCarico.Controls.Add(this.rb_AutoSearchExt);
            this.gb_TipoCarico.Controls.Add(this.rb_ManualSearch);
            this.gb_TipoCarico.Controls.Add(this.rb_AutoSearch);
            this.gb_TipoCarico.Controls.Add(this.checkBox11);
            resources.ApplyResources(this.gb_TipoCarico, "gb_TipoCarico");
            this.gb_TipoCarico.ForeColor = System.Drawing.Color.Black;
            this.gb_TipoCarico.Name = "gb_TipoCarico";
            this.gb_TipoCarico.TabStop = false;
            // 
            // rb_AutoSearchExt
            // 
            resources.ApplyResources(this.rb_AutoSearchExt, "rb_AutoSearchExt");
            this.rb_AutoSearchExt.ForeColor = System.Drawing.Color.Black;
            this.rb_AutoSearchExt.Name = "rb_AutoSearchExt";
            this.rb_AutoSearchExt.UseVisualStyleBackColor = true;
            this.rb_AutoSearchExt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_ManualSearch
            // 
            resources.ApplyResources(this.rb_ManualSearch, "rb_ManualSearch");
            this.rb_ManualSearch.ForeColor = System.Drawing.Color.Black;
            this.rb_ManualSearch.Name = "rb_ManualSearch";
            this.rb_ManualSearch.UseVisualStyleBackColor = true;
            this.rb_ManualSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // rb_AutoSearch
            // 
            resources.ApplyResources(this.rb_AutoSearch, "rb_AutoSearch");
            this.rb_AutoSearch.ForeColor = System.Drawing.Color.Black;
            this.rb_AutoSearch.Name = "rb_AutoSearch";
            this.rb_AutoSearch.UseVisualStyleBackColor = true;
            this.rb_AutoSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.rb_AutoSearch.CheckedChanged += new System.EventHandler(this.rb_AutoSearch_CheckedChanged);
            // 
            // checkBox11
            // 
            resources.ApplyResources(this.checkBox11, "checkBox11");
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // gb_OptyWay
            // 
            this.gb_OptyWay.Controls.Add(this.cb_PritenoFunctionEnabled);
            this.gb_OptyWay.Controls.Add(this.cb_StockManag);
            this.gb_OptyWay.Controls.Add(this.cb_StatoDatEnabled);
            this.gb_OptyWay.Controls.Add(this.cb_OptyWayClientsEnabled);
            this.gb_OptyWay.Controls.Add(this.checkBox14);
            resources.ApplyResources(this.gb_OptyWay, "gb_OptyWay");
            this.gb_OptyWay.ForeColor = System.Drawing.Color.Black;
            this.gb_OptyWay.Name = "gb_OptyWay";
            this.gb_OptyWay.TabStop = false;
            // 
            // cb_PritenoFunctionEnabled
            // 
            resources.ApplyResources(this.cb_PritenoFunctionEnabled, "cb_PritenoFunctionEnabled");
            this.cb_PritenoFunctionEnabled.ForeColor = System.Drawing.Color.Black;
            this.cb_PritenoFunctionEnabled.Name = "cb_PritenoFunctionEnabled";
            this.cb_PritenoFunctionEnabled.UseVisualStyleBackColor = true;
            this.cb_PritenoFunctionEnabled.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.cb_PritenoFunctionEnabled.CheckedChanged += new System.EventHandler(this.cb_PritenoFunctionEnabled_CheckedChanged);
            // 
            // cb_StockManag
            // 
            resources.ApplyResources(this.cb_StockManag, "cb_StockManag");
            this.cb_StockManag.ForeColor = System.Drawing.Color.Black;
            this.cb_StockManag.Name = "cb_StockManag";
            this.cb_StockManag.UseVisualStyleBackColor = true;
            this.cb_StockManag.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.cb_StockManag.CheckedChanged += new System.EventHandler(this.cb_StockManag_CheckedChanged);
            // 
            // cb_StatoDatEnabled
            // 
            resources.ApplyResources(this.cb_StatoDatEnabled, "cb_StatoDatEnabled");
            this.cb_StatoDatEnabled.ForeColor = System.Drawing.Color.Black;
            this.cb_StatoDatEnabled.Name = "cb_StatoDatEnabled";
            this.cb_StatoDatEnabled.UseVisualStyleBackColor = true;
            this.cb_StatoDatEnabled.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.cb_StatoDatEnabled.CheckedChanged += new System.EventHandler(this.cb_StatoDatEnabled_CheckedChanged);
            // 
            // cb_OptyWayClientsEnabled
            // 
            resources.ApplyResources(this.cb_OptyWayClientsEnabled, "cb_OptyWayClientsEnabled");
            this.cb_OptyWayClientsEnabled.ForeColor = System.Drawing.Color.Black;
            this.cb_OptyWayClientsEnabled.Name = "cb_OptyWayClientsEnabled";
            this.cb_OptyWayClientsEnabled.UseVisualStyleBackColor = true;
            this.cb_OptyWayClientsEnabled.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.cb_OptyWayClientsEnabled.CheckedChanged += new System.EventHandler(this.cb_OptyWayClientsEnabled_CheckedChanged);
            // 
            // checkBox14
            // 
            resources.ApplyResources(this.checkBox14, "checkBox14");
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.UseVisualStyleBackColor = true;
            // 
            // gb_Calvaren
            // 
            this.gb_Calvaren.Controls.Add(this.cb_LannedexFunctionsEnabled);
            this.gb_Calvaren.Controls.Add(this.checkBox13);
            resources.ApplyResources(this.gb_Calvaren, "gb_Calvaren");
            this.gb_Calvaren.ForeColor = System.Drawing.Color.Black;
            this.gb_Calvaren.Name = "gb_Calvaren";
            this.gb_Calvaren.TabStop = false;
            // 
            // cb_LannedexFunctionsEnabled
            // 
            resources.ApplyResources(this.cb_LannedexFunctionsEnabled, "cb_LannedexFunctionsEnabled");
            this.cb_LannedexFunctionsEnabled.ForeColor = System.Drawing.Color.Black;
            this.cb_LannedexFunctionsEnabled.Name = "cb_LannedexFunctionsEnabled";
            this.cb_LannedexFunctionsEnabled.UseVisualStyleBackColor = true;
            this.cb_LannedexFunctionsEnabled.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            this.cb_LannedexFunctionsEnabled.CheckedChanged += new System.EventHandler(this.cb_LannedexFunctionsEnabled_CheckedChanged);
            // 
            // checkBox13
            // 
            resources.ApplyResources(this.checkBox13, "checkBox13");
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.UseVisualStyleBackColor = true;
            // 
            // gb_RemoteProg
            // 
            this.gb_RemoteProg.Controls.Add(this.cb_FirstThickConfirm);
            this.gb_RemoteProg.Controls.Add(this.cb_NewThickResQuota);
            this.gb_RemoteProg.Controls.Add(this.checkBox15);
            resources.ApplyResources(this.gb_RemoteProg, "gb_RemoteProg");
            this.gb_RemoteProg.ForeColor = System.Drawing.Color.Black;
            this.gb_RemoteProg.Name = "gb_RemoteProg";
            this.gb_RemoteProg.TabStop = false;
            // 
            // cb_FirstThickConfirm
            // 
            resources.ApplyResources(this.cb_FirstThickConfirm, "cb_FirstThickConfirm");
            this.cb_FirstThickConfirm.ForeColor = System.Drawing.Color.Black;
            this.cb_FirstThickConfirm.Name = "cb_FirstThickConfirm";
            this.cb_FirstThickConfirm.UseVisualStyleBackColor = true;
            this.cb_FirstThickConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // cb_NewThickResQuota
            // 
            resources.ApplyResources(this.cb_NewThickResQuota, "cb_NewThickResQuota");
            this.cb_NewThickResQuota.ForeColor = System.Drawing.Color.Black;
            this.cb_NewThickResQuota.Name = "cb_NewThickResQuota";
            this.cb_NewThickResQuota.UseVisualStyleBackColor = true;
            this.cb_NewThickResQuota.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Abilitazione_Applica_MouseClick);
            // 
            // checkBox15
            // 
            resources.ApplyResources(this.checkBox15, "checkBox15");
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.UseVisualStyleBackColor = true;
            // 
            // ConfigurazioneMacchina
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_RemoteProg);
            this.Controls.Add(this.gb_Calvaren);
            this.Controls.Add(this.gb_OptyWay);
            this.Controls.Add(this.gb_TipoCarico);
            this.Controls.Add(this.gb_OPC);
            this.Controls.Add(this.p_BusType);
            this.Controls.Add(this.gb_BOType);
            this.Controls.Add(this.gb_Belts);
            this.Controls.Add(this.gb_ParamUnif);
            this.Controls.Add(this.gb_ZType);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.p_Machine);
            this.Controls.Add(this.p_Head);
            this.Controls.Add(this.p_ValveType);
            this.Controls.Add(this.gb_LoadUnLoadManager);
            this.Controls.Add(this.gb_OffsetElectronic);
            this.Controls.Add(this.gb_GlassSecurity);
            this.Controls.Add(this.gb_CentralButtons);
            this.Controls.Add(this.gb_TableDimension);
            this.Controls.Add(this.gb_Accessories);
            this.Controls.Add(this.gb_SquaringType);
            this.Controls.Add(this.gb_HostPort);
            this.Controls.Add(this.gb_BeltBackWard);
            this.Controls.Add(this.gb_TransportOnTilting);
            this.Controls.Add(this.gb_Quadrant);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurazioneMacchina";
            this.Shown += new System.EventHandler(this.ConfigurazioneMacchina_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConfigurazioneMacchina_KeyDown);
            this.Load += new System.EventHandler(this.ConfigurazioneMacchina_Load);
            this.gb_OffsetElectronic.ResumeLayout(false);
            this.gb_OffsetElectronic.PerformLayout();
            this.gb_GlassSecurity.ResumeLayout(false);
            this.gb_GlassSecurity.PerformLayout();
            this.gb_CentralButtons.ResumeLayout(false);
            this.gb_TableDimension.ResumeLayout(false);
            this.gb_TableDimension.PerformLayout();
            this.gb_Accessories.ResumeLayout(false);
            this.gb_Accessories.PerformLayout();
            this.gb_SquaringType.ResumeLayout(false);
            this.gb_SquaringType.PerformLayout();
            this.gb_HostPort.ResumeLayout(false);
            this.gb_HostPort.PerformLayout();
            this.gb_BeltBackWard.ResumeLayout(false);
            this.gb_BeltBackWard.PerformLayout();
            this.gb_LoadUnLoadManager.ResumeLayout(false);
            this.gb_LoadUnLoadManager.PerformLayout();
            this.gb_TransportOnTilting.ResumeLayout(false);
            this.gb_TransportOnTilting.PerformLayout();
            this.gb_Quadrant.ResumeLayout(false);
            this.gb_Quadrant.PerformLayout();
            this.p_ValveType.ResumeLayout(false);
            this.p_ValveType.PerformLayout();
            this.p_Head.ResumeLayout(false);
            this.p_Head.PerformLayout();
            this.p_Machine.ResumeLayout(false);
            this.p_Machine.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gb_ZType.ResumeLayout(false);
            this.gb_ZType.PerformLayout();
            this.gb_ParamUnif.ResumeLayout(false);
            this.gb_Belts.ResumeLayout(false);
            this.gb_Belts.PerformLayout();
            this.gb_BOType.ResumeLayout(false);
            this.gb_BOType.PerformLayout();
            this.p_BusType.ResumeLayout(false);
            this.p_BusType.PerformLayout();
            this.gb_OPC.ResumeLayout(false);
            this.gb_OPC.PerformLayout();
            this.gb_TipoCarico.ResumeLayout(false);
            this.gb_TipoCarico.PerformLayout();
            this.gb_OptyWay.ResumeLayout(false);
            this.gb_OptyWay.PerformLayout();
            this.gb_Calvaren.ResumeLayout(false);
            this.gb_Calvaren.PerformLayout();
            this.gb_RemoteProg.ResumeLayout(false);
            this.gb_RemoteProg.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.GroupBox gb_OffsetElectronic;
        private System.Windows.Forms.CheckBox checkBox30;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txt_XFrontal_OffsetElectronicSquaring;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_YLateral_OffsetElectronicSquaring;
        private System.Windows.Forms.TextBox txt_YFrontal_OffsetElectronicSquaring;
        private System.Windows.Forms.GroupBox gb_GlassSecurity;
        private System.Windows.Forms.CheckBox checkBox31;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txt_X_GlassSecurityTest;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txt_Y_GlassSecurityTest;
        private System.Windows.Forms.GroupBox gb_CentralButtons;
        private System.Windows.Forms.Button btn_grind;
        private System.Windows.Forms.Button btn_cutw;
        private System.Windows.Forms.Button btn_bkm;
        private System.Windows.Forms.Button btn_speed;
        private System.Windows.Forms.Button btn_job;
        private System.Windows.Forms.GroupBox gb_TableDimension;
        private System.Windows.Forms.ComboBox cb_TableDimension;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox txt_XDimension;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_YDimension;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gb_Accessories;
        private System.Windows.Forms.CheckBox ck_DoubleOilTypeAccessories;
        private System.Windows.Forms.CheckBox ck_RemoteProgramAccessories;
        private System.Windows.Forms.CheckBox ck_ThickMeasureAccessories;
        private System.Windows.Forms.CheckBox ck_PlasticFilmCutAccessories;
        private System.Windows.Forms.CheckBox ck_ShapeScannerAccessories;
        private System.Windows.Forms.CheckBox ck_GrindAccessories;
        private System.Windows.Forms.GroupBox gb_SquaringType;
        private System.Windows.Forms.RadioButton rb_MechanicLaterElectronicBothSide_SquaringType;
        private System.Windows.Forms.RadioButton rb_ElectronicFrontal_SquaringType;
        private System.Windows.Forms.RadioButton rb_ElectronicBothSide_SquaringType;
        private System.Windows.Forms.RadioButton rb_Electronic8Points_SquaringType;
        private System.Windows.Forms.RadioButton rb_Electronic4Points_SquaringType;
        private System.Windows.Forms.RadioButton rb_Mechanic_SquaringType;
        private System.Windows.Forms.GroupBox gb_HostPort;
        private System.Windows.Forms.RadioButton rb_Host1HostPort;
        private System.Windows.Forms.RadioButton rb_NoHostPort;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.GroupBox gb_BeltBackWard;
        private System.Windows.Forms.RadioButton rb_BreakToTableBeltBackward;
        private System.Windows.Forms.RadioButton rb_TableToLoaderBeltBackward;
        private System.Windows.Forms.CheckBox ck_BeltsWithInverterBeltBackward;
        private System.Windows.Forms.RadioButton rb_NoBeltBackward;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.GroupBox gb_LoadUnLoadManager;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_UnloadTimeOut;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_LoadTimeOut;
        private System.Windows.Forms.RadioButton rb_PLCLoadUnloadManager;
        private System.Windows.Forms.RadioButton rb_VSXLoadUnloadManager;
        private System.Windows.Forms.RadioButton rb_PELLATRALoadUnloadManager;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.GroupBox gb_TransportOnTilting;
        private System.Windows.Forms.RadioButton rb_ForwardTransportOnTilting;
        private System.Windows.Forms.RadioButton rb_BackwardTransportOnTilting;
        private System.Windows.Forms.RadioButton rb_NoTransportOnTilting;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.GroupBox gb_Quadrant;
        private System.Windows.Forms.TextBox txt_Quadrant;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Panel p_Second;
        private System.Windows.Forms.Panel p_First;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel p_ValveType;
        private System.Windows.Forms.ComboBox cb_ValveType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ck_LaminatedMenuAccessories;
        private System.Windows.Forms.Button btn_breakout;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cb_heads;
        private System.Windows.Forms.Panel p_Head;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cb_Machine;
        private System.Windows.Forms.Panel p_Machine;
        private System.Windows.Forms.CheckBox ck_Belts;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cb_Table;
        private System.Windows.Forms.Label label2;
        private StatusBar.StatusBar statusBar1;
        private System.Windows.Forms.Button btn_backup;
        private System.Windows.Forms.GroupBox gb_ZType;
        private System.Windows.Forms.RadioButton rb_Normal;
        private System.Windows.Forms.RadioButton rbPivot;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox ck_FreeSquareChange;
        private System.Windows.Forms.GroupBox gb_ParamUnif;
        private System.Windows.Forms.Button btn_IOSet;
        private System.Windows.Forms.Button btn_ParamSet;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.GroupBox gb_Belts;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_tBeltOnStop;
        private System.Windows.Forms.GroupBox gb_BOType;
        private System.Windows.Forms.RadioButton rb_Manual;
        private System.Windows.Forms.RadioButton rb_AutoPLC;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.Panel p_BusType;
        private System.Windows.Forms.ComboBox cb_BusType;
        private System.Windows.Forms.Label lbl_BusType;
        private System.Windows.Forms.Label lbl_WaitPlease;
        private System.Windows.Forms.GroupBox gb_OPC;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox cb_PLCExchangeEnabled;
        private System.Windows.Forms.CheckBox cb_PLCFunzLocale;
        private System.Windows.Forms.GroupBox gb_TipoCarico;
        private System.Windows.Forms.RadioButton rb_ManualSearch;
        private System.Windows.Forms.RadioButton rb_AutoSearch;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.RadioButton rb_AutoSearchExt;
        private System.Windows.Forms.Button btn_LoaderType;
        private System.Windows.Forms.GroupBox gb_OptyWay;
        private System.Windows.Forms.CheckBox cb_OptyWayClientsEnabled;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.GroupBox gb_Calvaren;
        private System.Windows.Forms.CheckBox cb_LannedexFunctionsEnabled;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox cb_PLCTagliAbil;
        private System.Windows.Forms.GroupBox gb_RemoteProg;
        private System.Windows.Forms.CheckBox cb_NewThickResQuota;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox cb_FirstThickConfirm;
        private System.Windows.Forms.CheckBox cb_StatoDatEnabled;
        private System.Windows.Forms.CheckBox cb_StockManag;
        private System.Windows.Forms.CheckBox cb_PritenoFunctionEnabled;
        private System.Windows.Forms.ComboBox cb_GIConfig;

    }
}

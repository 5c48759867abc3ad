namespace TOP_BAR
{
    partial class TOP_BAR
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TOP_BAR));
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.p_BordoSX = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.MenuStripTOP = new System.Windows.Forms.MenuStrip();
            this.File = new System.Windows.Forms.ToolStripMenuItem();
            this.File_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.File_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.File_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.File_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.File_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.File_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.File_08 = new System.Windows.Forms.ToolStripMenuItem();
            this.File_09 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.File_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.File_12 = new System.Windows.Forms.ToolStripMenuItem();
            this.Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.Modify_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Modify_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Modify_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Modify_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Modify_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.Modify_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.Modify_07 = new System.Windows.Forms.ToolStripMenuItem();
            this.Modify_08 = new System.Windows.Forms.ToolStripMenuItem();
            this.Modify_09 = new System.Windows.Forms.ToolStripMenuItem();
            this.View = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.UTILITY_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.UTILITY_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.UTILITY_07 = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_12 = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_08 = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_09 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.UTILITY_11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.UTILITY_13 = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_14 = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.UTILITY_16 = new System.Windows.Forms.ToolStripMenuItem();
            this.UTILITY_17 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_SeparatorCFGManager = new System.Windows.Forms.ToolStripSeparator();
            this.UTILITY_10 = new System.Windows.Forms.ToolStripMenuItem();
            this.Work = new System.Windows.Forms.ToolStripMenuItem();
            this.Work_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.Work_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Work_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.Work_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.Configuration_04 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_05 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_06 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_07 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_08 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.Configuration_09 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_12 = new System.Windows.Forms.ToolStripMenuItem();
            this.Configuration_11 = new System.Windows.Forms.ToolStripMenuItem();
            this.File_About = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_SW = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_UM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_R = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMShortKeys = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.p_BordoDX = new System.Windows.Forms.Panel();
            this.p_USB = new System.Windows.Forms.Panel();
            this.pb_USB = new System.Windows.Forms.PictureBox();
            this.contextListUSB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.p_DateTime = new System.Windows.Forms.Panel();
            this.lbl_Date = new System.Windows.Forms.Label();
            this.lbl_Time = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.MenuStripTOP.SuspendLayout();
            this.p_USB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_USB)).BeginInit();
            this.p_DateTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // Timer
            // 
            this.Timer.Enabled = true;
            this.Timer.Interval = 1000;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.p_BordoSX, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_BordoDX, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_USB, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_DateTime, 3, 0);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(1024, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // p_BordoSX
            // 
            this.p_BordoSX.BackgroundImage = global::TOP_BAR.Properties.Resources.Bordo;
            resources.ApplyResources(this.p_BordoSX, "p_BordoSX");
            this.p_BordoSX.MaximumSize = new System.Drawing.Size(11, 31);
            this.p_BordoSX.MinimumSize = new System.Drawing.Size(11, 31);
            this.p_BordoSX.Name = "p_BordoSX";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btn_Exit);
            this.panel2.Controls.Add(this.MenuStripTOP);
            this.panel2.Name = "panel2";
            // 
            // btn_Exit
            // 
            this.btn_Exit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Exit.Image = global::TOP_BAR.Properties.Resources.Exit_32x32;
            resources.ApplyResources(this.btn_Exit, "btn_Exit");
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // MenuStripTOP
            // 
            this.MenuStripTOP.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.MenuStripTOP, "MenuStripTOP");
            this.MenuStripTOP.GripMargin = new System.Windows.Forms.Padding(0);
            this.MenuStripTOP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File,
            this.Modify,
            this.View,
            this.Work,
            this.Configuration,
            this.File_About});
            this.MenuStripTOP.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.MenuStripTOP.Name = "MenuStripTOP";
            // 
            // File
            // 
            this.File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File_01,
            this.File_03,
            this.File_02,
            this.toolStripSeparator1,
            this.File_04,
            this.File_05,
            this.File_06,
            this.File_08,
            this.File_09,
            this.toolStripSeparator3,
            this.File_10,
            this.toolStripSeparator2,
            this.File_12});
            resources.ApplyResources(this.File, "File");
            this.File.ForeColor = System.Drawing.Color.White;
            this.File.Name = "File";
            this.File.Padding = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.File.Tag = "";
            this.File.Paint += new System.Windows.Forms.PaintEventHandler(this.Voce_Paint);
            // 
            // File_01
            // 
            resources.ApplyResources(this.File_01, "File_01");
            this.File_01.Image = global::TOP_BAR.Properties.Resources.New;
            this.File_01.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.File_01.Name = "File_01";
            this.File_01.Padding = new System.Windows.Forms.Padding(0);
            this.File_01.Tag = "BRATATRA";
            this.File_01.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // File_03
            // 
            resources.ApplyResources(this.File_03, "File_03");
            this.File_03.ForeColor = System.Drawing.SystemColors.ControlText;
            this.File_03.Image = global::TOP_BAR.Properties.Resources.Save;
            this.File_03.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.File_03.Name = "File_03";
            this.File_03.Padding = new System.Windows.Forms.Padding(0);
            this.File_03.Tag = "BRATATRA";
            this.File_03.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // File_02
            // 
            resources.ApplyResources(this.File_02, "File_02");
            this.File_02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.File_02.Image = global::TOP_BAR.Properties.Resources.Open;
            this.File_02.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.File_02.Name = "File_02";
            this.File_02.Padding = new System.Windows.Forms.Padding(0);
            this.File_02.Tag = "BRATATRA";
            this.File_02.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Tag = "BRATATRA";
            // 
            // File_04
            // 
            resources.ApplyResources(this.File_04, "File_04");
            this.File_04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.File_04.Image = global::TOP_BAR.Properties.Resources.SelectBlock;
            this.File_04.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.File_04.Name = "File_04";
            this.File_04.Padding = new System.Windows.Forms.Padding(0);
            this.File_04.Tag = "BRATATRA";
            this.File_04.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // File_05
            // 
            resources.ApplyResources(this.File_05, "File_05");
            this.File_05.ForeColor = System.Drawing.SystemColors.ControlText;
            this.File_05.Image = global::TOP_BAR.Properties.Resources.Paths;
            this.File_05.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.File_05.Name = "File_05";
            this.File_05.Padding = new System.Windows.Forms.Padding(0);
            this.File_05.Tag = "BRATATRA";
            this.File_05.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // File_06
            // 
            resources.ApplyResources(this.File_06, "File_06");
            this.File_06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.File_06.Image = global::TOP_BAR.Properties.Resources.Import;
            this.File_06.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.File_06.Name = "File_06";
            this.File_06.Padding = new System.Windows.Forms.Padding(0);
            this.File_06.Tag = "";
            this.File_06.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // File_08
            // 
            resources.ApplyResources(this.File_08, "File_08");
            this.File_08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.File_08.Image = global::TOP_BAR.Properties.Resources.Esporta;
            this.File_08.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.File_08.Name = "File_08";
            this.File_08.Padding = new System.Windows.Forms.Padding(0);
            this.File_08.Tag = "";
            this.File_08.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // File_09
            // 
            resources.ApplyResources(this.File_09, "File_09");
            this.File_09.Image = global::TOP_BAR.Properties.Resources.Importa;
            this.File_09.Name = "File_09";
            this.File_09.Tag = "";
            this.File_09.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Tag = "BRATATRA";
            // 
            // File_10
            // 
            resources.ApplyResources(this.File_10, "File_10");
            this.File_10.Image = global::TOP_BAR.Properties.Resources.Print;
            this.File_10.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.File_10.Name = "File_10";
            this.File_10.Padding = new System.Windows.Forms.Padding(0);
            this.File_10.Tag = "BRATATRA";
            this.File_10.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Tag = "PELLATRA";
            // 
            // File_12
            // 
            resources.ApplyResources(this.File_12, "File_12");
            this.File_12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.File_12.Image = global::TOP_BAR.Properties.Resources.Exit;
            this.File_12.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.File_12.Name = "File_12";
            this.File_12.Padding = new System.Windows.Forms.Padding(0);
            this.File_12.Tag = "";
            this.File_12.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Modify
            // 
            this.Modify.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Modify_01,
            this.Modify_02,
            this.Modify_03,
            this.toolStripSeparator4,
            this.Modify_04,
            this.Modify_05,
            this.Modify_06,
            this.toolStripSeparator5,
            this.Modify_07,
            this.Modify_08,
            this.Modify_09});
            resources.ApplyResources(this.Modify, "Modify");
            this.Modify.ForeColor = System.Drawing.Color.White;
            this.Modify.Name = "Modify";
            this.Modify.Padding = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.Modify.Tag = "";
            this.Modify.Paint += new System.Windows.Forms.PaintEventHandler(this.Voce_Paint);
            // 
            // Modify_01
            // 
            resources.ApplyResources(this.Modify_01, "Modify_01");
            this.Modify_01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Modify_01.Image = global::TOP_BAR.Properties.Resources.Copia;
            this.Modify_01.Name = "Modify_01";
            this.Modify_01.Padding = new System.Windows.Forms.Padding(0);
            this.Modify_01.Tag = "BRATATRA";
            this.Modify_01.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Modify_02
            // 
            resources.ApplyResources(this.Modify_02, "Modify_02");
            this.Modify_02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Modify_02.Image = global::TOP_BAR.Properties.Resources.Incolla;
            this.Modify_02.Name = "Modify_02";
            this.Modify_02.Padding = new System.Windows.Forms.Padding(0);
            this.Modify_02.Tag = "BRATATRA";
            this.Modify_02.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Modify_03
            // 
            resources.ApplyResources(this.Modify_03, "Modify_03");
            this.Modify_03.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Modify_03.Image = global::TOP_BAR.Properties.Resources.Taglia;
            this.Modify_03.Name = "Modify_03";
            this.Modify_03.Padding = new System.Windows.Forms.Padding(0);
            this.Modify_03.Tag = "BRATATRA";
            this.Modify_03.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Tag = "BRATATRA";
            // 
            // Modify_04
            // 
            resources.ApplyResources(this.Modify_04, "Modify_04");
            this.Modify_04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Modify_04.Image = global::TOP_BAR.Properties.Resources.Duplica;
            this.Modify_04.Name = "Modify_04";
            this.Modify_04.Padding = new System.Windows.Forms.Padding(0);
            this.Modify_04.Tag = "BRATATRA";
            this.Modify_04.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Modify_05
            // 
            resources.ApplyResources(this.Modify_05, "Modify_05");
            this.Modify_05.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Modify_05.Image = global::TOP_BAR.Properties.Resources.Repeat;
            this.Modify_05.Name = "Modify_05";
            this.Modify_05.Padding = new System.Windows.Forms.Padding(0);
            this.Modify_05.Tag = "BRATATRA";
            this.Modify_05.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Modify_06
            // 
            resources.ApplyResources(this.Modify_06, "Modify_06");
            this.Modify_06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Modify_06.Image = global::TOP_BAR.Properties.Resources.FillScrapes;
            this.Modify_06.Name = "Modify_06";
            this.Modify_06.Padding = new System.Windows.Forms.Padding(0);
            this.Modify_06.Tag = "BRATATRA";
            this.Modify_06.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Tag = "BRATATRA";
            // 
            // Modify_07
            // 
            resources.ApplyResources(this.Modify_07, "Modify_07");
            this.Modify_07.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Modify_07.Image = global::TOP_BAR.Properties.Resources.JoinScrapes;
            this.Modify_07.Name = "Modify_07";
            this.Modify_07.Padding = new System.Windows.Forms.Padding(0);
            this.Modify_07.Tag = "BRATATRA";
            this.Modify_07.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Modify_08
            // 
            resources.ApplyResources(this.Modify_08, "Modify_08");
            this.Modify_08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Modify_08.Image = global::TOP_BAR.Properties.Resources.Speculare;
            this.Modify_08.Name = "Modify_08";
            this.Modify_08.Padding = new System.Windows.Forms.Padding(0);
            this.Modify_08.Tag = "BRATATRA";
            this.Modify_08.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Modify_09
            // 
            resources.ApplyResources(this.Modify_09, "Modify_09");
            this.Modify_09.Image = global::TOP_BAR.Properties.Resources.SendMessage;
            this.Modify_09.Name = "Modify_09";
            this.Modify_09.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // View
            // 
            this.View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UTILITY_01,
            this.UTILITY_02,
            this.UTILITY_03,
            this.toolStripSeparator6,
            this.UTILITY_04,
            this.UTILITY_05,
            this.toolStripSeparator7,
            this.UTILITY_06,
            this.toolStripSeparator10,
            this.UTILITY_07,
            this.UTILITY_12,
            this.UTILITY_08,
            this.UTILITY_09,
            this.toolStripSeparator12,
            this.UTILITY_11,
            this.toolStripSeparator13,
            this.UTILITY_13,
            this.UTILITY_14,
            this.UTILITY_15,
            this.toolStripSeparator14,
            this.UTILITY_16,
            this.UTILITY_17,
            this.tsb_SeparatorCFGManager,
            this.UTILITY_10});
            resources.ApplyResources(this.View, "View");
            this.View.ForeColor = System.Drawing.Color.White;
            this.View.Name = "View";
            this.View.Padding = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.View.Tag = "";
            this.View.Paint += new System.Windows.Forms.PaintEventHandler(this.Voce_Paint);
            // 
            // UTILITY_01
            // 
            resources.ApplyResources(this.UTILITY_01, "UTILITY_01");
            this.UTILITY_01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.UTILITY_01.Image = global::TOP_BAR.Properties.Resources.Autotest;
            this.UTILITY_01.Name = "UTILITY_01";
            this.UTILITY_01.Padding = new System.Windows.Forms.Padding(0);
            this.UTILITY_01.Tag = "BRATATRA";
            this.UTILITY_01.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // UTILITY_02
            // 
            resources.ApplyResources(this.UTILITY_02, "UTILITY_02");
            this.UTILITY_02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.UTILITY_02.Image = global::TOP_BAR.Properties.Resources.WorkSheet;
            this.UTILITY_02.Name = "UTILITY_02";
            this.UTILITY_02.Padding = new System.Windows.Forms.Padding(0);
            this.UTILITY_02.Tag = "BRATATRA";
            this.UTILITY_02.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // UTILITY_03
            // 
            resources.ApplyResources(this.UTILITY_03, "UTILITY_03");
            this.UTILITY_03.ForeColor = System.Drawing.SystemColors.ControlText;
            this.UTILITY_03.Image = global::TOP_BAR.Properties.Resources.CutSequence;
            this.UTILITY_03.Name = "UTILITY_03";
            this.UTILITY_03.Padding = new System.Windows.Forms.Padding(0);
            this.UTILITY_03.Tag = "BRATATRA";
            this.UTILITY_03.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Tag = "BRATATRA";
            // 
            // UTILITY_04
            // 
            resources.ApplyResources(this.UTILITY_04, "UTILITY_04");
            this.UTILITY_04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.UTILITY_04.Image = global::TOP_BAR.Properties.Resources.BaijoCalc;
            this.UTILITY_04.Name = "UTILITY_04";
            this.UTILITY_04.Padding = new System.Windows.Forms.Padding(0);
            this.UTILITY_04.Tag = "";
            this.UTILITY_04.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // UTILITY_05
            // 
            resources.ApplyResources(this.UTILITY_05, "UTILITY_05");
            this.UTILITY_05.Image = global::TOP_BAR.Properties.Resources.Notepad;
            this.UTILITY_05.Name = "UTILITY_05";
            this.UTILITY_05.Tag = "";
            this.UTILITY_05.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Tag = "BRATATRA";
            // 
            // UTILITY_06
            // 
            resources.ApplyResources(this.UTILITY_06, "UTILITY_06");
            this.UTILITY_06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.UTILITY_06.Image = global::TOP_BAR.Properties.Resources.Spreadsheet2;
            this.UTILITY_06.Name = "UTILITY_06";
            this.UTILITY_06.Padding = new System.Windows.Forms.Padding(0);
            this.UTILITY_06.Tag = "BRATATRA";
            this.UTILITY_06.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            this.toolStripSeparator10.Tag = "BRATATRA";
            // 
            // UTILITY_07
            // 
            resources.ApplyResources(this.UTILITY_07, "UTILITY_07");
            this.UTILITY_07.ForeColor = System.Drawing.SystemColors.ControlText;
            this.UTILITY_07.Image = global::TOP_BAR.Properties.Resources.Sagome;
            this.UTILITY_07.Name = "UTILITY_07";
            this.UTILITY_07.Padding = new System.Windows.Forms.Padding(0);
            this.UTILITY_07.Tag = "BRATATRA";
            this.UTILITY_07.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // UTILITY_12
            // 
            resources.ApplyResources(this.UTILITY_12, "UTILITY_12");
            this.UTILITY_12.Name = "UTILITY_12";
            this.UTILITY_12.Tag = "BRATATRA";
            this.UTILITY_12.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // UTILITY_08
            // 
            resources.ApplyResources(this.UTILITY_08, "UTILITY_08");
            this.UTILITY_08.Name = "UTILITY_08";
            this.UTILITY_08.Tag = "BRATATRA";
            this.UTILITY_08.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // UTILITY_09
            // 
            resources.ApplyResources(this.UTILITY_09, "UTILITY_09");
            this.UTILITY_09.Name = "UTILITY_09";
            this.UTILITY_09.Tag = "BRATATRA";
            this.UTILITY_09.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // UTILITY_11
            // 
            resources.ApplyResources(this.UTILITY_11, "UTILITY_11");
            this.UTILITY_11.Name = "UTILITY_11";
            this.UTILITY_11.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // UTILITY_13
            // 
            resources.ApplyResources(this.UTILITY_13, "UTILITY_13");
            this.UTILITY_13.Name = "UTILITY_13";
            this.UTILITY_13.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // UTILITY_14
            // 
            resources.ApplyResources(this.UTILITY_14, "UTILITY_14");
            this.UTILITY_14.Name = "UTILITY_14";
            this.UTILITY_14.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // UTILITY_15
            // 
            resources.ApplyResources(this.UTILITY_15, "UTILITY_15");
            this.UTILITY_15.Name = "UTILITY_15";
            this.UTILITY_15.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // UTILITY_16
            // 
            resources.ApplyResources(this.UTILITY_16, "UTILITY_16");
            this.UTILITY_16.Name = "UTILITY_16";
            this.UTILITY_16.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // UTILITY_17
            // 
            resources.ApplyResources(this.UTILITY_17, "UTILITY_17");
            this.UTILITY_17.Name = "UTILITY_17";
            this.UTILITY_17.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // tsb_SeparatorCFGManager
            // 
            this.tsb_SeparatorCFGManager.Name = "tsb_SeparatorCFGManager";
            resources.ApplyResources(this.tsb_SeparatorCFGManager, "tsb_SeparatorCFGManager");
            this.tsb_SeparatorCFGManager.Tag = "BRATATRA";
            // 
            // UTILITY_10
            // 
            resources.ApplyResources(this.UTILITY_10, "UTILITY_10");
            this.UTILITY_10.Name = "UTILITY_10";
            this.UTILITY_10.Tag = "";
            this.UTILITY_10.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Work
            // 
            this.Work.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Work_01,
            this.toolStripSeparator8,
            this.Work_02,
            this.Work_03,
            this.Work_04});
            resources.ApplyResources(this.Work, "Work");
            this.Work.ForeColor = System.Drawing.Color.White;
            this.Work.Name = "Work";
            this.Work.Padding = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.Work.Tag = "BRATATRA";
            this.Work.Paint += new System.Windows.Forms.PaintEventHandler(this.Voce_Paint);
            // 
            // Work_01
            // 
            resources.ApplyResources(this.Work_01, "Work_01");
            this.Work_01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Work_01.Image = global::TOP_BAR.Properties.Resources.Program;
            this.Work_01.Name = "Work_01";
            this.Work_01.Padding = new System.Windows.Forms.Padding(0);
            this.Work_01.Tag = "BRATATRA";
            this.Work_01.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Tag = "BRATATRA";
            // 
            // Work_02
            // 
            resources.ApplyResources(this.Work_02, "Work_02");
            this.Work_02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Work_02.Image = global::TOP_BAR.Properties.Resources.Parametri1;
            this.Work_02.Name = "Work_02";
            this.Work_02.Padding = new System.Windows.Forms.Padding(0);
            this.Work_02.Tag = "BRATATRA";
            this.Work_02.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Work_03
            // 
            resources.ApplyResources(this.Work_03, "Work_03");
            this.Work_03.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Work_03.Image = global::TOP_BAR.Properties.Resources.Parametri2;
            this.Work_03.Name = "Work_03";
            this.Work_03.Padding = new System.Windows.Forms.Padding(0);
            this.Work_03.Tag = "BRATATRA";
            this.Work_03.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Work_04
            // 
            resources.ApplyResources(this.Work_04, "Work_04");
            this.Work_04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Work_04.Image = global::TOP_BAR.Properties.Resources.Parametri3;
            this.Work_04.Name = "Work_04";
            this.Work_04.Padding = new System.Windows.Forms.Padding(0);
            this.Work_04.Tag = "BRATATRA";
            this.Work_04.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration
            // 
            this.Configuration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Configuration_01,
            this.Configuration_02,
            this.Configuration_03,
            this.toolStripSeparator9,
            this.Configuration_04,
            this.Configuration_05,
            this.Configuration_06,
            this.Configuration_07,
            this.Configuration_08,
            this.Configuration_13,
            this.toolStripSeparator11,
            this.Configuration_09,
            this.Configuration_12,
            this.Configuration_11});
            resources.ApplyResources(this.Configuration, "Configuration");
            this.Configuration.ForeColor = System.Drawing.Color.White;
            this.Configuration.Name = "Configuration";
            this.Configuration.Padding = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.Configuration.Tag = "";
            this.Configuration.Paint += new System.Windows.Forms.PaintEventHandler(this.Voce_Paint);
            // 
            // Configuration_01
            // 
            this.Configuration_01.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.Configuration_01, "Configuration_01");
            this.Configuration_01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Configuration_01.Image = global::TOP_BAR.Properties.Resources.DimensioneLastra;
            this.Configuration_01.Name = "Configuration_01";
            this.Configuration_01.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_01.Tag = "BRATATRA";
            this.Configuration_01.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration_02
            // 
            resources.ApplyResources(this.Configuration_02, "Configuration_02");
            this.Configuration_02.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Configuration_02.Image = global::TOP_BAR.Properties.Resources.Vista;
            this.Configuration_02.Name = "Configuration_02";
            this.Configuration_02.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_02.Tag = "BRATATRA";
            this.Configuration_02.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration_03
            // 
            resources.ApplyResources(this.Configuration_03, "Configuration_03");
            this.Configuration_03.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Configuration_03.Image = global::TOP_BAR.Properties.Resources.DXF;
            this.Configuration_03.Name = "Configuration_03";
            this.Configuration_03.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_03.Tag = "BRATATRA";
            this.Configuration_03.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.toolStripSeparator9.Tag = "BRATATRA";
            // 
            // Configuration_04
            // 
            resources.ApplyResources(this.Configuration_04, "Configuration_04");
            this.Configuration_04.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Configuration_04.Image = global::TOP_BAR.Properties.Resources.MultiLanguage;
            this.Configuration_04.Name = "Configuration_04";
            this.Configuration_04.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_04.Tag = "BRATATRA";
            this.Configuration_04.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration_05
            // 
            resources.ApplyResources(this.Configuration_05, "Configuration_05");
            this.Configuration_05.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Configuration_05.Image = global::TOP_BAR.Properties.Resources.scanner;
            this.Configuration_05.Name = "Configuration_05";
            this.Configuration_05.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_05.Tag = "BRATATRA";
            this.Configuration_05.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration_06
            // 
            resources.ApplyResources(this.Configuration_06, "Configuration_06");
            this.Configuration_06.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Configuration_06.Image = global::TOP_BAR.Properties.Resources.Sensor;
            this.Configuration_06.Name = "Configuration_06";
            this.Configuration_06.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_06.Tag = "BRATATRA";
            this.Configuration_06.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration_07
            // 
            resources.ApplyResources(this.Configuration_07, "Configuration_07");
            this.Configuration_07.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Configuration_07.Image = global::TOP_BAR.Properties.Resources.LetturaSpessore_OFF;
            this.Configuration_07.Name = "Configuration_07";
            this.Configuration_07.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_07.Tag = "BRATATRA";
            this.Configuration_07.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration_08
            // 
            resources.ApplyResources(this.Configuration_08, "Configuration_08");
            this.Configuration_08.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Configuration_08.Name = "Configuration_08";
            this.Configuration_08.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_08.Tag = "BRATATRA";
            this.Configuration_08.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration_13
            // 
            resources.ApplyResources(this.Configuration_13, "Configuration_13");
            this.Configuration_13.Name = "Configuration_13";
            this.Configuration_13.Tag = "BRATATRA";
            this.Configuration_13.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            this.toolStripSeparator11.Tag = "BRATATRA";
            // 
            // Configuration_09
            // 
            resources.ApplyResources(this.Configuration_09, "Configuration_09");
            this.Configuration_09.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Configuration_09.Image = global::TOP_BAR.Properties.Resources.Archive;
            this.Configuration_09.Name = "Configuration_09";
            this.Configuration_09.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_09.Tag = "BRATATRA";
            this.Configuration_09.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration_12
            // 
            resources.ApplyResources(this.Configuration_12, "Configuration_12");
            this.Configuration_12.Image = global::TOP_BAR.Properties.Resources.Program;
            this.Configuration_12.Name = "Configuration_12";
            this.Configuration_12.Padding = new System.Windows.Forms.Padding(0);
            this.Configuration_12.Tag = "BRATATRA";
            this.Configuration_12.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // Configuration_11
            // 
            resources.ApplyResources(this.Configuration_11, "Configuration_11");
            this.Configuration_11.Image = global::TOP_BAR.Properties.Resources.SpecialMachineCycle;
            this.Configuration_11.Name = "Configuration_11";
            this.Configuration_11.Tag = "BRATATRA";
            this.Configuration_11.Click += new System.EventHandler(this.subVoice_Click);
            // 
            // File_About
            // 
            this.File_About.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMHelp,
            this.tSMShortKeys,
            this.tSMInfo});
            resources.ApplyResources(this.File_About, "File_About");
            this.File_About.ForeColor = System.Drawing.Color.White;
            this.File_About.Name = "File_About";
            this.File_About.Padding = new System.Windows.Forms.Padding(0);
            this.File_About.Tag = "";
            this.File_About.Paint += new System.Windows.Forms.PaintEventHandler(this.Voce_Paint);
            // 
            // tSMHelp
            // 
            this.tSMHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_SW,
            this.tsm_UM,
            this.tsm_R});
            this.tSMHelp.Name = "tSMHelp";
            resources.ApplyResources(this.tSMHelp, "tSMHelp");
            // 
            // tsm_SW
            // 
            this.tsm_SW.Name = "tsm_SW";
            resources.ApplyResources(this.tsm_SW, "tsm_SW");
            this.tsm_SW.Click += new System.EventHandler(this.tsm_SW_Click);
            // 
            // tsm_UM
            // 
            this.tsm_UM.Name = "tsm_UM";
            resources.ApplyResources(this.tsm_UM, "tsm_UM");
            this.tsm_UM.Click += new System.EventHandler(this.tsm_UM_Click);
            // 
            // tsm_R
            // 
            this.tsm_R.Name = "tsm_R";
            resources.ApplyResources(this.tsm_R, "tsm_R");
            this.tsm_R.Click += new System.EventHandler(this.tsm_R_Click);
            // 
            // tSMShortKeys
            // 
            this.tSMShortKeys.Name = "tSMShortKeys";
            resources.ApplyResources(this.tSMShortKeys, "tSMShortKeys");
            this.tSMShortKeys.Click += new System.EventHandler(this.tSMShortKeys_Click);
            // 
            // tSMInfo
            // 
            this.tSMInfo.Name = "tSMInfo";
            resources.ApplyResources(this.tSMInfo, "tSMInfo");
            this.tSMInfo.Click += new System.EventHandler(this.File_About_Click);
            // 
            // p_BordoDX
            // 
            this.p_BordoDX.BackColor = System.Drawing.Color.Black;
            this.p_BordoDX.BackgroundImage = global::TOP_BAR.Properties.Resources.Bordo;
            resources.ApplyResources(this.p_BordoDX, "p_BordoDX");
            this.p_BordoDX.MaximumSize = new System.Drawing.Size(11, 31);
            this.p_BordoDX.MinimumSize = new System.Drawing.Size(11, 31);
            this.p_BordoDX.Name = "p_BordoDX";
            // 
            // p_USB
            // 
            this.p_USB.BackgroundImage = global::TOP_BAR.Properties.Resources.TopMenu;
            resources.ApplyResources(this.p_USB, "p_USB");
            this.p_USB.Controls.Add(this.pb_USB);
            this.p_USB.Name = "p_USB";
            // 
            // pb_USB
            // 
            this.pb_USB.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pb_USB, "pb_USB");
            this.pb_USB.ContextMenuStrip = this.contextListUSB;
            this.pb_USB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_USB.Image = global::TOP_BAR.Properties.Resources.USB21;
            this.pb_USB.MaximumSize = new System.Drawing.Size(60, 30);
            this.pb_USB.MinimumSize = new System.Drawing.Size(60, 30);
            this.pb_USB.Name = "pb_USB";
            this.pb_USB.TabStop = false;
            // 
            // contextListUSB
            // 
            this.contextListUSB.Name = "contextListUSB";
            resources.ApplyResources(this.contextListUSB, "contextListUSB");
            // 
            // p_DateTime
            // 
            resources.ApplyResources(this.p_DateTime, "p_DateTime");
            this.p_DateTime.Controls.Add(this.lbl_Date);
            this.p_DateTime.Controls.Add(this.lbl_Time);
            this.p_DateTime.MaximumSize = new System.Drawing.Size(80, 30);
            this.p_DateTime.MinimumSize = new System.Drawing.Size(80, 30);
            this.p_DateTime.Name = "p_DateTime";
            // 
            // lbl_Date
            // 
            resources.ApplyResources(this.lbl_Date, "lbl_Date");
            this.lbl_Date.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Date.ForeColor = System.Drawing.Color.White;
            this.lbl_Date.Name = "lbl_Date";
            // 
            // lbl_Time
            // 
            resources.ApplyResources(this.lbl_Time, "lbl_Time");
            this.lbl_Time.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Time.ForeColor = System.Drawing.Color.White;
            this.lbl_Time.Name = "lbl_Time";
            // 
            // TOP_BAR
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TOP_BAR";
            this.Opacity = 0.5D;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TOP_BAR_FormClosing);
            this.Load += new System.EventHandler(this.TOP_BAR_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.MenuStripTOP.ResumeLayout(false);
            this.MenuStripTOP.PerformLayout();
            this.p_USB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_USB)).EndInit();
            this.p_DateTime.ResumeLayout(false);
            this.p_DateTime.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer Timer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel p_BordoSX;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel p_DateTime;
        private System.Windows.Forms.Panel p_BordoDX;
        private System.Windows.Forms.Label lbl_Time;
        private System.Windows.Forms.MenuStrip MenuStripTOP;
        private System.Windows.Forms.ToolStripMenuItem File;
        private System.Windows.Forms.ToolStripMenuItem File_01;
        private System.Windows.Forms.ToolStripMenuItem File_03;
        private System.Windows.Forms.ToolStripMenuItem File_02;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem File_04;
        private System.Windows.Forms.ToolStripMenuItem File_05;
        private System.Windows.Forms.ToolStripMenuItem File_06;
        private System.Windows.Forms.ToolStripMenuItem File_08;
        private System.Windows.Forms.ToolStripMenuItem File_09;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem File_10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem File_12;
        private System.Windows.Forms.ToolStripMenuItem Modify;
        private System.Windows.Forms.ToolStripMenuItem Modify_01;
        private System.Windows.Forms.ToolStripMenuItem Modify_02;
        private System.Windows.Forms.ToolStripMenuItem Modify_03;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem Modify_04;
        private System.Windows.Forms.ToolStripMenuItem Modify_05;
        private System.Windows.Forms.ToolStripMenuItem Modify_06;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem Modify_07;
        private System.Windows.Forms.ToolStripMenuItem Modify_08;
        private System.Windows.Forms.ToolStripMenuItem View;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_01;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_02;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_03;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_04;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_05;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_06;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_07;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_08;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_09;
        private System.Windows.Forms.ToolStripMenuItem Work;
        private System.Windows.Forms.ToolStripMenuItem Work_01;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem Work_02;
        private System.Windows.Forms.ToolStripMenuItem Work_03;
        private System.Windows.Forms.ToolStripMenuItem Work_04;
        private System.Windows.Forms.ToolStripMenuItem Configuration;
        private System.Windows.Forms.ToolStripMenuItem Configuration_01;
        private System.Windows.Forms.ToolStripMenuItem Configuration_02;
        private System.Windows.Forms.ToolStripMenuItem Configuration_03;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem Configuration_04;
        private System.Windows.Forms.ToolStripMenuItem Configuration_05;
        private System.Windows.Forms.ToolStripMenuItem Configuration_06;
        private System.Windows.Forms.ToolStripMenuItem Configuration_07;
        private System.Windows.Forms.ToolStripMenuItem Configuration_08;
        private System.Windows.Forms.ToolStripMenuItem Configuration_13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem Configuration_09;
        private System.Windows.Forms.ToolStripMenuItem File_About;
        private System.Windows.Forms.ToolStripSeparator tsb_SeparatorCFGManager;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_10;
        private System.Windows.Forms.Panel p_USB;
        private System.Windows.Forms.PictureBox pb_USB;
        private System.Windows.Forms.ContextMenuStrip contextListUSB;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.Label lbl_Date;
        private System.Windows.Forms.ToolStripMenuItem tSMHelp;
        private System.Windows.Forms.ToolStripMenuItem tSMInfo;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_12;
        private System.Windows.Forms.ToolStripMenuItem Configuration_12;
        private System.Windows.Forms.ToolStripMenuItem tsm_SW;
        private System.Windows.Forms.ToolStripMenuItem tsm_UM;
        private System.Windows.Forms.ToolStripMenuItem tsm_R;
        private System.Windows.Forms.ToolStripMenuItem Configuration_11;
        private System.Windows.Forms.ToolStripMenuItem tSMShortKeys;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_13;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_14;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_16;
        private System.Windows.Forms.ToolStripMenuItem UTILITY_17;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.ToolStripMenuItem Modify_09;
    }
}

namespace BOTTOM_BAR
{
    partial class BOTTOM_BAR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BOTTOM_BAR));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.p_BordoSX = new System.Windows.Forms.Panel();
            this.p_SX = new System.Windows.Forms.Panel();
            this.pb_Pitto = new System.Windows.Forms.PictureBox();
            this.p_Center = new System.Windows.Forms.Panel();
            this.ButtonBar = new System.Windows.Forms.ToolStrip();
            this.FILE_03 = new System.Windows.Forms.ToolStripButton();
            this.FILE_02 = new System.Windows.Forms.ToolStripButton();
            this.SOLOTASTI_05 = new System.Windows.Forms.ToolStripButton();
            this.CONFIGURATION_01 = new System.Windows.Forms.ToolStripButton();
            this.UTILITY_01 = new System.Windows.Forms.ToolStripButton();
            this.UTILITY_02 = new System.Windows.Forms.ToolStripButton();
            this.SOLOTASTI_01 = new System.Windows.Forms.ToolStripButton();
            this.SOLOTASTI_03 = new System.Windows.Forms.ToolStripButton();
            this.SOLOTASTI_06 = new System.Windows.Forms.ToolStripButton();
            this.SOLOTASTI_07 = new System.Windows.Forms.ToolStripButton();
            this.p_DX = new System.Windows.Forms.Panel();
            this.pb_Stato = new System.Windows.Forms.PictureBox();
            this.p_BordoDX = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pb_Logo = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.p_SX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pitto)).BeginInit();
            this.p_Center.SuspendLayout();
            this.ButtonBar.SuspendLayout();
            this.p_DX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Stato)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.p_BordoSX, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_SX, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_Center, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_DX, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_BordoDX, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // p_BordoSX
            // 
            this.p_BordoSX.BackColor = System.Drawing.Color.Black;
            this.p_BordoSX.BackgroundImage = global::BOTTOM_BAR.Properties.Resources.Bordo;
            resources.ApplyResources(this.p_BordoSX, "p_BordoSX");
            this.p_BordoSX.Name = "p_BordoSX";
            // 
            // p_SX
            // 
            this.p_SX.BackgroundImage = global::BOTTOM_BAR.Properties.Resources.leftBarBottom;
            resources.ApplyResources(this.p_SX, "p_SX");
            this.p_SX.Controls.Add(this.pb_Pitto);
            this.p_SX.Name = "p_SX";
            // 
            // pb_Pitto
            // 
            this.pb_Pitto.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pb_Pitto, "pb_Pitto");
            this.pb_Pitto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Pitto.Image = global::BOTTOM_BAR.Properties.Resources.help_vista;
            this.pb_Pitto.Name = "pb_Pitto";
            this.pb_Pitto.TabStop = false;
            this.pb_Pitto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pb_Pitto_MouseClick);
            // 
            // p_Center
            // 
            this.p_Center.BackgroundImage = global::BOTTOM_BAR.Properties.Resources.BarBottom;
            resources.ApplyResources(this.p_Center, "p_Center");
            this.p_Center.Controls.Add(this.ButtonBar);
            this.p_Center.Name = "p_Center";
            // 
            // ButtonBar
            // 
            resources.ApplyResources(this.ButtonBar, "ButtonBar");
            this.ButtonBar.BackColor = System.Drawing.Color.Transparent;
            this.ButtonBar.GripMargin = new System.Windows.Forms.Padding(0);
            this.ButtonBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ButtonBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FILE_03,
            this.FILE_02,
            this.SOLOTASTI_05,
            this.CONFIGURATION_01,
            this.UTILITY_01,
            this.UTILITY_02,
            this.SOLOTASTI_01,
            this.SOLOTASTI_03,
            this.SOLOTASTI_06,
            this.SOLOTASTI_07});
            this.ButtonBar.MinimumSize = new System.Drawing.Size(500, 61);
            this.ButtonBar.Name = "ButtonBar";
            this.ButtonBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ButtonBar.Stretch = true;
            // 
            // FILE_03
            // 
            resources.ApplyResources(this.FILE_03, "FILE_03");
            this.FILE_03.ForeColor = System.Drawing.Color.White;
            this.FILE_03.Image = global::BOTTOM_BAR.Properties.Resources.FILE_03;
            this.FILE_03.Margin = new System.Windows.Forms.Padding(0);
            this.FILE_03.Name = "FILE_03";
            this.FILE_03.Tag = "PELLATRA";
            this.FILE_03.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.FILE_03.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.FILE_03.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.FILE_03.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // FILE_02
            // 
            resources.ApplyResources(this.FILE_02, "FILE_02");
            this.FILE_02.ForeColor = System.Drawing.Color.White;
            this.FILE_02.Image = global::BOTTOM_BAR.Properties.Resources.FILE_02;
            this.FILE_02.Margin = new System.Windows.Forms.Padding(0);
            this.FILE_02.Name = "FILE_02";
            this.FILE_02.Tag = "PELLATRA";
            this.FILE_02.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.FILE_02.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.FILE_02.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.FILE_02.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // SOLOTASTI_05
            // 
            resources.ApplyResources(this.SOLOTASTI_05, "SOLOTASTI_05");
            this.SOLOTASTI_05.ForeColor = System.Drawing.Color.White;
            this.SOLOTASTI_05.Margin = new System.Windows.Forms.Padding(0);
            this.SOLOTASTI_05.Name = "SOLOTASTI_05";
            this.SOLOTASTI_05.Tag = "PELLATRA";
            this.SOLOTASTI_05.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.SOLOTASTI_05.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.SOLOTASTI_05.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.SOLOTASTI_05.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // CONFIGURATION_01
            // 
            resources.ApplyResources(this.CONFIGURATION_01, "CONFIGURATION_01");
            this.CONFIGURATION_01.ForeColor = System.Drawing.Color.White;
            this.CONFIGURATION_01.Image = global::BOTTOM_BAR.Properties.Resources.CONFIGURATION_01;
            this.CONFIGURATION_01.Margin = new System.Windows.Forms.Padding(0);
            this.CONFIGURATION_01.Name = "CONFIGURATION_01";
            this.CONFIGURATION_01.Tag = "PELLATRA";
            this.CONFIGURATION_01.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.CONFIGURATION_01.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.CONFIGURATION_01.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.CONFIGURATION_01.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // UTILITY_01
            // 
            resources.ApplyResources(this.UTILITY_01, "UTILITY_01");
            this.UTILITY_01.ForeColor = System.Drawing.Color.White;
            this.UTILITY_01.Image = global::BOTTOM_BAR.Properties.Resources.VIEW_01OK;
            this.UTILITY_01.Margin = new System.Windows.Forms.Padding(0);
            this.UTILITY_01.Name = "UTILITY_01";
            this.UTILITY_01.Tag = "PELLATRA";
            this.UTILITY_01.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.UTILITY_01.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.UTILITY_01.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.UTILITY_01.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // UTILITY_02
            // 
            resources.ApplyResources(this.UTILITY_02, "UTILITY_02");
            this.UTILITY_02.ForeColor = System.Drawing.Color.White;
            this.UTILITY_02.Image = global::BOTTOM_BAR.Properties.Resources.VIEW_02;
            this.UTILITY_02.Margin = new System.Windows.Forms.Padding(0);
            this.UTILITY_02.Name = "UTILITY_02";
            this.UTILITY_02.Tag = "PELLATRA";
            this.UTILITY_02.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.UTILITY_02.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.UTILITY_02.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.UTILITY_02.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // SOLOTASTI_01
            // 
            resources.ApplyResources(this.SOLOTASTI_01, "SOLOTASTI_01");
            this.SOLOTASTI_01.ForeColor = System.Drawing.Color.White;
            this.SOLOTASTI_01.Image = global::BOTTOM_BAR.Properties.Resources.SOLOTASTI_01;
            this.SOLOTASTI_01.Margin = new System.Windows.Forms.Padding(0);
            this.SOLOTASTI_01.Name = "SOLOTASTI_01";
            this.SOLOTASTI_01.Tag = "PELLATRA";
            this.SOLOTASTI_01.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.SOLOTASTI_01.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.SOLOTASTI_01.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.SOLOTASTI_01.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // SOLOTASTI_03
            // 
            resources.ApplyResources(this.SOLOTASTI_03, "SOLOTASTI_03");
            this.SOLOTASTI_03.ForeColor = System.Drawing.Color.White;
            this.SOLOTASTI_03.Image = global::BOTTOM_BAR.Properties.Resources.SOLOTASTI_03;
            this.SOLOTASTI_03.Margin = new System.Windows.Forms.Padding(0);
            this.SOLOTASTI_03.Name = "SOLOTASTI_03";
            this.SOLOTASTI_03.Tag = "PELLATRA";
            this.SOLOTASTI_03.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.SOLOTASTI_03.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.SOLOTASTI_03.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.SOLOTASTI_03.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // SOLOTASTI_06
            // 
            resources.ApplyResources(this.SOLOTASTI_06, "SOLOTASTI_06");
            this.SOLOTASTI_06.ForeColor = System.Drawing.Color.White;
            this.SOLOTASTI_06.Margin = new System.Windows.Forms.Padding(0);
            this.SOLOTASTI_06.Name = "SOLOTASTI_06";
            this.SOLOTASTI_06.Tag = "PELLATRA";
            this.SOLOTASTI_06.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.SOLOTASTI_06.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.SOLOTASTI_06.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.SOLOTASTI_06.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // SOLOTASTI_07
            // 
            resources.ApplyResources(this.SOLOTASTI_07, "SOLOTASTI_07");
            this.SOLOTASTI_07.ForeColor = System.Drawing.Color.White;
            this.SOLOTASTI_07.Image = global::BOTTOM_BAR.Properties.Resources.SOLOTASTI_07Cut;
            this.SOLOTASTI_07.Margin = new System.Windows.Forms.Padding(0);
            this.SOLOTASTI_07.Name = "SOLOTASTI_07";
            this.SOLOTASTI_07.Tag = "PELLATRA";
            this.SOLOTASTI_07.CheckedChanged += new System.EventHandler(this.toolStripButton_CheckedChanged);
            this.SOLOTASTI_07.MouseLeave += new System.EventHandler(this.toolStripButton_MouseLeave);
            this.SOLOTASTI_07.MouseEnter += new System.EventHandler(this.toolStripButton_MouseEnter);
            this.SOLOTASTI_07.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // p_DX
            // 
            this.p_DX.BackgroundImage = global::BOTTOM_BAR.Properties.Resources.rightBarBottom;
            resources.ApplyResources(this.p_DX, "p_DX");
            this.p_DX.Controls.Add(this.pb_Stato);
            this.p_DX.Name = "p_DX";
            // 
            // pb_Stato
            // 
            this.pb_Stato.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pb_Stato, "pb_Stato");
            this.pb_Stato.Name = "pb_Stato";
            this.pb_Stato.TabStop = false;
            // 
            // p_BordoDX
            // 
            this.p_BordoDX.BackgroundImage = global::BOTTOM_BAR.Properties.Resources.Bordo;
            resources.ApplyResources(this.p_BordoDX, "p_BordoDX");
            this.p_BordoDX.Name = "p_BordoDX";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::BOTTOM_BAR.Properties.Resources.Bordo;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::BOTTOM_BAR.Properties.Resources.leftBarBottom;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.pb_Logo);
            this.panel2.Name = "panel2";
            // 
            // pb_Logo
            // 
            this.pb_Logo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pb_Logo, "pb_Logo");
            this.pb_Logo.Image = global::BOTTOM_BAR.Properties.Resources.pitto;
            this.pb_Logo.Name = "pb_Logo";
            this.pb_Logo.TabStop = false;
            // 
            // BOTTOM_BAR
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BOTTOM_BAR";
            this.Load += new System.EventHandler(this.BOTTOM_BAR_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.p_SX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pitto)).EndInit();
            this.p_Center.ResumeLayout(false);
            this.ButtonBar.ResumeLayout(false);
            this.ButtonBar.PerformLayout();
            this.p_DX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Stato)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pb_Logo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pb_Stato;
        private System.Windows.Forms.PictureBox pb_Pitto;
        private System.Windows.Forms.Panel p_BordoSX;
        private System.Windows.Forms.Panel p_SX;
        private System.Windows.Forms.Panel p_Center;
        private System.Windows.Forms.Panel p_DX;
        private System.Windows.Forms.Panel p_BordoDX;
        private System.Windows.Forms.ToolStrip ButtonBar;
        private System.Windows.Forms.ToolStripButton FILE_03;
        private System.Windows.Forms.ToolStripButton FILE_02;
        private System.Windows.Forms.ToolStripButton SOLOTASTI_05;
        private System.Windows.Forms.ToolStripButton CONFIGURATION_01;
        private System.Windows.Forms.ToolStripButton UTILITY_01;
        private System.Windows.Forms.ToolStripButton UTILITY_02;
        private System.Windows.Forms.ToolStripButton SOLOTASTI_01;
        private System.Windows.Forms.ToolStripButton SOLOTASTI_03;
        private System.Windows.Forms.ToolStripButton SOLOTASTI_06;
        private System.Windows.Forms.ToolStripButton SOLOTASTI_07;
    }
}

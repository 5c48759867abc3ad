namespace PELLATRA
{
    partial class GestionePlc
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GestionePlc));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_ExitPlc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_OpenPlcFile = new System.Windows.Forms.ToolStripButton();
            this.btn_SavePlcFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_StartPlc = new System.Windows.Forms.ToolStripButton();
            this.btn_StopPlc = new System.Windows.Forms.ToolStripButton();
            this.codeTextBox1 = new Moonlight.CodeTextBox();
            this.txt_TempoTrascorso = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.timerRodagTemp = new System.Windows.Forms.Timer(this.components);
            this.richTBHelp = new System.Windows.Forms.RichTextBox();
            this.panDraw = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.panDraw.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_ExitPlc,
            this.toolStripSeparator1,
            this.btn_OpenPlcFile,
            this.btn_SavePlcFile,
            this.toolStripSeparator2,
            this.btn_StartPlc,
            this.btn_StopPlc});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btn_ExitPlc
            // 
            this.btn_ExitPlc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ExitPlc.Image = global::PELLATRA.Properties.Resources.Plc_Exit;
            resources.ApplyResources(this.btn_ExitPlc, "btn_ExitPlc");
            this.btn_ExitPlc.Name = "btn_ExitPlc";
            this.btn_ExitPlc.Click += new System.EventHandler(this.onButtonsClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btn_OpenPlcFile
            // 
            this.btn_OpenPlcFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_OpenPlcFile.Image = global::PELLATRA.Properties.Resources.Plc_Open;
            resources.ApplyResources(this.btn_OpenPlcFile, "btn_OpenPlcFile");
            this.btn_OpenPlcFile.Name = "btn_OpenPlcFile";
            this.btn_OpenPlcFile.Click += new System.EventHandler(this.onButtonsClick);
            // 
            // btn_SavePlcFile
            // 
            this.btn_SavePlcFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_SavePlcFile, "btn_SavePlcFile");
            this.btn_SavePlcFile.Image = global::PELLATRA.Properties.Resources.Plc_Save;
            this.btn_SavePlcFile.Name = "btn_SavePlcFile";
            this.btn_SavePlcFile.Click += new System.EventHandler(this.onButtonsClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btn_StartPlc
            // 
            this.btn_StartPlc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_StartPlc, "btn_StartPlc");
            this.btn_StartPlc.Image = global::PELLATRA.Properties.Resources.Plc_Start;
            this.btn_StartPlc.Name = "btn_StartPlc";
            this.btn_StartPlc.Click += new System.EventHandler(this.onButtonsClick);
            // 
            // btn_StopPlc
            // 
            this.btn_StopPlc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_StopPlc, "btn_StopPlc");
            this.btn_StopPlc.Image = global::PELLATRA.Properties.Resources.Plc_Stop;
            this.btn_StopPlc.Name = "btn_StopPlc";
            this.btn_StopPlc.Click += new System.EventHandler(this.onButtonsClick);
            // 
            // codeTextBox1
            // 
            this.codeTextBox1.AcceptsTab = true;
            this.codeTextBox1.AutoWordSelection = true;
            this.codeTextBox1.CodeColor_Comment = System.Drawing.Color.Green;
            this.codeTextBox1.CodeColor_Function = System.Drawing.Color.FromArgb(128, 128, 255);
            this.codeTextBox1.CodeColor_Keyword = System.Drawing.Color.Red;
            this.codeTextBox1.CodeColor_PlainText = System.Drawing.Color.Black;
            this.codeTextBox1.CodeColor_Type = System.Drawing.Color.CornflowerBlue;
            this.codeTextBox1.CodeImage_Class = ((System.Drawing.Image)(resources.GetObject("codeTextBox1.CodeImage_Class")));
            this.codeTextBox1.CodeImage_Event = ((System.Drawing.Image)(resources.GetObject("codeTextBox1.CodeImage_Event")));
            this.codeTextBox1.CodeImage_Interface = ((System.Drawing.Image)(resources.GetObject("codeTextBox1.CodeImage_Interface")));
            this.codeTextBox1.CodeImage_Method = ((System.Drawing.Image)(resources.GetObject("codeTextBox1.CodeImage_Method")));
            this.codeTextBox1.CodeImage_Namespace = ((System.Drawing.Image)(resources.GetObject("codeTextBox1.CodeImage_Namespace")));
            this.codeTextBox1.CodeImage_Property = ((System.Drawing.Image)(resources.GetObject("codeTextBox1.CodeImage_Property")));
            this.codeTextBox1.CodeWords_Comments = ((System.Collections.Generic.List<string>)(resources.GetObject("codeTextBox1.CodeWords_Comments")));
            this.codeTextBox1.CodeWords_Functions = ((System.Collections.Generic.List<string>)(resources.GetObject("codeTextBox1.CodeWords_Functions")));
            this.codeTextBox1.CodeWords_Keywords = ((System.Collections.Generic.List<string>)(resources.GetObject("codeTextBox1.CodeWords_Keywords")));
            this.codeTextBox1.CodeWords_ScopeOperators = ((System.Collections.Generic.List<string>)(resources.GetObject("codeTextBox1.CodeWords_ScopeOperators")));
            this.codeTextBox1.CodeWords_Types = ((System.Collections.Generic.List<string>)(resources.GetObject("codeTextBox1.CodeWords_Types")));
            this.codeTextBox1.DetectUrls = false;
            resources.ApplyResources(this.codeTextBox1, "codeTextBox1");
            this.codeTextBox1.IntellisenseKey = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
            this.codeTextBox1.IntellisenseTree.LineColor = System.Drawing.Color.Empty;
            this.codeTextBox1.IntellisenseTree.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location")));
            this.codeTextBox1.IntellisenseTree.Name = "";
            this.codeTextBox1.IntellisenseTree.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.codeTextBox1.Name = "codeTextBox1";
            this.codeTextBox1.TextChanged += new System.EventHandler(this.codeTextBox1_TextChanged);
            // 
            // txt_TempoTrascorso
            // 
            this.txt_TempoTrascorso.BackColor = System.Drawing.Color.DodgerBlue;
            resources.ApplyResources(this.txt_TempoTrascorso, "txt_TempoTrascorso");
            this.txt_TempoTrascorso.Name = "txt_TempoTrascorso";
            this.txt_TempoTrascorso.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // timerRodagTemp
            // 
            this.timerRodagTemp.Tick += new System.EventHandler(this.timerRodagTemp_Tick);
            // 
            // richTBHelp
            // 
            resources.ApplyResources(this.richTBHelp, "richTBHelp");
            this.richTBHelp.Name = "richTBHelp";
            this.richTBHelp.ReadOnly = true;
            // 
            // panDraw
            // 
            this.panDraw.Controls.Add(this.txt_TempoTrascorso);
            this.panDraw.Controls.Add(this.label3);
            resources.ApplyResources(this.panDraw, "panDraw");
            this.panDraw.Name = "panDraw";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panDraw, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.richTBHelp);
            this.panel1.Controls.Add(this.codeTextBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // GestionePlc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GestionePlc";
            this.Shown += new System.EventHandler(this.GestionePlc_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GestionePlc_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GestionePlc_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panDraw.ResumeLayout(false);
            this.panDraw.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Moonlight.CodeTextBox codeTextBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_ExitPlc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_OpenPlcFile;
        private System.Windows.Forms.ToolStripButton btn_SavePlcFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_StartPlc;
        private System.Windows.Forms.ToolStripButton btn_StopPlc;
        private System.Windows.Forms.TextBox txt_TempoTrascorso;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timerRodagTemp;
        private System.Windows.Forms.RichTextBox richTBHelp;
        private System.Windows.Forms.Panel panDraw;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
    }
}

namespace ConfigurazioneMACCHINA
{
    partial class ParamCoCP
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamCoCP));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.gb_LoaderMenu = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_ToLoaderDataFileName = new System.Windows.Forms.TextBox();
            this.btn_Browse_LamilinePath = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_NumLines = new System.Windows.Forms.TextBox();
            this.txt_LineID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_RackDataFileName = new System.Windows.Forms.TextBox();
            this.txt_LoaderCycleFileName = new System.Windows.Forms.TextBox();
            this.rb_File_NetMode = new System.Windows.Forms.RadioButton();
            this.btn_Browse_LoaderMenuPath = new System.Windows.Forms.Button();
            this.lbl_OutputPath_NetMode = new System.Windows.Forms.Label();
            this.lbl_OutFileName_NetMode = new System.Windows.Forms.Label();
            this.txt_LamilineOutputPath = new System.Windows.Forms.TextBox();
            this.txt_LoaderMenuOutputPath = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_LoaderFileName = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.btn_Browse_LoaderPath = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_LoaderOutputPath = new System.Windows.Forms.TextBox();
            this.gb_LoaderMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleDescription = null;
            this.btn_cancel.AccessibleName = null;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackgroundImage = null;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ForeColor = System.Drawing.Color.Black;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_apply
            // 
            this.btn_apply.AccessibleDescription = null;
            this.btn_apply.AccessibleName = null;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.BackgroundImage = null;
            this.btn_apply.ForeColor = System.Drawing.Color.Black;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.AccessibleDescription = null;
            this.btn_ok.AccessibleName = null;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.BackgroundImage = null;
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // gb_LoaderMenu
            // 
            this.gb_LoaderMenu.AccessibleDescription = null;
            this.gb_LoaderMenu.AccessibleName = null;
            resources.ApplyResources(this.gb_LoaderMenu, "gb_LoaderMenu");
            this.gb_LoaderMenu.BackColor = System.Drawing.Color.Transparent;
            this.gb_LoaderMenu.BackgroundImage = null;
            this.gb_LoaderMenu.Controls.Add(this.label5);
            this.gb_LoaderMenu.Controls.Add(this.txt_ToLoaderDataFileName);
            this.gb_LoaderMenu.Controls.Add(this.btn_Browse_LamilinePath);
            this.gb_LoaderMenu.Controls.Add(this.label3);
            this.gb_LoaderMenu.Controls.Add(this.label4);
            this.gb_LoaderMenu.Controls.Add(this.txt_NumLines);
            this.gb_LoaderMenu.Controls.Add(this.txt_LineID);
            this.gb_LoaderMenu.Controls.Add(this.label1);
            this.gb_LoaderMenu.Controls.Add(this.label2);
            this.gb_LoaderMenu.Controls.Add(this.txt_RackDataFileName);
            this.gb_LoaderMenu.Controls.Add(this.txt_LoaderCycleFileName);
            this.gb_LoaderMenu.Controls.Add(this.rb_File_NetMode);
            this.gb_LoaderMenu.Controls.Add(this.btn_Browse_LoaderMenuPath);
            this.gb_LoaderMenu.Controls.Add(this.lbl_OutputPath_NetMode);
            this.gb_LoaderMenu.Controls.Add(this.lbl_OutFileName_NetMode);
            this.gb_LoaderMenu.Controls.Add(this.txt_LamilineOutputPath);
            this.gb_LoaderMenu.Controls.Add(this.txt_LoaderMenuOutputPath);
            this.gb_LoaderMenu.ForeColor = System.Drawing.Color.Black;
            this.gb_LoaderMenu.Name = "gb_LoaderMenu";
            this.gb_LoaderMenu.TabStop = false;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // txt_ToLoaderDataFileName
            // 
            this.txt_ToLoaderDataFileName.AccessibleDescription = null;
            this.txt_ToLoaderDataFileName.AccessibleName = null;
            resources.ApplyResources(this.txt_ToLoaderDataFileName, "txt_ToLoaderDataFileName");
            this.txt_ToLoaderDataFileName.BackgroundImage = null;
            this.txt_ToLoaderDataFileName.ForeColor = System.Drawing.Color.Black;
            this.txt_ToLoaderDataFileName.Name = "txt_ToLoaderDataFileName";
            // 
            // btn_Browse_LamilinePath
            // 
            this.btn_Browse_LamilinePath.AccessibleDescription = null;
            this.btn_Browse_LamilinePath.AccessibleName = null;
            resources.ApplyResources(this.btn_Browse_LamilinePath, "btn_Browse_LamilinePath");
            this.btn_Browse_LamilinePath.BackgroundImage = null;
            this.btn_Browse_LamilinePath.ForeColor = System.Drawing.Color.Black;
            this.btn_Browse_LamilinePath.Name = "btn_Browse_LamilinePath";
            this.btn_Browse_LamilinePath.UseVisualStyleBackColor = true;
            this.btn_Browse_LamilinePath.Click += new System.EventHandler(this.btn_Browse_LamilinePath_Click);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // txt_NumLines
            // 
            this.txt_NumLines.AccessibleDescription = null;
            this.txt_NumLines.AccessibleName = null;
            resources.ApplyResources(this.txt_NumLines, "txt_NumLines");
            this.txt_NumLines.BackgroundImage = null;
            this.txt_NumLines.ForeColor = System.Drawing.Color.Black;
            this.txt_NumLines.Name = "txt_NumLines";
            this.txt_NumLines.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txt_LineID
            // 
            this.txt_LineID.AccessibleDescription = null;
            this.txt_LineID.AccessibleName = null;
            resources.ApplyResources(this.txt_LineID, "txt_LineID");
            this.txt_LineID.BackgroundImage = null;
            this.txt_LineID.ForeColor = System.Drawing.Color.Black;
            this.txt_LineID.Name = "txt_LineID";
            this.txt_LineID.Leave += new System.EventHandler(this.txt_LineID_Leave);
            this.txt_LineID.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txt_RackDataFileName
            // 
            this.txt_RackDataFileName.AccessibleDescription = null;
            this.txt_RackDataFileName.AccessibleName = null;
            resources.ApplyResources(this.txt_RackDataFileName, "txt_RackDataFileName");
            this.txt_RackDataFileName.BackgroundImage = null;
            this.txt_RackDataFileName.ForeColor = System.Drawing.Color.Black;
            this.txt_RackDataFileName.Name = "txt_RackDataFileName";
            this.txt_RackDataFileName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txt_LoaderCycleFileName
            // 
            this.txt_LoaderCycleFileName.AccessibleDescription = null;
            this.txt_LoaderCycleFileName.AccessibleName = null;
            resources.ApplyResources(this.txt_LoaderCycleFileName, "txt_LoaderCycleFileName");
            this.txt_LoaderCycleFileName.BackgroundImage = null;
            this.txt_LoaderCycleFileName.ForeColor = System.Drawing.Color.Black;
            this.txt_LoaderCycleFileName.Name = "txt_LoaderCycleFileName";
            this.txt_LoaderCycleFileName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // rb_File_NetMode
            // 
            this.rb_File_NetMode.AccessibleDescription = null;
            this.rb_File_NetMode.AccessibleName = null;
            resources.ApplyResources(this.rb_File_NetMode, "rb_File_NetMode");
            this.rb_File_NetMode.BackgroundImage = null;
            this.rb_File_NetMode.Checked = true;
            this.rb_File_NetMode.ForeColor = System.Drawing.Color.Black;
            this.rb_File_NetMode.Name = "rb_File_NetMode";
            this.rb_File_NetMode.TabStop = true;
            this.rb_File_NetMode.UseVisualStyleBackColor = true;
            // 
            // btn_Browse_LoaderMenuPath
            // 
            this.btn_Browse_LoaderMenuPath.AccessibleDescription = null;
            this.btn_Browse_LoaderMenuPath.AccessibleName = null;
            resources.ApplyResources(this.btn_Browse_LoaderMenuPath, "btn_Browse_LoaderMenuPath");
            this.btn_Browse_LoaderMenuPath.BackgroundImage = null;
            this.btn_Browse_LoaderMenuPath.ForeColor = System.Drawing.Color.Black;
            this.btn_Browse_LoaderMenuPath.Name = "btn_Browse_LoaderMenuPath";
            this.btn_Browse_LoaderMenuPath.UseVisualStyleBackColor = true;
            this.btn_Browse_LoaderMenuPath.Click += new System.EventHandler(this.btn_Browse_LoaderMenuPath_Click);
            // 
            // lbl_OutputPath_NetMode
            // 
            this.lbl_OutputPath_NetMode.AccessibleDescription = null;
            this.lbl_OutputPath_NetMode.AccessibleName = null;
            resources.ApplyResources(this.lbl_OutputPath_NetMode, "lbl_OutputPath_NetMode");
            this.lbl_OutputPath_NetMode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OutputPath_NetMode.ForeColor = System.Drawing.Color.Black;
            this.lbl_OutputPath_NetMode.Name = "lbl_OutputPath_NetMode";
            // 
            // lbl_OutFileName_NetMode
            // 
            this.lbl_OutFileName_NetMode.AccessibleDescription = null;
            this.lbl_OutFileName_NetMode.AccessibleName = null;
            resources.ApplyResources(this.lbl_OutFileName_NetMode, "lbl_OutFileName_NetMode");
            this.lbl_OutFileName_NetMode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OutFileName_NetMode.ForeColor = System.Drawing.Color.Black;
            this.lbl_OutFileName_NetMode.Name = "lbl_OutFileName_NetMode";
            // 
            // txt_LamilineOutputPath
            // 
            this.txt_LamilineOutputPath.AccessibleDescription = null;
            this.txt_LamilineOutputPath.AccessibleName = null;
            resources.ApplyResources(this.txt_LamilineOutputPath, "txt_LamilineOutputPath");
            this.txt_LamilineOutputPath.BackgroundImage = null;
            this.txt_LamilineOutputPath.ForeColor = System.Drawing.Color.Black;
            this.txt_LamilineOutputPath.Name = "txt_LamilineOutputPath";
            this.txt_LamilineOutputPath.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txt_LoaderMenuOutputPath
            // 
            this.txt_LoaderMenuOutputPath.AccessibleDescription = null;
            this.txt_LoaderMenuOutputPath.AccessibleName = null;
            resources.ApplyResources(this.txt_LoaderMenuOutputPath, "txt_LoaderMenuOutputPath");
            this.txt_LoaderMenuOutputPath.BackgroundImage = null;
            this.txt_LoaderMenuOutputPath.ForeColor = System.Drawing.Color.Black;
            this.txt_LoaderMenuOutputPath.Name = "txt_LoaderMenuOutputPath";
            this.txt_LoaderMenuOutputPath.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txt_LoaderFileName);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.btn_Browse_LoaderPath);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txt_LoaderOutputPath);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // txt_LoaderFileName
            // 
            this.txt_LoaderFileName.AcceptsReturn = true;
            this.txt_LoaderFileName.AccessibleDescription = null;
            this.txt_LoaderFileName.AccessibleName = null;
            resources.ApplyResources(this.txt_LoaderFileName, "txt_LoaderFileName");
            this.txt_LoaderFileName.BackgroundImage = null;
            this.txt_LoaderFileName.ForeColor = System.Drawing.Color.Black;
            this.txt_LoaderFileName.Name = "txt_LoaderFileName";
            this.txt_LoaderFileName.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AccessibleDescription = null;
            this.radioButton1.AccessibleName = null;
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.BackgroundImage = null;
            this.radioButton1.Checked = true;
            this.radioButton1.ForeColor = System.Drawing.Color.Black;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // btn_Browse_LoaderPath
            // 
            this.btn_Browse_LoaderPath.AccessibleDescription = null;
            this.btn_Browse_LoaderPath.AccessibleName = null;
            resources.ApplyResources(this.btn_Browse_LoaderPath, "btn_Browse_LoaderPath");
            this.btn_Browse_LoaderPath.BackgroundImage = null;
            this.btn_Browse_LoaderPath.ForeColor = System.Drawing.Color.Black;
            this.btn_Browse_LoaderPath.Name = "btn_Browse_LoaderPath";
            this.btn_Browse_LoaderPath.UseVisualStyleBackColor = true;
            this.btn_Browse_LoaderPath.Click += new System.EventHandler(this.btn_Browse_LoaderPath_Click);
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // txt_LoaderOutputPath
            // 
            this.txt_LoaderOutputPath.AccessibleDescription = null;
            this.txt_LoaderOutputPath.AccessibleName = null;
            resources.ApplyResources(this.txt_LoaderOutputPath, "txt_LoaderOutputPath");
            this.txt_LoaderOutputPath.BackgroundImage = null;
            this.txt_LoaderOutputPath.ForeColor = System.Drawing.Color.Black;
            this.txt_LoaderOutputPath.Name = "txt_LoaderOutputPath";
            this.txt_LoaderOutputPath.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // ParamCoCP
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gb_LoaderMenu);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParamCoCP";
            this.Shown += new System.EventHandler(this.ParamCoCP_Shown);
            this.gb_LoaderMenu.ResumeLayout(false);
            this.gb_LoaderMenu.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;

        private System.Windows.Forms.GroupBox gb_LoaderMenu;
        private System.Windows.Forms.RadioButton rb_File_NetMode;
        private System.Windows.Forms.Button btn_Browse_LoaderMenuPath;
        private System.Windows.Forms.Label lbl_OutputPath_NetMode;
        private System.Windows.Forms.Label lbl_OutFileName_NetMode;
        private System.Windows.Forms.TextBox txt_LamilineOutputPath;
        private System.Windows.Forms.TextBox txt_LoaderMenuOutputPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_RackDataFileName;
        private System.Windows.Forms.TextBox txt_LoaderCycleFileName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_LoaderFileName;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button btn_Browse_LoaderPath;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_LoaderOutputPath;
        private System.Windows.Forms.Button btn_Browse_LamilinePath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_NumLines;
        private System.Windows.Forms.TextBox txt_LineID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_ToLoaderDataFileName;
    }
}

namespace PELLATRA
{
    partial class LannedexConv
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LannedexConv));
            this.btn_Convert = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.txt_SourcePath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_SourceFile = new System.Windows.Forms.TextBox();
            this.btn_SourceFile = new System.Windows.Forms.Button();
            this.btn_SourcePath = new System.Windows.Forms.Button();
            this.rb_NewType = new System.Windows.Forms.RadioButton();
            this.rb_OldType = new System.Windows.Forms.RadioButton();
            this.btn_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Convert
            // 
            resources.ApplyResources(this.btn_Convert, "btn_Convert");
            this.btn_Convert.Name = "btn_Convert";
            this.btn_Convert.UseVisualStyleBackColor = true;
            this.btn_Convert.Click += new System.EventHandler(this.btn_Convert_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // txt_SourcePath
            // 
            resources.ApplyResources(this.txt_SourcePath, "txt_SourcePath");
            this.txt_SourcePath.Name = "txt_SourcePath";
            this.txt_SourcePath.Leave += new System.EventHandler(this.txt_SourcePath_Leave);
            this.txt_SourcePath.TextChanged += new System.EventHandler(this.txt_SourcePath_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txt_SourceFile
            // 
            resources.ApplyResources(this.txt_SourceFile, "txt_SourceFile");
            this.txt_SourceFile.Name = "txt_SourceFile";
            this.txt_SourceFile.Leave += new System.EventHandler(this.txt_SourceFile_Leave);
            // 
            // btn_SourceFile
            // 
            resources.ApplyResources(this.btn_SourceFile, "btn_SourceFile");
            this.btn_SourceFile.BackColor = System.Drawing.SystemColors.Window;
            this.btn_SourceFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SourceFile.Name = "btn_SourceFile";
            this.btn_SourceFile.UseVisualStyleBackColor = false;
            this.btn_SourceFile.Click += new System.EventHandler(this.btn_SourceFile_Click);
            // 
            // btn_SourcePath
            // 
            resources.ApplyResources(this.btn_SourcePath, "btn_SourcePath");
            this.btn_SourcePath.BackColor = System.Drawing.SystemColors.Window;
            this.btn_SourcePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SourcePath.Name = "btn_SourcePath";
            this.btn_SourcePath.UseVisualStyleBackColor = false;
            this.btn_SourcePath.Click += new System.EventHandler(this.buttons_Click);
            // 
            // rb_NewType
            // 
            resources.ApplyResources(this.rb_NewType, "rb_NewType");
            this.rb_NewType.Name = "rb_NewType";
            this.rb_NewType.TabStop = true;
            this.rb_NewType.UseVisualStyleBackColor = true;
            this.rb_NewType.CheckedChanged += new System.EventHandler(this.rb_NewType_CheckedChanged);
            // 
            // rb_OldType
            // 
            resources.ApplyResources(this.rb_OldType, "rb_OldType");
            this.rb_OldType.Name = "rb_OldType";
            this.rb_OldType.TabStop = true;
            this.rb_OldType.UseVisualStyleBackColor = true;
            this.rb_OldType.CheckedChanged += new System.EventHandler(this.rb_OldType_CheckedChanged);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.BackColor = System.Drawing.SystemColors.Window;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // LannedexConv
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.rb_OldType);
            this.Controls.Add(this.rb_NewType);
            this.Controls.Add(this.btn_SourceFile);
            this.Controls.Add(this.btn_SourcePath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_SourceFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_SourcePath);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_Convert);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LannedexConv";
            this.Shown += new System.EventHandler(this.LannedexConv_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Convert;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.TextBox txt_SourcePath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_SourceFile;
        private System.Windows.Forms.Button btn_SourcePath;
        private System.Windows.Forms.Button btn_SourceFile;
        private System.Windows.Forms.RadioButton rb_NewType;
        private System.Windows.Forms.RadioButton rb_OldType;
        private System.Windows.Forms.Button btn_ok;
    }
}

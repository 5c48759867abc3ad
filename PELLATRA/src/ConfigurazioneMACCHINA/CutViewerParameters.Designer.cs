namespace ConfigurazioneMACCHINA
{
    partial class CutViewerParameters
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutViewerParameters));
            this.lb_DatPath = new System.Windows.Forms.Label();
            this.txt_DatPath = new System.Windows.Forms.TextBox();
            this.lbl_OptPath = new System.Windows.Forms.Label();
            this.txt_OptPath = new System.Windows.Forms.TextBox();
            this.rb_CutViewerTxAfterCut = new System.Windows.Forms.RadioButton();
            this.rb_CutViewerTxAfterUnload = new System.Windows.Forms.RadioButton();
            this.rb_CutViewerDisabled = new System.Windows.Forms.RadioButton();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.rb_CutViewerTxAfterBreak = new System.Windows.Forms.RadioButton();
            this.lb_SyncFileName = new System.Windows.Forms.Label();
            this.txt_SyncFileName = new System.Windows.Forms.TextBox();
            this.lbl_StatoDatPath = new System.Windows.Forms.Label();
            this.txt_StatoDatPath = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lb_DatPath
            // 
            resources.ApplyResources(this.lb_DatPath, "lb_DatPath");
            this.lb_DatPath.ForeColor = System.Drawing.Color.Black;
            this.lb_DatPath.Name = "lb_DatPath";
            // 
            // txt_DatPath
            // 
            this.txt_DatPath.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_DatPath, "txt_DatPath");
            this.txt_DatPath.Name = "txt_DatPath";
            this.txt_DatPath.Leave += new System.EventHandler(this.txt_DatPath_Leave);
            // 
            // lbl_OptPath
            // 
            resources.ApplyResources(this.lbl_OptPath, "lbl_OptPath");
            this.lbl_OptPath.ForeColor = System.Drawing.Color.Black;
            this.lbl_OptPath.Name = "lbl_OptPath";
            // 
            // txt_OptPath
            // 
            this.txt_OptPath.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_OptPath, "txt_OptPath");
            this.txt_OptPath.Name = "txt_OptPath";
            this.txt_OptPath.Leave += new System.EventHandler(this.txt_OptPath_Leave);
            // 
            // rb_CutViewerTxAfterCut
            // 
            resources.ApplyResources(this.rb_CutViewerTxAfterCut, "rb_CutViewerTxAfterCut");
            this.rb_CutViewerTxAfterCut.ForeColor = System.Drawing.Color.Black;
            this.rb_CutViewerTxAfterCut.Name = "rb_CutViewerTxAfterCut";
            this.rb_CutViewerTxAfterCut.UseVisualStyleBackColor = true;
            this.rb_CutViewerTxAfterCut.CheckedChanged += new System.EventHandler(this.On_CheckedChanged);
            // 
            // rb_CutViewerTxAfterUnload
            // 
            resources.ApplyResources(this.rb_CutViewerTxAfterUnload, "rb_CutViewerTxAfterUnload");
            this.rb_CutViewerTxAfterUnload.ForeColor = System.Drawing.Color.Black;
            this.rb_CutViewerTxAfterUnload.Name = "rb_CutViewerTxAfterUnload";
            this.rb_CutViewerTxAfterUnload.UseVisualStyleBackColor = true;
            this.rb_CutViewerTxAfterUnload.CheckedChanged += new System.EventHandler(this.On_CheckedChanged);
            // 
            // rb_CutViewerDisabled
            // 
            resources.ApplyResources(this.rb_CutViewerDisabled, "rb_CutViewerDisabled");
            this.rb_CutViewerDisabled.Checked = true;
            this.rb_CutViewerDisabled.ForeColor = System.Drawing.Color.Black;
            this.rb_CutViewerDisabled.Name = "rb_CutViewerDisabled";
            this.rb_CutViewerDisabled.TabStop = true;
            this.rb_CutViewerDisabled.UseVisualStyleBackColor = true;
            this.rb_CutViewerDisabled.CheckedChanged += new System.EventHandler(this.On_CheckedChanged);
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
            // rb_CutViewerTxAfterBreak
            // 
            resources.ApplyResources(this.rb_CutViewerTxAfterBreak, "rb_CutViewerTxAfterBreak");
            this.rb_CutViewerTxAfterBreak.ForeColor = System.Drawing.Color.Black;
            this.rb_CutViewerTxAfterBreak.Name = "rb_CutViewerTxAfterBreak";
            this.rb_CutViewerTxAfterBreak.UseVisualStyleBackColor = true;
            this.rb_CutViewerTxAfterBreak.CheckedChanged += new System.EventHandler(this.On_CheckedChanged);
            // 
            // lb_SyncFileName
            // 
            resources.ApplyResources(this.lb_SyncFileName, "lb_SyncFileName");
            this.lb_SyncFileName.ForeColor = System.Drawing.Color.Black;
            this.lb_SyncFileName.Name = "lb_SyncFileName";
            // 
            // txt_SyncFileName
            // 
            this.txt_SyncFileName.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_SyncFileName, "txt_SyncFileName");
            this.txt_SyncFileName.Name = "txt_SyncFileName";
            this.txt_SyncFileName.Leave += new System.EventHandler(this.txt_SyncFileName_Leave);
            // 
            // lbl_StatoDatPath
            // 
            resources.ApplyResources(this.lbl_StatoDatPath, "lbl_StatoDatPath");
            this.lbl_StatoDatPath.ForeColor = System.Drawing.Color.Black;
            this.lbl_StatoDatPath.Name = "lbl_StatoDatPath";
            // 
            // txt_StatoDatPath
            // 
            this.txt_StatoDatPath.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_StatoDatPath, "txt_StatoDatPath");
            this.txt_StatoDatPath.Name = "txt_StatoDatPath";
            this.txt_StatoDatPath.TextChanged += new System.EventHandler(this.txt_StatoDatPath_TextChanged);
            // 
            // CutViewerParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.lbl_StatoDatPath);
            this.Controls.Add(this.txt_StatoDatPath);
            this.Controls.Add(this.txt_SyncFileName);
            this.Controls.Add(this.lb_SyncFileName);
            this.Controls.Add(this.rb_CutViewerTxAfterBreak);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lb_DatPath);
            this.Controls.Add(this.txt_DatPath);
            this.Controls.Add(this.lbl_OptPath);
            this.Controls.Add(this.txt_OptPath);
            this.Controls.Add(this.rb_CutViewerTxAfterCut);
            this.Controls.Add(this.rb_CutViewerTxAfterUnload);
            this.Controls.Add(this.rb_CutViewerDisabled);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutViewerParameters";
            this.Shown += new System.EventHandler(this.CutViewerParameters_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CutViewerParameters_KeyDown);
            this.Load += new System.EventHandler(this.CutViewerParameters_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lb_DatPath;
        private System.Windows.Forms.TextBox txt_DatPath;
        private System.Windows.Forms.Label lbl_OptPath;
        private System.Windows.Forms.TextBox txt_OptPath;
        private System.Windows.Forms.RadioButton rb_CutViewerTxAfterCut;
        private System.Windows.Forms.RadioButton rb_CutViewerTxAfterUnload;
        private System.Windows.Forms.RadioButton rb_CutViewerDisabled;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.RadioButton rb_CutViewerTxAfterBreak;
        private System.Windows.Forms.Label lb_SyncFileName;
        private System.Windows.Forms.TextBox txt_SyncFileName;
        private System.Windows.Forms.Label lbl_StatoDatPath;
        private System.Windows.Forms.TextBox txt_StatoDatPath;
    }
}

namespace PELLATRA
{
    partial class CutDiagramManipulation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Private Method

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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutDiagramManipulation));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ck_R_CuttingDiagramManipulation = new System.Windows.Forms.CheckBox();
            this.ck_W_CuttingDiagramManipulation = new System.Windows.Forms.CheckBox();
            this.ck_Y_CuttingDiagramManipulation = new System.Windows.Forms.CheckBox();
            this.ck_Q_CuttingDiagramManipulation = new System.Windows.Forms.CheckBox();
            this.ck_Z_CuttingDiagramManipulation = new System.Windows.Forms.CheckBox();
            this.ck_X_CuttingDiagramManipulation = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.ck_R_CuttingDiagramManipulation);
            this.groupBox1.Controls.Add(this.ck_W_CuttingDiagramManipulation);
            this.groupBox1.Controls.Add(this.ck_Y_CuttingDiagramManipulation);
            this.groupBox1.Controls.Add(this.ck_Q_CuttingDiagramManipulation);
            this.groupBox1.Controls.Add(this.ck_Z_CuttingDiagramManipulation);
            this.groupBox1.Controls.Add(this.ck_X_CuttingDiagramManipulation);
            this.groupBox1.ForeColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ck_R_CuttingDiagramManipulation
            // 
            resources.ApplyResources(this.ck_R_CuttingDiagramManipulation, "ck_R_CuttingDiagramManipulation");
            this.ck_R_CuttingDiagramManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_R_CuttingDiagramManipulation.Name = "ck_R_CuttingDiagramManipulation";
            this.ck_R_CuttingDiagramManipulation.UseVisualStyleBackColor = true;
            this.ck_R_CuttingDiagramManipulation.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            // 
            // ck_W_CuttingDiagramManipulation
            // 
            resources.ApplyResources(this.ck_W_CuttingDiagramManipulation, "ck_W_CuttingDiagramManipulation");
            this.ck_W_CuttingDiagramManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_W_CuttingDiagramManipulation.Name = "ck_W_CuttingDiagramManipulation";
            this.ck_W_CuttingDiagramManipulation.UseVisualStyleBackColor = true;
            this.ck_W_CuttingDiagramManipulation.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            // 
            // ck_Y_CuttingDiagramManipulation
            // 
            resources.ApplyResources(this.ck_Y_CuttingDiagramManipulation, "ck_Y_CuttingDiagramManipulation");
            this.ck_Y_CuttingDiagramManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_Y_CuttingDiagramManipulation.Name = "ck_Y_CuttingDiagramManipulation";
            this.ck_Y_CuttingDiagramManipulation.UseVisualStyleBackColor = true;
            this.ck_Y_CuttingDiagramManipulation.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            // 
            // ck_Q_CuttingDiagramManipulation
            // 
            resources.ApplyResources(this.ck_Q_CuttingDiagramManipulation, "ck_Q_CuttingDiagramManipulation");
            this.ck_Q_CuttingDiagramManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_Q_CuttingDiagramManipulation.Name = "ck_Q_CuttingDiagramManipulation";
            this.ck_Q_CuttingDiagramManipulation.UseVisualStyleBackColor = true;
            this.ck_Q_CuttingDiagramManipulation.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            // 
            // ck_Z_CuttingDiagramManipulation
            // 
            resources.ApplyResources(this.ck_Z_CuttingDiagramManipulation, "ck_Z_CuttingDiagramManipulation");
            this.ck_Z_CuttingDiagramManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_Z_CuttingDiagramManipulation.Name = "ck_Z_CuttingDiagramManipulation";
            this.ck_Z_CuttingDiagramManipulation.UseVisualStyleBackColor = true;
            this.ck_Z_CuttingDiagramManipulation.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            // 
            // ck_X_CuttingDiagramManipulation
            // 
            resources.ApplyResources(this.ck_X_CuttingDiagramManipulation, "ck_X_CuttingDiagramManipulation");
            this.ck_X_CuttingDiagramManipulation.ForeColor = System.Drawing.Color.Black;
            this.ck_X_CuttingDiagramManipulation.Name = "ck_X_CuttingDiagramManipulation";
            this.ck_X_CuttingDiagramManipulation.UseVisualStyleBackColor = true;
            this.ck_X_CuttingDiagramManipulation.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.ForeColor = System.Drawing.Color.White;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // CutDiagramManipulation
            // 
            this.AcceptButton = this.btn_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutDiagramManipulation";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.CutDiagramManipulation_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ck_W_CuttingDiagramManipulation;
        private System.Windows.Forms.CheckBox ck_Y_CuttingDiagramManipulation;
        private System.Windows.Forms.CheckBox ck_Z_CuttingDiagramManipulation;
        private System.Windows.Forms.CheckBox ck_X_CuttingDiagramManipulation;
        private System.Windows.Forms.CheckBox ck_R_CuttingDiagramManipulation;
        private System.Windows.Forms.CheckBox ck_Q_CuttingDiagramManipulation;
    }
}

namespace PELLATRA
{
    partial class ConfiguraRampa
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfiguraRampa));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_LargGrad = new System.Windows.Forms.TextBox();
            this.txt_AltGrad = new System.Windows.Forms.TextBox();
            this.txt_MaxDurata = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::PELLATRA.Properties.Resources.ConfigRampa;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_LargGrad);
            this.panel1.Controls.Add(this.txt_AltGrad);
            this.panel1.Controls.Add(this.txt_MaxDurata);
            this.panel1.Name = "panel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txt_LargGrad
            // 
            resources.ApplyResources(this.txt_LargGrad, "txt_LargGrad");
            this.txt_LargGrad.Name = "txt_LargGrad";
            this.txt_LargGrad.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // txt_AltGrad
            // 
            resources.ApplyResources(this.txt_AltGrad, "txt_AltGrad");
            this.txt_AltGrad.Name = "txt_AltGrad";
            this.txt_AltGrad.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // txt_MaxDurata
            // 
            resources.ApplyResources(this.txt_MaxDurata, "txt_MaxDurata");
            this.txt_MaxDurata.Name = "txt_MaxDurata";
            this.txt_MaxDurata.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // ConfiguraRampa
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfiguraRampa";
            this.Shown += new System.EventHandler(this.ConfiguraRampa_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.TextBox txt_LargGrad;
        private System.Windows.Forms.TextBox txt_AltGrad;
        private System.Windows.Forms.TextBox txt_MaxDurata;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}

namespace PELLATRA
{
    partial class FormEncoder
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEncoder));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.lbl_Encoder1 = new System.Windows.Forms.Label();
            this.lbl_Encoder2 = new System.Windows.Forms.Label();
            this.lbl_Value1 = new System.Windows.Forms.Label();
            this.lbl_Value2 = new System.Windows.Forms.Label();
            this.tRefreshEncoder = new System.Windows.Forms.Timer(this.components);
            this.tWaitInitParams = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // lbl_Encoder1
            // 
            resources.ApplyResources(this.lbl_Encoder1, "lbl_Encoder1");
            this.lbl_Encoder1.Name = "lbl_Encoder1";
            // 
            // lbl_Encoder2
            // 
            resources.ApplyResources(this.lbl_Encoder2, "lbl_Encoder2");
            this.lbl_Encoder2.Name = "lbl_Encoder2";
            // 
            // lbl_Value1
            // 
            resources.ApplyResources(this.lbl_Value1, "lbl_Value1");
            this.lbl_Value1.Name = "lbl_Value1";
            // 
            // lbl_Value2
            // 
            resources.ApplyResources(this.lbl_Value2, "lbl_Value2");
            this.lbl_Value2.Name = "lbl_Value2";
            // 
            // tRefreshEncoder
            // 
            this.tRefreshEncoder.Enabled = true;
            this.tRefreshEncoder.Interval = 50;
            this.tRefreshEncoder.Tick += new System.EventHandler(this.tRefreshEncoder_Tick);
            // 
            // tWaitInitParams
            // 
            this.tWaitInitParams.Enabled = true;
            this.tWaitInitParams.Interval = 50;
            this.tWaitInitParams.Tick += new System.EventHandler(this.tWaitInitParams_Tick);
            // 
            // FormEncoder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.lbl_Value2);
            this.Controls.Add(this.lbl_Value1);
            this.Controls.Add(this.lbl_Encoder2);
            this.Controls.Add(this.lbl_Encoder1);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEncoder";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEncoder_FormClosing);
            this.Load += new System.EventHandler(this.FormEncoder_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label lbl_Encoder1;
        private System.Windows.Forms.Label lbl_Encoder2;
        private System.Windows.Forms.Label lbl_Value1;
        private System.Windows.Forms.Label lbl_Value2;
        private System.Windows.Forms.Timer tRefreshEncoder;
        private System.Windows.Forms.Timer tWaitInitParams;
    }
}

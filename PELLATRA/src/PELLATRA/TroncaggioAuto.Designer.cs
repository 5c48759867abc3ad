namespace PELLATRA
{
    partial class TroncaggioAuto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TroncaggioAuto));
            this.btn_Exit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_OutputSet = new System.Windows.Forms.Button();
            this.btn_DataTx = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Exit
            // 
            this.btn_Exit.AccessibleDescription = null;
            this.btn_Exit.AccessibleName = null;
            resources.ApplyResources(this.btn_Exit, "btn_Exit");
            this.btn_Exit.BackgroundImage = null;
            this.btn_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Exit.Font = null;
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // btn_OutputSet
            // 
            this.btn_OutputSet.AccessibleDescription = null;
            this.btn_OutputSet.AccessibleName = null;
            resources.ApplyResources(this.btn_OutputSet, "btn_OutputSet");
            this.btn_OutputSet.BackgroundImage = global::PELLATRA.Properties.Resources.Arrow_Up;
            this.btn_OutputSet.Font = null;
            this.btn_OutputSet.Name = "btn_OutputSet";
            this.btn_OutputSet.UseVisualStyleBackColor = true;
            this.btn_OutputSet.Click += new System.EventHandler(this.btn_OutputSet_Click);
            // 
            // btn_DataTx
            // 
            this.btn_DataTx.AccessibleDescription = null;
            this.btn_DataTx.AccessibleName = null;
            resources.ApplyResources(this.btn_DataTx, "btn_DataTx");
            this.btn_DataTx.BackgroundImage = global::PELLATRA.Properties.Resources.Network_Folder;
            this.btn_DataTx.Font = null;
            this.btn_DataTx.Name = "btn_DataTx";
            this.btn_DataTx.UseVisualStyleBackColor = true;
            this.btn_DataTx.Click += new System.EventHandler(this.btn_DataTx_Click);
            // 
            // TroncaggioAuto
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btn_Exit;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.btn_OutputSet);
            this.Controls.Add(this.btn_DataTx);
            this.Font = null;
            this.Icon = null;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TroncaggioAuto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TroncaggioAuto_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_DataTx;
        private System.Windows.Forms.Button btn_OutputSet;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}

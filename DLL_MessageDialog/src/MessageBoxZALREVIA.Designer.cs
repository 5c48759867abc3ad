namespace DLL_MessageDialog
{
    partial class MessageBoxZALREVIA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxZALREVIA));
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnNo = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pb_IcoText = new System.Windows.Forms.PictureBox();
            this.p_bottoni = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            this.pb_Top = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxZALREVIA1 = new DLL_MessageDialog.TextBoxZALREVIA();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IcoText)).BeginInit();
            this.p_bottoni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Top)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // btnNo
            // 
            resources.ApplyResources(this.btnNo, "btnNo");
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Name = "btnNo";
            this.btnNo.Tag = "NO";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pb_IcoText, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.p_bottoni, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxZALREVIA1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pb_Top, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pb_IcoText
            // 
            resources.ApplyResources(this.pb_IcoText, "pb_IcoText");
            this.pb_IcoText.Name = "pb_IcoText";
            this.pb_IcoText.TabStop = false;
            // 
            // p_bottoni
            // 
            this.p_bottoni.Controls.Add(this.btnOk);
            this.p_bottoni.Controls.Add(this.btnYes);
            this.p_bottoni.Controls.Add(this.btnCancel);
            this.p_bottoni.Controls.Add(this.btnNo);
            resources.ApplyResources(this.p_bottoni, "p_bottoni");
            this.p_bottoni.Name = "p_bottoni";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Tag = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnYes
            // 
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Name = "btnYes";
            this.btnYes.Tag = "YES";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // pb_Top
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pb_Top, 2);
            resources.ApplyResources(this.pb_Top, "pb_Top");
            this.pb_Top.Image = global::DLL_MessageDialog.Properties.Resources.INFORMATION;
            this.pb_Top.Name = "pb_Top";
            this.pb_Top.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textBoxZALREVIA1
            // 
            this.textBoxZALREVIA1.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxZALREVIA1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBoxZALREVIA1, "textBoxZALREVIA1");
            this.textBoxZALREVIA1.Name = "textBoxZALREVIA1";
            this.textBoxZALREVIA1.ReadOnly = true;
            // 
            // MessageBoxZALREVIA
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MessageBoxZALREVIA";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageBoxZALREVIA_KeyDown);
            this.Load += new System.EventHandler(this.MessageBoxZALREVIA_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_IcoText)).EndInit();
            this.p_bottoni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Top)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pb_Top;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pb_IcoText;
        private System.Windows.Forms.Panel p_bottoni;
        private TextBoxZALREVIA textBoxZALREVIA1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnYes;
    }
}

/*
 * Modal dialog that shows a parameter's name and current value and returns the edited text in
 * new_val. Callers read new_val only after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace parametri_azionamento
{
    public class ModificaParametro : Form
    {
        private Button btn_annulla;
        private Button btn_ok;
        private TextBox txt_mod;
        private Label label1;
        /// <summary>
        /// Stays empty unless Ok is clicked; Cancel leaves it unchanged.
        /// </summary>
        public string new_val = "";
        private System.ComponentModel.IContainer components = null;
 
        public ModificaParametro(ModificaParametroRisposta response)
        {
            InitializeComponent();
            this.label1.Text = "New value for parameter " + response.n_param + ":";
            this.txt_mod.Text = response.valore;
        }
        /// <summary>
        /// ShowDialog returns only after this handler has copied the text, because btn_ok's OK
        /// result closes the dialog once the click is handled.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            new_val = txt_mod.Text;
                    }

        private void Form_ModificaParametro_Shown(object sender, EventArgs e)
        {
            // Selecting all the text lets typing replace the current value outright.
            txt_mod.SelectAll();
            txt_mod.Focus();
        }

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
            this.btn_annulla = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_mod = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_annulla
            // 
            this.btn_annulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_annulla.Location = new System.Drawing.Point(259, 120);
            this.btn_annulla.Margin = new System.Windows.Forms.Padding(2);
            this.btn_annulla.Name = "btn_annulla";
            this.btn_annulla.Size = new System.Drawing.Size(75, 23);
            this.btn_annulla.TabIndex = 0;
            this.btn_annulla.Text = "Cancel";
            this.btn_annulla.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(171, 120);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(2);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 1;
            this.btn_ok.Text = "Ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // txt_mod
            // 
            this.txt_mod.Location = new System.Drawing.Point(9, 46);
            this.txt_mod.Margin = new System.Windows.Forms.Padding(2);
            this.txt_mod.Name = "txt_mod";
            this.txt_mod.Size = new System.Drawing.Size(328, 20);
            this.txt_mod.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 3;
            // 
            // ModificaParametro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_annulla;
            this.ClientSize = new System.Drawing.Size(345, 154);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_mod);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_annulla);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ModificaParametro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parameter modification";
            this.Shown += new System.EventHandler(this.Form_ModificaParametro_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

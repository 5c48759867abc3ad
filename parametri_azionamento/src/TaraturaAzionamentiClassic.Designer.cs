namespace parametri_azionamento
{
    partial class TaraturaAzionamentiClassic
    {
        private System.Windows.Forms.Label lbl_Messaggio;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_VelTeo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_Velimp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Ref;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Velmm;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtOffset;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_Gain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Inv;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Fase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_cancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaraturaAzionamentiClassic));
            this.lbl_Messaggio = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_VelTeo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_Velimp = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Ref = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Velmm = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtOffset = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_Gain = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Inv = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Fase = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Messaggio
            // 
            resources.ApplyResources(this.lbl_Messaggio, "lbl_Messaggio");
            this.lbl_Messaggio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), 0);
            this.lbl_Messaggio.Name = "lbl_Messaggio";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Name = "label10";
            // 
            // txt_VelTeo
            // 
            resources.ApplyResources(this.txt_VelTeo, "txt_VelTeo");
            this.txt_VelTeo.Name = "txt_VelTeo";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txt_Velimp
            // 
            resources.ApplyResources(this.txt_Velimp, "txt_Velimp");
            this.txt_Velimp.Name = "txt_Velimp";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_Ref
            // 
            resources.ApplyResources(this.txt_Ref, "txt_Ref");
            this.txt_Ref.Name = "txt_Ref";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_Velmm
            // 
            resources.ApplyResources(this.txt_Velmm, "txt_Velmm");
            this.txt_Velmm.Name = "txt_Velmm";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtOffset
            // 
            resources.ApplyResources(this.txtOffset, "txtOffset");
            this.txtOffset.Name = "txtOffset";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txt_Gain
            // 
            resources.ApplyResources(this.txt_Gain, "txt_Gain");
            this.txt_Gain.Name = "txt_Gain";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_Inv
            // 
            resources.ApplyResources(this.txt_Inv, "txt_Inv");
            this.txt_Inv.Name = "txt_Inv";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txt_Fase
            // 
            resources.ApplyResources(this.txt_Fase, "txt_Fase");
            this.txt_Fase.Name = "txt_Fase";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // TaraturaAzionamentiClassic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Messaggio);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_VelTeo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_Velimp);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_Ref);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_Velmm);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtOffset);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_Gain);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_Inv);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_Fase);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaraturaAzionamentiClassic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TaraturaAzionamentiClassic_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TaraturaAzionamentiClassic_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}

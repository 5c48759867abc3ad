namespace DLL_MessageDialog
{
    partial class OpenOPTDialog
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenOPTDialog));
            this.dgv_OPTlist = new System.Windows.Forms.DataGridView();
            this.OTTIMIZZAZIONI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p_Preview = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_Open = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_ErroreOpt = new System.Windows.Forms.Label();
            this.lbl_Width = new System.Windows.Forms.Label();
            this.lbl_Length = new System.Windows.Forms.Label();
            this.lbl_Plates = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Forward = new System.Windows.Forms.Button();
            this.btn_Backward = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OPTlist)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_OPTlist
            // 
            this.dgv_OPTlist.AllowUserToAddRows = false;
            this.dgv_OPTlist.AllowUserToDeleteRows = false;
            this.dgv_OPTlist.AllowUserToResizeColumns = false;
            this.dgv_OPTlist.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_OPTlist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_OPTlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_OPTlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OTTIMIZZAZIONI});
            resources.ApplyResources(this.dgv_OPTlist, "dgv_OPTlist");
            this.dgv_OPTlist.Name = "dgv_OPTlist";
            this.dgv_OPTlist.RowHeadersVisible = false;
            this.dgv_OPTlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_OPTlist.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_OPTlist_CellEnter);
            this.dgv_OPTlist.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgv_OPTlist_MouseDoubleClick);
            // 
            // OTTIMIZZAZIONI
            // 
            this.OTTIMIZZAZIONI.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.OTTIMIZZAZIONI, "OTTIMIZZAZIONI");
            this.OTTIMIZZAZIONI.Name = "OTTIMIZZAZIONI";
            this.OTTIMIZZAZIONI.ReadOnly = true;
            this.OTTIMIZZAZIONI.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // p_Preview
            // 
            this.p_Preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.p_Preview, "p_Preview");
            this.p_Preview.Name = "p_Preview";
            this.p_Preview.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Preview_Paint);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_Open
            // 
            this.btn_Open.DialogResult = System.Windows.Forms.DialogResult.Yes;
            resources.ApplyResources(this.btn_Open, "btn_Open");
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.UseVisualStyleBackColor = true;
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_ErroreOpt);
            this.groupBox1.Controls.Add(this.lbl_Width);
            this.groupBox1.Controls.Add(this.lbl_Length);
            this.groupBox1.Controls.Add(this.lbl_Plates);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_Forward);
            this.groupBox1.Controls.Add(this.btn_Backward);
            this.groupBox1.Controls.Add(this.p_Preview);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lbl_ErroreOpt
            // 
            resources.ApplyResources(this.lbl_ErroreOpt, "lbl_ErroreOpt");
            this.lbl_ErroreOpt.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ErroreOpt.ForeColor = System.Drawing.Color.Red;
            this.lbl_ErroreOpt.Name = "lbl_ErroreOpt";
            // 
            // lbl_Width
            // 
            resources.ApplyResources(this.lbl_Width, "lbl_Width");
            this.lbl_Width.Name = "lbl_Width";
            // 
            // lbl_Length
            // 
            resources.ApplyResources(this.lbl_Length, "lbl_Length");
            this.lbl_Length.Name = "lbl_Length";
            // 
            // lbl_Plates
            // 
            resources.ApplyResources(this.lbl_Plates, "lbl_Plates");
            this.lbl_Plates.Name = "lbl_Plates";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_Forward
            // 
            this.btn_Forward.BackgroundImage = global::DLL_MessageDialog.Properties.Resources.MoveForward;
            resources.ApplyResources(this.btn_Forward, "btn_Forward");
            this.btn_Forward.Name = "btn_Forward";
            this.btn_Forward.UseVisualStyleBackColor = true;
            this.btn_Forward.Click += new System.EventHandler(this.btn_Forward_Click);
            // 
            // btn_Backward
            // 
            this.btn_Backward.BackgroundImage = global::DLL_MessageDialog.Properties.Resources.MoveBackward;
            resources.ApplyResources(this.btn_Backward, "btn_Backward");
            this.btn_Backward.Name = "btn_Backward";
            this.btn_Backward.UseVisualStyleBackColor = true;
            this.btn_Backward.Click += new System.EventHandler(this.btn_Backward_Click);
            // 
            // btn_Del
            // 
            resources.ApplyResources(this.btn_Del, "btn_Del");
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // OpenOPTDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_Del);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgv_OPTlist);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_Open);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenOPTDialog";
            this.Shown += new System.EventHandler(this.OpenOPTDialog_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenOPTDialog_KeyDown);
            this.Load += new System.EventHandler(this.OpenOPTDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OPTlist)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace parametri_azionamento
{
    partial class ClassicCheckDifferences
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Dgv_Parameters = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valDrive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Cancel = new System.Windows.Forms.ToolStripButton();
            this.btn_Proceed = new System.Windows.Forms.ToolStripButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Parameters)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Dgv_Parameters
            // 
            this.Dgv_Parameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_Parameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Dgv_Parameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv_Parameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.parametro,
            this.valFile,
            this.valDrive});
            this.Dgv_Parameters.Location = new System.Drawing.Point(11, 73);
            this.Dgv_Parameters.Margin = new System.Windows.Forms.Padding(2);
            this.Dgv_Parameters.Name = "Dgv_Parameters";
            this.Dgv_Parameters.AllowUserToAddRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_Parameters.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Dgv_Parameters.RowTemplate.Height = 24;
            this.Dgv_Parameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_Parameters.Size = new System.Drawing.Size(493, 342);
            this.Dgv_Parameters.TabIndex = 15;
            // 
            // id
            // 
            this.id.FillWeight = 43.29666F;
            this.id.HeaderText = "ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            // 
            // parametro
            // 
            this.parametro.FillWeight = 179.846F;
            this.parametro.HeaderText = "Parametro";
            this.parametro.Name = "parametro";
            this.parametro.ReadOnly = true;
            // 
            // valFile
            // 
            this.valFile.FillWeight = 50F;
            this.valFile.HeaderText = "File";
            this.valFile.Name = "valFile";
            this.valFile.ReadOnly = true;
            // 
            // valDrive
            // 
            this.valDrive.FillWeight = 50F;
            this.valDrive.HeaderText = "Drive";
            this.valDrive.Name = "valDrive";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Cancel,
            this.btn_Proceed});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(518, 71);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Cancel.Enabled = false;
            this.btn_Cancel.Image = global::parametri_azionamento.Properties.Resources.Shiel_red;
            this.btn_Cancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(68, 68);
            this.btn_Cancel.Text = "toolStripButton1";
            this.btn_Cancel.ToolTipText = "Cancel Modification";
            this.btn_Cancel.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_Proceed
            // 
            this.btn_Proceed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Proceed.Enabled = false;
            this.btn_Proceed.Image = global::parametri_azionamento.Properties.Resources.Sheild_green;
            this.btn_Proceed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Proceed.Name = "btn_Proceed";
            this.btn_Proceed.Size = new System.Drawing.Size(68, 68);
            this.btn_Proceed.Text = "toolStripButton2";
            this.btn_Proceed.ToolTipText = "Proceed With ";
            this.btn_Proceed.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 420);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(492, 20);
            this.progressBar.TabIndex = 17;
            // 
            // ClassicCheckDifferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 452);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.Dgv_Parameters);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClassicCheckDifferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Difference Check";
            this.Load += new System.EventHandler(this.ClassicCheckDifferences_Load);
            this.Shown += new System.EventHandler(this.ClassicCheckDifferences_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ClassicCheckDifferences_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Parameters)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView Dgv_Parameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn parametro;
        private System.Windows.Forms.DataGridViewTextBoxColumn valFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn valDrive;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_Cancel;
        private System.Windows.Forms.ToolStripButton btn_Proceed;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}

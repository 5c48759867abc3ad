namespace PELLATRA
{
    partial class Statistic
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Statistic));
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_Cut = new System.Windows.Forms.GroupBox();
            this.lbl_CutTot = new System.Windows.Forms.Label();
            this.lbl_CutPar = new System.Windows.Forms.Label();
            this.btn_ResetCut = new System.Windows.Forms.Button();
            this.txt_CutTot = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_CutPar = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gb_Time = new System.Windows.Forms.GroupBox();
            this.lbl_TimeTot = new System.Windows.Forms.Label();
            this.lbl_TimePar = new System.Windows.Forms.Label();
            this.btn_ResetTime = new System.Windows.Forms.Button();
            this.txt_TimeTot = new System.Windows.Forms.TextBox();
            this.txt_TimePar = new System.Windows.Forms.TextBox();
            this.lbl_TempoTot = new System.Windows.Forms.Label();
            this.lbl_TempoPar = new System.Windows.Forms.Label();
            this.dgvStatistiche = new System.Windows.Forms.DataGridView();
            this.VARIABILE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PARZIALE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TOTALE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_GrindTot = new System.Windows.Forms.Label();
            this.lbl_GrindPar = new System.Windows.Forms.Label();
            this.btn_ResetGrind = new System.Windows.Forms.Button();
            this.txt_GrindTot = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_GrindPar = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_ResetStatistics = new System.Windows.Forms.Button();
            this.btn_TotResetStatistics = new System.Windows.Forms.Button();
            this.gb_Cut.SuspendLayout();
            this.gb_Time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatistiche)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // gb_Cut
            // 
            this.gb_Cut.Controls.Add(this.lbl_CutTot);
            this.gb_Cut.Controls.Add(this.lbl_CutPar);
            this.gb_Cut.Controls.Add(this.btn_ResetCut);
            this.gb_Cut.Controls.Add(this.txt_CutTot);
            this.gb_Cut.Controls.Add(this.label5);
            this.gb_Cut.Controls.Add(this.txt_CutPar);
            this.gb_Cut.Controls.Add(this.label6);
            resources.ApplyResources(this.gb_Cut, "gb_Cut");
            this.gb_Cut.Name = "gb_Cut";
            this.gb_Cut.TabStop = false;
            // 
            // lbl_CutTot
            // 
            resources.ApplyResources(this.lbl_CutTot, "lbl_CutTot");
            this.lbl_CutTot.Name = "lbl_CutTot";
            // 
            // lbl_CutPar
            // 
            resources.ApplyResources(this.lbl_CutPar, "lbl_CutPar");
            this.lbl_CutPar.Name = "lbl_CutPar";
            // 
            // btn_ResetCut
            // 
            resources.ApplyResources(this.btn_ResetCut, "btn_ResetCut");
            this.btn_ResetCut.Name = "btn_ResetCut";
            this.btn_ResetCut.UseVisualStyleBackColor = true;
            this.btn_ResetCut.Click += new System.EventHandler(this.btn_ResetCut_Click);
            this.btn_ResetCut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_CutTot
            // 
            this.txt_CutTot.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txt_CutTot, "txt_CutTot");
            this.txt_CutTot.Name = "txt_CutTot";
            this.txt_CutTot.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_CutPar
            // 
            this.txt_CutPar.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txt_CutPar, "txt_CutPar");
            this.txt_CutPar.Name = "txt_CutPar";
            this.txt_CutPar.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // gb_Time
            // 
            this.gb_Time.Controls.Add(this.lbl_TimeTot);
            this.gb_Time.Controls.Add(this.lbl_TimePar);
            this.gb_Time.Controls.Add(this.btn_ResetTime);
            this.gb_Time.Controls.Add(this.txt_TimeTot);
            this.gb_Time.Controls.Add(this.txt_TimePar);
            this.gb_Time.Controls.Add(this.lbl_TempoTot);
            this.gb_Time.Controls.Add(this.lbl_TempoPar);
            resources.ApplyResources(this.gb_Time, "gb_Time");
            this.gb_Time.Name = "gb_Time";
            this.gb_Time.TabStop = false;
            // 
            // lbl_TimeTot
            // 
            resources.ApplyResources(this.lbl_TimeTot, "lbl_TimeTot");
            this.lbl_TimeTot.Name = "lbl_TimeTot";
            // 
            // lbl_TimePar
            // 
            resources.ApplyResources(this.lbl_TimePar, "lbl_TimePar");
            this.lbl_TimePar.Name = "lbl_TimePar";
            // 
            // btn_ResetTime
            // 
            resources.ApplyResources(this.btn_ResetTime, "btn_ResetTime");
            this.btn_ResetTime.Name = "btn_ResetTime";
            this.btn_ResetTime.UseVisualStyleBackColor = true;
            this.btn_ResetTime.Click += new System.EventHandler(this.btn_ResetTime_Click);
            this.btn_ResetTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_TimeTot
            // 
            this.txt_TimeTot.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txt_TimeTot, "txt_TimeTot");
            this.txt_TimeTot.Name = "txt_TimeTot";
            this.txt_TimeTot.ReadOnly = true;
            // 
            // txt_TimePar
            // 
            this.txt_TimePar.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txt_TimePar, "txt_TimePar");
            this.txt_TimePar.Name = "txt_TimePar";
            this.txt_TimePar.ReadOnly = true;
            // 
            // lbl_TempoTot
            // 
            resources.ApplyResources(this.lbl_TempoTot, "lbl_TempoTot");
            this.lbl_TempoTot.Name = "lbl_TempoTot";
            // 
            // lbl_TempoPar
            // 
            resources.ApplyResources(this.lbl_TempoPar, "lbl_TempoPar");
            this.lbl_TempoPar.Name = "lbl_TempoPar";
            // 
            // dgvStatistiche
            // 
            this.dgvStatistiche.AllowUserToAddRows = false;
            this.dgvStatistiche.AllowUserToDeleteRows = false;
            this.dgvStatistiche.AllowUserToResizeColumns = false;
            this.dgvStatistiche.AllowUserToResizeRows = false;
            this.dgvStatistiche.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStatistiche.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStatistiche.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VARIABILE,
            this.PARZIALE,
            this.TOTALE});
            this.dgvStatistiche.GridColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.dgvStatistiche, "dgvStatistiche");
            this.dgvStatistiche.Name = "dgvStatistiche";
            this.dgvStatistiche.RowHeadersVisible = false;
            this.dgvStatistiche.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // VARIABILE
            // 
            resources.ApplyResources(this.VARIABILE, "VARIABILE");
            this.VARIABILE.Name = "VARIABILE";
            this.VARIABILE.ReadOnly = true;
            // 
            // PARZIALE
            // 
            resources.ApplyResources(this.PARZIALE, "PARZIALE");
            this.PARZIALE.Name = "PARZIALE";
            this.PARZIALE.ReadOnly = true;
            // 
            // TOTALE
            // 
            resources.ApplyResources(this.TOTALE, "TOTALE");
            this.TOTALE.Name = "TOTALE";
            this.TOTALE.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_GrindTot);
            this.groupBox1.Controls.Add(this.lbl_GrindPar);
            this.groupBox1.Controls.Add(this.btn_ResetGrind);
            this.groupBox1.Controls.Add(this.txt_GrindTot);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_GrindPar);
            this.groupBox1.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lbl_GrindTot
            // 
            resources.ApplyResources(this.lbl_GrindTot, "lbl_GrindTot");
            this.lbl_GrindTot.Name = "lbl_GrindTot";
            // 
            // lbl_GrindPar
            // 
            resources.ApplyResources(this.lbl_GrindPar, "lbl_GrindPar");
            this.lbl_GrindPar.Name = "lbl_GrindPar";
            // 
            // btn_ResetGrind
            // 
            resources.ApplyResources(this.btn_ResetGrind, "btn_ResetGrind");
            this.btn_ResetGrind.Name = "btn_ResetGrind";
            this.btn_ResetGrind.UseVisualStyleBackColor = true;
            this.btn_ResetGrind.Click += new System.EventHandler(this.btn_ResetGrind_Click);
            this.btn_ResetGrind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_GrindTot
            // 
            this.txt_GrindTot.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txt_GrindTot, "txt_GrindTot");
            this.txt_GrindTot.Name = "txt_GrindTot";
            this.txt_GrindTot.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_GrindPar
            // 
            this.txt_GrindPar.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txt_GrindPar, "txt_GrindPar");
            this.txt_GrindPar.Name = "txt_GrindPar";
            this.txt_GrindPar.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_ResetStatistics
            // 
            resources.ApplyResources(this.btn_ResetStatistics, "btn_ResetStatistics");
            this.btn_ResetStatistics.Name = "btn_ResetStatistics";
            this.btn_ResetStatistics.UseVisualStyleBackColor = true;
            this.btn_ResetStatistics.Click += new System.EventHandler(this.btn_ResetStatistics_Click);
            // 
            // btn_TotResetStatistics
            // 
            resources.ApplyResources(this.btn_TotResetStatistics, "btn_TotResetStatistics");
            this.btn_TotResetStatistics.Name = "btn_TotResetStatistics";
            this.btn_TotResetStatistics.UseVisualStyleBackColor = true;
            this.btn_TotResetStatistics.Click += new System.EventHandler(this.btn_TotResetStatistics_Click);
            // 
            // Statistic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.Controls.Add(this.btn_TotResetStatistics);
            this.Controls.Add(this.btn_ResetStatistics);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgvStatistiche);
            this.Controls.Add(this.gb_Cut);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.gb_Time);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Statistic";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Statistic_Shown);
            this.Load += new System.EventHandler(this.Statistic_Load);
            this.gb_Cut.ResumeLayout(false);
            this.gb_Cut.PerformLayout();
            this.gb_Time.ResumeLayout(false);
            this.gb_Time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStatistiche)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox gb_Cut;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gb_Time;
        private System.Windows.Forms.Label lbl_TempoTot;
        private System.Windows.Forms.Label lbl_TempoPar;
        private System.Windows.Forms.Button btn_ResetCut;
        private System.Windows.Forms.TextBox txt_CutTot;
        private System.Windows.Forms.TextBox txt_CutPar;
        private System.Windows.Forms.Button btn_ResetTime;
        private System.Windows.Forms.TextBox txt_TimeTot;
        private System.Windows.Forms.TextBox txt_TimePar;
        private System.Windows.Forms.DataGridView dgvStatistiche;
        private System.Windows.Forms.Label lbl_CutTot;
        private System.Windows.Forms.Label lbl_CutPar;
        private System.Windows.Forms.Label lbl_TimeTot;
        private System.Windows.Forms.Label lbl_TimePar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_GrindTot;
        private System.Windows.Forms.Label lbl_GrindPar;
        private System.Windows.Forms.Button btn_ResetGrind;
        private System.Windows.Forms.TextBox txt_GrindTot;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_GrindPar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn VARIABILE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PARZIALE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TOTALE;
        private System.Windows.Forms.Button btn_ResetStatistics;
        private System.Windows.Forms.Button btn_TotResetStatistics;
    }
}

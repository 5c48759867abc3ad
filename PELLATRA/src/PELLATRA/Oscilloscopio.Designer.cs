namespace PELLATRA
{
    partial class Oscilloscopio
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Oscilloscopio));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Start = new System.Windows.Forms.Button();
            this.pb_BordoSX = new System.Windows.Forms.PictureBox();
            this.pb_BordoDX = new System.Windows.Forms.PictureBox();
            this.oscilloControl1 = new OscilloControl.OscilloControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_DataSelect = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_Open = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btn_Save = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_BordoSX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_BordoDX)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel3, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.pb_BordoSX, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pb_BordoDX, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.oscilloControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 6, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn_Stop);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btn_Stop
            // 
            resources.ApplyResources(this.btn_Stop, "btn_Stop");
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Start);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btn_Start
            // 
            resources.ApplyResources(this.btn_Start, "btn_Start");
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Click);
            // 
            // pb_BordoSX
            // 
            this.pb_BordoSX.BackgroundImage = global::PELLATRA.Properties.Resources.Bordo;
            resources.ApplyResources(this.pb_BordoSX, "pb_BordoSX");
            this.pb_BordoSX.Name = "pb_BordoSX";
            this.tableLayoutPanel1.SetRowSpan(this.pb_BordoSX, 2);
            this.pb_BordoSX.TabStop = false;
            // 
            // pb_BordoDX
            // 
            this.pb_BordoDX.BackgroundImage = global::PELLATRA.Properties.Resources.Bordo;
            resources.ApplyResources(this.pb_BordoDX, "pb_BordoDX");
            this.pb_BordoDX.MaximumSize = new System.Drawing.Size(11, 2000);
            this.pb_BordoDX.Name = "pb_BordoDX";
            this.tableLayoutPanel1.SetRowSpan(this.pb_BordoDX, 2);
            this.pb_BordoDX.TabStop = false;
            // 
            // oscilloControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.oscilloControl1, 6);
            this.oscilloControl1.CurveColor = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 255),
        System.Drawing.Color.FromArgb(255, 0, 0),
        System.Drawing.Color.FromArgb(255, 0, 255),
        System.Drawing.Color.FromArgb(0, 255, 255),
        System.Drawing.Color.FromArgb(0, 0, 0),
        System.Drawing.Color.FromArgb(0, 255, 0),
        System.Drawing.Color.FromArgb(128, 0, 0),
        System.Drawing.Color.FromArgb(0, 0, 64),
        System.Drawing.Color.FromArgb(0, 64, 0),
        System.Drawing.Color.FromArgb(64, 0, 0)};
            resources.ApplyResources(this.oscilloControl1, "oscilloControl1");
            this.oscilloControl1.FillColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 255),
        System.Drawing.Color.FromArgb(20, 255, 0, 0),
        System.Drawing.Color.FromArgb(20, 255, 0, 255),
        System.Drawing.Color.FromArgb(20, 0, 255, 255),
        System.Drawing.Color.FromArgb(20, 0, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 255, 0),
        System.Drawing.Color.FromArgb(20, 128, 0, 0),
        System.Drawing.Color.FromArgb(20, 0, 0, 64),
        System.Drawing.Color.FromArgb(20, 0, 64, 0),
        System.Drawing.Color.FromArgb(20, 64, 0, 0)};
            this.oscilloControl1.Name = "oscilloControl1";
            this.oscilloControl1.UseMultipleYAxis = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_DataSelect);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btn_DataSelect
            // 
            resources.ApplyResources(this.btn_DataSelect, "btn_DataSelect");
            this.btn_DataSelect.Name = "btn_DataSelect";
            this.btn_DataSelect.UseVisualStyleBackColor = true;
            this.btn_DataSelect.Click += new System.EventHandler(this.btn_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_Open);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btn_Open
            // 
            resources.ApplyResources(this.btn_Open, "btn_Open");
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.UseVisualStyleBackColor = true;
            this.btn_Open.Click += new System.EventHandler(this.btn_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btn_Save);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // btn_Save
            // 
            resources.ApplyResources(this.btn_Save, "btn_Save");
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btn_Exit);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // btn_Exit
            // 
            this.btn_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Exit, "btn_Exit");
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Oscilloscopio
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_Exit;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Oscilloscopio";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Oscilloscopio_KeyDown);
            this.Load += new System.EventHandler(this.Oscilloscopio_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_BordoSX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_BordoDX)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private OscilloControl.OscilloControl oscilloControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pb_BordoSX;
        private System.Windows.Forms.PictureBox pb_BordoDX;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Open;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_DataSelect;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btn_Exit;

    }
}

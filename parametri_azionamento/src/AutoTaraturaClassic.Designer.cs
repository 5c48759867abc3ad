namespace parametri_azionamento
{
    partial class AutoTaraturaClassic
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoTaraturaClassic));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Exit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_AsseX = new System.Windows.Forms.ToolStripButton();
            this.btn_AsseY = new System.Windows.Forms.ToolStripButton();
            this.btn_AsseZ = new System.Windows.Forms.ToolStripButton();
            this.btn_AsseM = new System.Windows.Forms.ToolStripButton();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Exit,
            this.btn_AsseX,
            this.btn_AsseY,
            this.btn_AsseZ,
            this.btn_AsseM,
            this.toolStripSeparator1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btn_Exit
            // 
            this.btn_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Exit.Image = global::parametri_azionamento.Properties.Resources.Exit;
            resources.ApplyResources(this.btn_Exit, "btn_Exit");
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btn_AsseX
            // 
            this.btn_AsseX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_AsseX, "btn_AsseX");
            this.btn_AsseX.Image = global::parametri_azionamento.Properties.Resources.AxeX;
            this.btn_AsseX.Name = "btn_AsseX";
            this.btn_AsseX.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btn_AsseY
            // 
            this.btn_AsseY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_AsseY, "btn_AsseY");
            this.btn_AsseY.Image = global::parametri_azionamento.Properties.Resources.AxeY;
            this.btn_AsseY.Name = "btn_AsseY";
            this.btn_AsseY.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btn_AsseZ
            // 
            this.btn_AsseZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_AsseZ, "btn_AsseZ");
            this.btn_AsseZ.Image = global::parametri_azionamento.Properties.Resources.AxeZ;
            this.btn_AsseZ.Name = "btn_AsseZ";
            this.btn_AsseZ.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btn_AsseM
            // 
            this.btn_AsseM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_AsseM, "btn_AsseM");
            this.btn_AsseM.Image = global::parametri_azionamento.Properties.Resources.AxeM;
            this.btn_AsseM.Name = "btn_AsseM";
            this.btn_AsseM.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // ProgressBar
            // 
            resources.ApplyResources(this.ProgressBar, "ProgressBar");
            this.ProgressBar.Name = "ProgressBar";
            // 
            // AutoTaraturaClassic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoTaraturaClassic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AutoTaraturaClassic_Load);
            this.Shown += new System.EventHandler(this.AutoTaraturaClassic_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.AutoTaraturaClassic_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}

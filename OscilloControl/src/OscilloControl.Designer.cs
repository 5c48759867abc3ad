namespace OscilloControl
{
    partial class OscilloControl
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

        private void InitializeComponent()
        {
            this.zg_Grafico = new ZedGraph.ZedGraphControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Bytes = new System.Windows.Forms.Button();
            this.lbl_File = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zg_Grafico
            // 
            this.zg_Grafico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zg_Grafico.Name = "zg_Grafico";
            this.zg_Grafico.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_File);
            this.panel1.Controls.Add(this.btn_Bytes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 30);
            this.panel1.TabIndex = 0;
            // 
            // btn_Bytes
            // 
            this.btn_Bytes.Location = new System.Drawing.Point(3, 3);
            this.btn_Bytes.Name = "btn_Bytes";
            this.btn_Bytes.Size = new System.Drawing.Size(110, 24);
            this.btn_Bytes.TabIndex = 0;
            this.btn_Bytes.Text = "&Group bytes...";
            this.btn_Bytes.UseVisualStyleBackColor = true;
            this.btn_Bytes.Click += new System.EventHandler(this.btn_Bytes_Click);
            // 
            // lbl_File
            // 
            this.lbl_File.AutoSize = true;
            this.lbl_File.Location = new System.Drawing.Point(120, 8);
            this.lbl_File.Name = "lbl_File";
            this.lbl_File.TabIndex = 1;
            // 
            // OscilloControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zg_Grafico);
            this.Controls.Add(this.panel1);
            this.Name = "OscilloControl";
            this.Size = new System.Drawing.Size(600, 400);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private ZedGraph.ZedGraphControl zg_Grafico;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Bytes;
        private System.Windows.Forms.Label lbl_File;
    }
}

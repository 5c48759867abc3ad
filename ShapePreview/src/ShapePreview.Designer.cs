namespace ShapePreview
{
    partial class ShapePreview
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel p_Preview;
        private System.Windows.Forms.Panel p_Primitivo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lbl_DimPrimitivo;
        private System.Windows.Forms.Label lbl_Insertable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.p_Preview = new System.Windows.Forms.Panel();
            this.p_Primitivo = new System.Windows.Forms.Panel();
            this.lbl_Insertable = new System.Windows.Forms.Label();
            this.lbl_DimPrimitivo = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.p_Primitivo.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_Preview
            // 
            this.p_Preview.AutoSize = true;
            this.p_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Preview.Location = new System.Drawing.Point(0, 0);
            this.p_Preview.Margin = new System.Windows.Forms.Padding(0);
            this.p_Preview.Name = "p_Preview";
            this.p_Preview.Size = new System.Drawing.Size(298, 253);
            this.p_Preview.TabIndex = 1;
            this.p_Preview.Paint += new System.Windows.Forms.PaintEventHandler(this.p_Preview_Paint);
            // 
            // p_Primitivo
            // 
            this.p_Primitivo.AutoSize = true;
            this.p_Primitivo.Controls.Add(this.lbl_Insertable);
            this.p_Primitivo.Controls.Add(this.lbl_DimPrimitivo);
            this.p_Primitivo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_Primitivo.Location = new System.Drawing.Point(0, 0);
            this.p_Primitivo.Margin = new System.Windows.Forms.Padding(0);
            this.p_Primitivo.Name = "p_Primitivo";
            this.p_Primitivo.Size = new System.Drawing.Size(298, 42);
            this.p_Primitivo.TabIndex = 2;
            // 
            // lbl_Insertable
            // 
            this.lbl_Insertable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Insertable.AutoSize = true;
            this.lbl_Insertable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Insertable.Location = new System.Drawing.Point(149, 11);
            this.lbl_Insertable.Name = "lbl_Insertable";
            this.lbl_Insertable.Size = new System.Drawing.Size(0, 13);
            this.lbl_Insertable.TabIndex = 2;
            // 
            // lbl_DimPrimitivo
            // 
            this.lbl_DimPrimitivo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_DimPrimitivo.AutoSize = true;
            this.lbl_DimPrimitivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DimPrimitivo.Location = new System.Drawing.Point(10, 11);
            this.lbl_DimPrimitivo.Name = "lbl_DimPrimitivo";
            this.lbl_DimPrimitivo.Size = new System.Drawing.Size(0, 13);
            this.lbl_DimPrimitivo.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.p_Preview);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.p_Primitivo);
            this.splitContainer1.Size = new System.Drawing.Size(300, 300);
            this.splitContainer1.SplitterDistance = 255;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 3;
            // 
            // ShapePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "ShapePreview";
            this.Size = new System.Drawing.Size(300, 300);
            this.Load += new System.EventHandler(this.Preview_Load);
            this.p_Primitivo.ResumeLayout(false);
            this.p_Primitivo.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

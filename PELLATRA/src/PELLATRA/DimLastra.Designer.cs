namespace PELLATRA
{
    partial class DimLastra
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DimLastra));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_thick = new System.Windows.Forms.TextBox();
            this.txt_lenght = new System.Windows.Forms.TextBox();
            this.txt_width = new System.Windows.Forms.TextBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt_sbTrasv = new System.Windows.Forms.TextBox();
            this.txt_sbLong = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusBar1 = new StatusBar.StatusBar();
            this.btn_CoCP = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.txt_thick);
            this.groupBox1.Controls.Add(this.txt_lenght);
            this.groupBox1.Controls.Add(this.txt_width);
            this.groupBox1.Controls.Add(this.pictureBox10);
            this.groupBox1.Controls.Add(this.pictureBox11);
            this.groupBox1.Controls.Add(this.pictureBox13);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txt_thick
            // 
            resources.ApplyResources(this.txt_thick, "txt_thick");
            this.txt_thick.Name = "txt_thick";
            this.txt_thick.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_thick.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_thick.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_thick.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_lenght
            // 
            resources.ApplyResources(this.txt_lenght, "txt_lenght");
            this.txt_lenght.Name = "txt_lenght";
            this.txt_lenght.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_lenght.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_lenght.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_lenght.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_width
            // 
            resources.ApplyResources(this.txt_width, "txt_width");
            this.txt_width.Name = "txt_width";
            this.txt_width.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_width.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_width.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_width.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::PELLATRA.Properties.Resources.altezLastra1;
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Image = global::PELLATRA.Properties.Resources.Spessore;
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = global::PELLATRA.Properties.Resources.lungLastra;
            resources.ApplyResources(this.pictureBox13, "pictureBox13");
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.txt_sbTrasv);
            this.groupBox2.Controls.Add(this.txt_sbLong);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.pictureBox12);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txt_sbTrasv
            // 
            resources.ApplyResources(this.txt_sbTrasv, "txt_sbTrasv");
            this.txt_sbTrasv.Name = "txt_sbTrasv";
            this.txt_sbTrasv.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_sbTrasv.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_sbTrasv.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_sbTrasv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_sbLong
            // 
            resources.ApplyResources(this.txt_sbLong, "txt_sbLong");
            this.txt_sbLong.Name = "txt_sbLong";
            this.txt_sbLong.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_sbLong.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_sbLong.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_sbLong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PELLATRA.Properties.Resources.SbordTrasversale;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = global::PELLATRA.Properties.Resources.SbordLogitudinale;
            resources.ApplyResources(this.pictureBox12, "pictureBox12");
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.TabStop = false;
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.SystemColors.Control;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_apply
            // 
            this.btn_apply.BackColor = System.Drawing.SystemColors.Control;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            ((System.Windows.Forms.Control)(this.statusBar1)).ForeColor = System.Drawing.Color.Olive;
            ((System.Windows.Forms.Control)(this.statusBar1)).Name = "statusBar1";
            this.statusBar1.Value = "";
            // 
            // btn_CoCP
            // 
            resources.ApplyResources(this.btn_CoCP, "btn_CoCP");
            this.btn_CoCP.Name = "btn_CoCP";
            this.btn_CoCP.UseVisualStyleBackColor = true;
            this.btn_CoCP.Click += new System.EventHandler(this.btn_CoCP_Click);
            // 
            // DimLastra
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btn_CoCP);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DimLastra";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.DimLastra_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DimLastra_KeyDown);
            this.Load += new System.EventHandler(this.DimLastra_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TextBox txt_thick;
        private System.Windows.Forms.TextBox txt_lenght;
        private System.Windows.Forms.TextBox txt_width;
        private System.Windows.Forms.TextBox txt_sbTrasv;
        private System.Windows.Forms.TextBox txt_sbLong;
        private StatusBar.StatusBar statusBar1;
        private System.Windows.Forms.Button btn_CoCP;
    }
}

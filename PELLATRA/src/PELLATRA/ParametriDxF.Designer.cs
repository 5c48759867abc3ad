namespace PELLATRA
{
    partial class ParametriDxF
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametriDxF));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.rb_inch = new System.Windows.Forms.RadioButton();
            this.rb_mm = new System.Windows.Forms.RadioButton();
            this.p_Primitivo = new System.Windows.Forms.Panel();
            this.txt_YPrim = new System.Windows.Forms.TextBox();
            this.txt_XPrim = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.Rb_ReqEveryDXF = new System.Windows.Forms.RadioButton();
            this.rb_ReqNever = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.rb_CutOpen = new System.Windows.Forms.RadioButton();
            this.rb_CutNormal = new System.Windows.Forms.RadioButton();
            this.p_Sbordature = new System.Windows.Forms.Panel();
            this.txt_SbordBottom = new System.Windows.Forms.TextBox();
            this.txt_SbordTop = new System.Windows.Forms.TextBox();
            this.txt_SbordDx = new System.Windows.Forms.TextBox();
            this.txt_SbordSx = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.rb_Primitivo = new System.Windows.Forms.RadioButton();
            this.rb_Sbordature = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.shapePreview1 = new ShapePreview.ShapePreview();
            this.statusBar1 = new StatusBar.StatusBar();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.lbl_Dim_DXF = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.p_Primitivo.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.p_Sbordature.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.p_Primitivo);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.p_Sbordature);
            this.groupBox1.Controls.Add(this.panel1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.rb_inch);
            this.panel2.Controls.Add(this.rb_mm);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.Tag = "TIPO_TAGLIO";
            // 
            // rb_inch
            // 
            resources.ApplyResources(this.rb_inch, "rb_inch");
            this.rb_inch.Name = "rb_inch";
            this.rb_inch.TabStop = true;
            this.rb_inch.Tag = "INCHES";
            this.rb_inch.UseVisualStyleBackColor = true;
            this.rb_inch.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb_mm
            // 
            resources.ApplyResources(this.rb_mm, "rb_mm");
            this.rb_mm.Checked = true;
            this.rb_mm.Name = "rb_mm";
            this.rb_mm.TabStop = true;
            this.rb_mm.Tag = "MM";
            this.rb_mm.UseVisualStyleBackColor = true;
            this.rb_mm.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // p_Primitivo
            // 
            this.p_Primitivo.Controls.Add(this.txt_YPrim);
            this.p_Primitivo.Controls.Add(this.txt_XPrim);
            this.p_Primitivo.Controls.Add(this.label9);
            this.p_Primitivo.Controls.Add(this.label11);
            resources.ApplyResources(this.p_Primitivo, "p_Primitivo");
            this.p_Primitivo.Name = "p_Primitivo";
            // 
            // txt_YPrim
            // 
            resources.ApplyResources(this.txt_YPrim, "txt_YPrim");
            this.txt_YPrim.Name = "txt_YPrim";
            this.txt_YPrim.Tag = "Y_PRIM";
            this.txt_YPrim.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_YPrim.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_YPrim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_XPrim
            // 
            resources.ApplyResources(this.txt_XPrim, "txt_XPrim");
            this.txt_XPrim.Name = "txt_XPrim";
            this.txt_XPrim.Tag = "X_PRIM";
            this.txt_XPrim.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_XPrim.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_XPrim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.Rb_ReqEveryDXF);
            this.panel4.Controls.Add(this.rb_ReqNever);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Tag = "RICHIESTA_PARAMETRI";
            // 
            // Rb_ReqEveryDXF
            // 
            resources.ApplyResources(this.Rb_ReqEveryDXF, "Rb_ReqEveryDXF");
            this.Rb_ReqEveryDXF.Checked = true;
            this.Rb_ReqEveryDXF.Name = "Rb_ReqEveryDXF";
            this.Rb_ReqEveryDXF.TabStop = true;
            this.Rb_ReqEveryDXF.Tag = "OGNI_DXF";
            this.Rb_ReqEveryDXF.UseVisualStyleBackColor = true;
            this.Rb_ReqEveryDXF.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb_ReqNever
            // 
            resources.ApplyResources(this.rb_ReqNever, "rb_ReqNever");
            this.rb_ReqNever.Name = "rb_ReqNever";
            this.rb_ReqNever.TabStop = true;
            this.rb_ReqNever.Tag = "MAI";
            this.rb_ReqNever.UseVisualStyleBackColor = true;
            this.rb_ReqNever.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.rb_CutOpen);
            this.panel3.Controls.Add(this.rb_CutNormal);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.Tag = "TIPO_TAGLIO";
            // 
            // rb_CutOpen
            // 
            resources.ApplyResources(this.rb_CutOpen, "rb_CutOpen");
            this.rb_CutOpen.Name = "rb_CutOpen";
            this.rb_CutOpen.TabStop = true;
            this.rb_CutOpen.Tag = "APERTO";
            this.rb_CutOpen.UseVisualStyleBackColor = true;
            this.rb_CutOpen.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb_CutNormal
            // 
            resources.ApplyResources(this.rb_CutNormal, "rb_CutNormal");
            this.rb_CutNormal.Checked = true;
            this.rb_CutNormal.Name = "rb_CutNormal";
            this.rb_CutNormal.TabStop = true;
            this.rb_CutNormal.Tag = "NORMALE";
            this.rb_CutNormal.UseVisualStyleBackColor = true;
            this.rb_CutNormal.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // p_Sbordature
            // 
            this.p_Sbordature.Controls.Add(this.txt_SbordBottom);
            this.p_Sbordature.Controls.Add(this.txt_SbordTop);
            this.p_Sbordature.Controls.Add(this.txt_SbordDx);
            this.p_Sbordature.Controls.Add(this.txt_SbordSx);
            this.p_Sbordature.Controls.Add(this.label4);
            this.p_Sbordature.Controls.Add(this.label5);
            this.p_Sbordature.Controls.Add(this.label3);
            this.p_Sbordature.Controls.Add(this.label2);
            resources.ApplyResources(this.p_Sbordature, "p_Sbordature");
            this.p_Sbordature.Name = "p_Sbordature";
            // 
            // txt_SbordBottom
            // 
            resources.ApplyResources(this.txt_SbordBottom, "txt_SbordBottom");
            this.txt_SbordBottom.Name = "txt_SbordBottom";
            this.txt_SbordBottom.Tag = "SBORD_B";
            this.txt_SbordBottom.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_SbordBottom.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_SbordBottom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_SbordTop
            // 
            resources.ApplyResources(this.txt_SbordTop, "txt_SbordTop");
            this.txt_SbordTop.Name = "txt_SbordTop";
            this.txt_SbordTop.Tag = "SBORD_T";
            this.txt_SbordTop.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_SbordTop.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_SbordTop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_SbordDx
            // 
            resources.ApplyResources(this.txt_SbordDx, "txt_SbordDx");
            this.txt_SbordDx.Name = "txt_SbordDx";
            this.txt_SbordDx.Tag = "SBORD_R";
            this.txt_SbordDx.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_SbordDx.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_SbordDx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_SbordSx
            // 
            resources.ApplyResources(this.txt_SbordSx, "txt_SbordSx");
            this.txt_SbordSx.Name = "txt_SbordSx";
            this.txt_SbordSx.Tag = "SBORD_L";
            this.txt_SbordSx.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_SbordSx.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_SbordSx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.rb_Primitivo);
            this.panel1.Controls.Add(this.rb_Sbordature);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Tag = "USARE";
            // 
            // rb_Primitivo
            // 
            resources.ApplyResources(this.rb_Primitivo, "rb_Primitivo");
            this.rb_Primitivo.Name = "rb_Primitivo";
            this.rb_Primitivo.Tag = "PRIMITIVO";
            this.rb_Primitivo.UseVisualStyleBackColor = true;
            this.rb_Primitivo.CheckedChanged += new System.EventHandler(this.rb_Utilizzo_CheckedChanged);
            // 
            // rb_Sbordature
            // 
            resources.ApplyResources(this.rb_Sbordature, "rb_Sbordature");
            this.rb_Sbordature.Checked = true;
            this.rb_Sbordature.Name = "rb_Sbordature";
            this.rb_Sbordature.TabStop = true;
            this.rb_Sbordature.Tag = "SBORDATURE";
            this.rb_Sbordature.UseVisualStyleBackColor = true;
            this.rb_Sbordature.CheckedChanged += new System.EventHandler(this.rb_Utilizzo_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.shapePreview1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // shapePreview1
            // 
            resources.ApplyResources(this.shapePreview1, "shapePreview1");
            this.shapePreview1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.shapePreview1.BorderColor = System.Drawing.Color.Black;
            this.shapePreview1.DimXPrimitivo = 1000;
            this.shapePreview1.DimYPrimitivo = 1000;
            this.shapePreview1.FileName = "";
            this.shapePreview1.Insertable = 0;
            this.shapePreview1.MinimumSize = new System.Drawing.Size(300, 300);
            this.shapePreview1.Name = "shapePreview1";
            this.shapePreview1.QuadranteDisegno = 1;
            this.shapePreview1.ShapeColor = System.Drawing.Color.Blue;
            this.shapePreview1.TextColor = System.Drawing.Color.Black;
            this.shapePreview1.UnitaMisura = ((ShapePreview.Enums.MEASURE_UNIT_ENUM)(0));
            this.shapePreview1.ViewInsertable = false;
            this.shapePreview1.ViewQuote = true;
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "";
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackColor = System.Drawing.SystemColors.Window;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Tag = "ANNULLA";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.BackColor = System.Drawing.SystemColors.Window;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_apply.ForeColor = System.Drawing.Color.White;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.Tag = "APPLICA";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_ok
            // 
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.BackColor = System.Drawing.SystemColors.Window;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Tag = "OK";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_Click);
            // 
            // lbl_Dim_DXF
            // 
            resources.ApplyResources(this.lbl_Dim_DXF, "lbl_Dim_DXF");
            this.lbl_Dim_DXF.Name = "lbl_Dim_DXF";
            this.lbl_Dim_DXF.Tag = "TIPO_TAGLIO";
            // 
            // ParametriDxF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.lbl_Dim_DXF);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ParametriDxF";
            this.Shown += new System.EventHandler(this.ParametriDxF_Shown);
            this.Load += new System.EventHandler(this.ParametriDxF_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.p_Primitivo.ResumeLayout(false);
            this.p_Primitivo.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.p_Sbordature.ResumeLayout(false);
            this.p_Sbordature.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel p_Sbordature;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rb_Primitivo;
        private System.Windows.Forms.RadioButton rb_Sbordature;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rb_CutOpen;
        private System.Windows.Forms.RadioButton rb_CutNormal;
        private System.Windows.Forms.TextBox txt_SbordBottom;
        private System.Windows.Forms.TextBox txt_SbordTop;
        private System.Windows.Forms.TextBox txt_SbordDx;
        private System.Windows.Forms.TextBox txt_SbordSx;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton Rb_ReqEveryDXF;
        private System.Windows.Forms.RadioButton rb_ReqNever;
        private System.Windows.Forms.Panel p_Primitivo;
        private System.Windows.Forms.TextBox txt_YPrim;
        private System.Windows.Forms.TextBox txt_XPrim;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox2;
        private StatusBar.StatusBar statusBar1;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private ShapePreview.ShapePreview shapePreview1;
        public bool viewDialog = true;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rb_inch;
        private System.Windows.Forms.RadioButton rb_mm; //true mm false Inches
        private System.Windows.Forms.Label lbl_Dim_DXF;
        //rb_inch.Checked = true && rb_mm.Checked = false -> INCH, viceversa -> MM
        private string currSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
    }
}

namespace CFGManager
{
    partial class InsertThick
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertThick));
            this.btn_APPLICA = new System.Windows.Forms.Button();
            this.btn_ANNULLA = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cb_ThickTestina = new System.Windows.Forms.ComboBox();
            this.txt_ThickNote = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_ThickCutTool = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_ThickTDiscTest = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_ThickVelSoglia = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_ThickMaxSag = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_ThickMinSag = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_ThickMaxRett = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_ThickMinRett = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_ThickNome = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_APPLICA
            // 
            resources.ApplyResources(this.btn_APPLICA, "btn_APPLICA");
            this.btn_APPLICA.Name = "btn_APPLICA";
            this.btn_APPLICA.UseVisualStyleBackColor = true;
            this.btn_APPLICA.Click += new System.EventHandler(this.btn_APPLICA_Click);
            // 
            // btn_ANNULLA
            // 
            resources.ApplyResources(this.btn_ANNULLA, "btn_ANNULLA");
            this.btn_ANNULLA.Name = "btn_ANNULLA";
            this.btn_ANNULLA.UseVisualStyleBackColor = true;
            this.btn_ANNULLA.Click += new System.EventHandler(this.btn_ANNULLA_Click);
            // 
            // btn_OK
            // 
            resources.ApplyResources(this.btn_OK, "btn_OK");
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cb_ThickTestina
            // 
            this.cb_ThickTestina.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ThickTestina.FormattingEnabled = true;
            this.cb_ThickTestina.Items.AddRange(new object[] {
            resources.GetString("cb_ThickTestina.Items"),
            resources.GetString("cb_ThickTestina.Items1"),
            resources.GetString("cb_ThickTestina.Items2"),
            resources.GetString("cb_ThickTestina.Items3")});
            resources.ApplyResources(this.cb_ThickTestina, "cb_ThickTestina");
            this.cb_ThickTestina.Name = "cb_ThickTestina";
            this.cb_ThickTestina.TextChanged += new System.EventHandler(this.cb_TextChanged);
            this.cb_ThickTestina.SelectedIndexChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // txt_ThickNote
            // 
            resources.ApplyResources(this.txt_ThickNote, "txt_ThickNote");
            this.txt_ThickNote.Name = "txt_ThickNote";
            this.txt_ThickNote.TextChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txt_ThickCutTool
            // 
            resources.ApplyResources(this.txt_ThickCutTool, "txt_ThickCutTool");
            this.txt_ThickCutTool.Name = "txt_ThickCutTool";
            this.txt_ThickCutTool.TextChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txt_ThickTDiscTest
            // 
            resources.ApplyResources(this.txt_ThickTDiscTest, "txt_ThickTDiscTest");
            this.txt_ThickTDiscTest.Name = "txt_ThickTDiscTest";
            this.txt_ThickTDiscTest.TextChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txt_ThickVelSoglia
            // 
            resources.ApplyResources(this.txt_ThickVelSoglia, "txt_ThickVelSoglia");
            this.txt_ThickVelSoglia.Name = "txt_ThickVelSoglia";
            this.txt_ThickVelSoglia.TextChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txt_ThickMaxSag
            // 
            resources.ApplyResources(this.txt_ThickMaxSag, "txt_ThickMaxSag");
            this.txt_ThickMaxSag.Name = "txt_ThickMaxSag";
            this.txt_ThickMaxSag.TextChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txt_ThickMinSag
            // 
            resources.ApplyResources(this.txt_ThickMinSag, "txt_ThickMinSag");
            this.txt_ThickMinSag.Name = "txt_ThickMinSag";
            this.txt_ThickMinSag.TextChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txt_ThickMaxRett
            // 
            resources.ApplyResources(this.txt_ThickMaxRett, "txt_ThickMaxRett");
            this.txt_ThickMaxRett.Name = "txt_ThickMaxRett";
            this.txt_ThickMaxRett.TextChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txt_ThickMinRett
            // 
            resources.ApplyResources(this.txt_ThickMinRett, "txt_ThickMinRett");
            this.txt_ThickMinRett.Name = "txt_ThickMinRett";
            this.txt_ThickMinRett.TextChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_ThickNome
            // 
            resources.ApplyResources(this.txt_ThickNome, "txt_ThickNome");
            this.txt_ThickNome.Name = "txt_ThickNome";
            this.txt_ThickNome.TextChanged += new System.EventHandler(this.cb_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // InsertThick
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_APPLICA);
            this.Controls.Add(this.btn_ANNULLA);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cb_ThickTestina);
            this.Controls.Add(this.txt_ThickNote);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_ThickCutTool);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_ThickTDiscTest);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_ThickVelSoglia);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_ThickMaxSag);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_ThickMinSag);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_ThickMaxRett);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_ThickMinRett);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_ThickNome);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "InsertThick";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_APPLICA;
        private System.Windows.Forms.Button btn_ANNULLA;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cb_ThickTestina;
        private System.Windows.Forms.TextBox txt_ThickNote;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_ThickCutTool;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_ThickTDiscTest;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_ThickVelSoglia;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_ThickMaxSag;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_ThickMinSag;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_ThickMaxRett;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_ThickMinRett;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_ThickNome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}

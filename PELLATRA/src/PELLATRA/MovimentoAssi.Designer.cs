	namespace PELLATRA
	{
	    partial class MovimentoAssi : System.Windows.Forms.Form
		{
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

			#region Windows Form Designer generated code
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

			// <summary>
		    // Required method for Designer support - do not modify
		    // the contents of this method with the code editor.
		    // </summary>
		    private void InitializeComponent() {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::PELLATRA.MovimentoAssi));
                this.txt_Velocita = new System.Windows.Forms.TextBox();
                this.label2 = new System.Windows.Forms.Label();
                this.txt_Posizione = new System.Windows.Forms.TextBox();
                this.label3 = new System.Windows.Forms.Label();
                this.txt_VelTeor = new System.Windows.Forms.TextBox();
                this.label4 = new System.Windows.Forms.Label();
                this.btn_cancel = new System.Windows.Forms.Button();
                this.btn_Esegui = new System.Windows.Forms.Button();
                this.txt_UserDefV = new System.Windows.Forms.TextBox();
                this.btn_config = new System.Windows.Forms.Button();
                this.gbAxis = new System.Windows.Forms.GroupBox();
                this.rb_Asse_PM = new System.Windows.Forms.RadioButton();
                this.rb_Asse_C = new System.Windows.Forms.RadioButton();
                this.rb_Asse_RM = new System.Windows.Forms.RadioButton();
                this.rb_Asse_A = new System.Windows.Forms.RadioButton();
                this.rb_Asse_PT = new System.Windows.Forms.RadioButton();
                this.rb_Asse_Z = new System.Windows.Forms.RadioButton();
                this.rb_Asse_Y = new System.Windows.Forms.RadioButton();
                this.rb_Asse_X = new System.Windows.Forms.RadioButton();
                this.gbReference = new System.Windows.Forms.GroupBox();
                this.label1 = new System.Windows.Forms.Label();
                this.rb_Ref_UserDef = new System.Windows.Forms.RadioButton();
                this.rb_Ref_8V = new System.Windows.Forms.RadioButton();
                this.rb_Ref_759V = new System.Windows.Forms.RadioButton();
                this.rb_Ref_0V = new System.Windows.Forms.RadioButton();
                this.rb_Ref_10V = new System.Windows.Forms.RadioButton();
                this.ck_AbilAzion = new System.Windows.Forms.CheckBox();
                this.gbDataInfo = new System.Windows.Forms.GroupBox();
                this.tRefreshTimers = new System.Windows.Forms.Timer(this.components);
                this.lbl_PressCicle = new System.Windows.Forms.Label();
                this.lbl_Wait = new System.Windows.Forms.Label();
                this.pBarRampExecTime = new System.Windows.Forms.ProgressBar();
                this.gbAxis.SuspendLayout();
                this.gbReference.SuspendLayout();
                this.gbDataInfo.SuspendLayout();
                this.SuspendLayout();
                // 
                // txt_Velocita
                // 
                resources.ApplyResources(this.txt_Velocita, "txt_Velocita");
                this.txt_Velocita.ForeColor = System.Drawing.Color.Black;
                this.txt_Velocita.Name = "txt_Velocita";
                // 
                // label2
                // 
                resources.ApplyResources(this.label2, "label2");
                this.label2.BackColor = System.Drawing.Color.Transparent;
                this.label2.ForeColor = System.Drawing.Color.Black;
                this.label2.Name = "label2";
                // 
                // txt_Posizione
                // 
                resources.ApplyResources(this.txt_Posizione, "txt_Posizione");
                this.txt_Posizione.ForeColor = System.Drawing.Color.Black;
                this.txt_Posizione.Name = "txt_Posizione";
                // 
                // label3
                // 
                resources.ApplyResources(this.label3, "label3");
                this.label3.BackColor = System.Drawing.Color.Transparent;
                this.label3.ForeColor = System.Drawing.Color.Black;
                this.label3.Name = "label3";
                // 
                // txt_VelTeor
                // 
                resources.ApplyResources(this.txt_VelTeor, "txt_VelTeor");
                this.txt_VelTeor.ForeColor = System.Drawing.Color.Black;
                this.txt_VelTeor.Name = "txt_VelTeor";
                // 
                // label4
                // 
                resources.ApplyResources(this.label4, "label4");
                this.label4.BackColor = System.Drawing.Color.Transparent;
                this.label4.ForeColor = System.Drawing.Color.Black;
                this.label4.Name = "label4";
                // 
                // btn_cancel
                // 
                this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                resources.ApplyResources(this.btn_cancel, "btn_cancel");
                this.btn_cancel.Name = "btn_cancel";
                this.btn_cancel.UseVisualStyleBackColor = true;
                // 
                // btn_Esegui
                // 
                resources.ApplyResources(this.btn_Esegui, "btn_Esegui");
                this.btn_Esegui.Name = "btn_Esegui";
                this.btn_Esegui.UseVisualStyleBackColor = true;
                this.btn_Esegui.Click += new System.EventHandler(this.btn_Esegui_Click);
                // 
                // txt_UserDefV
                // 
                resources.ApplyResources(this.txt_UserDefV, "txt_UserDefV");
                this.txt_UserDefV.ForeColor = System.Drawing.Color.Black;
                this.txt_UserDefV.Name = "txt_UserDefV";
                this.txt_UserDefV.Leave += new System.EventHandler(this.txt_UserDefV_Leave);
                // 
                // btn_config
                // 
                this.btn_config.BackColor = System.Drawing.SystemColors.Control;
                resources.ApplyResources(this.btn_config, "btn_config");
                this.btn_config.ForeColor = System.Drawing.SystemColors.ControlText;
                this.btn_config.Name = "btn_config";
                this.btn_config.UseVisualStyleBackColor = false;
                this.btn_config.Click += new System.EventHandler(this.btn_config_Click);
                // 
                // gbAxis
                // 
                this.gbAxis.Controls.Add(this.rb_Asse_PM);
                this.gbAxis.Controls.Add(this.rb_Asse_C);
                this.gbAxis.Controls.Add(this.rb_Asse_RM);
                this.gbAxis.Controls.Add(this.rb_Asse_A);
                this.gbAxis.Controls.Add(this.rb_Asse_PT);
                this.gbAxis.Controls.Add(this.rb_Asse_Z);
                this.gbAxis.Controls.Add(this.rb_Asse_Y);
                this.gbAxis.Controls.Add(this.rb_Asse_X);
                resources.ApplyResources(this.gbAxis, "gbAxis");
                this.gbAxis.Name = "gbAxis";
                this.gbAxis.TabStop = false;
                // 
                // rb_Asse_PM
                // 
                resources.ApplyResources(this.rb_Asse_PM, "rb_Asse_PM");
                this.rb_Asse_PM.Name = "rb_Asse_PM";
                this.rb_Asse_PM.UseVisualStyleBackColor = true;
                // 
                // rb_Asse_C
                // 
                resources.ApplyResources(this.rb_Asse_C, "rb_Asse_C");
                this.rb_Asse_C.Name = "rb_Asse_C";
                this.rb_Asse_C.UseVisualStyleBackColor = true;
                // 
                // rb_Asse_RM
                // 
                resources.ApplyResources(this.rb_Asse_RM, "rb_Asse_RM");
                this.rb_Asse_RM.Name = "rb_Asse_RM";
                this.rb_Asse_RM.UseVisualStyleBackColor = true;
                // 
                // rb_Asse_A
                // 
                resources.ApplyResources(this.rb_Asse_A, "rb_Asse_A");
                this.rb_Asse_A.Name = "rb_Asse_A";
                this.rb_Asse_A.UseVisualStyleBackColor = true;
                // 
                // rb_Asse_PT
                // 
                resources.ApplyResources(this.rb_Asse_PT, "rb_Asse_PT");
                this.rb_Asse_PT.Name = "rb_Asse_PT";
                this.rb_Asse_PT.UseVisualStyleBackColor = true;
                // 
                // rb_Asse_Z
                // 
                resources.ApplyResources(this.rb_Asse_Z, "rb_Asse_Z");
                this.rb_Asse_Z.Name = "rb_Asse_Z";
                this.rb_Asse_Z.UseVisualStyleBackColor = true;
                // 
                // rb_Asse_Y
                // 
                resources.ApplyResources(this.rb_Asse_Y, "rb_Asse_Y");
                this.rb_Asse_Y.Name = "rb_Asse_Y";
                this.rb_Asse_Y.UseVisualStyleBackColor = true;
                // 
                // rb_Asse_X
                // 
                resources.ApplyResources(this.rb_Asse_X, "rb_Asse_X");
                this.rb_Asse_X.Checked = true;
                this.rb_Asse_X.Name = "rb_Asse_X";
                this.rb_Asse_X.TabStop = true;
                this.rb_Asse_X.UseVisualStyleBackColor = true;
                // 
                // gbReference
                // 
                this.gbReference.Controls.Add(this.label1);
                this.gbReference.Controls.Add(this.rb_Ref_UserDef);
                this.gbReference.Controls.Add(this.rb_Ref_8V);
                this.gbReference.Controls.Add(this.rb_Ref_759V);
                this.gbReference.Controls.Add(this.rb_Ref_0V);
                this.gbReference.Controls.Add(this.txt_UserDefV);
                this.gbReference.Controls.Add(this.rb_Ref_10V);
                resources.ApplyResources(this.gbReference, "gbReference");
                this.gbReference.Name = "gbReference";
                this.gbReference.TabStop = false;
                // 
                // label1
                // 
                resources.ApplyResources(this.label1, "label1");
                this.label1.BackColor = System.Drawing.Color.Transparent;
                this.label1.ForeColor = System.Drawing.Color.Black;
                this.label1.Name = "label1";
                // 
                // rb_Ref_UserDef
                // 
                resources.ApplyResources(this.rb_Ref_UserDef, "rb_Ref_UserDef");
                this.rb_Ref_UserDef.Name = "rb_Ref_UserDef";
                this.rb_Ref_UserDef.UseVisualStyleBackColor = true;
                this.rb_Ref_UserDef.CheckedChanged += new System.EventHandler(this.rb_Ref_UserDef_CheckedChanged);
                // 
                // rb_Ref_8V
                // 
                resources.ApplyResources(this.rb_Ref_8V, "rb_Ref_8V");
                this.rb_Ref_8V.Name = "rb_Ref_8V";
                this.rb_Ref_8V.UseVisualStyleBackColor = true;
                this.rb_Ref_8V.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
                // 
                // rb_Ref_759V
                // 
                resources.ApplyResources(this.rb_Ref_759V, "rb_Ref_759V");
                this.rb_Ref_759V.Name = "rb_Ref_759V";
                this.rb_Ref_759V.UseVisualStyleBackColor = true;
                this.rb_Ref_759V.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
                // 
                // rb_Ref_0V
                // 
                resources.ApplyResources(this.rb_Ref_0V, "rb_Ref_0V");
                this.rb_Ref_0V.Checked = true;
                this.rb_Ref_0V.Name = "rb_Ref_0V";
                this.rb_Ref_0V.TabStop = true;
                this.rb_Ref_0V.UseVisualStyleBackColor = true;
                this.rb_Ref_0V.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
                // 
                // rb_Ref_10V
                // 
                resources.ApplyResources(this.rb_Ref_10V, "rb_Ref_10V");
                this.rb_Ref_10V.Name = "rb_Ref_10V";
                this.rb_Ref_10V.UseVisualStyleBackColor = true;
                this.rb_Ref_10V.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
                // 
                // ck_AbilAzion
                // 
                resources.ApplyResources(this.ck_AbilAzion, "ck_AbilAzion");
                this.ck_AbilAzion.ForeColor = System.Drawing.Color.Black;
                this.ck_AbilAzion.Name = "ck_AbilAzion";
                this.ck_AbilAzion.UseVisualStyleBackColor = true;
                // 
                // gbDataInfo
                // 
                this.gbDataInfo.Controls.Add(this.label2);
                this.gbDataInfo.Controls.Add(this.label4);
                this.gbDataInfo.Controls.Add(this.txt_VelTeor);
                this.gbDataInfo.Controls.Add(this.label3);
                this.gbDataInfo.Controls.Add(this.txt_Posizione);
                this.gbDataInfo.Controls.Add(this.txt_Velocita);
                resources.ApplyResources(this.gbDataInfo, "gbDataInfo");
                this.gbDataInfo.Name = "gbDataInfo";
                this.gbDataInfo.TabStop = false;
                // 
                // tRefreshTimers
                // 
                this.tRefreshTimers.Interval = 50;
                this.tRefreshTimers.Tick += new System.EventHandler(this.tRefreshTimers_Tick);
                // 
                // lbl_PressCicle
                // 
                resources.ApplyResources(this.lbl_PressCicle, "lbl_PressCicle");
                this.lbl_PressCicle.ForeColor = System.Drawing.Color.DarkOrange;
                this.lbl_PressCicle.Name = "lbl_PressCicle";
                // 
                // lbl_Wait
                // 
                resources.ApplyResources(this.lbl_Wait, "lbl_Wait");
                this.lbl_Wait.ForeColor = System.Drawing.Color.YellowGreen;
                this.lbl_Wait.Name = "lbl_Wait";
                // 
                // pBarRampExecTime
                // 
                resources.ApplyResources(this.pBarRampExecTime, "pBarRampExecTime");
                this.pBarRampExecTime.Name = "pBarRampExecTime";
                // 
                // $this
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.btn_cancel;
                this.Controls.Add(this.pBarRampExecTime);
                this.Controls.Add(this.lbl_Wait);
                this.Controls.Add(this.lbl_PressCicle);
                this.Controls.Add(this.gbDataInfo);
                this.Controls.Add(this.ck_AbilAzion);
                this.Controls.Add(this.gbReference);
                this.Controls.Add(this.gbAxis);
                this.Controls.Add(this.btn_config);
                this.Controls.Add(this.btn_cancel);
                this.Controls.Add(this.btn_Esegui);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "MovimentoAssi";
                this.ShowInTaskbar = false;
                this.Shown += new System.EventHandler(this.MovimentoAssi_Shown);
                this.gbAxis.ResumeLayout(false);
                this.gbAxis.PerformLayout();
                this.gbReference.ResumeLayout(false);
                this.gbReference.PerformLayout();
                this.gbDataInfo.ResumeLayout(false);
                this.gbDataInfo.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();

		}
			#endregion
		}
	}

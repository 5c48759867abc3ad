namespace PELLATRA {
	partial class CopiaFiles {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::PELLATRA.CopiaFiles));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rb_SelectDestinationFolder = new System.Windows.Forms.RadioButton();
			this.rb_ARCHIVEdestination = new System.Windows.Forms.RadioButton();
			this.rb_NETdestination = new System.Windows.Forms.RadioButton();
			this.rb_USBdestination = new System.Windows.Forms.RadioButton();
			this.rb_FLOPPYdestination = new System.Windows.Forms.RadioButton();
			this.rb_HDdestination = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rb_SelectSourceFolder = new System.Windows.Forms.RadioButton();
			this.rb_ARCHIVEsource = new System.Windows.Forms.RadioButton();
			this.rb_NETsource = new System.Windows.Forms.RadioButton();
			this.rb_USBsource = new System.Windows.Forms.RadioButton();
			this.rb_FLOPPYsource = new System.Windows.Forms.RadioButton();
			this.rb_HDsource = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rb_PRG = new System.Windows.Forms.RadioButton();
			this.rb_DAT = new System.Windows.Forms.RadioButton();
			this.rb_OPT = new System.Windows.Forms.RadioButton();
			this.btn_apply = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ck_OverwriteConfirmation = new System.Windows.Forms.CheckBox();
			this.ck_DeleteSource = new System.Windows.Forms.CheckBox();
			this.lbl_WaitPlease = new System.Windows.Forms.Label();
			this.btn_ImpGlaver = new System.Windows.Forms.Button();
			this.lbl_S1 = new System.Windows.Forms.Label();
			this.lbl_S2 = new System.Windows.Forms.Label();
			this.lbl_D2 = new System.Windows.Forms.Label();
			this.lbl_D1 = new System.Windows.Forms.Label();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_cancel, "btn_cancel");
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.rb_SelectDestinationFolder);
			this.groupBox3.Controls.Add(this.rb_ARCHIVEdestination);
			this.groupBox3.Controls.Add(this.rb_NETdestination);
			this.groupBox3.Controls.Add(this.rb_USBdestination);
			this.groupBox3.Controls.Add(this.rb_FLOPPYdestination);
			this.groupBox3.Controls.Add(this.rb_HDdestination);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.ForeColor = System.Drawing.Color.Black;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// rb_SelectDestinationFolder
			// 
			resources.ApplyResources(this.rb_SelectDestinationFolder, "rb_SelectDestinationFolder");
			this.rb_SelectDestinationFolder.Name = "rb_SelectDestinationFolder";
			this.rb_SelectDestinationFolder.UseVisualStyleBackColor = true;
			this.rb_SelectDestinationFolder.Click += new System.EventHandler(this.rb_Destination_Click);
			// 
			// rb_ARCHIVEdestination
			// 
			resources.ApplyResources(this.rb_ARCHIVEdestination, "rb_ARCHIVEdestination");
			this.rb_ARCHIVEdestination.Name = "rb_ARCHIVEdestination";
			this.rb_ARCHIVEdestination.UseVisualStyleBackColor = true;
			this.rb_ARCHIVEdestination.Click += new System.EventHandler(this.rb_Destination_Click);
			// 
			// rb_NETdestination
			// 
			resources.ApplyResources(this.rb_NETdestination, "rb_NETdestination");
			this.rb_NETdestination.Name = "rb_NETdestination";
			this.rb_NETdestination.UseVisualStyleBackColor = true;
			this.rb_NETdestination.Click += new System.EventHandler(this.rb_Destination_Click);
			// 
			// rb_USBdestination
			// 
			resources.ApplyResources(this.rb_USBdestination, "rb_USBdestination");
			this.rb_USBdestination.Checked = true;
			this.rb_USBdestination.Name = "rb_USBdestination";
			this.rb_USBdestination.TabStop = true;
			this.rb_USBdestination.UseVisualStyleBackColor = true;
			this.rb_USBdestination.Click += new System.EventHandler(this.rb_Destination_Click);
			// 
			// rb_FLOPPYdestination
			// 
			resources.ApplyResources(this.rb_FLOPPYdestination, "rb_FLOPPYdestination");
			this.rb_FLOPPYdestination.Name = "rb_FLOPPYdestination";
			this.rb_FLOPPYdestination.UseVisualStyleBackColor = true;
			this.rb_FLOPPYdestination.Click += new System.EventHandler(this.rb_Destination_Click);
			// 
			// rb_HDdestination
			// 
			resources.ApplyResources(this.rb_HDdestination, "rb_HDdestination");
			this.rb_HDdestination.Name = "rb_HDdestination";
			this.rb_HDdestination.UseVisualStyleBackColor = true;
			this.rb_HDdestination.Click += new System.EventHandler(this.rb_Destination_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.rb_SelectSourceFolder);
			this.groupBox1.Controls.Add(this.rb_ARCHIVEsource);
			this.groupBox1.Controls.Add(this.rb_NETsource);
			this.groupBox1.Controls.Add(this.rb_USBsource);
			this.groupBox1.Controls.Add(this.rb_FLOPPYsource);
			this.groupBox1.Controls.Add(this.rb_HDsource);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// rb_SelectSourceFolder
			// 
			resources.ApplyResources(this.rb_SelectSourceFolder, "rb_SelectSourceFolder");
			this.rb_SelectSourceFolder.Name = "rb_SelectSourceFolder";
			this.rb_SelectSourceFolder.UseVisualStyleBackColor = true;
			this.rb_SelectSourceFolder.Click += new System.EventHandler(this.rb_Source_Click);
			// 
			// rb_ARCHIVEsource
			// 
			resources.ApplyResources(this.rb_ARCHIVEsource, "rb_ARCHIVEsource");
			this.rb_ARCHIVEsource.Name = "rb_ARCHIVEsource";
			this.rb_ARCHIVEsource.UseVisualStyleBackColor = true;
			this.rb_ARCHIVEsource.Click += new System.EventHandler(this.rb_Source_Click);
			// 
			// rb_NETsource
			// 
			resources.ApplyResources(this.rb_NETsource, "rb_NETsource");
			this.rb_NETsource.Name = "rb_NETsource";
			this.rb_NETsource.UseVisualStyleBackColor = true;
			this.rb_NETsource.Click += new System.EventHandler(this.rb_Source_Click);
			// 
			// rb_USBsource
			// 
			resources.ApplyResources(this.rb_USBsource, "rb_USBsource");
			this.rb_USBsource.Name = "rb_USBsource";
			this.rb_USBsource.UseVisualStyleBackColor = true;
			this.rb_USBsource.Click += new System.EventHandler(this.rb_Source_Click);
			// 
			// rb_FLOPPYsource
			// 
			resources.ApplyResources(this.rb_FLOPPYsource, "rb_FLOPPYsource");
			this.rb_FLOPPYsource.Name = "rb_FLOPPYsource";
			this.rb_FLOPPYsource.UseVisualStyleBackColor = true;
			this.rb_FLOPPYsource.Click += new System.EventHandler(this.rb_Source_Click);
			// 
			// rb_HDsource
			// 
			resources.ApplyResources(this.rb_HDsource, "rb_HDsource");
			this.rb_HDsource.Checked = true;
			this.rb_HDsource.Name = "rb_HDsource";
			this.rb_HDsource.TabStop = true;
			this.rb_HDsource.UseVisualStyleBackColor = true;
			this.rb_HDsource.Click += new System.EventHandler(this.rb_Source_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.rb_PRG);
			this.groupBox2.Controls.Add(this.rb_DAT);
			this.groupBox2.Controls.Add(this.rb_OPT);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// rb_PRG
			// 
			resources.ApplyResources(this.rb_PRG, "rb_PRG");
			this.rb_PRG.Name = "rb_PRG";
			this.rb_PRG.UseVisualStyleBackColor = true;
			this.rb_PRG.Click += new System.EventHandler(this.rb_FileType_Click);
			// 
			// rb_DAT
			// 
			resources.ApplyResources(this.rb_DAT, "rb_DAT");
			this.rb_DAT.Name = "rb_DAT";
			this.rb_DAT.UseVisualStyleBackColor = true;
			this.rb_DAT.Click += new System.EventHandler(this.rb_FileType_Click);
			// 
			// rb_OPT
			// 
			resources.ApplyResources(this.rb_OPT, "rb_OPT");
			this.rb_OPT.Checked = true;
			this.rb_OPT.Name = "rb_OPT";
			this.rb_OPT.TabStop = true;
			this.rb_OPT.UseVisualStyleBackColor = true;
			this.rb_OPT.Click += new System.EventHandler(this.rb_FileType_Click);
			// 
			// btn_apply
			// 
			resources.ApplyResources(this.btn_apply, "btn_apply");
			this.btn_apply.Name = "btn_apply";
			this.btn_apply.UseVisualStyleBackColor = true;
			this.btn_apply.Click += new System.EventHandler(this.btn_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.ck_OverwriteConfirmation);
			this.groupBox4.Controls.Add(this.ck_DeleteSource);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// ck_OverwriteConfirmation
			// 
			resources.ApplyResources(this.ck_OverwriteConfirmation, "ck_OverwriteConfirmation");
			this.ck_OverwriteConfirmation.Checked = true;
			this.ck_OverwriteConfirmation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ck_OverwriteConfirmation.Name = "ck_OverwriteConfirmation";
			this.ck_OverwriteConfirmation.UseVisualStyleBackColor = true;
			this.ck_OverwriteConfirmation.Click += new System.EventHandler(this.ck_Mode_Click);
			// 
			// ck_DeleteSource
			// 
			resources.ApplyResources(this.ck_DeleteSource, "ck_DeleteSource");
			this.ck_DeleteSource.Name = "ck_DeleteSource";
			this.ck_DeleteSource.UseVisualStyleBackColor = true;
			this.ck_DeleteSource.Click += new System.EventHandler(this.ck_Mode_Click);
			// 
			// lbl_WaitPlease
			// 
			this.lbl_WaitPlease.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lbl_WaitPlease, "lbl_WaitPlease");
			this.lbl_WaitPlease.ForeColor = System.Drawing.Color.Red;
			this.lbl_WaitPlease.Name = "lbl_WaitPlease";
			// 
			// btn_ImpGlaver
			// 
			resources.ApplyResources(this.btn_ImpGlaver, "btn_ImpGlaver");
			this.btn_ImpGlaver.Name = "btn_ImpGlaver";
			this.btn_ImpGlaver.UseVisualStyleBackColor = true;
			this.btn_ImpGlaver.Click += new System.EventHandler(this.btn_ImpGlaver_Click);
			// 
			// lbl_S1
			// 
			resources.ApplyResources(this.lbl_S1, "lbl_S1");
			this.lbl_S1.Name = "lbl_S1";
			// 
			// lbl_S2
			// 
			resources.ApplyResources(this.lbl_S2, "lbl_S2");
			this.lbl_S2.Name = "lbl_S2";
			// 
			// lbl_D2
			// 
			resources.ApplyResources(this.lbl_D2, "lbl_D2");
			this.lbl_D2.Name = "lbl_D2";
			// 
			// lbl_D1
			// 
			resources.ApplyResources(this.lbl_D1, "lbl_D1");
			this.lbl_D1.Name = "lbl_D1";
			// 
			// CopiaFiles
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.btn_cancel;
			this.Controls.Add(this.lbl_D2);
			this.Controls.Add(this.lbl_D1);
			this.Controls.Add(this.lbl_S2);
			this.Controls.Add(this.lbl_S1);
			this.Controls.Add(this.btn_ImpGlaver);
			this.Controls.Add(this.lbl_WaitPlease);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_apply);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CopiaFiles";
			this.ShowInTaskbar = false;
			this.Shown += new System.EventHandler(this.CopiaFiles_Shown);
			this.Load += new System.EventHandler(this.CopiaFiles_Load);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rb_NETsource;
		private System.Windows.Forms.RadioButton rb_USBsource;
		private System.Windows.Forms.RadioButton rb_FLOPPYsource;
		private System.Windows.Forms.RadioButton rb_HDsource;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rb_DAT;
		private System.Windows.Forms.RadioButton rb_OPT;
		private System.Windows.Forms.RadioButton rb_NETdestination;
		private System.Windows.Forms.RadioButton rb_USBdestination;
		private System.Windows.Forms.RadioButton rb_FLOPPYdestination;
		private System.Windows.Forms.RadioButton rb_HDdestination;
		private System.Windows.Forms.Button btn_apply;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox ck_OverwriteConfirmation;
		private System.Windows.Forms.CheckBox ck_DeleteSource;
		private System.Windows.Forms.RadioButton rb_ARCHIVEdestination;
		private System.Windows.Forms.RadioButton rb_ARCHIVEsource;
        private System.Windows.Forms.RadioButton rb_PRG;
        private System.Windows.Forms.Label lbl_WaitPlease;
        private System.Windows.Forms.Button btn_ImpGlaver;
        private System.Windows.Forms.RadioButton rb_SelectSourceFolder;
        private System.Windows.Forms.RadioButton rb_SelectDestinationFolder;
        private System.Windows.Forms.Label lbl_S1;
        private System.Windows.Forms.Label lbl_S2;
        private System.Windows.Forms.Label lbl_D2;
        private System.Windows.Forms.Label lbl_D1;

	}
}

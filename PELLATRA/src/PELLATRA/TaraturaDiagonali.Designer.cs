namespace PELLATRA
{
	partial class TaraturaDiagonali
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.PictureBox pb_Image;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txt_a;
		private System.Windows.Forms.TextBox txt_b;
		private System.Windows.Forms.TextBox txt_d1;
		private System.Windows.Forms.TextBox txt_d2;
		private System.Windows.Forms.TextBox txt_L;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel p_statusBar;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_apply;
		private System.Windows.Forms.Button btn_ok;
		
		/// <summary>
		/// Disposing resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaraturaDiagonali));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txt_a = new System.Windows.Forms.TextBox();
			this.txt_b = new System.Windows.Forms.TextBox();
			this.txt_d1 = new System.Windows.Forms.TextBox();
			this.txt_d2 = new System.Windows.Forms.TextBox();
			this.txt_L = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.p_statusBar = new System.Windows.Forms.Panel();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_apply = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.pb_Image = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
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
			// txt_a
			// 
			resources.ApplyResources(this.txt_a, "txt_a");
			this.txt_a.Name = "txt_a";
			this.txt_a.ReadOnly = true;
			this.txt_a.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txt_a_MouseDoubleClick);
			this.txt_a.Leave += new System.EventHandler(this.txt_a_Leave);
			this.txt_a.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_a_KeyDown);
			// 
			// txt_b
			// 
			resources.ApplyResources(this.txt_b, "txt_b");
			this.txt_b.Name = "txt_b";
			this.txt_b.ReadOnly = true;
			this.txt_b.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txt_b_MouseDoubleClick);
			this.txt_b.Leave += new System.EventHandler(this.txt_b_Leave);
			this.txt_b.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_b_KeyDown);
			// 
			// txt_d1
			// 
			resources.ApplyResources(this.txt_d1, "txt_d1");
			this.txt_d1.Name = "txt_d1";
			this.txt_d1.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_d1.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txt_d1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
			// 
			// txt_d2
			// 
			resources.ApplyResources(this.txt_d2, "txt_d2");
			this.txt_d2.Name = "txt_d2";
			this.txt_d2.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_d2.TextChanged += new System.EventHandler(this.txt_TextChanged);
			this.txt_d2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
			// 
			// txt_L
			// 
			resources.ApplyResources(this.txt_L, "txt_L");
			this.txt_L.Name = "txt_L";
			this.txt_L.ReadOnly = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txt_a);
			this.groupBox1.Controls.Add(this.txt_L);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txt_d2);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txt_d1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txt_b);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// p_statusBar
			// 
			this.p_statusBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.p_statusBar, "p_statusBar");
			this.p_statusBar.Name = "p_statusBar";
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_cancel, "btn_cancel");
			this.btn_cancel.ForeColor = System.Drawing.Color.Black;
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn_apply
			// 
			this.btn_apply.DialogResult = System.Windows.Forms.DialogResult.Yes;
			resources.ApplyResources(this.btn_apply, "btn_apply");
			this.btn_apply.ForeColor = System.Drawing.Color.Black;
			this.btn_apply.Name = "btn_apply";
			this.btn_apply.UseVisualStyleBackColor = true;
			this.btn_apply.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
			resources.ApplyResources(this.btn_ok, "btn_ok");
			this.btn_ok.ForeColor = System.Drawing.Color.Black;
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_Click);
			// 
			// pb_Image
			// 
			this.pb_Image.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pb_Image, "pb_Image");
			this.pb_Image.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb_Image.Name = "pb_Image";
			this.pb_Image.TabStop = false;
			// 
			// TaraturaDiagonali
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_apply);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.p_statusBar);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pb_Image);
			this.Name = "TaraturaDiagonali";
			this.Shown += new System.EventHandler(this.TaraturaDiagonali_Shown);
			this.Load += new System.EventHandler(this.TaraturaDiagonali_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

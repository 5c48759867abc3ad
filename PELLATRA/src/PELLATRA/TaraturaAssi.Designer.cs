namespace PELLATRA
{
  partial class TaraturaAssi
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaraturaAssi));
      this.gbAxis = new System.Windows.Forms.GroupBox();
      this.rb_Asse_M = new System.Windows.Forms.RadioButton();
      this.rb_Asse_Z = new System.Windows.Forms.RadioButton();
      this.rb_Asse_Y = new System.Windows.Forms.RadioButton();
      this.rb_Asse_X = new System.Windows.Forms.RadioButton();
      this.gbDataInfo = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txt_Spost = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.txt_Em = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.txt_Kv = new System.Windows.Forms.TextBox();
      this.txt_Kp = new System.Windows.Forms.TextBox();
      this.btn_cancel = new System.Windows.Forms.Button();
      this.btn_Oscillo = new System.Windows.Forms.Button();
      this.gbReference = new System.Windows.Forms.GroupBox();
      this.rb_Rev = new System.Windows.Forms.RadioButton();
      this.rb_Cont = new System.Windows.Forms.RadioButton();
      this.rb_Step = new System.Windows.Forms.RadioButton();
      this.btn_apply = new System.Windows.Forms.Button();
      this.btn_ok = new System.Windows.Forms.Button();
      this.gbAxis.SuspendLayout();
      this.gbDataInfo.SuspendLayout();
      this.gbReference.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbAxis
      // 
      this.gbAxis.Controls.Add(this.rb_Asse_M);
      this.gbAxis.Controls.Add(this.rb_Asse_Z);
      this.gbAxis.Controls.Add(this.rb_Asse_Y);
      this.gbAxis.Controls.Add(this.rb_Asse_X);
      resources.ApplyResources(this.gbAxis, "gbAxis");
      this.gbAxis.Name = "gbAxis";
      this.gbAxis.TabStop = false;
      // 
      // rb_Asse_M
      // 
      resources.ApplyResources(this.rb_Asse_M, "rb_Asse_M");
      this.rb_Asse_M.Name = "rb_Asse_M";
      this.rb_Asse_M.UseVisualStyleBackColor = true;
      this.rb_Asse_M.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
      // 
      // rb_Asse_Z
      // 
      resources.ApplyResources(this.rb_Asse_Z, "rb_Asse_Z");
      this.rb_Asse_Z.Name = "rb_Asse_Z";
      this.rb_Asse_Z.UseVisualStyleBackColor = true;
      this.rb_Asse_Z.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
      // 
      // rb_Asse_Y
      // 
      resources.ApplyResources(this.rb_Asse_Y, "rb_Asse_Y");
      this.rb_Asse_Y.Name = "rb_Asse_Y";
      this.rb_Asse_Y.UseVisualStyleBackColor = true;
      this.rb_Asse_Y.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
      // 
      // rb_Asse_X
      // 
      resources.ApplyResources(this.rb_Asse_X, "rb_Asse_X");
      this.rb_Asse_X.Checked = true;
      this.rb_Asse_X.Name = "rb_Asse_X";
      this.rb_Asse_X.TabStop = true;
      this.rb_Asse_X.UseVisualStyleBackColor = true;
      this.rb_Asse_X.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
      // 
      // gbDataInfo
      // 
      this.gbDataInfo.Controls.Add(this.label1);
      this.gbDataInfo.Controls.Add(this.txt_Spost);
      this.gbDataInfo.Controls.Add(this.label2);
      this.gbDataInfo.Controls.Add(this.label4);
      this.gbDataInfo.Controls.Add(this.txt_Em);
      this.gbDataInfo.Controls.Add(this.label3);
      this.gbDataInfo.Controls.Add(this.txt_Kv);
      this.gbDataInfo.Controls.Add(this.txt_Kp);
      resources.ApplyResources(this.gbDataInfo, "gbDataInfo");
      this.gbDataInfo.Name = "gbDataInfo";
      this.gbDataInfo.TabStop = false;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Name = "label1";
      // 
      // txt_Spost
      // 
      resources.ApplyResources(this.txt_Spost, "txt_Spost");
      this.txt_Spost.ForeColor = System.Drawing.Color.Black;
      this.txt_Spost.Name = "txt_Spost";
      this.txt_Spost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.ForeColor = System.Drawing.Color.Black;
      this.label2.Name = "label2";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.ForeColor = System.Drawing.Color.Black;
      this.label4.Name = "label4";
      // 
      // txt_Em
      // 
      resources.ApplyResources(this.txt_Em, "txt_Em");
      this.txt_Em.ForeColor = System.Drawing.Color.Black;
      this.txt_Em.Name = "txt_Em";
      this.txt_Em.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.ForeColor = System.Drawing.Color.Black;
      this.label3.Name = "label3";
      // 
      // txt_Kv
      // 
      resources.ApplyResources(this.txt_Kv, "txt_Kv");
      this.txt_Kv.ForeColor = System.Drawing.Color.Black;
      this.txt_Kv.Name = "txt_Kv";
      this.txt_Kv.TextChanged += new System.EventHandler(this.txt_TextChanged);
      this.txt_Kv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
      // 
      // txt_Kp
      // 
      resources.ApplyResources(this.txt_Kp, "txt_Kp");
      this.txt_Kp.ForeColor = System.Drawing.Color.Black;
      this.txt_Kp.Name = "txt_Kp";
      this.txt_Kp.TextChanged += new System.EventHandler(this.txt_TextChanged);
      this.txt_Kp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
      // 
      // btn_cancel
      // 
      this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.btn_cancel, "btn_cancel");
      this.btn_cancel.Name = "btn_cancel";
      this.btn_cancel.UseVisualStyleBackColor = true;
      // 
      // btn_Oscillo
      // 
      resources.ApplyResources(this.btn_Oscillo, "btn_Oscillo");
      this.btn_Oscillo.Name = "btn_Oscillo";
      this.btn_Oscillo.UseVisualStyleBackColor = true;
      this.btn_Oscillo.Click += new System.EventHandler(this.btn_Oscillo_Click);
      // 
      // gbReference
      // 
      this.gbReference.Controls.Add(this.rb_Rev);
      this.gbReference.Controls.Add(this.rb_Cont);
      this.gbReference.Controls.Add(this.rb_Step);
      resources.ApplyResources(this.gbReference, "gbReference");
      this.gbReference.Name = "gbReference";
      this.gbReference.TabStop = false;
      // 
      // rb_Rev
      // 
      resources.ApplyResources(this.rb_Rev, "rb_Rev");
      this.rb_Rev.Name = "rb_Rev";
      this.rb_Rev.UseVisualStyleBackColor = true;
      // 
      // rb_Cont
      // 
      resources.ApplyResources(this.rb_Cont, "rb_Cont");
      this.rb_Cont.Checked = true;
      this.rb_Cont.Name = "rb_Cont";
      this.rb_Cont.TabStop = true;
      this.rb_Cont.UseVisualStyleBackColor = true;
      // 
      // rb_Step
      // 
      resources.ApplyResources(this.rb_Step, "rb_Step");
      this.rb_Step.Name = "rb_Step";
      this.rb_Step.UseVisualStyleBackColor = true;
      // 
      // btn_apply
      // 
      this.btn_apply.BackColor = System.Drawing.SystemColors.ButtonFace;
      resources.ApplyResources(this.btn_apply, "btn_apply");
      this.btn_apply.Name = "btn_apply";
      this.btn_apply.UseVisualStyleBackColor = false;
      this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
      // 
      // btn_ok
      // 
      this.btn_ok.BackColor = System.Drawing.SystemColors.ButtonFace;
      resources.ApplyResources(this.btn_ok, "btn_ok");
      this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btn_ok.Name = "btn_ok";
      this.btn_ok.UseVisualStyleBackColor = false;
      // 
      // TaraturaAssi
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_cancel;
      this.Controls.Add(this.btn_apply);
      this.Controls.Add(this.btn_ok);
      this.Controls.Add(this.gbReference);
      this.Controls.Add(this.btn_cancel);
      this.Controls.Add(this.btn_Oscillo);
      this.Controls.Add(this.gbDataInfo);
      this.Controls.Add(this.gbAxis);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "TaraturaAssi";
      this.Shown += new System.EventHandler(this.TaraturaAssi_Shown);
      this.Load += new System.EventHandler(this.TaraturaAssi_Load);
      this.gbAxis.ResumeLayout(false);
      this.gbAxis.PerformLayout();
      this.gbDataInfo.ResumeLayout(false);
      this.gbDataInfo.PerformLayout();
      this.gbReference.ResumeLayout(false);
      this.gbReference.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.GroupBox gbAxis;
    private System.Windows.Forms.RadioButton rb_Asse_M;
    private System.Windows.Forms.RadioButton rb_Asse_Z;
    private System.Windows.Forms.RadioButton rb_Asse_Y;
    private System.Windows.Forms.RadioButton rb_Asse_X;
    private System.Windows.Forms.GroupBox gbDataInfo;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txt_Em;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txt_Kv;
    private System.Windows.Forms.TextBox txt_Kp;
    private System.Windows.Forms.Button btn_cancel;
    private System.Windows.Forms.Button btn_Oscillo;
    private System.Windows.Forms.GroupBox gbReference;
    private System.Windows.Forms.RadioButton rb_Rev;
    private System.Windows.Forms.RadioButton rb_Cont;
    private System.Windows.Forms.RadioButton rb_Step;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txt_Spost;
    private System.Windows.Forms.Button btn_apply;
    private System.Windows.Forms.Button btn_ok;
  }
}

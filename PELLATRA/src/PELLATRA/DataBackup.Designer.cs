namespace PELLATRA
{
  partial class DataBackup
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBackup));
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.btn_close = new System.Windows.Forms.Button();
      this.btn_start = new System.Windows.Forms.Button();
      this.txt_traceFileName = new System.Windows.Forms.TextBox();
      this.txt_movemFileName = new System.Windows.Forms.TextBox();
      this.txt_zipFileName = new System.Windows.Forms.TextBox();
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
      // btn_close
      // 
      resources.ApplyResources(this.btn_close, "btn_close");
      this.btn_close.Name = "btn_close";
      this.btn_close.UseVisualStyleBackColor = true;
      this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
      // 
      // btn_start
      // 
      resources.ApplyResources(this.btn_start, "btn_start");
      this.btn_start.Name = "btn_start";
      this.btn_start.UseVisualStyleBackColor = true;
      this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
      // 
      // txt_traceFileName
      // 
      resources.ApplyResources(this.txt_traceFileName, "txt_traceFileName");
      this.txt_traceFileName.Name = "txt_traceFileName";
      // 
      // txt_movemFileName
      // 
      resources.ApplyResources(this.txt_movemFileName, "txt_movemFileName");
      this.txt_movemFileName.Name = "txt_movemFileName";
      // 
      // txt_zipFileName
      // 
      resources.ApplyResources(this.txt_zipFileName, "txt_zipFileName");
      this.txt_zipFileName.Name = "txt_zipFileName";
      // 
      // DataBackup
      // 
      this.AcceptButton = this.btn_start;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_close;
      this.Controls.Add(this.txt_zipFileName);
      this.Controls.Add(this.txt_movemFileName);
      this.Controls.Add(this.txt_traceFileName);
      this.Controls.Add(this.btn_start);
      this.Controls.Add(this.btn_close);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DataBackup";
      this.ShowInTaskbar = false;
      this.Shown += new System.EventHandler(this.DataBackup_Shown);
      this.Load += new System.EventHandler(this.DataBackup_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button btn_close;
    private System.Windows.Forms.Button btn_start;
    private System.Windows.Forms.TextBox txt_traceFileName;
    private System.Windows.Forms.TextBox txt_movemFileName;
    private System.Windows.Forms.TextBox txt_zipFileName;
  }
}

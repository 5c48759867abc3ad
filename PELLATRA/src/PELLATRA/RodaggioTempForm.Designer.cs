namespace PELLATRA
{
  partial class RodaggioTemp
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RodaggioTemp));
      this.btn_cancel = new System.Windows.Forms.Button();
      this.btn_start = new System.Windows.Forms.Button();
      this.btn_stop = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.txt_Durata = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.txt_TempoTrascorso = new System.Windows.Forms.TextBox();
      this.timerRodagTemp = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // btn_cancel
      // 
      this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.btn_cancel, "btn_cancel");
      this.btn_cancel.Name = "btn_cancel";
      this.btn_cancel.UseVisualStyleBackColor = true;
      // 
      // btn_start
      // 
      resources.ApplyResources(this.btn_start, "btn_start");
      this.btn_start.Name = "btn_start";
      this.btn_start.UseVisualStyleBackColor = true;
      this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
      // 
      // btn_stop
      // 
      resources.ApplyResources(this.btn_stop, "btn_stop");
      this.btn_stop.Name = "btn_stop";
      this.btn_stop.UseVisualStyleBackColor = true;
      this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // txt_Durata
      // 
      resources.ApplyResources(this.txt_Durata, "txt_Durata");
      this.txt_Durata.Name = "txt_Durata";
      this.txt_Durata.Leave += new System.EventHandler(this.txt_Durata_Leave);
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
      // txt_TempoTrascorso
      // 
      this.txt_TempoTrascorso.BackColor = System.Drawing.Color.DodgerBlue;
      resources.ApplyResources(this.txt_TempoTrascorso, "txt_TempoTrascorso");
      this.txt_TempoTrascorso.Name = "txt_TempoTrascorso";
      this.txt_TempoTrascorso.ReadOnly = true;
      // 
      // timerRodagTemp
      // 
      this.timerRodagTemp.Tick += new System.EventHandler(this.timerRodagTemp_Tick);
      // 
      // RodaggioTemp
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_cancel;
      this.Controls.Add(this.txt_TempoTrascorso);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.txt_Durata);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btn_stop);
      this.Controls.Add(this.btn_cancel);
      this.Controls.Add(this.btn_start);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "RodaggioTemp";
      this.Shown += new System.EventHandler(this.RodaggioTemp_Shown);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RodaggioTemp_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Button btn_cancel;
    private System.Windows.Forms.Button btn_start;
    private System.Windows.Forms.Button btn_stop;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txt_Durata;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txt_TempoTrascorso;
    private System.Windows.Forms.Timer timerRodagTemp;
  }
}

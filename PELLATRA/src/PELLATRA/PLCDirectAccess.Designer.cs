using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PELLATRA
{
  partial class PLCDirectAccess
  {
    private LOG.LOG _Log = null;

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
      this.btn_cancel = new System.Windows.Forms.Button();
      this.btn_Write = new System.Windows.Forms.Button();
      this.btn_Read = new System.Windows.Forms.Button();
      this.txt_IPAddress = new System.Windows.Forms.TextBox();
      this.lb_DBWrite = new System.Windows.Forms.ListBox();
      this.lb_DBRead = new System.Windows.Forms.ListBox();
      this.gb_DBSelect = new System.Windows.Forms.GroupBox();
      this.lb_DBStatus = new System.Windows.Forms.ListBox();
      this.txt_LungS = new System.Windows.Forms.TextBox();
      this.txt_LungW = new System.Windows.Forms.TextBox();
      this.txt_LungR = new System.Windows.Forms.TextBox();
      this.txt_Status = new System.Windows.Forms.TextBox();
      this.txt_Write = new System.Windows.Forms.TextBox();
      this.txt_Read = new System.Windows.Forms.TextBox();
      this.rb_DB502 = new System.Windows.Forms.RadioButton();
      this.rb_DB501 = new System.Windows.Forms.RadioButton();
      this.rb_DB500 = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.txt_RackNumber = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.txt_SlotNumber = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.txt_ConnStatus = new System.Windows.Forms.TextBox();
      this.txt_ElapsedTime = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.cb_FromFile = new System.Windows.Forms.CheckBox();
      this.lbl_OperType = new System.Windows.Forms.Label();
      this.btn_ResetDB = new System.Windows.Forms.Button();
      this.btn_TestToggleStatus = new System.Windows.Forms.Button();
      this.txt_TestRead = new System.Windows.Forms.TextBox();
      this.txt_TestWrite = new System.Windows.Forms.TextBox();
      this.gb_DBSelect.SuspendLayout();
      this.SuspendLayout();
      // 
      // btn_cancel
      // 
      this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btn_cancel.Location = new System.Drawing.Point(300, 539);
      this.btn_cancel.Name = "btn_cancel";
      this.btn_cancel.Size = new System.Drawing.Size(75, 23);
      this.btn_cancel.TabIndex = 10;
      this.btn_cancel.Text = "Cancel";
      this.btn_cancel.UseVisualStyleBackColor = true;
      // 
      // btn_Write
      // 
      this.btn_Write.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btn_Write.Location = new System.Drawing.Point(178, 386);
      this.btn_Write.Name = "btn_Write";
      this.btn_Write.Size = new System.Drawing.Size(75, 23);
      this.btn_Write.TabIndex = 9;
      this.btn_Write.Text = "Write";
      this.btn_Write.UseVisualStyleBackColor = true;
      this.btn_Write.Click += new System.EventHandler(this.btn_Write_Click);
      // 
      // btn_Read
      // 
      this.btn_Read.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btn_Read.Location = new System.Drawing.Point(36, 386);
      this.btn_Read.Name = "btn_Read";
      this.btn_Read.Size = new System.Drawing.Size(75, 23);
      this.btn_Read.TabIndex = 8;
      this.btn_Read.Text = "Read";
      this.btn_Read.UseVisualStyleBackColor = true;
      this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
      // 
      // txt_IPAddress
      // 
      this.txt_IPAddress.Location = new System.Drawing.Point(112, 425);
      this.txt_IPAddress.Name = "txt_IPAddress";
      this.txt_IPAddress.ReadOnly = true;
      this.txt_IPAddress.Size = new System.Drawing.Size(101, 20);
      this.txt_IPAddress.TabIndex = 11;
      this.txt_IPAddress.Text = "203.0.113.50";
      this.txt_IPAddress.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_MouseClick);
      // 
      // lb_DBWrite
      // 
      this.lb_DBWrite.FormattingEnabled = true;
      this.lb_DBWrite.Location = new System.Drawing.Point(141, 70);
      this.lb_DBWrite.Name = "lb_DBWrite";
      this.lb_DBWrite.Size = new System.Drawing.Size(108, 290);
      this.lb_DBWrite.TabIndex = 7;
      // 
      // lb_DBRead
      // 
      this.lb_DBRead.FormattingEnabled = true;
      this.lb_DBRead.Location = new System.Drawing.Point(12, 70);
      this.lb_DBRead.Name = "lb_DBRead";
      this.lb_DBRead.Size = new System.Drawing.Size(108, 290);
      this.lb_DBRead.TabIndex = 5;
      // 
      // gb_DBSelect
      // 
      this.gb_DBSelect.Controls.Add(this.lb_DBStatus);
      this.gb_DBSelect.Controls.Add(this.txt_LungS);
      this.gb_DBSelect.Controls.Add(this.txt_LungW);
      this.gb_DBSelect.Controls.Add(this.txt_LungR);
      this.gb_DBSelect.Controls.Add(this.txt_Status);
      this.gb_DBSelect.Controls.Add(this.txt_Write);
      this.gb_DBSelect.Controls.Add(this.txt_Read);
      this.gb_DBSelect.Controls.Add(this.rb_DB502);
      this.gb_DBSelect.Controls.Add(this.rb_DB501);
      this.gb_DBSelect.Controls.Add(this.rb_DB500);
      this.gb_DBSelect.Controls.Add(this.lb_DBRead);
      this.gb_DBSelect.Controls.Add(this.lb_DBWrite);
      this.gb_DBSelect.Location = new System.Drawing.Point(4, 12);
      this.gb_DBSelect.Name = "gb_DBSelect";
      this.gb_DBSelect.Size = new System.Drawing.Size(388, 368);
      this.gb_DBSelect.TabIndex = 6;
      this.gb_DBSelect.TabStop = false;
      this.gb_DBSelect.Text = "DB Selection";
      // 
      // lb_DBStatus
      // 
      this.lb_DBStatus.FormattingEnabled = true;
      this.lb_DBStatus.Location = new System.Drawing.Point(270, 69);
      this.lb_DBStatus.Name = "lb_DBStatus";
      this.lb_DBStatus.Size = new System.Drawing.Size(108, 290);
      this.lb_DBStatus.TabIndex = 25;
      // 
      // txt_LungS
      // 
      this.txt_LungS.Location = new System.Drawing.Point(307, 45);
      this.txt_LungS.Name = "txt_LungS";
      this.txt_LungS.ReadOnly = true;
      this.txt_LungS.Size = new System.Drawing.Size(47, 20);
      this.txt_LungS.TabIndex = 8;
      this.txt_LungS.Text = "55";
      this.txt_LungS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_MouseClick);
      this.txt_LungS.Leave += new System.EventHandler(this.txt_LungS_Leave);
      // 
      // txt_LungW
      // 
      this.txt_LungW.Location = new System.Drawing.Point(174, 45);
      this.txt_LungW.Name = "txt_LungW";
      this.txt_LungW.ReadOnly = true;
      this.txt_LungW.Size = new System.Drawing.Size(47, 20);
      this.txt_LungW.TabIndex = 7;
      this.txt_LungW.Text = "55";
      this.txt_LungW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_MouseClick);
      this.txt_LungW.Leave += new System.EventHandler(this.txt_LungW_Leave);
      // 
      // txt_LungR
      // 
      this.txt_LungR.Location = new System.Drawing.Point(35, 45);
      this.txt_LungR.Name = "txt_LungR";
      this.txt_LungR.ReadOnly = true;
      this.txt_LungR.Size = new System.Drawing.Size(47, 20);
      this.txt_LungR.TabIndex = 6;
      this.txt_LungR.Text = "55";
      this.txt_LungR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_MouseClick);
      this.txt_LungR.Leave += new System.EventHandler(this.txt_LungR_Leave);
      // 
      // txt_Status
      // 
      this.txt_Status.Location = new System.Drawing.Point(307, 17);
      this.txt_Status.Name = "txt_Status";
      this.txt_Status.ReadOnly = true;
      this.txt_Status.Size = new System.Drawing.Size(47, 20);
      this.txt_Status.TabIndex = 5;
      this.txt_Status.Text = "DB693";
      this.txt_Status.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_MouseClick);
      // 
      // txt_Write
      // 
      this.txt_Write.Location = new System.Drawing.Point(173, 19);
      this.txt_Write.Name = "txt_Write";
      this.txt_Write.ReadOnly = true;
      this.txt_Write.Size = new System.Drawing.Size(47, 20);
      this.txt_Write.TabIndex = 4;
      this.txt_Write.Text = "DB692";
      this.txt_Write.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_MouseClick);
      // 
      // txt_Read
      // 
      this.txt_Read.Location = new System.Drawing.Point(37, 19);
      this.txt_Read.Name = "txt_Read";
      this.txt_Read.ReadOnly = true;
      this.txt_Read.Size = new System.Drawing.Size(47, 20);
      this.txt_Read.TabIndex = 3;
      this.txt_Read.Text = "DB691";
      this.txt_Read.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_MouseClick);
      // 
      // rb_DB502
      // 
      this.rb_DB502.AutoSize = true;
      this.rb_DB502.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.rb_DB502.Location = new System.Drawing.Point(287, 20);
      this.rb_DB502.Name = "rb_DB502";
      this.rb_DB502.Size = new System.Drawing.Size(14, 13);
      this.rb_DB502.TabIndex = 2;
      this.rb_DB502.UseVisualStyleBackColor = true;
      // 
      // rb_DB501
      // 
      this.rb_DB501.AutoSize = true;
      this.rb_DB501.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.rb_DB501.Location = new System.Drawing.Point(153, 20);
      this.rb_DB501.Name = "rb_DB501";
      this.rb_DB501.Size = new System.Drawing.Size(14, 13);
      this.rb_DB501.TabIndex = 1;
      this.rb_DB501.UseVisualStyleBackColor = true;
      // 
      // rb_DB500
      // 
      this.rb_DB500.AutoSize = true;
      this.rb_DB500.Checked = true;
      this.rb_DB500.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.rb_DB500.Location = new System.Drawing.Point(17, 20);
      this.rb_DB500.Name = "rb_DB500";
      this.rb_DB500.Size = new System.Drawing.Size(14, 13);
      this.rb_DB500.TabIndex = 0;
      this.rb_DB500.TabStop = true;
      this.rb_DB500.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(16, 428);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(84, 13);
      this.label1.TabIndex = 12;
      this.label1.Text = "PLC  IP Address";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(16, 453);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(73, 13);
      this.label2.TabIndex = 14;
      this.label2.Text = "Rack Number";
      // 
      // txt_RackNumber
      // 
      this.txt_RackNumber.Location = new System.Drawing.Point(112, 450);
      this.txt_RackNumber.Name = "txt_RackNumber";
      this.txt_RackNumber.ReadOnly = true;
      this.txt_RackNumber.Size = new System.Drawing.Size(48, 20);
      this.txt_RackNumber.TabIndex = 13;
      this.txt_RackNumber.Text = "0";
      this.txt_RackNumber.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_MouseClick);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(188, 453);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(65, 13);
      this.label3.TabIndex = 16;
      this.label3.Text = "Slot Number";
      // 
      // txt_SlotNumber
      // 
      this.txt_SlotNumber.Location = new System.Drawing.Point(284, 450);
      this.txt_SlotNumber.Name = "txt_SlotNumber";
      this.txt_SlotNumber.ReadOnly = true;
      this.txt_SlotNumber.Size = new System.Drawing.Size(47, 20);
      this.txt_SlotNumber.TabIndex = 15;
      this.txt_SlotNumber.Text = "2";
      this.txt_SlotNumber.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txt_MouseClick);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(16, 480);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(94, 13);
      this.label4.TabIndex = 18;
      this.label4.Text = "Connection Status";
      // 
      // txt_ConnStatus
      // 
      this.txt_ConnStatus.BackColor = System.Drawing.Color.Red;
      this.txt_ConnStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_ConnStatus.Location = new System.Drawing.Point(130, 477);
      this.txt_ConnStatus.Name = "txt_ConnStatus";
      this.txt_ConnStatus.ReadOnly = true;
      this.txt_ConnStatus.Size = new System.Drawing.Size(201, 20);
      this.txt_ConnStatus.TabIndex = 17;
      this.txt_ConnStatus.Text = "Not Connected";
      this.txt_ConnStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txt_ElapsedTime
      // 
      this.txt_ElapsedTime.Location = new System.Drawing.Point(130, 508);
      this.txt_ElapsedTime.Name = "txt_ElapsedTime";
      this.txt_ElapsedTime.ReadOnly = true;
      this.txt_ElapsedTime.Size = new System.Drawing.Size(62, 20);
      this.txt_ElapsedTime.TabIndex = 21;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.label5.Location = new System.Drawing.Point(16, 511);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(95, 13);
      this.label5.TabIndex = 20;
      this.label5.Text = "Elapsed time (ms) :";
      // 
      // cb_FromFile
      // 
      this.cb_FromFile.AutoSize = true;
      this.cb_FromFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.cb_FromFile.Location = new System.Drawing.Point(300, 392);
      this.cb_FromFile.Name = "cb_FromFile";
      this.cb_FromFile.Size = new System.Drawing.Size(65, 17);
      this.cb_FromFile.TabIndex = 22;
      this.cb_FromFile.Text = "From file";
      this.cb_FromFile.UseVisualStyleBackColor = true;
      this.cb_FromFile.CheckedChanged += new System.EventHandler(this.cb_FromFile_CheckedChanged);
      // 
      // lbl_OperType
      // 
      this.lbl_OperType.AutoSize = true;
      this.lbl_OperType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.lbl_OperType.Location = new System.Drawing.Point(207, 512);
      this.lbl_OperType.Name = "lbl_OperType";
      this.lbl_OperType.Size = new System.Drawing.Size(0, 13);
      this.lbl_OperType.TabIndex = 23;
      // 
      // btn_ResetDB
      // 
      this.btn_ResetDB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btn_ResetDB.Location = new System.Drawing.Point(19, 539);
      this.btn_ResetDB.Name = "btn_ResetDB";
      this.btn_ResetDB.Size = new System.Drawing.Size(108, 23);
      this.btn_ResetDB.TabIndex = 24;
      this.btn_ResetDB.Text = "Reset DB data";
      this.btn_ResetDB.UseVisualStyleBackColor = true;
      this.btn_ResetDB.Click += new System.EventHandler(this.btn_ResetDB_Click);
      // 
      // btn_TestToggleStatus
      // 
      this.btn_TestToggleStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.btn_TestToggleStatus.Location = new System.Drawing.Point(198, 506);
      this.btn_TestToggleStatus.Name = "btn_TestToggleStatus";
      this.btn_TestToggleStatus.Size = new System.Drawing.Size(66, 23);
      this.btn_TestToggleStatus.TabIndex = 25;
      this.btn_TestToggleStatus.Text = "Test Start";
      this.btn_TestToggleStatus.UseVisualStyleBackColor = true;
      this.btn_TestToggleStatus.Visible = false;
      this.btn_TestToggleStatus.Click += new System.EventHandler(this.btn_TestToggleStatus_Click);
      // 
      // txt_TestRead
      // 
      this.txt_TestRead.Location = new System.Drawing.Point(133, 541);
      this.txt_TestRead.Name = "txt_TestRead";
      this.txt_TestRead.ReadOnly = true;
      this.txt_TestRead.Size = new System.Drawing.Size(68, 20);
      this.txt_TestRead.TabIndex = 26;
      this.txt_TestRead.Visible = false;
      // 
      // txt_TestWrite
      // 
      this.txt_TestWrite.Location = new System.Drawing.Point(209, 541);
      this.txt_TestWrite.Name = "txt_TestWrite";
      this.txt_TestWrite.ReadOnly = true;
      this.txt_TestWrite.Size = new System.Drawing.Size(68, 20);
      this.txt_TestWrite.TabIndex = 27;
      this.txt_TestWrite.Visible = false;
      // 
      // PLCDirectAccess
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_cancel;
      this.ClientSize = new System.Drawing.Size(397, 571);
      this.Controls.Add(this.txt_TestWrite);
      this.Controls.Add(this.txt_TestRead);
      this.Controls.Add(this.btn_TestToggleStatus);
      this.Controls.Add(this.btn_ResetDB);
      this.Controls.Add(this.lbl_OperType);
      this.Controls.Add(this.cb_FromFile);
      this.Controls.Add(this.txt_ElapsedTime);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.txt_ConnStatus);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.txt_SlotNumber);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.txt_RackNumber);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btn_cancel);
      this.Controls.Add(this.btn_Write);
      this.Controls.Add(this.btn_Read);
      this.Controls.Add(this.txt_IPAddress);
      this.Controls.Add(this.gb_DBSelect);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PLCDirectAccess";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "PLCDirectAccess";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PLCDirectAccess_FormClosing);
      this.Shown += new System.EventHandler(this.PLCDirectAccess_Shown);
      this.gb_DBSelect.ResumeLayout(false);
      this.gb_DBSelect.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button btn_cancel;
    private System.Windows.Forms.Button btn_Write;
    private System.Windows.Forms.Button btn_Read;
    private System.Windows.Forms.TextBox txt_IPAddress;
    private System.Windows.Forms.ListBox lb_DBWrite;
    private System.Windows.Forms.ListBox lb_DBRead;
    private System.Windows.Forms.GroupBox gb_DBSelect;
    private System.Windows.Forms.TextBox txt_LungS;
    private System.Windows.Forms.TextBox txt_LungW;
    private System.Windows.Forms.TextBox txt_LungR;
    private System.Windows.Forms.TextBox txt_Status;
    private System.Windows.Forms.TextBox txt_Write;
    private System.Windows.Forms.TextBox txt_Read;
    private System.Windows.Forms.RadioButton rb_DB502;
    private System.Windows.Forms.RadioButton rb_DB501;
    private System.Windows.Forms.RadioButton rb_DB500;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txt_RackNumber;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txt_SlotNumber;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txt_ConnStatus;
    private System.Windows.Forms.TextBox txt_ElapsedTime;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.CheckBox cb_FromFile;
    private System.Windows.Forms.Label lbl_OperType;
    private System.Windows.Forms.Button btn_ResetDB;
    private System.Windows.Forms.ListBox lb_DBStatus;
    private System.Windows.Forms.Button btn_TestToggleStatus;
    private System.Windows.Forms.TextBox txt_TestRead;
    private System.Windows.Forms.TextBox txt_TestWrite;


  }
}

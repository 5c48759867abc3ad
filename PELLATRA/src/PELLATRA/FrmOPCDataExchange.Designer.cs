using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELLATRA
{
    partial class FrmOPCDataExchange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOPCDataExchange));
            this.gb_DBSelect = new System.Windows.Forms.GroupBox();
            this.txt_LungS = new System.Windows.Forms.TextBox();
            this.txt_LungW = new System.Windows.Forms.TextBox();
            this.txt_LungR = new System.Windows.Forms.TextBox();
            this.txt_Status = new System.Windows.Forms.TextBox();
            this.txt_Write = new System.Windows.Forms.TextBox();
            this.txt_Read = new System.Windows.Forms.TextBox();
            this.rb_DB502 = new System.Windows.Forms.RadioButton();
            this.rb_DB501 = new System.Windows.Forms.RadioButton();
            this.rb_DB500 = new System.Windows.Forms.RadioButton();
            this.gb_Read = new System.Windows.Forms.GroupBox();
            this.cb_SimPLC = new System.Windows.Forms.CheckBox();
            this.btn_Read = new System.Windows.Forms.Button();
            this.lb_DBRead = new System.Windows.Forms.ListBox();
            this.gb_Write = new System.Windows.Forms.GroupBox();
            this.cb_FromFile = new System.Windows.Forms.CheckBox();
            this.btn_Write = new System.Windows.Forms.Button();
            this.lb_DBWrite = new System.Windows.Forms.ListBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.txt_Server = new System.Windows.Forms.TextBox();
            this.txt_ServerInfo = new System.Windows.Forms.TextBox();
            this.statusBarMain = new System.Windows.Forms.StatusBar();
            this.sbpTimeStart = new System.Windows.Forms.StatusBarPanel();
            this.sbpStatus = new System.Windows.Forms.StatusBarPanel();
            this.sbpDummy = new System.Windows.Forms.StatusBarPanel();
            this.cb_NoPLC = new System.Windows.Forms.CheckBox();
            this.btn_view = new System.Windows.Forms.Button();
            this.gb_DBSelect.SuspendLayout();
            this.gb_Read.SuspendLayout();
            this.gb_Write.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbpTimeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpDummy)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_DBSelect
            // 
            this.gb_DBSelect.Controls.Add(this.txt_LungS);
            this.gb_DBSelect.Controls.Add(this.txt_LungW);
            this.gb_DBSelect.Controls.Add(this.txt_LungR);
            this.gb_DBSelect.Controls.Add(this.txt_Status);
            this.gb_DBSelect.Controls.Add(this.txt_Write);
            this.gb_DBSelect.Controls.Add(this.txt_Read);
            this.gb_DBSelect.Controls.Add(this.rb_DB502);
            this.gb_DBSelect.Controls.Add(this.rb_DB501);
            this.gb_DBSelect.Controls.Add(this.rb_DB500);
            resources.ApplyResources(this.gb_DBSelect, "gb_DBSelect");
            this.gb_DBSelect.Name = "gb_DBSelect";
            this.gb_DBSelect.TabStop = false;
            // 
            // txt_LungS
            // 
            resources.ApplyResources(this.txt_LungS, "txt_LungS");
            this.txt_LungS.Name = "txt_LungS";
            this.txt_LungS.Leave += new System.EventHandler(this.txt_LungS_Leave);
            // 
            // txt_LungW
            // 
            resources.ApplyResources(this.txt_LungW, "txt_LungW");
            this.txt_LungW.Name = "txt_LungW";
            this.txt_LungW.Leave += new System.EventHandler(this.txt_LungW_Leave);
            // 
            // txt_LungR
            // 
            resources.ApplyResources(this.txt_LungR, "txt_LungR");
            this.txt_LungR.Name = "txt_LungR";
            this.txt_LungR.Leave += new System.EventHandler(this.txt_LungR_Leave);
            // 
            // txt_Status
            // 
            resources.ApplyResources(this.txt_Status, "txt_Status");
            this.txt_Status.Name = "txt_Status";
            this.txt_Status.Leave += new System.EventHandler(this.txt_Status_Leave);
            // 
            // txt_Write
            // 
            resources.ApplyResources(this.txt_Write, "txt_Write");
            this.txt_Write.Name = "txt_Write";
            this.txt_Write.Leave += new System.EventHandler(this.txt_Write_Leave);
            // 
            // txt_Read
            // 
            resources.ApplyResources(this.txt_Read, "txt_Read");
            this.txt_Read.Name = "txt_Read";
            this.txt_Read.Leave += new System.EventHandler(this.txt_Read_Leave);
            // 
            // rb_DB502
            // 
            resources.ApplyResources(this.rb_DB502, "rb_DB502");
            this.rb_DB502.Name = "rb_DB502";
            this.rb_DB502.TabStop = true;
            this.rb_DB502.UseVisualStyleBackColor = true;
            this.rb_DB502.CheckedChanged += new System.EventHandler(this.rb_DB502_CheckedChanged);
            // 
            // rb_DB501
            // 
            resources.ApplyResources(this.rb_DB501, "rb_DB501");
            this.rb_DB501.Name = "rb_DB501";
            this.rb_DB501.TabStop = true;
            this.rb_DB501.UseVisualStyleBackColor = true;
            this.rb_DB501.CheckedChanged += new System.EventHandler(this.rb_DB501_CheckedChanged);
            // 
            // rb_DB500
            // 
            resources.ApplyResources(this.rb_DB500, "rb_DB500");
            this.rb_DB500.Name = "rb_DB500";
            this.rb_DB500.TabStop = true;
            this.rb_DB500.UseVisualStyleBackColor = true;
            this.rb_DB500.CheckedChanged += new System.EventHandler(this.rb_DB500_CheckedChanged);
            // 
            // gb_Read
            // 
            this.gb_Read.Controls.Add(this.cb_SimPLC);
            this.gb_Read.Controls.Add(this.btn_Read);
            this.gb_Read.Controls.Add(this.lb_DBRead);
            resources.ApplyResources(this.gb_Read, "gb_Read");
            this.gb_Read.Name = "gb_Read";
            this.gb_Read.TabStop = false;
            // 
            // cb_SimPLC
            // 
            resources.ApplyResources(this.cb_SimPLC, "cb_SimPLC");
            this.cb_SimPLC.Name = "cb_SimPLC";
            this.cb_SimPLC.UseVisualStyleBackColor = true;
            this.cb_SimPLC.CheckedChanged += new System.EventHandler(this.cb_SimPLC_CheckedChanged);
            // 
            // btn_Read
            // 
            resources.ApplyResources(this.btn_Read, "btn_Read");
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.UseVisualStyleBackColor = true;
            this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // lb_DBRead
            // 
            this.lb_DBRead.FormattingEnabled = true;
            resources.ApplyResources(this.lb_DBRead, "lb_DBRead");
            this.lb_DBRead.Name = "lb_DBRead";
            // 
            // gb_Write
            // 
            this.gb_Write.Controls.Add(this.cb_FromFile);
            this.gb_Write.Controls.Add(this.btn_Write);
            this.gb_Write.Controls.Add(this.lb_DBWrite);
            resources.ApplyResources(this.gb_Write, "gb_Write");
            this.gb_Write.Name = "gb_Write";
            this.gb_Write.TabStop = false;
            // 
            // cb_FromFile
            // 
            resources.ApplyResources(this.cb_FromFile, "cb_FromFile");
            this.cb_FromFile.Name = "cb_FromFile";
            this.cb_FromFile.UseVisualStyleBackColor = true;
            this.cb_FromFile.CheckedChanged += new System.EventHandler(this.cb_FromFile_CheckedChanged);
            // 
            // btn_Write
            // 
            resources.ApplyResources(this.btn_Write, "btn_Write");
            this.btn_Write.Name = "btn_Write";
            this.btn_Write.UseVisualStyleBackColor = true;
            this.btn_Write.Click += new System.EventHandler(this.btn_Write_Click);
            // 
            // lb_DBWrite
            // 
            this.lb_DBWrite.FormattingEnabled = true;
            resources.ApplyResources(this.lb_DBWrite, "lb_DBWrite");
            this.lb_DBWrite.Name = "lb_DBWrite";
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // txt_Server
            // 
            resources.ApplyResources(this.txt_Server, "txt_Server");
            this.txt_Server.Name = "txt_Server";
            this.txt_Server.ReadOnly = true;
            // 
            // txt_ServerInfo
            // 
            resources.ApplyResources(this.txt_ServerInfo, "txt_ServerInfo");
            this.txt_ServerInfo.Name = "txt_ServerInfo";
            this.txt_ServerInfo.ReadOnly = true;
            // 
            // statusBarMain
            // 
            resources.ApplyResources(this.statusBarMain, "statusBarMain");
            this.statusBarMain.Name = "statusBarMain";
            this.statusBarMain.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.sbpTimeStart,
            this.sbpStatus,
            this.sbpDummy});
            this.statusBarMain.ShowPanels = true;
            this.statusBarMain.SizingGrip = false;
            // 
            // sbpTimeStart
            // 
            resources.ApplyResources(this.sbpTimeStart, "sbpTimeStart");
            // 
            // sbpStatus
            // 
            resources.ApplyResources(this.sbpStatus, "sbpStatus");
            // 
            // sbpDummy
            // 
            resources.ApplyResources(this.sbpDummy, "sbpDummy");
            // 
            // cb_NoPLC
            // 
            resources.ApplyResources(this.cb_NoPLC, "cb_NoPLC");
            this.cb_NoPLC.Name = "cb_NoPLC";
            this.cb_NoPLC.UseVisualStyleBackColor = true;
            this.cb_NoPLC.CheckedChanged += new System.EventHandler(this.cb_NoPLC_CheckedChanged);
            // 
            // btn_view
            // 
            resources.ApplyResources(this.btn_view, "btn_view");
            this.btn_view.Name = "btn_view";
            this.btn_view.UseVisualStyleBackColor = true;
            this.btn_view.Click += new System.EventHandler(this.btn_view_Click);
            // 
            // FrmOPCDataExchange
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_view);
            this.Controls.Add(this.cb_NoPLC);
            this.Controls.Add(this.statusBarMain);
            this.Controls.Add(this.txt_Server);
            this.Controls.Add(this.txt_ServerInfo);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.gb_Write);
            this.Controls.Add(this.gb_Read);
            this.Controls.Add(this.gb_DBSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOPCDataExchange";
            this.Shown += new System.EventHandler(this.FrmOPCDataExchange_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmOPCDataExchange_FormClosing);
            this.gb_DBSelect.ResumeLayout(false);
            this.gb_DBSelect.PerformLayout();
            this.gb_Read.ResumeLayout(false);
            this.gb_Read.PerformLayout();
            this.gb_Write.ResumeLayout(false);
            this.gb_Write.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbpTimeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbpDummy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox gb_DBSelect;
        private RadioButton rb_DB502;
        private RadioButton rb_DB501;
        private RadioButton rb_DB500;
        private GroupBox gb_Read;
        private GroupBox gb_Write;
        private Button btn_Read;
        private ListBox lb_DBRead;
        private Button btn_Write;
        private ListBox lb_DBWrite;
        private Button btn_cancel;
        private TextBox txt_Server;
        private TextBox txt_ServerInfo;
        private System.Windows.Forms.StatusBar statusBarMain;
        private StatusBarPanel sbpTimeStart;
        private StatusBarPanel sbpStatus;
        private StatusBarPanel sbpDummy;
        private TextBox txt_Status;
        private TextBox txt_Write;
        private TextBox txt_Read;
        private TextBox txt_LungS;
        private TextBox txt_LungW;
        private TextBox txt_LungR;
        private CheckBox cb_FromFile;
        private CheckBox cb_SimPLC;
        private CheckBox cb_NoPLC;
        private Button btn_view;

    }
}

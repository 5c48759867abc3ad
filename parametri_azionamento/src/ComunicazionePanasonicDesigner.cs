/*
 * Builds the form's controls: a grid with three read-only columns that share its width by fill
 * weight, and a tool strip of image buttons whose Click events all go to OnButtonsClick, which
 * tells them apart by Name. Load, Shown and PreviewKeyDown are wired here, so Load creates the
 * drive link object before Shown starts the first read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace parametri_azionamento
{
    partial class ComunicazionePanasonic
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
            // Components are disposed only on an explicit Dispose call, never from finalization,
            // where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposal also disposes child controls such as the grid and tool strip.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Dgv_Parameters = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Exit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_FileToDrive = new System.Windows.Forms.ToolStripButton();
            this.btn_DriveToFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_ChangeSelected = new System.Windows.Forms.ToolStripButton();
            this.btn_ReverseDirection = new System.Windows.Forms.ToolStripButton();
            this.btn_SaveToEEProm = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Parameters)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Dgv_Parameters
            // 
            this.Dgv_Parameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_Parameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Dgv_Parameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv_Parameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.parametro,
            this.valore});
            this.Dgv_Parameters.Location = new System.Drawing.Point(11, 73);
            this.Dgv_Parameters.Margin = new System.Windows.Forms.Padding(2);
            this.Dgv_Parameters.Name = "Dgv_Parameters";
            this.Dgv_Parameters.AllowUserToAddRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_Parameters.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Dgv_Parameters.RowTemplate.Height = 24;
            this.Dgv_Parameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_Parameters.Size = new System.Drawing.Size(493, 506);
            this.Dgv_Parameters.TabIndex = 14;
            this.Dgv_Parameters.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv_Parameters_CellDoubleClick);
            // 
            // id
            // 
            this.id.FillWeight = 43.29666F;
            this.id.HeaderText = "ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            // 
            // parametro
            // 
            this.parametro.FillWeight = 179.846F;
            this.parametro.HeaderText = "Parametro";
            this.parametro.Name = "parametro";
            this.parametro.ReadOnly = true;
            // 
            // valore
            // 
            this.valore.FillWeight = 61.1721F;
            this.valore.HeaderText = "Valore";
            this.valore.Name = "valore";
            this.valore.ReadOnly = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Exit,
            this.toolStripSeparator1,
            this.btn_FileToDrive,
            this.btn_DriveToFile,
            this.toolStripSeparator2,
            this.btn_Refresh,
            this.toolStripSeparator3,
            this.btn_ChangeSelected,
            this.btn_ReverseDirection,
            this.btn_SaveToEEProm});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(515, 71);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_Exit
            // 
            this.btn_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Exit.Image = global::parametri_azionamento.Properties.Resources.Exit;
            this.btn_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(68, 68);
            this.btn_Exit.Text = "toolStripButton2";
            this.btn_Exit.ToolTipText = "Exit";
            this.btn_Exit.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 71);
            // 
            // btn_FileToDrive
            // 
            this.btn_FileToDrive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_FileToDrive.Enabled = false;
            this.btn_FileToDrive.Image = global::parametri_azionamento.Properties.Resources.FileToDrive;
            this.btn_FileToDrive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_FileToDrive.Name = "btn_FileToDrive";
            this.btn_FileToDrive.Size = new System.Drawing.Size(68, 68);
            this.btn_FileToDrive.Text = "toolStripButton3";
            this.btn_FileToDrive.ToolTipText = "Transmit Parameters From File";
            this.btn_FileToDrive.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_DriveToFile
            // 
            this.btn_DriveToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_DriveToFile.Enabled = false;
            this.btn_DriveToFile.Image = global::parametri_azionamento.Properties.Resources.DriveToFile;
            this.btn_DriveToFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_DriveToFile.Name = "btn_DriveToFile";
            this.btn_DriveToFile.Size = new System.Drawing.Size(68, 68);
            this.btn_DriveToFile.Text = "toolStripButton4";
            this.btn_DriveToFile.ToolTipText = "Save Parameters On File";
            this.btn_DriveToFile.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 71);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Refresh.Enabled = false;
            this.btn_Refresh.Image = global::parametri_azionamento.Properties.Resources.Refresh;
            this.btn_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(68, 68);
            this.btn_Refresh.Text = "toolStripButton2";
            this.btn_Refresh.ToolTipText = "Refresh Table";
            this.btn_Refresh.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 71);
            // 
            // btn_ChangeSelected
            // 
            this.btn_ChangeSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ChangeSelected.Enabled = false;
            this.btn_ChangeSelected.Image = global::parametri_azionamento.Properties.Resources.ChangeSelected;
            this.btn_ChangeSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ChangeSelected.Name = "btn_ChangeSelected";
            this.btn_ChangeSelected.Size = new System.Drawing.Size(68, 68);
            this.btn_ChangeSelected.Text = "toolStripButton2";
            this.btn_ChangeSelected.ToolTipText = "Change Selected Data";
            this.btn_ChangeSelected.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_ReverseDirection
            // 
            this.btn_ReverseDirection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_ReverseDirection.Enabled = false;
            this.btn_ReverseDirection.Image = global::parametri_azionamento.Properties.Resources.Reverse;
            this.btn_ReverseDirection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ReverseDirection.Name = "btn_ReverseDirection";
            this.btn_ReverseDirection.Size = new System.Drawing.Size(68, 68);
            this.btn_ReverseDirection.Text = "toolStripButton2";
            this.btn_ReverseDirection.ToolTipText = "Reverse Motor Direction";
            this.btn_ReverseDirection.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_SaveToEEProm
            // 
            this.btn_SaveToEEProm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_SaveToEEProm.Enabled = false;
            this.btn_SaveToEEProm.Image = global::parametri_azionamento.Properties.Resources.SaveToEEProm;
            this.btn_SaveToEEProm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_SaveToEEProm.Name = "btn_SaveToEEProm";
            this.btn_SaveToEEProm.Size = new System.Drawing.Size(68, 68);
            this.btn_SaveToEEProm.Text = "toolStripButton2";
            this.btn_SaveToEEProm.ToolTipText = "Save Data On EEProm";
            this.btn_SaveToEEProm.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::parametri_azionamento.Properties.Resources.Refresh;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(68, 68);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Refresh";
            // 
            // ComunicazionePanasonic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 590);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.Dgv_Parameters);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComunicazionePanasonic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Driver parameters";
            this.Load += new System.EventHandler(this.ComunicazionePanasonic_Load);
            this.Shown += new System.EventHandler(this.ComunicazionePanasonic_Shown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ComunicazionePanasonic_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_Parameters)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Code addresses the columns by index: 0 is id, 1 is parametro and 2 is valore. Their
        /// order must stay as added.
        /// </summary>
        private System.Windows.Forms.DataGridView Dgv_Parameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn parametro;
        /// <summary>
        /// Being read-only, values change only through the ModificaParametro dialog and
        /// ModificaValore, which writes to the drive and then re-reads the grid.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn valore;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        /// <summary>
        /// These buttons start disabled and are enabled by the first finished read.
        /// btn_SaveToEEProm is enabled only after a successful write.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btn_Refresh;
        private System.Windows.Forms.ToolStripButton btn_FileToDrive;
        private System.Windows.Forms.ToolStripButton btn_DriveToFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_SaveToEEProm;
        /// <summary>
        /// The only button enabled from the start, so the dialog can be closed while reading.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btn_Exit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Its Name must equal its case string in OnButtonsClick, or a click only shows the
        /// not-handled message.
        /// </summary>
        private ToolStripButton btn_ReverseDirection;
        private ToolStripButton btn_ChangeSelected;
        #endregion
    }
}

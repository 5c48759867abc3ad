using System.Windows.Forms;
using System.Drawing;

namespace LOG
{
    partial class LOG : Form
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
            this.lb_log = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.p_BordoSX = new System.Windows.Forms.Panel();
            this.p_BordoDX = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_log
            // 
            this.lb_log.BackColor = Color.White;
            this.lb_log.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_log.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_log.FormattingEnabled = true;
            this.lb_log.HorizontalScrollbar = true;
            this.lb_log.ItemHeight = 16;
            this.lb_log.Location = new System.Drawing.Point(12, 1);
            this.lb_log.Margin=new Padding(1,1,0,1);
            this.lb_log.Name = "lb_log";
            this.lb_log.Size = new System.Drawing.Size(770, 128);
            this.lb_log.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel1.Controls.Add(this.p_BordoSX, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.p_BordoDX, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lb_log, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.
                Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(793, 130);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // p_BordoSX
            // 
            this.p_BordoSX.BackgroundImage = global::LOG.Properties.Resources.Bordo;
            this.p_BordoSX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.p_BordoSX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_BordoSX.Location = new System.Drawing.Point(0, 0);
            this.p_BordoSX.Margin = new System.Windows.Forms.Padding(0);
            this.p_BordoSX.Name = "p_BordoSX";
            this.p_BordoSX.Size = new System.Drawing.Size(11, 130);
            this.p_BordoSX.TabIndex = 8;
            // 
            // p_BordoDX
            // 
            this.p_BordoDX.BackgroundImage = global::LOG.Properties.Resources.Bordo;
            this.p_BordoDX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.p_BordoDX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_BordoDX.Location = new System.Drawing.Point(782, 0);
            this.p_BordoDX.Margin = new System.Windows.Forms.Padding(0);
            this.p_BordoDX.Name = "p_BordoDX";
            this.p_BordoDX.Size = new System.Drawing.Size(11, 130);
            this.p_BordoDX.TabIndex = 0;
            // 
            // LOG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(793, 130);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Cursor = System.Windows.Forms.Cursors.No;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LOG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ListBox lb_log;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel p_BordoDX;
        private Panel p_BordoSX;
    }
}

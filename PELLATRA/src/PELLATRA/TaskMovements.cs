/*
 * Shows the lines of a task movements file in a list once that file is ready. A timer, enabled
 * from the start with a 50 ms interval, polls _Global.TaskMoveFilesReady. When the flag is set,
 * the timer stops and every line of the file named by _Global.RtxWinTaskMoveFile.FileName is read
 * into the list box. The single button is the form's Cancel button.
 */
using System;
using System.Windows.Forms;
using DLL_GLOBAL;
using System.IO;



namespace PELLATRA
{
    public class TaskMovements : Form
    {
        private DLL_GLOBAL.Global _Global;
        
        //costruttore
        public TaskMovements(DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;
            InitializeComponent();
        }

        private void tmr_CheckDataReady_Tick(object sender, EventArgs e)
        {
            if (_Global.TaskMoveFilesReady)
            {
                // The timer is stopped before reading, so the file is loaded once; later changes
                // to the flag or the file are not picked up.
                tmr_CheckDataReady.Stop();
                refreshListBox();
            }
        }

        private void refreshListBox()
        {
            StreamReader sTmpTask = new StreamReader(_Global.RtxWinTaskMoveFile.FileName);
            lb_TaskMovements.Items.Clear();
            while (!sTmpTask.EndOfStream) lb_TaskMovements.Items.Add(sTmpTask.ReadLine());
            sTmpTask.Close();
            // Highlights the last line read; an empty file leaves nothing selected.
            if(lb_TaskMovements.Items.Count > 0) lb_TaskMovements.SelectedIndex = lb_TaskMovements.Items.Count - 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lb_TaskMovements;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer tmr_CheckDataReady;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskMovements));
            this.lb_TaskMovements = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tmr_CheckDataReady = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lb_TaskMovements
            // 
            resources.ApplyResources(this.lb_TaskMovements, "lb_TaskMovements");
            this.lb_TaskMovements.FormattingEnabled = true;
            this.lb_TaskMovements.Name = "lb_TaskMovements";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // tmr_CheckDataReady
            // 
            this.tmr_CheckDataReady.Enabled = true;
            this.tmr_CheckDataReady.Interval = 50;
            this.tmr_CheckDataReady.Tick += new System.EventHandler(this.tmr_CheckDataReady_Tick);
            // 
            // TaskMovements
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.Controls.Add(this.lb_TaskMovements);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskMovements";
            this.ResumeLayout(false);
        }
    }
}

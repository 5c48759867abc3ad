namespace PELLATRA
{
    partial class TaskTrace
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskTrace));
            this.lb_TaskTrace = new System.Windows.Forms.ListBox();
            this.tmr_CheckDataReady = new System.Windows.Forms.Timer(this.components);
            this.btn_NextTask = new System.Windows.Forms.Button();
            this.btn_PrevTask = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lb_TaskTrace
            // 
            resources.ApplyResources(this.lb_TaskTrace, "lb_TaskTrace");
            this.lb_TaskTrace.FormattingEnabled = true;
            this.lb_TaskTrace.Name = "lb_TaskTrace";
            // 
            // tmr_CheckDataReady
            // 
            this.tmr_CheckDataReady.Enabled = true;
            this.tmr_CheckDataReady.Interval = 50;
            this.tmr_CheckDataReady.Tick += new System.EventHandler(this.tmr_CheckDataReady_Tick);
            // 
            // btn_NextTask
            // 
            this.btn_NextTask.BackgroundImage = global::PELLATRA.Properties.Resources.NextTrace_OFF;
            resources.ApplyResources(this.btn_NextTask, "btn_NextTask");
            this.btn_NextTask.Name = "btn_NextTask";
            this.btn_NextTask.UseVisualStyleBackColor = true;
            this.btn_NextTask.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_PrevTask
            // 
            this.btn_PrevTask.BackgroundImage = global::PELLATRA.Properties.Resources.PrevTrace_OFF;
            resources.ApplyResources(this.btn_PrevTask, "btn_PrevTask");
            this.btn_PrevTask.Name = "btn_PrevTask";
            this.btn_PrevTask.UseVisualStyleBackColor = true;
            this.btn_PrevTask.Click += new System.EventHandler(this.btn_Click);
            // 
            // TaskTrace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_NextTask);
            this.Controls.Add(this.btn_PrevTask);
            this.Controls.Add(this.lb_TaskTrace);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskTrace";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaskTrace_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lb_TaskTrace;
        private System.Windows.Forms.Timer tmr_CheckDataReady;
        private System.Windows.Forms.Button btn_NextTask;
        private System.Windows.Forms.Button btn_PrevTask;
    }
}

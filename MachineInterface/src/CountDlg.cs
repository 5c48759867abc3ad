/*
 * A modal dialog that counts the seconds since it was built and shows a caller-supplied data
 * object as text and in a property grid. A 500 ms timer refreshes the count. Once the End button
 * or ForceClose sets countDown, the timer sets DialogResult after the delay, which closes the
 * dialog. data and operationCode must be set before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MachineInterface
{
    /// <summary>
    /// Shows the seconds since the dialog was built. Once End or ForceClose is requested, the timer
    /// closes it after OPERATION_END_DELAY seconds, with OK after End and Cancel otherwise.
    /// </summary>
    public class CountDlg:System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelElapsed;

        /// <summary>
        /// Seconds between the close request and Close(). The 500 ms tick checks for more than 2 s,
        /// so the dialog closes about 2 to 2.5 s after the request.
        /// </summary>
        private const int OPERATION_END_DELAY=2;

        private System.Windows.Forms.Button buttonEnd;

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.TextBox textBoxData;
        private System.Windows.Forms.PropertyGrid propertyGridData;
        /// <summary>
        /// Holds timer1, so Dispose also disposes the timer and its ticks stop.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelElapsed = new System.Windows.Forms.Label();
            this.buttonEnd = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxData = new System.Windows.Forms.TextBox();
            this.propertyGridData = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // labelElapsed
            // 
            this.labelElapsed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelElapsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelElapsed.Location = new System.Drawing.Point(75, 319);
            this.labelElapsed.Name = "labelElapsed";
            this.labelElapsed.Size = new System.Drawing.Size(107, 35);
            this.labelElapsed.TabIndex = 0;
            this.labelElapsed.Text = "0";
            this.labelElapsed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonEnd
            // 
            this.buttonEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonEnd.Location = new System.Drawing.Point(96, 357);
            this.buttonEnd.Name = "buttonEnd";
            this.buttonEnd.Size = new System.Drawing.Size(66, 23);
            this.buttonEnd.TabIndex = 1;
            this.buttonEnd.Text = "End";
            this.buttonEnd.UseVisualStyleBackColor = true;
            this.buttonEnd.Click += new System.EventHandler(this.buttonEnd_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.Location = new System.Drawing.Point(75, 296);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(107, 23);
            this.labelStatus.TabIndex = 2;
            this.labelStatus.Text = "Run";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxData
            // 
            this.textBoxData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxData.Location = new System.Drawing.Point(12, 12);
            this.textBoxData.Multiline = true;
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.Size = new System.Drawing.Size(237, 58);
            this.textBoxData.TabIndex = 3;
            // 
            // propertyGridData
            // 
            this.propertyGridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGridData.CommandsVisibleIfAvailable = false;
            this.propertyGridData.Location = new System.Drawing.Point(12, 76);
            this.propertyGridData.Name = "propertyGridData";
            this.propertyGridData.Size = new System.Drawing.Size(237, 217);
            this.propertyGridData.TabIndex = 4;
            // 
            // CountDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(261, 392);
            this.Controls.Add(this.propertyGridData);
            this.Controls.Add(this.textBoxData);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonEnd);
            this.Controls.Add(this.labelElapsed);
            this.Name = "CountDlg";
            this.Text = "Operation code:  ";
            this.Load += new System.EventHandler(this.CountDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DateTime start;
        /// <summary>
        /// MinValue means no close has been requested, and the timer checks against it.
        /// </summary>
        private DateTime countDown=DateTime.MinValue;
        /// <summary>
        /// What ShowDialog answers when the timer closes it: OK after End, Cancel after ForceClose.
        /// </summary>
        private DialogResult risultato=DialogResult.Cancel;
        public CountDlg()
        {
            InitializeComponent();
            // The count starts at construction, not when the dialog is shown, so time spent before
            // ShowDialog is included.
            start = DateTime.Now;
        }
        /// <summary>
        /// Callable from any thread. Off the UI thread it queues itself with BeginInvoke and
        /// returns without waiting.
        /// </summary>
        public void ForceClose()
        {
            if (this.InvokeRequired)
            {
                ForceCloseHandler h = new ForceCloseHandler(ForceClose);
                this.BeginInvoke(h);
            }
            else
            {
                // risultato is left at Cancel here, so a forced close answers Cancel unless End
                // was clicked first.
                countDown = DateTime.Now;
                labelStatus.Text = "Close request (takes 5 sec)";
                buttonEnd.Enabled = false;
            }
        }
        private delegate void ForceCloseHandler();
        private void buttonEnd_Click(object sender, EventArgs e)
        {
            // risultato is set before countDown so the tick that closes the dialog already sees
            // OK.
            risultato = DialogResult.OK;
            countDown = DateTime.Now;
            labelStatus.Text = "End (takes " + OPERATION_END_DELAY + " sec)";
            buttonEnd.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan span = DateTime.Now - start;
            // Whole seconds, truncated, so 3.9 s shows as 3.
            labelElapsed.Text = ((int)(span.TotalSeconds)).ToString();
            // Without this check, the first tick would measure against MinValue, exceed the delay
            // and close at once.
            if (countDown > DateTime.MinValue)
            {
                span = DateTime.Now - countDown;
                // The test is strictly greater, so exactly 2.0 s does not close. With ticks at
                // 10.5, 11.0 and so on and a request at 10.6, the first tick past 12.6 is 13.0,
                // about 2.4 s later.
                if (span.TotalSeconds > OPERATION_END_DELAY)
                    DialogResult = risultato;
            }
        }
        public object data = null;
        public long operationCode;
        /// <summary>
        /// Set data and operationCode before the form loads. data.ToString() is called here, so
        /// data must not be null.
        /// </summary>
        private void CountDlg_Load(object sender, EventArgs e)
        {
            textBoxData.Text = data.ToString();
            // With operationCode 42 the title becomes "Operation code:  42".
            Text += operationCode.ToString();
            propertyGridData.SelectedObject = data;
        }

    }
}

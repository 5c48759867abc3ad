using System;
using System.Drawing;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;

namespace PELLATRA
{
    /// <summary>
    /// Diagnostics view of the controller's timers (Global.TimersState: label and time of each):
    /// the timer transmission is started when the form is shown and stopped when it closes; Reset
    /// asks the controller to reset them.
    /// </summary>
    public class Timers : Form
    {
        private Global _Global;
        private DataGridView dgv_Timers;
        private Button btn_Reset;
        private Button btn_cancel;
        private Timer tRefreshTimers;

        public Timers(Global global)
        {
            _Global = global;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            dgv_Timers = new DataGridView();
            btn_Reset = new Button();
            btn_cancel = new Button();
            tRefreshTimers = new Timer();
            SuspendLayout();
            dgv_Timers.Name = "dgv_Timers";
            dgv_Timers.SetBounds(12, 12, 400, 380);
            dgv_Timers.AllowUserToAddRows = false;
            dgv_Timers.AllowUserToDeleteRows = false;
            dgv_Timers.ReadOnly = true;
            dgv_Timers.RowHeadersVisible = false;
            dgv_Timers.Columns.Add("label", "Timer");
            dgv_Timers.Columns.Add("tempo", "Time");
            dgv_Timers.Columns[0].Width = 250;
            btn_Reset.SetBounds(12, 402, 90, 30); btn_Reset.Text = "Reset"; btn_Reset.Name = "btn_Reset";
            btn_Reset.Click += new EventHandler(btn_Reset_Click);
            btn_cancel.SetBounds(322, 402, 90, 30); btn_cancel.Text = "Close"; btn_cancel.Name = "btn_cancel";
            btn_cancel.DialogResult = DialogResult.Cancel;
            tRefreshTimers.Interval = 200;
            tRefreshTimers.Tick += new EventHandler(tRefreshTimers_Tick);
            ClientSize = new Size(424, 444);
            Controls.AddRange(new Control[] { dgv_Timers, btn_Reset, btn_cancel });
            CancelButton = btn_cancel;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "Timers";
            Text = "Timers";
            Shown += new EventHandler(Timers_Shown);
            FormClosing += new FormClosingEventHandler(Timers_FormClosing);
            ResumeLayout(false);
        }

        private void Timers_Shown(object sender, EventArgs e)
        {
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.startTimers);
            RefreshTimers();
            tRefreshTimers.Start();
        }

        private void Timers_FormClosing(object sender, FormClosingEventArgs e)
        {
            tRefreshTimers.Stop();
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.stopTimers);
        }

        private void tRefreshTimers_Tick(object sender, EventArgs e)
        {
            RefreshTimers();
        }

        public void RefreshTimers()
        {
            int n = _Global.TimersState.Timer == null ? 0 : Math.Min(_Global.TimersState.nTimers, _Global.TimersState.Timer.Length);
            if (n < 0) n = 0;
            if (dgv_Timers.RowCount != n) dgv_Timers.RowCount = n;
            for (int i = 0; i < n; i++)
            {
                dgv_Timers[0, i].Value = _Global.TimersState.Timer[i].label;
                dgv_Timers[1, i].Value = _Global.TimersState.Timer[i].tempo;
            }
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.resetTimers);
        }
    }
}

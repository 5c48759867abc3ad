using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PELLATRA
{
    /// <summary>
    /// The alarm log (Ctrl+F9): the lines the LOG panel writes to Log\Alarm.log under the program
    /// folder, newest first, in a window over the sheet and editor area.
    /// </summary>
    public class AlarmLog : Form
    {
        private string pathLog;
        private ListBox lb_Alarm;
        private Button btn_close;

        public AlarmLog(string path, int width, int height)
        {
            pathLog = Path.Combine(Path.Combine(path, "Log"), "Alarm.log");
            InitializeComponent();
            Size = new Size(width, height);
        }

        private void AlarmLog_Load(object sender, EventArgs e)
        {
            lb_Alarm.Items.Clear();
            if (!File.Exists(pathLog))
                return;
            // The LOG panel keeps the file open for writing, so it is read with sharing.
            using (StreamReader sr = new StreamReader(new FileStream(pathLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                    if (line.Trim() != "")
                        lb_Alarm.Items.Insert(0, line);
            }
        }

        private void AlarmLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void InitializeComponent()
        {
            lb_Alarm = new ListBox { Name = "lb_Alarm", Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };
            btn_close = new Button { Name = "btn_close", Text = "Close", Dock = DockStyle.Bottom, Height = 32 };
            btn_close.Click += delegate { Close(); };
            Controls.Add(lb_Alarm);
            Controls.Add(btn_close);
            Text = "Alarm log";
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            Load += AlarmLog_Load;
            KeyDown += AlarmLog_KeyDown;
        }
    }
}

using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;

namespace PELLATRA
{
    /// <summary>
    /// The zoomed work view (UTILITY_02 / F8, zoomSheet): the cut plan of the current block drawn
    /// over the sheet, editor and bars area by the drawing library, with the machine messages
    /// listed below it (InserisciInLog, fed by GUI_LOG_MSG_PRESENT). Esc or the close button ask
    /// the main form to close it, as its own Esc key does (GUI_PERFORM_ESC), so the main form
    /// drops its reference and the zoom can be opened again.
    /// </summary>
    public class Lavorazione : Form
    {
        private Global _Global;
        private Panel p_Schema;
        private ListBox lb_log;
        private Button btn_close;

        public Lavorazione(Global _Glob, int width, int height)
        {
            _Global = _Glob;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
            Size = new Size(width, height);
        }

        public void InserisciInLog(string strOut)
        {
            // Newest entry first, as in the shape scanner.
            lb_log.Items.Insert(0, strOut);
        }

        private void p_Schema_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SetClip(p_Schema.ClientRectangle);
            _Global.paintDll.Anteprima(e.Graphics);
        }

        private void Chiudi()
        {
            _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_PERFORM_ESC);
        }

        private void Lavorazione_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Chiudi();
        }

        private void InitializeComponent()
        {
            p_Schema = new Panel { Name = "p_Schema", Dock = DockStyle.Fill, BackColor = Color.White };
            lb_log = new ListBox { Name = "lb_log", Dock = DockStyle.Bottom, Height = 120, IntegralHeight = false };
            btn_close = new Button { Name = "btn_close", Text = "Close", Dock = DockStyle.Bottom, Height = 32 };
            p_Schema.Paint += p_Schema_Paint;
            p_Schema.Resize += delegate { p_Schema.Invalidate(); };
            btn_close.Click += delegate { Chiudi(); };
            Controls.Add(p_Schema);
            Controls.Add(lb_log);
            Controls.Add(btn_close);
            Text = "Work";
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            KeyPreview = true;
            KeyDown += Lavorazione_KeyDown;
        }
    }
}

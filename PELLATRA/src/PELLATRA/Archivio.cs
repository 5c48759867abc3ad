using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_UTILITY;

namespace PELLATRA
{
    /// <summary>
    /// Archive settings read by the automatic archiving at the end of a plan (GUI_AUTO_ARCHIVE):
    /// the archive folders of the plans (pathArchOpt) and of the shapes (pathArchSag), and
    /// AutoArchiveMode (0 none, 1 plans, 2 shapes, 3 both). Folders are picked as in Paths and
    /// written to the Interfaccia parameters.
    /// </summary>
    public class Archivio : Form
    {
        private Global _Global;
        private TextBox txt_ArchOpt;
        private TextBox txt_ArchSag;
        private Button btn_ArchOpt;
        private Button btn_ArchSag;
        private GroupBox grp_Modo;
        private RadioButton[] rb_Modo;
        private Button btn_ok;
        private Button btn_cancel;

        public Archivio(Global _Glob)
        {
            _Global = _Glob;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }

        private void Archivio_Load(object sender, EventArgs e)
        {
            txt_ArchOpt.Text = UTILITY.GetValueFromHashParameter("pathArchOpt", _Global.CFGParameters);
            txt_ArchSag.Text = UTILITY.GetValueFromHashParameter("pathArchSag", _Global.CFGParameters);
            int modo = UTILITY.ConvertiInInt32(UTILITY.GetValueFromHashParameter("AutoArchiveMode", _Global.CFGParameters));
            rb_Modo[modo >= 0 && modo < rb_Modo.Length ? modo : 0].Checked = true;
        }

        private void btn_Sfoglia_Click(object sender, EventArgs e)
        {
            TextBox txt = sender == btn_ArchOpt ? txt_ArchOpt : txt_ArchSag;
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = txt.Text != "" ? txt.Text : _Global.programPath;
            if (fbd.ShowDialog() == DialogResult.OK)
                txt.Text = fbd.SelectedPath;
        }

        private void saveData()
        {
            _Global.refreshHTandDBValue("Interfaccia", "pathArchOpt", txt_ArchOpt.Text);
            _Global.refreshHTandDBValue("Interfaccia", "pathArchSag", txt_ArchSag.Text);
            for (int i = 0; i < rb_Modo.Length; i++)
                if (rb_Modo[i].Checked)
                    _Global.refreshHTandDBValue("Interfaccia", "AutoArchiveMode", i.ToString());
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (sender == btn_ok)
                saveData();
            Close();
        }

        private void Archivio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void InitializeComponent()
        {
            Controls.Add(new Label { Text = "Plan archive", Location = new Point(12, 15), Size = new Size(110, 20) });
            txt_ArchOpt = new TextBox { Name = "txt_ArchOpt", Location = new Point(125, 12), Size = new Size(250, 20) };
            btn_ArchOpt = new Button { Name = "btn_ArchOpt", Text = "...", Location = new Point(380, 10), Size = new Size(35, 24) };
            Controls.Add(new Label { Text = "Shape archive", Location = new Point(12, 45), Size = new Size(110, 20) });
            txt_ArchSag = new TextBox { Name = "txt_ArchSag", Location = new Point(125, 42), Size = new Size(250, 20) };
            btn_ArchSag = new Button { Name = "btn_ArchSag", Text = "...", Location = new Point(380, 40), Size = new Size(35, 24) };
            btn_ArchOpt.Click += btn_Sfoglia_Click;
            btn_ArchSag.Click += btn_Sfoglia_Click;

            grp_Modo = new GroupBox { Text = "Automatic archiving", Location = new Point(12, 75), Size = new Size(403, 75) };
            string[] testi = { "None", "Plans", "Shapes", "Plans and shapes" };
            rb_Modo = new RadioButton[testi.Length];
            for (int i = 0; i < testi.Length; i++)
            {
                rb_Modo[i] = new RadioButton { Name = "rb_Modo" + i, Text = testi[i], Location = new Point(10 + (i % 2) * 190, 20 + (i / 2) * 25), Size = new Size(180, 22) };
                grp_Modo.Controls.Add(rb_Modo[i]);
            }

            btn_ok = new Button { Name = "btn_ok", Text = "OK", Location = new Point(229, 160), Size = new Size(90, 28) };
            btn_cancel = new Button { Name = "btn_cancel", Text = "Cancel", Location = new Point(325, 160), Size = new Size(90, 28) };
            btn_ok.Click += btn_Click;
            btn_cancel.Click += btn_Click;

            Controls.AddRange(new Control[] { txt_ArchOpt, btn_ArchOpt, txt_ArchSag, btn_ArchSag, grp_Modo, btn_ok, btn_cancel });
            Text = "Archive";
            ClientSize = new Size(427, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            Load += Archivio_Load;
            KeyDown += Archivio_KeyDown;
        }
    }
}

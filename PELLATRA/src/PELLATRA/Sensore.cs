using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_MessageDialog;
using DLL_UTILITY;

namespace PELLATRA
{
    /// <summary>
    /// Thickness sensor settings: the TheBigOneCfg parameters of the sensor that no other form
    /// edits (reading position, encoder position, reading time, tolerance). Each value is checked
    /// against its range in the parameter table before it is saved; the controller gets the new
    /// configuration through MSG_RTX11, as the other parameter forms send it.
    /// </summary>
    public class Sensore : Form
    {
        private static readonly string[] Parametri = { "xThick", "xThickEnc", "yThickEnc", "PosThick", "tThick", "readThickToll" };
        private static readonly string[] Testi = { "Reading position X", "Encoder position X", "Encoder position Y", "Sensor position", "Reading time (ms)", "Reading tolerance" };

        private Global _Global;
        private TextBox[] txt_Valori;
        private Button btn_ok;
        private Button btn_cancel;

        public Sensore(Global _Glob)
        {
            _Global = _Glob;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }

        private void Sensore_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < Parametri.Length; i++)
                txt_Valori[i].Text = UTILITY.GetValueFromHashParameter(Parametri[i], _Global.CFGParameters);
        }

        /// <summary>Saves every value, or none when one is out of its range (the box is selected).</summary>
        private bool saveData()
        {
            for (int i = 0; i < Parametri.Length; i++)
            {
                int ret = _Global.ControllaValiditaDato(UTILITY.GetRangeFromHashParameter(Parametri[i], _Global.CFGParameters), txt_Valori[i].Text);
                if (ret < 0)
                {
                    int codice = ret == -1 ? 1003 : 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codice.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                    txt_Valori[i].SelectAll();
                    txt_Valori[i].Focus();
                    return false;
                }
            }
            for (int i = 0; i < Parametri.Length; i++)
                _Global.refreshHTandDBValue("TheBigOneCfg", Parametri[i], txt_Valori[i].Text);
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_RTX11);
            return true;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (sender == btn_ok && !saveData())
                return;
            Close();
        }

        private void Sensore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void InitializeComponent()
        {
            txt_Valori = new TextBox[Parametri.Length];
            for (int i = 0; i < Parametri.Length; i++)
            {
                Controls.Add(new Label { Text = Testi[i], Location = new Point(12, 15 + i * 30), Size = new Size(170, 20) });
                txt_Valori[i] = new TextBox { Name = "txt_" + Parametri[i], Location = new Point(190, 12 + i * 30), Size = new Size(120, 20) };
                Controls.Add(txt_Valori[i]);
            }
            int y = 20 + Parametri.Length * 30;
            btn_ok = new Button { Name = "btn_ok", Text = "OK", Location = new Point(124, y), Size = new Size(90, 28) };
            btn_cancel = new Button { Name = "btn_cancel", Text = "Cancel", Location = new Point(220, y), Size = new Size(90, 28) };
            btn_ok.Click += btn_Click;
            btn_cancel.Click += btn_Click;
            Controls.Add(btn_ok);
            Controls.Add(btn_cancel);

            Text = "Thickness sensor";
            ClientSize = new Size(325, y + 40);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            Load += Sensore_Load;
            KeyDown += Sensore_KeyDown;
        }
    }
}

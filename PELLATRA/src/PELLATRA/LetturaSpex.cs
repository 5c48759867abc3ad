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
    /// Thickness reading: shows the last reading of the thickness sensor (pulses and value) and
    /// corrects the sensor offset offThick from the real thickness the operator types, as DiamMola
    /// does for the wheel diameter (reading = kThick * (offThick + pulses)). The reset button puts
    /// kThick and offThick back to their defaults; VisualizzaReset shows or hides it.
    /// </summary>
    public class LetturaSpex : Form
    {
        private Global _Global;
        private Label lbl_Impulsi;
        private TextBox txt_Impulsi;
        private Label lbl_Lettura;
        private TextBox txt_Lettura;
        private Label lbl_Reale;
        private TextBox txt_Reale;
        private Button btn_ok;
        private Button btn_cancel;
        private Button btn_reset;

        public LetturaSpex(Global _Glob)
        {
            _Global = _Glob;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }

        /// <summary>Shows or hides the button that resets the thickness calibration.</summary>
        public void VisualizzaReset(bool visibile)
        {
            btn_reset.Visible = visibile;
        }

        private Enumerazioni.MEASURE_UNIT UnitaVis()
        {
            return (Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters));
        }

        private void LetturaSpex_Load(object sender, EventArgs e)
        {
            string um = " " + UTILITY.VisUM(UnitaVis());
            txt_Impulsi.Text = _Global.LastReadThick[0].Impulsi.ToString();
            txt_Lettura.Text = UTILITY.ConvDaMM(UnitaVis(), Math.Round(_Global.LastReadThick[0].Lettura, 3));
            txt_Reale.Text = txt_Lettura.Text;
            lbl_Lettura.Text += um;
            lbl_Reale.Text += um;
        }

        /// <summary>
        /// Keeps kThick and moves offThick so that the last pulses give the real thickness typed.
        /// Returns false when the value is not a number.
        /// </summary>
        private bool saveData()
        {
            if (!UTILITY.IsNumeric(txt_Reale.Text))
            {
                int codice = 1002;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codice.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                txt_Reale.SelectAll();
                txt_Reale.Focus();
                return false;
            }
            double reale = UTILITY.ConvertiInDouble(UTILITY.ConvInMM(UnitaVis(), txt_Reale.Text));
            double kThick = UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("kThick", _Global.CFGParameters));
            if (kThick == 0)
                return true;

            double offThick = reale / kThick - _Global.LastReadThick[0].Impulsi;
            _Global.refreshHTandDBValue("TheBigOneCfg", "offThick", offThick.ToString());
            _Global.LastReadThick[0].Lettura = reale;
            _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_RTX11);
            return true;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            switch ((string)((Button)sender).Tag)
            {
                case "OK":
                    if (saveData())
                        Close();
                    break;
                case "RESET":
                    // Same defaults ConfigurazioneMacchina writes when the new thickness reset is off.
                    _Global.refreshHTandDBValue("TheBigOneCfg", "kThick", 0.01.ToString());
                    _Global.refreshHTandDBValue("TheBigOneCfg", "offThick", 3200.ToString());
                    _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_RTX11);
                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.GUI_RESET_TARAT_SPESS);
                    Close();
                    break;
                default:
                    Close();
                    break;
            }
        }

        private void LetturaSpex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.Return && e.Control && saveData())
                Close();
        }

        private void InitializeComponent()
        {
            lbl_Impulsi = new Label { Text = "Sensor pulses", Location = new Point(12, 15), Size = new Size(170, 20) };
            txt_Impulsi = new TextBox { Name = "txt_Impulsi", ReadOnly = true, Location = new Point(190, 12), Size = new Size(120, 20) };
            lbl_Lettura = new Label { Text = "Thickness read", Location = new Point(12, 45), Size = new Size(170, 20) };
            txt_Lettura = new TextBox { Name = "txt_Lettura", ReadOnly = true, Location = new Point(190, 42), Size = new Size(120, 20) };
            lbl_Reale = new Label { Text = "Real thickness", Location = new Point(12, 75), Size = new Size(170, 20) };
            txt_Reale = new TextBox { Name = "txt_Reale", Location = new Point(190, 72), Size = new Size(120, 20) };
            btn_reset = new Button { Name = "btn_reset", Text = "Reset", Tag = "RESET", Location = new Point(12, 110), Size = new Size(90, 28) };
            btn_ok = new Button { Name = "btn_ok", Text = "OK", Tag = "OK", Location = new Point(124, 110), Size = new Size(90, 28) };
            btn_cancel = new Button { Name = "btn_cancel", Text = "Cancel", Tag = "CANCEL", Location = new Point(220, 110), Size = new Size(90, 28) };
            btn_reset.Click += btn_Click;
            btn_ok.Click += btn_Click;
            btn_cancel.Click += btn_Click;

            Controls.AddRange(new Control[] { lbl_Impulsi, txt_Impulsi, lbl_Lettura, txt_Lettura, lbl_Reale, txt_Reale, btn_reset, btn_ok, btn_cancel });
            Text = "Thickness reading";
            ClientSize = new Size(325, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            Load += LetturaSpex_Load;
            KeyDown += LetturaSpex_KeyDown;
        }
    }
}

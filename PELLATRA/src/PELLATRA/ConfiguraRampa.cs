/*
 * A dialog that edits three whole-number ramp settings stored in _Global.WinRtxApplicaRif. Shown
 * copies the current values into the three text boxes, and txt_Leave checks each box as focus
 * leaves it. OK parses all three and writes them back: txt_LargGrad goes to durataStep,
 * txt_MaxDurata to tempo and txt_AltGrad to deltaRif.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using PELLATRA.Properties;
using DLL_MessageDialog;

using DLL_GLOBAL;


namespace PELLATRA
{
    public partial class ConfiguraRampa : System.Windows.Forms.Form
    {

        /// <summary>
        /// This is read from the thread's CurrentCulture when the form is created, not from the UI
        /// culture set in the constructor. txt_Leave replaces '.' with it, so on a culture whose
        /// separator is ',' the text "2.5" becomes "2,5" and parses as 2.5.
        /// </summary>
        string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        private Global _Global;

        public ConfiguraRampa(Global _Glob)
        {
            _Global = _Glob;

            // The UI culture has to be set before InitializeComponent, because the ApplyResources
            // calls there load the texts and layout for that language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);

            InitializeComponent();                       
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only whole numbers from 0 to 65535 are accepted. Decimal or out-of-range
            // text is rejected here, even after it passed the Leave check.
            ushort durata, tempo, delta;
            if (!ushort.TryParse(txt_LargGrad.Text, out durata) || !ushort.TryParse(txt_MaxDurata.Text, out tempo) || !ushort.TryParse(txt_AltGrad.Text, out delta))
            {
                int _IdMessage_1002 = 1002;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(_IdMessage_1002.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                    MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_MESSAGE, _Global.CurrentLanguage);
                return;
            }
            // The fields are written only after all three boxes parse, so a rejected entry leaves
            // every stored value unchanged.
            _Global.WinRtxApplicaRif.durataStep = durata;
            _Global.WinRtxApplicaRif.tempo = tempo;
            _Global.WinRtxApplicaRif.deltaRif = delta;
            this.Close();
        }
    
        private void txt_Leave(object sender, EventArgs e)
        {
            double v;
            // All three text boxes share this handler, so the box being checked comes from sender.
            TextBox textbox = (TextBox)sender;
            if (string.IsNullOrEmpty(textbox.Text))
            {
                int _IdMessage_1015 = 1015;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(_IdMessage_1015.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                    MessageBoxZALREVIA.MESSAGEBOX_STATE.OK_MESSAGE, _Global.CurrentLanguage);
                textbox.Focus();
            }
            else
            {
                // Se non è un numero
                if (!double.TryParse(textbox.Text.Replace(".", currSeparator) ,out v))
                {
                    int _IdMessage_1002 = 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(_IdMessage_1002.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                        MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_MESSAGE, _Global.CurrentLanguage);
                    textbox.Focus();
                }
                // Se è un numero minore di 0
                else if (Convert.ToDouble(textbox.Text) < 0)
                {
                    // A negative number gets no message: its text is selected and focus goes back
                    // to the box.
                    textbox.SelectAll();
                    textbox.Focus();
                }
            }
        }

        private void ConfiguraRampa_Shown(object sender, EventArgs e)
        {
            // The boxes are filled on Shown from the stored values, so reopening the dialog shows
            // the last values saved by OK.
            txt_LargGrad.Text = _Global.WinRtxApplicaRif.durataStep.ToString();
            txt_MaxDurata.Text = _Global.WinRtxApplicaRif.tempo.ToString();
            txt_AltGrad.Text = _Global.WinRtxApplicaRif.deltaRif.ToString();
        }
    }
}

/*
 * Runs an axis ramp test as a modal dialog that talks to the RTX side only through the shared
 * _Global object. The Shown handler sets timing defaults. The execute button writes the chosen
 * axis, reference and mode into WinRtxApplicaRif, sets its status and queues a start message. A 50
 * ms timer then polls CicloIniziato and CicloFinito. While the cycle runs, the timer shows the
 * live RtxWinMovAsse values and advances a progress bar; once it finishes, the timer unlocks the
 * controls and stops itself.
 */
using DLL_GLOBAL;
using System;
using System.Windows.Forms;
using DLL_UTILITY;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;

namespace PELLATRA
{
    /// <summary>
    ///     Finestra di test movimento assi
    /// </summary>
    public partial class MovimentoAssi : Form
    {
        #region Global Variable
        //Variabili Globali
        private Global _Global;
        /// <summary>
        /// Time of the previous timer tick while a cycle runs; each tick measures elapsed
        /// milliseconds from it and then moves it forward.
        /// </summary>
        private DateTime Tiniz;
        #endregion

        #region Control Declaration
        private TextBox txt_Velocita;
        private Label label2;
        private TextBox txt_Posizione;
        private Label label3;
        private TextBox txt_VelTeor;
        private Label label4;
        private Button btn_cancel;
        private Button btn_Esegui;
        private TextBox txt_UserDefV;
        private Button btn_config;
        private GroupBox gbAxis;
        private GroupBox gbReference;
        private RadioButton rb_Ref_UserDef;
        private RadioButton rb_Ref_8V;
        private RadioButton rb_Ref_759V;
        private RadioButton rb_Ref_0V;
        private RadioButton rb_Ref_10V;
        private CheckBox ck_AbilAzion;
        private GroupBox gbDataInfo;
        private Timer tRefreshTimers;
        private Label lbl_PressCicle;
        private Label lbl_Wait;
        private RadioButton rb_Asse_PM;
        private RadioButton rb_Asse_C;
        private RadioButton rb_Asse_RM;
        private RadioButton rb_Asse_A;
        private RadioButton rb_Asse_PT;
        private RadioButton rb_Asse_Z;
        private RadioButton rb_Asse_Y;
        private RadioButton rb_Asse_X;
        private Label label1;
        private ProgressBar pBarRampExecTime; 
        #endregion
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="_Glob"></param>
        public MovimentoAssi(Global _Glob)
        {
            InitializeComponent();
            _Global = _Glob;
            // Both cycle flags are cleared so no earlier run is seen as started or finished. Axis
            // 0 matches rb_Asse_X, which the designer checks by default.
            _Global.CicloFinito = false;
            _Global.CicloIniziato = false;
            _Global.WinRtxApplicaRif.asse = 0;
            lbl_PressCicle.Visible = false;
            lbl_Wait.Visible = false;
            //inizializzazione label
            txt_Posizione.Text = "0";
            txt_Velocita.Text = "0";
            txt_VelTeor.Text = "0";

        }
        /// <summary>
        /// Cambio stato opzioni
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_Ref_UserDef_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when this button is unchecked, so this handler alone does
            // not decide the box's final state; rb_CheckedChanged disables it for the preset
            // choices.
            txt_UserDefV.Enabled = true;
            txt_UserDefV.Focus();
        }
        /// <summary>
        /// Apri finestra configurazione rampa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_config_Click(object sender, EventArgs e)
        {
            // Shown modally against the same _Global, so any ramp settings it changes are in place
            // before the next run.
            ConfiguraRampa dial_fin = new ConfiguraRampa(_Global);
            dial_fin.ShowDialog();
        }
        /// <summary>
        /// Aggiornamento Contenuti
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tRefreshTimers_Tick(object sender, EventArgs e)
        {
            if (_Global.CicloIniziato == true)
            {
                txt_Posizione.Text = _Global.RtxWinMovAsse.pos.ToString();
                txt_Velocita.Text = _Global.RtxWinMovAsse.vel.ToString();
                txt_VelTeor.Text = _Global.RtxWinMovAsse.velTeo.ToString();
                // lbl_PressCicle is made visible only by btn_Esegui_Click, so finding it visible
                // here marks the first tick after the cycle started. That tick swaps the labels,
                // sizes the bar and stamps Tiniz; later ticks take the else branch.
                if (lbl_PressCicle.Visible == true)
                {
                    lbl_PressCicle.Visible = false;
                    lbl_Wait.Visible = true;
                    pBarRampExecTime.Visible = true;
                    pBarRampExecTime.Minimum = 1;
                    // With the defaults from MovimentoAssi_Shown, this is 4 * 3 + 24000 = 24012.
                    pBarRampExecTime.Maximum = (4 * _Global.WinRtxApplicaRif.durataStep) +
                                               _Global.WinRtxApplicaRif.tempo;
                    pBarRampExecTime.Value = 100;
                    Tiniz = DateTime.Now;
                }
                else
                {
                    // Elapsed time is measured again on every tick because timer ticks are not
                    // exact. With a 50 ms tick, deltams is about 50, so the bar moves by about 5
                    // per tick.
                    int deltams = (int)DateTime.Now.Subtract(Tiniz).TotalMilliseconds;
                    Tiniz = DateTime.Now;
                    pBarRampExecTime.Increment(deltams/10);
                }
            }
            else if (_Global.CicloFinito == true)
            {
                // This restores everything that btn_Esegui_Click disabled. CicloFinito is cleared
                // so the next run is not seen as already finished, and the timer stops polling
                // until the next start.
                gbAxis.Enabled = true;
                gbReference.Enabled = true;
                btn_config.Enabled = true;
                btn_Esegui.Enabled = true;
                btn_cancel.Enabled = true;
                ck_AbilAzion.Enabled = true;
                lbl_Wait.Visible = false;
                //reset label
                txt_Posizione.Text = "0";
                txt_Velocita.Text = "0";
                txt_VelTeor.Text = "0";
                _Global.CicloFinito = false;
                tRefreshTimers.Enabled = false;
                pBarRampExecTime.Visible = false;
                // The bar is reset to an empty 0..0 range; the first tick of the next run sets
                // Minimum and Maximum again before it sets Value.
                pBarRampExecTime.Minimum = 0;
                pBarRampExecTime.Maximum = 0;
                pBarRampExecTime.Value = 0;
            }
        }
        /// <summary>
        /// Evento esegui test.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Esegui_Click(object sender, EventArgs e)
        {
            // The axis index follows the order of the radio buttons, X = 0 to PM = 7. If none is
            // checked, the previous value stays.
            if (rb_Asse_X.Checked)
                _Global.WinRtxApplicaRif.asse = 0;
            else if (rb_Asse_Y.Checked)
                _Global.WinRtxApplicaRif.asse = 1;
            else if (rb_Asse_Z.Checked)
                _Global.WinRtxApplicaRif.asse = 2;
            else if (rb_Asse_PT.Checked)
                _Global.WinRtxApplicaRif.asse = 3;
            else if (rb_Asse_A.Checked)
                _Global.WinRtxApplicaRif.asse = 4;
            else if (rb_Asse_RM.Checked)
                _Global.WinRtxApplicaRif.asse = 5;
            else if (rb_Asse_C.Checked)
                _Global.WinRtxApplicaRif.asse = 6;
            else if (rb_Asse_PM.Checked)
                _Global.WinRtxApplicaRif.asse = 7;
            if (rb_Ref_0V.Checked)
                _Global.WinRtxApplicaRif.rifMax = 0;
            else if (rb_Ref_10V.Checked)
                _Global.WinRtxApplicaRif.rifMax = -2047;
            else if (rb_Ref_759V.Checked)
                _Global.WinRtxApplicaRif.rifMax = 1553;
            else if (rb_Ref_8V.Checked)
                _Global.WinRtxApplicaRif.rifMax = 1637;
            else if (rb_Ref_UserDef.Checked)
            {
                // The accepted input ranges from -10 to 10; for example, 12 gives 12 / 10 * 2047 =
                // 2456.4, which is over 2047 and is rejected. The Leave handler is reused to show
                // the matching message, and the method returns before anything is sent.
                if (string.IsNullOrEmpty(txt_UserDefV.Text) ||
                    Math.Abs((UTILITY.ConvertiInDouble(txt_UserDefV.Text) / 10) * 2047) > 2047)
                {
                    txt_UserDefV_Leave(sender, e);
                    txt_UserDefV.Focus();
                    return;
                }
                // The cast truncates toward zero; for example, an input of 5 gives 1023.5, which
                // is stored as 1023.
                _Global.WinRtxApplicaRif.rifMax = (short) ((UTILITY.ConvertiInDouble(txt_UserDefV.Text)/10)*2047);
            }

            if (ck_AbilAzion.Checked)
                _Global.WinRtxApplicaRif.mode = 1;
            else
                _Global.WinRtxApplicaRif.mode = 0;

            // status, the other fields of WinRtxApplicaRif and CicloFinito are all set before the
            // start message is queued, so the RTX side reads a complete request. All inputs are
            // then locked until the timer sees CicloFinito.
            _Global.WinRtxApplicaRif.status = 1;
            tRefreshTimers.Enabled = true;
            gbAxis.Enabled = false;
            gbReference.Enabled = false;
            btn_config.Enabled = false;
            btn_Esegui.Enabled = false;
            btn_cancel.Enabled = false;
            ck_AbilAzion.Enabled = false;
            _Global.CicloFinito = false;
            _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.RTX_TestRampaAsseStart);
            lbl_PressCicle.Visible = true;
        }
        /// <summary>
        /// Evento verifica rampe max
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_UserDefV_Leave(object sender, EventArgs e)
        {
            int idMsg;
            // Empty input shows warning 1015; input whose magnitude exceeds the 2047 scale shows
            // error 1003. Message text comes from the database for the current configuration and
            // language. Focus is only requested back, so the user is not prevented from leaving.
            if (string.IsNullOrEmpty(txt_UserDefV.Text))
            {
                idMsg = 1015;
                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                         DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.S_WARNING, _Global.CurrentLanguage);
                txt_UserDefV.Focus();
            }
            else if (Math.Abs((UTILITY.ConvertiInDouble(txt_UserDefV.Text) / 10) * 2047) > 2047)
            {
                idMsg = 1003;
                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                         DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.S_ERROR, _Global.CurrentLanguage);
                txt_UserDefV.Focus();
            }
        }
        /// <summary>
        /// Evento di Form Shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MovimentoAssi_Shown(object sender, EventArgs e)
        {
            // These values are set each time the form is shown, before any run, and they fix the
            // progress bar range computed on the first tick.
            _Global.WinRtxApplicaRif.durataStep = 3;
            _Global.WinRtxApplicaRif.tempo = 24000;
            _Global.WinRtxApplicaRif.deltaRif = 15;
        }
        /// <summary>
        /// Disabilita il valore utente per i riferimenti predefiniti
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // This is shared by all four preset reference buttons.
            txt_UserDefV.Enabled = false;
        }
    }
}

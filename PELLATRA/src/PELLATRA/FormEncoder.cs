/*
 * Shows the labels and live values of up to two encoders. On load, unless running stand-alone, it
 * asks the RTX side to initialise encoder parameters. tWaitInitParams then polls every 50 ms until
 * EncoderInitVal carries encoder data, shows the matching labels, sets bControlliPronti and stops.
 * From then on tRefreshEncoder writes the current values from EncoderState every 50 ms. Closing
 * the form sends the release message, and Inizializza can run the same label setup from outside.
 */
using System;
using System.Windows.Forms;

namespace PELLATRA
{
    public partial class FormEncoder : Form
    {
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Gates tRefreshEncoder, so values are refreshed only after the labels have been set up.
        /// </summary>
        private bool bControlliPronti;

        #region Private Method

        public FormEncoder(DLL_GLOBAL.Global _Glob)
        {
            // Both timers start enabled in InitializeComponent, but their ticks run on this
            // thread's message loop, so neither can fire before _Global is assigned.
            bControlliPronti = false;
            InitializeComponent();
            _Global = _Glob;
        }

        private void FormEncoder_Load(object sender, EventArgs e)
        {
            if (!_Global.standAlone)
                _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.INIT_ENCODER_PARAMS);

        }
        #endregion

        #region Public Method

        /// <summary>
        /// Inizializzo la form secondo quelli che sono i parametri
        /// ricevuti sulla struttura na_EncoderBC
        /// </summary>
        public void Inizializza()
        {
            try
            {
                // Nothing is shown while no encoder data has arrived. An nEnc of 0 shows no
                // encoder, 1 shows only the first, and 2 or more show the first two.
                if (_Global.EncoderInitVal.enc != null)
                {
                    if (!(_Global.EncoderInitVal.nEnc < 1))
                    {
                        lbl_Encoder1.Visible = true;
                        lbl_Encoder1.Enabled = true;
                        lbl_Value1.Visible = true;
                        lbl_Value1.Enabled = true;
                        lbl_Encoder1.Text = _Global.EncoderInitVal.enc[0].label;
                    }
                    if (!(_Global.EncoderInitVal.nEnc < 2))
                    {
                        lbl_Encoder2.Visible = true;
                        lbl_Encoder2.Enabled = true;
                        lbl_Value2.Visible = true;
                        lbl_Value2.Enabled = true;
                        lbl_Encoder2.Text = _Global.EncoderInitVal.enc[1].label;
                    }
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.RED, "");
            }

            // This flag is set even when enc was null or an exception was caught, so refreshing
            // starts either way.
            bControlliPronti = true;
        }

        public void AbilitaControllo(System.Windows.Forms.Control ctrl)
        {
            ctrl.Visible = true;
            ctrl.Enabled = true;
        }
        #endregion

        #region Public Method
        public void refreshEncoderState()
        {
            try
            {
                if (_Global.EncoderState.enc != null)
                {
                    // Formats in fixed-point with the culture's default decimal count,
                    // right-aligned to at least two characters; 7 becomes "7.00" when that count
                    // is two.
                    if (!(_Global.EncoderState.nEnc < 1))
                        lbl_Value1.Text = string.Format("{0,2:F}", _Global.EncoderState.enc[0].dVal);
                    if (!(_Global.EncoderState.nEnc < 2))
                        lbl_Value2.Text = string.Format("{0,2:F}", _Global.EncoderState.enc[1].dVal);
                }
            }
            catch (Exception ex)
            {
                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.RED, "");
            }
        }

        #endregion

        private void FormEncoder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This pairs with the INIT request sent in FormEncoder_Load, and both are skipped when
            // standAlone is set.
            if (!_Global.standAlone)
                _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.RELEASE_ENCODER_PARAMS);
        }

        private void tRefreshEncoder_Tick(object sender, EventArgs e)
        {
            if (bControlliPronti)
                refreshEncoderState();
        }

        private void tWaitInitParams_Tick(object sender, EventArgs e)
        {
            try
            {
                // Until encoder data arrives the timer keeps ticking. An exception also leaves it
                // running, so the setup is retried on the next tick.
                if (_Global.EncoderInitVal.enc != null)
                {
                    if (!(_Global.EncoderInitVal.nEnc < 1))
                    {
                        lbl_Encoder1.Visible = true;
                        lbl_Encoder1.Enabled = true;
                        lbl_Value1.Visible = true;
                        lbl_Value1.Enabled = true;
                        lbl_Encoder1.Text = _Global.EncoderInitVal.enc[0].label;
                    }
                    if (!(_Global.EncoderInitVal.nEnc < 2))
                    {
                        lbl_Encoder2.Visible = true;
                        lbl_Encoder2.Enabled = true;
                        lbl_Value2.Visible = true;
                        lbl_Value2.Enabled = true;
                        lbl_Encoder2.Text = _Global.EncoderInitVal.enc[1].label;
                    }
                    this.Refresh();
                    bControlliPronti = true;
                    // The timer is stopped only after a successful setup, so the labels are
                    // written once.
                    tWaitInitParams.Stop();
                }
            }
            catch (Exception ex)
            {
                DLL_MessageDialog.MessageBoxZALREVIA.Show(ex.ToString(), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.RED, "");
            }
        }
    }
}

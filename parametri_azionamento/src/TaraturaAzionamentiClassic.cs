/*
 * Lets one drive axis be auto-tuned while another part of the program runs the procedure through
 * events on Global. The constructor opens the serial port, starts the task if the port opened, and
 * subscribes two handlers. One serves requests to read or write parameters 80, 81 and 82 of the
 * axis; the other copies the results from DatiDaAzionamento into the text boxes. If the port is
 * not open the form closes in Load. On closing it requests an EEPROM save when tuning was done,
 * then stops the task, closes the port and unsubscribes.
 */
using System;
using System.Windows.Forms;
using DLL_GLOBAL;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;

namespace parametri_azionamento
{
    public partial class TaraturaAzionamentiClassic : Form
    {
        DLL_GLOBAL.Global _Global;
        int Asse;
        PanaClass pc = null;
        int numPort = -1;

        public TaraturaAzionamentiClassic(DLL_GLOBAL.Global _Glob,string InAs,int nAsse,int portNumber)
        {
            _Global = _Glob;
            Asse = nAsse;
            numPort = portNumber;

            pc = new PanaClass();
            if(pc.ApriPortaSeriale(numPort))
                pc.StartTask();

            // The handlers stay attached from here until FormClosing removes them.
            _Global.OnPanasAutoTuningDataReadyEvent += new PanasAutoTuningDataReadyEventHandler(_Global_OnPanasAutoTuningDataReadyEvent);
            _Global.OnPanasSerialCmdReqEvent += new PanasSerialCmdReqEventHandler(_Global_OnPanasSerialCmdReqEvent);
            
            InitializeComponent();
            this.Text = InAs + " axis auto setup";
            label1.Text = "Fase";
            label2.Text = "Inv (p51)";
            label4.Text = "Gain (p50)";
            label5.Text = "Vel [imp/s]";
            label6.Text = "Ref [V]";
            label7.Text = "Vel [mm/s]";
            label8.Text = "Offset (p52)";
            label9.Text = "Vel Teo [mm/s]";
            label10.Text = "Remember : Free axis and put it in Slow position.";
        }

        /// <summary>
        /// Serves one request from _Global on the thread that raised it. ValMask picks the
        /// parameters: bit 0x01 is 80, 0x02 is 81 and 0x04 is 82, which are 0x50 to 0x52, matching
        /// the labels p50 to p52. Afterwards ValMask holds only the bits that succeeded, so 0x07 in
        /// with a failed read of 81 gives 0x05. If the port is closed nothing is sent and ValMask
        /// is left unchanged.
        /// </summary>
        void _Global_OnPanasSerialCmdReqEvent(bool read)
        {
            int rVal=0;
            // A negative axis means none was set, so this form's axis is used.
            if (_Global.ParamxAutotaratura.nAxe < 0)
                _Global.ParamxAutotaratura.nAxe = this.Asse;

            if (pc.IsSerialPortOpened())
            {
                if (read)
                {
                    PanaClass.ReadParT par = new PanaClass.ReadParT();
                    par.asse = _Global.ParamxAutotaratura.nAxe;

                    if ((_Global.ParamxAutotaratura.ValMask & 0x01) != 0)
                    {
                        par.parToRead = 80;

                        if (pc.RichiediLetturaParametro(ref par) == 0)
                        {
                            _Global.ParamxAutotaratura.GainVal_P50 = par.parVal;
                            rVal |= 0x01;
                        }
                    }

                    if ((_Global.ParamxAutotaratura.ValMask & 0x02) != 0)
                    {
                        par.parToRead = 81;

                        if (pc.RichiediLetturaParametro(ref par) == 0)
                        {
                            _Global.ParamxAutotaratura.InvVal_P51 = par.parVal;
                            rVal |= 0x02;
                        }
                    }

                    if ((_Global.ParamxAutotaratura.ValMask & 0x04) != 0)
                    {
                        par.parToRead = 82;

                        if (pc.RichiediLetturaParametro(ref par) == 0)
                        {
                            _Global.ParamxAutotaratura.OffsVal_P52 = par.parVal;
                            rVal |= 0x04;
                        }
                    }

                    _Global.ParamxAutotaratura.ValMask = rVal;
                }
                else
                {
                    PanaClass.WriteParT par = new PanaClass.WriteParT();
                    par.asse = _Global.ParamxAutotaratura.nAxe;

                    if ((_Global.ParamxAutotaratura.ValMask & 0x01) != 0)
                    {
                        par.parToWrite = 80;
                        par.parVal = (short)_Global.ParamxAutotaratura.GainVal_P50;
                        if (pc.RichiediScritturaParametro(ref par) == 0)
                            rVal |= 0x01;
                    }

                    if ((_Global.ParamxAutotaratura.ValMask & 0x02) != 0)
                    {
                        par.parToWrite = 81;
                        par.parVal = (short)_Global.ParamxAutotaratura.InvVal_P51;
                        if (pc.RichiediScritturaParametro(ref par) == 0)
                            rVal |= 0x02;
                    }

                    if ((_Global.ParamxAutotaratura.ValMask & 0x04) != 0)
                    {
                        par.parToWrite = 82;
                        par.parVal = (short)_Global.ParamxAutotaratura.OffsVal_P52;
                        if (pc.RichiediScritturaParametro(ref par) == 0)
                            rVal |= 0x04;
                    }
                    _Global.ParamxAutotaratura.ValMask = rVal;
                }
            }
            // Posted in every case, port open or not, after ValMask has been updated.
            _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MESSAGE_TO_RTX_AX_PANA_AUTOTUNING);
        }

        /// <summary>
        /// May be raised off the UI thread, so it re-posts itself with BeginInvoke before touching
        /// any control.
        /// </summary>
        void _Global_OnPanasAutoTuningDataReadyEvent()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PanasAutoTuningDataReadyEventHandler(_Global_OnPanasAutoTuningDataReadyEvent), null);
                return;
            }

            txt_Fase.Text = _Global.DatiDaAzionamento.FaseName;
            txt_Gain.Text = _Global.DatiDaAzionamento.GainVal_P50.ToString();
            txt_Inv.Text = _Global.DatiDaAzionamento.InvVal_P51.ToString();
            txtOffset.Text = _Global.DatiDaAzionamento.OffsVal_P52.ToString();
            txt_Ref.Text = _Global.DatiDaAzionamento.PanasAutoRef.ToString();
            txt_Velimp.Text = _Global.DatiDaAzionamento.PanasVel1SImp.ToString();
            txt_Velmm.Text = _Global.DatiDaAzionamento.PanasVelMis.ToString();
            txt_VelTeo.Text = _Global.DatiDaAzionamento.PanasVelTeo.ToString();
            lbl_Messaggio.Text = _Global.DatiDaAzionamento.Messaggio;
        }

        private void TaraturaAzionamentiClassic_Load(object sender, EventArgs e)
        {
            txt_Fase.Text = "";
            txt_Gain.Text = "0";
            txt_Inv.Text = "0";
            txtOffset.Text = "0";
            txt_Ref.Text = "0";
            txt_Velimp.Text = "0";
            txt_Velmm.Text = "0";
            txt_VelTeo.Text = "0";

            // Closing here still runs FormClosing.
            if (!pc.IsSerialPortOpened())
            {
                Close();
            }     
        }

        private void TaraturaAzionamentiClassic_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The EEPROM save is requested only when AutoTuned is nonzero, and before the task is
            // stopped and the port closed.
            if (_Global.DatiDaAzionamento.AutoTuned != 0)
            {
                PanaClass.SaveEEpromParT pc_event = new PanaClass.SaveEEpromParT();
                pc_event.asse = _Global.ParamxAutotaratura.nAxe;
                 if(pc.RichiediSalvataggioSuEEprom(ref pc_event)==0)
                 {
                 }
            }

            pc.EndTask();
            pc.ChiudiPortaSeriale();

            // Removing with a new delegate works because delegates for the same method and target
            // compare equal; without this, later events from _Global would still call this closed
            // form's handlers.
            _Global.OnPanasSerialCmdReqEvent -= new PanasSerialCmdReqEventHandler(_Global_OnPanasSerialCmdReqEvent);
            _Global.OnPanasAutoTuningDataReadyEvent -= new PanasAutoTuningDataReadyEventHandler(_Global_OnPanasAutoTuningDataReadyEvent);

         }
    }
}

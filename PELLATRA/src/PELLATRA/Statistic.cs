/*
 * Shows a statistics window for cycle time, cut and ground lengths, and per-variable timings, all
 * read from the shared `_Global.RtxWinRtxStatData` snapshot. Load sets the unit labels from the
 * `TIPO_VIS` parameter and adds `StatisticForm` to `_Global.MessageRTX`. Shown loads the grid
 * headers from the message database. A 50 ms timer, enabled at design time, polls until `numVars`
 * is non-negative, then stops and fills every field once, so the window shows a snapshot rather
 * than live values. The reset buttons zero counters through `_Global` and queue an
 * `AZZERA_STATISTICHE` message.
 */
using System;
using System.Windows.Forms;
using DLL_GLOBAL;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;
using DLL_UTILITY;
using System.Threading;
using System.Globalization;

namespace PELLATRA
{
    public partial class Statistic : Form
    {
        #region DICHIARAZIONI

        Global _Global;
        #endregion

        #region COSTRUTTORE

        public Statistic(Global _Glob)
        {
            _Global = _Glob;

            // The culture must be set before `InitializeComponent`, because every `ApplyResources`
            // call there reads the localized texts for the current UI culture; setting it
            // afterwards would leave the controls in the previous language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Glob.CurrentLanguage);

            InitializeComponent();

            
        }

        #endregion

        #region EVENTI
        private void Statistic_Load(object sender, EventArgs e)
        {
            // A `TIPO_VIS` of 0 means plain metres; any other value is cast to `MEASURE_UNIT` and
            // named by `VisUM`. `refreshStatistic` repeats this same test, so both places must
            // stay in step.
            if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 0) // Tipo di Visualizzazione
            {
                this.lbl_GrindTot.Text = this.lbl_GrindPar.Text = this.lbl_CutTot.Text = this.lbl_CutPar.Text = "m";

            }
            else
            {
                this.lbl_GrindTot.Text = this.lbl_GrindPar.Text = this.lbl_CutTot.Text = this.lbl_CutPar.Text = UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
            }
           
            //abilito i messaggi proveniernti dalla rtx
            this._Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.StatisticForm);
        }

        #region Timer

        private void timer1_Tick(object sender, EventArgs e)
        {

            // A negative `numVars` keeps the timer ticking every 50 ms; the first non-negative
            // value stops it, so `refreshStatistic` runs only once per opening of the form.
            if (_Global.RtxWinRtxStatData.numVars >= 0)
            {
                timer1.Stop();
                refreshStatistic();

            }


        }

        #endregion

        #region Buttons

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the partial box is cleared here; the total box keeps its value until the next
        /// refresh.
        /// </summary>
        private void btn_ResetTime_Click(object sender, EventArgs e)
        {
            txt_TimePar.Text = "0.0";
            _Global.refreshStatistiche();
            _Global.refreshHTandDBValue("Statistiche", "TCiclo", "0");
            _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.AZZERA_STATISTICHE);
        }

        private void btn_ResetCut_Click(object sender, EventArgs e)
        {
            txt_CutPar.Text = "0.0";
            _Global.refreshStatistiche();
            _Global.refreshHTandDBValue("Statistiche", "MetriTagliati", "0");
            _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.AZZERA_STATISTICHE);
        }

        /// <summary>
        /// This follows the same order as the other single resets: clear the partial text, refresh
        /// the statistics, zero the named key in the table and database, then queue the reset
        /// message.
        /// </summary>
        private void btn_ResetGrind_Click(object sender, EventArgs e)
        {
            txt_GrindPar.Text = "0.0";
            _Global.refreshStatistiche();
            _Global.refreshHTandDBValue("Statistiche", "MetriMolati", "0");
            _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.AZZERA_STATISTICHE);
        }

        /// <summary>
        /// The form closes after a partial reset, so the cleared values are not shown here until
        /// the form is opened again.
        /// </summary>
        private void btn_ResetStatistics_Click(object sender, EventArgs e)
        {
            _Global.AzzeraStatisticheParz();
            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.AZZERA_STATISTICHE);
            btn_Cancel_Click(sender, e);
        }

        /// <summary>
        /// If `RichiediPassword` returns false, nothing is reset and the form stays open.
        /// </summary>
        private void btn_TotResetStatistics_Click(object sender, EventArgs e)
        {
            if (_Global.RichiediPassword())
            {
                _Global.AzzeraStatisticheTotale();
                _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.AZZERA_STATISTICHE);
                btn_Cancel_Click(sender, e);
            }
        }


        #endregion

        /// <summary>
        /// This handler is attached to the three reset buttons and the grid. Ctrl+Shift+F2 is
        /// checked first; Ctrl+Enter closes the form only when Control is the sole modifier,
        /// because the code compares `e.Modifiers` for equality.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
            }
            else
                switch (e.Modifiers)
                {
                    case Keys.Control:
                        switch (e.KeyCode)
                        {
                            case Keys.Enter:
                                Close();
                                break;
                        }
                        break;
                }
        }

        /// <summary>
        /// The column headers come from message IDs 1178, 1179 and 1180 in the current
        /// configuration and language, and are shown in upper case.
        /// </summary>
        private void Statistic_Shown(object sender, EventArgs e)
        {
            int l_messageRif;

            //STAMPA LABEL////
            l_messageRif = 1178;
            dgvStatistiche.Columns[0].HeaderText = _Global.EstraiMsgDaDB(l_messageRif.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            l_messageRif = 1179;
            dgvStatistiche.Columns[1].HeaderText = _Global.EstraiMsgDaDB(l_messageRif.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            l_messageRif = 1180;
            dgvStatistiche.Columns[2].HeaderText = _Global.EstraiMsgDaDB(l_messageRif.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage).ToUpper();
            
            dgvStatistiche.Focus();
        }
        #endregion

        #region METODI

        /// <summary>
        /// Timer values are treated as hundredths of a second and split into H:MM:SS, with leftover
        /// hundredths dropped. For example, 372550 gives H = 1, a remainder of 12550, M = 2, a
        /// remainder of 550, and S = 5, which displays as "1:02:05". Hours are not capped, so they
        /// can exceed 99.
        /// </summary>
        private void refreshStatistic()
        {
            Double H, M, S;



            #region TEMPO PARZIALE

            Double prova = _Global.RtxWinRtxStatData.fixedVar.TCiclo;

            H = Math.Floor(prova / 100 / 60 / 60);
            prova -= H * 60 * 60 * 100;
            M = Math.Floor(prova / 100 / 60);
            prova -= M * 60 * 100;
            S = Math.Floor(prova / 100);
            txt_TimePar.Text = string.Format("{0}:{1:00}:{2:00}",H, M, S);

            #endregion


            #region TEMPO TOTALE

            prova = _Global.RtxWinRtxStatData.fixedVar.TCicloTot;

            H = Math.Floor(prova / 100 / 60 / 60);
            prova -= H * 60 * 60 * 100;
            M = Math.Floor(prova / 100 / 60);
            prova -= M * 60 * 100;
            S = Math.Floor(prova / 100);
            txt_TimeTot.Text = string.Format("{0}:{1:00}:{2:00}", H, M, S);
            

            #endregion


            #region METRI TAGLIATI e MOLATI

            // In metre mode the values are rounded to three decimals; otherwise each value is
            // multiplied by 1000 into millimetres, as `ConvDaMM` expects, before it is converted
            // to the chosen unit.
            if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 0) // Tipo di Visualizzazione
            {
                txt_CutPar.Text = Math.Round(_Global.RtxWinRtxStatData.fixedVar.MetriTagliati,3).ToString();
                txt_CutTot.Text = Math.Round(_Global.RtxWinRtxStatData.fixedVar.MetriTagliatiTot,3).ToString();
                txt_GrindPar.Text = Math.Round(_Global.RtxWinRtxStatData.fixedVar.MetriMolati,3).ToString();
                txt_GrindTot.Text = Math.Round(_Global.RtxWinRtxStatData.fixedVar.MetriMolatiTot,3).ToString();
            }
            else
            {
                txt_CutPar.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), _Global.RtxWinRtxStatData.fixedVar.MetriTagliati * 1000);
                txt_CutTot.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), _Global.RtxWinRtxStatData.fixedVar.MetriTagliatiTot * 1000);
                txt_GrindPar.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), _Global.RtxWinRtxStatData.fixedVar.MetriMolati * 1000);
                txt_GrindTot.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), _Global.RtxWinRtxStatData.fixedVar.MetriMolatiTot * 1000);
            }


            #endregion


            //Aggiungo le righe necessarie nella tabella
            dgvStatistiche.RowCount = _Global.RtxWinRtxStatData.numVars + 1;


            #region DATI

            // `RowCount` was set to `numVars + 1`, but this loop fills only the first `numVars`
            // rows, so the last row stays blank. With `numVars` of 0 the grid shows a single empty
            // row.
            for (int i = 0; i < _Global.RtxWinRtxStatData.numVars; i ++)
            {
                dgvStatistiche[0,i].Value = _Global.RtxWinRtxStatData.monitorVar[i].label;

                // The partial and total values use the same hundredths-to-H:MM:SS split as the
                // cycle times above.
                prova = _Global.RtxWinRtxStatData.monitorVar[i].parziale;

                H = Math.Floor(prova / 100 / 60 / 60);
                prova -= H * 60 * 60 * 100;
                M = Math.Floor(prova / 100 / 60);
                prova -= M * 60 * 100;
                S = Math.Floor(prova / 100);
                dgvStatistiche[1, i].Value = string.Format("{0}:{1:00}:{2:00}", H, M, S);

                prova = _Global.RtxWinRtxStatData.monitorVar[i].tot;

                H = Math.Floor(prova / 100 / 60 / 60);
                prova -= H * 60 * 60 * 100;
                M = Math.Floor(prova / 100 / 60);
                prova -= M * 60 * 100;
                S = Math.Floor(prova / 100);
                dgvStatistiche[2, i].Value = string.Format("{0}:{1:00}:{2:00}", H, M, S);
                                          
            }

            #endregion

        }


       
        #endregion

       

        
    }
}

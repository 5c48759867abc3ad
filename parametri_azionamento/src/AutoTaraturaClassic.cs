using System;
using System.Threading;
using System.Windows.Forms;
using DLL_GLOBAL;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;


namespace parametri_azionamento
{
    /// <summary>
    /// Il form mostra i pulsanti corrispondenti agli assi con azionamento presente.
    /// <para>Il form è cablato per funzionare con 4 azionamenti</para>
    /// </summary>
    public partial class AutoTaraturaClassic : Form
    {
        #region Delegate

        /// <summary>
        /// Event raised when a drive is checked for presence
        /// </summary>
        /// <param name="args">Current drive and total drives to check</param>
        /// <remarks>Raised in worker thread so Invoke MUST be used</remarks>
        public delegate void DriveCheckEventHandler(DriveCheckEventArgs args);

        #endregion

        #region Definizione classe di stato
        /// <summary>
        /// Stato di aggiornamento del form
        /// </summary>
        /// <remarks>
        /// Definita come classe in modo che l'oggetto possa essere passato 
        /// per riferimento.
        /// 
        /// </remarks>
        public class DriveCheckEventArgs : EventArgs
        {
            private int totDrives;
            private int currChecked;
            private bool updateButtons;

            /// <summary>
            /// Custom Event Args
            /// </summary>
            /// <param name="current">Current checked drive</param>
            /// <param name="total">Total number of drives to check</param>
            public DriveCheckEventArgs(int current, int total) 
            {
                totDrives = total;
                currChecked = current;
                updateButtons = false;
            }

            /// <summary>
            /// Custom Event Args. Mark that only buttons must be updated
            /// </summary>
            /// <param name="UpdateButtonOnly"></param>
            public DriveCheckEventArgs(bool UpdateButtonOnly)
            {
                // Only the button-update flag is set here; TotDrives and CurrChecked stay zero and
                // are not read on this path.
                updateButtons = UpdateButtonOnly;
            }
            /// <summary>
            /// Totale dei drives da verificare
            /// </summary>
            public int TotDrives
            {
                get { return totDrives; }
            }
            /// <summary>
            /// Drive correntemente verificato
            /// </summary>
            public int CurrChecked
            {
                get { return currChecked; }
            }

            public bool UpdateButtons
            {
                get { return updateButtons; }
                set { updateButtons = value; }
            }
        }

        #endregion

        #region Definizione delle variabili Globali
        private const int MAX_NUM_AZ = 4;

        private ToolStrip toolStrip1;
        private ToolStripButton btn_Exit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btn_AsseX;
        private ToolStripButton btn_AsseY;
        private ToolStripButton btn_AsseZ;
        private ToolStripButton btn_AsseM;
        private ProgressBar ProgressBar;

        private Global _Global;

        TaraturaAzionamentiClassic _TaraturaAzionamenti = null;
        PanaClass pc;

        //Variabile che indica se avviare la taratura o meno
        bool[] ButtEnable;
        #endregion

        #region Variabili globali
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        /// 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Indica l'asse da tarare
        /// </summary>
        private string AsseDaTarare = "";
        private int numPort = -1;
        #endregion

        /// <summary>
        /// Costruttore per la gestione delle taratura dei parametri degli azionamenti
        /// </summary>
        /// <param name="_Glob">Classe ore relative ai dati globali</param>
        public AutoTaraturaClassic(Global _Glob, int portNumber)
        {
            // Inizializzazioni
            numPort = portNumber;
            _Global = _Glob;
            // One flag per possible drive, indexed 0 to 3 as X, Y, Z, M.
            this.ButtEnable = new bool[MAX_NUM_AZ];
            pc = new PanaClass();
            
            //Inizializza i componenti grafici del form
            InitializeComponent();
        }

        #region Evento click su pulsante
        private void OnButtonClick(object sender, EventArgs e)
        {
            ToolStripButton btn = (ToolStripButton)sender;
            
            bool Exit = false;
            int AsseNr = 0;

            switch (btn.Name)
            {
                case "btn_AsseX":
                    AsseDaTarare = "X";
                    AsseNr = 0;
                    break;
                case "btn_AsseY":
                    AsseDaTarare = "Y";
                    AsseNr = 1;
                    break;
                case "btn_AsseZ":
                    AsseDaTarare = "Z";
                    AsseNr = 2;
                    break;
                case "btn_AsseM":
                    AsseDaTarare = "M";
                    AsseNr = 3;
                    break;
                case "btn_Exit":
                    Exit = true;
                    break;
                default :
                    // An unmatched button shows a message but does not return, so it still falls
                    // through to open tuning with axis index 0 and the last chosen axis letter.
                    MessageBox.Show("Pulsante " + btn.Name + " non gestito!");
                    break;
            }

            if (Exit)
                Close();
            else
            {
                // Command 4 and a refresh message are sent to the real-time controller before the
                // tuning window opens; command 1 is sent back after it closes.
                _Global.WinRtxDiagnoCommand.Command = 4;
                _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.REFRESH_FLAGS_DIAGNO);

                // Any earlier tuning window is closed before a new one is created for the chosen
                // axis.
                if (_TaraturaAzionamenti != null) _TaraturaAzionamenti.Close();
                _TaraturaAzionamenti = new TaraturaAzionamentiClassic(_Global, AsseDaTarare, AsseNr, numPort);
                // ShowDialog blocks here, so the controller is switched back only after tuning
                // ends.
                _TaraturaAzionamenti.ShowDialog();

                _Global.WinRtxDiagnoCommand.Command = 1;
                _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.REFRESH_FLAGS_DIAGNO);
            }
        }
        #endregion

        #region Gestione caricamento del form
        private void AutoTaraturaClassic_Load(object sender, EventArgs e)
        {
            // Axis M is enabled at load only for an LMT table; the probe result overrides this
            // once it arrives.
            btn_AsseM.Enabled = _Global.isLMTTable;
        }
        #endregion

        private void AutoTaraturaClassic_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        #region Search Driver
        /// <summary>
        /// Check drives presence; called in another thread by Form.Shown event
        /// </summary>
        public void CheckDriverPresence()
        {
            // Four drives are probed by default; the fourth (index 3, axis M) is skipped when the
            // table is not LMT, so the loop stops at 3 and ButtEnable[3] stays false.
            int TotDrives = 4;
            // The port and task states are recorded on entry so that only what this method opened
            // or started is closed or stopped afterwards, leaving an already active session
            // untouched.
            bool CommandOnEntry = pc.IsSerialPortOpened();
            bool TaskOnEntry = pc.IsTaskRunning();                
            if (!CommandOnEntry)
                pc.ApriPortaSeriale(this.numPort);
            if (!TaskOnEntry)
                pc.StartTask();

            // The pause gives the serial task time to start before the first presence query.
            Thread.Sleep(200);

            if (! _Global.isLMTTable)
            {
                TotDrives--;
            }

            for (int currAsse = 0; currAsse < TotDrives; currAsse++)
            {
                ButtEnable[currAsse] = false;
                if (pc.GetDrivePresence(currAsse))
                    ButtEnable[currAsse] = true;
                else
                    ButtEnable[currAsse] = false;
                // Raised once per probed drive from the worker thread, so DriveChecked must
                // marshal to the UI thread.
                DriveChecked(new DriveCheckEventArgs(currAsse, TotDrives));
                Thread.Sleep(10);
            }

            if (!TaskOnEntry)
                pc.EndTask();
            if (!CommandOnEntry)
                pc.ChiudiPortaSeriale();

            // This final event comes after the port and task are released and is the only one that
            // updates button states, so buttons show results only once the probe has finished.
            DriveChecked(new DriveCheckEventArgs(true));
        }


        private void DriveChecked(DriveCheckEventArgs args)
        {
            //Update da un altro thread --> invoke necessario

            string errMessage;

            // When called from the worker thread, the call is re-queued on the UI thread with
            // BeginInvoke, so the worker does not wait for the UI to handle each step.
            if (this.InvokeRequired)
            {
                DriveCheckEventHandler d = new DriveCheckEventHandler(DriveChecked);
                this.BeginInvoke(d, new Object[] { (Object)args});
            }
            else
            {
                if (args.UpdateButtons)
                {
                    btn_AsseX.Enabled = ButtEnable[0];
                    btn_AsseY.Enabled = ButtEnable[1];
                    btn_AsseZ.Enabled = ButtEnable[2];
                    // ButtEnable[3] is written only when four drives were probed, so axis M stays
                    // disabled on a non-LMT table, matching the Load handler.
                    btn_AsseM.Enabled = ButtEnable[3];
                }
                else
                {
                    try
                    {
                        ProgressBar.Maximum = args.TotDrives;
                        // CurrChecked is zero-based, so one is added: with three drives, checking
                        // index 2 sets Value to 3 and Maximum to 3, a full bar.
                        ProgressBar.Value = args.CurrChecked + 1;
                    }
                    catch (Exception e)
                    {
                        // A failure to set the bar is caught and only stored locally, so the probe
                        // continues regardless.
                        errMessage = e.Message;
                    }
                }
            }
        }
        /// <summary>
        /// The probe runs on a background thread started after the form is shown, so the dialog
        /// appears before serial I/O begins and the thread does not keep the process alive on exit.
        /// </summary>
        private void AutoTaraturaClassic_Shown(object sender, EventArgs e)
        {
            Thread thrWorker = new Thread(CheckDriverPresence);
            thrWorker.IsBackground = true;
            thrWorker.Start();
        }
        #endregion
    }
}

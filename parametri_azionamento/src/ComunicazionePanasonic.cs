/*
 * Reads a fixed list of parameters from a drive over a serial port through PanaClass and shows
 * them in a grid. It also lets the user write single values, flip parameter 81, copy settings
 * between drive and file, and store the drive's values to EEPROM. Reads run on a background thread
 * that posts each result to Visualizza, which moves onto the UI thread and redraws the grid; a
 * final event re-enables the toolbar buttons. Each drive operation first notes whether the port
 * and task were already active, starts only what was not, and afterwards stops only what it
 * started. Writes and the direction flip run on the UI thread and then start a fresh read.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace parametri_azionamento
{
    public partial class ComunicazionePanasonic : Form
    {
       /// <summary>
       /// Created in the Load handler, so every drive method here must run after Load; Shown, which
       /// starts the first read, always follows Load.
       /// </summary>
       public  PanaClass pc;
        string axeName;
        /// <summary>
        /// Axis address placed in asse of every read, write and save request, and passed to the
        /// compare dialogs; it should be set before the form is shown, since the first read uses
        /// it.
        /// </summary>
        int axeAddr;

        public string AxeName
        {
            get { return axeName; }
            set { axeName = value; }
        }

        public int AxeAddr
        {
            get { return axeAddr; }
            set { axeAddr = value; }
        }

        string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        // Array che contiene i valori LETTI dal Drive
        PanaClass.ValArrayT valReadFromDrive = new PanaClass.ValArrayT();

        /// <summary>
        /// Parameter numbers to show, one per grid row in this order. A row index is turned back
        /// into its parameter number through this array, so ModificaValore relies on the grid
        /// keeping this order. All entries are below 128, inside the range SvuotaDati fills.
        /// </summary>
        int[] valToRead = new int[] { 
                             0,  2,  6, 
            17, 18, 19, 20, 31, 32, 
            68, 69, 80, 81, 82,     94};

        /// <summary>
        /// Serial port number passed to ApriPortaSeriale whenever a method has to open the port; -1
        /// until the constructor sets it.
        /// </summary>
        int numPort = -1;

        /// <summary>
        /// True while LeggiDatiDriver is using the serial link.
        /// </summary>
        volatile bool letturaInCorso = false;
        

        /// <summary>
        /// Marks every value as not read before the grid exists, then sizes the grid to one row per
        /// entry of valToRead.
        /// </summary>
        public ComunicazionePanasonic(int portNumber)
        {
            numPort = portNumber;
            SvuotaDati(ref valReadFromDrive);
            InitializeComponent();
            Dgv_Parameters.RowCount = valToRead.Length;
            Dgv_Parameters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            
        }

        private void ComunicazionePanasonic_Load(object sender, EventArgs e)
        {
            pc = new PanaClass();
        }

        private void ComunicazionePanasonic_Shown(object sender, EventArgs e)
        {
            this.Text = axeName;
            // Starts the first read once the form is visible; IsBackground lets the process exit
            // even if this read is still running.
            Thread th = new Thread(LeggiDatiDriver);
            th.IsBackground = true;
            th.Start();
        }



        /// <summary>
        /// Fills indices 0 to 127 with -100001, below the -100000 threshold that Visualizza uses to
        /// show "???" for a parameter not read yet.
        /// </summary>
        private void SvuotaDati(ref PanaClass.ValArrayT val)
        {
            for (int i = 0; i < 128; i++)
            {
                val.Valore[i] = -100001;
            }
        }

        

        
        /// <summary>
        /// Runs on a background thread. Each parameter in valToRead is requested in turn and posted
        /// to the UI, with a 10 ms pause between requests. A failed request is posted as -1, so the
        /// grid shows -1 rather than "???". After the loop the port and task are closed only if
        /// this call opened them, the busy flag is cleared, and a finished event re-enables the
        /// buttons.
        /// </summary>
        public  void LeggiDatiDriver()
        {
            letturaInCorso = true;
            // Remembered so the method puts the link back as it found it, leaving a port or task
            // that was already active running.
            bool serPortOpened = pc.IsSerialPortOpened();
            bool taskRunning = pc.IsTaskRunning();

            if (!serPortOpened) pc.ApriPortaSeriale(numPort);
            if (!taskRunning) pc.StartTask();
            pc.SetFastTask();
            pc.SetNormalTask();
            PanaClass.ReadParT rpt = new PanaClass.ReadParT();
            int ret;
            int par;
            rpt.asse = axeAddr;
            foreach (int valueIndex in valToRead)
            {
                par=valueIndex;
                rpt.parToRead = par;
                ret = pc.RichiediLetturaParametro(ref rpt);
                if (ret != 0) rpt.parVal = -1; // invalid value for error

                Visualizza(new DriveParametersEventArgs(rpt));
                Thread.Sleep(10);
             }

            if (!taskRunning) pc.EndTask();
            if (!serPortOpened) pc.ChiudiPortaSeriale();
            // Cleared from the worker thread; the volatile field lets the UI thread's double-click
            // check see the change.
            letturaInCorso = false;

            Visualizza(new DriveParametersEventArgs(true));
        }

        /// <summary>
        /// Handles both progress and finished events. Off the UI thread it reposts itself with
        /// BeginInvoke and returns without waiting, so the worker keeps reading while updates are
        /// applied in order. A finished event only re-enables five buttons; btn_SaveToEEProm keeps
        /// whatever state the edit and save paths gave it. A progress event stores the value under
        /// its parameter number, then rewrites every row.
        /// </summary>
        void Visualizza(DriveParametersEventArgs driveParametersEventArgs)
        {
            if (this.InvokeRequired)
            {
                DriveParametersEventHandler dph = Visualizza;
                this.BeginInvoke(dph, driveParametersEventArgs);
                return;
            }
            if( driveParametersEventArgs.ReadFinished)
            {
                // Finished: enable controls

                btn_Refresh.Enabled = true;
                btn_FileToDrive.Enabled = true;
                btn_DriveToFile.Enabled = true;
                btn_ReverseDirection.Enabled = true;
                btn_ChangeSelected.Enabled = true;

                return;

            }
            // Valore is indexed by parameter number, not by grid row.
            valReadFromDrive.Valore[driveParametersEventArgs.ParRead.parToRead] = driveParametersEventArgs.ParRead.parVal;
             
           int j;
            try
            {
                for (j = 0; j < Dgv_Parameters.RowCount; j++ )
                {
                    // Example: parameter 17 shows as "11" and 94 as "5E"; a stored value of
                    // -100000 or lower shows as "???".
                    Dgv_Parameters[0, j].Value = valToRead[j].ToString("X");
                    Dgv_Parameters[1, j].Value = pc.NomeParams[valToRead[j]];
                    Dgv_Parameters[2, j].Value = valReadFromDrive.Valore[valToRead[j]] > -100000 ?
                         valReadFromDrive.Valore[valToRead[j]].ToString() : "???";
                    // Moving CurrentCell to the row just read makes the grid follow the read in
                    // progress.
                    if (driveParametersEventArgs.ParRead.parToRead == valToRead[j]) Dgv_Parameters.CurrentCell = Dgv_Parameters[0, j];
                }
            }
            catch (Exception exc)
            {
                string ciccia = exc.ToString();
            }
        }

        /// <summary>
        /// Chooses the action by the sender's Name, so a toolbar button renamed in the designer
        /// falls through to the default message box.
        /// </summary>
        private void OnButtonsClick(object sender, EventArgs e)
        {
            ToolStripButton ct = (ToolStripButton)sender;
            switch (ct.Name)
            {
                case "btn_Refresh":
                    // These five buttons stay disabled until LeggiDatiDriver posts its finished
                    // event.
                    btn_Refresh.Enabled = false;
                    btn_FileToDrive.Enabled = false;
                    btn_DriveToFile.Enabled = false;
                    btn_ReverseDirection.Enabled = false;
                    btn_ChangeSelected.Enabled = false;
                    Thread th = new Thread(LeggiDatiDriver);
                    th.IsBackground = true;
                    th.Start();
                    break;
                case "btn_FileToDrive":
                    {
                        OpenFileDialog ofd = new OpenFileDialog();
                        ofd.Filter = "Panasonic parameters file (*.prm)|*.prm";
                        if (ofd.ShowDialog() == DialogResult.OK)
                        {
                            ClassicCheckDifferences ccd = new ClassicCheckDifferences(
                                ClassicCheckDifferences.DirectionModeEnum.FILE_TO_DRIVE,
                                axeAddr, ofd.FileName, numPort);
                            // Dims this form while the modal compare dialog is open; an OK result
                            // from that dialog enables saving to EEPROM.
                            Opacity = 0.25;
                            if (ccd.ShowDialog() == DialogResult.OK)
                            {
                                btn_SaveToEEProm.Enabled = true;
                            }
                            Opacity = 1;
                        }
                    }
                    break;
                case "btn_DriveToFile":
                    {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Filter = "Panasonic parameters file (*.prm)|*.prm";
                        // With OverwritePrompt off, an existing file can be chosen without a
                        // confirmation prompt.
                        sfd.OverwritePrompt=false;
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            ClassicCheckDifferences ccd = new ClassicCheckDifferences(
                                ClassicCheckDifferences.DirectionModeEnum.DRIVE_TO_FILE, 
                                axeAddr, sfd.FileName, numPort);
                            Opacity = 0.25;
                            ccd.ShowDialog();
                            Opacity = 1;
                        }
                    }
                    break;
                case "btn_ChangeSelected":
                    {
                           ModificaParametroRisposta mpr;
                           mpr = new ModificaParametroRisposta();
                     // Name and value come from columns 1 and 2 of the first selected row;
                     // FullRowSelect, set in the constructor, selects whole rows.
                     mpr.n_param = Dgv_Parameters[1, Dgv_Parameters.SelectedRows[0].Cells[0].RowIndex].Value.ToString();
                     mpr.valore = Dgv_Parameters[2, Dgv_Parameters.SelectedRows[0].Cells[0].RowIndex].Value.ToString();
                        
                    ModificaParametro mp = new ModificaParametro(mpr);
          
                    if (mp.ShowDialog() == DialogResult.OK)
                    {
                        ModificaValore(
                            Dgv_Parameters.SelectedRows[0].Cells[0].RowIndex,
                            mp.new_val);
                      }
                    }
                    break;
                case "btn_ReverseDirection":
                    InvertiDirezione();
                    break;
                case "btn_SaveToEEProm":
                    SalvaIDatiSuEEprom();
                    break;
                case "btn_Exit":
                    Close();
                    break;
                default:
                    MessageBox.Show("Il pulsante " + ct.Name + " non e' gestito!");
                    break;
            }
        }

        /// <summary>
        /// Writes one parameter synchronously on the UI thread. lineNum is a grid row index, turned
        /// into a parameter number through valToRead. The text is parsed as a short (-32768 to
        /// 32767); when parsing fails, TryParse leaves 0 in parVal and 0 is sent. A successful
        /// write enables saving to EEPROM. The port and task are then restored, the buttons
        /// disabled and a new background read started so the grid shows the drive's value.
        /// </summary>
        void ModificaValore(int lineNum, string parVal)
        {
            bool serPortOpened = pc.IsSerialPortOpened();
            bool taskRunning = pc.IsTaskRunning();

            if (!serPortOpened) pc.ApriPortaSeriale(numPort);
            if (!taskRunning) pc.StartTask();

            int ret;
            PanaClass.WriteParT rpt = new PanaClass.WriteParT();
            rpt.asse = axeAddr;
            rpt.parToWrite = valToRead[lineNum];
            short.TryParse(parVal,out rpt.parVal);
            ret = pc.RichiediScritturaParametro(ref rpt);
            if (ret == 0)
            {
                btn_SaveToEEProm.Enabled = true;
            }

            if (!taskRunning) pc.EndTask();
            if (!serPortOpened) pc.ChiudiPortaSeriale();
           btn_Refresh.Enabled=false;
           btn_FileToDrive.Enabled = false;
           btn_DriveToFile.Enabled = false;
           btn_ReverseDirection.Enabled = false;
            btn_ChangeSelected.Enabled = false;

            Thread th = new Thread(LeggiDatiDriver);
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// Reads parameter 81 and writes back 0 when it was 1, otherwise 1 (1 becomes 0; 0 or 5
        /// become 1). Nothing is written if the read fails. A successful write enables saving to
        /// EEPROM, and a fresh read follows as in ModificaValore.
        /// </summary>
        void InvertiDirezione()
        {
          bool serPortOpened = pc.IsSerialPortOpened();
          bool taskRunning = pc.IsTaskRunning();

          if (!serPortOpened) pc.ApriPortaSeriale(numPort);
          if (!taskRunning) pc.StartTask();

          PanaClass.ReadParT  rptt= new PanaClass.ReadParT();

          rptt.asse = axeAddr;
          rptt.parToRead = 81;
          if( pc.RichiediLetturaParametro(ref rptt)==0)
          { 
              PanaClass.WriteParT wpt = new PanaClass.WriteParT();
              wpt.asse = axeAddr;
              wpt.parToWrite = 81;
              wpt.parVal = (short)(rptt.parVal == 1 ? 0 : 1);
              if (pc.RichiediScritturaParametro(ref wpt) == 0)
              {
                  btn_SaveToEEProm.Enabled = true;
              }
          }

          if (!taskRunning) pc.EndTask();
          if (!serPortOpened) pc.ChiudiPortaSeriale();
          btn_Refresh.Enabled = false;
          btn_FileToDrive.Enabled = false;
          btn_DriveToFile.Enabled = false;
          btn_ReverseDirection.Enabled = false;
          btn_ChangeSelected.Enabled = false;

          Thread th = new Thread(LeggiDatiDriver);
          th.IsBackground = true;
          th.Start();
        }

        /// <summary>
        /// Disables the save button first so it cannot be pressed twice during the request. It is
        /// re-enabled only when the request returns nonzero, which lets the user retry after a
        /// failure.
        /// </summary>
        void SalvaIDatiSuEEprom()
        {
            btn_SaveToEEProm.Enabled = false;
            bool serPortOpened = pc.IsSerialPortOpened();
            bool taskRunning = pc.IsTaskRunning();

            if (!serPortOpened) pc.ApriPortaSeriale(numPort);
            if (!taskRunning) pc.StartTask();


            PanaClass.SaveEEpromParT set = new  PanaClass.SaveEEpromParT();
            set.asse = axeAddr;
            

            if (pc.RichiediSalvataggioSuEEprom(ref set) != 0)
                btn_SaveToEEProm.Enabled = true;

            if (!taskRunning) pc.EndTask();
            if (!serPortOpened) pc.ChiudiPortaSeriale();

        }

        private void ComunicazionePanasonic_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult gives a caller that used ShowDialog a Cancel result.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Opens the same edit dialog as btn_ChangeSelected for the double-clicked row. Header
        /// clicks have row index -1 and are skipped. Clicks while a read is running are also
        /// skipped, because the grid may then still hold old values.
        /// </summary>
        private void Dgv_Parameters_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (letturaInCorso) return;
            ModificaParametroRisposta mpr = new ModificaParametroRisposta();
            mpr.n_param = Dgv_Parameters[1, e.RowIndex].Value.ToString();
            mpr.valore = Dgv_Parameters[2, e.RowIndex].Value.ToString();
            ModificaParametro mp = new ModificaParametro(mpr);
          
                    if (mp.ShowDialog() == DialogResult.OK)
                    {
                        ModificaValore(e.RowIndex,mp.new_val);
                      }
        }
    }

    /// <summary>
    /// Carries either one read result or the end-of-read signal from LeggiDatiDriver to Visualizza,
    /// told apart by ReadFinished.
    /// </summary>
    public class DriveParametersEventArgs : EventArgs
    {
        bool readFinished;

        PanaClass.ReadParT paramRead;
        
        public DriveParametersEventArgs()
        {
            readFinished = false;
               }
        /// <summary>
        /// Finished form. ParRead holds a fresh ReadParT that Visualizza does not read, because it
        /// returns as soon as it sees ReadFinished.
        /// </summary>
        public DriveParametersEventArgs(bool Finish)
        {
            readFinished = Finish;
            paramRead = new PanaClass.ReadParT();
        }

        /// <summary>
        /// Progress form, holding a ReadParT built from rPar for Visualizza to store and display.
        /// </summary>
        public DriveParametersEventArgs(PanaClass.ReadParT rPar)
        {
            readFinished = false;
            paramRead = new PanaClass.ReadParT( rPar);
        }

        public bool ReadFinished
        {
            get{ return readFinished;}
        }

        public PanaClass.ReadParT ParRead
        {
            get{ return paramRead;}
            set{ paramRead = value;
            }
        }

    }

}

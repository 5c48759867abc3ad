/*
 * Shows the parameters whose values differ between a saved parameter file and a drive axis, then
 * either writes those file values to the drive or saves the drive's values to the file, depending
 * on the mode. Load creates the PanaClass and the difference list, and Shown loads the file and
 * starts a background thread that reads the 128 drive parameters one at a time. Visualizza
 * marshals each read to the UI thread, compares it with the file value and rebuilds the grid.
 * Proceed then either starts a second background thread that writes each difference and reports
 * through DatiScritti, or saves at once. The caller learns the outcome from DialogResult: OK,
 * Abort or Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace parametri_azionamento
{
    public partial class ClassicCheckDifferences : Form
    {
        /// <summary>
        /// FILE_TO_DRIVE makes Proceed send file values to the drive; DRIVE_TO_FILE makes it save
        /// the drive values into the file.
        /// </summary>
        public enum DirectionModeEnum{FILE_TO_DRIVE, DRIVE_TO_FILE}
        
        /// <summary>
        /// Holds the 128 values read from the drive, stored on the UI thread by Visualizza; in
        /// DRIVE_TO_FILE mode SalvaFile saves the whole array, not only the differing entries.
        /// </summary>
        private PanaClass.ValArrayT valReadFromDrive=new PanaClass.ValArrayT();
        private PanaClass.ValArrayT valReadFromFile=new PanaClass.ValArrayT();

        /// <summary>
        /// One entry per parameter whose file and drive values differ, in read order; it fills the
        /// grid and is also the list of writes for ScriviDatiSuDriver.
        /// </summary>
        private BindingList<DiffData> listaDifferenze;

        DirectionModeEnum mode = DirectionModeEnum.FILE_TO_DRIVE;
        /// <summary>
        /// Replaced with a new instance in Load, so any instance assigned before the form loads is
        /// discarded.
        /// </summary>
        public PanaClass pc;
        string NomeFile;
        int axeAddr;
        int numPort = -1;
        // Writes the drive refused in the write pass; set on the worker, read when it finishes.
        int nonScritti = 0;

        /// <summary>
        /// The Proceed tooltip gets its ending from the mode, so for FILE_TO_DRIVE it reads
        /// "Proceed With Differences Transmission!".
        /// </summary>
        public ClassicCheckDifferences(DirectionModeEnum mode,int axeAddr,string FileName,int portNumber)
        {
            this.mode = mode;
            this.axeAddr = axeAddr;
            numPort = portNumber;
            NomeFile= FileName;
            InitializeComponent();

            if(mode==DirectionModeEnum.FILE_TO_DRIVE)
                btn_Proceed.ToolTipText += "Differences Transmission!";
            else
                btn_Proceed.ToolTipText += "File Saving!";
        }

        /// <summary>
        /// Runs after Load, so pc already exists. If the file loads, the read pass starts and both
        /// buttons stay disabled until it finishes; otherwise only Cancel is enabled, so the user
        /// can close the form.
        /// </summary>
        private void ClassicCheckDifferences_Shown(object sender, EventArgs e)
        {
            if (pc.CaricaParametriDaFile(NomeFile))
            {
                valReadFromFile = pc.parValFile;
                Thread compareThread = new Thread(LeggiDatiDriver);
                compareThread.IsBackground = true;
                compareThread.Start(); 
            }
            else
            {
                btn_Cancel.Enabled = true;
                MessageBox.Show("File not found");
            }
        }

        private void ClassicCheckDifferences_Load(object sender, EventArgs e)
        {
            pc = new PanaClass();

            listaDifferenze = new BindingList<DiffData>();

            progressBar.Minimum = 0;
            progressBar.Maximum = 128;
        }

        /// <summary>
        /// Reads parameters 0 to 127 of the axis in order. The port is opened and the task started
        /// only if they were not already, and only what this method opened is closed again, so a
        /// caller that already had the port open keeps it. A failed read is reported as -1 and is
        /// then compared like any other value. With the 10 ms pause the pass takes at least 1.28 s,
        /// and the final call with ReadFinished set enables the buttons.
        /// </summary>
        public void LeggiDatiDriver()
        {
            int i = 0;
            bool wasOpened = pc.IsSerialPortOpened();
            bool wasOnline = pc.IsTaskRunning();

            if (!wasOpened)
                pc.ApriPortaSeriale(numPort);
            if (!wasOnline)
                pc.StartTask();
            
            // Resets all 128 drive slots to one fixed value before reading, so nothing from an
            // earlier pass remains.
            SvuotaDati(ref valReadFromDrive);
            
            PanaClass.ReadParT letturaParametro = new PanaClass.ReadParT();
            letturaParametro.asse = axeAddr;
            for (i = 0; i < 128; i++)
            {
                letturaParametro.parToRead = i;                
                if (pc.RichiediLetturaParametro(ref letturaParametro) != 0)
                {
                    letturaParametro.parVal = -1;
                }
                Visualizza(new DriveParametersEventArgs(letturaParametro));
                Thread.Sleep(10);
            }

            if (!wasOnline)
                pc.EndTask();
            if (!wasOpened)
                pc.ChiudiPortaSeriale();

            Visualizza(new DriveParametersEventArgs(true));
        }

        /// <summary>
        /// Handles the port and task like LeggiDatiDriver, but loops over listaDifferenze and
        /// writes each file value to its parameter ID; it runs on the worker thread started by
        /// TransmitDifferences.
        /// </summary>
        public void ScriviDatiSuDriver()
        {
            int i = 0;
            bool wasOpened = pc.IsSerialPortOpened();
            bool wasOnline = pc.IsTaskRunning();

            if (!wasOpened)
                pc.ApriPortaSeriale(numPort);
            if (!wasOnline)
                pc.StartTask();
            
            PanaClass.WriteParT scritturaParametro = new PanaClass.WriteParT();
            scritturaParametro.asse = axeAddr;
            // With no differences nothing is written, and the finishing call closes the form with
            // OK.
            for (i = 0; i < listaDifferenze.Count; i++)
            {
                scritturaParametro.parToWrite = listaDifferenze[i].ID;
                // The cast keeps only the low 16 bits, so a file value of 70000 would be sent as
                // 4464.
                scritturaParametro.parVal = (short)listaDifferenze[i].FileValue;

                if (pc.RichiediScritturaParametro(ref scritturaParametro) != 0)
                {
                    // A refused write does not stop the loop; it is counted and reported when the
                    // pass ends. The progress update follows either way.
                    scritturaParametro.parVal = -1;
                    nonScritti++;
                }
                DatiScritti(new DriveWriteParEventArgs(i));
                Thread.Sleep(10);
            }

            if (!wasOnline)
                pc.EndTask();
            if (!wasOpened)
                pc.ChiudiPortaSeriale();

            DatiScritti(new DriveWriteParEventArgs(true));
        }

        /// <summary>
        /// Must touch controls only on the UI thread: a call from the reading thread re-queues
        /// itself with BeginInvoke and returns, so the reads are handled in the order they were
        /// posted.
        /// </summary>
        void Visualizza(DriveParametersEventArgs driveParametersEventArgs)
        {
            int i;
            string s;

            if (this.InvokeRequired)
            {
                DriveParametersEventHandler invokedMethod = new DriveParametersEventHandler(Visualizza);
                this.BeginInvoke(invokedMethod, new object[] { driveParametersEventArgs });
                return;
            }

            if (driveParametersEventArgs.ReadFinished)
            {
                btn_Cancel.Enabled = true;
                btn_Proceed.Enabled = true;
                progressBar.Value = 128;
            }
            else
            {
                try
                {
                    // parToRead 0 to 127 gives 1 to 128, which matches the Maximum set in Load.
                    progressBar.Value = driveParametersEventArgs.ParRead.parToRead + 1;
                }
                catch (Exception e)
                {
                    s = e.Message;
                }

                valReadFromDrive.Valore[driveParametersEventArgs.ParRead.parToRead] = driveParametersEventArgs.ParRead.parVal;
                // A row is added only for a difference, and the grid is then refilled from the
                // whole list, so its row count always equals listaDifferenze.Count.
                if (valReadFromFile.Valore[driveParametersEventArgs.ParRead.parToRead] != valReadFromDrive.Valore[driveParametersEventArgs.ParRead.parToRead])
                {
                    listaDifferenze.Add(new DiffData(driveParametersEventArgs.ParRead.parToRead,
                        pc.NomeParams[driveParametersEventArgs.ParRead.parToRead],
                        valReadFromFile.Valore[driveParametersEventArgs.ParRead.parToRead],
                        valReadFromDrive.Valore[driveParametersEventArgs.ParRead.parToRead]));
                                
                    i = 0;
                    Dgv_Parameters.RowCount = listaDifferenze.Count;
                    for (i = 0; i < listaDifferenze.Count; i++)
                    {
                        // The ID is shown in hexadecimal, so parameter 80 appears as "50".
                        Dgv_Parameters[0, i].Value = listaDifferenze[i].ID.ToString("X");
                        Dgv_Parameters[1, i].Value = listaDifferenze[i].Description;
                        Dgv_Parameters[2, i].Value = listaDifferenze[i].FileValue;
                        Dgv_Parameters[3, i].Value = listaDifferenze[i].DriveValue;
                    }
                }
            }
        }

        /// <summary>
        /// The UI-thread counterpart of Visualizza for the write pass, marshalled the same way.
        /// </summary>
        private void DatiScritti(DriveWriteParEventArgs args)
        {
            string s;
            if (this.InvokeRequired)
            {
                DriveWriteParEventHandler invokedMethod = new DriveWriteParEventHandler(DatiScritti);
                this.BeginInvoke(invokedMethod, new object[] {args});
                return;
            }

            if (args.WriteFinished)
            {
                // The OK result is set only after the last write has been queued, and only when
                // the drive took every write; otherwise the failure is said and the caller gets Abort.
                if (nonScritti > 0)
                    MessageBox.Show("Parameters not written: " + nonScritti);
                this.DialogResult = nonScritti > 0 ? DialogResult.Abort : DialogResult.OK;
                this.Close();
            }
            else
            {
                try
                {
                    // Maximum follows the number of differences and Value is the index just
                    // written, so with 5 differences the bar goes from 0 to 4 before the finishing
                    // call closes the form.
                    progressBar.Maximum = listaDifferenze.Count;
                    progressBar.Value = args.NumPar;
                }
                catch (Exception e)
                {
                    s = e.Message;
                }                
            }
        }

        /// <summary>
        /// Both toolbar buttons share this handler and are told apart by Name, so renaming either
        /// one in the designer sends its clicks to the default branch.
        /// </summary>
        private void OnButtonsClick(object sender, EventArgs e)
        {
            ToolStripButton btn = (ToolStripButton)sender;
            switch (btn.Name)
            {
                case "btn_Cancel":
                    {
                        this.DialogResult=DialogResult.Cancel;
                        this.Close();
                        break;
                    }
                case "btn_Proceed":
                    {
                        if (mode == DirectionModeEnum.FILE_TO_DRIVE)
                            TransmitDifferences();
                        else 
                            SalvaFile();

                        break;

                    }
                    
                default:
                    MessageBox.Show("Il pulsante " + btn.Name + " non e' gestito!");
                    break;
            }
        }

        /// <summary>
        /// Writes all 128 drive values to the file and closes with OK straight away, on the UI
        /// thread.
        /// </summary>
        private void SalvaFile()
        {
            pc.SalvaParametriSuFile(NomeFile, valReadFromDrive);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Both buttons are disabled before the thread starts, so no second write pass and no
        /// cancel can begin while writing; DatiScritti closes the form when the pass ends.
        /// </summary>
        private void TransmitDifferences()
        {
            btn_Proceed.Enabled = false;
            btn_Cancel.Enabled = false;
            Thread transThread = new Thread(ScriviDatiSuDriver);
            transThread.IsBackground = true;
            transThread.Start();                       
        }
         
        private void SvuotaDati(ref PanaClass.ValArrayT val)
        {
            int i = 0;
            for (i = 0; i < 128; i++)
            {
                val.Valore[i] = -100001 ;
            }
        }

        /// <summary>
        /// Escape closes the form only while Cancel is enabled, so it does nothing during the read
        /// and write passes.
        /// </summary>
        private void ClassicCheckDifferences_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if( e.KeyCode == Keys.Escape && btn_Cancel.Enabled)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
    }

    /// <summary>
    /// Carries either a progress index (int constructor) or the end-of-pass flag (bool
    /// constructor); when the flag is used, NumPar stays 0.
    /// </summary>
    public class DriveWriteParEventArgs : EventArgs
    {
        private bool writeFinished = false;
        private int numPar = 0;

        public DriveWriteParEventArgs()
        {
            writeFinished = false;
        }

        public DriveWriteParEventArgs(bool Finish)
        {
            writeFinished = Finish;
        }

        public DriveWriteParEventArgs(int nPar)
        {
            writeFinished = false;
            numPar = nPar;
        }

        public bool WriteFinished
        {
            get { return writeFinished; }
        }

        public int NumPar
        {
            get { return numPar; }
        }
    }

    /// <summary>
    /// One differing parameter: its ID, its name taken from PanaClass.NomeParams, and its file and
    /// drive values.
    /// </summary>
    public class DiffData
    {
        private int id;
        private string descr;
        private int fileVal;
        private int driveVal;

        public DiffData(int id, string descr, int fileVal, int driveVal)
        {
            this.id = id;
            this.descr = descr;
            this.fileVal = fileVal;
            this.driveVal = driveVal;
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public string Description
        {
            get { return descr; }
            set { descr = value; }
        }

        public int FileValue
        {
            get { return fileVal; }
            set { fileVal = value; }
        }

        public int DriveValue
        {
            get { return driveVal; }
            set { driveVal = value; }
        }
    }
}

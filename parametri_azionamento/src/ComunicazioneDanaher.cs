/*
 * A Windows Forms window that reads all parameters of one drive axis over a serial port through a
 * DanaherClass instance, shows them as name/value rows in a grid, and lets the user edit one
 * value, invert the direction, run a resolver/motor phase alignment, copy parameters to or from a
 * file, or send a save command. Each drive operation first opens the port and starts the task only
 * if they were not already, then ends them in reverse order so a caller's open session is left
 * untouched. Most operations run on background threads and report back through Visualizza and
 * Progresso, which post to the UI thread with BeginInvoke. OperationInProgress and
 * SaveToEEpromEnabled are the shared state that CheckButtons turns into toolbar enablement. The
 * two EventArgs classes carry either progress counts or a read result or save flag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;



namespace parametri_azionamento
	{
	/// <summary>
	/// Modal-style window bound to one axis address and one serial port number, both fixed at
	/// construction.
	/// </summary>
	public class ComunicazioneDanaher : Form
		{

        /// <summary>
        /// Created in the Load handler, not the constructor, and shared by the UI thread and every
        /// worker thread started here.
        /// </summary>
        public DanaherClass dc;
        private string axeName;
        public string AxeName { set { axeName = value; } get { return axeName; } }
        private int axeAddr;
        public int AxeAddr { set { axeAddr = value; } get { return axeAddr; } }
        private string fileName;
        public string FileName { set { fileName = value; } get { return fileName; } }

        /// <summary>
        /// Set on the UI thread before work starts and cleared by Visualizza, by Progresso on
        /// completion, or by the failure branch of InvertiDirezione; while true, CheckButtons
        /// disables the toolbar and double-clicks are ignored.
        /// </summary>
        bool OperationInProgress = false;
        /// <summary>
        /// Turned on after a successful write, a file transfer or a phase alignment; a failed save
        /// turns it off; only CheckButtons reads it.
        /// </summary>
        bool SaveToEEpromEnabled = false;
        int numPort = -1;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton btn_Exit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btn_FileToDrive;
        private ToolStripButton btn_DriveToFile;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btn_Refresh;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btn_ChangeSelected;
        private ToolStripButton btn_ReverseDirection;
        private ToolStripButton btn_SaveToEEProm;
        private DataGridView Dgv_Parameters;
        private DataGridViewTextBoxColumn parametro;
        private DataGridViewTextBoxColumn valore;
        private ToolStripButton btn_AlignResMot;
        private ProgressBar BarraProgresso;



		/// <summary>
		/// Full-row selection is needed because the edit handlers read the row index from
		/// SelectedRows[0].
		/// </summary>
		public ComunicazioneDanaher(string AxeName, int AxeSerialAddress, int portNumber)
			{
            axeName = AxeName;
		    axeAddr = AxeSerialAddress;
            numPort = portNumber;
			InitializeComponent();
            Dgv_Parameters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			}


        #region Threads

        /// <summary>
        /// dc must exist before Shown fires, since Shown starts the first read.
        /// </summary>
        private void ComunicazioneDanaher_Load(object sender, EventArgs e)
        {
            dc = new DanaherClass();
        }

        /// <summary>
        /// Starting the read from Shown lets the window appear before the background read begins.
        /// </summary>
        private void ComunicazioneDanaher_Shown(object sender, EventArgs e)
        {
            this.Text = axeName;
            RileggiDati();
        }

        
        /// <summary>
        /// Runs on a worker thread: the full read gets a 10000 timeout on dc, and the previous
        /// timeout is restored right after so later single-parameter calls keep their usual limit.
        /// </summary>
        public void LeggiDatiDriver()
        {
            bool wasOpened = dc.IsSerialPortOpened();
            bool wasRunning = dc.IsTaskRunning();
            if (!wasOpened) dc.ApriPortaSeriale(numPort);
            if (!wasRunning) dc.StartTask();

            DanaherClass.ReadParT appoggioR = new DanaherClass.ReadParT();
            appoggioR.asse = axeAddr;
            double tempTimeOut = dc.DanaherTimeOut;
            dc.DanaherTimeOut = 10000;
            dc.LeggiTuttiIParametri(ref appoggioR);
            dc.DanaherTimeOut = tempTimeOut;

            if (!wasRunning) dc.EndTask();
            if (!wasOpened) dc.ChiudiPortaSeriale();
            
            // The reply is copied into the event args before the port is released; Visualizza then
            // parses it on the UI thread.
            Visualizza(new DriveDanaherParametersEventArgs(appoggioR));
        }


        private delegate void OperationProgressEventHandler(OperationProgressEventArgs args);
        /// <summary>
        /// Called from worker threads; BeginInvoke queues the call so the worker keeps going
        /// without waiting for the UI. For example, (6, 3) sets Maximum 6 and Value 3, a half-full
        /// bar. Maximum is assigned before Value because Value must stay within the bar's range.
        /// </summary>
        private void Progresso(OperationProgressEventArgs args)
            {
            if (this.InvokeRequired)
                {
                OperationProgressEventHandler mydeleg = new OperationProgressEventHandler(Progresso);
                this.BeginInvoke(mydeleg, new object[] { args });
                }
            else
                {
                // The completion form fills the bar (1 of 1), enables the save button and unlocks
                // the toolbar.
                if (args.Complete)
                    {
                    BarraProgresso.Maximum = 1;
                    BarraProgresso.Value = 1;
                    SaveToEEpromEnabled = true;
                    OperationInProgress = false;
                    CheckButtons();
                    }
                else
                    {
                    BarraProgresso.Maximum = args.MaxValue;
                    BarraProgresso.Value = args.CurrValue;
                    }
                }
            }


        private delegate void DriveDanaherParametersEventHandler(DriveDanaherParametersEventArgs args);
        /// <summary>
        /// The args select one of three cases: an enable flag, a disable flag, or, when neither is
        /// set, a raw read reply to parse into the grid. Every path ends by clearing
        /// OperationInProgress and calling CheckButtons, which also sets the Exit and Save buttons.
        /// </summary>
        private void Visualizza(DriveDanaherParametersEventArgs args)
            {
            if (this.InvokeRequired)
                {
                DriveDanaherParametersEventHandler mydeleg = new DriveDanaherParametersEventHandler(Visualizza);
                this.BeginInvoke(mydeleg, new object[] { args });
                }
            else
                {
                btn_Refresh.Enabled = true;
                btn_AlignResMot.Enabled = true;
                btn_FileToDrive.Enabled = true;
                btn_DriveToFile.Enabled = true;
                btn_ReverseDirection.Enabled = true;
                btn_ChangeSelected.Enabled = true;
                

                if (args.EnableSaveEEprom) SaveToEEpromEnabled = true;
                else if (args.DisableSaveEEprom) SaveToEEpromEnabled = false;
                else
                    {
                    // The raw reply goes to dc first, and RiempiTabella then reads the rows back
                    // from dc with the same false argument.
                    dc.ScomponiDatiLetti(args.ParRead.parVal, false);
                    RiempiTabella();
                    }
                
                OperationInProgress = false;
                CheckButtons();
                }
            }


        /// <summary>
        /// Runs only on the UI thread. It sizes the grid from dc's parameter count and fills column
        /// 0 with the name and column 1 with the value for each index. A count of zero leaves the
        /// grid empty.
        /// </summary>
        private void RiempiTabella()
            {
            int i = 0;
            Dgv_Parameters.RowCount = dc.GetParLenght(false);
            DanaherClass.ParVal val = new DanaherClass.ParVal();
            for (i = 0; i < Dgv_Parameters.RowCount; i++)
                {
                val = dc.LeggiPar(i,false);
                Dgv_Parameters[0, i].Value = val.Nome;
                Dgv_Parameters[1, i].Value = val.Valore;
                }
            }

        #endregion


        #region Events

        /// <summary>
        /// The grid is cleared and the toolbar locked before the thread starts, so the user cannot
        /// act on stale rows. A background thread does not keep the process alive after the window
        /// closes.
        /// </summary>
        private void RileggiDati()
            {
            Dgv_Parameters.Rows.Clear();
            OperationInProgress = true;
            CheckButtons();

            Thread ct = new Thread(new ThreadStart(LeggiDatiDriver));
            ct.IsBackground = true;
            ct.Start();
            }


        /// <summary>
        /// Dispatches on the button's Name, so each case string must match a Name assigned in
        /// InitializeComponent; any other name only shows a message.
        /// </summary>
        private void OnButtonsClick(object sender, EventArgs e)
            {
            ToolStripButton clicked = (ToolStripButton)sender;
            switch (clicked.Name)
                {
                case "btn_Refresh":
                    RileggiDati();
                    break;


                case "btn_FileToDrive":
                    OpenFileDialog fileSelector = new OpenFileDialog();
                    fileSelector.Filter = "KollMorgen parameters file (*.kmp)|*.kmp|All Files (*.*)|*.*";
                    if (fileSelector.ShowDialog() == DialogResult.OK)
                        {
                        // The check dialog gets the values from the last read. The window is
                        // dimmed while it is open, and an OK result re-reads the drive and enables
                        // saving because the drive values may have changed.
                        DanaherCheckDifference check = new DanaherCheckDifference(DanaherCheckDifference.DirectionModeEnum.FILE_TO_DRIVE, axeAddr, fileSelector.FileName, numPort);
                        check.ParFromDrive = dc.GetValReadedFromDrive();
                        this.Opacity = 0.25;
                        if (check.ShowDialog() == DialogResult.OK)
                            {
                            SaveToEEpromEnabled = true;
                            RileggiDati();
                            }
                        this.Opacity = 1;
                        }
                    break;


                case "btn_DriveToFile":
                    SaveFileDialog fileSaver = new SaveFileDialog();
                    fileSaver.Filter = "KollMorgen parameters file (*.kmp)|*.kmp|All Files (*.*)|*.*";
                    // This dialog does not ask before an existing file is chosen.
                    fileSaver.OverwritePrompt = false;
                    if (fileSaver.ShowDialog() == DialogResult.OK)
                        {
                        DanaherCheckDifference check = new DanaherCheckDifference(DanaherCheckDifference.DirectionModeEnum.DRIVE_TO_FILE, axeAddr, fileSaver.FileName, numPort);
                        check.ParFromDrive = dc.GetValReadedFromDrive();
                        this.Opacity = 0.25;
                        check.ShowDialog();
                        this.Opacity = 1;
                        }
                    break;


                case "btn_ReverseDirection":
                    OperationInProgress = true;
                    CheckButtons();

                    Thread ct = new Thread(new ThreadStart(InvertiDirezione));
                    ct.IsBackground = true;
                    ct.Start();
                    break;


                case "btn_ChangeSelected":
                    ModificaParametroRisposta valore = new ModificaParametroRisposta();
                    // With no selected row nothing happens, and the answer object created above is
                    // dropped.
                    if (Dgv_Parameters.SelectedRows.Count == 0) break;
                    // Column 0 holds the parameter name and column 1 its current value, both taken
                    // from the first selected row.
                    valore.n_param = Dgv_Parameters[0, Dgv_Parameters.SelectedRows[0].Cells[0].RowIndex].Value.ToString();
                    valore.valore = Dgv_Parameters[1, Dgv_Parameters.SelectedRows[0].Cells[0].RowIndex].Value.ToString();
                    ModificaParametro mParam = new ModificaParametro(valore);
                    if (mParam.ShowDialog() == DialogResult.OK)
                        {
                        OperationInProgress = true;
                        CheckButtons();
                        // The write itself runs on the UI thread inside ModificaValore; only the
                        // re-read after it runs in the background.
                        ModificaValore(Dgv_Parameters.SelectedRows[0].Cells[0].RowIndex, mParam.new_val);
                        }
                    break;


                case "btn_SaveToEEProm":
                    OperationInProgress = true;
                    CheckButtons();

                    Thread ct2 = new Thread(new ThreadStart(SalvaIDatiSuEEprom));
                    ct2.IsBackground = true;
                    ct2.Start();
                    break;


                case "btn_AlignResMot":
                    OperationInProgress = true;
                    CheckButtons();

                    Thread ct3 = new Thread(new ThreadStart(AllineaFasiResolverMotore));
                    ct3.IsBackground = true;
                    ct3.Start();
                    break;
                    
                
                case "btn_Exit":
                    this.Close();
                    break;

                default:
                    MessageBox.Show("Il pulsante " + clicked.Name + " non e' gestito!");
                    break;
                }
            }


        /// <summary>
        /// A six-step sequence, each step reporting (6, n) to the progress bar: save OPMODE, write
        /// OPMODE 0, read EN, issue "CALCRK 5", read DIS, then write the saved OPMODE back. A
        /// failed step shows a message box but the sequence goes on. The final completion event
        /// enables saving.
        /// </summary>
        private void AllineaFasiResolverMotore()
            {
            bool wasOpened = dc.IsSerialPortOpened();
            bool wasRunning = dc.IsTaskRunning();
            if (!wasOpened) dc.ApriPortaSeriale(numPort);
            if (!wasRunning) dc.StartTask();
            DanaherClass.ReadParT rpar = new DanaherClass.ReadParT();
            DanaherClass.WriteParT wpar = new DanaherClass.WriteParT();
            rpar.asse = wpar.asse = axeAddr;


            //Salvo OPMODE attuale
            this.Progresso(new OperationProgressEventArgs(6, 1));
            rpar.parToRead = "OPMODE";
            if (dc.LeggiPar(ref rpar) != 0) MessageBox.Show("Errore Lettura OPMODE");
            // Kept so step 6 can restore the mode that was active before the alignment.
            string OLD_OPMODE = rpar.parVal;


            //Scrivo OPMODE=0
            this.Progresso(new OperationProgressEventArgs(6, 2));
            wpar.parToWrite = "OPMODE";
            wpar.parVal = "0";
            if (dc.ScriviPar(ref wpar) != 0) MessageBox.Show("Errore Scrittura OPMODE 0");

            
            //Leggo EN
            this.Progresso(new OperationProgressEventArgs(6, 3));
            rpar.parToRead = "EN";
            if (dc.LeggiPar(ref rpar) != 0) MessageBox.Show("Errore Lettura EN");


            //Leggo CALCRK5
            this.Progresso(new OperationProgressEventArgs(6, 4));
            rpar.parToRead = "CALCRK 5";            
            double tempTimeOut = dc.DanaherTimeOut;
            // Only this command gets the 60 s limit; the previous timeout is restored on the next
            // line after the call.
            dc.DanaherTimeOut = 60000; //60s
            if (dc.LeggiPar(ref rpar) != 0) MessageBox.Show("Errore Lettura CALCRK 5");
            dc.DanaherTimeOut = tempTimeOut;


            //Leggo DIS
            this.Progresso(new OperationProgressEventArgs(6, 5));
            rpar.parToRead = "DIS";
            if (dc.LeggiPar(ref rpar) != 0) MessageBox.Show("Errore Lettura DIS");
            

            //Scrivo OLD_OPMODE
            this.Progresso(new OperationProgressEventArgs(6, 6));
            wpar.parToWrite = "OPMODE";
            wpar.parVal = OLD_OPMODE;
            if (dc.ScriviPar(ref wpar) != 0) MessageBox.Show("Errore Scrittura OPMODE " + OLD_OPMODE);


            this.Progresso(new OperationProgressEventArgs(true));
            if (!wasRunning) dc.EndTask();
            if (!wasOpened) dc.ChiudiPortaSeriale();
            }


        /// <summary>
        /// Sends the SAVE command with an empty value and a 15000 timeout. A zero return enables
        /// the save button; any other return disables it.
        /// </summary>
        private void SalvaIDatiSuEEprom()
            {
            bool wasOpened = dc.IsSerialPortOpened();
            bool wasRunning = dc.IsTaskRunning();
            if (!wasOpened) dc.ApriPortaSeriale(numPort);
            if (!wasRunning) dc.StartTask();

            DanaherClass.WriteParT appoggioW = new DanaherClass.WriteParT();
            appoggioW.asse = axeAddr;
            appoggioW.parToWrite = "SAVE";
            appoggioW.parVal = "";

            double tempTimeOut = dc.DanaherTimeOut;
            dc.DanaherTimeOut = 15000;
            int retVal = dc.ScriviPar(ref appoggioW);
            dc.DanaherTimeOut = tempTimeOut;
            
            // The bool constructor sets exactly one of the two flags, so Visualizza changes only
            // the save flag and does not touch the grid.
            Visualizza(new DriveDanaherParametersEventArgs(retVal == 0));

            if (!wasRunning) dc.EndTask();
            if (!wasOpened) dc.ChiudiPortaSeriale();
            }


        /// <summary>
        /// Reads DIR and writes its opposite: "1" becomes "0", and "0" or any other reply becomes
        /// "1". After the write it enables saving through Visualizza.
        /// </summary>
        private void InvertiDirezione()
            {
            bool wasOpened = dc.IsSerialPortOpened();
            bool wasRunning = dc.IsTaskRunning();
            if (!wasOpened) dc.ApriPortaSeriale(numPort);
            if (!wasRunning) dc.StartTask();
            DanaherClass.ReadParT rpar = new DanaherClass.ReadParT();
            DanaherClass.WriteParT wpar = new DanaherClass.WriteParT();
            rpar.asse = wpar.asse = axeAddr;
            rpar.parToRead = wpar.parToWrite = "DIR";
            if (dc.LeggiPar(ref rpar) == 0)
                {
                wpar.parVal = rpar.parVal == "1" ? "0" : "1";
                dc.ScriviPar(ref wpar);
                Visualizza(new DriveDanaherParametersEventArgs(true));
                }
            else
                this.BeginInvoke((MethodInvoker)delegate { OperationInProgress = false; CheckButtons(); });
            if (!wasRunning) dc.EndTask();
            if (!wasOpened) dc.ChiudiPortaSeriale();
            }


        /// <summary>
        /// Works because KeyPreview is set, so the form sees Escape before the focused control
        /// does.
        /// </summary>
        private void ComunicazioneDanaher_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
            {
            if (e.KeyCode == Keys.Escape)
                {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                }
            }


        /// <summary>
        /// Called on the UI thread after the edit dialog returns OK. The parameter name comes from
        /// column 0 of lineNum, and a zero return from the write enables saving. The port is
        /// released before the re-read thread starts, so that thread opens it again on its own. The
        /// re-read's Visualizza call is what clears OperationInProgress.
        /// </summary>
        private void ModificaValore(int lineNum, string parVal)
            {
            bool wasOpened = dc.IsSerialPortOpened();
            bool wasRunning = dc.IsTaskRunning();
            if (!wasOpened) dc.ApriPortaSeriale(numPort);
            if (!wasRunning) dc.StartTask();
            DanaherClass.WriteParT wParam = new DanaherClass.WriteParT();
            wParam.asse = axeAddr;
            wParam.parToWrite = Dgv_Parameters[0, lineNum].Value.ToString();
            wParam.parVal = parVal;
            if (dc.ScriviPar(ref wParam) == 0)
                SaveToEEpromEnabled = true;
            if (!wasRunning) dc.EndTask();
            if (!wasOpened) dc.ChiudiPortaSeriale();      

            Thread ct = new Thread(new ThreadStart(LeggiDatiDriver));
            ct.IsBackground = true;
            ct.Start();
            }

        #endregion

        #region graphics

        /// <summary>
        /// While an operation runs, every button is disabled; otherwise all are enabled except
        /// Save, which follows SaveToEEpromEnabled.
        /// </summary>
        private void CheckButtons()
            {
            if (OperationInProgress)
                {
                btn_Exit.Enabled = false;
                btn_Refresh.Enabled = false;
                btn_FileToDrive.Enabled = false;
                btn_DriveToFile.Enabled = false;
                btn_ReverseDirection.Enabled = false;
                btn_ChangeSelected.Enabled = false;
                btn_AlignResMot.Enabled = false;
                btn_SaveToEEProm.Enabled = false;
                }
            else
                {
                btn_Exit.Enabled = true;
                btn_Refresh.Enabled = true;
                btn_FileToDrive.Enabled = true;
                btn_DriveToFile.Enabled = true;
                btn_ReverseDirection.Enabled = true;
                btn_ChangeSelected.Enabled = true;
                btn_AlignResMot.Enabled = true;
                btn_SaveToEEProm.Enabled = SaveToEEpromEnabled;
                }
            }

        

        #endregion



        /// <summary>
        /// Does nothing while an operation runs. It takes the row from SelectedRows[0] rather than
        /// e.RowIndex, relying on full-row selection having selected the clicked row.
        /// </summary>
        private void Dgv_Parameters_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
            {
            if (OperationInProgress) return;
            ModificaParametroRisposta valore = new ModificaParametroRisposta();
            valore.n_param = Dgv_Parameters[0, Dgv_Parameters.SelectedRows[0].Cells[0].RowIndex].Value.ToString();
            valore.valore = Dgv_Parameters[1, Dgv_Parameters.SelectedRows[0].Cells[0].RowIndex].Value.ToString();
            ModificaParametro mParam = new ModificaParametro(valore);
            if (mParam.ShowDialog() == DialogResult.OK)
                {
                OperationInProgress = true;
                CheckButtons();
                ModificaValore(Dgv_Parameters.SelectedRows[0].Cells[0].RowIndex, mParam.new_val);
                }
            }

        /// <summary>
        /// Checks dc's state at close time and uses KillTask instead of EndTask, so a worker still
        /// busy with the drive does not keep the task alive.
        /// </summary>
        private void ComunicazioneDanaher_FormClosing(object sender, FormClosingEventArgs e)
            {
            bool wasOpened = dc.IsSerialPortOpened();
            bool wasRunning = dc.IsTaskRunning();
            if (wasRunning) dc.KillTask();
            if (wasOpened) dc.ChiudiPortaSeriale();            
            }


        protected override void Dispose(bool disposing)
            {
            // Releases designer components when disposing is true, then lets the base Form release
            // the rest.
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }


        /// <summary>
        /// Builds the layout: a toolbar docked left with 64-pixel icons, the two read-only grid
        /// columns (so edits go only through the dialog), and the progress bar. All buttons except
        /// Exit start disabled until the first read reaches Visualizza.
        /// </summary>
        private void InitializeComponent()
            {
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.btn_Exit = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btn_FileToDrive = new ToolStripButton();
            this.btn_DriveToFile = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.btn_Refresh = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.btn_ChangeSelected = new ToolStripButton();
            this.btn_AlignResMot = new ToolStripButton();
            this.btn_ReverseDirection = new ToolStripButton();
            this.btn_SaveToEEProm = new ToolStripButton();
            this.Dgv_Parameters = new DataGridView();
            this.parametro = new DataGridViewTextBoxColumn();
            this.valore = new DataGridViewTextBoxColumn();
            this.BarraProgresso = new ProgressBar();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.Dgv_Parameters)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.Left;
            this.toolStrip1.ImageScalingSize = new Size(64, 64);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btn_Exit,
                this.toolStripSeparator1,
                this.btn_FileToDrive,
                this.btn_DriveToFile,
                this.toolStripSeparator2,
                this.btn_Refresh,
                this.toolStripSeparator3,
                this.btn_ChangeSelected,
                this.btn_AlignResMot,
                this.btn_ReverseDirection,
                this.btn_SaveToEEProm});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(69, 603);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_Exit
            // 
            this.btn_Exit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_Exit.Image = global::parametri_azionamento.Properties.Resources.Exit;
            this.btn_Exit.ImageTransparentColor = Color.Magenta;
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new Size(66, 68);
            this.btn_Exit.Text = "toolStripButton2";
            this.btn_Exit.ToolTipText = "Exit";
            this.btn_Exit.Click += new EventHandler(this.OnButtonsClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(66, 6);
            // 
            // btn_FileToDrive
            // 
            this.btn_FileToDrive.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_FileToDrive.Enabled = false;
            this.btn_FileToDrive.Image = global::parametri_azionamento.Properties.Resources.FileToDrive;
            this.btn_FileToDrive.ImageTransparentColor = Color.Magenta;
            this.btn_FileToDrive.Name = "btn_FileToDrive";
            this.btn_FileToDrive.Size = new Size(66, 68);
            this.btn_FileToDrive.Text = "toolStripButton3";
            this.btn_FileToDrive.ToolTipText = "Transmit Parameters From File";
            this.btn_FileToDrive.Click += new EventHandler(this.OnButtonsClick);
            // 
            // btn_DriveToFile
            // 
            this.btn_DriveToFile.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_DriveToFile.Enabled = false;
            this.btn_DriveToFile.Image = global::parametri_azionamento.Properties.Resources.DriveToFile;
            this.btn_DriveToFile.ImageTransparentColor = Color.Magenta;
            this.btn_DriveToFile.Name = "btn_DriveToFile";
            this.btn_DriveToFile.Size = new Size(66, 68);
            this.btn_DriveToFile.Text = "toolStripButton4";
            this.btn_DriveToFile.ToolTipText = "Save Parameters On File";
            this.btn_DriveToFile.Click += new EventHandler(this.OnButtonsClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(66, 6);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_Refresh.Enabled = false;
            this.btn_Refresh.Image = global::parametri_azionamento.Properties.Resources.Refresh;
            this.btn_Refresh.ImageTransparentColor = Color.Magenta;
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new Size(66, 68);
            this.btn_Refresh.Text = "toolStripButton2";
            this.btn_Refresh.ToolTipText = "Refresh Table";
            this.btn_Refresh.Click += new EventHandler(this.OnButtonsClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(66, 6);
            // 
            // btn_ChangeSelected
            // 
            this.btn_ChangeSelected.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_ChangeSelected.Enabled = false;
            this.btn_ChangeSelected.Image = global::parametri_azionamento.Properties.Resources.ChangeSelected;
            this.btn_ChangeSelected.ImageTransparentColor = Color.Magenta;
            this.btn_ChangeSelected.Name = "btn_ChangeSelected";
            this.btn_ChangeSelected.Size = new Size(66, 68);
            this.btn_ChangeSelected.Text = "toolStripButton2";
            this.btn_ChangeSelected.ToolTipText = "Change Selected Data";
            this.btn_ChangeSelected.Click += new EventHandler(this.OnButtonsClick);
            // 
            // btn_AlignResMot
            // 
            this.btn_AlignResMot.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_AlignResMot.Enabled = false;
            this.btn_AlignResMot.Image = global::parametri_azionamento.Properties.Resources.AlignResMot;
            this.btn_AlignResMot.ImageTransparentColor = Color.Magenta;
            this.btn_AlignResMot.Name = "btn_AlignResMot";
            this.btn_AlignResMot.Size = new Size(66, 68);
            this.btn_AlignResMot.Text = "toolStripButton1";
            this.btn_AlignResMot.ToolTipText = "Align Resolver-Motor Phases";
            this.btn_AlignResMot.Click += new EventHandler(this.OnButtonsClick);
            // 
            // btn_ReverseDirection
            // 
            this.btn_ReverseDirection.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_ReverseDirection.Enabled = false;
            this.btn_ReverseDirection.Image = global::parametri_azionamento.Properties.Resources.Reverse;
            this.btn_ReverseDirection.ImageTransparentColor = Color.Magenta;
            this.btn_ReverseDirection.Name = "btn_ReverseDirection";
            this.btn_ReverseDirection.Size = new Size(66, 68);
            this.btn_ReverseDirection.Text = "toolStripButton2";
            this.btn_ReverseDirection.ToolTipText = "Reverse Motor Direction";
            this.btn_ReverseDirection.Click += new EventHandler(this.OnButtonsClick);
            // 
            // btn_SaveToEEProm
            // 
            this.btn_SaveToEEProm.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_SaveToEEProm.Enabled = false;
            this.btn_SaveToEEProm.Image = global::parametri_azionamento.Properties.Resources.SaveToEEProm;
            this.btn_SaveToEEProm.ImageTransparentColor = Color.Magenta;
            this.btn_SaveToEEProm.Name = "btn_SaveToEEProm";
            this.btn_SaveToEEProm.Size = new Size(66, 68);
            this.btn_SaveToEEProm.Text = "toolStripButton2";
            this.btn_SaveToEEProm.ToolTipText = "Save Data On EEProm";
            this.btn_SaveToEEProm.Click += new EventHandler(this.OnButtonsClick);
            // 
            // Dgv_Parameters
            // 
            this.Dgv_Parameters.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.Dgv_Parameters.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.Dgv_Parameters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Dgv_Parameters.Columns.AddRange(new DataGridViewColumn[] {
                this.parametro,
                this.valore});
            this.Dgv_Parameters.Location = new Point(71, 11);
            this.Dgv_Parameters.Margin = new Padding(2);
            this.Dgv_Parameters.Name = "Dgv_Parameters";
            this.Dgv_Parameters.AllowUserToAddRows = false;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.Dgv_Parameters.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.Dgv_Parameters.RowTemplate.Height = 24;
            this.Dgv_Parameters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_Parameters.Size = new Size(404, 552);
            this.Dgv_Parameters.TabIndex = 16;
            this.Dgv_Parameters.CellDoubleClick += new DataGridViewCellEventHandler(this.Dgv_Parameters_CellDoubleClick);
            // 
            // parametro
            // 
            this.parametro.FillWeight = 179.846F;
            this.parametro.HeaderText = "Parametro";
            this.parametro.Name = "parametro";
            this.parametro.ReadOnly = true;
            // 
            // valore
            // 
            this.valore.FillWeight = 61.1721F;
            this.valore.HeaderText = "Valore";
            this.valore.Name = "valore";
            this.valore.ReadOnly = true;
            // 
            // BarraProgresso
            // 
            this.BarraProgresso.Location = new Point(72, 568);
            this.BarraProgresso.Name = "BarraProgresso";
            this.BarraProgresso.Size = new Size(402, 23);
            this.BarraProgresso.TabIndex = 18;
            // 
            // ComunicazioneDanaher
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(486, 603);
            this.Controls.Add(this.BarraProgresso);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.Dgv_Parameters);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComunicazioneDanaher";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Driver parameters";
            this.Load += new EventHandler(this.ComunicazioneDanaher_Load);
            this.Shown += new EventHandler(this.ComunicazioneDanaher_Shown);
            this.FormClosing += new FormClosingEventHandler(this.ComunicazioneDanaher_FormClosing);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.ComunicazioneDanaher_PreviewKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.Dgv_Parameters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            }

	}


/// <summary>
/// Progress message with two forms: a step count with its total, or a completion marker.
/// </summary>
public class OperationProgressEventArgs : EventArgs
    {
    private bool complete;
    public bool Complete { get { return complete; } }

    private int currValue;
    public int CurrValue { get { return currValue; } }

    private int maxValue;
    public int MaxValue { get { return maxValue; } }

    /// <summary>
    /// Builds a step report such as (6, 2), meaning step 2 of 6, with Complete left false.
    /// </summary>
    public OperationProgressEventArgs(int MaxVal, int CurrVal)
        {
        maxValue = MaxVal;
        currValue = CurrVal;
        complete = false;
        }

    /// <summary>
    /// Only the flag is set here; CurrValue and MaxValue stay 0, and Progresso does not read them
    /// when Complete is true.
    /// </summary>
    public OperationProgressEventArgs(bool Complete)
        {
        complete = Complete;
        }
    }


/// <summary>
/// Carries either a save flag or a copy of a full read reply to Visualizza.
/// </summary>
public class DriveDanaherParametersEventArgs : EventArgs
    {
    private bool enableSaveEeprom;
    public bool EnableSaveEEprom { get { return enableSaveEeprom; } }

    private bool disableSaveEeprom;
    public bool DisableSaveEEprom { get { return disableSaveEeprom; } }

    private DanaherClass.ReadParT paramRead;
    public DanaherClass.ReadParT ParRead { get { return paramRead; } set { paramRead = value; } }

    /// <summary>
    /// Exactly one of the two flags ends up true, and the read reply is an empty placeholder.
    /// </summary>
    public DriveDanaherParametersEventArgs(bool SaveToEEprom)
        {
        this.paramRead = new DanaherClass.ReadParT();
        this.enableSaveEeprom = SaveToEEprom;
        this.disableSaveEeprom = !SaveToEEprom;
        }

    /// <summary>
    /// Both flags stay false, which is how Visualizza knows to parse ParRead. The reply is copied
    /// through ReadParT's constructor.
    /// </summary>
    public DriveDanaherParametersEventArgs(DanaherClass.ReadParT rPar)
        {
        this.paramRead = new DanaherClass.ReadParT(rPar);
        this.enableSaveEeprom = false;
        this.disableSaveEeprom = false;
        }
    }


}

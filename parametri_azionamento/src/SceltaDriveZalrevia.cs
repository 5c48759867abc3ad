/*
 * Probes the serial bus for up to five drive axes on a background thread, enables a toolbar button
 * for each axis that answered, and opens a modal dialog for the axis picked. The Shown handler
 * starts CheckDriverPresence, which fills ButtEnable and RealSerialAddress and reports each step
 * through DriveChecked. DriveChecked moves to the UI thread, advances the progress bar for each
 * probe, and on its final call sets which buttons are enabled. OnButtonsClick then reads
 * RealSerialAddress to choose the address for the axis dialog, or closes dc's port while the
 * terminal form uses the same port number.
 */
using parametri_azionamento.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace parametri_azionamento
{
    public class SceltaDriveZalrevia : Form
    {
        /// <summary>
        /// Sizes ButtEnable and RealSerialAddress; slots 0 to 4 match the X1, X0, Y, Z and M
        /// buttons in that order.
        /// </summary>
        const int MAX_NUM_AZ = 5;

        #region EventHandlers

        /// <summary>
        /// Carries either one probe step (current index and total) or the end-of-search signal;
        /// DriveChecked chooses its branch by UpdateButtons.
        /// </summary>
        public class DriveCheckEventArgs : EventArgs
        {
            private int totDrives = 0;
            private int currChecked = 0;
            private bool updateButtons = false;

            /// <summary>
            /// Progress form: UpdateButtons stays false, so DriveChecked only updates the progress
            /// bar.
            /// </summary>
            public DriveCheckEventArgs(int current, int total)
            {
                totDrives = total;
                currChecked = current;
                updateButtons = false;
            }

            /// <summary>
            /// End-of-search form: passing true makes DriveChecked set the button states instead of
            /// the progress bar.
            /// </summary>
            public DriveCheckEventArgs(bool UpdateButtonOnly)
            {
                updateButtons = UpdateButtonOnly;
            }

            public int TotDrives
            {
                get { return totDrives; }
            }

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

        /// <summary>
        /// Matches DriveChecked's signature so the method can queue itself onto the UI thread with
        /// BeginInvoke.
        /// </summary>
        public delegate void DriveCheckEventHandler(DriveCheckEventArgs args);

        #endregion EventHandlers

        #region FormMethods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceltaDriveZalrevia));
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Exit = new System.Windows.Forms.ToolStripButton();
            this.btn_Terminale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_AsseX1 = new System.Windows.Forms.ToolStripButton();
            this.btn_AsseX0 = new System.Windows.Forms.ToolStripButton();
            this.btn_AsseY = new System.Windows.Forms.ToolStripButton();
            this.btn_AsseZ = new System.Windows.Forms.ToolStripButton();
            this.btn_AsseM = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProgressBar
            // 
            this.ProgressBar.AccessibleDescription = null;
            this.ProgressBar.AccessibleName = null;
            resources.ApplyResources(this.ProgressBar, "ProgressBar");
            this.ProgressBar.BackgroundImage = null;
            this.ProgressBar.Font = null;
            this.ProgressBar.Name = "ProgressBar";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleDescription = null;
            this.toolStrip1.AccessibleName = null;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackgroundImage = null;
            this.toolStrip1.Font = null;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Exit,
            this.btn_Terminale,
            this.toolStripSeparator1,
            this.btn_AsseX1,
            this.btn_AsseX0,
            this.btn_AsseY,
            this.btn_AsseZ,
            this.btn_AsseM});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btn_Exit
            // 
            this.btn_Exit.AccessibleDescription = null;
            this.btn_Exit.AccessibleName = null;
            resources.ApplyResources(this.btn_Exit, "btn_Exit");
            this.btn_Exit.BackgroundImage = null;
            this.btn_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Exit.Image = global::parametri_azionamento.Properties.Resources.Exit;
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_Terminale
            // 
            this.btn_Terminale.AccessibleDescription = null;
            this.btn_Terminale.AccessibleName = null;
            resources.ApplyResources(this.btn_Terminale, "btn_Terminale");
            this.btn_Terminale.BackgroundImage = null;
            this.btn_Terminale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Terminale.Image = global::parametri_azionamento.Properties.Resources.Terminale;
            this.btn_Terminale.Name = "btn_Terminale";
            this.btn_Terminale.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btn_AsseX1
            // 
            this.btn_AsseX1.AccessibleDescription = null;
            this.btn_AsseX1.AccessibleName = null;
            resources.ApplyResources(this.btn_AsseX1, "btn_AsseX1");
            this.btn_AsseX1.BackgroundImage = null;
            this.btn_AsseX1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_AsseX1.Image = global::parametri_azionamento.Properties.Resources.AxeX1;
            this.btn_AsseX1.Name = "btn_AsseX1";
            this.btn_AsseX1.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_AsseX0
            // 
            this.btn_AsseX0.AccessibleDescription = null;
            this.btn_AsseX0.AccessibleName = null;
            resources.ApplyResources(this.btn_AsseX0, "btn_AsseX0");
            this.btn_AsseX0.BackgroundImage = null;
            this.btn_AsseX0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_AsseX0.Image = global::parametri_azionamento.Properties.Resources.AxeX0;
            this.btn_AsseX0.Name = "btn_AsseX0";
            this.btn_AsseX0.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_AsseY
            // 
            this.btn_AsseY.AccessibleDescription = null;
            this.btn_AsseY.AccessibleName = null;
            resources.ApplyResources(this.btn_AsseY, "btn_AsseY");
            this.btn_AsseY.BackgroundImage = null;
            this.btn_AsseY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_AsseY.Image = global::parametri_azionamento.Properties.Resources.AxeY;
            this.btn_AsseY.Name = "btn_AsseY";
            this.btn_AsseY.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_AsseZ
            // 
            this.btn_AsseZ.AccessibleDescription = null;
            this.btn_AsseZ.AccessibleName = null;
            resources.ApplyResources(this.btn_AsseZ, "btn_AsseZ");
            this.btn_AsseZ.BackgroundImage = null;
            this.btn_AsseZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_AsseZ.Image = global::parametri_azionamento.Properties.Resources.AxeZ;
            this.btn_AsseZ.Name = "btn_AsseZ";
            this.btn_AsseZ.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // btn_AsseM
            // 
            this.btn_AsseM.AccessibleDescription = null;
            this.btn_AsseM.AccessibleName = null;
            resources.ApplyResources(this.btn_AsseM, "btn_AsseM");
            this.btn_AsseM.BackgroundImage = null;
            this.btn_AsseM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_AsseM.Image = global::parametri_azionamento.Properties.Resources.AxeM;
            this.btn_AsseM.Name = "btn_AsseM";
            this.btn_AsseM.Click += new System.EventHandler(this.OnButtonsClick);
            // 
            // SceltaDriveZalrevia
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.toolStrip1);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SceltaDriveZalrevia";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.SceltaDriveZalrevia_PreviewKeyDown);
            this.Shown += new System.EventHandler(this.SceltaDriveZalrevia_Shown);
            this.Load += new System.EventHandler(this.SceltaDriveZalrevia_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion FormMethods

        #region MembersDeclaration

        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_Exit;
        private System.Windows.Forms.ToolStripButton btn_AsseX1;
        private System.Windows.Forms.ToolStripButton btn_AsseY;
        private System.Windows.Forms.ToolStripButton btn_AsseZ;
        private System.Windows.Forms.ToolStripButton btn_AsseM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_AsseX0;
        private System.Windows.Forms.ToolStripButton btn_Terminale;
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Written by CheckDriverPresence on the worker thread and read by DriveChecked on the UI
        /// thread; true means the probe at that slot succeeded.
        /// </summary>
        private bool[] ButtEnable;
        /// <summary>
        /// The probe start address recorded for each slot; OnButtonsClick passes it to the axis
        /// dialog as the axis address.
        /// </summary>
        private int[] RealSerialAddress;

        private IContainer components = null;
        private string AsseDaTarare = "";			//Attribuito da OnButtonsClick
        private int IndirizzoAsse = 0;				//Attribuito da OnButtonsClick
        private DanaherClass dc = null;				//Classe che gestisce i Drive Zalrevia Danaher
        /// <summary>
        /// Holds the axis dialog most recently opened, so a later click can close it before opening
        /// a new one.
        /// </summary>
        private ComunicazioneDanaher _comunicazioneDanaher = null;
        /// <summary>
        /// COM port number shared by dc, the terminal form and the axis dialog.
        /// </summary>
        int numPort = -1;
        #endregion MembersDeclaration

        #region Constructors

        /// <summary>
        /// Arrays are allocated before InitializeComponent, so every slot starts false or 0 until
        /// the probe thread writes it.
        /// </summary>
        public SceltaDriveZalrevia(DLL_GLOBAL.Global _Glob, int portNumber)
        {
            numPort = portNumber;
            this._Global = _Glob;
            dc = new DanaherClass();
            this.ButtEnable = new bool[MAX_NUM_AZ];
            this.RealSerialAddress = new int[MAX_NUM_AZ];

            this.InitializeComponent();
        }


        #endregion Constructors

        #region ButtonsEventHandlers

        /// <summary>
        /// All toolbar buttons share this handler and are told apart by Name. Exit and the terminal
        /// return early; the axis buttons fall through to the dialog at the end.
        /// </summary>
        private void OnButtonsClick(object sender, EventArgs e)
        {
            ToolStripButton sendButton = (ToolStripButton)sender;
            bool exit = false;
            bool terminale = false;

            #region Verifica_Bottone_Premuto
            switch (sendButton.Name)
            {
                case "btn_AsseX1":
                    AsseDaTarare = "Axe X1";
                    IndirizzoAsse = this.RealSerialAddress[0];
                    break;
                case "btn_AsseX0":
                    AsseDaTarare = "Axe X0";
                    IndirizzoAsse = this.RealSerialAddress[1];
                    break;
                case "btn_AsseY":
                    AsseDaTarare = "Axe Y";
                    IndirizzoAsse = this.RealSerialAddress[2];
                    break;
                case "btn_AsseZ":
                    AsseDaTarare = "Axe Z";
                    IndirizzoAsse = this.RealSerialAddress[3];
                    break;
                case "btn_AsseM":
                    AsseDaTarare = "Axe M";
                    IndirizzoAsse = this.RealSerialAddress[4];
                    break;
                case "btn_Exit":
                    exit = true;
                    break;
                case "btn_Terminale":
                    terminale = true;
                    break;
                default:
                    MessageBox.Show("Pulsante " + sendButton.Name + " non gestito!");
                    break;
            }
            #endregion

            #region Chiusura Maschera
            //Chiude la maschera
            if (exit)
            {
                this.Close();
                return;
            }
            #endregion

            #region Chiamata_Maschera_Terminale
            else if (terminale)
            {
                //Apre maschera di comunicazione con Drive Danaher
                //Verifica stato della porta seriale
                bool portIsOpened = dc.IsSerialPortOpened();
                //Se è aperta, la chiude
                if (portIsOpened)
                    dc.ChiudiPortaSeriale();

                //Mostra la maschera di comunicazione
                TerminaleDanaher t = new TerminaleDanaher(numPort);
                // Dims this form while the modal dialog blocks here; opacity comes back only after
                // ShowDialog returns.
                this.Opacity = 0.25;
                t.ShowDialog();
                this.Opacity = 1;

                //Se era aperta la riapre
                if (portIsOpened)
                    dc.ApriPortaSeriale(numPort);

                return;
            }
            #endregion
            #region Aziona_Tarature_Drive_Zalrevia

            #region Chiude_Maschera_Se_Già_Aperta
            //Se _comunicazioneDanaher non è null, allora la maschera è già aperta.
            //In questo caso si chiude e se ne apre una nuova di cui viene attribuito 
            //il primo parametro in base a quale asse è stato chiesto.
            if (_comunicazioneDanaher != null)
                _comunicazioneDanaher.Close();
            #endregion

            // Built with the axis name and address chosen by the switch above.
            _comunicazioneDanaher = new ComunicazioneDanaher(AsseDaTarare, IndirizzoAsse, numPort);
            this.Opacity = 0.25;
            _comunicazioneDanaher.ShowDialog();
            this.Opacity = 1;

            #endregion Aziona_Tarature_Drive_Zalrevia

        }
        #endregion ButtonsEventHandlers

        private void SceltaDriveZalrevia_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void SceltaDriveZalrevia_Load(object sender, EventArgs e)
        {

        }



        private void SceltaDriveZalrevia_Shown(object sender, EventArgs e)
        {
            // A background thread keeps the probe loop and its sleeps off the UI thread and does
            // not keep the process alive once the forms close.
            Thread thr = new Thread(new ThreadStart(this.CheckDriverPresence));
            thr.IsBackground = true;
            thr.Start();
        }

        /// <summary>
        /// Records whether the port was already open and whether the task was already running, then
        /// changes only the states it found off and restores those at the end. A caller that had
        /// the port open finds it still open afterwards.
        /// </summary>
        public void CheckDriverPresence()
        {
            int totAz = MAX_NUM_AZ;
            bool goOn = true;

            bool isPortOpened = dc.IsSerialPortOpened();
            bool taskRunning = dc.IsTaskRunning();

            if (!isPortOpened)
                dc.ApriPortaSeriale(numPort);

            if (!taskRunning)
                dc.StartTask();

            // Without this table flag only four slots are reset and probed, so ButtEnable[4] keeps
            // its value from construction (false) and the M button stays disabled.
            if (!this._Global.isLMTTable)
            {
                totAz--;
            }

            //Segnala appena avviata la ricerca (non arrivano info). Reset Bottoni
            int i = 0;
            for (; i < totAz && goOn; i++)
            {
                ButtEnable[i] = false;
                RealSerialAddress[i] = 0;
            }

            int currAddress = 0;
            // Stops at the first failed probe: goOn turns false, that slot stays disabled, and the
            // slots after it keep the false set by the reset loop.
            for (i = 0; i < totAz && goOn; i++)
            {
                // Stores the address this probe starts from, before the call replaces currAddress.
                this.RealSerialAddress[i] = currAddress;
                // A negative return ends the search; any other return becomes the next start after
                // the decrement below. For example, a return of 3 makes the next probe start at 2.
                if ((currAddress = dc.ControllaPresenzaAzionamento(currAddress)) < 0)
                {
                    goOn = false;
                    ButtEnable[i] = false;
                }
                else
                {
                    currAddress--;
                    ButtEnable[i] = true;
                }
                //Funzione di aggiornamento progressbar e bottoni.
                DriveChecked(new DriveCheckEventArgs(i, totAz));
                Thread.Sleep(10);
            }

            if (!taskRunning)
                dc.EndTask();

            if (!isPortOpened)
                dc.ChiudiPortaSeriale();

            //Al termine dell'operazione (finita o interrotta), segnala fine ricerca.
            //Abilitare bottoni Terminale ed Exit
            DriveChecked(new DriveCheckEventArgs(true));
        }


        /// <summary>
        /// Called from the probe thread, so it re-posts itself with BeginInvoke (not Invoke), which
        /// lets the worker carry on without waiting for the UI.
        /// </summary>
        private void DriveChecked(DriveCheckEventArgs args)
        {

            if (this.InvokeRequired)
            {
                DriveCheckEventHandler EvHndlr = new DriveCheckEventHandler(this.DriveChecked);

                this.BeginInvoke(EvHndlr, new object[] { args });
            }
            else
            {
                // Runs once, after the loop ends or breaks off, and copies the five ButtEnable
                // slots onto the five axis buttons.
                if (args.UpdateButtons)
                {
                    btn_Exit.Enabled = true;
                    btn_Terminale.Enabled = true;

                    btn_AsseX1.Enabled = ButtEnable[0];
                    btn_AsseX0.Enabled = ButtEnable[1];
                    btn_AsseY.Enabled = ButtEnable[2];
                    btn_AsseZ.Enabled = ButtEnable[3];
                    btn_AsseM.Enabled = ButtEnable[4];
                }
                else
                {
                    try
                    {
                        // Value is the index plus one, so with a total of 5, index 0 shows 1 of 5
                        // and index 4 fills the bar at 5 of 5.
                        ProgressBar.Maximum = args.TotDrives;
                        ProgressBar.Value = args.CurrChecked + 1;
                    }
                    catch (Exception ex)
                    {
                        string test = ex.Message;
                    }
                }

            }

        }
    }
}

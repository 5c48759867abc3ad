/*
 * Two Windows Forms windows that share one Global object and talk to the real-time side by adding
 * codes to its message queues. TaskFase queues an ON code when it loads and an OFF code when it
 * closes, unless Global.standAlone is set. Every 50 ms it rebuilds a list of task stacks from
 * Global.RtxWinFasiTask. Its buttons open a DataBackup dialog and then the trace or movements
 * window, prepare an empty dump folder and request a task stop, or store a checked task number and
 * ask to toggle its trace. NodiCanOpen shows per-node CANopen transmit and receive counters and a
 * state text in two grids; neither class calls AggiornaDatiGriglia, so the grids fill only when
 * whoever holds the form calls it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_MessageDialog;

namespace PELLATRA {
    /// <summary>
    /// Form pubblica per il task trace e movements
    /// </summary>
    public class TaskFase : Form {
        /// <summary>
        /// Most recent trace window; a later click closes it before building a new one, so only one
        /// instance is kept in this field.
        /// </summary>
        private TaskTrace _TaskTrace = null;
        private TaskMovements _TaskMovements = null;
        private Global _Global;
        private ResourceManager myResManager;
        /// <summary>
        /// Backup dialog built afresh on each trace or movements click; its esito field decides
        /// whether the matching window opens.
        /// </summary>
        private DataBackup _DataBackup = null;
        /// <summary>
        /// Enabled in InitializeComponent with a 50 ms interval, so refreshListBox runs about
        /// twenty times a second while the form lives; it is owned by components and released in
        /// Dispose.
        /// </summary>
        private System.Windows.Forms.Timer tRefreshView;
        private System.Windows.Forms.Button btn_TaskTrace;
        private System.Windows.Forms.ListBox lb_TaskFase;
        private System.Windows.Forms.Button btn_TaskMove;
        private System.Windows.Forms.Button btn_TaskDump;
        private System.Windows.Forms.Button btn_ToggleTaskTrace;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Costruttore, richiede l'oggetto globale _Glob che è il riferimento
        /// a DLL_GLOBAL.Global
        /// </summary>
        /// <param name="_Glob">contiene il riferimento all'oggetto globale</param>
        public TaskFase(Global _Glob) {
            _Global = _Glob;

            // Overwrites the shared FullBackupDir each time this form is built, e.g. "\fullbak" on
            // Windows; btn_TaskDump_Click appends it to a base folder.
            _Global.FullBackupDir = Path.DirectorySeparatorChar + "fullbak";

            // Passed on to each TaskTrace window, which receives this manager rather than building
            // its own.
            myResManager = new ResourceManager("PELLATRA.Properties.Resources", this.GetType().Assembly);
            InitializeComponent();
        }
        /// <summary>
        /// Richiama il messaggio di uscita del RTX
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskFase_FormClosing(object sender, FormClosingEventArgs e) {
            // Pairs with the WIN_TASKFASE_ON sent in TaskFase_Load; in standAlone mode neither
            // code is queued.
            if (!_Global.standAlone)
                _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.WIN_TASKFASE_OFF);
        }
        /// <summary>
        /// Inizializza la form mandando il messaggio di attivazione al RTX
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskFase_Load(object sender, EventArgs e) {
            if (!_Global.standAlone)
                _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.WIN_TASKFASE_ON);
        }
        /// <summary>
        /// Refresh timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tRefreshView_Tick(object sender, EventArgs e) {
            // Each tick rebuilds the whole list instead of updating rows in place.
            refreshListBox();
        }

        /// <summary>
        /// Avviare la form di task trace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_TaskTrace_Click(object sender, EventArgs e) {
            // Any earlier dialog is closed before a new one is built; the second argument is true
            // here and false in btn_TaskMove_Click.
            if (_DataBackup != null)
                _DataBackup.Close();
            _DataBackup = new DataBackup(_Global, true);

            _DataBackup.ShowDialog();
            // ShowDialog is modal, so esito is read only after the user leaves the dialog; any
            // result other than OK stops here. The ready flag is cleared before WIN_TASKTRACE_ON
            // is queued, and this code is queued even in standAlone mode, unlike the load and
            // close codes.
            if (_DataBackup.esito == DialogResult.OK) {
                _Global.TaskTraceFilesReady = false;
                _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.WIN_TASKTRACE_ON);

                if (_TaskTrace != null)
                    _TaskTrace.Close();
                _TaskTrace = new TaskTrace(_Global, myResManager);
                _TaskTrace.ShowDialog();
            }

        }
        /// <summary>
        /// Aggiunge le righe alla list box di riepilogo stato task
        /// </summary>
        public void refreshListBox() {

            // Rows appear as all 2 ms entries followed by all 10 ms entries, bounded by nt2ms and
            // nt10ms. For example, nt2ms = 3 and nt10ms = 2 give five rows: task2ms[0..2] and then
            // task10ms[0..1].
            lb_TaskFase.Items.Clear();
            for (short i = 0; i < _Global.RtxWinFasiTask.nt2ms; i++)
                lb_TaskFase.Items.Add(_Global.RtxWinFasiTask.task2ms[i].taskStack);

            for (short i = 0; i < _Global.RtxWinFasiTask.nt10ms; i++)
                lb_TaskFase.Items.Add(_Global.RtxWinFasiTask.task10ms[i].taskStack);
        }
        /// <summary>
        /// Handler eventi ESC to close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskFase_KeyDown(object sender, KeyEventArgs e) {
            // KeyPreview is true, so the form sees these keys before the focused control does.
            if (e.KeyCode == Keys.Escape) {  //Chiusura funzione da tastiera
                this.Close();
            } else if (e.Alt && e.KeyCode == Keys.Y){ // visualizza finestra password
                // The password view is requested on the GUI queue (Message, not MessageRTX), and
                // only when RichiediPassword returns true.
                if (_Global.RichiediPassword())
                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.VIEW_PASS);
            }
        }
        /// <summary>
        /// avvia task movements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_TaskMove_Click(object sender, EventArgs e) {
            // Same sequence as the trace button, with false passed to DataBackup, the movements
            // flag and code, and a TaskMovements window.
            if (_DataBackup != null)
                _DataBackup.Close();
            _DataBackup = new DataBackup(_Global, false);

            _DataBackup.ShowDialog();
            if (_DataBackup.esito == DialogResult.OK) {
                _Global.TaskMoveFilesReady = false;
                _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.WIN_TASKMOVE_ON);

                if (_TaskMovements != null)
                    _TaskMovements.Close();
                _TaskMovements = new TaskMovements(_Global);
                _TaskMovements.ShowDialog();
            }
        }

        /// <summary>
        /// Azione di dump asincono del contenuto delle variabili dell'RTX
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_TaskDump_Click(object sender, EventArgs e) {
            int IdMessaggio;
            // Without USB the code shows message 1176 with only an OK button and then still goes
            // on to the confirmation below.
            if (!_Global.USBPresente) {
                IdMessaggio = 1176;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, _Global.CurrentLanguage);
            }

            IdMessaggio = 1118;
            if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.YesNo, _Global.CurrentLanguage) == DialogResult.Yes) {
                String fp;
                // Removes every "\Bin" occurrence, case-sensitively, and appends FullBackupDir.
                // For example, "D:\app\Bin" with "\fullbak" gives "D:\app\fullbak".
                fp = _Global.programPath.Replace(Path.DirectorySeparatorChar + "Bin", "") + _Global.FullBackupDir;
                // When the resulting path contains "PELLATRA.NET" in any letter case, the dump goes
                // under the fixed root instead of the program folder.
                if (fp.ToUpper().Contains("PELLATRA.NET"))
                    fp = @"c:\bratatra" + _Global.FullBackupDir;
                // An existing folder is deleted with all its contents and then recreated, so the
                // dump always starts from an empty folder; IO errors are not caught here and leave
                // the handler.
                if (!Directory.Exists(fp))
                    Directory.CreateDirectory(fp);
                else {
                    Directory.Delete(fp, true);
                    Directory.CreateDirectory(fp);
                }

                // The in-progress flag is set before the stop request is queued, so it is already
                // true when the request is handled.
                _Global.FullBackupInCorso = true;

                // With the real-time side present, the stop goes to it as STOP_TASK_BACK. In
                // standAlone mode the GUI queue gets REQ_STOP_TASK instead.
                if (!_Global.standAlone)
                    _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.STOP_TASK_BACK);
                else
                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.REQ_STOP_TASK);
            }
        }

        /// <summary>
        /// toggle Task trace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ToggleTaskTrace_Click(object sender, EventArgs e) {

            int res, IdMessaggio;
            // The input length is capped at LungNomeFile characters; the entered text is read back
            // from fileName.
            InputDialogZALREVIA f = new InputDialogZALREVIA(_Global.CurrentLanguage);

            f.SetLungInput(_Global.LungNomeFile);
            if (f.ShowDialog() == DialogResult.OK) {
                // This branch tests the text of btn_TaskTrace, not the entered value; the entered
                // value is checked only inside it.
                if (!String.IsNullOrEmpty(btn_TaskTrace.Text)) {
                    String rangeRif = "[0%10000]";
                    // Checks the input against the range string "[0%10000]". A result of -1 shows
                    // warning 1003, -2 shows message 1002, and 0 lets the toggle below run; any
                    // other result shows nothing and sends nothing.
                    res = _Global.ControllaValiditaDato(rangeRif, f.fileName);
                    if (res == -1) {
                        IdMessaggio = 1003;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OKWarning, _Global.CurrentLanguage);
                    } else if (res == -2) {
                        IdMessaggio = 1002;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, _Global.CurrentLanguage);
                    }
                } else {
                    IdMessaggio = 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, _Global.CurrentLanguage);
                    // Forcing -2 makes the res == 0 test below fail, so no toggle is sent.
                    res = -2;
                }
                if (res == 0) {
                    // The number is stored in the shared TaskNumber before TOGGLE_TASKTRACE is
                    // queued, so it is in place when the code is read.
                    _Global.TaskNumber = Convert.ToInt32(f.fileName);
                    _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.TOGGLE_TASKTRACE);
                }
            }
        }

        /// <summary>
        /// Libera le risorse in uso
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // components holds the refresh timer, so disposing it here stops the ticks.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form layout is loaded from the resource file; the timer is created inside components so
        /// Dispose releases it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskFase));
            this.tRefreshView = new System.Windows.Forms.Timer(this.components);
            this.btn_TaskTrace = new System.Windows.Forms.Button();
            this.lb_TaskFase = new System.Windows.Forms.ListBox();
            this.btn_TaskMove = new System.Windows.Forms.Button();
            this.btn_TaskDump = new System.Windows.Forms.Button();
            this.btn_ToggleTaskTrace = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.tRefreshView.Enabled = true;
            this.tRefreshView.Interval = 50;
            this.tRefreshView.Tick += new System.EventHandler(this.tRefreshView_Tick);

            resources.ApplyResources(this.btn_TaskTrace, "btn_TaskTrace");
            this.btn_TaskTrace.Name = "btn_TaskTrace";
            this.btn_TaskTrace.UseVisualStyleBackColor = true;
            this.btn_TaskTrace.Click += new System.EventHandler(this.btn_TaskTrace_Click);

            resources.ApplyResources(this.lb_TaskFase, "lb_TaskFase");
            this.lb_TaskFase.FormattingEnabled = true;
            this.lb_TaskFase.Name = "lb_TaskFase";

            resources.ApplyResources(this.btn_TaskMove, "btn_TaskMove");
            this.btn_TaskMove.Name = "btn_TaskMove";
            this.btn_TaskMove.UseVisualStyleBackColor = true;
            this.btn_TaskMove.Click += new System.EventHandler(this.btn_TaskMove_Click);

            resources.ApplyResources(this.btn_TaskDump, "btn_TaskDump");
            this.btn_TaskDump.Name = "btn_TaskDump";
            this.btn_TaskDump.UseVisualStyleBackColor = true;
            this.btn_TaskDump.Click += new System.EventHandler(this.btn_TaskDump_Click);

            resources.ApplyResources(this.btn_ToggleTaskTrace, "btn_ToggleTaskTrace");
            this.btn_ToggleTaskTrace.Name = "btn_ToggleTaskTrace";
            this.btn_ToggleTaskTrace.UseVisualStyleBackColor = true;
            this.btn_ToggleTaskTrace.Click += new System.EventHandler(this.btn_ToggleTaskTrace_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_ToggleTaskTrace);
            this.Controls.Add(this.btn_TaskDump);
            this.Controls.Add(this.btn_TaskMove);
            this.Controls.Add(this.lb_TaskFase);
            this.Controls.Add(this.btn_TaskTrace);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaskFase";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TaskFase_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TaskFase_KeyDown);
            this.Load += new System.EventHandler(this.TaskFase_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Form pubblica per il monitoraggio stato nodi canOpen
    /// </summary>
    public class NodiCanOpen : Form {
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.GroupBox gb_Tx;
        private System.Windows.Forms.DataGridView dgw_TxNodeInfo;
        private System.Windows.Forms.GroupBox gb_Rx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Canale;
        private System.Windows.Forms.DataGridViewTextBoxColumn Indirizzo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntPdo1Tx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntPdo2Tx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntPdo3Tx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntPdo4Tx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntSdoTx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntNmtTx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntNodeGuardTx;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stato;
        private System.Windows.Forms.DataGridView dgw_RxNodeInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoRx;
        private System.Windows.Forms.DataGridViewTextBoxColumn CanaleRx;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndirizzoRx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntPdo1Rx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntPdo2Rx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntPdo3Rx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntPdo4Rx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntSdoRx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntEmgcyRx;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntNodeGuardRx;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatoRx;
        private System.ComponentModel.IContainer components = null;
        private Global _Global;
        /// <summary>
        /// Keeps the shared Global object that supplies the CANopen counters, the language and the
        /// screen capture.
        /// </summary>
        public NodiCanOpen(Global _glob) {
            _Global = _glob;
            // The UI culture is set before InitializeComponent, so ComponentResourceManager loads
            // texts for CurrentLanguage; the change remains in effect on the calling thread after
            // the form is built.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }
        private void NodiCanOpen_Shown(object sender, EventArgs e) {
            //Inizializzazione griglie
            dgw_TxNodeInfo.Rows.Clear();
            // A single row is created so that cell [0, 0] exists when CurrentCell is assigned on
            // the next line.
            dgw_TxNodeInfo.RowCount = 1;
            dgw_TxNodeInfo.CurrentCell = dgw_TxNodeInfo[0, 0];
            dgw_RxNodeInfo.Rows.Clear();
            dgw_RxNodeInfo.RowCount = 1;
            dgw_RxNodeInfo.CurrentCell = dgw_RxNodeInfo[0, 0];
        }
        /// <summary>
        /// Aggiorna le griglie con tutti i dati CanOpen
        /// </summary>
        public void AggiornaDatiGriglia() {
            string stato = "";
            // When numNodi is zero or less, both grids keep their current rows. Otherwise RowCount
            // is set to numNodi on every call, which grows or shrinks both grids to one row per
            // node.
            if (_Global.DatiBusCanOpen.CntMesssaggi.numNodi > 0) {
                dgw_TxNodeInfo.RowCount = _Global.DatiBusCanOpen.CntMesssaggi.numNodi;
                dgw_RxNodeInfo.RowCount = _Global.DatiBusCanOpen.CntMesssaggi.numNodi;
                for (int i = 0; i < _Global.DatiBusCanOpen.CntMesssaggi.numNodi; i++) {
                    dgw_TxNodeInfo[0, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].Tipo; ;
                    dgw_TxNodeInfo[1, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].Canale;
                    dgw_TxNodeInfo[2, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].Indirizzo;
                    dgw_TxNodeInfo[3, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntPdo1Tx;
                    dgw_TxNodeInfo[4, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntPdo2Tx;
                    dgw_TxNodeInfo[5, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntPdo3Tx;
                    dgw_TxNodeInfo[6, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntPdo4Tx;
                    dgw_TxNodeInfo[7, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntSdoTx;
                    dgw_TxNodeInfo[8, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntNmtTx;
                    dgw_TxNodeInfo[9, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntNodeGuardTx;
                    // Reset for each node so that an unknown state code shows empty text rather
                    // than the previous node's state.
                    stato = "";
                    // State codes 0 to 5 map to text; any other code leaves the state text
                    // empty.
                    switch (_Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].Stato) {
                    case 4:
                        stato = "INIT";
                        break;
                    case 0:
                        stato = "OFF";
                        break;
                    case 2:
                        stato = "OP";
                        break;
                    case 1:
                        stato = "PRE OP";
                        break;
                    case 3:
                        stato = "STOP";
                        break;
                    case 5:
                        stato = "WAIT";
                        break;
                    default:
                        break;
                    }
                    // The same state text fills column 10 of both grids.
                    dgw_TxNodeInfo[10, i].Value = stato ;

                    // The receive grid repeats the first three columns, then shows receive
                    // counters; its column 8 holds the emergency count, where the transmit grid
                    // shows the NMT count.
                    dgw_RxNodeInfo[0, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].Tipo; ;
                    dgw_RxNodeInfo[1, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].Canale;
                    dgw_RxNodeInfo[2, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].Indirizzo;
                    dgw_RxNodeInfo[3, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntPdo1Rx;
                    dgw_RxNodeInfo[4, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntPdo2Rx;
                    dgw_RxNodeInfo[5, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntPdo3Rx;
                    dgw_RxNodeInfo[6, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntPdo4Rx;
                    dgw_RxNodeInfo[7, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntSdoRx;
                    dgw_RxNodeInfo[8, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntEmgcyRx;
                    dgw_RxNodeInfo[9, i].Value = _Global.DatiBusCanOpen.CntMesssaggi.Nodo[i].cntNodeGuardRx;
                    dgw_RxNodeInfo[10, i].Value = stato;
                }
            }
        }
        private void NodiCanOpen_KeyDown(object sender, KeyEventArgs e) {
            // Ctrl+Shift+F2 hands the form to CatturaSalvaVideata; KeyPreview lets the form see
            // this key even when a grid has focus.
            if (e.Control && e.Shift && e.KeyCode == Keys.F2) {//TAKE PICTURE
                _Global.CatturaSalvaVideata(this);
            }
        }

        /// <summary>
        /// Libera le risorse in uso
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Releases components only when it is non-null; this form never assigns components, so
            // only base.Dispose does any work here.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btn_Close returns Cancel and is also the form's CancelButton, so both the button and Esc
        /// close the window with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodiCanOpen));
            this.btn_Close = new System.Windows.Forms.Button();
            this.gb_Tx = new System.Windows.Forms.GroupBox();
            this.dgw_TxNodeInfo = new System.Windows.Forms.DataGridView();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Canale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Indirizzo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntPdo1Tx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntPdo2Tx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntPdo3Tx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntPdo4Tx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntSdoTx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntNmtTx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntNodeGuardTx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_Rx = new System.Windows.Forms.GroupBox();
            this.dgw_RxNodeInfo = new System.Windows.Forms.DataGridView();
            this.TipoRx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CanaleRx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndirizzoRx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntPdo1Rx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntPdo2Rx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntPdo3Rx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntPdo4Rx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntSdoRx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntEmgcyRx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntNodeGuardRx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatoRx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_Tx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgw_TxNodeInfo)).BeginInit();
            this.gb_Rx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgw_RxNodeInfo)).BeginInit();
            this.SuspendLayout();

            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;

            this.gb_Tx.Controls.Add(this.dgw_TxNodeInfo);
            resources.ApplyResources(this.gb_Tx, "gb_Tx");
            this.gb_Tx.Name = "gb_Tx";
            this.gb_Tx.TabStop = false;

            this.dgw_TxNodeInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw_TxNodeInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Tipo,
                this.Canale,
                this.Indirizzo,
                this.cntPdo1Tx,
                this.cntPdo2Tx,
                this.cntPdo3Tx,
                this.cntPdo4Tx,
                this.cntSdoTx,
                this.cntNmtTx,
                this.cntNodeGuardTx,
                this.Stato});
            resources.ApplyResources(this.dgw_TxNodeInfo, "dgw_TxNodeInfo");
            this.dgw_TxNodeInfo.Name = "dgw_TxNodeInfo";

            resources.ApplyResources(this.Tipo, "Tipo");
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            resources.ApplyResources(this.Canale, "Canale");
            this.Canale.Name = "Canale";
            resources.ApplyResources(this.Indirizzo, "Indirizzo");
            this.Indirizzo.Name = "Indirizzo";
            this.Indirizzo.ReadOnly = true;
            resources.ApplyResources(this.cntPdo1Tx, "cntPdo1Tx");
            this.cntPdo1Tx.Name = "cntPdo1Tx";
            this.cntPdo1Tx.ReadOnly = true;
            resources.ApplyResources(this.cntPdo2Tx, "cntPdo2Tx");
            this.cntPdo2Tx.Name = "cntPdo2Tx";
            this.cntPdo2Tx.ReadOnly = true;
            resources.ApplyResources(this.cntPdo3Tx, "cntPdo3Tx");
            this.cntPdo3Tx.Name = "cntPdo3Tx";
            this.cntPdo3Tx.ReadOnly = true;
            resources.ApplyResources(this.cntPdo4Tx, "cntPdo4Tx");
            this.cntPdo4Tx.Name = "cntPdo4Tx";
            this.cntPdo4Tx.ReadOnly = true;
            resources.ApplyResources(this.cntSdoTx, "cntSdoTx");
            this.cntSdoTx.Name = "cntSdoTx";
            this.cntSdoTx.ReadOnly = true;
            resources.ApplyResources(this.cntNmtTx, "cntNmtTx");
            this.cntNmtTx.Name = "cntNmtTx";
            this.cntNmtTx.ReadOnly = true;
            resources.ApplyResources(this.cntNodeGuardTx, "cntNodeGuardTx");
            this.cntNodeGuardTx.Name = "cntNodeGuardTx";
            resources.ApplyResources(this.Stato, "Stato");
            this.Stato.Name = "Stato";
            this.Stato.ReadOnly = true;

            this.gb_Rx.Controls.Add(this.dgw_RxNodeInfo);
            resources.ApplyResources(this.gb_Rx, "gb_Rx");
            this.gb_Rx.Name = "gb_Rx";
            this.gb_Rx.TabStop = false;

            this.dgw_RxNodeInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgw_RxNodeInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.TipoRx,
                this.CanaleRx,
                this.IndirizzoRx,
                this.cntPdo1Rx,
                this.cntPdo2Rx,
                this.cntPdo3Rx,
                this.cntPdo4Rx,
                this.cntSdoRx,
                this.cntEmgcyRx,
                this.cntNodeGuardRx,
                this.StatoRx});
            resources.ApplyResources(this.dgw_RxNodeInfo, "dgw_RxNodeInfo");
            this.dgw_RxNodeInfo.Name = "dgw_RxNodeInfo";

            resources.ApplyResources(this.TipoRx, "TipoRx");
            this.TipoRx.Name = "TipoRx";
            this.TipoRx.ReadOnly = true;
            resources.ApplyResources(this.CanaleRx, "CanaleRx");
            this.CanaleRx.Name = "CanaleRx";
            resources.ApplyResources(this.IndirizzoRx, "IndirizzoRx");
            this.IndirizzoRx.Name = "IndirizzoRx";
            this.IndirizzoRx.ReadOnly = true;
            resources.ApplyResources(this.cntPdo1Rx, "cntPdo1Rx");
            this.cntPdo1Rx.Name = "cntPdo1Rx";
            this.cntPdo1Rx.ReadOnly = true;
            resources.ApplyResources(this.cntPdo2Rx, "cntPdo2Rx");
            this.cntPdo2Rx.Name = "cntPdo2Rx";
            this.cntPdo2Rx.ReadOnly = true;
            resources.ApplyResources(this.cntPdo3Rx, "cntPdo3Rx");
            this.cntPdo3Rx.Name = "cntPdo3Rx";
            this.cntPdo3Rx.ReadOnly = true;
            resources.ApplyResources(this.cntPdo4Rx, "cntPdo4Rx");
            this.cntPdo4Rx.Name = "cntPdo4Rx";
            this.cntPdo4Rx.ReadOnly = true;
            resources.ApplyResources(this.cntSdoRx, "cntSdoRx");
            this.cntSdoRx.Name = "cntSdoRx";
            this.cntSdoRx.ReadOnly = true;
            resources.ApplyResources(this.cntEmgcyRx, "cntEmgcyRx");
            this.cntEmgcyRx.Name = "cntEmgcyRx";
            this.cntEmgcyRx.ReadOnly = true;
            resources.ApplyResources(this.cntNodeGuardRx, "cntNodeGuardRx");
            this.cntNodeGuardRx.Name = "cntNodeGuardRx";
            resources.ApplyResources(this.StatoRx, "StatoRx");
            this.StatoRx.Name = "StatoRx";
            this.StatoRx.ReadOnly = true;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.Controls.Add(this.gb_Rx);
            this.Controls.Add(this.gb_Tx);
            this.Controls.Add(this.btn_Close);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NodiCanOpen";
            this.Shown += new System.EventHandler(this.NodiCanOpen_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NodiCanOpen_KeyDown);
            this.gb_Tx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgw_TxNodeInfo)).EndInit();
            this.gb_Rx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgw_RxNodeInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

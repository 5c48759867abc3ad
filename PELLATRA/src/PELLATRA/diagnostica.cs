/*
 * A diagnostics menu form: a grid of panels acts as buttons, and each panel's Tag string picks
 * which modal diagnostic window btn_Click opens. The same path runs for a mouse click and for
 * Return pressed on the current panel. Most entries ask for a password once; the answer is kept in
 * PwdEsatta until the form loads again. Axis movement and axis tuning queue a diagnostic command
 * for the RTX side before their dialog and queue a reset after it closes. The arrow keys move
 * across the table layout two rows at a time, because panel rows and caption rows alternate, while
 * the enter and leave handlers keep one bordered highlight.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_DBManager;
using DLL_UTILITY;
using System.Threading;
using DLL_MessageDialog;

namespace PELLATRA
{
	/// <summary>
	/// Keeps one field per child window. Each entry closes the instance kept from its last use,
	/// builds a new one and shows it modally, so only the latest instance stays referenced.
	/// </summary>
	public class Diagnostica : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Panels used as buttons: btn_Click reads their Tag to choose the action, and the table
        /// cell they occupy drives arrow-key navigation.
        /// </summary>
        private System.Windows.Forms.Panel btn_Task;
        private System.Windows.Forms.Panel btn_FieldBus;
        private System.Windows.Forms.Panel btn_TimerError;
        private System.Windows.Forms.Panel btn_DataAxes;
        private System.Windows.Forms.Panel btn_BackUpData;
        private System.Windows.Forms.Panel btn_AxesTuning;
        private System.Windows.Forms.Panel btn_AxesMovement;
        private System.Windows.Forms.Panel btn_Encoder;
        private System.Windows.Forms.Panel btn_IODigital;
        private System.Windows.Forms.Panel btn_IOAnalog;
        /// <summary>
        /// Captions shown in the rows under the panels, with texts and layout taken from the
        /// localized resources.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_TaskFase;
        private System.Windows.Forms.Label lbl_TimerError;
        private System.Windows.Forms.Label lbl_InOutDigitali;
        private System.Windows.Forms.Label lbl_Tester;
        private System.Windows.Forms.Label lb_InOutAnalogici;
        private System.Windows.Forms.Label lbl_TaraturaAssi;
        private System.Windows.Forms.Label lbl_DatiAsse;
        private System.Windows.Forms.Label lbl_BackUpDB;
        private System.Windows.Forms.Label lbl_FieldBus;
        private System.Windows.Forms.Label lbl_ForzaTx;
        private System.Windows.Forms.Panel btn_ForzaTx;
        private System.Windows.Forms.Panel btn_TimedTest;
        private System.Windows.Forms.Label lbl_RodagTemp;
        // Form
        private AnalogInputOutput _AnalogInputOutput;
        /// <summary>
        /// Last instance of each child dialog, replaced on every use of its entry.
        /// </summary>
        private DigitalInputOutput _DigitalInputOutput;
        private FormEncoder _FormEncoder;
        private Timers _Timers;
        private TaskFase _TaskFase;
        private DatiAsse _DatiAsse;
        private MovimentoAssi _MovimentoAssi;
        private TaraturaClassic _Taratura;
        /// <summary>
        /// Used only when TipoMaccZalrevia is true; _Taratura is used otherwise.
        /// </summary>
        private TaraturaZALREVIA _TaraturaZALREVIA;
        private CanOpenBus _CanOpenBus;
        // Btn
        private System.Windows.Forms.Panel btn_Clicked;
        /// <summary>
        /// currButton is the panel that the arrow keys move from and that Return activates;
        /// btn_Clicked is the last panel whose click finished, and btn_Leave leaves its border in
        /// place.
        /// </summary>
        private System.Windows.Forms.Panel currButton;
        // IOConfiguration
        public System.Collections.Hashtable IOconfiguration ;
        // Global
		private Global _Global;
		// DBManager
		private DBManager myDBManager;
        /// <summary>
        /// Dialog that picks the configuration to back up; its idConf is read only after it returns
        /// OK.
        /// </summary>
        private CFGManager.EsportaXML _ExportXML;
        /// <summary>
        /// Reset to false on every Load. Once a password prompt succeeds, the later protected
        /// entries skip the prompt.
        /// </summary>
        private bool PwdEsatta;
        private TroncaggioAuto _TroncaggioAuto;
        /// <summary>
        /// True when the chosen configuration is not a classic machine. It picks the CANopen or
        /// Ethernet bus window and the tuning dialog.
        /// </summary>
        private bool TipoMaccZalrevia;
        private EtnBus _EtnBus;
		private RodaggioTemp _RodaggioTemp;
		/// <summary>
		/// Shown from the TimedTest entry when DebugCiclo is false; _RodaggioTemp is shown when it
		/// is true.
		/// </summary>
		private GestionePlc _ComandiPlc;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Diagnostica));
			this.btn_Close = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btn_TimedTest = new System.Windows.Forms.Panel();
			this.lbl_ForzaTx = new System.Windows.Forms.Label();
			this.btn_Task = new System.Windows.Forms.Panel();
			this.btn_FieldBus = new System.Windows.Forms.Panel();
			this.btn_TimerError = new System.Windows.Forms.Panel();
			this.btn_DataAxes = new System.Windows.Forms.Panel();
			this.btn_BackUpData = new System.Windows.Forms.Panel();
			this.btn_AxesTuning = new System.Windows.Forms.Panel();
			this.btn_AxesMovement = new System.Windows.Forms.Panel();
			this.btn_Encoder = new System.Windows.Forms.Panel();
			this.btn_IODigital = new System.Windows.Forms.Panel();
			this.btn_IOAnalog = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_TaskFase = new System.Windows.Forms.Label();
			this.lbl_TimerError = new System.Windows.Forms.Label();
			this.lbl_InOutDigitali = new System.Windows.Forms.Label();
			this.lbl_Tester = new System.Windows.Forms.Label();
			this.lb_InOutAnalogici = new System.Windows.Forms.Label();
			this.lbl_TaraturaAssi = new System.Windows.Forms.Label();
			this.lbl_DatiAsse = new System.Windows.Forms.Label();
			this.lbl_BackUpDB = new System.Windows.Forms.Label();
			this.lbl_FieldBus = new System.Windows.Forms.Label();
			this.btn_ForzaTx = new System.Windows.Forms.Panel();
			this.lbl_RodagTemp = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_Close
			// 
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_Close, "btn_Close");
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.TabStop = false;
			this.btn_Close.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.btn_TimedTest, 5, 2);
			this.tableLayoutPanel1.Controls.Add(this.lbl_ForzaTx, 5, 1);
			this.tableLayoutPanel1.Controls.Add(this.btn_Task, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.btn_FieldBus, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.btn_TimerError, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.btn_DataAxes, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.btn_BackUpData, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btn_AxesTuning, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn_AxesMovement, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn_Encoder, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn_IODigital, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btn_IOAnalog, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbl_TaskFase, 4, 3);
			this.tableLayoutPanel1.Controls.Add(this.lbl_TimerError, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.lbl_InOutDigitali, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbl_Tester, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.lb_InOutAnalogici, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbl_TaraturaAssi, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbl_DatiAsse, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lbl_BackUpDB, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lbl_FieldBus, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.btn_ForzaTx, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.lbl_RodagTemp, 5, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// btn_TimedTest
			// 
			this.btn_TimedTest.BackgroundImage = global::PELLATRA.Properties.Resources.Clock_w;
			resources.ApplyResources(this.btn_TimedTest, "btn_TimedTest");
			this.btn_TimedTest.Name = "btn_TimedTest";
			this.btn_TimedTest.Tag = "TimedTest";
			this.btn_TimedTest.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_TimedTest.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_TimedTest.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_TimedTest.Click += new System.EventHandler(this.btn_Click);
			this.btn_TimedTest.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_TimedTest.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// lbl_ForzaTx
			// 
			resources.ApplyResources(this.lbl_ForzaTx, "lbl_ForzaTx");
			this.lbl_ForzaTx.Name = "lbl_ForzaTx";
			// 
			// btn_Task
			// 
			this.btn_Task.BackgroundImage = global::PELLATRA.Properties.Resources.TaskFase_OFF;
			resources.ApplyResources(this.btn_Task, "btn_Task");
			this.btn_Task.Name = "btn_Task";
			this.btn_Task.Tag = "Task";
			this.btn_Task.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_Task.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_Task.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_Task.Click += new System.EventHandler(this.btn_Click);
			this.btn_Task.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_Task.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// btn_FieldBus
			// 
			this.btn_FieldBus.BackgroundImage = global::PELLATRA.Properties.Resources.CanOpenCards_OFF;
			resources.ApplyResources(this.btn_FieldBus, "btn_FieldBus");
			this.btn_FieldBus.Name = "btn_FieldBus";
			this.btn_FieldBus.Tag = "FieldBus";
			this.btn_FieldBus.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_FieldBus.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_FieldBus.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_FieldBus.Click += new System.EventHandler(this.btn_Click);
			this.btn_FieldBus.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_FieldBus.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// btn_TimerError
			// 
			this.btn_TimerError.BackgroundImage = global::PELLATRA.Properties.Resources.TimerError_OFF;
			resources.ApplyResources(this.btn_TimerError, "btn_TimerError");
			this.btn_TimerError.Name = "btn_TimerError";
			this.btn_TimerError.Tag = "TimerError";
			this.btn_TimerError.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_TimerError.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_TimerError.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_TimerError.Click += new System.EventHandler(this.btn_Click);
			this.btn_TimerError.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_TimerError.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// btn_DataAxes
			// 
			this.btn_DataAxes.BackgroundImage = global::PELLATRA.Properties.Resources.DatiAsse_OFF;
			resources.ApplyResources(this.btn_DataAxes, "btn_DataAxes");
			this.btn_DataAxes.Name = "btn_DataAxes";
			this.btn_DataAxes.Tag = "DataAxes";
			this.btn_DataAxes.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_DataAxes.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_DataAxes.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_DataAxes.Click += new System.EventHandler(this.btn_Click);
			this.btn_DataAxes.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_DataAxes.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// btn_BackUpData
			// 
			this.btn_BackUpData.BackgroundImage = global::PELLATRA.Properties.Resources.BackUpDB_OFF;
			resources.ApplyResources(this.btn_BackUpData, "btn_BackUpData");
			this.btn_BackUpData.Name = "btn_BackUpData";
			this.btn_BackUpData.Tag = "BackUpData";
			this.btn_BackUpData.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_BackUpData.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_BackUpData.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_BackUpData.Click += new System.EventHandler(this.btn_Click);
			this.btn_BackUpData.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_BackUpData.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// btn_AxesTuning
			// 
			this.btn_AxesTuning.BackgroundImage = global::PELLATRA.Properties.Resources.AlphaDistaIcon63;
			resources.ApplyResources(this.btn_AxesTuning, "btn_AxesTuning");
			this.btn_AxesTuning.Name = "btn_AxesTuning";
			this.btn_AxesTuning.Tag = "AxesTuning";
			this.btn_AxesTuning.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_AxesTuning.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_AxesTuning.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_AxesTuning.Click += new System.EventHandler(this.btn_Click);
			this.btn_AxesTuning.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_AxesTuning.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// btn_AxesMovement
			// 
			this.btn_AxesMovement.BackgroundImage = global::PELLATRA.Properties.Resources.Tester_OFF;
			resources.ApplyResources(this.btn_AxesMovement, "btn_AxesMovement");
			this.btn_AxesMovement.Name = "btn_AxesMovement";
			this.btn_AxesMovement.Tag = "AxesMovement";
			this.btn_AxesMovement.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_AxesMovement.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_AxesMovement.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_AxesMovement.Click += new System.EventHandler(this.btn_Click);
			this.btn_AxesMovement.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_AxesMovement.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// btn_Encoder
			// 
			this.btn_Encoder.BackgroundImage = global::PELLATRA.Properties.Resources.Encoder_OFF;
			resources.ApplyResources(this.btn_Encoder, "btn_Encoder");
			this.btn_Encoder.Name = "btn_Encoder";
			this.btn_Encoder.Tag = "Encoder";
			this.btn_Encoder.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_Encoder.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_Encoder.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_Encoder.Click += new System.EventHandler(this.btn_Click);
			this.btn_Encoder.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_Encoder.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// btn_IODigital
			// 
			this.btn_IODigital.BackgroundImage = global::PELLATRA.Properties.Resources.InOutDigitali_OFF;
			resources.ApplyResources(this.btn_IODigital, "btn_IODigital");
			this.btn_IODigital.Name = "btn_IODigital";
			this.btn_IODigital.Tag = "IODigital";
			this.btn_IODigital.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_IODigital.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_IODigital.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_IODigital.Click += new System.EventHandler(this.btn_Click);
			this.btn_IODigital.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_IODigital.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// btn_IOAnalog
			// 
			this.btn_IOAnalog.BackgroundImage = global::PELLATRA.Properties.Resources.InOutAnalogici_OFF;
			resources.ApplyResources(this.btn_IOAnalog, "btn_IOAnalog");
			this.btn_IOAnalog.Name = "btn_IOAnalog";
			this.btn_IOAnalog.Tag = "IOAnalog";
			this.btn_IOAnalog.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_IOAnalog.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_IOAnalog.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_IOAnalog.Click += new System.EventHandler(this.btn_Click);
			this.btn_IOAnalog.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_IOAnalog.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// lbl_TaskFase
			// 
			resources.ApplyResources(this.lbl_TaskFase, "lbl_TaskFase");
			this.lbl_TaskFase.Name = "lbl_TaskFase";
			// 
			// lbl_TimerError
			// 
			resources.ApplyResources(this.lbl_TimerError, "lbl_TimerError");
			this.lbl_TimerError.Name = "lbl_TimerError";
			// 
			// lbl_InOutDigitali
			// 
			resources.ApplyResources(this.lbl_InOutDigitali, "lbl_InOutDigitali");
			this.lbl_InOutDigitali.Name = "lbl_InOutDigitali";
			// 
			// lbl_Tester
			// 
			resources.ApplyResources(this.lbl_Tester, "lbl_Tester");
			this.lbl_Tester.Name = "lbl_Tester";
			// 
			// lb_InOutAnalogici
			// 
			resources.ApplyResources(this.lb_InOutAnalogici, "lb_InOutAnalogici");
			this.lb_InOutAnalogici.Name = "lb_InOutAnalogici";
			// 
			// lbl_TaraturaAssi
			// 
			resources.ApplyResources(this.lbl_TaraturaAssi, "lbl_TaraturaAssi");
			this.lbl_TaraturaAssi.Name = "lbl_TaraturaAssi";
			// 
			// lbl_DatiAsse
			// 
			resources.ApplyResources(this.lbl_DatiAsse, "lbl_DatiAsse");
			this.lbl_DatiAsse.Name = "lbl_DatiAsse";
			// 
			// lbl_BackUpDB
			// 
			resources.ApplyResources(this.lbl_BackUpDB, "lbl_BackUpDB");
			this.lbl_BackUpDB.Name = "lbl_BackUpDB";
			// 
			// lbl_FieldBus
			// 
			resources.ApplyResources(this.lbl_FieldBus, "lbl_FieldBus");
			this.lbl_FieldBus.Name = "lbl_FieldBus";
			// 
			// btn_ForzaTx
			// 
			this.btn_ForzaTx.BackgroundImage = global::PELLATRA.Properties.Resources.RemoteDebugInfo_OFF;
			resources.ApplyResources(this.btn_ForzaTx, "btn_ForzaTx");
			this.btn_ForzaTx.Name = "btn_ForzaTx";
			this.btn_ForzaTx.Tag = "ForzaTx";
			this.btn_ForzaTx.Enter += new System.EventHandler(this.btn_Enter);
			this.btn_ForzaTx.MouseLeave += new System.EventHandler(this.btn_Leave);
			this.btn_ForzaTx.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
			this.btn_ForzaTx.Click += new System.EventHandler(this.btn_Click);
			this.btn_ForzaTx.Leave += new System.EventHandler(this.btn_Leave);
			this.btn_ForzaTx.MouseEnter += new System.EventHandler(this.btn_Enter);
			// 
			// lbl_RodagTemp
			// 
			resources.ApplyResources(this.lbl_RodagTemp, "lbl_RodagTemp");
			this.lbl_RodagTemp.Name = "lbl_RodagTemp";
			// 
			// Diagnostica
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_Close;
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.tableLayoutPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Diagnostica";
			this.Shown += new System.EventHandler(this.Diagnostica_Shown);
			this.Load += new System.EventHandler(this.Diagnostica_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

        #region ** VARIABLES **
        private System.ComponentModel.IContainer components = null;
        private System.Resources.ResourceManager resManager = null;
        #endregion //  VARIABLES

        #region ** CONSTRUCTOR ** & ** DESTRUCTOR **
        /// <summary>
        /// Costruttore standard
        /// </summary>
		public Diagnostica(DBManager myDB, Global _Glob)
		{
			_Global = _Glob;
			myDBManager = myDB;
			// The UI culture must be set before InitializeComponent, because ApplyResources reads
			// the localized texts and layout for the current UI culture.
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);

            //
            // Necessario per il supporto di Progettazione Windows Form
            //
            InitializeComponent();
            btn_Clicked = null;
            // RESOURCE MANAGER
            resManager = new System.Resources.ResourceManager("PELLATRA.Properties.Resources", this.GetType().Assembly);
            // The machine type is fixed here for the life of the form; later configuration changes
            // do not affect it.
            if (_Global.IsClassicMach(_Global.ConfigurazioneScelta)) TipoMaccZalrevia = false; else TipoMaccZalrevia = true;
        }
        #endregion //  CONSTRUCTOR ** & ** DESTRUCTOR

        #region ** USER METHODS **

        /// <summary>
        /// Gestione del click sui pulsanti
        /// </summary>
		private void btn_Click(object sender, System.EventArgs e)
		{			

			// The sender is always cast to Panel. That holds both for real clicks and for the
			// Return key path, which passes currButton.
			currButton = (Panel)sender;

            // The Tag selects the case below. A tag with no case opens nothing, but the panel
            // still becomes btn_Clicked at the end.
            string tagStr = (string)currButton.Tag;

            Control cntrlPnlTable = currButton.Parent;


            // Moves the border from the previously clicked panel to this one; a repeated click on
            // the same panel leaves both unchanged.
            if (btn_Clicked != currButton)
            {
                if (btn_Clicked != null)
                {
                    btn_Clicked.BackgroundImage = null;
                    btn_Clicked.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }

                currButton.BorderStyle = BorderStyle.FixedSingle;
            }

            switch (tagStr)
            {
                case "IOAnalog":

                    // ShowDialog blocks until the child window closes, so the code after it in
                    // each case runs only once the user has left that window.
                    if (_AnalogInputOutput != null)
                        _AnalogInputOutput.Close();

                    _AnalogInputOutput = new AnalogInputOutput(_Global);

                    _AnalogInputOutput.ShowDialog();

                    break;

                case "IODigital":
                    
                    if (_DigitalInputOutput != null)
                        _DigitalInputOutput.Close();

                    _DigitalInputOutput = new DigitalInputOutput(_Global);

                    _DigitalInputOutput.ShowDialog();

                    break;

                case "Encoder":

                    // Asks for the password only when no earlier prompt has succeeded. A refused
                    // prompt leaves PwdEsatta false, so the next protected entry asks again.
                    if (!PwdEsatta)
                    {
                        PwdEsatta = _Global.RichiediPassword();                        
                    }

                    if (PwdEsatta)
                    {
                        if (_FormEncoder != null)
                            _FormEncoder.Close();

                        _FormEncoder = new FormEncoder(_Global);

                        _FormEncoder.ShowDialog();
                    }

                    break;

                case "TimerError":

                    if (!PwdEsatta)
                    {
                        PwdEsatta = _Global.RichiediPassword();
                    }

                    if (PwdEsatta)
                    {
                        if (_Timers != null)
                            _Timers.Close();

                        _Timers = new Timers(_Global);

                        _Timers.ShowDialog();
                    }

                    break;                

                case "Task":

                    if (_TaskFase != null)
                        _TaskFase.Close();

                    _TaskFase = new TaskFase(_Global);

                    _TaskFase.ShowDialog();
                    break;

                case "DataAxes":

                    if (!PwdEsatta)
                    {
                        PwdEsatta = _Global.RichiediPassword();
                    }

                    if (PwdEsatta)
                    {
                        if (_DatiAsse != null)
                            _DatiAsse.Close();

                        _DatiAsse = new DatiAsse(_Global);

                        _DatiAsse.ShowDialog();
                    }

                    break;                

                case "FieldBus":

                    // ZALREVIA machines show CANopen status and classic machines show the Ethernet bus
                    // view. The type is fixed in the constructor.
                    if (TipoMaccZalrevia)
                    {
                        if (_CanOpenBus != null)
                            _CanOpenBus.Close();

                        _CanOpenBus = new CanOpenBus(_Global);

                        _CanOpenBus.ShowDialog();
                    }
                    else
                    {
                        if (_EtnBus != null)
                            _EtnBus.Close();

                        _EtnBus = new EtnBus(_Global);

                        _EtnBus.ShowDialog();
                    }

                    break;                

                case "BackUpData":

                    if (!PwdEsatta)
                    {
                        PwdEsatta = _Global.RichiediPassword();
                    }

                    if (PwdEsatta)
                    {
                        if (_ExportXML != null)
                            _ExportXML.Close();

                        _ExportXML = new CFGManager.EsportaXML(myDBManager, _Global.ConfigurazioneScelta);

                        // Only an OK result exports. The selected configuration is written to the
                        // BACKUP_CONF folder under programPath, and then message 1006 from the
                        // database is shown with that folder appended.
                        if (_ExportXML.ShowDialog() == DialogResult.OK)
                        {
                            myDBManager.exportXML(_ExportXML.idConf, System.IO.Path.Combine(_Global.programPath, "BACKUP_CONF"));

                            int codMsg = 1006;
                            string msg = _Global.EstraiMsgDaDB(codMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + System.IO.Path.Combine(_Global.programPath, "BACKUP_CONF"); 

                            MessageBoxZALREVIA.Show(msg, MessageBoxZALREVIA.MESSAGEBOX_STATE.BUTTON_OK, _Global.CurrentLanguage);
                        }
                    }

                    break;                

                case "AxesMovement":

                    if (!PwdEsatta)
                    {
                        PwdEsatta = _Global.RichiediPassword();
                    }

                    if (PwdEsatta)
                    {
                        // The setup command is queued before the dialog opens and set back to 0
                        // after ShowDialog returns. The RTX side is therefore in setup mode only
                        // while the movement window is open.
                        _Global.WinRtxDiagnoCommand.Command = 3;       // SETUP_ON
                        _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_DIAGNO_COMMAND);
                        if (_MovimentoAssi != null)
                            _MovimentoAssi.Close();

                        _MovimentoAssi = new MovimentoAssi(_Global);

                        _MovimentoAssi.ShowDialog();

                        _Global.WinRtxDiagnoCommand.Command = 0;    // SETUP_OFF
                        _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_DIAGNO_COMMAND);
                    }

                    break;                

                case "AxesTuning":

                    if (!PwdEsatta)
                    {
                        PwdEsatta = _Global.RichiediPassword();
                    }

                    if (PwdEsatta)
                    {
                        // The serial port is read again from the configuration parameters on every
                        // use. Convert.ToInt32 below throws FormatException if the value is not
                        // numeric.
                        _Global.DriveSerialPort = UTILITY.GetValueFromHashParameter("DriveSerialPort", _Global.CFGParameters);
                        _Global.WinRtxDiagnoCommand.Command = 1;        // TEST_ON
                        _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_DIAGNO_COMMAND);
                        if (TipoMaccZalrevia)
                        {
                            if (_TaraturaZALREVIA != null)
                                _TaraturaZALREVIA.Close();

                            _TaraturaZALREVIA = new TaraturaZALREVIA(_Global, Convert.ToInt32(_Global.DriveSerialPort));
                            // The form is dimmed to 25% opacity while the tuning dialog is open
                            // and restored to full opacity after it closes.
                            this.Opacity = 0.25;
                            _TaraturaZALREVIA.ShowDialog();
                            this.Opacity = 1;
                        }
                        else
                        {
                            string ClassicWithDanaher = UTILITY.GetValueFromHashParameter("ClassicWithDanaher", _Global.CFGParameters);
                            // A value of "0" selects the NSD drive; any other returned value
                            // selects DANAHER.
                            TaraturaClassic.DRIVE_TYPE serbo = (ClassicWithDanaher == "0") ? TaraturaClassic.DRIVE_TYPE.NSD : TaraturaClassic.DRIVE_TYPE.DANAHER;
                            if (_Taratura != null)
                                _Taratura.Close();

                            _Taratura = new TaraturaClassic(_Global, serbo, Convert.ToInt32(_Global.DriveSerialPort));
                            this.Opacity = 0.25;
                            _Taratura.ShowDialog();
                            this.Opacity = 1;

                        }
                        // Queued after either tuning dialog closes, ending the test mode that was
                        // started before the machine-type branch.
                        _Global.WinRtxDiagnoCommand.Command = 0;        // TEST_OFF
                        _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_DIAGNO_COMMAND);
                    }
                    break;

                case "ForzaTx":

                    if (!PwdEsatta)
                    {
                        PwdEsatta = _Global.RichiediPassword();
                    }

                    if (PwdEsatta)
                    {
                        if (_TroncaggioAuto != null)
                            _TroncaggioAuto.Close();

                        // The TroncAutomPLC flag is passed through to the window.
                        _TroncaggioAuto = new TroncaggioAuto(_Global, _Global.TroncAutomPLC);

                        _TroncaggioAuto.ShowDialog();
                    }
                    break;

                case "TimedTest":

                    if (!PwdEsatta)
                    {
                        PwdEsatta = _Global.RichiediPassword();
                    }

                    if (PwdEsatta)
                    {
                        // DebugCiclo decides which of the two windows this entry opens.
                        if (_Global.DebugCiclo)
                        {
                            if (_RodaggioTemp != null)
                                _RodaggioTemp.Close();

                            _RodaggioTemp = new RodaggioTemp(_Global);

                            _RodaggioTemp.ShowDialog();
                        }
                        else
                        {
                            if (_ComandiPlc != null)
                                _ComandiPlc.Close();

                            _ComandiPlc = new GestionePlc(_Global);

                            _ComandiPlc.ShowDialog();
                        }
                    }

                    break;
            }

            // Recorded only after any dialog has closed, so btn_Leave keeps this panel bordered
            // while the pointer or focus is elsewhere.
            btn_Clicked = currButton;
			return;
		}


        /// <summary>
        /// Gestione dell'evento Enter associato ai pulsanti
        /// </summary>
        private void btn_Enter(object sender, System.EventArgs e)
        {
            // Entering a panel clears the clicked highlight and sets btn_Clicked to null, so only
            // the entered panel keeps a border. The next btn_Leave on the old panel can then
            // remove its border.
            currButton = (Panel)sender;

            if (btn_Clicked != null)
            {
                btn_Clicked.BorderStyle = System.Windows.Forms.BorderStyle.None;
                btn_Clicked = null;
            }

            currButton.BorderStyle = BorderStyle.FixedSingle;            
            currButton.Select();

            return;
        }

        /// <summary>
        /// Gestione dell'evento Leave associato ai pulsanti
        /// </summary>
        private void btn_Leave(object sender, System.EventArgs e)
        {
            Panel btn = (Panel)sender;

            // A panel that was the last clicked one keeps its border when the mouse or focus
            // leaves it. Under Mono a border change recreates the panel's window, which raises
            // MouseLeave with the pointer still on the panel: that one keeps its border too,
            // or Enter and Leave would recreate it without end.
            if (btn != btn_Clicked && !btn.ClientRectangle.Contains(btn.PointToClient(MousePosition)))
            {
                btn.BorderStyle = BorderStyle.None;
            }

            return;

        }
        
        /// <summary>
        /// Init meters
        /// </summary>
        public void InitMeters()
        {
        }

        /// <summary>
        /// Init encoders
        /// </summary>
        public void InitEncoders()
        {

        }

        #endregion // USER METHODS

        #region ** EVENTS HANDLERS **

        /// <summary>
        ///  Gestione degli eventi delle freccette
        /// </summary>
        private void btn_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            // password
            if (e.KeyCode == Keys.F9)
            {   
                // F9 asks for the password only when no password is in use yet; the early return
                // skips arrow handling.
                if ( string.IsNullOrEmpty(_Global.UsedPassword)) _Global.RichiediPassword();
                return;
            }

            if ((e.Alt) && (e.KeyCode == Keys.D9))
            {
                // Alt+9 queues a hard reboot request for the machine and skips navigation.
                _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MSG_REBOOT_HARD_MACH);
                return;
            }           


            // Navigation starts from currButton's cell, not from the sender, so it follows the
            // last panel entered, clicked or moved to.
            TableLayoutPanelCellPosition cellPosition = tableLayoutPanel1.GetCellPosition(currButton);

            switch (e.KeyCode)
            {
                case Keys.Left:

                    // Left stops at column 0.
                    if ( cellPosition.Column > 0)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(cellPosition.Column - 1, cellPosition.Row);

                    break;

                case Keys.Right:

                    // Right moves only while the column is below ColumnCount − 2, so the last
                    // layout column is never reached. For example, with ColumnCount 7 the move
                    // stops at column 5.
                    if (cellPosition.Column < tableLayoutPanel1.ColumnCount - 2)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(cellPosition.Column + 1, cellPosition.Row);

                    break;

                case Keys.Up:

                    // Rows 1 and 3 hold captions, so Up jumps two rows, from panel row 2 to panel
                    // row 0.
                    if (cellPosition.Row > 0)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(cellPosition.Column, cellPosition.Row - 2);

                    break;

                case Keys.Down:

                    // Down moves two rows unless the current row equals RowCount − 3. For example,
                    // with RowCount 5, row 0 moves to row 2 and row 2 stays put.
                    if (cellPosition.Row != tableLayoutPanel1.RowCount - 3)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(cellPosition.Column, cellPosition.Row + 2);

                    break;

                case Keys.Return:

                    // Return runs the same handler as a mouse click, with the current panel as the
                    // sender.
                    btn_Click(currButton, new EventArgs());

                    break;
            }

            // Selects the panel that is current after the move, or the same panel if no move
            // happened.
            currButton.Select();
        }

        /// <summary>
        /// Gestione del load della form
        /// </summary>		
		private void Diagnostica_Load(object sender, System.EventArgs e)
		{
            // IODigital button al caricamento
			currButton = btn_IODigital;
            // Navigation starts from the digital I/O panel each time the form loads.
            currButton.Select();
            // A new load always asks for the password again on the first protected entry.
            PwdEsatta = false;
            // The ForzaTx entry stays enabled when TroncAutomPLC is set or bit 0 of CutViewerMode
            // is clear. For example, CutViewerMode 3 with TroncAutomPLC false disables it and
            // greys it out.
            if ( _Global.TroncAutomPLC || (_Global.CutViewerMode & 1)==0 )
                btn_ForzaTx.Enabled = true;
            else
            {
                btn_ForzaTx.Enabled = false;
                btn_ForzaTx.BackColor = Color.LightGray;
            }
            // The bus type drives two entries. Axis movement is enabled only for "150" and
            // disabled for any other value.
            string rtssBusSrt = UTILITY.GetValueFromHashParameter("RtssBusType", _Global.CFGParameters);
            if (rtssBusSrt == "150")
                btn_AxesMovement.Enabled = true;
            else
            {
                btn_AxesMovement.Enabled = false;
                btn_AxesMovement.BackColor = Color.LightGray;

            }
            // "ECAT" disables axis tuning; for other bus types the panel keeps its designer state.
            if (rtssBusSrt == "ECAT")
            {
                btn_AxesTuning.Enabled = false;
                btn_AxesTuning.BackColor = Color.LightGray;
                
            }

        }

		private void Diagnostica_Shown(object sender, System.EventArgs e)
		{
            // Focus goes to the digital I/O panel once the form is visible, and the mouse pointer
            // is moved to the form's screen location.
            btn_IODigital.Select();
            btn_IODigital.Focus();         
            Cursor.Position = Location;

		}
        
        /// <summary>
        /// Refreshes the grid of the bus window chosen by the flag. That window must have been
        /// opened from the FieldBus entry at least once, because its field is assigned only there.
        /// </summary>
        public void AggiornaDatiBus(bool EtnBus)
        {
            if (EtnBus)
            {
                _EtnBus.AggiornaDatiGriglia();
            }
            else
            {
                _CanOpenBus.AggiornaDatiGriglia();
            }

        }
        #endregion //  EVENTS HANDLERS
    }
}

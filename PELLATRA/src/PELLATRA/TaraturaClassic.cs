/*
 * A menu form that opens drive and axis tuning dialogs modally and dims itself while each one is
 * open. The constructor stores the global context, drive type and port, and sets the UI culture
 * before building the controls so that the localized resources load in the current language. When
 * the form is shown, a Danaher drive gets the drive-tuning and auto-tuning buttons and their
 * labels disabled, while axes tuning is made visible for every drive type. Each button handler
 * creates a fresh dialog and shows it. The stored port number goes to the drive-selection and
 * auto-tuning dialogs only.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using parametri_azionamento;
using DLL_GLOBAL;

#endregion


namespace PELLATRA
{
    /// <summary>
    /// Tuning menu for drives and axes. Tools that the chosen drive type does not support are
    /// disabled.
    /// </summary>
    public class TaraturaClassic : Form
    {
        public enum DRIVE_TYPE
        {
            DRIVE_PANASONIC,
            DRIVE_DANAHER,
            /// <summary>
            /// These are aliases with the same underlying values as DRIVE_PANASONIC (0) and
            /// DRIVE_DANAHER (1), so a test against either name matches both.
            /// </summary>
            NSD = DRIVE_PANASONIC,
            DANAHER = DRIVE_DANAHER
        }

        /// <summary>
        /// This is read only in Taratura_Shown and compared there with DRIVE_DANAHER; any other
        /// value leaves every tool enabled.
        /// </summary>
        private DRIVE_TYPE TipoAz;

        private TaraturaAssi _TaraturaAssi;
        private parametri_azionamento.AutoTaraturaClassic _AutoTaraturaAssi;
        private Button btn_Drivertuning;
        private DLL_GLOBAL.Global _Global;
        private Button btn_Axestuning;

        //---------------------------------------------------------------------------
        private Button btn_Close;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private Container components = null;

        private parametri_azionamento.SceltaDriveClassic _SceltaDriveClassic = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btn_AutoTarat;

        /// <summary>
        /// Port passed on to the drive dialogs; -1 until the constructor sets it.
        /// </summary>
        private int numPort = -1;

        //----------------------------------------------------------------------
        public TaraturaClassic(DLL_GLOBAL.Global _Glob, DRIVE_TYPE type, int portNumber)
        {
            numPort = portNumber;
            TipoAz = type;
            _Global = _Glob;
            // This runs before InitializeComponent so that ApplyResources picks the localized
            // texts and layout for this culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo(_Global.CurrentLanguage);

            InitializeComponent();
        }

        //---------------------------------------------------------------------------
        private void Taratura_Shown(object sender, EventArgs e)
        {
            btn_Drivertuning.Focus();
            // Disabling happens after the form is shown, so the designer state of these controls
            // is overridden here, not in InitializeComponent.
            if (TipoAz == DRIVE_TYPE.DRIVE_DANAHER)
            {
                btn_AutoTarat.Enabled = false;
                btn_Drivertuning.Enabled = false;
                label1.Enabled = false;
                label3.Enabled = false;
            }
            btn_Axestuning.Visible = true;
            label2.Visible = true;
        }

        /// <summary>
        /// The form dims to 25% while a modal child is open and comes back to full opacity when it
        /// closes.
        /// </summary>
        private void btn_Axestuning_Click(object sender, EventArgs e)
        {
            if (_TaraturaAssi != null) _TaraturaAssi.Close();
            _TaraturaAssi = new TaraturaAssi(_Global);
            // ShowDialog blocks until the child closes, so the next line restores full opacity
            // only after the operator leaves axes tuning.
            Opacity = 0.25;
            _TaraturaAssi.ShowDialog();
            Opacity = 1;
        }

        //---------------------------------------------------------------------------
        private void btn_Drivertuning_Click(object sender, EventArgs e)
        {
            // A failure while showing the drive selection is reported with localized message 1123
            // plus the exception text. In that case opacity stays at 0.25.
            _SceltaDriveClassic = new SceltaDriveClassic(_Global, numPort);
            try
            {
                Opacity = 0.25;
                _SceltaDriveClassic.ShowDialog();
                Opacity = 1;
            }
            catch (Exception ex)
            {
                int rd = 1123;
                DLL_MessageDialog.MessageBoxZALREVIA.Show(
                    _Global.EstraiMsgDaDB(rd.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " : " + ex.Message,
                    DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BASIC_MESSAGE, _Global.CurrentLanguage);
            }
        }

        private void btn_AutoTarat_Click(object sender, EventArgs e)
        {
            // Unlike drive tuning, this handler has no try/catch, so an exception from the dialog
            // propagates to the caller with the opacity still at 0.25.
            if (_AutoTaraturaAssi != null) _AutoTaraturaAssi.Close();
            _AutoTaraturaAssi = new parametri_azionamento.AutoTaraturaClassic(_Global, numPort);
            Opacity = 0.25;
            _AutoTaraturaAssi.ShowDialog();
            Opacity = 1;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // releases the controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (TaraturaClassic));
            this.btn_Close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_AutoTarat = new System.Windows.Forms.Button();
            this.btn_Axestuning = new System.Windows.Forms.Button();
            this.btn_Drivertuning = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btn_AutoTarat
            // 
            this.btn_AutoTarat.BackgroundImage = global::PELLATRA.Properties.Resources.AxisMove_OFF;
            resources.ApplyResources(this.btn_AutoTarat, "btn_AutoTarat");
            this.btn_AutoTarat.Name = "btn_AutoTarat";
            this.btn_AutoTarat.UseVisualStyleBackColor = true;
            this.btn_AutoTarat.Click += new System.EventHandler(this.btn_AutoTarat_Click);
            // 
            // btn_Axestuning
            // 
            this.btn_Axestuning.BackgroundImage = global::PELLATRA.Properties.Resources.config;
            resources.ApplyResources(this.btn_Axestuning, "btn_Axestuning");
            this.btn_Axestuning.Name = "btn_Axestuning";
            this.btn_Axestuning.UseVisualStyleBackColor = true;
            this.btn_Axestuning.Click += new System.EventHandler(this.btn_Axestuning_Click);
            // 
            // btn_Drivertuning
            // 
            this.btn_Drivertuning.BackgroundImage = global::PELLATRA.Properties.Resources.TaraturaAssi_OFF;
            resources.ApplyResources(this.btn_Drivertuning, "btn_Drivertuning");
            this.btn_Drivertuning.Name = "btn_Drivertuning";
            this.btn_Drivertuning.UseVisualStyleBackColor = true;
            this.btn_Drivertuning.Click += new System.EventHandler(this.btn_Drivertuning_Click);
            // 
            // TaraturaClassic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_AutoTarat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Axestuning);
            this.Controls.Add(this.btn_Drivertuning);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaraturaClassic";
            this.Shown += new System.EventHandler(this.Taratura_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Opens the drive-tuning chooser for one port from a small localized window. The port number given
 * to the constructor is stored and passed unchanged to each SceltaDriveZalrevia created on click.
 * btn_Close closes the form through DialogResult Cancel and CancelButton.
 */
using System;
using System.ComponentModel;
using DLL_GLOBAL;
using DLL_MessageDialog;
using System.Windows.Forms;
using System.Drawing;
using DLL_DBManager;
using System.Globalization;
using System.Threading;
namespace PELLATRA
{
    public class TaraturaZALREVIA : Form
    {
        private Global _Global;
        private Button btn_Close;
        private Button btn_Drivertuning;
        private Label label1;
        private parametri_azionamento.SceltaDriveZalrevia _SceltaDriveZalrevia=null;
        /// <summary>
        /// Stays -1 until the constructor stores portNumber, and is forwarded without any check.
        /// </summary>
        int numPort = -1;
        private IContainer components = null;

       public TaraturaZALREVIA(Global _Glob,int portNumber)
        {
            numPort = portNumber;
            _Global = _Glob;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();


        }
       /// <summary>
       /// Creates a new chooser on every click. The form is dimmed to 25% opacity while ShowDialog
       /// blocks, then restored.
       /// </summary>
       private void btn_Drivertuning_Click(object sender, EventArgs e)
       {
           _SceltaDriveZalrevia = new parametri_azionamento.SceltaDriveZalrevia(_Global,numPort);
           //Sfumo il form in attesa
           this.Opacity = 0.25;
           _SceltaDriveZalrevia.ShowDialog();
           //Ripristino l'opacità del form
           this.Opacity = 1;
       }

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
           ComponentResourceManager resources = new ComponentResourceManager(typeof(TaraturaZALREVIA));
           this.btn_Close = new Button();
           this.label1 = new Label();
           this.btn_Drivertuning = new Button();
           this.SuspendLayout();
           // 
           // btn_Close
           // 
           this.btn_Close.DialogResult = DialogResult.Cancel;
           resources.ApplyResources(this.btn_Close, "btn_Close");
           this.btn_Close.Name = "btn_Close";
           this.btn_Close.UseVisualStyleBackColor = true;
           // 
           // label1
           // 
           resources.ApplyResources(this.label1, "label1");
           this.label1.Name = "label1";
           // 
           // btn_Drivertuning
           // 
           this.btn_Drivertuning.BackgroundImage = global::PELLATRA.Properties.Resources.TaraturaAssi_OFF;
           resources.ApplyResources(this.btn_Drivertuning, "btn_Drivertuning");
           this.btn_Drivertuning.Name = "btn_Drivertuning";
           this.btn_Drivertuning.UseVisualStyleBackColor = true;
           this.btn_Drivertuning.Click += new EventHandler(this.btn_Drivertuning_Click);
           // 
           // TaraturaZALREVIA
           // 
           resources.ApplyResources(this, "$this");
           this.AutoScaleMode = AutoScaleMode.Font;
           this.CancelButton = this.btn_Close;
           this.Controls.Add(this.label1);
           this.Controls.Add(this.btn_Close);
           this.Controls.Add(this.btn_Drivertuning);
           this.MaximizeBox = false;
           this.MinimizeBox = false;
           this.Name = "TaraturaZALREVIA";
           this.ResumeLayout(false);
       }

    }
}

/*
 * Shows a small menu with two image buttons, each opening a CANopen diagnostic dialog modally: the
 * master view or the node status view. The form sends an axis-tuning init message to the RTX queue
 * when it is shown and an end message when it closes. Mouse and focus events on both buttons share
 * one pair of handlers. Those handlers keep a blue border on the button last entered, which is
 * tracked in btn_Clicked. Grid refresh requests from outside are passed to whichever child dialog
 * has been created.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DLL_GLOBAL;

#endregion

namespace PELLATRA
{
    public class CanOpenBus : Form
    {
        private DLL_GLOBAL.Global _Global;

        private System.Resources.ResourceManager myResManager;
        private Button btn_Clicked;

        /// <summary>
        /// Last created instance of each child dialog. It is kept after the dialog closes so
        /// AggiornaDatiGriglia can still reach it, and it is closed before a new one replaces it.
        /// </summary>
        private MasterCanOpen _MasterCanOpen;
        private NodiCanOpen _NodiCanOpen;
        private Panel btn_ll;
        private Button btn_MasterCanOpen;
        private Label lb_MasterCanOpen;
        private Button btn_NodeStatus;
        private Label lbl_NodeStatus;
        private Button btn_Close;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private Container components = null;

        public CanOpenBus(DLL_GLOBAL.Global _glob)
        {
            _Global = _glob;
            // The UI culture is set before InitializeComponent so ApplyResources picks the texts
            // and layouts for the configured language.
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
            btn_Clicked = null;
            myResManager = new System.Resources.ResourceManager("PELLATRA.Forms.MenuDIAGNOSTICA.Immagini",
                                                                GetType().Assembly);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            var tempBtn = (Button) sender;
            // Drops the four-character prefix, so the name btn_MasterCanOpen gives the key
            // "MasterCanOpen" used by the switch.
            var key = tempBtn.Name.Substring(4);
            var _parent = tempBtn.Parent;
            var lbl = (Label) _parent.Controls["lbl_" + key];
            switch (key)
            {
                case "MasterCanOpen":
                    if (_MasterCanOpen != null) _MasterCanOpen.Close();
                    _MasterCanOpen = new MasterCanOpen(_Global);
                    // ShowDialog blocks until the dialog closes, so btn_Clicked is assigned only
                    // afterwards.
                    _MasterCanOpen.ShowDialog();
                    break;
                case "NodeStatus":
                    if (_NodiCanOpen != null) _NodiCanOpen.Close();
                    _NodiCanOpen = new NodiCanOpen(_Global);
                    _NodiCanOpen.ShowDialog();
                    break;
            }
            btn_Clicked = tempBtn;
        }

        private void btn_Enter(object sender, EventArgs e)
        {
            var tempBtn = (Button) sender;
            // Entering a button resets the border of any remembered button. The entered one is
            // remembered only when none was, so on alternate entries the field toggles between a
            // button and null.
            if (btn_Clicked != null)
            {
                btn_Clicked.FlatAppearance.BorderSize = 1;
                btn_Clicked.FlatAppearance.BorderColor = Color.White;
                btn_Clicked = null;
            }
            else btn_Clicked = tempBtn;
            tempBtn.FlatAppearance.BorderColor = Color.Blue;
            tempBtn.FlatAppearance.BorderSize = 2;
        }

        private void btn_Leave(object sender, EventArgs e)
        {
            var tempBtn = (Button) sender;
            // A button loses its highlight on mouse leave or focus loss only if it is not the
            // remembered one.
            if (tempBtn != btn_Clicked)
            {
                var key = tempBtn.Name.Substring(4);
                tempBtn.FlatAppearance.BorderSize = 1;
                tempBtn.FlatAppearance.BorderColor = Color.White;
            }
            else btn_Clicked = tempBtn;
        }

        private void CanOpenBus_Shown(object sender, EventArgs e)
        {
            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.INIT_AXIS_TUNING);
        }

        private void CanOpenBus_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.END_AXIS_TUNING);
        }

        public void AggiornaDatiGriglia()
        {
            // Each child is refreshed only if it has been created at least once.
            if (_MasterCanOpen != null) _MasterCanOpen.AggiornaDatiGriglia();
            if (_NodiCanOpen != null) _NodiCanOpen.AggiornaDatiGriglia();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (CanOpenBus));
            this.btn_ll = new System.Windows.Forms.Panel();
            this.btn_NodeStatus = new System.Windows.Forms.Button();
            this.lbl_NodeStatus = new System.Windows.Forms.Label();
            this.btn_MasterCanOpen = new System.Windows.Forms.Button();
            this.lb_MasterCanOpen = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_ll.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ll
            // 
            this.btn_ll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_ll.Controls.Add(this.btn_NodeStatus);
            this.btn_ll.Controls.Add(this.lbl_NodeStatus);
            this.btn_ll.Controls.Add(this.btn_MasterCanOpen);
            this.btn_ll.Controls.Add(this.lb_MasterCanOpen);
            resources.ApplyResources(this.btn_ll, "btn_ll");
            this.btn_ll.Name = "btn_ll";
            // 
            // btn_NodeStatus
            // 
            this.btn_NodeStatus.BackgroundImage = global::PELLATRA.Properties.Resources.NodeStatus_OFF;
            resources.ApplyResources(this.btn_NodeStatus, "btn_NodeStatus");
            this.btn_NodeStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_NodeStatus.ForeColor = System.Drawing.Color.White;
            this.btn_NodeStatus.Name = "btn_NodeStatus";
            this.btn_NodeStatus.UseVisualStyleBackColor = true;
            this.btn_NodeStatus.Enter += new System.EventHandler(this.btn_Enter);
            this.btn_NodeStatus.MouseLeave += new System.EventHandler(this.btn_Leave);
            this.btn_NodeStatus.Click += new System.EventHandler(this.btn_Click);
            this.btn_NodeStatus.Leave += new System.EventHandler(this.btn_Leave);
            this.btn_NodeStatus.MouseEnter += new System.EventHandler(this.btn_Enter);
            // 
            // lbl_NodeStatus
            // 
            resources.ApplyResources(this.lbl_NodeStatus, "lbl_NodeStatus");
            this.lbl_NodeStatus.Name = "lbl_NodeStatus";
            // 
            // btn_MasterCanOpen
            // 
            this.btn_MasterCanOpen.BackgroundImage = global::PELLATRA.Properties.Resources.MasterCanOpen_OFF;
            resources.ApplyResources(this.btn_MasterCanOpen, "btn_MasterCanOpen");
            this.btn_MasterCanOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_MasterCanOpen.ForeColor = System.Drawing.Color.White;
            this.btn_MasterCanOpen.Name = "btn_MasterCanOpen";
            this.btn_MasterCanOpen.UseVisualStyleBackColor = true;
            this.btn_MasterCanOpen.Enter += new System.EventHandler(this.btn_Enter);
            this.btn_MasterCanOpen.MouseLeave += new System.EventHandler(this.btn_Leave);
            this.btn_MasterCanOpen.Click += new System.EventHandler(this.btn_Click);
            this.btn_MasterCanOpen.Leave += new System.EventHandler(this.btn_Leave);
            this.btn_MasterCanOpen.MouseEnter += new System.EventHandler(this.btn_Enter);
            // 
            // lb_MasterCanOpen
            // 
            resources.ApplyResources(this.lb_MasterCanOpen, "lb_MasterCanOpen");
            this.lb_MasterCanOpen.Name = "lb_MasterCanOpen";
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            // 
            // CanOpenBus
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_ll);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CanOpenBus";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.CanOpenBus_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CanOpenBus_FormClosing);
            this.btn_ll.ResumeLayout(false);
            this.btn_ll.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

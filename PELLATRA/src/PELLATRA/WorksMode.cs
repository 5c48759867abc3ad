/*
 * Edits the machine work mode and the dual-line options held in the global configuration. On Load
 * the checkboxes are filled from CFGParameters, reading WorkModeMachine as a bit mask (0x1 cut,
 * 0x2 grind), and Apply is disabled. Any checkbox click, or opening the grind parameter dialog,
 * enables Apply again. Apply, OK and Ctrl+Enter all go through btn_OkApp_Click, which writes the
 * values back with SalvaSuDB and asks the RTX side to refresh the recipe grid. The two dual-line
 * checkboxes are shown and saved only when _Global.DualLine is true.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DLL_GLOBAL;
using GrindParameters = ConfigurazioneMACCHINA.ParametriMola;
using DLL_MessageDialog;


#endregion

namespace PELLATRA
{
    public class WorksMode : Form
    {
        /// <summary>
        /// Last grind parameter dialog opened; it is closed before a new one is created.
        /// </summary>
        private GrindParameters _GrindParameters;

        private DLL_GLOBAL.Global _Global;
        private Panel panel1;
        private Button btn_apply;
        private Button btn_cancel;
        private Button btn_ok;
        private CheckBox ck_Grind;
        private CheckBox ck_Cut;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private Container components = null;

        private Button btn_ParametriMola;
        private CheckBox cb_VsxOnLine;
        private CheckBox cb_DLModLinea;

        public WorksMode(DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;
            // Set before InitializeComponent so the resource texts follow the configured language.
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (WorksMode));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.ck_Grind = new System.Windows.Forms.CheckBox();
            this.ck_Cut = new System.Windows.Forms.CheckBox();
            this.btn_ParametriMola = new System.Windows.Forms.Button();
            this.cb_VsxOnLine = new System.Windows.Forms.CheckBox();
            this.cb_DLModLinea = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // btn_apply
            // 
            this.btn_apply.AccessibleDescription = null;
            this.btn_apply.AccessibleName = null;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_apply.ForeColor = System.Drawing.Color.White;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_OkApp_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleDescription = null;
            this.btn_cancel.AccessibleName = null;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.AccessibleDescription = null;
            this.btn_ok.AccessibleName = null;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_OkApp_Click);
            // 
            // ck_Grind
            // 
            this.ck_Grind.AccessibleDescription = null;
            this.ck_Grind.AccessibleName = null;
            resources.ApplyResources(this.ck_Grind, "ck_Grind");
            this.ck_Grind.BackColor = System.Drawing.Color.Transparent;
            this.ck_Grind.BackgroundImage = null;
            this.ck_Grind.ForeColor = System.Drawing.Color.Black;
            this.ck_Grind.Name = "ck_Grind";
            this.ck_Grind.UseVisualStyleBackColor = false;
            this.ck_Grind.Click += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // ck_Cut
            // 
            this.ck_Cut.AccessibleDescription = null;
            this.ck_Cut.AccessibleName = null;
            resources.ApplyResources(this.ck_Cut, "ck_Cut");
            this.ck_Cut.BackColor = System.Drawing.Color.Transparent;
            this.ck_Cut.BackgroundImage = null;
            this.ck_Cut.ForeColor = System.Drawing.Color.Black;
            this.ck_Cut.Name = "ck_Cut";
            this.ck_Cut.UseVisualStyleBackColor = false;
            this.ck_Cut.Click += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // btn_ParametriMola
            // 
            this.btn_ParametriMola.AccessibleDescription = null;
            this.btn_ParametriMola.AccessibleName = null;
            resources.ApplyResources(this.btn_ParametriMola, "btn_ParametriMola");
            this.btn_ParametriMola.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_ParametriMola.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ParametriMola.ForeColor = System.Drawing.Color.White;
            this.btn_ParametriMola.Name = "btn_ParametriMola";
            this.btn_ParametriMola.UseVisualStyleBackColor = false;
            this.btn_ParametriMola.Click += new System.EventHandler(this.button1_Click);
            // 
            // cb_VsxOnLine
            // 
            this.cb_VsxOnLine.AccessibleDescription = null;
            this.cb_VsxOnLine.AccessibleName = null;
            resources.ApplyResources(this.cb_VsxOnLine, "cb_VsxOnLine");
            this.cb_VsxOnLine.BackColor = System.Drawing.Color.Transparent;
            this.cb_VsxOnLine.BackgroundImage = null;
            this.cb_VsxOnLine.ForeColor = System.Drawing.Color.Black;
            this.cb_VsxOnLine.Name = "cb_VsxOnLine";
            this.cb_VsxOnLine.UseVisualStyleBackColor = false;
            this.cb_VsxOnLine.Click += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // cb_DLModLinea
            // 
            this.cb_DLModLinea.AccessibleDescription = null;
            this.cb_DLModLinea.AccessibleName = null;
            resources.ApplyResources(this.cb_DLModLinea, "cb_DLModLinea");
            this.cb_DLModLinea.BackColor = System.Drawing.Color.Transparent;
            this.cb_DLModLinea.BackgroundImage = null;
            this.cb_DLModLinea.ForeColor = System.Drawing.Color.Black;
            this.cb_DLModLinea.Name = "cb_DLModLinea";
            this.cb_DLModLinea.UseVisualStyleBackColor = false;
            this.cb_DLModLinea.Click += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // WorksMode
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.cb_DLModLinea);
            this.Controls.Add(this.cb_VsxOnLine);
            this.Controls.Add(this.ck_Grind);
            this.Controls.Add(this.ck_Cut);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ParametriMola);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Font = null;
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorksMode";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WorksMode_KeyDown);
            this.Load += new System.EventHandler(this.WorksMode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Apply becomes enabled as soon as the dialog is opened, even if nothing is changed in
            // it. ShowDialog then blocks until the dialog closes.
            btn_apply.Enabled = true;
            if (_GrindParameters != null) _GrindParameters.Close();
            _GrindParameters = new GrindParameters(_Global.CFGParameters, _Global.CurrentLanguage, _Global);
            _GrindParameters.ShowDialog();
        }

        private void WorksMode_Load(object sender, EventArgs e)
        {
            // int.Parse throws if the stored value is not a number.
            int read_workModeInLongVal =
                int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));

            // Each bit is tested separately: a stored 3 checks both boxes, 2 checks only Grind, 0
            // checks neither.
            if ((read_workModeInLongVal & 0x1) > 0)
                ck_Cut.Checked = true;
            if ((read_workModeInLongVal & 0x2) > 0)
                ck_Grind.Checked = true;

            // Disabled after the controls are filled, so the form opens with nothing pending.
            btn_apply.Enabled = false;
            if (_Global.DualLine)
            {
                if (_Global.DualLineSpecialCycle == "1")
                    cb_VsxOnLine.Checked = true;
                else
                    cb_VsxOnLine.Checked = false;
                cb_VsxOnLine.Visible = true;


                // Only the exact text "1" checks the box; any other value leaves it unchecked.
                if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1")
                    cb_DLModLinea.Checked = true;
                else
                    cb_DLModLinea.Checked = false;
                cb_DLModLinea.Visible = true;
            }
            else
            {
                cb_VsxOnLine.Visible = false;
                cb_DLModLinea.Visible = false;
            }
        }

        /// <summary>
        /// Shared by Apply and OK. OK also carries DialogResult.OK, so a form shown with ShowDialog
        /// closes after saving.
        /// </summary>
        private void btn_OkApp_Click(object sender, EventArgs e)
        {
            SalvaSuDB();
            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.REFRESH_GRIGLIA_RICETTE);
            btn_apply.Enabled = false;
        }

        private void SalvaSuDB()
        {
            int read_workModeInLongVal =
                int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("WorkModeMachine", _Global.CFGParameters));

            // The mask is rebuilt from zero, so only the two checkbox bits are stored: Cut alone
            // gives 1, Grind alone 2, both 3, neither 0.
            read_workModeInLongVal = 0;

            if (ck_Cut.Checked)
                read_workModeInLongVal = read_workModeInLongVal | 0x1;
            if (ck_Grind.Checked)
                read_workModeInLongVal = read_workModeInLongVal | 0x2;

            _Global.refreshHTandDBValue("TheBigOneCfg", "WorkModeMachine", read_workModeInLongVal.ToString());

            #region DualLine
            if (_Global.DualLine)
            {
                if (cb_VsxOnLine.Checked){
                    _Global.refreshHTandDBValue("Interfaccia", "TroncEveSpecCycle", "1");
                    // The global copy is kept equal to the stored value so a later Load shows the
                    // same state.
                    _Global.DualLineSpecialCycle = "1";
                }
                else{
                    _Global.refreshHTandDBValue("Interfaccia", "TroncEveSpecCycle", "0");
                    _Global.DualLineSpecialCycle = "0";
                }
                // Posted in both branches so the GUI redraws its cycle buttons after the save.
                _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.REFRESH_BUTTONCYCLE);
                
                if (cb_DLModLinea.Checked)
                    _Global.refreshHTandDBValue("TheBigOneCfg", "OutModoLinea", "1");
                else
                    _Global.refreshHTandDBValue("TheBigOneCfg", "OutModoLinea", "0");
            }
            #endregion

        }

        private void Abilita_btn_apply_Click(object sender, EventArgs e)
        {
            this.btn_apply.Enabled = true;

            // Checking VsxOnLine forces DLModLinea on and locks it. Unchecking it only unlocks
            // DLModLinea and leaves its value as it was.
            if (cb_VsxOnLine.Checked){
                this.cb_DLModLinea.Checked = true;
                this.cb_DLModLinea.Enabled = false;
            }
            else if (!cb_VsxOnLine.Checked){
                cb_DLModLinea.Enabled = true;
            }
        }

        private void WorksMode_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter saves as OK does and then closes the form; other key combinations are
            // ignored.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                        btn_OkApp_Click(sender, e);
                        this.Close();
                        break;
                }
            }
        }
    }
}

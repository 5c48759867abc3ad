/*
 * A settings dialog for display options, measure unit, display quadrant and extra-info number
 * format. Vista_Load reads the stored values from _Global.CFGParameters into the controls.
 * Vista_Shown then clears the change state that loading triggered. Each change handler re-enables
 * Apply, and the unit radios also mark the unit as changed. saveData writes every value back
 * through _Global.refreshHTandDBValue, saves the schema when the unit changed, and queues update
 * messages; it runs from OK, Apply and Ctrl+Enter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Diagnostics;
using System.Threading;
using DLL_GLOBAL;
using MESSAGGI = DLL_GLOBAL.MESSAGGI;
using DLL_DBManager;
using DLL_MessageDialog;
using DLL_UTILITY;

using Elrevia.Vcl;
using System.Globalization;

using System.Runtime.Serialization.Formatters.Binary;

#region DebugRegion
using DEBUG = System.Diagnostics.Debug;
using T = System.Diagnostics.Trace;
#endregion

namespace PELLATRA
{   
    public class Vista : System.Windows.Forms.Form
    {
        private GroupBox groupBox1;
        private CheckBox ck_EvInfoPrim;
        private CheckBox ck_EvDimPrim;
        private CheckBox ck_EvSfridi;
        private CheckBox ck_EvTagli;
        private GroupBox gb_Units;
        private RadioButton rb_3;
        private RadioButton rb_2;
        private RadioButton rb_0;
        private RadioButton rb_1;
        private Button btn_apply;
        private Button btn_cancel;
        private Button btn_ok;
        private Panel panel1;
        private RadioButton rb_EvIdNum;
        private RadioButton rb_EvDescr;
        private RadioButton rb_EvCavalletto;
        private GroupBox groupBox2;
        private RadioButton rb_Fourth;
        private RadioButton rb_Third;
        private RadioButton rb_Second;
        private RadioButton rb_First;
        private CheckBox ck_UpdateUnits;
        private GroupBox gb_UpdUnitsinfile;
        private CheckBox ck_EvTaGenSfr;
        private GroupBox gb_ExtraInfo;
        private CheckBox cb_ExtraInfoHexformat;

        /// <summary>
        /// Holds the stored mask between Load and save; saveData rebuilds it from zero, so it keeps
        /// no bit that the controls do not show.
        /// </summary>
        int ViewOption;
        /// <summary>
        /// Selected display quadrant, 1 to 4, stored as QuadranteVis.
        /// </summary>
        int Quadrante;
        /// <summary>
        /// Shared application state passed in by the constructor; every read and write of settings
        /// goes through it.
        /// </summary>
        Global _Global;
        /// <summary>
        /// True once a unit radio changed after Vista_Shown; it decides whether saveData saves the
        /// schema.
        /// </summary>
        bool UMmodificata;

        /// <summary>
        /// The null check covers components never being assigned; the designer controls are
        /// released through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Vista));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ck_EvTaGenSfr = new System.Windows.Forms.CheckBox();
            this.rb_EvIdNum = new System.Windows.Forms.RadioButton();
            this.rb_EvDescr = new System.Windows.Forms.RadioButton();
            this.rb_EvCavalletto = new System.Windows.Forms.RadioButton();
            this.ck_EvInfoPrim = new System.Windows.Forms.CheckBox();
            this.ck_EvDimPrim = new System.Windows.Forms.CheckBox();
            this.ck_EvSfridi = new System.Windows.Forms.CheckBox();
            this.ck_EvTagli = new System.Windows.Forms.CheckBox();
            this.gb_Units = new System.Windows.Forms.GroupBox();
            this.rb_3 = new System.Windows.Forms.RadioButton();
            this.rb_2 = new System.Windows.Forms.RadioButton();
            this.rb_0 = new System.Windows.Forms.RadioButton();
            this.rb_1 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rb_Fourth = new System.Windows.Forms.RadioButton();
            this.rb_Third = new System.Windows.Forms.RadioButton();
            this.rb_Second = new System.Windows.Forms.RadioButton();
            this.rb_First = new System.Windows.Forms.RadioButton();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.ck_UpdateUnits = new System.Windows.Forms.CheckBox();
            this.gb_UpdUnitsinfile = new System.Windows.Forms.GroupBox();
            this.gb_ExtraInfo = new System.Windows.Forms.GroupBox();
            this.cb_ExtraInfoHexformat = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gb_Units.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_UpdUnitsinfile.SuspendLayout();
            this.gb_ExtraInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.ck_EvTaGenSfr);
            this.groupBox1.Controls.Add(this.rb_EvIdNum);
            this.groupBox1.Controls.Add(this.rb_EvDescr);
            this.groupBox1.Controls.Add(this.rb_EvCavalletto);
            this.groupBox1.Controls.Add(this.ck_EvInfoPrim);
            this.groupBox1.Controls.Add(this.ck_EvDimPrim);
            this.groupBox1.Controls.Add(this.ck_EvSfridi);
            this.groupBox1.Controls.Add(this.ck_EvTagli);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ck_EvTaGenSfr
            // 
            this.ck_EvTaGenSfr.AccessibleDescription = null;
            this.ck_EvTaGenSfr.AccessibleName = null;
            resources.ApplyResources(this.ck_EvTaGenSfr, "ck_EvTaGenSfr");
            this.ck_EvTaGenSfr.BackgroundImage = null;
            this.ck_EvTaGenSfr.ForeColor = System.Drawing.Color.Black;
            this.ck_EvTaGenSfr.Name = "ck_EvTaGenSfr";
            this.ck_EvTaGenSfr.UseVisualStyleBackColor = true;
            this.ck_EvTaGenSfr.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.ck_EvTaGenSfr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_EvIdNum
            // 
            this.rb_EvIdNum.AccessibleDescription = null;
            this.rb_EvIdNum.AccessibleName = null;
            resources.ApplyResources(this.rb_EvIdNum, "rb_EvIdNum");
            this.rb_EvIdNum.BackgroundImage = null;
            this.rb_EvIdNum.ForeColor = System.Drawing.Color.Black;
            this.rb_EvIdNum.Name = "rb_EvIdNum";
            this.rb_EvIdNum.TabStop = true;
            this.rb_EvIdNum.UseVisualStyleBackColor = true;
            this.rb_EvIdNum.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.rb_EvIdNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_EvDescr
            // 
            this.rb_EvDescr.AccessibleDescription = null;
            this.rb_EvDescr.AccessibleName = null;
            resources.ApplyResources(this.rb_EvDescr, "rb_EvDescr");
            this.rb_EvDescr.BackgroundImage = null;
            this.rb_EvDescr.ForeColor = System.Drawing.Color.Black;
            this.rb_EvDescr.Name = "rb_EvDescr";
            this.rb_EvDescr.TabStop = true;
            this.rb_EvDescr.UseVisualStyleBackColor = true;
            this.rb_EvDescr.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.rb_EvDescr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_EvCavalletto
            // 
            this.rb_EvCavalletto.AccessibleDescription = null;
            this.rb_EvCavalletto.AccessibleName = null;
            resources.ApplyResources(this.rb_EvCavalletto, "rb_EvCavalletto");
            this.rb_EvCavalletto.BackgroundImage = null;
            this.rb_EvCavalletto.ForeColor = System.Drawing.Color.Black;
            this.rb_EvCavalletto.Name = "rb_EvCavalletto";
            this.rb_EvCavalletto.TabStop = true;
            this.rb_EvCavalletto.UseVisualStyleBackColor = true;
            this.rb_EvCavalletto.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.rb_EvCavalletto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // ck_EvInfoPrim
            // 
            this.ck_EvInfoPrim.AccessibleDescription = null;
            this.ck_EvInfoPrim.AccessibleName = null;
            resources.ApplyResources(this.ck_EvInfoPrim, "ck_EvInfoPrim");
            this.ck_EvInfoPrim.BackgroundImage = null;
            this.ck_EvInfoPrim.ForeColor = System.Drawing.Color.Black;
            this.ck_EvInfoPrim.Name = "ck_EvInfoPrim";
            this.ck_EvInfoPrim.UseVisualStyleBackColor = true;
            this.ck_EvInfoPrim.CheckedChanged += new System.EventHandler(this.ck_EvInfoPrim_CheckedChanged);
            this.ck_EvInfoPrim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // ck_EvDimPrim
            // 
            this.ck_EvDimPrim.AccessibleDescription = null;
            this.ck_EvDimPrim.AccessibleName = null;
            resources.ApplyResources(this.ck_EvDimPrim, "ck_EvDimPrim");
            this.ck_EvDimPrim.BackgroundImage = null;
            this.ck_EvDimPrim.ForeColor = System.Drawing.Color.Black;
            this.ck_EvDimPrim.Name = "ck_EvDimPrim";
            this.ck_EvDimPrim.UseVisualStyleBackColor = true;
            this.ck_EvDimPrim.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.ck_EvDimPrim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // ck_EvSfridi
            // 
            this.ck_EvSfridi.AccessibleDescription = null;
            this.ck_EvSfridi.AccessibleName = null;
            resources.ApplyResources(this.ck_EvSfridi, "ck_EvSfridi");
            this.ck_EvSfridi.BackgroundImage = null;
            this.ck_EvSfridi.ForeColor = System.Drawing.Color.Black;
            this.ck_EvSfridi.Name = "ck_EvSfridi";
            this.ck_EvSfridi.UseVisualStyleBackColor = true;
            this.ck_EvSfridi.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.ck_EvSfridi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // ck_EvTagli
            // 
            this.ck_EvTagli.AccessibleDescription = null;
            this.ck_EvTagli.AccessibleName = null;
            resources.ApplyResources(this.ck_EvTagli, "ck_EvTagli");
            this.ck_EvTagli.BackgroundImage = null;
            this.ck_EvTagli.ForeColor = System.Drawing.Color.Black;
            this.ck_EvTagli.Name = "ck_EvTagli";
            this.ck_EvTagli.UseVisualStyleBackColor = true;
            this.ck_EvTagli.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.ck_EvTagli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // gb_Units
            // 
            this.gb_Units.AccessibleDescription = null;
            this.gb_Units.AccessibleName = null;
            resources.ApplyResources(this.gb_Units, "gb_Units");
            this.gb_Units.BackColor = System.Drawing.Color.Transparent;
            this.gb_Units.BackgroundImage = null;
            this.gb_Units.Controls.Add(this.rb_3);
            this.gb_Units.Controls.Add(this.rb_2);
            this.gb_Units.Controls.Add(this.rb_0);
            this.gb_Units.Controls.Add(this.rb_1);
            this.gb_Units.ForeColor = System.Drawing.Color.Black;
            this.gb_Units.Name = "gb_Units";
            this.gb_Units.TabStop = false;
            // 
            // rb_3
            // 
            this.rb_3.AccessibleDescription = null;
            this.rb_3.AccessibleName = null;
            resources.ApplyResources(this.rb_3, "rb_3");
            this.rb_3.BackgroundImage = null;
            this.rb_3.ForeColor = System.Drawing.Color.Black;
            this.rb_3.Name = "rb_3";
            this.rb_3.TabStop = true;
            this.rb_3.Tag = "3";
            this.rb_3.UseVisualStyleBackColor = true;
            this.rb_3.CheckedChanged += new System.EventHandler(this.rb_Units_CheckedChanged);
            this.rb_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_2
            // 
            this.rb_2.AccessibleDescription = null;
            this.rb_2.AccessibleName = null;
            resources.ApplyResources(this.rb_2, "rb_2");
            this.rb_2.BackgroundImage = null;
            this.rb_2.ForeColor = System.Drawing.Color.Black;
            this.rb_2.Name = "rb_2";
            this.rb_2.TabStop = true;
            this.rb_2.Tag = "2";
            this.rb_2.UseVisualStyleBackColor = true;
            this.rb_2.CheckedChanged += new System.EventHandler(this.rb_Units_CheckedChanged);
            this.rb_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_0
            // 
            this.rb_0.AccessibleDescription = null;
            this.rb_0.AccessibleName = null;
            resources.ApplyResources(this.rb_0, "rb_0");
            this.rb_0.BackgroundImage = null;
            this.rb_0.Checked = true;
            this.rb_0.ForeColor = System.Drawing.Color.Black;
            this.rb_0.Name = "rb_0";
            this.rb_0.TabStop = true;
            this.rb_0.Tag = "0";
            this.rb_0.UseVisualStyleBackColor = true;
            this.rb_0.CheckedChanged += new System.EventHandler(this.rb_Units_CheckedChanged);
            this.rb_0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_1
            // 
            this.rb_1.AccessibleDescription = null;
            this.rb_1.AccessibleName = null;
            resources.ApplyResources(this.rb_1, "rb_1");
            this.rb_1.BackgroundImage = null;
            this.rb_1.ForeColor = System.Drawing.Color.Black;
            this.rb_1.Name = "rb_1";
            this.rb_1.TabStop = true;
            this.rb_1.Tag = "1";
            this.rb_1.UseVisualStyleBackColor = true;
            this.rb_1.CheckedChanged += new System.EventHandler(this.rb_Units_CheckedChanged);
            this.rb_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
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
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.rb_Fourth);
            this.groupBox2.Controls.Add(this.rb_Third);
            this.groupBox2.Controls.Add(this.rb_Second);
            this.groupBox2.Controls.Add(this.rb_First);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rb_Fourth
            // 
            this.rb_Fourth.AccessibleDescription = null;
            this.rb_Fourth.AccessibleName = null;
            resources.ApplyResources(this.rb_Fourth, "rb_Fourth");
            this.rb_Fourth.BackgroundImage = null;
            this.rb_Fourth.Name = "rb_Fourth";
            this.rb_Fourth.TabStop = true;
            this.rb_Fourth.Tag = "4";
            this.rb_Fourth.UseVisualStyleBackColor = true;
            this.rb_Fourth.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.rb_Fourth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_Third
            // 
            this.rb_Third.AccessibleDescription = null;
            this.rb_Third.AccessibleName = null;
            resources.ApplyResources(this.rb_Third, "rb_Third");
            this.rb_Third.BackgroundImage = null;
            this.rb_Third.Name = "rb_Third";
            this.rb_Third.TabStop = true;
            this.rb_Third.Tag = "3";
            this.rb_Third.UseVisualStyleBackColor = true;
            this.rb_Third.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.rb_Third.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_Second
            // 
            this.rb_Second.AccessibleDescription = null;
            this.rb_Second.AccessibleName = null;
            resources.ApplyResources(this.rb_Second, "rb_Second");
            this.rb_Second.BackgroundImage = null;
            this.rb_Second.Name = "rb_Second";
            this.rb_Second.TabStop = true;
            this.rb_Second.Tag = "2";
            this.rb_Second.UseVisualStyleBackColor = true;
            this.rb_Second.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.rb_Second.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // rb_First
            // 
            this.rb_First.AccessibleDescription = null;
            this.rb_First.AccessibleName = null;
            resources.ApplyResources(this.rb_First, "rb_First");
            this.rb_First.BackgroundImage = null;
            this.rb_First.Name = "rb_First";
            this.rb_First.TabStop = true;
            this.rb_First.Tag = "1";
            this.rb_First.UseVisualStyleBackColor = true;
            this.rb_First.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            this.rb_First.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // btn_apply
            // 
            this.btn_apply.AccessibleDescription = null;
            this.btn_apply.AccessibleName = null;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_apply.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleDescription = null;
            this.btn_cancel.AccessibleName = null;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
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
            this.btn_ok.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_Click);
            // 
            // ck_UpdateUnits
            // 
            this.ck_UpdateUnits.AccessibleDescription = null;
            this.ck_UpdateUnits.AccessibleName = null;
            resources.ApplyResources(this.ck_UpdateUnits, "ck_UpdateUnits");
            this.ck_UpdateUnits.BackgroundImage = null;
            this.ck_UpdateUnits.Checked = true;
            this.ck_UpdateUnits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_UpdateUnits.ForeColor = System.Drawing.Color.Black;
            this.ck_UpdateUnits.Name = "ck_UpdateUnits";
            this.ck_UpdateUnits.UseVisualStyleBackColor = true;
            this.ck_UpdateUnits.CheckedChanged += new System.EventHandler(this.ck_UpdateUnits_CheckedChanged);
            // 
            // gb_UpdUnitsinfile
            // 
            this.gb_UpdUnitsinfile.AccessibleDescription = null;
            this.gb_UpdUnitsinfile.AccessibleName = null;
            resources.ApplyResources(this.gb_UpdUnitsinfile, "gb_UpdUnitsinfile");
            this.gb_UpdUnitsinfile.BackgroundImage = null;
            this.gb_UpdUnitsinfile.Controls.Add(this.ck_UpdateUnits);
            this.gb_UpdUnitsinfile.Font = null;
            this.gb_UpdUnitsinfile.Name = "gb_UpdUnitsinfile";
            this.gb_UpdUnitsinfile.TabStop = false;
            // 
            // gb_ExtraInfo
            // 
            this.gb_ExtraInfo.AccessibleDescription = null;
            this.gb_ExtraInfo.AccessibleName = null;
            resources.ApplyResources(this.gb_ExtraInfo, "gb_ExtraInfo");
            this.gb_ExtraInfo.BackgroundImage = null;
            this.gb_ExtraInfo.Controls.Add(this.cb_ExtraInfoHexformat);
            this.gb_ExtraInfo.Name = "gb_ExtraInfo";
            this.gb_ExtraInfo.TabStop = false;
            // 
            // cb_ExtraInfoHexformat
            // 
            this.cb_ExtraInfoHexformat.AccessibleDescription = null;
            this.cb_ExtraInfoHexformat.AccessibleName = null;
            resources.ApplyResources(this.cb_ExtraInfoHexformat, "cb_ExtraInfoHexformat");
            this.cb_ExtraInfoHexformat.BackgroundImage = null;
            this.cb_ExtraInfoHexformat.Checked = true;
            this.cb_ExtraInfoHexformat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_ExtraInfoHexformat.ForeColor = System.Drawing.Color.Black;
            this.cb_ExtraInfoHexformat.Name = "cb_ExtraInfoHexformat";
            this.cb_ExtraInfoHexformat.UseVisualStyleBackColor = true;
            this.cb_ExtraInfoHexformat.CheckedChanged += new System.EventHandler(this.cb_ExtraInfoformat_CheckedChanged);
            // 
            // Vista
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.gb_ExtraInfo);
            this.Controls.Add(this.gb_UpdUnitsinfile);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gb_Units);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Vista";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Vista_Shown);
            this.Load += new System.EventHandler(this.Vista_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_Units.ResumeLayout(false);
            this.gb_Units.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_UpdUnitsinfile.ResumeLayout(false);
            this.gb_UpdUnitsinfile.PerformLayout();
            this.gb_ExtraInfo.ResumeLayout(false);
            this.gb_ExtraInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components=null;

        #endregion

        /// <summary>
        /// The UI culture is set before InitializeComponent so that ApplyResources loads the texts
        /// for that language; swapping the two steps would show the default resources. The culture
        /// stays on the current thread after the dialog closes, and a CurrentLanguage that is not a
        /// valid culture name makes CultureInfo throw.
        /// </summary>
        public Vista(Global _Glob)
        {
            _Global = _Glob;

            // setta il culture info
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);

            InitializeComponent();
        }

        /// <summary>
        /// Keeps the three info-label radios usable only while piece info is on. Vista_Load also
        /// calls it directly, so it must not depend on a real user change.
        /// </summary>
        private void ck_EvInfoPrim_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_EvInfoPrim.Checked)
            {
                rb_EvCavalletto.Enabled = true;
                rb_EvDescr.Enabled = true;
                rb_EvIdNum.Enabled = true;
            }
            else
            {
                rb_EvCavalletto.Enabled = false;
                rb_EvDescr.Enabled = false;
                rb_EvIdNum.Enabled = false;
            }
            btn_apply.Enabled = true;
        }

        /// <summary>
        /// Writes the dialog state in a fixed order: view mask, unit, quadrant, display refresh,
        /// optional schema save, number format, then messages.
        /// </summary>
        private void saveData()
        {
            // ViewOption is a bit mask: 1 cuts, 2 scrap, 4 piece sizes, 8 piece info, 16/32/64 the
            // info label (only one is set), 128 ck_EvTaGenSfr. For example, cuts plus piece info
            // with the description label gives 1 + 8 + 32 = 41. The bit values must match the
            // reads in Vista_Load.
            ViewOption = 0;

            if (ck_EvTagli.Checked) ViewOption |= 1;
            if (ck_EvSfridi.Checked) ViewOption |= 2;
            if (ck_EvDimPrim.Checked) ViewOption |= 4;
            if (ck_EvInfoPrim.Checked) ViewOption |= 8;

            if (rb_EvCavalletto.Checked) ViewOption |= 16;
            else if (rb_EvDescr.Checked) ViewOption |= 32;
            else if (rb_EvIdNum.Checked) ViewOption |= 64;

            if (ck_EvTaGenSfr.Checked) ViewOption |= 128;

            _Global.refreshHTandDBValue("Interfaccia", "ViewOption", ViewOption.ToString());

            string err;
            // The cast assumes gb_Units holds only RadioButtons; any other control added to the
            // group would make the cast fail.
            foreach (RadioButton t in gb_Units.Controls)
                if (t.Checked)
                {
                    // A failure in any of the three unit steps skips the remaining ones; the rest
                    // of saveData still runs.
                    try
                    {
                        _Global.refreshHTandDBValue("Interfaccia", "TIPO_VIS", t.Tag.ToString());
                        // Reads TIPO_VIS back from CFGParameters right after writing it, so the
                        // unit shown depends on refreshHTandDBValue updating that table first.
                        _Global.unitaMisura = UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                        _Global.refreshHTandDBValue("TheBigOneCfg", "MeasureUnit", t.Tag.ToString());
                    }
                    catch (Exception e)
                    {
                        err = e.Message;
                    }
                    // Only the first checked radio is handled; in a radio group at most one is
                    // checked.
                    break;                    
                }

            if (rb_First.Checked)
                Quadrante = 1;
            else if (rb_Second.Checked)
                Quadrante = 2;
            else if (rb_Third.Checked)
                Quadrante = 3;
            else
                Quadrante = 4;

            _Global.refreshHTandDBValue("Interfaccia", "QuadranteVis", Quadrante.ToString());

            // Called after the Interfaccia values above are written, so it runs after the new view
            // mask and quadrant are stored.
            _Global.paintDll.SetVisualizzazione();

            // The schema is saved only when a unit radio changed since the last save and the
            // operator kept ck_UpdateUnits checked. The flag is then cleared so a later Apply does
            // not save it again.
            if (UMmodificata)
            {
                string schema;
                if (ck_UpdateUnits.Checked)
                {
                    // The schema path is pathOpt and nameOpt joined with a backslash; an empty
                    // pathOpt gives a path starting with a backslash.
                    schema = UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters) + "\\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters).ToString();
                    _Global.saveSchema(schema, false, true);
                }
                UMmodificata = false;
                // Hiding the group again means a later unit change must show it anew through
                // rb_Units_CheckedChanged.
                gb_UpdUnitsinfile.Visible = false;
            }

            // optNFmt is "2" when the hex box is checked and "1" otherwise; Vista_Load treats
            // anything but "2" as unchecked.
            if (cb_ExtraInfoHexformat.Checked)
                _Global.refreshHTandDBValue("TheBigOneCfg", "optNFmt", "2");
            else
                _Global.refreshHTandDBValue("TheBigOneCfg", "optNFmt", "1");
            
            
            // The queued messages come last so that the GUI and the machine see every value
            // written above.
            _Global.Message.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.SET_MEASURE_UNIT);
            _Global.MessageRTX.Add(MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UPDATE_PARAMETERS);
        }

        /// <summary>
        /// int.Parse throws FormatException if ViewOption or QuadranteVis is not numeric. Example:
        /// a stored ViewOption of 41 (32 + 8 + 1) checks cuts and piece info, leaves scrap and
        /// sizes unchecked, and selects the description label. Each Checked change here raises the
        /// change handlers, which enable Apply.
        /// </summary>
        private void Vista_Load(object sender, EventArgs e)
        {
            // Picks the unit radio button by name, so the stored TIPO_VIS value must be 0 to 3 to
            // match rb_0..rb_3. Any other value leaves rb null, and the assignment two lines below
            // throws.
            RadioButton rb = (RadioButton)gb_Units.Controls["rb_"+UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)];
            ViewOption = int.Parse(UTILITY.GetValueFromHashParameter("ViewOption", _Global.CFGParameters));
            Quadrante = int.Parse(UTILITY.GetValueFromHashParameter("QuadranteVis", _Global.CFGParameters));
            // Checking a unit radio fires rb_Units_CheckedChanged, which sets UMmodificata and
            // shows the file-update group. Vista_Shown runs after Load and clears both, so a
            // freshly opened dialog counts as unchanged.
            rb.Checked=true;
            ck_EvTagli.Checked = (((ViewOption & 1) != 0) ? true : false);
            ck_EvSfridi.Checked = (((ViewOption & 2) != 0) ? true : false);
            ck_EvDimPrim.Checked = (((ViewOption & 4) != 0) ? true : false);
            ck_EvInfoPrim.Checked = (((ViewOption & 8) != 0) ? true : false);
            ck_EvTaGenSfr.Checked = (((ViewOption & 128) != 0) ? true : false);
            
            if (ck_EvTaGenSfr.Checked)
                ViewOption |= 128;
            
            // Called directly because setting Checked to the value it already has raises no
            // CheckedChanged, and the info-label radios would then keep their designer enabled
            // state.
            ck_EvInfoPrim_CheckedChanged(sender, e);

            // A mask with neither 16 nor 32 set, such as 0, loads with the id-number label
            // selected, so saveData then writes bit 64.
            if ((ViewOption & 16) != 0)
                rb_EvCavalletto.Checked = true;
            else if ((ViewOption & 32) != 0)
                rb_EvDescr.Checked = true;
            else
                rb_EvIdNum.Checked = true;

            // A stored value outside 1 to 4 checks no radio, and saveData then writes 4, because
            // that is its fallback.
            switch (Quadrante)
            {
                case 1:
                    rb_First.Checked = true;
                    break;
                case 2:
                    rb_Second.Checked = true;
                    break;
                case 3:
                    rb_Third.Checked = true;
                    break;
                case 4:
                    rb_Fourth.Checked = true;
                    break;
            }

            // Only the value "8" disables the quadrant choice; the stored quadrant is still saved
            // unchanged from the radios.
            if (_Global.TipoTav == "8")
                groupBox2.Enabled = false;
            else
                groupBox2.Enabled = true;

            if (UTILITY.GetValueFromHashParameter("optNFmt", _Global.CFGParameters) == "2")
                cb_ExtraInfoHexformat.Checked = true;
            else
                cb_ExtraInfoHexformat.Checked = false;
            
        }

        /// <summary>
        /// Shared by OK and Apply; OK saves and closes, while Apply saves and disables itself until
        /// the next change.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            saveData();
            // The cast holds because only btn_ok and btn_apply are wired to this handler.
            Button btn = (Button)sender;
            // The test compares the control's Name string, so renaming btn_ok would turn OK into
            // Apply.
            if (btn.Name=="btn_ok")
                Close();
            else
                btn_apply.Enabled = false;
        }

        /// <summary>
        /// Closes without saving; values already stored by an earlier Apply stay in effect.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Attached to the option checkboxes and radios, but not to ck_UpdateUnits or
        /// cb_ExtraInfoHexformat, so the shortcuts do nothing while those two have focus.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F2 is tested before the plain Ctrl check, because e.Modifiers with Shift
            // held is not equal to Keys.Control.
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
            }
            else if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    // Ctrl+Enter saves and closes like OK, but it goes through saveData directly
                    // instead of btn_Click.
                    case Keys.Enter:
                    {
                        saveData();
                        Close();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by most checkboxes and radios; a radio click raises it twice, once for the radio
        /// losing its check and once for the one gaining it, which only repeats the same
        /// assignment.
        /// </summary>
        private void ck_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
        }

        /// <summary>
        /// Runs after Vista_Load, whose control setup fired the change handlers. This resets the
        /// Apply button and the unit-change flag so that only the operator's own edits count.
        /// </summary>
        private void Vista_Shown(object sender, EventArgs e)
        {
            btn_apply.Enabled=false;
            // Re-checking the box raises ck_UpdateUnits_CheckedChanged only if it was unchecked;
            // with Checked true no prompt appears.
            ck_UpdateUnits.Checked=true;
            UMmodificata = false;
            gb_UpdUnitsinfile.Visible = false;
        }

        /// <summary>
        /// Runs only when the operator unchecks the box; checking it again needs no confirmation.
        /// </summary>
        private void ck_UpdateUnits_CheckedChanged(object sender, EventArgs e)
        {          
            if (!ck_UpdateUnits.Checked)
            {
                // If the operator declines the warning, the box is checked again. That raises this
                // handler once more with Checked true, so no further prompt appears.
                int idMessaggio = 1118;
                // The warning text is fetched with EstraiMsgDaDB using the message id, the chosen
                // configuration and the current language.
                if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                            MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING_YESNO, _Global.CurrentLanguage)
                            == DialogResult.No)
                    ck_UpdateUnits.Checked = true;
            }
        }

        /// <summary>
        /// Both the radio losing its check and the one gaining it raise this, so one click runs it
        /// twice. Setting the same flags twice has no extra effect.
        /// </summary>
        private void rb_Units_CheckedChanged(object sender, EventArgs e)
        {
            UMmodificata = true;
            gb_UpdUnitsinfile.Visible = true;
            btn_apply.Enabled = true;
        }

        /// <summary>
        /// The format choice is only read in saveData; this handler just marks the dialog as
        /// changed.
        /// </summary>
        private void cb_ExtraInfoformat_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
        }
    }
}

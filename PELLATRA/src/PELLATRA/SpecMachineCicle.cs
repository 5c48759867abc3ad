/*
 * A dialog that edits the dual-line special cycle setting ("0", "1" or "2") and the OutModoLinea
 * flag. Load copies the stored values from _Global into the radio buttons and the check box, and
 * Shown then sets which options are enabled. Apply and OK both call save, which writes both values
 * back through _Global.refreshHTandDBValue; OK also queues a reload message for the RTX side. The
 * handlers share one rule: btn_apply is enabled by any change and disabled again after saving.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace PELLATRA
{
    public class SpecMachineCicle : Form
    {
        private DLL_GLOBAL.Global _Global;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.RadioButton rb_None;
        private System.Windows.Forms.RadioButton rb_FromSuperv;
        private System.Windows.Forms.RadioButton rb_FromVsx;
        private System.Windows.Forms.CheckBox cb_DLModLinea;
        private System.ComponentModel.IContainer components = null;

        public SpecMachineCicle(DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;
            // The UI culture is set before InitializeComponent, so the ApplyResources calls there
            // load the resources for _Global.CurrentLanguage.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);

            InitializeComponent();
        }

        private void SpecMachineCicle_Load(object sender, EventArgs e)
        {
            string cicloDL = _Global.DualLineSpecialCycle;

            // A value other than "0", "1" or "2" leaves no radio button checked. Setting Checked
            // here also fires rb_CheckedChanged, so a stored "2" shows the message box and
            // switches the form to None while it loads.
            switch (cicloDL)
            {
                case "0":
                    rb_None.Checked = true;
                    break;
                case "1":
                    rb_FromVsx.Checked = true;
                    break;
                case "2":
                    rb_FromSuperv.Checked = true;
                    break;
            }
            if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("OutModoLinea", _Global.CFGParameters) == "1")
                cb_DLModLinea.Checked = true;
            else
                cb_DLModLinea.Checked = false;

        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // btn_ok has DialogResult.OK, so the form closes after this handler, and FormClosing
            // then runs.
            save();
            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.RELOAD_CONFIGMACH_FORM);
        }

        private void btn_apply_Click(object sender, EventArgs e)
        {
            save();
            // Apply stays disabled until rb_CheckedChanged or cb_DLModLinea_CheckedChanged turns
            // it back on.
            btn_apply.Enabled = false;
        }

        private void save()
        {
            string cicloDL;
            // The final else maps any state that is neither None nor Vsx to "2", including the
            // case where no button is checked.
            if (rb_None.Checked) cicloDL = "0";
            else if (rb_FromVsx.Checked) cicloDL = "1";
            else cicloDL = "2";
            _Global.refreshHTandDBValue("Interfaccia", "TroncEveSpecCycle", cicloDL);
            // The in-memory value is updated too, so a later Load of this form shows the saved
            // choice.
            _Global.DualLineSpecialCycle = cicloDL;

            if (cb_DLModLinea.Checked) _Global.refreshHTandDBValue("TheBigOneCfg", "OutModoLinea", "1");
            else _Global.refreshHTandDBValue("TheBigOneCfg", "OutModoLinea", "0");
        }

        /// <summary>
        /// All three radio buttons share this handler. It runs once for the button being unchecked
        /// and once for the one being checked.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_FromSuperv.Checked)
            {
                int codicemsg = (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.PellatraLangDllMessage.MACH_CYCLE_INFO;
                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codicemsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                // Choosing "from supervisor" is refused with a message and replaced by None. That
                // change calls this handler again, which enables Apply.
                rb_None.Checked = true;
            }
            else
                btn_apply.Enabled = true;
            if (rb_FromVsx.Checked)
            {
                // With the Vsx cycle the OutModoLinea flag is forced on and locked, so save then
                // always writes "1" for it.
                cb_DLModLinea.Checked = true;
                cb_DLModLinea.Enabled = false;
            }
            else if (!rb_FromVsx.Checked)
            {
                cb_DLModLinea.Enabled = true;
            }
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            if (System.IO.Directory.Exists(_Global.DualLineOutPath))
            {
                // The confirmation is asked only if at least one of the two files exists. On Yes,
                // both deletes are attempted, because File.Delete does not throw for a missing
                // file.
                if ((System.IO.File.Exists(_Global.DualLineOutPath + @"\" + _Global.DualLineOutFileName)) ||
                    (System.IO.File.Exists(_Global.DualLineOutPath + @"\" + _Global.DualLineInFileName)))
                {
                    int codicemsg = (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.PellatraLangDllMessage.RESET_FILE;
                    if (DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codicemsg.ToString(),
                        _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.QUESTION, _Global.CurrentLanguage) == DialogResult.Yes)
                    {
                        System.IO.File.Delete(_Global.DualLineOutPath + @"\" + _Global.DualLineOutFileName);
                        System.IO.File.Delete(_Global.DualLineOutPath + @"\" + _Global.DualLineInFileName);
                    }
                }
            }
        }

        private void SpecMachineCicle_Shown(object sender, EventArgs e)
        {
            // int.Parse throws if the parameter is missing or not numeric. Example: 0x0300 has bit
            // 0x0200 set, so Vsx is enabled, while 0x0100 leaves it disabled.
            int Optional2009 = int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Optional2009", _Global.CFGParameters));
            if ((Optional2009 & 0x0200) == 0)
                rb_FromVsx.Enabled = false;
            else
                rb_FromVsx.Enabled = true;

            // Load's Checked assignments have already enabled Apply through the change handlers.
            // Shown runs after Load, so resetting it here makes the form open with Apply disabled.
            btn_apply.Enabled = false;
            btn_ok.Focus();
        }

        private void SpecMachineCicle_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, whether by OK, Cancel or the title bar, and checks only
            // what is on screen, not what was saved.
            if (rb_FromVsx.Checked)
                _Global.DualLinePrimaVolta = true;
            else if (rb_FromSuperv.Checked)
            {
                int codicemsg = (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.PellatraLangDllMessage.MACH_CYCLE_INFO;
                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codicemsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
            }
        }

        private void cb_DLModLinea_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
        }

        private void SpecMachineCicle_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so this Ctrl+Shift+F2 shortcut reaches the form whichever
            // control has focus.
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecMachineCicle));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_DLModLinea = new System.Windows.Forms.CheckBox();
            this.rb_FromSuperv = new System.Windows.Forms.RadioButton();
            this.rb_FromVsx = new System.Windows.Forms.RadioButton();
            this.rb_None = new System.Windows.Forms.RadioButton();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.cb_DLModLinea);
            this.groupBox1.Controls.Add(this.rb_FromSuperv);
            this.groupBox1.Controls.Add(this.rb_FromVsx);
            this.groupBox1.Controls.Add(this.rb_None);
            this.groupBox1.Controls.Add(this.btn_Reset);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cb_DLModLinea
            // 
            resources.ApplyResources(this.cb_DLModLinea, "cb_DLModLinea");
            this.cb_DLModLinea.BackColor = System.Drawing.Color.Transparent;
            this.cb_DLModLinea.ForeColor = System.Drawing.Color.Black;
            this.cb_DLModLinea.Name = "cb_DLModLinea";
            this.cb_DLModLinea.UseVisualStyleBackColor = false;
            this.cb_DLModLinea.CheckedChanged += new System.EventHandler(this.cb_DLModLinea_CheckedChanged);
            // 
            // rb_FromSuperv
            // 
            resources.ApplyResources(this.rb_FromSuperv, "rb_FromSuperv");
            this.rb_FromSuperv.Name = "rb_FromSuperv";
            this.rb_FromSuperv.TabStop = true;
            this.rb_FromSuperv.UseVisualStyleBackColor = true;
            this.rb_FromSuperv.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb_FromVsx
            // 
            resources.ApplyResources(this.rb_FromVsx, "rb_FromVsx");
            this.rb_FromVsx.Name = "rb_FromVsx";
            this.rb_FromVsx.TabStop = true;
            this.rb_FromVsx.UseVisualStyleBackColor = true;
            this.rb_FromVsx.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rb_None
            // 
            resources.ApplyResources(this.rb_None, "rb_None");
            this.rb_None.Name = "rb_None";
            this.rb_None.TabStop = true;
            this.rb_None.UseVisualStyleBackColor = true;
            this.rb_None.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // btn_Reset
            // 
            this.btn_Reset.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_Reset.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_Reset, "btn_Reset");
            this.btn_Reset.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.UseVisualStyleBackColor = false;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btn_apply
            // 
            this.btn_apply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            // 
            // btn_ok
            // 
            this.btn_ok.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // SpecMachineCicle
            // 
            this.AcceptButton = this.btn_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecMachineCicle";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.SpecMachineCicle_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpecMachineCicle_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpecMachineCicle_KeyDown);
            this.Load += new System.EventHandler(this.SpecMachineCicle_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A modal Windows Forms dialog that recalibrates a diameter measurement from two points. Each
 * point pairs a stored pulse count with a diameter. On load it fills the fields from
 * _Global.LastReadThick. The user types the real diameters in the display unit, and each one is
 * checked against a 140 ÷ 210 range in millimetres. OK, Apply and Ctrl+Enter all lead to saveData,
 * which converts the text to millimetres, derives an offset and a scale factor, and writes both to
 * configuration. The unit setting TIPO_VIS is read again at each step rather than cached.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using DLL_GLOBAL.MESSAGGI;
using System.Globalization;
using System.Threading;

//Pagina aggiunta per la gestione della correzione diametro
namespace PELLATRA
{
    /// <summary>
    /// Calibration dialog: the read-only boxes show pulse counts and the editable boxes take the
    /// real diameters for the same two points.
    /// </summary>
    public class DiamMola : Form
    {
        /// <summary>
        /// Shared application state: configuration table, last readings, message lookup and the
        /// outgoing message queue.
        /// </summary>
        private Global _Global;
        /// <summary>
        /// Pulse counts of the two calibration points, loaded once in DiamMola_Load; saveData uses
        /// them but never changes them.
        /// </summary>
        private int DiamRead1, DiamRead2;
        /// <summary>
        /// Real diameters in millimetres: rounded to 3 decimals on load, then overwritten by
        /// saveData with the typed values.
        /// </summary>
        private double DiamReal1, DiamReal2;
        /// <summary>
        /// Taken from the thread's CurrentCulture when the field initializer runs, before the
        /// constructor body; checkValue swaps a typed dot for it.
        /// </summary>
        string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_DiamReal1;
        private System.Windows.Forms.TextBox txt_DiamReal2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_DiamRead1;
        private System.Windows.Forms.TextBox txt_DiamRead2;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label lbl_Limiti;
        private System.ComponentModel.IContainer components = null;

        //GENERIC FUNCTION OF CLASS
        #region GENERIC_FUNCTION_OF_CLASS
        public DiamMola(Global _Glob)
        {
            _Global = _Glob;
            // Set before InitializeComponent so that ApplyResources loads the resources for the
            // configured language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
            InitializeComponent();
        }

        //----------------------------------------
        /// <summary>
        /// controllo testo inserito
        /// </summary>
        //----------------------------------------
        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            TextBox s = (TextBox)sender;

            // Only non-fractional units are checked for numeric text here; fractional-inch text is
            // reformatted by ModStrPollFraz on Leave.
            if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != (int)Enumerazioni.MEASURE_UNIT.POLLICE_FRAZIONE)
            {
                if (UTILITY.IsNumeric(s.Text) && s.Text != "")
                    btn_apply.Enabled = true;
                else
                {
                    // Non-numeric input wipes the whole field rather than dropping the last
                    // character, and Apply stays disabled until a numeric value is typed.
                    btn_apply.Enabled = false;
                    s.Text = "";
                    s.Select();
                }
            }
            else
                btn_apply.Enabled = s.Text != "";
        }


        //----------------------------------------
        /// <summary>
        /// controlo leave del campo
        /// in caso di errore richiama evidenzia 1002
        /// in caso di incoerenza richeide conferma ad 1003
        /// </summary>
        //----------------------------------------
        private void txt_Leave(object sender, System.EventArgs e)
        {
            TextBox s = (TextBox)sender;
            // Here the unit is read as the first element of the ArrayList stored under TIPO_VIS,
            // and fractional text is normalized before checkValue sees it.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == (int)Enumerazioni.MEASURE_UNIT.POLLICE_FRAZIONE)
                s.Text = _Global.ModStrPollFraz(s.Text);

            // Focus goes back to the field on both the confirm (-1) and the error (-2) outcome.
            if (checkValue(s) != 0) s.Focus();
        }

        //----------------------------------------
        /// <summary>
        /// controllo formale e di validit… del dato
        /// </summary>
        /// <param name="textBox">campo da controllare</param>
        /// <returns>0 se il dato Ë corretto, -1 se incoerente, -2 se errato</returns>
        //----------------------------------------
        private int checkValue(TextBox textBox)
        {
            int codice;
            int ret = 0;
            string lim = "";
            string val = "";

            // Only the two real-diameter boxes have a range; for any other box lim stays empty,
            // which leads to the error branch and -2.
            switch (textBox.Name)
            {
                case "txt_DiamReal2":
                    lim = "140 ÷ 210 ";
                    val = txt_DiamReal2.Text;
                    break;
                case "txt_DiamReal1":
                    lim = "140 ÷ 210 ";
                    val = txt_DiamReal1.Text;
                    break;
                default:
                    break;
            }

            if (val != "" && lim != "")
            {
                // Turns the shown range into the "%"-separated form passed to
                // ControllaValiditaDato, the same form ConvertLimThick gives ConvLimiti.
                lim = lim.Replace("÷", "%");
                // With a comma culture, "175.5" becomes "175,5", and is then converted to
                // millimetres so it is checked against 140–210 mm whatever unit is shown.
                val = val.Replace(".", currSeparator);
                val = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), val);
                ret = _Global.ControllaValiditaDato(lim, val);
                // The confirm box's answer is not read, so the result stays -1 and txt_Leave still
                // refocuses the field.
                if (ret == -1)
                {
                    codice = 1003;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codice.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.CONFIRM, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
                else if (ret == -2)
                {
                    codice = 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codice.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
            }
            else
            {
                // An empty field, or a box with no range, is treated as an error.
                codice = 1002;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codice.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                textBox.SelectAll();
                textBox.Focus();
                ret = -2;
            }

            return ret;
        }


        //----------------------------------------
        /// <summary>
        /// evento generale in caso di event.receiver KeyDown
        /// </summary>
        //----------------------------------------
        private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TextBox s = (TextBox)sender;

            switch (e.Modifiers)
            {
                case Keys.None:
                    // Enter or Down moves from DiamReal2 to DiamReal1 and Up moves back, matching
                    // the focus order set in DiamMola_Shown; other pairs do nothing.
                    if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                    {
                        switch (s.Name)
                        {
                            case "txt_DiamReal2":
                                txt_DiamReal1.Focus();
                                break;
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        switch (s.Name)
                        {
                            case "txt_DiamReal1":
                                txt_DiamReal2.Focus();
                                break;
                        }
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        // Escape closes the dialog without saving.
                        Close();
                    }
                    break;

                case Keys.Control:
                    // Ctrl+Enter acts as OK, but only when Apply is enabled and both fields hold
                    // text; otherwise it shows error 1002 and focuses the first empty field,
                    // DiamReal1 first.
                    if (e.KeyCode == Keys.Return)
                    {
                        if (btn_apply.Enabled)
                        {
                            if (txt_DiamReal1.Text != "" && txt_DiamReal2.Text != "")
                            {
                                saveData();
                                this.Close();
                            }
                            else
                            {
                                int codice = 1002;
                                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codice.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                if (String.IsNullOrEmpty(txt_DiamReal1.Text))
                                {
                                    txt_DiamReal1.SelectAll();
                                    txt_DiamReal1.Focus();
                                }
                                else if (String.IsNullOrEmpty(txt_DiamReal2.Text))
                                {
                                    txt_DiamReal2.SelectAll();
                                    txt_DiamReal2.Focus();
                                }
                            }

                            
                        }
                    }
                    break;
            }
        }

        //----------------------------------------
        /// <summary>
        /// evento generale in caso di event.receiver Shown
        /// </summary>
        //----------------------------------------
        private void DiamMola_Shown(object sender, EventArgs e)
        {
            this.txt_DiamReal2.Focus();
            // Load sets both text boxes, which raises TextChanged and can enable Apply; Shown runs
            // after Load, so this resets Apply until the user edits.
            btn_apply.Enabled = false;
            // Range label in the display unit, for example "140 ÷ 210" followed by the unit text
            // in millimetres.
            lbl_Limiti.Text = ConvertLimThick() + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
        }

        //esegue la conversione dei valori per la visualizzazione in funzione dell'unit‡ di misura
        private string ConvertLimThick()
        {
            string ret = "";
            // In millimetres the range is shown as is; every other unit converts it with
            // ConvLimiti.
            if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == (int)Enumerazioni.MEASURE_UNIT.MILLIMETRO)
                ret = "140 ÷ 210";
            else
            {
                string um = "";
                // Any unit not listed leaves um empty when it is passed to ConvLimiti.
                switch ((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)))
                {
                    case Enumerazioni.MEASURE_UNIT.POLLICE:
                        um = "inch";
                        break;
                    case Enumerazioni.MEASURE_UNIT.POLLICE_FRAZIONE:
                        um = "fract.inch";
                        break;
                    case Enumerazioni.MEASURE_UNIT.TAIWAN:
                        um = "taiw.inch";
                        break;
                }
                ret = UTILITY.ConvLimiti(um, "140 % 210");
            }

            return ret;
        }


        //----------------------------------------
        /// <summary>
        /// click sui pulsanti in base al Tag
        /// </summary>
        //----------------------------------------
        private void btn_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            switch ((string)b.Tag)
            {
                case "OK":
                    // OK saves only if Apply is still enabled, that is, if there were edits since
                    // loading or since the last Apply.
                    if (btn_apply.Enabled) saveData();
                    this.Close();
                    break;
                case "APPLICA":
                    saveData();
                    // After Apply, the button stays off until the next text change enables it.
                    btn_apply.Enabled = false;
                    break;
                default:
                    break;
            }
        }
        #endregion

        //SPECIIC FUNCTION OF CLASS
        #region SPECIIC_FUNCTION_OF_CLASS

        //----------------------------------------
        /// <summary>
        /// carica i valori in maschera all'avvio
        /// </summary>
        //----------------------------------------
        private void DiamMola_Load(object sender, EventArgs e)
        {
            // Items 0 and 1 of LastReadThick are the two calibration points; the pulse text boxes
            // have no handlers, so their text is only for display.
            DiamRead1 = _Global.LastReadThick[0].Impulsi;
            DiamRead2 = _Global.LastReadThick[1].Impulsi;
            DiamReal1 = Math.Round(_Global.LastReadThick[0].Lettura, 3);
            DiamReal2 = Math.Round(_Global.LastReadThick[1].Lettura, 3);

            txt_DiamRead1.Text = _Global.LastReadThick[0].Impulsi.ToString();
            txt_DiamRead2.Text = _Global.LastReadThick[1].Impulsi.ToString();

            // Stored millimetres are converted to the display unit for editing; saveData converts
            // them back.
            txt_DiamReal1.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DiamReal1);
            txt_DiamReal2.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DiamReal2);

            label9.Text = UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
            label1.Text = UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));

        }


        //----------------------------------------
        /// <summary>
        /// salva i valori inseriti in maschera
        /// </summary>
        //----------------------------------------
        private void saveData()
        {
            // This compares the text just typed in the two fields; equal text means equal
            // diameters.
            if (txt_DiamReal1.Text != txt_DiamReal2.Text)
            {
                // Both typed values are turned into millimetre doubles before any arithmetic.
                DiamReal1 = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_DiamReal1.Text));
                DiamReal2 = UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_DiamReal2.Text));
                // Equal diameters would make the denominator below zero, so nothing is saved.
                if (DiamReal1 == DiamReal2)
                    return;

                // Solves Real = k·(Read + Offset) for the two points. Example: reads 1000 and 2000
                // with reals 150 and 200 give Offset = (200·1000 − 150·2000)/(150 − 200) = 2000.
                double Offset = (DiamReal2 * DiamRead1 - DiamReal1 * DiamRead2) / (DiamReal1 - DiamReal2);

                // Offset equal to -DiamRead1 would make the divisor of kDiam zero.
                if (Offset != -DiamRead1)
                {
                    _Global.refreshHTandDBValue("TheBigOneCfg", "OffsetDiametro", Offset.ToString());

                    // K = FD1/(DLetto+OffsetMax)  ;;;; FD2/(DLetto+OffsetMax)
                    double kDiam = DiamReal1 / (Offset + DiamRead1);

                    _Global.refreshHTandDBValue("TheBigOneCfg", "kDiametro", kDiam.ToString());

                    // The MOLA message is queued only after both values have been written.
                    _Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MOLA);
                }

            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both real-diameter boxes share the same Leave, TextChanged and KeyDown handlers, and OK
        /// and Apply share btn_Click, which tells them apart by Tag. Cancel has no handler and
        /// closes a modal form through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiamMola));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_DiamReal1 = new System.Windows.Forms.TextBox();
            this.txt_DiamReal2 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_DiamRead1 = new System.Windows.Forms.TextBox();
            this.txt_DiamRead2 = new System.Windows.Forms.TextBox();
            this.lbl_Limiti = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txt_DiamReal1);
            this.groupBox1.Controls.Add(this.txt_DiamReal2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // txt_DiamReal1
            // 
            resources.ApplyResources(this.txt_DiamReal1, "txt_DiamReal1");
            this.txt_DiamReal1.Name = "txt_DiamReal1";
            this.txt_DiamReal1.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_DiamReal1.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_DiamReal1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_DiamReal2
            // 
            resources.ApplyResources(this.txt_DiamReal2, "txt_DiamReal2");
            this.txt_DiamReal2.Name = "txt_DiamReal2";
            this.txt_DiamReal2.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_DiamReal2.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_DiamReal2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lbl_Limiti);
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
            this.btn_apply.Tag = "APPLICA";
            this.btn_apply.UseVisualStyleBackColor = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_Click);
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
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Tag = "OK";
            this.btn_ok.UseVisualStyleBackColor = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txt_DiamRead1);
            this.groupBox2.Controls.Add(this.txt_DiamRead2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txt_DiamRead1
            // 
            resources.ApplyResources(this.txt_DiamRead1, "txt_DiamRead1");
            this.txt_DiamRead1.Name = "txt_DiamRead1";
            // 
            // txt_DiamRead2
            // 
            resources.ApplyResources(this.txt_DiamRead2, "txt_DiamRead2");
            this.txt_DiamRead2.Name = "txt_DiamRead2";
            // 
            // lbl_Limiti
            // 
            resources.ApplyResources(this.lbl_Limiti, "lbl_Limiti");
            this.lbl_Limiti.ForeColor = System.Drawing.Color.Black;
            this.lbl_Limiti.Name = "lbl_Limiti";
            // 
            // DiamMola
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiamMola";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.DiamMola_Shown);
            this.Load += new System.EventHandler(this.DiamMola_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a fixed dialog that edits a group of machine parameters kept in a Hashtable handed in by
 * the caller. On Load, a bit-field option value is split into two checkboxes. Length values are
 * converted from millimetres to the display unit named by "TIPO_VIS", while pressure and time
 * values are shown as stored. Editing a box or toggling a checkbox enables Apply; leaving a box
 * checks it against the parameter's range and shows a database message when it fails. Apply, OK
 * and Ctrl+Return call saveData, which writes the values back into HashConfig and converts lengths
 * back to millimetres.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using StatusBar;
using DLL_UTILITY;
using DLL_MessageDialog;
using DLL_GLOBAL;

namespace ConfigurazioneMACCHINA
{    
	public class BKMParameters : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.CheckBox ck_OrientedCutOnScrapes;
        private System.Windows.Forms.CheckBox ck_OrientedShapeOnScrapes;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.TextBox txt_PressionOriented;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_TimeVarPression;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_PivotOrientedLenght;
        private System.Windows.Forms.TextBox txt_TimeApproach;
        private System.Windows.Forms.TextBox txt_PivotOFF;
        private System.Windows.Forms.TextBox txt_PressionApproach20;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_SafeThick;
		private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Panel panel2;
        private StatusBar.StatusBar statusBar1;

        #region costruttore/distruttore
        /// <summary>
        /// Parameter table received from the constructor and read and written by key; its
        /// "TIPO_VIS" entry is an ArrayList whose first element is the unit code that selects
        /// rounding and numeric checking.
        /// </summary>
        private Hashtable HashConfig;
        /// <summary>
        /// Supplies the selected configuration, current language, database messages, screen capture
        /// and its own CFGParameters table, which txt_Leave and checkValue read the unit code from
        /// instead of HashConfig.
        /// </summary>
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Together with configuration "4", "20" or "17", a true value hides three of the parameter
        /// boxes and their labels in BKMParameters_Load.
        /// </summary>
        private bool Alt3;

        /// <summary>
        /// Disposes the designer container only when called from Dispose() and when it was created,
        /// then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region codice generato da windows form designer
        /// <summary>
        /// Designer layout. The seven parameter text boxes share the same Enter, Leave, TextChanged
        /// and KeyDown handlers, which tell them apart by Name, so a renamed box must also be
        /// renamed in those switch statements. Both option checkboxes share ck_CheckedChanged.
        /// checkBox4, textBox8 and label7 get no handlers.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BKMParameters));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.ck_OrientedCutOnScrapes = new System.Windows.Forms.CheckBox();
            this.ck_OrientedShapeOnScrapes = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.txt_PressionOriented = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_TimeVarPression = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_PivotOrientedLenght = new System.Windows.Forms.TextBox();
            this.txt_TimeApproach = new System.Windows.Forms.TextBox();
            this.txt_PivotOFF = new System.Windows.Forms.TextBox();
            this.txt_PressionApproach20 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_SafeThick = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.statusBar1 = new StatusBar.StatusBar();
            this.groupBox5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.ForeColor = System.Drawing.Color.Black;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_apply
            // 
			resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.ForeColor = System.Drawing.Color.Black;
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_ok
            // 
			resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // ck_OrientedCutOnScrapes
            // 
			resources.ApplyResources(this.ck_OrientedCutOnScrapes, "ck_OrientedCutOnScrapes");
            this.ck_OrientedCutOnScrapes.BackColor = System.Drawing.Color.Transparent;
            this.ck_OrientedCutOnScrapes.ForeColor = System.Drawing.Color.Black;
            this.ck_OrientedCutOnScrapes.Name = "ck_OrientedCutOnScrapes";
            this.ck_OrientedCutOnScrapes.UseVisualStyleBackColor = false;
            this.ck_OrientedCutOnScrapes.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            // 
            // ck_OrientedShapeOnScrapes
            // 
			resources.ApplyResources(this.ck_OrientedShapeOnScrapes, "ck_OrientedShapeOnScrapes");
            this.ck_OrientedShapeOnScrapes.BackColor = System.Drawing.Color.Transparent;
            this.ck_OrientedShapeOnScrapes.ForeColor = System.Drawing.Color.Black;
            this.ck_OrientedShapeOnScrapes.Name = "ck_OrientedShapeOnScrapes";
            this.ck_OrientedShapeOnScrapes.UseVisualStyleBackColor = false;
            this.ck_OrientedShapeOnScrapes.CheckedChanged += new System.EventHandler(this.ck_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.ck_OrientedCutOnScrapes);
            this.groupBox5.Controls.Add(this.ck_OrientedShapeOnScrapes);
            this.groupBox5.Controls.Add(this.checkBox4);
			resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.ForeColor = System.Drawing.Color.Black;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // checkBox4
            // 
			resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // txt_PressionOriented
            // 
			resources.ApplyResources(this.txt_PressionOriented, "txt_PressionOriented");
            this.txt_PressionOriented.ForeColor = System.Drawing.Color.Black;
            this.txt_PressionOriented.Name = "txt_PressionOriented";
            this.txt_PressionOriented.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_PressionOriented.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_PressionOriented.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_PressionOriented.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label4
            // 
			resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label1
            // 
			resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
			resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label3
            // 
			resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txt_TimeVarPression
            // 
			resources.ApplyResources(this.txt_TimeVarPression, "txt_TimeVarPression");
            this.txt_TimeVarPression.ForeColor = System.Drawing.Color.Black;
            this.txt_TimeVarPression.Name = "txt_TimeVarPression";
            this.txt_TimeVarPression.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_TimeVarPression.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_TimeVarPression.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_TimeVarPression.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label5
            // 
			resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // txt_PivotOrientedLenght
            // 
			resources.ApplyResources(this.txt_PivotOrientedLenght, "txt_PivotOrientedLenght");
            this.txt_PivotOrientedLenght.ForeColor = System.Drawing.Color.Black;
            this.txt_PivotOrientedLenght.Name = "txt_PivotOrientedLenght";
            this.txt_PivotOrientedLenght.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_PivotOrientedLenght.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_PivotOrientedLenght.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_PivotOrientedLenght.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_TimeApproach
            // 
			resources.ApplyResources(this.txt_TimeApproach, "txt_TimeApproach");
            this.txt_TimeApproach.ForeColor = System.Drawing.Color.Black;
            this.txt_TimeApproach.Name = "txt_TimeApproach";
            this.txt_TimeApproach.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_TimeApproach.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_TimeApproach.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_TimeApproach.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_PivotOFF
            // 
			resources.ApplyResources(this.txt_PivotOFF, "txt_PivotOFF");
            this.txt_PivotOFF.ForeColor = System.Drawing.Color.Black;
            this.txt_PivotOFF.Name = "txt_PivotOFF";
            this.txt_PivotOFF.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_PivotOFF.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_PivotOFF.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_PivotOFF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_PressionApproach20
            // 
			resources.ApplyResources(this.txt_PressionApproach20, "txt_PressionApproach20");
            this.txt_PressionApproach20.ForeColor = System.Drawing.Color.Black;
            this.txt_PressionApproach20.Name = "txt_PressionApproach20";
            this.txt_PressionApproach20.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_PressionApproach20.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_PressionApproach20.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_PressionApproach20.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label7
            // 
			resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // label8
            // 
			resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // label9
            // 
			resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // txt_SafeThick
            // 
			resources.ApplyResources(this.txt_SafeThick, "txt_SafeThick");
            this.txt_SafeThick.ForeColor = System.Drawing.Color.Black;
            this.txt_SafeThick.Name = "txt_SafeThick";
            this.txt_SafeThick.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_SafeThick.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_SafeThick.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_SafeThick.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // textBox8
            // 
			resources.ApplyResources(this.textBox8, "textBox8");
            this.textBox8.Name = "textBox8";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.statusBar1);
            this.panel2.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // statusBar1
            // 
			resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Black;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "";
            // 
            // BKMParameters
			// 
			this.AcceptButton = this.btn_ok;
			resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.txt_PressionOriented);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_SafeThick);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_TimeVarPression);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_PressionApproach20);
            this.Controls.Add(this.txt_PivotOrientedLenght);
            this.Controls.Add(this.txt_TimeApproach);
            this.Controls.Add(this.txt_PivotOFF);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BKMParameters";
            this.Shown += new System.EventHandler(this.BKMParameters_Shown);
            this.Load += new System.EventHandler(this.BKMParameters_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Left null unless the designer adds components; Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Captured when the form is constructed from the thread's CurrentCulture, which the
        /// constructor does not change; txt_Leave puts it in place of "." in typed numbers.
        /// </summary>
        private string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        #region costruttori
        /// <summary>
        /// The UI culture is set before InitializeComponent so that
        /// ComponentResourceManager.ApplyResources loads the texts and layout for that culture. The
        /// change stays on the calling thread after the dialog closes, and an unknown culture name
        /// makes the CultureInfo constructor throw.
        /// </summary>
        public BKMParameters(Hashtable hashT, string culture, Global _glob, bool bAlt3)
		{
			HashConfig = hashT;
			// cambio culture
			Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);

			_Global = _glob;

			this.Alt3 = bAlt3;
			
			//
			// Il metodo di chiamata di Windows Form Designer è richiesto per la gestione della finestra
			//
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Loads the values in a fixed order. Setting each Text and Checked here raises TextChanged
		/// and CheckedChanged, which enable Apply; BKMParameters_Shown disables it again
		/// afterwards.
		/// </summary>
		private void BKMParameters_Load(object sender, System.EventArgs e)
		{
            int intOption;
		// carico dati da hashtables
			intOption = Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("OpBkm", HashConfig));
            // Bit 0 drives the first checkbox and bit 1 the second: a stored value of 3 checks
            // both, and 2 checks only ck_OrientedShapeOnScrapes.
            ck_OrientedCutOnScrapes.Checked = ((intOption & 0x1) == 0) ? false : true;
            ck_OrientedShapeOnScrapes.Checked = ((intOption & 0x2) == 0) ? false : true;

            txt_PivotOrientedLenght.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pivotOrientLen", HashConfig);
            txt_PivotOFF.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pivotOff", HashConfig);
            txt_SafeThick.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("thickGlassSafe", HashConfig);

			// With unit code 0 the stored millimetre value is rounded to two decimals before
			// ConvDaMM formats it, so 12.3456 is shown from 12.35. Any other code passes the
			// unrounded value. Both branches overwrite the three texts just assigned above.
			if (Convert.ToInt32(((ArrayList)HashConfig["TIPO_VIS"])[0]) == 0)
			{
                txt_PivotOrientedLenght.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)), Math.Round(UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pivotOrientLen", HashConfig)), 2));
                txt_PivotOFF.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)), Math.Round(UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pivotOff", HashConfig)), 2));
                txt_SafeThick.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)), Math.Round(UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("thickGlassSafe", HashConfig)), 2));
            }
            else
            {
                txt_PivotOrientedLenght.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pivotOrientLen", HashConfig)));
                txt_PivotOFF.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("pivotOff", HashConfig)));
                txt_SafeThick.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("thickGlassSafe", HashConfig)));
            }


            // Pressure and time values are copied as stored, with no unit conversion in either
            // direction.
            txt_PressionOriented.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("presOrient", HashConfig);
            txt_TimeVarPression.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("tVarPres", HashConfig);
            txt_PressionApproach20.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("presAppr20", HashConfig);
            txt_TimeApproach.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("tApproc", HashConfig);

            // The three boxes and their labels are hidden only when Alt3 is true and the
            // configuration is one of the three listed codes; otherwise they are made visible. The
            // arrow-key navigation in txt_KeyDown checks Visible to skip hidden boxes. saveData
            // still writes their text.
            if( (_Global.ConfigurazioneScelta == "4" || _Global.ConfigurazioneScelta == "20" || _Global.ConfigurazioneScelta == "17") && Alt3)
            {
                label1.Visible = false;
                txt_PivotOFF.Visible = false;
                label5.Visible = false;
                txt_TimeVarPression.Visible = false;
                label9.Visible = false;
                txt_SafeThick.Visible = false;
            }
            else
            {
                label1.Visible = true;
                txt_PivotOFF.Visible = true;
                label5.Visible = true;
                txt_TimeVarPression.Visible = true;
                label9.Visible = true;
                txt_SafeThick.Visible = true;
            }

		}

        /// <summary>
        /// Does nothing unless Apply is enabled, meaning something changed since the dialog was
        /// shown or since the last Apply. This is why OK after Apply does not write again.
        /// </summary>
        private void saveData()
        {
            if (btn_apply.Enabled)
            {
                // The option value is rebuilt from zero, so only bits 0 and 1 survive. For
                // example, a stored 5 with only the first box checked is saved as 1.
                int valore = 0;
                
                if (ck_OrientedCutOnScrapes.Checked)
                    valore |= 0x00001;

                if (ck_OrientedShapeOnScrapes.Checked)
                    valore |= 0x00002;
                
                UTILITY.SetValueToHashParameters("OpBkm", valore, ref HashConfig);

                // Lengths are converted back to millimetres; the other values are stored exactly
                // as shown in the box.
                UTILITY.SetValueToHashParameters("pivotOrientLen", DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)), txt_PivotOrientedLenght.Text), ref HashConfig);
                UTILITY.SetValueToHashParameters("pivotOff", DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)), txt_PivotOFF.Text), ref HashConfig);
                UTILITY.SetValueToHashParameters("presOrient", txt_PressionOriented.Text, ref HashConfig);
                UTILITY.SetValueToHashParameters("tVarPres", txt_TimeVarPression.Text, ref HashConfig);
                UTILITY.SetValueToHashParameters("presAppr20", txt_PressionApproach20.Text, ref HashConfig);
                UTILITY.SetValueToHashParameters("thickGlassSafe", DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)), txt_SafeThick.Text), ref HashConfig);
                UTILITY.SetValueToHashParameters("tApproc", txt_TimeApproach.Text, ref HashConfig);

            }

        }

        /// <summary>
        /// Saves any pending change, then closes.
        /// </summary>
        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            saveData();
            Close();

        }

        /// <summary>
        /// Disabling Apply after saving makes a second Apply, or a later OK, a no-op until another
        /// edit re-enables it.
        /// </summary>
        private void btn_apply_Click(object sender, System.EventArgs e)
        {
            saveData();
            btn_apply.Enabled = false;
        }

        /// <summary>
        /// Closes without calling saveData; values already written by Apply stay in HashConfig.
        /// </summary>
        private void btn_cancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Enables Apply on any edit. With unit code 0 the text must be numeric and non-empty, or
        /// be exactly "-" so a negative number can be started. Anything else, such as "1a", clears
        /// the box. Clearing raises TextChanged again with empty text, which fails the same test.
        /// Empty text always leaves Apply disabled under unit code 0.
        /// </summary>
        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            TextBox txtTmp = (TextBox)sender;

            
            if (Convert.ToInt32(((ArrayList)HashConfig["TIPO_VIS"])[0]) == 0)
            {
                if ((DLL_UTILITY.UTILITY.IsNumeric(txtTmp.Text) && txtTmp.Text != "") || txtTmp.Text == "-")
                    btn_apply.Enabled = true;
                else
                {
                    btn_apply.Enabled = false;
                    txtTmp.Text = "";
                    txtTmp.Select();
                }
            }
            else
                btn_apply.Enabled = true;

        }

        /// <summary>
        /// On focus, shows the box's range in the status bar, formatted through ConvLimiti with the
        /// parameter's unit, followed by that unit string.
        /// </summary>
        private void txt_Enter(object sender, System.EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;

            switch (txtBox.Name)
            {
                case "txt_PivotOrientedLenght":
                    statusBar1.Value = DLL_UTILITY.UTILITY.ConvLimiti(DLL_UTILITY.UTILITY.GetUnitFromHashParameter("pivotOrientLen", HashConfig), DLL_UTILITY.UTILITY.GetRangeFromHashParameter("pivotOrientLen", HashConfig)) + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("pivotOrientLen", HashConfig);
                    break;
                case "txt_PivotOFF":
                    statusBar1.Value = DLL_UTILITY.UTILITY.ConvLimiti(DLL_UTILITY.UTILITY.GetUnitFromHashParameter("pivotOff", HashConfig), DLL_UTILITY.UTILITY.GetRangeFromHashParameter("pivotOff", HashConfig)) + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("pivotOff", HashConfig);
                    break;
                case "txt_PressionOriented":
                    statusBar1.Value = DLL_UTILITY.UTILITY.ConvLimiti(DLL_UTILITY.UTILITY.GetUnitFromHashParameter("presOrient", HashConfig), DLL_UTILITY.UTILITY.GetRangeFromHashParameter("presOrient", HashConfig)) + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("presOrient", HashConfig);
                    break;
                case "txt_TimeVarPression":
                    statusBar1.Value = DLL_UTILITY.UTILITY.ConvLimiti(DLL_UTILITY.UTILITY.GetUnitFromHashParameter("tVarPres", HashConfig), DLL_UTILITY.UTILITY.GetRangeFromHashParameter("tVarPres", HashConfig)) + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("tVarPres", HashConfig);
                    break;
                case "txt_SafeThick":
                    statusBar1.Value = DLL_UTILITY.UTILITY.ConvLimiti(DLL_UTILITY.UTILITY.GetUnitFromHashParameter("thickGlassSafe", HashConfig), DLL_UTILITY.UTILITY.GetRangeFromHashParameter("thickGlassSafe", HashConfig)) + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("thickGlassSafe", HashConfig);
                    break;
                case "txt_PressionApproach20":
                    statusBar1.Value = DLL_UTILITY.UTILITY.ConvLimiti(DLL_UTILITY.UTILITY.GetUnitFromHashParameter("presAppr20", HashConfig), DLL_UTILITY.UTILITY.GetRangeFromHashParameter("presAppr20", HashConfig)) + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("presAppr20", HashConfig);
                    break;
                case "txt_TimeApproach":
                    // Only the approach time passes the extra argument 1000 to ConvLimiti.
                    statusBar1.Value = DLL_UTILITY.UTILITY.ConvLimiti(DLL_UTILITY.UTILITY.GetUnitFromHashParameter("tApproc", HashConfig), DLL_UTILITY.UTILITY.GetRangeFromHashParameter("tApproc", HashConfig), 1000) + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("tApproc", HashConfig);
                    break;
            }

        }

        /// <summary>
        /// Normalises the text of the length boxes and the approach-pressure box before validation;
        /// the two time boxes and the oriented-pressure box are left as typed. Any box that then
        /// fails checkValue gets the focus back.
        /// </summary>
        private void txt_Leave(object sender, System.EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;

            if (txtBox.Name != "txt_TimeApproach" && txtBox.Name != "txt_PressionOriented" && txtBox.Name != "txt_TimeVarPression")
            {
                // With unit code 2 the text is reformatted by ModStrPollFraz. Otherwise each "."
                // becomes the culture separator, so "12.5" turns into "12,5" under a comma
                // culture.
                if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                    txtBox.Text = _Global.ModStrPollFraz(txtBox.Text);
                else
                    txtBox.Text = txtBox.Text.Replace(".", currSeparator);
            }

            if (checkValue(txtBox) != 0)
            {
                txtBox.Focus();
            }
        }



        /// <summary>
        /// Validates one box against its stored range and returns 0 when valid, -1 when too low and
        /// -2 when too high or when the value or range is empty. A message is shown for every
        /// non-zero result.
        /// </summary>
        private int checkValue(TextBox textBox)
        {
            string strRange = "";
            string strValue = "";
            int value;
            int intRetVal = 0;

            switch (textBox.Name)
            {
                case "txt_PivotOrientedLenght":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("pivotOrientLen", HashConfig);
                    strValue = txt_PivotOrientedLenght.Text;
                    break;
                case "txt_PivotOFF":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("pivotOff", HashConfig);
                    strValue = txt_PivotOFF.Text;
                    break;
                case "txt_PressionOriented":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("presOrient", HashConfig);
                    strValue = txt_PressionOriented.Text;
                    break;
                case "txt_TimeVarPression":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("tVarPres", HashConfig);
                    strValue = txt_TimeVarPression.Text;
                    break;
                case "txt_SafeThick":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("thickGlassSafe", HashConfig);
                    strValue = txt_SafeThick.Text;
                    break;
                case "txt_PressionApproach20":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("presAppr20", HashConfig);
                    strValue = txt_PressionApproach20.Text;
                    break;
                case "txt_TimeApproach":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("tApproc", HashConfig);
                    strValue = txt_TimeApproach.Text;
                    break;
            }

            // The value is converted with ConvInMM for every box, pressures and times included,
            // before ControllaValiditaDato compares it with the range text in which "÷" has been
            // replaced by "%".
            if (strValue != "" && strRange != "")
            {
                strRange = strRange.Replace("÷", "%");
                strValue = DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), strValue);
                // il valore di intRet corrisponde a:
                // 0 se il valore del dato è corretto
                // -1 se il valore del dato è troppo basso
                // -2 se il valore del dato è troppo alto
                intRetVal = _Global.ControllaValiditaDato(strRange, strValue);

                if (intRetVal == -1)
                {
                    // Message id 1003 is looked up for the current configuration and language and
                    // shown with the OK style. Too-high values use id 1002 with the ATTENTION
                    // style.
                    value = 1003;
                    
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(value.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OK, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
                else if (intRetVal == -2)
                {
                    value = 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(value.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ATTENTION, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
            }
            else
            {
                // An empty value, or a parameter without a range, is reported with the too-high
                // message and counted as -2, so txt_Leave keeps the focus in the box.
                value = 1002;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(value.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ATTENTION, _Global.CurrentLanguage);
                textBox.SelectAll();
                textBox.Focus();
                intRetVal = -2;
            }


            return intRetVal;

        }

        /// <summary>
        /// Keyboard handling shared by all parameter boxes. The Ctrl+Shift+F2 screen capture is
        /// handled first and ends the handler.
        /// </summary>
        private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
			if (e.Control && e.Shift && e.KeyCode == Keys.F2)
			{
				_Global.CatturaSalvaVideata(this);
				return;
			}
			
			TextBox textBox = (TextBox)sender;

            switch(e.Modifiers)
            {
                case Keys.None:
                    // Return or Down moves forward through PivotOrientedLenght, PivotOFF,
                    // TimeApproach, PressionOriented, TimeVarPression, PressionApproach20 and
                    // SafeThick, skipping hidden boxes. Moving focus triggers txt_Leave validation
                    // of the box being left. Down from txt_SafeThick has no case and does nothing.
                    if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                    {
                        switch(textBox.Name)
                        {
                            case "txt_PivotOrientedLenght":
                                if (txt_PivotOFF.Visible)
                                {
                                    txt_PivotOFF.Focus();
                                    txt_PivotOFF.SelectAll();
                                }
                                else
                                {
                                    txt_TimeApproach.Focus();
                                    txt_TimeApproach.SelectAll();
                                }
                                break;
                            case "txt_PivotOFF":
                                txt_TimeApproach.Focus();
                                txt_TimeApproach.SelectAll();
                                break;
                            case "txt_TimeApproach":
                                txt_PressionOriented.Focus();
                                txt_PressionOriented.SelectAll();
                                break;
                            case "txt_PressionOriented":
                                if (txt_TimeVarPression.Visible)
                                {
                                    txt_TimeVarPression.Focus();
                                    txt_TimeVarPression.SelectAll();
                                }
                                else
                                {
                                    if (txt_PressionApproach20.Visible)
                                    {
                                        txt_PressionApproach20.Focus();
                                        txt_PressionApproach20.SelectAll();
                                    }
                                    else
                                    {
                                        txt_SafeThick.Focus();
                                        txt_SafeThick.SelectAll();
                                    }
                                }
                                break;
                            case "txt_TimeVarPression":
                                if (txt_PressionApproach20.Visible)
                                {
                                    txt_PressionApproach20.Focus();
                                    txt_PressionApproach20.SelectAll();
                                }
                                else
                                {
                                    if (txt_SafeThick.Visible)
                                    {
                                        txt_SafeThick.Focus();
                                        txt_SafeThick.SelectAll();
                                    }
                                }
                                break;
                            case "txt_PressionApproach20":
                                if (txt_SafeThick.Visible)
                                {
                                    txt_SafeThick.Focus();
                                    txt_SafeThick.SelectAll();
                                }
                                break;
                        }

                    }
                    else if(e.KeyCode == Keys.Up)
                    {
						// Up walks the same order backwards, skipping hidden boxes; Up from
						// txt_PivotOrientedLenght has no case and stays put.
						switch(textBox.Name)
						{
							case "txt_PivotOFF":
								txt_PivotOrientedLenght.Focus();
								txt_PivotOrientedLenght.SelectAll();
								break;
							case "txt_TimeApproach":
                                if (txt_PivotOFF.Visible)
                                {
                                    txt_PivotOFF.Focus();
                                    txt_PivotOFF.SelectAll();
                                }
                                else
                                {
                                    txt_PivotOrientedLenght.Focus();
                                    txt_PivotOrientedLenght.SelectAll();
                                }
								break;
							case "txt_PressionOriented":
								txt_TimeApproach.Focus();
								txt_TimeApproach.SelectAll();
								break;
							case "txt_TimeVarPression":
								txt_PressionOriented.Focus();
								txt_PressionOriented.SelectAll();
								break;
							case "txt_PressionApproach20":
								if (txt_TimeVarPression.Visible)
                                {
								    txt_TimeVarPression.Focus();
								    txt_TimeVarPression.SelectAll();
                                }
                                else
                                {
                                    txt_PressionOriented.Focus();
								    txt_PressionOriented.SelectAll();
                                }
								break;
							case "txt_SafeThick":
                                if (txt_PressionApproach20.Visible)
                                {
                                    txt_PressionApproach20.Focus();
                                    txt_PressionApproach20.SelectAll();
                                }
                                else
                                {
                                    if (txt_TimeVarPression.Visible)
                                    {
                                        txt_TimeVarPression.Focus();
                                        txt_TimeVarPression.SelectAll();
                                    }
                                    else
                                    {
                                        txt_PressionOriented.Focus();
                                        txt_PressionOriented.SelectAll();
                                    }
                                }
								break;
						}
                    }
                    else if(e.KeyCode == Keys.Escape)
					{
						// Escape closes without saving, like Cancel.
						Close();
					}
                    break;
                // Ctrl+Return saves only if Apply is enabled, then always closes.
                case Keys.Control:
                    if(e.KeyCode == Keys.Return)
                    {
                        if (btn_apply.Enabled)
                            saveData();
                        Close();

                    }
                    break;

            }


        }

        /// <summary>
        /// Runs after Load, so it clears the Apply state that Load's text and checkbox assignments
        /// turned on. Editing then starts from the first length box.
        /// </summary>
        private void BKMParameters_Shown(object sender, EventArgs e)
        {
            txt_PivotOrientedLenght.Focus();
            btn_apply.Enabled = false;

        }

        /// <summary>
        /// Toggling either option enables Apply and clears any range text left in the status bar.
        /// </summary>
        private void ck_CheckedChanged(object sender, System.EventArgs e)
        {
            btn_apply.Enabled = true;
            statusBar1.Value = "";
        }
    }
}

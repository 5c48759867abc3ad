/*
 * Loads a machine's axis speed, acceleration and grinding-wheel settings from a shared Hashtable
 * into a localized form, lets the user edit them, and writes them back into the same table. Load
 * copies eleven keyed values into text boxes, sets the jerk check box and the grinding group from
 * bit 0 of two integer keys, and fills the read-only average accelerations. As the user moves
 * between boxes, Enter shows the key's range and unit in the status bar, Leave range-checks the
 * text through _Global and holds focus on a rejected box, and KeyDown steps through a fixed field
 * order. The Apply button's Enabled state serves as the pending-changes flag: edits and jerk
 * clicks set it, an emptied box, Load and each save clear it, and saveData writes only while it is
 * set. OK, Apply and Ctrl+Enter save through saveData, while Cancel and Escape close without
 * writing.
 */
namespace ConfigurazioneMACCHINA
{
    using StatusBar;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the axis speed, acceleration and grinding-wheel limits held in the configuration
    /// table. Each text box maps to one table key, both by its control Name and in saveData, so
    /// renaming a box requires updating the switches in checkValue, txt_Enter and txt_KeyDown.
    /// </summary>
    public class SpeedParameters : Form
    {
        private Button btn_apply;
        private Button btn_cancel;
        private Button btn_ok;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox ck_Jerk;        
        private IContainer components = null;
        /// <summary>
        /// The separator is captured once, from the culture of the thread that creates the form,
        /// and is used to normalise typed decimals in checkValue.
        /// </summary>
        private string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        /// <summary>
        /// The culture name passed to the constructor, reused as the language for every message
        /// lookup and message box.
        /// </summary>
        private string CurrentLanguage;
        /// <summary>
        /// Holds the grinding-wheel boxes and their averages, enabled or disabled as a whole from
        /// the Accessori flag in Load.
        /// </summary>
        private GroupBox gb_Grind;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox6;
        /// <summary>
        /// The only source and target of values: every box's value, range and unit, plus TIPO_VIS,
        /// jerkMode and Accessori, are read from it by key through the DLL_UTILITY helpers.
        /// </summary>
        private Hashtable HashConfig;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label13;
        private Label label12;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        /// <summary>
        /// Supplies range validation, message text and the Ctrl+Shift+F2 handler; a null instance
        /// would throw on the first range check or on that shortcut.
        /// </summary>
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Shows the focused field's range and unit, written by txt_Enter; it starts empty and is
        /// outside the tab order.
        /// </summary>
        private global::StatusBar.StatusBar statusBar1;                
        private TextBox txt_AccelerationX;
        private TextBox txt_AccelerationXMedio;
        private TextBox txt_AccelerationY;
        private TextBox txt_AccelerationYMedio;
        private TextBox txt_GrindXAcceleration;
        private TextBox txt_GrindXAccelerationMedio;
        private TextBox txt_GrindYAcceleration;
        private TextBox txt_GrindYAccelerationMedio;
        private TextBox txt_RapidAccelerationX;
        private TextBox txt_RapidAccelerationXMedio;
        private TextBox txt_RapidAccelerationY;
        private TextBox txt_RapidAccelerationYMedio;
        private TextBox txt_RapidSpeedX;
        private TextBox txt_RapidSpeedY;
        private TextBox txt_SpeedX;
        private TextBox txt_SpeedY;
        private TextBox txt_YGrindMaxV;

        /// <summary>
        /// HashConfig is kept by reference and edited in place by saveData, so the caller sees
        /// saved values in the same table it passed in.
        /// </summary>
        public SpeedParameters(Hashtable hashT, string culture, DLL_GLOBAL.Global _glob)
        {
            this.HashConfig = hashT;
            this.CurrentLanguage = culture;
            _Global = _glob;
            // The UI culture must be set before InitializeComponent, so the resource manager there
            // loads the localized texts and layout.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows each average acceleration as the entered acceleration divided by 1.5, truncated
        /// toward zero. For example, 3000 gives 2000 and 100 gives 66. Text that ConvertiInDouble
        /// cannot read yields whatever that helper returns.
        /// </summary>
        private void AggiornaAccelerazioniMedie()
        {
            // Only these six read-only, non-tab-stop boxes are written, and this method is their
            // only writer. Negative entries truncate toward zero as well: -100 / 1.5 = -66.67,
            // shown as -66.
            this.txt_AccelerationXMedio.Text = ((int)(DLL_UTILITY.UTILITY.ConvertiInDouble(this.txt_AccelerationX.Text) / 1.5)).ToString();
            this.txt_AccelerationYMedio.Text = ((int)(DLL_UTILITY.UTILITY.ConvertiInDouble(this.txt_AccelerationY.Text) / 1.5)).ToString();
            this.txt_RapidAccelerationXMedio.Text = ((int)(DLL_UTILITY.UTILITY.ConvertiInDouble(this.txt_RapidAccelerationX.Text) / 1.5)).ToString();
            this.txt_RapidAccelerationYMedio.Text = ((int)(DLL_UTILITY.UTILITY.ConvertiInDouble(this.txt_RapidAccelerationY.Text) / 1.5)).ToString();
            this.txt_GrindXAccelerationMedio.Text = ((int)(DLL_UTILITY.UTILITY.ConvertiInDouble(this.txt_GrindXAcceleration.Text) / 1.5)).ToString();
            this.txt_GrindYAccelerationMedio.Text = ((int)(DLL_UTILITY.UTILITY.ConvertiInDouble(this.txt_GrindYAcceleration.Text) / 1.5)).ToString();
        }

        /// <summary>
        /// Apply is disabled after saving, so a second Apply without further edits writes nothing.
        /// </summary>
        private void btn_apply_Click(object sender, EventArgs e)
        {
            // Saving comes before disabling, because saveData returns without writing once Apply
            // is disabled.
            this.saveData();
            this.btn_apply.Enabled = false;
        }

        /// <summary>
        /// Closing discards edits, but values already written by an earlier Apply stay in
        /// HashConfig.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // btn_cancel also carries DialogResult.Cancel, which a caller using ShowDialog can
            // read after this Close.
            base.Close();
        }

        /// <summary>
        /// saveData does nothing when Apply is disabled, so OK with no pending changes just closes.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.saveData();
            // Close follows the save whether or not anything was written.
            base.Close();
        }

        /// <summary>
        /// Looks up the range for the box by its control Name and checks the box's text against it,
        /// returning 0 when accepted. For acceleration boxes it also refreshes the average fields
        /// first, so they follow the typed value even when that value is rejected.
        /// </summary>
        private int checkValue(TextBox textBox)
        {
            int idMsg;
            // Starts at 0, so any skipped check reports success.
            int intRetVal = 0;
            string strRange = "";
            string strValue = "";
            // Cases match the control's Name string, not the field. A box whose Name has no case
            // keeps both strings empty, so the check below is skipped and 0 is returned.
            switch (textBox.Name)
            {
                case "txt_SpeedX":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velX", this.HashConfig);
                    strValue = this.txt_SpeedX.Text;
                    break;

                case "txt_SpeedY":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velY", this.HashConfig);
                    strValue = this.txt_SpeedY.Text;
                    break;

                case "txt_RapidSpeedX":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velVuotoX", this.HashConfig);
                    strValue = this.txt_RapidSpeedX.Text;
                    break;

                case "txt_RapidSpeedY":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velVuotoY", this.HashConfig);
                    strValue = this.txt_RapidSpeedY.Text;
                    break;

                case "txt_AccelerationX":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accX", this.HashConfig);
                    strValue = this.txt_AccelerationX.Text;
                    AggiornaAccelerazioniMedie();
                    break;

                case "txt_AccelerationY":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accY", this.HashConfig);
                    strValue = this.txt_AccelerationY.Text;
                    AggiornaAccelerazioniMedie();
                    break;

                case "txt_RapidAccelerationX":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accVuotoX", this.HashConfig);
                    strValue = this.txt_RapidAccelerationX.Text;
                    AggiornaAccelerazioniMedie();
                    break;

                case "txt_RapidAccelerationY":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accVuotoY", this.HashConfig);
                    strValue = this.txt_RapidAccelerationY.Text;
                    AggiornaAccelerazioniMedie();
                    break;

                case "txt_GrindXAcceleration":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accelMolaX", this.HashConfig);
                    strValue = this.txt_GrindXAcceleration.Text;
                    AggiornaAccelerazioniMedie();
                    break;

                case "txt_GrindYAcceleration":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accelMolaY", this.HashConfig);
                    strValue = this.txt_GrindYAcceleration.Text;
                    AggiornaAccelerazioniMedie();
                    break;

                case "txt_YGrindMaxV":
                    strRange = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velYMaxMola", this.HashConfig);
                    strValue = this.txt_YGrindMaxV.Text;
                    break;
            }
            // Validation is skipped, and 0 is returned, when TIPO_VIS is 2 or when either the
            // range or the typed text is empty. The caller then treats the field as valid.
            if ((Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)) != 2) && ((strValue != "") && (strRange != "")))
            {
                // The table stores ranges with "%" as the separator, and txt_Enter shows them with
                // "÷", so the display form is turned back into "%" before checking.
                strRange = strRange.Replace("÷", "%");
                // A typed dot is replaced with the current culture's decimal separator, so "12.5"
                // is checked as "12,5" under a comma culture.
                strValue = strValue.Replace(".", this.currSeparator);
                // Any nonzero result makes txt_Leave pull focus back into the box. Only -1 and -2
                // show a message, and each uses its own message id and button set.
                intRetVal = _Global.ControllaValiditaDato(strRange, strValue);
                if (intRetVal == -1)
                {
                    // idMsg.ToString() passes the id as decimal digits. The text is looked up for
                    // the chosen configuration and the current language.
                    idMsg = 0x3eb;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, this.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BUTTON_OK, this.CurrentLanguage);
                    // Selecting all the text lets the next keystroke replace the rejected value,
                    // while txt_Leave restores focus.
                    textBox.SelectAll();
                }
                else if (intRetVal == -2)
                {
                    idMsg = 0x3ea;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMsg.ToString(), _Global.ConfigurazioneScelta, this.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.BUTTON_NO, this.CurrentLanguage);
                    textBox.SelectAll();
                }
            }
            // Returns 0 when the check is skipped or accepted, and otherwise the validator's code
            // unchanged; the caller only compares it with 0.
            return intRetVal;

        }

        /// <summary>
        /// Toggling jerk mode counts as a change, so Apply is enabled even if no text was edited.
        /// </summary>
        private void ck_Jerk_Click(object sender, EventArgs e)
        {
            // Unlike txt_TextChanged, this never disables Apply, so clicking twice back to the
            // original state still counts as a change.
            this.btn_apply.Enabled = true;
        }

        /// <summary>
        /// Gives the jerk check box the same Ctrl+Enter save-and-close shortcut as the text boxes,
        /// since it does not use txt_KeyDown.
        /// </summary>
        private void ck_Jerk_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+Enter or Alt+Enter on the check
            // box does nothing.
            switch (e.Modifiers)
            {
                case Keys.Control:
                    if (e.KeyCode == Keys.Return)
                    {
                        // Mirrors the test inside saveData, so the call is skipped when nothing is
                        // pending.
                        if (this.btn_apply.Enabled)
                        {
                            this.saveData();
                        }
                        base.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the components container when present, then lets Form dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so with the code here it stays null
            // and only base.Dispose releases resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and applies texts, sizes and positions from the form's resources
        /// for the current UI culture. It wires each of the eleven editable boxes to the same
        /// TextChanged, Enter, KeyDown and Leave handlers, and wires Load and Shown on the form.
        /// The six average boxes get no handlers, are read-only and skip tab stops, and only
        /// ck_Jerk gets Click and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurazioneMACCHINA.SpeedParameters));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_SpeedX = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_SpeedY = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_AccelerationXMedio = new System.Windows.Forms.TextBox();
            this.txt_AccelerationYMedio = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_AccelerationX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_AccelerationY = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_RapidSpeedX = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_RapidSpeedY = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_RapidAccelerationXMedio = new System.Windows.Forms.TextBox();
            this.txt_RapidAccelerationYMedio = new System.Windows.Forms.TextBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_RapidAccelerationX = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_RapidAccelerationY = new System.Windows.Forms.TextBox();
            this.gb_Grind = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_GrindXAccelerationMedio = new System.Windows.Forms.TextBox();
            this.txt_GrindYAccelerationMedio = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_GrindXAcceleration = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_YGrindMaxV = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_GrindYAcceleration = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.ck_Jerk = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.statusBar1 = new global::StatusBar.StatusBar();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gb_Grind.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.checkBox5);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.txt_SpeedX);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.txt_SpeedY);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // txt_SpeedX
            // 
            resources.ApplyResources(this.txt_SpeedX, "txt_SpeedX");
            this.txt_SpeedX.ForeColor = System.Drawing.Color.Black;
            this.txt_SpeedX.Name = "txt_SpeedX";
            this.txt_SpeedX.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_SpeedX.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_SpeedX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_SpeedX.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // txt_SpeedY
            // 
            resources.ApplyResources(this.txt_SpeedY, "txt_SpeedY");
            this.txt_SpeedY.ForeColor = System.Drawing.Color.Black;
            this.txt_SpeedY.Name = "txt_SpeedY";
            this.txt_SpeedY.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_SpeedY.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_SpeedY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_SpeedY.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txt_AccelerationXMedio);
            this.groupBox1.Controls.Add(this.txt_AccelerationYMedio);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_AccelerationX);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_AccelerationY);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // txt_AccelerationXMedio
            // 
            resources.ApplyResources(this.txt_AccelerationXMedio, "txt_AccelerationXMedio");
            this.txt_AccelerationXMedio.ForeColor = System.Drawing.Color.Black;
            this.txt_AccelerationXMedio.Name = "txt_AccelerationXMedio";
            this.txt_AccelerationXMedio.ReadOnly = true;
            this.txt_AccelerationXMedio.TabStop = false;
            // 
            // txt_AccelerationYMedio
            // 
            resources.ApplyResources(this.txt_AccelerationYMedio, "txt_AccelerationYMedio");
            this.txt_AccelerationYMedio.ForeColor = System.Drawing.Color.Black;
            this.txt_AccelerationYMedio.Name = "txt_AccelerationYMedio";
            this.txt_AccelerationYMedio.ReadOnly = true;
            this.txt_AccelerationYMedio.TabStop = false;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // txt_AccelerationX
            // 
            resources.ApplyResources(this.txt_AccelerationX, "txt_AccelerationX");
            this.txt_AccelerationX.ForeColor = System.Drawing.Color.Black;
            this.txt_AccelerationX.Name = "txt_AccelerationX";
            this.txt_AccelerationX.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_AccelerationX.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_AccelerationX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_AccelerationX.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txt_AccelerationY
            // 
            resources.ApplyResources(this.txt_AccelerationY, "txt_AccelerationY");
            this.txt_AccelerationY.ForeColor = System.Drawing.Color.Black;
            this.txt_AccelerationY.Name = "txt_AccelerationY";
            this.txt_AccelerationY.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_AccelerationY.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_AccelerationY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_AccelerationY.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txt_RapidSpeedX);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txt_RapidSpeedY);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txt_RapidSpeedX
            // 
            resources.ApplyResources(this.txt_RapidSpeedX, "txt_RapidSpeedX");
            this.txt_RapidSpeedX.ForeColor = System.Drawing.Color.Black;
            this.txt_RapidSpeedX.Name = "txt_RapidSpeedX";
            this.txt_RapidSpeedX.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_RapidSpeedX.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_RapidSpeedX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_RapidSpeedX.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // txt_RapidSpeedY
            // 
            resources.ApplyResources(this.txt_RapidSpeedY, "txt_RapidSpeedY");
            this.txt_RapidSpeedY.ForeColor = System.Drawing.Color.Black;
            this.txt_RapidSpeedY.Name = "txt_RapidSpeedY";
            this.txt_RapidSpeedY.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_RapidSpeedY.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_RapidSpeedY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_RapidSpeedY.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.txt_RapidAccelerationXMedio);
            this.groupBox3.Controls.Add(this.txt_RapidAccelerationYMedio);
            this.groupBox3.Controls.Add(this.checkBox3);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txt_RapidAccelerationX);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txt_RapidAccelerationY);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            // 
            // txt_RapidAccelerationXMedio
            // 
            resources.ApplyResources(this.txt_RapidAccelerationXMedio, "txt_RapidAccelerationXMedio");
            this.txt_RapidAccelerationXMedio.ForeColor = System.Drawing.Color.Black;
            this.txt_RapidAccelerationXMedio.Name = "txt_RapidAccelerationXMedio";
            this.txt_RapidAccelerationXMedio.ReadOnly = true;
            this.txt_RapidAccelerationXMedio.TabStop = false;
            // 
            // txt_RapidAccelerationYMedio
            // 
            resources.ApplyResources(this.txt_RapidAccelerationYMedio, "txt_RapidAccelerationYMedio");
            this.txt_RapidAccelerationYMedio.ForeColor = System.Drawing.Color.Black;
            this.txt_RapidAccelerationYMedio.Name = "txt_RapidAccelerationYMedio";
            this.txt_RapidAccelerationYMedio.ReadOnly = true;
            this.txt_RapidAccelerationYMedio.TabStop = false;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // txt_RapidAccelerationX
            // 
            resources.ApplyResources(this.txt_RapidAccelerationX, "txt_RapidAccelerationX");
            this.txt_RapidAccelerationX.ForeColor = System.Drawing.Color.Black;
            this.txt_RapidAccelerationX.Name = "txt_RapidAccelerationX";
            this.txt_RapidAccelerationX.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_RapidAccelerationX.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_RapidAccelerationX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_RapidAccelerationX.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // txt_RapidAccelerationY
            // 
            resources.ApplyResources(this.txt_RapidAccelerationY, "txt_RapidAccelerationY");
            this.txt_RapidAccelerationY.ForeColor = System.Drawing.Color.Black;
            this.txt_RapidAccelerationY.Name = "txt_RapidAccelerationY";
            this.txt_RapidAccelerationY.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_RapidAccelerationY.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_RapidAccelerationY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_RapidAccelerationY.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // gb_Grind
            // 
            this.gb_Grind.BackColor = System.Drawing.Color.Transparent;
            this.gb_Grind.Controls.Add(this.label17);
            this.gb_Grind.Controls.Add(this.txt_GrindXAccelerationMedio);
            this.gb_Grind.Controls.Add(this.txt_GrindYAccelerationMedio);
            this.gb_Grind.Controls.Add(this.label16);
            this.gb_Grind.Controls.Add(this.checkBox4);
            this.gb_Grind.Controls.Add(this.label7);
            this.gb_Grind.Controls.Add(this.txt_GrindXAcceleration);
            this.gb_Grind.Controls.Add(this.label11);
            this.gb_Grind.Controls.Add(this.txt_YGrindMaxV);
            this.gb_Grind.Controls.Add(this.label8);
            this.gb_Grind.Controls.Add(this.txt_GrindYAcceleration);
            resources.ApplyResources(this.gb_Grind, "gb_Grind");
            this.gb_Grind.ForeColor = System.Drawing.Color.Black;
            this.gb_Grind.Name = "gb_Grind";
            this.gb_Grind.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Name = "label17";
            // 
            // txt_GrindXAccelerationMedio
            // 
            resources.ApplyResources(this.txt_GrindXAccelerationMedio, "txt_GrindXAccelerationMedio");
            this.txt_GrindXAccelerationMedio.ForeColor = System.Drawing.Color.Black;
            this.txt_GrindXAccelerationMedio.Name = "txt_GrindXAccelerationMedio";
            this.txt_GrindXAccelerationMedio.ReadOnly = true;
            this.txt_GrindXAccelerationMedio.TabStop = false;
            // 
            // txt_GrindYAccelerationMedio
            // 
            resources.ApplyResources(this.txt_GrindYAccelerationMedio, "txt_GrindYAccelerationMedio");
            this.txt_GrindYAccelerationMedio.ForeColor = System.Drawing.Color.Black;
            this.txt_GrindYAccelerationMedio.Name = "txt_GrindYAccelerationMedio";
            this.txt_GrindYAccelerationMedio.ReadOnly = true;
            this.txt_GrindYAccelerationMedio.TabStop = false;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Name = "label16";
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // txt_GrindXAcceleration
            // 
            resources.ApplyResources(this.txt_GrindXAcceleration, "txt_GrindXAcceleration");
            this.txt_GrindXAcceleration.ForeColor = System.Drawing.Color.Black;
            this.txt_GrindXAcceleration.Name = "txt_GrindXAcceleration";
            this.txt_GrindXAcceleration.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_GrindXAcceleration.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_GrindXAcceleration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_GrindXAcceleration.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // txt_YGrindMaxV
            // 
            resources.ApplyResources(this.txt_YGrindMaxV, "txt_YGrindMaxV");
            this.txt_YGrindMaxV.ForeColor = System.Drawing.Color.Black;
            this.txt_YGrindMaxV.Name = "txt_YGrindMaxV";
            this.txt_YGrindMaxV.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_YGrindMaxV.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_YGrindMaxV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_YGrindMaxV.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // txt_GrindYAcceleration
            // 
            resources.ApplyResources(this.txt_GrindYAcceleration, "txt_GrindYAcceleration");
            this.txt_GrindYAcceleration.ForeColor = System.Drawing.Color.Black;
            this.txt_GrindYAcceleration.Name = "txt_GrindYAcceleration";
            this.txt_GrindYAcceleration.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_GrindYAcceleration.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_GrindYAcceleration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            this.txt_GrindYAcceleration.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.ck_Jerk);
            this.groupBox6.Controls.Add(this.checkBox6);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.ForeColor = System.Drawing.Color.Black;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // ck_Jerk
            // 
            resources.ApplyResources(this.ck_Jerk, "ck_Jerk");
            this.ck_Jerk.Name = "ck_Jerk";
            this.ck_Jerk.UseVisualStyleBackColor = true;
            this.ck_Jerk.Click += new System.EventHandler(this.ck_Jerk_Click);
            this.ck_Jerk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ck_Jerk_KeyDown);
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Olive;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.TabStop = false;
            this.statusBar1.Value = "";
            // 
            // SpeedParameters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gb_Grind);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.ForeColor = System.Drawing.Color.White;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpeedParameters";
            this.Load += new System.EventHandler(this.SpeedParameters_Load);
            this.Shown += new System.EventHandler(this.SpeedParameters_Shown);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gb_Grind.ResumeLayout(false);
            this.gb_Grind.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Writes the eleven text boxes and the jerk flag back under the same keys Load reads them
        /// from.
        /// </summary>
        private void saveData()
        {
            // Nothing is written unless Apply is enabled. Apply is disabled after every save and
            // whenever any field is emptied, so a cleared field leaves the whole table untouched
            // rather than saving a blank value.
            if (this.btn_apply.Enabled)
            {
                // Text is written exactly as typed, without replacing the dot with the culture's
                // decimal separator as the range check does.
                DLL_UTILITY.UTILITY.SetValueToHashParameters("velX", this.txt_SpeedX.Text, ref this.HashConfig);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("velY", this.txt_SpeedY.Text, ref this.HashConfig);
                // The six average boxes are not saved; they are always recomputed from these
                // acceleration values.
                DLL_UTILITY.UTILITY.SetValueToHashParameters("accX", this.txt_AccelerationX.Text, ref this.HashConfig);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("accY", this.txt_AccelerationY.Text, ref this.HashConfig);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("velVuotoX", this.txt_RapidSpeedX.Text, ref this.HashConfig);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("velVuotoY", this.txt_RapidSpeedY.Text, ref this.HashConfig);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("accVuotoX", this.txt_RapidAccelerationX.Text, ref this.HashConfig);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("accVuotoY", this.txt_RapidAccelerationY.Text, ref this.HashConfig);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("accelMolaX", this.txt_GrindXAcceleration.Text, ref this.HashConfig);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("accelMolaY", this.txt_GrindYAcceleration.Text, ref this.HashConfig);
                // velYMaxMola is the last of eleven text keys, one for each editable box and each
                // case in checkValue and txt_Enter. A new field has to be added in all of these
                // places and in Load.
                DLL_UTILITY.UTILITY.SetValueToHashParameters("velYMaxMola", this.txt_YGrindMaxV.Text, ref this.HashConfig);
                // jerkMode is stored as an integer, 1 when checked and 0 otherwise. Unlike the
                // text fields, it is not range-checked.
                if (this.ck_Jerk.Checked)
                {
                    DLL_UTILITY.UTILITY.SetValueToHashParameters("jerkMode", 1, ref this.HashConfig);
                }
                else
                {
                    DLL_UTILITY.UTILITY.SetValueToHashParameters("jerkMode", 0, ref this.HashConfig);
                }
            }
        }

        /// <summary>
        /// Runs before the first display. Accessori is parsed with int.Parse in the same way as
        /// jerkMode, so it too must hold integer text or an exception is thrown.
        /// </summary>
        private void SpeedParameters_Load(object sender, EventArgs e)
        {
            // The result of this lookup with an empty key is discarded.
            DLL_UTILITY.UTILITY.GetValueFromHashParameter("", this.HashConfig);
            // Each assignment raises txt_TextChanged, so Apply turns on or off for each value, and
            // a box whose stored text is empty calls Select on itself; the final Apply state is
            // set at the end of this method.
            this.txt_SpeedX.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("velX", this.HashConfig);
            this.txt_SpeedY.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("velY", this.HashConfig);
            this.txt_AccelerationX.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("accX", this.HashConfig);
            this.txt_AccelerationY.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("accY", this.HashConfig);
            this.txt_RapidSpeedX.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("velVuotoX", this.HashConfig);
            this.txt_RapidSpeedY.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("velVuotoY", this.HashConfig);
            this.txt_RapidAccelerationX.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("accVuotoX", this.HashConfig);
            this.txt_RapidAccelerationY.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("accVuotoY", this.HashConfig);
            this.txt_GrindXAcceleration.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("accelMolaX", this.HashConfig);
            this.txt_GrindYAcceleration.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("accelMolaY", this.HashConfig);
            this.txt_YGrindMaxV.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("velYMaxMola", this.HashConfig);
            // Only bit 0 of jerkMode drives the check box, so other bits are ignored here. Saving
            // writes back plain 1 or 0. int.Parse throws if the stored value is not an integer.
            if ((int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("jerkMode", this.HashConfig)) & 1) == 0)
            {
                // For example, a stored jerkMode of 2 gives 2 & 1 = 0 and clears the box, while 3
                // gives 1 and checks it; a later save stores 1.
                this.ck_Jerk.Checked = false;
            }
            else
            {
                // Setting Checked from code raises CheckedChanged, not Click, so ck_Jerk_Click
                // does not enable Apply here.
                this.ck_Jerk.Checked = true;
            }
            // Bit 0 of Accessori enables the grinding-wheel group. When it is clear, the grind
            // values are still loaded and still saved unchanged.
            if ((int.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", this.HashConfig)) & 1) == 0)
            {
                // For example, an Accessori value of 6 gives 6 & 1 = 0 and disables the group,
                // while 7 enables it.
                this.gb_Grind.Enabled = false;
            }
            else
            {
                this.gb_Grind.Enabled = true;
            }
            // The averages are filled once here, because they are only refreshed again on edits
            // and navigation in acceleration boxes.
            this.AggiornaAccelerazioniMedie();
            // Setting the Text properties above fires txt_TextChanged, which turns Apply on, so it
            // is turned off again here to make a freshly loaded dialog count as unchanged.
            this.btn_apply.Enabled = false;
        }

        /// <summary>
        /// Focus is set in Shown rather than Load, because controls cannot take focus before the
        /// form is visible.
        /// </summary>
        private void SpeedParameters_Shown(object sender, EventArgs e)
        {
            // Focusing the first box raises its Enter event, so the status bar shows the velX
            // range and unit as soon as the form appears.
            this.txt_SpeedX.Focus();
        }

        /// <summary>
        /// Shows the entered field's allowed range, with "%" displayed as "÷", followed by its
        /// unit. Unknown names leave the status bar unchanged.
        /// </summary>
        private void txt_Enter(object sender, EventArgs e)
        {
            // The cast relies on this handler being attached only to TextBoxes, as
            // InitializeComponent does; any other sender would throw InvalidCastException.
            TextBox box = (TextBox)sender;
            switch (box.Name)
            {
                case "txt_SpeedX":
                    // For example, a range stored as 10%500 with unit U appears as 10÷500 U; the ÷
                    // is turned back into % before validation.
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velX", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("velX", this.HashConfig);
                    break;

                case "txt_SpeedY":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velY", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("velY", this.HashConfig);
                    break;

                case "txt_RapidSpeedX":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velVuotoX", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("velVuotoX", this.HashConfig);
                    break;

                case "txt_RapidSpeedY":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velVuotoY", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("velVuotoY", this.HashConfig);
                    break;

                case "txt_AccelerationX":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accX", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("accX", this.HashConfig);
                    break;

                case "txt_AccelerationY":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accY", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("accY", this.HashConfig);
                    break;

                case "txt_RapidAccelerationX":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accVuotoX", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("accVuotoX", this.HashConfig);
                    break;

                case "txt_RapidAccelerationY":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accVuotoY", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("accVuotoY", this.HashConfig);
                    break;

                case "txt_GrindXAcceleration":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accelMolaX", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("accelMolaX", this.HashConfig);
                    break;

                case "txt_GrindYAcceleration":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("accelMolaY", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("accelMolaY", this.HashConfig);
                    break;

                case "txt_YGrindMaxV":
                    this.statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("velYMaxMola", this.HashConfig).Replace("%", "÷") + " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("velYMaxMola", this.HashConfig);
                    break;
            }
        }
        
        /// <summary>
        /// Ctrl+Shift+F2 is handled first and returns, so it never moves focus. With no modifier,
        /// Enter and Down move to the next field and Up moves to the previous one, in the order
        /// speed, rapid speed, acceleration, rapid acceleration, grind X, grind Y, grind max V.
        /// Escape closes without saving.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Tested before the Modifiers switch, which matches only no modifier or Control alone,
            // so this combination would otherwise be ignored there.
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
                return;
            }

            TextBox box = (TextBox)sender;
            // Modifiers is matched exactly, so Enter, arrows or Escape pressed with Shift, Alt or
            // a mixed combination do nothing.
            switch (e.Modifiers)
            {
                case Keys.None:
                    // Any plain key other than Enter, Down, Up or Escape falls through to the
                    // return below and is left to the text box.
                    if ((e.KeyCode != Keys.Return) && (e.KeyCode != Keys.Down))
                    {
                        // Up walks the order backward: each case focuses the previous box and
                        // selects its text, so typing replaces it.
                        if (e.KeyCode == Keys.Up)
                        {
                            // txt_SpeedX has no case, so Up on the first field does nothing.
                            switch (box.Name)
                            {
                                case "txt_SpeedY":
                                    this.txt_SpeedX.Focus();
                                    this.txt_SpeedX.SelectAll();
                                    return;

                                case "txt_RapidSpeedX":
                                    this.txt_SpeedY.Focus();
                                    this.txt_SpeedY.SelectAll();
                                    return;

                                case "txt_RapidSpeedY":
                                    this.txt_RapidSpeedX.Focus();
                                    this.txt_RapidSpeedX.SelectAll();
                                    return;

                                case "txt_AccelerationX":
                                    this.txt_RapidSpeedY.Focus();
                                    this.txt_RapidSpeedY.SelectAll();
                                    // The averages are refreshed when moving away from an
                                    // acceleration box, so they match the value just typed before
                                    // its Leave check runs.
                                    this.AggiornaAccelerazioniMedie();
                                    return;

                                case "txt_AccelerationY":
                                    this.txt_AccelerationX.Focus();
                                    this.txt_AccelerationX.SelectAll();
                                    this.AggiornaAccelerazioniMedie();
                                    return;

                                case "txt_RapidAccelerationX":
                                    this.txt_AccelerationY.Focus();
                                    this.txt_AccelerationY.SelectAll();
                                    this.AggiornaAccelerazioniMedie();
                                    return;

                                case "txt_RapidAccelerationY":
                                    this.txt_RapidAccelerationX.Focus();
                                    this.txt_RapidAccelerationX.SelectAll();
                                    this.AggiornaAccelerazioniMedie();
                                    return;

                                case "txt_GrindXAcceleration":
                                    this.txt_RapidAccelerationY.Focus();
                                    this.txt_RapidAccelerationY.SelectAll();
                                    this.AggiornaAccelerazioniMedie();
                                    return;

                                case "txt_GrindYAcceleration":
                                    this.txt_GrindXAcceleration.Focus();
                                    this.txt_GrindXAcceleration.SelectAll();
                                    this.AggiornaAccelerazioniMedie();
                                    return;

                                case "txt_YGrindMaxV":
                                    this.txt_GrindYAcceleration.Focus();
                                    this.txt_GrindYAcceleration.SelectAll();
                                    return;
                            }
                        }
                        else if (e.KeyCode == Keys.Escape)
                        {
                            base.Close();
                        }
                        return;
                    }
                    // Reached only for Enter or Down. Each case moves focus to the next box in the
                    // order and selects its text.
                    switch (box.Name)
                    {
                        case "txt_SpeedX":
                            this.txt_SpeedY.Focus();
                            this.txt_SpeedY.SelectAll();
                            return;

                        case "txt_SpeedY":
                            this.txt_RapidSpeedX.Focus();
                            this.txt_RapidSpeedX.SelectAll();
                            return;

                        case "txt_RapidSpeedX":
                            this.txt_RapidSpeedY.Focus();
                            this.txt_RapidSpeedY.SelectAll();
                            return;

                        case "txt_RapidSpeedY":
                            this.txt_AccelerationX.Focus();
                            this.txt_AccelerationX.SelectAll();
                            return;

                        case "txt_AccelerationX":
                            this.txt_AccelerationY.Focus();
                            this.txt_AccelerationY.SelectAll();
                            this.AggiornaAccelerazioniMedie();
                            return;

                        case "txt_AccelerationY":
                            this.txt_RapidAccelerationX.Focus();
                            this.txt_RapidAccelerationX.SelectAll();
                            this.AggiornaAccelerazioniMedie();
                            return;

                        case "txt_RapidAccelerationX":
                            this.txt_RapidAccelerationY.Focus();
                            this.txt_RapidAccelerationY.SelectAll();
                            this.AggiornaAccelerazioniMedie();
                            return;

                        case "txt_RapidAccelerationY":
                            // When gb_Grind is disabled, its boxes cannot take focus, so Focus
                            // fails, the cursor stays in this box, and the averages are still
                            // refreshed.
                            this.txt_GrindXAcceleration.Focus();
                            this.txt_GrindXAcceleration.SelectAll();
                            this.AggiornaAccelerazioniMedie();
                            return;

                        case "txt_GrindXAcceleration":
                            this.txt_GrindYAcceleration.Focus();
                            this.txt_GrindYAcceleration.SelectAll();
                            this.AggiornaAccelerazioniMedie();
                            return;

                        case "txt_GrindYAcceleration":
                            this.txt_YGrindMaxV.Focus();
                            this.txt_YGrindMaxV.SelectAll();
                            this.AggiornaAccelerazioniMedie();
                            // txt_YGrindMaxV has no case, so Enter or Down on the last field keeps
                            // focus there.
                            break;
                    }
                    return;

                // Ctrl+Enter behaves like OK: it saves only if there are pending changes, then
                // closes.
                case Keys.Control:
                    // Modifiers is Control alone here; plain Enter was handled above as
                    // navigation.
                    if (e.KeyCode == Keys.Return)
                    {
                        if (this.btn_apply.Enabled)
                        {
                            this.saveData();
                        }
                        base.Close();
                    }
                    return;
            }
        }

        /// <summary>
        /// Refocusing from inside Leave keeps the user in a box whose value failed its range check
        /// until it passes or is emptied.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            // checkValue has already shown any message for -1 or -2 before this test runs.
            if (this.checkValue(box) != 0)
            {
                // Calling Focus inside Leave puts the cursor back in this box. Leaving again
                // repeats the check and any message.
                box.Focus();
            }
        }

        /// <summary>
        /// An empty box disables Apply, so OK, Apply and Ctrl+Enter do not save while any field was
        /// last emptied. Editing any field again re-enables Apply.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            // Any nonempty text enables Apply, even text equal to the stored value or outside the
            // range, because the range check runs only on Leave.
            if (box.Text != "")
            {
                // For example, clearing txt_SpeedX and then typing in txt_SpeedY enables Apply
                // again, and a save then writes an empty velX.
                this.btn_apply.Enabled = true;
            }
            else
            {
                // An empty box passes checkValue, since empty text skips validation, so the user
                // can leave it; disabling Apply is what keeps the blank from being saved right
                // away.
                this.btn_apply.Enabled = false;
                box.Text = "";
                // Select moves the cursor to the emptied box. During Load this also runs for any
                // key whose stored text is empty.
                box.Select();
            }
        }
    }
}

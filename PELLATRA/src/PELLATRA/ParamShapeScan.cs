/*
 * Edits the scan settings held in _Global.CFGParameters: three option flags packed into the
 * ScanMode bitmask, four trim values, the minimum and maximum scan step, and a tolerance band.
 * Load reads the stored values, passes the numeric ones through ConvDaMM with the display unit
 * from TIPO_VIS, and fills the check boxes and text boxes. Shown then focuses the first box and
 * disables Apply. While the user edits, TextChanged and CheckedChanged re-enable Apply, Enter
 * shows the allowed range in the status bar, and Leave normalises the text and checks it.
 * SalvaSuDB converts every field back with ConvInMM, writes it under TheBigOneCfg and queues an
 * OPZ_GLOB message; the OK button, Apply and Ctrl+Enter all lead to it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using DLL_UTILITY;
using DLL_GLOBAL;

namespace PELLATRA
{
    /// <summary>
    /// Form per la gestione dei parametri globali di scansione scheda
    /// </summary>
    public class ParamShapeScan : Form
    {
        #region Azioni sui bottoni

        /// <summary>
        /// Shared configuration object passed to the constructor. Every read, write, message lookup
        /// and range check in this form goes through it.
        /// </summary>
        DLL_GLOBAL.Global _Global;
        /// <summary>
        /// Holds the ScanMode bitmask that SalvaSuDB rebuilds before saving.
        /// </summary>
        private int FunctMode;
        /// <summary>
        /// Captured once, from the culture in place when the form is created. It is the currency
        /// decimal separator, not the number separator, and txt_Leave swaps "." for it.
        /// </summary>
        String currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="_glob"></param>
        public ParamShapeScan(DLL_GLOBAL.Global _glob)
        {
            _Global = _glob;
            // Set before InitializeComponent because ApplyResources loads the localized texts for
            // the current UI culture. The change applies to the whole calling thread, not only to
            // this form.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);

            InitializeComponent();
        }

        private void btn_OkApp_Click(object sender, EventArgs e)
        {
            // Both OK and Apply are wired to this handler, so the control name decides what runs.
            Button b = (Button)sender;
            switch (b.Name)
            {
                case "btn_ok":
                    // Apply is enabled only while there are unsaved edits. OK therefore saves only
                    // in that case; after a successful Apply it just closes.
                    if (btn_apply.Enabled)
                        SalvaSuDB();
                    Close();
                    break;
                case "btn_apply":
                    SalvaSuDB();
                    // Stays disabled until a later text or check-box change turns it back on.
                    btn_apply.Enabled = false;
                    break;
                case "btn_cancel":
                    Close();
                    break;
            }
        }

        private void SalvaSuDB()
        {
            // Starts from zero so that a cleared check box also clears its bit. For example,
            // rotation and name request checked with geometrization cleared gives 0x01 | 0x04 = 5,
            // which is stored as "5".
            FunctMode = 0;
            if (ck_Rotaz_Auto.Checked)
                FunctMode |= 0x01;    //00000001

            if (ck_Geometriz_Auto.Checked)
                FunctMode |= 0x02;    //00000010

            if (ck_RichiestaNome.Checked)
                FunctMode |= 0x04;    //00000100

            // ParamShapeScan_Load decodes the bitmask with the same three bits.
            _Global.refreshHTandDBValue("TheBigOneCfg", "ScanMode", FunctMode.ToString());

            // Each trim value is turned from display-unit text back into a stored value by
            // ConvInMM, using the unit in TIPO_VIS. This mirrors the ConvDaMM call made at load.
            _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTrimL", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)), txt_Sbordo_Sx.Text));
            _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTrimR", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_Sbordo_Dx.Text));
            _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTrimT", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_Sbordo_Sup.Text));
            _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTrimB", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_Sbordo_Inf.Text)); 
            
            // The step limits go through the same unit conversion as the trims.
            _Global.refreshHTandDBValue("TheBigOneCfg", "scanStepMin", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_Passo_Min.Text));
            _Global.refreshHTandDBValue("TheBigOneCfg", "scanStepMax", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_Passo_Max.Text));

            _Global.refreshHTandDBValue("TheBigOneCfg", "scanToll", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_Fascia.Text));
            // Added only after all seven values and ScanMode have been written.
            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.OPZ_GLOB);
        }
        #endregion

        #region Validazioni

        /// <summary>
        /// viene invocato quando cambia il testo nei campi di input dati
        /// Questa funzione abilita l'avvio dell'operazione se il dato è presente ed è un numero
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Abilita_btn_Appy_TextChanged(object sender, EventArgs e)
        {
            // controllo validità input del OK e Apply
            TextBox txt = (TextBox)sender;
            // Reads the display unit from the first element of the TIPO_VIS entry. Inch display
            // skips this numeric check.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != (int)Enumerazioni.MEASURE_UNIT.INCH)
            {
                // The empty-string test rejects a blank field even if IsNumeric would accept it.
                if (UTILITY.IsNumeric(txt.Text) && txt.Text != "")
                    btn_apply.Enabled = true;
                else
                {
                    // This runs on every keystroke. Text that IsNumeric rejects wipes the whole
                    // field, not only the last character typed, and puts the cursor back in it.
                    btn_apply.Enabled = false;
                    txt.Text = "";
                    txt.Select();
                } 
            }
            else
            {   //accetto anche #/# quando le unità di misura sono inch
                // Inch text is not checked here. Its validation happens in txt_Leave, after
                // ModStrPollFraz and checkValue.
                btn_apply.Enabled = true;   
            }
        }

        /// <summary>
        /// Funzione di gestione dell'abilitazione di btn_apply
        /// al cambiamento di stato dei checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Abilita_btn_Appy_Click(object sender, EventArgs e)
        {
            // Wired to CheckedChanged of the three option boxes. Any toggle, including one made by
            // Load, counts as an edit.
            btn_apply.Enabled = true;
        }        

        /// <summary>
        /// Event handler della tastiera.
        /// Premendo il tasto Escape viene chiusa la Form corrente.
        /// Premendo Invio o le frecce ci si sposta tra i campi di input.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">KeyEventArgs e.</param>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Tested before navigation, so Ctrl+Shift+F2 only hands the form to
            // CatturaSalvaVideata and never moves focus.
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
            }
            else
            {
                // Attached only to the seven text boxes, so sender is always a TextBox here.
                TextBox txt = sender as TextBox;
                // Return and Down move forward through the order left, right, top, bottom, minimum
                // step, maximum step, tolerance. SelectAll means the next keystroke replaces the
                // old value.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                {
                    switch (txt.Name)
                    {
                        case "txt_Sbordo_Sx":
                            txt_Sbordo_Dx.Focus();
                            txt_Sbordo_Dx.SelectAll();
                            break;
                        case "txt_Sbordo_Dx":
                            txt_Sbordo_Sup.Focus();
                            txt_Sbordo_Sup.SelectAll();
                            break;
                        case "txt_Sbordo_Sup":
                            txt_Sbordo_Inf.Focus();
                            txt_Sbordo_Inf.SelectAll();
                            break;
                        case "txt_Sbordo_Inf":
                            txt_Passo_Min.Focus();
                            txt_Passo_Min.SelectAll();
                            break;
                        case "txt_Passo_Min":
                            txt_Passo_Max.Focus();
                            txt_Passo_Max.SelectAll();
                            break;
                        // There is no case for txt_Fascia, so Return or Down on the last field
                        // leaves focus where it is.
                        case "txt_Passo_Max":
                            txt_Fascia.Focus();
                            txt_Fascia.SelectAll();
                            break;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Up walks the same order backwards. There is no case for txt_Sbordo_Sx, so
                    // the first field keeps focus.
                    switch (txt.Name)
                    {
                        case "txt_Sbordo_Dx":
                            txt_Sbordo_Sx.Focus();
                            txt_Sbordo_Sx.SelectAll();
                            break;
                        case "txt_Sbordo_Sup":
                            txt_Sbordo_Dx.Focus();
                            txt_Sbordo_Dx.SelectAll();
                            break;
                        case "txt_Sbordo_Inf":
                            txt_Sbordo_Sup.Focus();
                            txt_Sbordo_Sup.SelectAll();
                            break;
                        case "txt_Passo_Min":
                            txt_Sbordo_Inf.Focus();
                            txt_Sbordo_Inf.SelectAll();
                            break;
                        case "txt_Passo_Max":
                            txt_Passo_Min.Focus();
                            txt_Passo_Min.SelectAll();
                            break;
                        case "txt_Fascia":
                            txt_Passo_Max.Focus();
                            txt_Passo_Max.SelectAll();
                            break;
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                    Close();
            }
        }

        /// <summary>
        /// Visualizza un messaggio di aiuto all'utente per i campi di input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Enter(object sender, EventArgs e)
        {
            // si setta un messaggio di aiuto
            TextBox txt = (TextBox)sender;

            // Builds a hint from the range and the unit. For the trims the range is "1 % " plus
            // the table size: DimXTavolo for left and right, DimYTavolo for top and bottom. It is
            // labelled with VisUM of the display unit. The step and tolerance fields use their own
            // stored range, and their own unit string as the label.
            switch (txt.Name)
            {
                case "txt_Sbordo_Sx":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters),
                                            "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;
                case "txt_Sbordo_Dx":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters),
                                            "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;
                case "txt_Sbordo_Sup":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters),
                                            "1 % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;
                case "txt_Sbordo_Inf":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters),
                                            "1 % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
                    break;
                case "txt_Passo_Min":
                    // Unlike the trims, the suffix here is the parameter's stored unit string, not
                    // VisUM of TIPO_VIS.
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("scanStepMin", _Global.CFGParameters),
                                            UTILITY.GetRangeFromHashParameter("scanStepMin", _Global.CFGParameters)) + " " +
                                            UTILITY.GetUnitFromHashParameter("scanStepMin", _Global.CFGParameters);
                    break;
                case "txt_Passo_Max":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("scanStepMax", _Global.CFGParameters),
                                            UTILITY.GetRangeFromHashParameter("scanStepMax", _Global.CFGParameters)) + " " +
                                            UTILITY.GetUnitFromHashParameter("scanStepMax", _Global.CFGParameters);
                    break;
                case "txt_Fascia":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("scanToll", _Global.CFGParameters),
                                            UTILITY.GetRangeFromHashParameter("scanToll", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("scanToll", _Global.CFGParameters);
                    break;
            }
        }

        /// <summary>
        /// Posizionamento del focus sul primo testbox della Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamShapeScan_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so the first trim box gets focus with its value selected, ready to
            // be overwritten.
            txt_Sbordo_Sx.Focus();
            txt_Sbordo_Sx.SelectAll();

            // Load filling the text boxes and check boxes fires TextChanged and CheckedChanged,
            // which enable Apply. Resetting it here means it reflects only changes the user makes
            // afterwards.
            btn_apply.Enabled = false;
        }

        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // The text is normalised before checkValue, so the check always sees the form that
            // ConvInMM expects.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != (int)Enumerazioni.MEASURE_UNIT.INCH)
            {
                // With a comma separator, "12.5" becomes "12,5". Text that already uses the comma
                // is left as is.
                txt.Text = txt.Text.Replace(".", currSeparator);
            }
            else
            {
                // In inch mode the text, which may be a fraction, is rewritten by ModStrPollFraz
                // rather than by a separator swap.
                txt.Text = _Global.ModStrPollFraz(txt.Text);
            }
            // controllo validità input
            if (checkValue(txt) != 0)
                txt.Focus();
        }

        /// <summary>
        /// Returns the code from ControllaValiditaDato. It returns -2 without calling it when the
        /// input or the range is empty. The code 0 is the only value that lets the caller accept
        /// the field.
        /// </summary>
        private int checkValue(TextBox textBox)
        {
            // si calcola il range del parametro in oggetto
            string range = "";
            string input = "";
            int i = 0;

            switch (textBox.Name)
            {
                case "txt_Sbordo_Sx":
                    // For example, DimXTavolo "3000" gives "1 ÷ 3000", which later becomes "1 %
                    // 3000" before the check.
                    range = "1 ÷ " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
                    input = txt_Sbordo_Sx.Text;
                    break;
                case "txt_Sbordo_Dx":
                    range = "1 ÷ " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
                    input = txt_Sbordo_Dx.Text;
                    break;
                case "txt_Sbordo_Sup":
                    range = "1 ÷ " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters);
                    input = txt_Sbordo_Sup.Text;
                    break;
                case "txt_Sbordo_Inf":
                    range = "1 ÷ " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters);
                    input = txt_Sbordo_Inf.Text;
                    break;
                case "txt_Passo_Min":
                    range = UTILITY.GetRangeFromHashParameter("scanStepMin", _Global.CFGParameters);
                    input = txt_Passo_Min.Text;
                    break;
                case "txt_Passo_Max":
                    range = UTILITY.GetRangeFromHashParameter("scanStepMax", _Global.CFGParameters);
                    input = txt_Passo_Max.Text;
                    break;
                case "txt_Fascia":
                    range = UTILITY.GetRangeFromHashParameter("scanToll", _Global.CFGParameters);
                    input = txt_Fascia.Text;
                    break;
            }

            // verifica di validit& dell'input sui campi di testo
            if (input != "" && range != "")
            {
                // The range text given to ControllaValiditaDato uses "%", the same separator
                // txt_Enter shows in the status bar.
                range = range.Replace("÷", "%");
                // The input is converted to the stored unit before it is compared, so the range is
                // in stored units, not display units.
                input = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), input);
                i = _Global.ControllaValiditaDato(range, input);
                // -1 shows message 1003 as a notification, -2 shows 1002 as a stop. Both reselect
                // the text so the user can retype it.
                if (i == -1)
                {
                    int IdMessage = 1003;

                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessage.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.NOTIFY, _Global.CurrentLanguage);
                    textBox.Focus();
                    textBox.SelectAll();
                }
                else if (i == -2)
                {
                    // -2 Fuori dal range impostato 
                    int IdMessage = 1002;

                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IdMessage.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.STOP, _Global.CurrentLanguage);
                    textBox.Focus();
                    textBox.SelectAll();
                }
            }
            else
                i = -2;

            return i;
        }

        /// <summary>
        /// Se nella form premo CTRL+Invio equivale a cliccare il bottone OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ParamShapeScan_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Control with no other modifier counts, so Ctrl+Shift+Return does not close.
            // Like OK, it saves only when Apply is enabled.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Return)
            {
                if (btn_apply.Enabled)
                    SalvaSuDB();

                // Marking the key handled keeps Return from reaching the focused control once the
                // form closes.
                e.Handled = true;
                Close();
            }
        }

        #endregion

        private void ParamShapeScan_Load(object sender, EventArgs e)
        {
            // Int32.Parse throws FormatException if the stored ScanMode is not an integer string.
            int FunctMode = Int32.Parse(UTILITY.GetValueFromHashParameter("ScanMode", _Global.CFGParameters));

            // Each bit drives one box: 0x01 rotation, 0x02 geometrization, 0x04 name request. A
            // stored 5 checks the first and third.
            if ((FunctMode & 0x01) != 0) 
                ck_Rotaz_Auto.Checked = true;
            else
                ck_Rotaz_Auto.Checked = false;

            if ((FunctMode & 0x02) != 0) 
                ck_Geometriz_Auto.Checked = true;
            else 
                ck_Geometriz_Auto.Checked = false;

            if ((FunctMode & 0x04) != 0) 
                ck_RichiestaNome.Checked = true;
            else 
                ck_RichiestaNome.Checked = false;

            // Only the MM display rounds the stored value to two decimals before ConvDaMM. For
            // example, 12.3456 is shown as the conversion of 12.35. The other units convert the
            // full value.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == (int)Enumerazioni.MEASURE_UNIT.MM)
            {
                txt_Sbordo_Sx.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimL", _Global.CFGParameters)), 2));
                txt_Sbordo_Dx.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimR", _Global.CFGParameters)), 2));
                txt_Sbordo_Sup.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimT", _Global.CFGParameters)), 2));
                txt_Sbordo_Inf.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimB", _Global.CFGParameters)), 2));

                txt_Passo_Min.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("scanStepMin", _Global.CFGParameters)), 2));
                txt_Passo_Max.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("scanStepMax", _Global.CFGParameters)), 2));

                txt_Fascia.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("scanToll", _Global.CFGParameters)), 2));
            }
            else
            {
                txt_Sbordo_Sx.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimL", _Global.CFGParameters)));
                txt_Sbordo_Dx.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimR", _Global.CFGParameters)));
                txt_Sbordo_Sup.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimT", _Global.CFGParameters)));
                txt_Sbordo_Inf.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimB", _Global.CFGParameters)));

                txt_Passo_Min.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("scanStepMin", _Global.CFGParameters)));
                txt_Passo_Max.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("scanStepMax", _Global.CFGParameters)));

                txt_Fascia.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("scanToll", _Global.CFGParameters)));
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gb_Modi;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox txt_Sbordo_Dx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_Sbordo_Sx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Sbordo_Sup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_Sbordo_Inf;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_Passo_Max;
        private System.Windows.Forms.TextBox txt_Passo_Min;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Fascia;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Button btn_ok;
        /// <summary>
        /// This is the hint target written by txt_Enter. Its designer value is replaced the first
        /// time a text box gets focus.
        /// </summary>
        private StatusBar.StatusBar statusBar1;
        private System.Windows.Forms.CheckBox ck_RichiestaNome;
        private System.Windows.Forms.CheckBox ck_Geometriz_Auto;
        private System.Windows.Forms.CheckBox ck_Rotaz_Auto;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;

        /// <summary>
        /// Releases the designer components container before the base form cleans up its controls.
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
        /// Wires each of the seven text boxes to the same Enter, Leave, TextChanged and KeyDown
        /// handlers; those handlers tell the fields apart by Name. OK and Apply share one Click
        /// handler. Cancel has no Click handler: it closes as the form's CancelButton with
        /// DialogResult.Cancel, so nothing is saved.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamShapeScan));
            this.gb_Modi = new System.Windows.Forms.GroupBox();
            this.ck_RichiestaNome = new System.Windows.Forms.CheckBox();
            this.ck_Geometriz_Auto = new System.Windows.Forms.CheckBox();
            this.ck_Rotaz_Auto = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txt_Sbordo_Dx = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Sbordo_Sx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Sbordo_Sup = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Sbordo_Inf = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Passo_Max = new System.Windows.Forms.TextBox();
            this.txt_Passo_Min = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Fascia = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.statusBar1 = new StatusBar.StatusBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gb_Modi.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Modi
            // 
            this.gb_Modi.BackColor = System.Drawing.Color.Transparent;
            this.gb_Modi.Controls.Add(this.ck_RichiestaNome);
            this.gb_Modi.Controls.Add(this.ck_Geometriz_Auto);
            this.gb_Modi.Controls.Add(this.ck_Rotaz_Auto);
            this.gb_Modi.Controls.Add(this.checkBox1);
            resources.ApplyResources(this.gb_Modi, "gb_Modi");
            this.gb_Modi.ForeColor = System.Drawing.Color.Black;
            this.gb_Modi.Name = "gb_Modi";
            this.gb_Modi.TabStop = false;
            // 
            // ck_RichiestaNome
            // 
            resources.ApplyResources(this.ck_RichiestaNome, "ck_RichiestaNome");
            this.ck_RichiestaNome.ForeColor = System.Drawing.Color.Black;
            this.ck_RichiestaNome.Name = "ck_RichiestaNome";
            this.ck_RichiestaNome.UseVisualStyleBackColor = true;
            this.ck_RichiestaNome.CheckedChanged += new System.EventHandler(this.Abilita_btn_Appy_Click);
            // 
            // ck_Geometriz_Auto
            // 
            resources.ApplyResources(this.ck_Geometriz_Auto, "ck_Geometriz_Auto");
            this.ck_Geometriz_Auto.ForeColor = System.Drawing.Color.Black;
            this.ck_Geometriz_Auto.Name = "ck_Geometriz_Auto";
            this.ck_Geometriz_Auto.UseVisualStyleBackColor = true;
            this.ck_Geometriz_Auto.CheckedChanged += new System.EventHandler(this.Abilita_btn_Appy_Click);
            // 
            // ck_Rotaz_Auto
            // 
            resources.ApplyResources(this.ck_Rotaz_Auto, "ck_Rotaz_Auto");
            this.ck_Rotaz_Auto.ForeColor = System.Drawing.Color.Black;
            this.ck_Rotaz_Auto.Name = "ck_Rotaz_Auto";
            this.ck_Rotaz_Auto.UseVisualStyleBackColor = true;
            this.ck_Rotaz_Auto.CheckedChanged += new System.EventHandler(this.Abilita_btn_Appy_Click);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // txt_Sbordo_Dx
            // 
            resources.ApplyResources(this.txt_Sbordo_Dx, "txt_Sbordo_Dx");
            this.txt_Sbordo_Dx.ForeColor = System.Drawing.Color.Black;
            this.txt_Sbordo_Dx.Name = "txt_Sbordo_Dx";
            this.txt_Sbordo_Dx.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Sbordo_Dx.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Sbordo_Dx.TextChanged += new System.EventHandler(this.Abilita_btn_Appy_TextChanged);
            this.txt_Sbordo_Dx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // txt_Sbordo_Sx
            // 
            resources.ApplyResources(this.txt_Sbordo_Sx, "txt_Sbordo_Sx");
            this.txt_Sbordo_Sx.ForeColor = System.Drawing.Color.Black;
            this.txt_Sbordo_Sx.Name = "txt_Sbordo_Sx";
            this.txt_Sbordo_Sx.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Sbordo_Sx.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Sbordo_Sx.TextChanged += new System.EventHandler(this.Abilita_btn_Appy_TextChanged);
            this.txt_Sbordo_Sx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // txt_Sbordo_Sup
            // 
            resources.ApplyResources(this.txt_Sbordo_Sup, "txt_Sbordo_Sup");
            this.txt_Sbordo_Sup.ForeColor = System.Drawing.Color.Black;
            this.txt_Sbordo_Sup.Name = "txt_Sbordo_Sup";
            this.txt_Sbordo_Sup.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Sbordo_Sup.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Sbordo_Sup.TextChanged += new System.EventHandler(this.Abilita_btn_Appy_TextChanged);
            this.txt_Sbordo_Sup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // txt_Sbordo_Inf
            // 
            resources.ApplyResources(this.txt_Sbordo_Inf, "txt_Sbordo_Inf");
            this.txt_Sbordo_Inf.ForeColor = System.Drawing.Color.Black;
            this.txt_Sbordo_Inf.Name = "txt_Sbordo_Inf";
            this.txt_Sbordo_Inf.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Sbordo_Inf.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Sbordo_Inf.TextChanged += new System.EventHandler(this.Abilita_btn_Appy_TextChanged);
            this.txt_Sbordo_Inf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // txt_Passo_Max
            // 
            resources.ApplyResources(this.txt_Passo_Max, "txt_Passo_Max");
            this.txt_Passo_Max.ForeColor = System.Drawing.Color.Black;
            this.txt_Passo_Max.Name = "txt_Passo_Max";
            this.txt_Passo_Max.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Passo_Max.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Passo_Max.TextChanged += new System.EventHandler(this.Abilita_btn_Appy_TextChanged);
            this.txt_Passo_Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_Passo_Min
            // 
            resources.ApplyResources(this.txt_Passo_Min, "txt_Passo_Min");
            this.txt_Passo_Min.ForeColor = System.Drawing.Color.Black;
            this.txt_Passo_Min.Name = "txt_Passo_Min";
            this.txt_Passo_Min.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Passo_Min.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Passo_Min.TextChanged += new System.EventHandler(this.Abilita_btn_Appy_TextChanged);
            this.txt_Passo_Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // txt_Fascia
            // 
            this.txt_Fascia.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.txt_Fascia, "txt_Fascia");
            this.txt_Fascia.Name = "txt_Fascia";
            this.txt_Fascia.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_Fascia.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Fascia.TextChanged += new System.EventHandler(this.Abilita_btn_Appy_TextChanged);
            this.txt_Fascia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_apply
            // 
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_OkApp_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_OkApp_Click);
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Black;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "123456";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_Sbordo_Sx);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_Sbordo_Dx);
            this.groupBox1.Controls.Add(this.txt_Sbordo_Inf);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_Sbordo_Sup);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txt_Passo_Min);
            this.groupBox2.Controls.Add(this.txt_Passo_Max);
            this.groupBox2.Controls.Add(this.label6);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txt_Fascia);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // ParamShapeScan
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.gb_Modi);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParamShapeScan";
            this.Shown += new System.EventHandler(this.ParamShapeScan_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParamShapeScan_KeyDown);
            this.Load += new System.EventHandler(this.ParamShapeScan_Load);
            this.gb_Modi.ResumeLayout(false);
            this.gb_Modi.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
    
}

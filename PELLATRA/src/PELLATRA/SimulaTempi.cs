/*
 * Collects the inputs for a machining-time simulation, hands them to a controller through a shared
 * global object, and later shows the phase times that come back. Each time the form is shown, it
 * loads defaults from the configuration table held in that object and clears the results area.
 * Four numeric boxes are normalised and checked when focus leaves them, and the arrow and Enter
 * keys move focus between them in a fixed order. Start writes the parameters into the global
 * object, queues a message and disables Cancel. A later external call to VisualizzaRisultati fills
 * the read-only result boxes and turns Cancel back on.
 */
using DLL_UTILITY;
namespace PELLATRA
{
	/// <summary>
	/// Summary description for SimulaTempi.
	/// </summary>
	public class SimulaTempi : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Holds the editable inputs: file and folder names, block number, X and Y offsets,
		/// thickness and the three phase check boxes.
		/// </summary>
		private System.Windows.Forms.GroupBox gb_Parameters;
		/// <summary>
		/// Holds the read-only time boxes that VisualizzaRisultati fills and SimulaTempi_Shown
		/// clears.
		/// </summary>
		private System.Windows.Forms.GroupBox gb_Results;

		/// <summary>
		/// Shared state passed in by the caller. It holds the configuration table, the parameter
		/// and result records exchanged with the controller, the outgoing message queue and the
		/// message-text lookup.
		/// </summary>
		DLL_GLOBAL.Global _Global;
        /// <summary>
        /// The three check boxes each contribute one flag to the simulation mode bit mask built in
        /// btn_StartSimul_Click.
        /// </summary>
        private System.Windows.Forms.CheckBox cb_TaglioMola;
        private System.Windows.Forms.CheckBox cb_squadratura;
        private System.Windows.Forms.CheckBox cb_azzeramento;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_TotalTime;
        /// <summary>
        /// The text boxes that follow are read by btn_StartSimul_Click. Offsets and thickness hold
        /// values in the display unit, not millimetres.
        /// </summary>
        private System.Windows.Forms.TextBox txt_OptfileName;
        private System.Windows.Forms.TextBox txt_Thickness;
        private System.Windows.Forms.TextBox txt_ShapeFolderPath;
        private System.Windows.Forms.TextBox txt_BlockNumber;
        private System.Windows.Forms.TextBox txt_OptFolderPath;
        private System.Windows.Forms.TextBox txt_OffsetY;
        private System.Windows.Forms.TextBox txt_OffsetX;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_StartSimul;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// These result boxes are set ReadOnly in the designer and are only written by code.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Squaring;
        private System.Windows.Forms.TextBox txt_ApprGrind;
        private System.Windows.Forms.TextBox txt_grind;
        private System.Windows.Forms.TextBox txt_RisGrind;
        private System.Windows.Forms.TextBox txt_ApprCut;
        private System.Windows.Forms.TextBox txt_InitZero;
        private System.Windows.Forms.TextBox txt_FinZero;
        private System.Windows.Forms.TextBox txt_RisCut;
        private System.Windows.Forms.TextBox txt_Cut;
        private System.Windows.Forms.TextBox txt_rotazLastra;
        private System.Windows.Forms.Label label18;




        /// <summary>
        /// Captured once when the form is created, from the culture current at that moment. Every
        /// "." typed by the operator is replaced with this separator before numeric parsing, so
        /// "12.5" is read correctly under a culture that uses a comma.
        /// </summary>
        private string currSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        /// <summary>
        /// These two extra result boxes show the thickness-reading and border times and follow the
        /// same clear-and-fill cycle as the others.
        /// </summary>
        private System.Windows.Forms.TextBox txt_ThicknessRead;
        private System.Windows.Forms.TextBox txt_SafetyBord;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;



        /// <summary>
        /// The global object must already hold CurrentLanguage and the configuration, because the
        /// constructor and the handlers read them.
        /// </summary>
        public SimulaTempi(DLL_GLOBAL.Global _Glob)
		{
			_Global = _Glob;
            // The UI culture is set before InitializeComponent because
            // ComponentResourceManager.ApplyResources picks the localised texts and layout from
            // the current UI culture. Setting it afterwards would leave the form in the previous
            // language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

        /// <summary>
        /// Stores the operator's parameters in the shared global object, then queues the
        /// time-simulation message for the controller. The parameters must be written before Add is
        /// called, because the message itself carries no data. Convert.ToInt32 throws if the block
        /// box is empty or not an integer.
        /// </summary>
        private void btn_StartSimul_Click(object sender, System.EventArgs e)
        {
            _Global.ParametriSimulazione.FileNameOpt = txt_OptfileName.Text;
            _Global.ParametriSimulazione.nBlocco = System.Convert.ToInt32(txt_BlockNumber.Text);
            // Values are entered in the display unit selected by TIPO_VIS and converted to
            // millimetres here, rounded to two decimals, before they reach the controller.
            _Global.ParametriSimulazione.offLastraX = System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_OffsetX.Text)), 2);
            // Same conversion as for X. TIPO_VIS is looked up again for each field, so all three
            // lengths use the unit in force at the moment of the click.
            _Global.ParametriSimulazione.offLastraY = System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_OffsetY.Text)), 2);
            _Global.ParametriSimulazione.PercorsoOpt = txt_OptFolderPath.Text;
            _Global.ParametriSimulazione.PercorsoSag = txt_ShapeFolderPath.Text;
            // The rotation box is not read, and rotation is always sent as zero.
            _Global.ParametriSimulazione.rotLastra = 0;
            // Thickness uses the same display-unit-to-millimetre conversion and two-decimal
            // rounding as the offsets.
            _Global.ParametriSimulazione.thick = System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_Thickness.Text)), 2);
            // Each checked phase sets its own bit in the mask. When none are checked the mask is
            // 0.
            int simulationMode=0;
            // The bitwise OR keeps earlier flags. With only the first and third boxes checked, the
            // mask is INITIAL_ZERO | CUT_GRIND, and the SQUARING bit stays clear.
            if (cb_azzeramento.Checked) simulationMode = simulationMode | (int)Enumerazioni.SIMULATION_MODE.INITIAL_ZERO;
            if (cb_squadratura.Checked) simulationMode = simulationMode | (int)Enumerazioni.SIMULATION_MODE.SQUARING;
            if (cb_TaglioMola.Checked) simulationMode = simulationMode | (int)Enumerazioni.SIMULATION_MODE.CUT_GRIND;
            _Global.ParametriSimulazione.simulationMode = simulationMode;

            // The message only names the request. The controller side is expected to read
            // ParametriSimulazione, which is why every field above is assigned first.
            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.RTX_SIMULAZIONE_TEMPI);
            // Cancel stays disabled until VisualizzaRisultati runs, so the operator cannot close
            // the dialog while a request is pending.
            btn_cancel.Enabled = false;
            // Focus goes back to the first box of the keyboard chain so the operator can edit and
            // resend at once.
            txt_OffsetX.Focus();
        }

        /// <summary>
        /// Runs on every showing, not only the first. It reloads file, folder, block and offsets
        /// from configuration, restores the default thickness and all three phase boxes, and clears
        /// any previous results.
        /// </summary>
        private void SimulaTempi_Shown(object sender, System.EventArgs e)
        {
            // File and folder names come straight from configuration with no conversion, so any
            // edit made in a previous showing is discarded.
            txt_OptfileName.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
            txt_OptFolderPath.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathOpt", _Global.CFGParameters);
            txt_ShapeFolderPath.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pathDat", _Global.CFGParameters);
            // The block number starts at the block currently held in the global object.
            txt_BlockNumber.Text = _Global.currBlock.ToString();
            // Offsets are stored in millimetres and converted to the display unit for editing. The
            // submit handler performs the reverse conversion.
            txt_OffsetX.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("offLastraX", _Global.CFGParameters)), 2));
            txt_OffsetY.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("offLastraY", _Global.CFGParameters)), 2));
            txt_rotazLastra.Text = "";
            // The designer already checks these boxes. Setting them again here resets any choice
            // left from an earlier showing.
            cb_azzeramento.Checked = true;
            cb_squadratura.Checked = true;
            cb_TaglioMola.Checked = true;
            // The default thickness of 3 is treated as millimetres and converted to the display
            // unit.
            txt_Thickness.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble("3"),2));
            // Old times are cleared so they are never shown next to new, unsent parameters.
            txt_InitZero.Text = "";
            txt_Squaring.Text = "";
            txt_ApprGrind.Text = "";
            txt_grind.Text = "";
            txt_RisGrind.Text = "";
            txt_ApprCut.Text = "";
            txt_Cut.Text = "";
            txt_RisCut.Text = "";
            txt_FinZero.Text = "";
            lbl_TotalTime.Text = "";
            txt_ThicknessRead.Text = "";
            txt_SafetyBord.Text = "";
            txt_OffsetX.Focus();
            // Cancel is re-enabled here as well, so a showing that follows a request with no
            // answer still starts with Cancel usable.
            btn_cancel.Enabled = true;
        }

        /// <summary>
        /// Runs when the operator leaves the Thickness, BlockNumber, OffsetX or OffsetY box. It
        /// normalises the decimal separator and rounds the value to two decimals unless TIPO_VIS is
        /// 2. If validation fails, focus is put back into the box, so the operator cannot move away
        /// until the value is accepted.
        /// </summary>
        private void txt_Leave(object sender, System.EventArgs e)
        {
            // The cast holds because the designer attaches this handler only to the Leave events
            // of text boxes.
            System.Windows.Forms.TextBox txt = (System.Windows.Forms.TextBox)sender;
            // The setting is read at 171 as an ArrayList whose first element is TIPO_VIS. Rounding
            // reformats with the current culture, so in a comma culture "3.14159" becomes 3.14 and
            // is shown as "3,14".
            txt.Text = txt.Text.Replace(".", currSeparator);
            // controllo il tipo di unità di misura di uso e in base ad esso arrotondo il valore.
            if (System.Convert.ToInt32(((System.Collections.ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
                txt.Text = System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(txt.Text.ToString()), 2).ToString();
            // Validation runs on the already rounded text. Calling Focus from inside Leave keeps
            // the caret in the rejected box.
            if (checkValue(txt) != 0)
                txt.Focus();
        }
        /// <summary>
        /// Returns 0 if the value is accepted and -2 after showing an error message. An empty or
        /// non-numeric value, or a negative one, gives code 1002. A value over a limit gives code
        /// 1003.
        /// </summary>
        private int checkValue(System.Windows.Forms.TextBox txt)
        {
            // contr_valore stays 0 unless an error branch sets it. codErr only chooses which
            // message text is fetched.
            string valore = "";
            int contr_valore = 0;
            int codErr = 0;
            valore = txt.Text;
            // Only the exact empty string takes the else branch. Whitespace goes through the
            // numeric test instead.
            if (valore != "")
            {
                // Only the local copy is normalised, and txt.Text is not changed here.
                valore = valore.Replace(".", currSeparator);
                // The block number is a count, so it skips the unit conversion that the length
                // fields go through.
                if (txt.Name != "txt_BlockNumber")
                    valore = DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), valore);
                if (!(DLL_UTILITY.UTILITY.IsNumeric(valore)) || System.Convert.ToDouble(valore) < 0)
                {
                    // il valore non è corretto.
                    codErr = 1002;
                    // The message text is looked up by error code, selected configuration and
                    // language, then shown as an error box.
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codErr.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                    // Selecting the whole text lets the operator overwrite the rejected value by
                    // typing.
                    txt.SelectAll();
                    contr_valore = -2;
                }
                else
                {
                    // Fields are told apart by their Name strings. Renaming a control in the
                    // designer silently removes its limit check.
                    if (txt.Name == "txt_Thickness")
                    {
                        // This compares the raw text as typed, not the millimetre value converted
                        // above, so the limit of 25 applies in the display unit.
                        if (System.Convert.ToDouble(txt.Text) > 25)
                        {
                            codErr = 1003;
                            DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codErr.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                            txt.SelectAll();
                            contr_valore = -2;
                        }
                    }
                    else
                    {
                        // The offset boxes match neither name, so they are only checked for being
                        // numeric and non-negative, with no upper limit.
                        if (txt.Name == "txt_BlockNumber")
                        {
                            // A block number may equal n_NumeroBlocchi but not exceed it. Zero
                            // passes this check, since only negative values are rejected earlier.
                            if (System.Convert.ToDouble(txt.Text) > _Global.datiT.n_NumeroBlocchi)
                            {
                                codErr = 1003;
                                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codErr.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                                txt.SelectAll();
                                contr_valore = -2;
                            }
                        }
                    }
                }
            }
            else
            {
                codErr = 1002;
                DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(codErr.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                txt.SelectAll();
                // Focus is also set here, before returning to txt_Leave, which focuses again.
                txt.Focus();
                contr_valore = -2;
            }
            // The caller tests only for a nonzero result, so any error path returns -2.
            return contr_valore;
        }

        /// <summary>
        /// Copies the controller's phase times into the read-only boxes, then re-enables Cancel.
        /// Cancel was disabled when the request was sent, so this call is the only thing in this
        /// form that turns it back on.
        /// </summary>
        public void VisualizzaRisultati()
        {
            // Each result field is passed to Converti, which takes an int count of milliseconds.
            txt_InitZero.Text = Converti(_Global.RisultatiSimulazione.initialZeroing);
            txt_Squaring.Text = Converti(_Global.RisultatiSimulazione.squaringTime);
            txt_ApprGrind.Text = Converti(_Global.RisultatiSimulazione.nearingGrindTime);
            txt_grind.Text = Converti(_Global.RisultatiSimulazione.grindingTime);
            txt_RisGrind.Text = Converti(_Global.RisultatiSimulazione.climbingGrindTime);
            txt_ApprCut.Text = Converti(_Global.RisultatiSimulazione.nearingCutTime);
            txt_Cut.Text = Converti(_Global.RisultatiSimulazione.cuttingTime);
            txt_RisCut.Text = Converti(_Global.RisultatiSimulazione.climbingCutTime);
            txt_FinZero.Text = Converti(_Global.RisultatiSimulazione.finalZeroing);
            lbl_TotalTime.Text = Converti(_Global.RisultatiSimulazione.totalTime);

            // The extra boxes are filled the same way and were cleared together with the others
            // when the form was shown.
            txt_ThicknessRead.Text = Converti(_Global.RisultatiSimulazione.thicknessReadTime);
            txt_SafetyBord.Text = Converti(_Global.RisultatiSimulazione.bordersTime);

            btn_cancel.Enabled = true;
            // Refresh repaints the form at once, so the new values appear even while the UI thread
            // is still busy with the caller.
            this.Refresh();
        }
        /// <summary>
        /// Formats a duration given in milliseconds as hours:minutes:seconds,hundredths. For
        /// example, 3723456 ms gives 1 h, then 2 min from the remaining 123456, then 3 s, leaving
        /// 456 ms, which prints as "1:02:03,45". Hours are not wrapped at 24, and the hundredths
        /// digit truncates rather than rounds.
        /// </summary>
        string Converti(int risultato)
        {
            // Working in double makes every division fractional, so Math.Floor decides each whole
            // unit.
            double h, m, s, ms;

            double temp = risultato;
            // One hour is 3,600,000 ms. A negative input floors to -1 hour, so -1500 gives
            // "-1:59:58,50".
            h = System.Math.Floor(temp / 1000 / 60 / 60);
            // Subtracting the whole hours leaves only the remainder, so minutes are always in the
            // range 0 to 59.
            temp -= h * 60 * 60 * 1000;
            m = System.Math.Floor(temp / 1000 / 60);
            temp -= m * 60 * 1000;
            // After minutes are removed, temp is below 60,000, so seconds are in the range 0 to 59
            // and the remainder is below 1000.
            s = System.Math.Floor(temp / 1000);
            temp -= s * 1000;
            // A remainder of exactly zero prints as ",00". Any positive remainder is truncated to
            // hundredths, so 9 ms also shows as ",00".
            if (temp > 0)
                ms = System.Math.Floor(temp / 10);
            else
                ms = 0;
            // The comma is a literal in the format string and does not follow the culture's
            // decimal separator.
            string Formatted = string.Format("{0}:{1:00}:{2:00},{3:00}", h, m, s, ms);
            // {1:00} and {2:00} pad to two digits, but hours have no padding, so 5 minutes 7
            // seconds prints as "0:05:07,00".
            return Formatted;
        }

        /// <summary>
        /// Ctrl+Shift+F2 saves a screen capture from any box that uses this handler. Otherwise,
        /// Enter or Down moves forward through OffsetX, Thickness, OffsetY and BlockNumber, and Up
        /// moves back through them. Any key pressed with a modifier is ignored, and boxes outside
        /// that chain do not move focus.
        /// </summary>
        private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The capture shortcut is tested before the modifier check below, which would
            // otherwise swallow it.
            if (e.Control && e.Shift && e.KeyCode == System.Windows.Forms.Keys.F2)
            {
                // The capture is taken of this form, passed as the window to save.
                _Global.CatturaSalvaVideata(this);
            } else
            {
                // The cast holds because this handler is attached only to text boxes.
                System.Windows.Forms.TextBox curr = (System.Windows.Forms.TextBox)sender;

                // Returning here keeps combinations such as Shift+Enter from moving focus.
                if (e.Modifiers != System.Windows.Forms.Keys.None) return;
                // Down behaves like Enter. Enter in the last box, txt_BlockNumber, has no case and
                // leaves focus where it is.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    switch (curr.Name)
                    {
                        // Moving focus raises Leave on the current box first. If txt_Leave rejects
                        // the value, it pulls focus back, so the move does not stick.
                        case "txt_OffsetX":
                            txt_Thickness.Focus();
                            // Selecting all text in the target lets the operator type over the old
                            // value.
                            txt_Thickness.SelectAll();
                            break;
                        case "txt_Thickness":
                            txt_OffsetY.Focus();
                            txt_OffsetY.SelectAll();
                            break;
                        case "txt_OffsetY":
                            txt_BlockNumber.Focus();
                            txt_BlockNumber.SelectAll();
                            break;
                    }
                }
                else
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.Up)
                    {
                        // There is no case for txt_OffsetX, so Up from the first box does nothing.
                        switch (curr.Name)
                        {
                            case "txt_BlockNumber":
                                txt_OffsetY.Focus();
                                txt_OffsetY.SelectAll();
                                break;
                            case "txt_OffsetY":
                                txt_Thickness.Focus();
                                txt_Thickness.SelectAll();
                                break;
                            case "txt_Thickness":
                                txt_OffsetX.Focus();
                                txt_OffsetX.SelectAll();
                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Standard form disposal: the component container is released on explicit dispose, then
        /// the base form frees its controls and handle.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The null test covers the case where no designer component required a container.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulaTempi));
            this.gb_Parameters = new System.Windows.Forms.GroupBox();
            this.txt_rotazLastra = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_OptfileName = new System.Windows.Forms.TextBox();
            this.txt_Thickness = new System.Windows.Forms.TextBox();
            this.txt_ShapeFolderPath = new System.Windows.Forms.TextBox();
            this.txt_BlockNumber = new System.Windows.Forms.TextBox();
            this.txt_OptFolderPath = new System.Windows.Forms.TextBox();
            this.txt_OffsetY = new System.Windows.Forms.TextBox();
            this.txt_OffsetX = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_TaglioMola = new System.Windows.Forms.CheckBox();
            this.cb_squadratura = new System.Windows.Forms.CheckBox();
            this.cb_azzeramento = new System.Windows.Forms.CheckBox();
            this.gb_Results = new System.Windows.Forms.GroupBox();
            this.lbl_TotalTime = new System.Windows.Forms.Label();
            this.txt_ThicknessRead = new System.Windows.Forms.TextBox();
            this.txt_SafetyBord = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_FinZero = new System.Windows.Forms.TextBox();
            this.txt_RisCut = new System.Windows.Forms.TextBox();
            this.txt_Cut = new System.Windows.Forms.TextBox();
            this.txt_Squaring = new System.Windows.Forms.TextBox();
            this.txt_ApprGrind = new System.Windows.Forms.TextBox();
            this.txt_grind = new System.Windows.Forms.TextBox();
            this.txt_RisGrind = new System.Windows.Forms.TextBox();
            this.txt_ApprCut = new System.Windows.Forms.TextBox();
            this.txt_InitZero = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_StartSimul = new System.Windows.Forms.Button();
            this.gb_Parameters.SuspendLayout();
            this.gb_Results.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Parameters
            // 
            this.gb_Parameters.Controls.Add(this.txt_rotazLastra);
            this.gb_Parameters.Controls.Add(this.label18);
            this.gb_Parameters.Controls.Add(this.txt_OptfileName);
            this.gb_Parameters.Controls.Add(this.txt_Thickness);
            this.gb_Parameters.Controls.Add(this.txt_ShapeFolderPath);
            this.gb_Parameters.Controls.Add(this.txt_BlockNumber);
            this.gb_Parameters.Controls.Add(this.txt_OptFolderPath);
            this.gb_Parameters.Controls.Add(this.txt_OffsetY);
            this.gb_Parameters.Controls.Add(this.txt_OffsetX);
            this.gb_Parameters.Controls.Add(this.label7);
            this.gb_Parameters.Controls.Add(this.label6);
            this.gb_Parameters.Controls.Add(this.label5);
            this.gb_Parameters.Controls.Add(this.label4);
            this.gb_Parameters.Controls.Add(this.label3);
            this.gb_Parameters.Controls.Add(this.label2);
            this.gb_Parameters.Controls.Add(this.label1);
            this.gb_Parameters.Controls.Add(this.cb_TaglioMola);
            this.gb_Parameters.Controls.Add(this.cb_squadratura);
            this.gb_Parameters.Controls.Add(this.cb_azzeramento);
            resources.ApplyResources(this.gb_Parameters, "gb_Parameters");
            this.gb_Parameters.Name = "gb_Parameters";
            this.gb_Parameters.TabStop = false;
            // 
            // txt_rotazLastra
            // 
            resources.ApplyResources(this.txt_rotazLastra, "txt_rotazLastra");
            this.txt_rotazLastra.Name = "txt_rotazLastra";
            this.txt_rotazLastra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // txt_OptfileName
            // 
            resources.ApplyResources(this.txt_OptfileName, "txt_OptfileName");
            this.txt_OptfileName.Name = "txt_OptfileName";
            this.txt_OptfileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_Thickness
            // 
            resources.ApplyResources(this.txt_Thickness, "txt_Thickness");
            this.txt_Thickness.Name = "txt_Thickness";
            this.txt_Thickness.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_Thickness.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_ShapeFolderPath
            // 
            resources.ApplyResources(this.txt_ShapeFolderPath, "txt_ShapeFolderPath");
            this.txt_ShapeFolderPath.Name = "txt_ShapeFolderPath";
            this.txt_ShapeFolderPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_BlockNumber
            // 
            resources.ApplyResources(this.txt_BlockNumber, "txt_BlockNumber");
            this.txt_BlockNumber.Name = "txt_BlockNumber";
            this.txt_BlockNumber.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_BlockNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_OptFolderPath
            // 
            resources.ApplyResources(this.txt_OptFolderPath, "txt_OptFolderPath");
            this.txt_OptFolderPath.Name = "txt_OptFolderPath";
            this.txt_OptFolderPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_OffsetY
            // 
            resources.ApplyResources(this.txt_OffsetY, "txt_OffsetY");
            this.txt_OffsetY.Name = "txt_OffsetY";
            this.txt_OffsetY.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_OffsetY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_OffsetX
            // 
            resources.ApplyResources(this.txt_OffsetX, "txt_OffsetX");
            this.txt_OffsetX.Name = "txt_OffsetX";
            this.txt_OffsetX.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_OffsetX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cb_TaglioMola
            // 
            resources.ApplyResources(this.cb_TaglioMola, "cb_TaglioMola");
            this.cb_TaglioMola.Checked = true;
            this.cb_TaglioMola.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_TaglioMola.Name = "cb_TaglioMola";
            this.cb_TaglioMola.UseVisualStyleBackColor = true;
            // 
            // cb_squadratura
            // 
            resources.ApplyResources(this.cb_squadratura, "cb_squadratura");
            this.cb_squadratura.Checked = true;
            this.cb_squadratura.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_squadratura.Name = "cb_squadratura";
            this.cb_squadratura.UseVisualStyleBackColor = true;
            // 
            // cb_azzeramento
            // 
            resources.ApplyResources(this.cb_azzeramento, "cb_azzeramento");
            this.cb_azzeramento.Checked = true;
            this.cb_azzeramento.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_azzeramento.Name = "cb_azzeramento";
            this.cb_azzeramento.UseVisualStyleBackColor = true;
            // 
            // gb_Results
            // 
            this.gb_Results.Controls.Add(this.lbl_TotalTime);
            this.gb_Results.Controls.Add(this.txt_ThicknessRead);
            this.gb_Results.Controls.Add(this.txt_SafetyBord);
            this.gb_Results.Controls.Add(this.label19);
            this.gb_Results.Controls.Add(this.label20);
            this.gb_Results.Controls.Add(this.txt_FinZero);
            this.gb_Results.Controls.Add(this.txt_RisCut);
            this.gb_Results.Controls.Add(this.txt_Cut);
            this.gb_Results.Controls.Add(this.txt_Squaring);
            this.gb_Results.Controls.Add(this.txt_ApprGrind);
            this.gb_Results.Controls.Add(this.txt_grind);
            this.gb_Results.Controls.Add(this.txt_RisGrind);
            this.gb_Results.Controls.Add(this.txt_ApprCut);
            this.gb_Results.Controls.Add(this.txt_InitZero);
            this.gb_Results.Controls.Add(this.label17);
            this.gb_Results.Controls.Add(this.label16);
            this.gb_Results.Controls.Add(this.label15);
            this.gb_Results.Controls.Add(this.label14);
            this.gb_Results.Controls.Add(this.label13);
            this.gb_Results.Controls.Add(this.label12);
            this.gb_Results.Controls.Add(this.label11);
            this.gb_Results.Controls.Add(this.label10);
            this.gb_Results.Controls.Add(this.label9);
            this.gb_Results.Controls.Add(this.label8);
            this.gb_Results.ForeColor = System.Drawing.Color.Green;
            resources.ApplyResources(this.gb_Results, "gb_Results");
            this.gb_Results.Name = "gb_Results";
            this.gb_Results.TabStop = false;
            // 
            // lbl_TotalTime
            // 
            resources.ApplyResources(this.lbl_TotalTime, "lbl_TotalTime");
            this.lbl_TotalTime.Name = "lbl_TotalTime";
            // 
            // txt_ThicknessRead
            // 
            resources.ApplyResources(this.txt_ThicknessRead, "txt_ThicknessRead");
            this.txt_ThicknessRead.ForeColor = System.Drawing.Color.Green;
            this.txt_ThicknessRead.Name = "txt_ThicknessRead";
            this.txt_ThicknessRead.ReadOnly = true;
            // 
            // txt_SafetyBord
            // 
            resources.ApplyResources(this.txt_SafetyBord, "txt_SafetyBord");
            this.txt_SafetyBord.ForeColor = System.Drawing.Color.Green;
            this.txt_SafetyBord.Name = "txt_SafetyBord";
            this.txt_SafetyBord.ReadOnly = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txt_FinZero
            // 
            resources.ApplyResources(this.txt_FinZero, "txt_FinZero");
            this.txt_FinZero.ForeColor = System.Drawing.Color.Green;
            this.txt_FinZero.Name = "txt_FinZero";
            this.txt_FinZero.ReadOnly = true;
            // 
            // txt_RisCut
            // 
            resources.ApplyResources(this.txt_RisCut, "txt_RisCut");
            this.txt_RisCut.ForeColor = System.Drawing.Color.Green;
            this.txt_RisCut.Name = "txt_RisCut";
            this.txt_RisCut.ReadOnly = true;
            // 
            // txt_Cut
            // 
            resources.ApplyResources(this.txt_Cut, "txt_Cut");
            this.txt_Cut.ForeColor = System.Drawing.Color.Green;
            this.txt_Cut.Name = "txt_Cut";
            this.txt_Cut.ReadOnly = true;
            // 
            // txt_Squaring
            // 
            resources.ApplyResources(this.txt_Squaring, "txt_Squaring");
            this.txt_Squaring.ForeColor = System.Drawing.Color.Green;
            this.txt_Squaring.Name = "txt_Squaring";
            this.txt_Squaring.ReadOnly = true;
            // 
            // txt_ApprGrind
            // 
            resources.ApplyResources(this.txt_ApprGrind, "txt_ApprGrind");
            this.txt_ApprGrind.ForeColor = System.Drawing.Color.Green;
            this.txt_ApprGrind.Name = "txt_ApprGrind";
            this.txt_ApprGrind.ReadOnly = true;
            // 
            // txt_grind
            // 
            resources.ApplyResources(this.txt_grind, "txt_grind");
            this.txt_grind.ForeColor = System.Drawing.Color.Green;
            this.txt_grind.Name = "txt_grind";
            this.txt_grind.ReadOnly = true;
            // 
            // txt_RisGrind
            // 
            resources.ApplyResources(this.txt_RisGrind, "txt_RisGrind");
            this.txt_RisGrind.ForeColor = System.Drawing.Color.Green;
            this.txt_RisGrind.Name = "txt_RisGrind";
            this.txt_RisGrind.ReadOnly = true;
            // 
            // txt_ApprCut
            // 
            resources.ApplyResources(this.txt_ApprCut, "txt_ApprCut");
            this.txt_ApprCut.ForeColor = System.Drawing.Color.Green;
            this.txt_ApprCut.Name = "txt_ApprCut";
            this.txt_ApprCut.ReadOnly = true;
            // 
            // txt_InitZero
            // 
            resources.ApplyResources(this.txt_InitZero, "txt_InitZero");
            this.txt_InitZero.ForeColor = System.Drawing.Color.Green;
            this.txt_InitZero.Name = "txt_InitZero";
            this.txt_InitZero.ReadOnly = true;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            // 
            // btn_StartSimul
            // 
            this.btn_StartSimul.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btn_StartSimul, "btn_StartSimul");
            this.btn_StartSimul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_StartSimul.Name = "btn_StartSimul";
            this.btn_StartSimul.UseVisualStyleBackColor = false;
            this.btn_StartSimul.Click += new System.EventHandler(this.btn_StartSimul_Click);
            // 
            // SimulaTempi
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_StartSimul);
            this.Controls.Add(this.gb_Results);
            this.Controls.Add(this.gb_Parameters);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimulaTempi";
            this.Shown += new System.EventHandler(this.SimulaTempi_Shown);
            this.gb_Parameters.ResumeLayout(false);
            this.gb_Parameters.PerformLayout();
            this.gb_Results.ResumeLayout(false);
            this.gb_Results.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}

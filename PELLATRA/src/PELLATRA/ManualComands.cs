/*
 * Greys or hides the grid of command panels at load according to _Global.CFGParameters. It then
 * turns the operator's choice into a code in _Global.WinRtxManualCommand, followed by an UPDATECFG
 * entry in _Global.MessageRTX. A click, Return or F10 selects a command: btn_Click sets the
 * preview image, and performClick shows the matching input box, records btn_Clicked and queues the
 * message. The angle, pressure, felt-delta and file-name boxes act on Enter, where they validate,
 * save through refreshHTandDBValue and queue their own message. btn_Enter, btn_Leave and the key
 * handlers share the highlight through currButton, and closing depends on the controller state in
 * _Global.RtxWinStatoCnc.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace PELLATRA
{
    /// <summary>
    /// Operator dialog for manual machine commands. Each command is a Panel named "btn_X" with a
    /// caption Label "lbl_X" in the same parent. The handlers find the caption, the "X_ON" resource
    /// image and the command by that suffix, so renaming a panel or label breaks all three lookups.
    /// </summary>
    public class ManualComands : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This label is shown whenever a command or value has been handed to _Global. No handler
        /// in this class sets it back to hidden.
        /// </summary>
        private Label lbl_PressCicle;
        /// <summary>
        /// This is the preview of the selected command. btn_Click and the F10 key give it the
        /// command's "_ON" image and make it visible. A refused tare or password hides it again.
        /// </summary>
        private Button btn_refer;
        /// <summary>
        /// This button is visible only while LetturaSpessore is the last panel clicked, because
        /// btn_Click hides it before checking the command. Its click opens the thickness-reading
        /// dialog.
        /// </summary>
        private Button btn_TareThick;
        /// <summary>
        /// This grid holds every command panel and caption. btn_PreviewKeyDown navigates by its
        /// cell positions, and its MouseLeave returns the highlight to currButton.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;
        private Panel btn_ShapeScannerComposed;
        private Panel btn_ShapeScannerMultiple;
        private Panel btn_ShapeScannerSingle;
        private Panel btn_TaraMola;
        private Panel btn_CambioMola;
        private Panel btn_RettificaMola;
        private Panel btn_PuliziaMola;
        private Panel btn_LetturaSpessore;
        private Panel btn_MisuraLastra;
        private Panel btn_CheckDimension;
        private Panel btn_MisuraDiag;
        private Panel btn_MisuraY;
        private Panel btn_MisuraX;
        private Panel btn_AxisMove;
        private Panel btn_BridgeAlign;
        private Panel btn_SalitaDiscesaSquadratura;
        private Panel btn_SalitaDiscesaCinghie;
        private Panel btn_LubrAbilitata;
        private Panel btn_CambioUtensile;
        private Label lbl_AxisMove;
        private Label lbl_ShapeScannerComposed;
        private Label lbl_ShapeScannerMultiple;
        private Label label5;
        private Label lbl_ShapeScannerSingle;
        private Label lbl_CambioMola;
        private Label lbl_BridgeAlign;
        private Label lbl_RettificaMola;
        private Label lbl_MisuraLastra;
        private Label lbl_MisuraDiag;
        private Label lbl_TaraMola;
        private Label lbl_CheckDimension;
        private Label lbl_grind;
        private Label lbl_MisuraY;
        private Label lbl_PuliziaMola;
        private Label lbl_MisuraX;
        private Label lbl_LetturaSpessore;
        private Label label1;
        private Label label3;
        private Label lbl_CambioUtensile;
        private Label lbl_LubrAbilitata;
        private Label lbl_SalitaDiscesaCinghie;
        private Label lbl_SalitaDiscesaSquadratura;
        private Panel panel1;
        /// <summary>
        /// This is the hint line under the grid. performClick blanks it on every selection and
        /// writes the accepted range only for commands that open an input box.
        /// </summary>
        private StatusBar.StatusBar statusBar1;
        /// <summary>
        /// Shows the caption of the selected command, copied from its "lbl_" label and sometimes
        /// followed by " - " and a message text. It is emptied when tare or the password is
        /// refused.
        /// </summary>
        private Label lbl_refer;
        private Label label2;
        private Panel btn_OilPurge;
        private Label lbl_OilPurge;
        private Button btn_cancel;
        /// <summary>
        /// Purge pressure input. performClick shows it for OilPurge, and
        /// txt_insertPurgePress_KeyDown handles it on Enter.
        /// </summary>
        private Panel p_InsertPurgePress;
        private TextBox txt_insertPurgePress;
        private Label label7;
        /// <summary>
        /// Shape file-name input. txt_insertFileName_KeyDown hides it again as soon as Enter is
        /// pressed.
        /// </summary>
        private Panel p_InsertFileName;
        private TextBox txt_insertFileName;
        private Label label6;
        /// <summary>
        /// Angle input shared by tool change and wheel change. Which config key it saves to depends
        /// on the current WinRtxManualCommand.
        /// </summary>
        private Panel p_InsertDegree;
        private TextBox txt_insertDegree;
        private Label label4;
        private Panel btn_MisuraMola;
        private Label lbl_MisuraMola;
        private Panel btn_FineThickTuning;
        private Label lbl_FineThickTuning;
        private Label label9;
        /// <summary>
        /// Felt delta input. It is shown only after the operator confirms the tare question in
        /// performClick.
        /// </summary>
        private Panel p_InsertDeltaFeltro;
        private TextBox txt_insertDeltaFeltro;
        private Label label8;

        /// <summary>
        /// Shared machine state received from the caller. It holds the config parameters,
        /// controller status, the message queue and the command codes this dialog writes.
        /// </summary>
        DLL_GLOBAL.Global _Global;
        /// <summary>
        /// The caller's resource manager, used to fetch "_ON" and other state images by name. A
        /// name that is missing or not an Image yields null through the "as Image" casts.
        /// </summary>
        System.Resources.ResourceManager myResManager;
        /// <summary>
        /// This is the currency decimal separator, read once at construction. It is used to turn a
        /// typed "." into the culture's separator before parsing the purge pressure.
        /// </summary>
        string currSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        /// <summary>
        /// This is the panel whose command is currently selected. It keeps a FixedSingle border
        /// while hover and focus come and go. Null means no command is selected.
        /// </summary>
        Panel btn_Clicked;
        /// <summary>
        /// This is the panel under keyboard or mouse focus and the starting cell for arrow-key
        /// moves. It starts on the tool change button so it is never null.
        /// </summary>
        Panel currButton;
        /// <summary>
        /// The last thickness-reading dialog opened by btn_TareThick_Click. It is kept so that the
        /// next click can close it before creating another.
        /// </summary>
        LetturaSpex _LetturaSpex;

        /// <summary>
        /// The UI culture is set before InitializeComponent so that ApplyResources loads the
        /// localized texts for _Global.CurrentLanguage. Moving this line after it would show the
        /// default language.
        /// </summary>
        public ManualComands(DLL_GLOBAL.Global _Glob, System.Resources.ResourceManager resManager)
        {
            // Stored first, because the next line reads CurrentLanguage from it.
            _Global = _Glob;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);

            InitializeComponent();

            btn_Clicked = null;
            currButton = btn_CambioUtensile;

            // Assigned after InitializeComponent, which uses its own ComponentResourceManager. Its
            // readers are Load and the click handlers, and they all run later.
            myResManager = resManager;
        }

        /// <summary>
        /// The enable and hide steps run in a fixed order and later steps override earlier ones.
        /// AxisMove is hidden first and then shown again for LEFT_RIGHT. Tool change can be
        /// disabled twice and is then re-enabled when PLCGIconfig is 3. Int32.Parse throws if a
        /// read config value is missing or not numeric.
        /// </summary>
        private void ManualComands_Load(object sender, EventArgs e)
        {
            // Prefills the angle box with the tool change offset. performClick refills it from
            // config whenever tool or wheel change is clicked.
            txt_insertDegree.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("offZCambioUtensile", _Global.CFGParameters);
            // The squaring lift is greyed only when SquarTypeMachine is not 1, 2 or 16 and the
            // table type also lacks it. Type 8 keeps it only when the LAMA2 optional bit is set.
            if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters) != "1" &&
                DLL_UTILITY.UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters) != "2" &&
                DLL_UTILITY.UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters) != "16")
            {
                // Reached when SquarTypeMachine is none of 1, 2 or 16. For example,
                // SquarTypeMachine "4" with TipoTav "5" keeps the lift enabled, while the same
                // value with TipoTav "2" greys it.
                if (_Global.TipoTav != "3" && _Global.TipoTav != "5" && _Global.TipoTav != "7" && _Global.TipoTav != "8")
                {
                    btn_SalitaDiscesaSquadratura.Enabled = false;
                    // Greying copies the current image into a new Bitmap before converting it. The
                    // original resource image is left untouched.
                    btn_SalitaDiscesaSquadratura.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_SalitaDiscesaSquadratura.BackgroundImage));
                }
                else if (_Global.TipoTav == "8" && ((Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Optional2009", _Global.CFGParameters))) & DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.OPTIONAL2009_ENUM.LAMA2) == 0)
                {
                    btn_SalitaDiscesaSquadratura.Enabled = false;
                    btn_SalitaDiscesaSquadratura.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_SalitaDiscesaSquadratura.BackgroundImage));
                }
            }

            // A TipoTestina value of "2" disables the X and Y measurements.
            string tipotest = DLL_UTILITY.UTILITY.GetValueFromHashParameter("TipoTestina", _Global.CFGParameters);
            if (tipotest == "2")
            {
                btn_MisuraX.Enabled = false;
                btn_MisuraX.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_MisuraX.BackgroundImage));
                btn_MisuraY.Enabled = false;
                btn_MisuraY.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_MisuraY.BackgroundImage));
            }

            //Controllo abilitazione su Colonna Esterna
            if (Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("AsseXS", _Global.CFGParameters)) == 1)
            {
                // AxisMove is hidden in both branches, so the LEFT_RIGHT test below is the only
                // place that shows it. Bridge alignment stays visible only when AsseXS is not 1.
                lbl_AxisMove.Visible = false;
                btn_AxisMove.Visible = false;
                lbl_BridgeAlign.Visible = false;
                btn_BridgeAlign.Visible = false;
            }
            else
            {
                lbl_BridgeAlign.Visible = true;
                btn_BridgeAlign.Visible = true;

                lbl_AxisMove.Visible = false;
                btn_AxisMove.Visible = false;
            }

            //Controllo abilitazione su LEFT_RIGHT_FUNCTION
            int tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.LBL_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_LABELS.BORDI_PROTEZIONE_UP;
            // With the LEFT_RIGHT option, the AxisMove slot is reused for the protection edges.
            // The caption comes from the message DB and the image is BordiProtezione_OFF.
            if ((Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Optional2009", _Global.CFGParameters)) & DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.OPTIONAL2009_ENUM.LEFT_RIGHT) != 0)
            {
                lbl_AxisMove.Text = _Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                btn_AxisMove.BackgroundImage = myResManager.GetObject("BordiProtezione_OFF") as Image;
                lbl_AxisMove.Visible = true;
                btn_AxisMove.Visible = true;
            }

            // Accessori is a bit mask. Each accessory test ANDs it with one ACC_ENUM flag and
            // treats a zero result as absent. It is parsed once here for the belt and grinding
            // tests, and the scanner and oil purge tests read it again.
            int tmpValue = Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            if ((tmpValue & DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.ACC_ENUM.CINGHIE) == 0)
            {
                btn_SalitaDiscesaCinghie.Enabled = false;
                btn_SalitaDiscesaCinghie.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_SalitaDiscesaCinghie.BackgroundImage));
            }

            //Molatura
            if ((tmpValue & DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.ACC_ENUM.MOLATURA) != 0)
            {
                // Grind tool types 1 and 2 disable wheel change, tare, dressing and measuring.
                // Wheel cleaning stays enabled with the "Easy" image. Type 0 and unknown values
                // leave every grinding button enabled.
                switch (DLL_UTILITY.UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters))
                {
                    case "1":
                    case "2":
                        btn_CambioMola.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_CambioMola.BackgroundImage));
                        btn_CambioMola.Enabled = false;

                        btn_TaraMola.Enabled = false;
                        btn_TaraMola.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_TaraMola.BackgroundImage));

                        btn_RettificaMola.Enabled = false;
                        btn_RettificaMola.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_RettificaMola.BackgroundImage));

                        // The cleaning panel stays usable with the Easy grid image for both types
                        // 1 and 2. btn_Click and performClick switch to the Easy preview and
                        // command name only for type 2.
                        btn_PuliziaMola.BackgroundImage = myResManager.GetObject("PuliziaMolaEasy_OFF") as Image;

                        btn_MisuraMola.Enabled = false;
                        btn_MisuraMola.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_MisuraMola.BackgroundImage));
                        break;
                    case "0":
                    default:
                        break;
                }
            }
            else
            {
                // Without the grinding accessory, tool change is disabled along with every wheel
                // command. The PLCGIconfig check at the end can turn it back on.
                btn_CambioMola.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_CambioMola.BackgroundImage));
                btn_CambioMola.Enabled = false;

                btn_TaraMola.Enabled = false;
                btn_TaraMola.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_TaraMola.BackgroundImage));

                btn_RettificaMola.Enabled = false;
                btn_RettificaMola.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_RettificaMola.BackgroundImage));

                btn_PuliziaMola.Enabled = false;
                btn_PuliziaMola.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_PuliziaMola.BackgroundImage));

                btn_MisuraMola.Enabled = false;
                btn_MisuraMola.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_MisuraMola.BackgroundImage));

                // With tool change greyed, ManualComands_Shown puts the initial focus on MisuraX
                // instead, unless the PLCGIconfig block at the end re-enables it.
                btn_CambioUtensile.Enabled = false;
                btn_CambioUtensile.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_CambioUtensile.BackgroundImage));
            }
            // Table types 4 and 6 never offer tool change, except through the PLCGIconfig override
            // below.
            if (_Global.TipoTav == "4" || _Global.TipoTav == "6")
            {
                btn_CambioUtensile.Enabled = false;
                btn_CambioUtensile.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_CambioUtensile.BackgroundImage));
            }

            //ShapeScanner
            if ((System.Convert.ToInt32(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters)) & DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.ACC_ENUM.SCANNER) == 0)
            {
                // Hide all
                btn_ShapeScannerSingle.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_ShapeScannerSingle.BackgroundImage));
                btn_ShapeScannerSingle.Enabled = false;

                btn_ShapeScannerMultiple.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_ShapeScannerMultiple.BackgroundImage));
                btn_ShapeScannerMultiple.Enabled = false;

                btn_ShapeScannerComposed.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_ShapeScannerComposed.BackgroundImage));
                btn_ShapeScannerComposed.Enabled = false;
            }

            //OilPurge
            if ((System.Convert.ToInt32(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters)) & DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.ACC_ENUM.PRESSURIZZAZIONE_OLIO) == 0)
            {
                // Hide all
                btn_OilPurge.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_OilPurge.BackgroundImage));
                // btn_Click checks Enabled, not the image, so clearing Enabled is what actually
                // stops the command from being sent.
                btn_OilPurge.Enabled = false;
            }

            // Opening the dialog puts the controller in manual-command mode and pushes a config
            // update. No command is selected at this point.
            _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.ATTIVA;
            // The command code is written before the message is queued. Every handler in this
            // class follows the same order.
            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UPDATECFG);

            // The scanner buttons are greyed again here if this function is not enabled, even when
            // the accessory bit already greyed them. Converting an image that is already grey
            // gives the same result.
            if (!_Global.FunzAbilitata(DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.EE_ENAB.SHAPERACCOGLITORE))
            {
                // Hide all
                btn_ShapeScannerSingle.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_ShapeScannerSingle.BackgroundImage));
                btn_ShapeScannerSingle.Enabled = false;

                btn_ShapeScannerMultiple.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_ShapeScannerMultiple.BackgroundImage));
                btn_ShapeScannerMultiple.Enabled = false;

                btn_ShapeScannerComposed.BackgroundImage = DLL_UTILITY.UTILITY.ConvertiScalediGrigio(new Bitmap(btn_ShapeScannerComposed.BackgroundImage));
                btn_ShapeScannerComposed.Enabled = false;
            }

            // Prefills the purge pressure box. performClick reloads it from config on each
            // OilPurge click, which discards any unconfirmed edits.
            txt_insertPurgePress.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pressioneSpurgo", _Global.CFGParameters);

            // When TIPO_VIS is 0, the stored delta is rounded to 2 decimals before display. For
            // example, 8.456 shows as 8.46. Other units are converted without rounding.
            if (System.Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
                txt_insertDeltaFeltro.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)(System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))),
                    (Math.Round((DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("deltaMisuratoreFeltro", _Global.CFGParameters))), 2)));
            else
                txt_insertDeltaFeltro.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)(System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))),
                    (DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("deltaMisuratoreFeltro", _Global.CFGParameters))));

            // This block must stay last. It re-enables tool change and restores its OFF-state "ON"
            // image after any earlier step disabled it.
            if (_Global.PLCGIconfig == 3)
            {
                btn_CambioUtensile.Enabled = true;
                btn_CambioUtensile.BackgroundImage = myResManager.GetObject("CambioUtensile_ON") as Image;
            }
        }

        /// <summary>
        /// Shows the input panel that belongs to the clicked command. Then, only when the selection
        /// changes, it records the command in _Global and queues UPDATECFG. Clicking the already
        /// selected panel again sends nothing.
        /// </summary>
        private void performClick(object sender)
        {
            // Holds message ids built as MSG_BASE plus an enum offset, used for the captions and
            // message boxes below.
            int tmpVal;
            Panel tempPanel = (Panel)sender;
            // The "btn_" prefix is stripped, so "btn_MisuraX" gives "MisuraX". The switch labels
            // below must match these suffixes.
            string tmpString = tempPanel.Name.Substring("btn_".Length);
            // Stays true unless tare or the password is refused. It decides between queueing
            // UPDATECFG and hiding btn_refer.
            bool tmpRet = true;
            // A single space blanks the hint. Only the cases that open an input box write a range
            // back.
            statusBar1.Value = " ";

            switch (tmpString)
            {
                case "CambioUtensile":
                    // Reloading from config on every click drops any angle that was typed earlier
                    // but not confirmed with Enter.
                    txt_insertDegree.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("offZCambioUtensile", _Global.CFGParameters);
                    p_InsertDegree.Visible = true;
                    p_InsertFileName.Visible = false;
                    p_InsertPurgePress.Visible = false;
                    p_InsertDeltaFeltro.Visible = false;
                    // The hint range 0–360 matches the bounds checked in txt_insertDegree_KeyDown.
                    statusBar1.Value = "[" + "0" + " - " + "360" + "]" + "°";
                    // With focus on the box, the operator can type and press Enter straight away,
                    // which runs txt_insertDegree_KeyDown.
                    txt_insertDegree.Focus();
                    break;
                case "CambioMola":
                    // Wheel change reuses the same angle box with the offMCambioMola key.
                    // txt_insertDegree_KeyDown tells the two apart by the WinRtxManualCommand that
                    // is set further down in this method.
                    txt_insertDegree.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("offMCambioMola", _Global.CFGParameters);
                    p_InsertDegree.Visible = true;
                    p_InsertFileName.Visible = false;
                    p_InsertPurgePress.Visible = false;
                    p_InsertDeltaFeltro.Visible = false;
                    statusBar1.Value = "[" + "0" + " - " + "360" + "]" + "°";
                    txt_insertDegree.Focus();
                    break;
                case "ShapeScannerSingle":
                case "ShapeScannerComposed":
                    // The file-name box appears only when ScanMode has the BITMAP_FROM_FILE bit.
                    // Multiple scanning never asks for a file.
                    Int32 tmpVal2 = Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("ScanMode", _Global.CFGParameters));

                    if ((tmpVal2 & DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_ACQUISITION_MODE.BITMAP_FROM_FILE) != 0)
                        p_InsertFileName.Visible = true;

                    p_InsertDegree.Visible = false;
                    p_InsertPurgePress.Visible = false;
                    p_InsertDeltaFeltro.Visible = false;
                    break;
                case "OilPurge":
                    // Same reload-on-click rule as the angle box, so unconfirmed pressure text is
                    // replaced.
                    txt_insertPurgePress.Text = DLL_UTILITY.UTILITY.GetValueFromHashParameter("pressioneSpurgo", _Global.CFGParameters);
                    p_InsertDegree.Visible = false;
                    p_InsertFileName.Visible = false;
                    p_InsertDeltaFeltro.Visible = false;

                    // On classic machines, the pressure box is shown only when
                    // ClassicSenzaRallentamento is "1". Otherwise the purge runs with the saved
                    // pressure.
                    if (_Global.IsClassicMach(_Global.ConfigurazioneScelta))
                    {
                        if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("ClassicSenzaRallentamento", _Global.CFGParameters) != "1")
                            p_InsertPurgePress.Visible = false;
                        else
                        {
                            p_InsertPurgePress.Visible = true;
                            // The config range is written with "%" between its bounds, and it is
                            // shown with "÷" instead.
                            statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("pressioneSpurgo", _Global.CFGParameters).Replace("%", "÷") +
                                " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("pressioneSpurgo", _Global.CFGParameters);
                            txt_insertPurgePress.Focus();
                        }
                    }
                    else
                    {
                        // Non-classic machines always get the pressure box and its range hint,
                        // whatever ClassicSenzaRallentamento says.
                        p_InsertPurgePress.Visible = true;
                        statusBar1.Value = DLL_UTILITY.UTILITY.GetRangeFromHashParameter("pressioneSpurgo", _Global.CFGParameters).Replace("%", "÷") +
                                " " + DLL_UTILITY.UTILITY.GetUnitFromHashParameter("pressioneSpurgo", _Global.CFGParameters);
                        txt_insertPurgePress.Focus();
                    }
                    break;
                case "PuliziaMola":
                    p_InsertDegree.Visible = false;
                    p_InsertFileName.Visible = false;
                    p_InsertPurgePress.Visible = false;
                    p_InsertDeltaFeltro.Visible = false;

                    // When grindToolType is "2", tmpString becomes "PuliziaMolaEasy". The second
                    // switch has a case for that name, and the caption lookup still uses the panel
                    // name.
                    if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters) == "2")
                        tmpString += "Easy";
                    break;
                // Commands without parameters, such as MisuraX or LubrAbilitata, hide all four
                // input boxes.
                default:
                    p_InsertDegree.Visible = false;
                    p_InsertFileName.Visible = false;
                    p_InsertPurgePress.Visible = false;
                    p_InsertDeltaFeltro.Visible = false;
                    break;
            }
            // The previous selection loses its border before the new one gets it. This keeps only
            // one panel highlighted.
            if (btn_Clicked != tempPanel)
            {
                if (btn_Clicked != null)
                    btn_Clicked.BorderStyle = BorderStyle.None;

                // The border follows the selection. btn_Leave leaves it alone for as long as the
                // panel stays in btn_Clicked.
                btn_Clicked = tempPanel;
                btn_Clicked.BorderStyle = BorderStyle.FixedSingle;
                // The caption is looked up in the panel's own parent. A missing "lbl_" twin gives
                // null here.
                lbl_refer.Text = ((Label)(btn_Clicked.Parent.Controls["lbl_" + btn_Clicked.Name.Substring("btn_".Length)])).Text;
                // The shape name is cleared on every new selection. Only the single and composed
                // scan cases set it again.
                _Global.Nomesagoma = "";
                // Every grid panel has a case here. So each new selection writes a command code,
                // except when tare or the password is refused.
                switch (tmpString)
                {
                    case "LetturaSpessore":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.LETTURA_SPESSORE;
                        break;
                    case "MisuraLastra":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.MISURA_LASTRA;
                        break;
                    case "CambioUtensile":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.CAMBIO_UTENSILE;
                        break;
                    case "LubrAbilitata":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.TEMPORIZZAZIONI_LUBRIFICAZIONE;
                        break;
                    case "SalitaDiscesaCinghie":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.SALITA_E_DISCESA_CINGHIE;
                        break;
                    case "SalitaDiscesaSquadratura":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.SALITA_E_DISCESA_SQUADRATURA;
                        break;
                    case "MisuraX":
                        // Rewrites the caption set above, appending " - " and the
                        // MEASURE_X_COMPLETE message text. MisuraY below does the same with its
                        // own message.
                        tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.MEASURE_X_COMPLETE;
                        lbl_refer.Text = ((Label)(btn_Clicked.Parent.Controls["lbl_" + btn_Clicked.Name.Substring("btn_".Length)])).Text + " - " + _Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.MISURA_X;
                        break;
                    case "MisuraY":
                        tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.MEASURE_Y_COMPLETE;
                        lbl_refer.Text = ((Label)(btn_Clicked.Parent.Controls["lbl_" + btn_Clicked.Name.Substring("btn_".Length)])).Text + " - " + _Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.MISURA_Y;
                        break;
                    case "MisuraDiag":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.MISURA_DIAGONALE;
                        break;
                    case "CheckDimension":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.CHECK_NORMAL_SIZE;
                        break;
                    case "PuliziaMola":
                    case "PuliziaMolaEasy":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.PULIZIA_MOLA;
                        break;
                    case "RettificaMola":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.RETTIFICA_MOLA;
                        break;
                    case "CambioMola":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.CAMBIO_MOLA;
                        break;
                    case "TaraMola":
                        // Tare asks for confirmation first. On Yes, it shows the delta entry box
                        // and selects RESET_BIASFELTRO. On No, it clears the selection and skips
                        // UPDATECFG.
                        tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.RESET_GRINDING_THICK_READOUT;
                        if (DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                            DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_YESNO, _Global.CurrentLanguage)
                            == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Repeats the delta formatting from ManualComands_Load. The box shows
                            // the stored value in display units, rounded to 2 decimals when
                            // TIPO_VIS is 0.
                            if (System.Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
                                txt_insertDeltaFeltro.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)(System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))),
                                    (Math.Round((DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("deltaMisuratoreFeltro", _Global.CFGParameters))), 2)));
                            else
                                txt_insertDeltaFeltro.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)(System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))),
                                    DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("deltaMisuratoreFeltro", _Global.CFGParameters)));

                            p_InsertDegree.Visible = false;
                            p_InsertFileName.Visible = false;
                            p_InsertPurgePress.Visible = false;
                            p_InsertDeltaFeltro.Visible = true;
                            // The hint is the range converted to display units by ConvLimiti, plus
                            // the unit symbol from VisUM. The pressure hint differs: it shows the
                            // stored range with only "%" replaced.
                            statusBar1.Value = DLL_UTILITY.UTILITY.ConvLimiti(
                                DLL_UTILITY.UTILITY.GetUnitFromHashParameter("deltaMisuratoreFeltro", _Global.CFGParameters),
                                DLL_UTILITY.UTILITY.GetRangeFromHashParameter("deltaMisuratoreFeltro", _Global.CFGParameters)) + " " +
                                DLL_UTILITY.UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)(System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))));
                            p_InsertDeltaFeltro.Focus();
                            tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.INSERT_NEWDIFFPROBE;
                            // The caption gets the INSERT_NEWDIFFPROBE message appended after " -
                            // ".
                            lbl_refer.Text = ((Label)(btn_Clicked.Parent.Controls["lbl_" + btn_Clicked.Name.Substring("btn_".Length)])).Text + " - " + _Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
                            _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.RESET_BIASFELTRO;
                        }
                        else
                        {
                            // The panel keeps the border that was set above. Because it is no
                            // longer btn_Clicked, btn_Leave or the next btn_Enter clears it.
                            lbl_refer.Text = "";
                            // The selection is cleared so that a later click on the same panel is
                            // treated as new again.
                            btn_Clicked = null;
                            tmpRet = false;
                        }
                        break;
                    case "BridgeAlign":
                        // Bridge alignment needs the password. On refusal, tmpRet stays false, so
                        // no UPDATECFG is sent and btn_refer is hidden.
                        if ((tmpRet = _Global.RichiediPassword()) == true)
                            _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.ALLINEAMENTO_TRAVERSA_PONTE;
                        else
                        {
                            // Same refusal handling as tare: the caption is emptied and nothing is
                            // selected, so clicking bridge alignment again asks for the password
                            // again.
                            lbl_refer.Text = "";
                            btn_Clicked = null;
                        }
                        break;
                    case "ShapeScannerSingle":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.SHAPE_SINGLE_SCANNING;
                        // The name is whatever the file box holds at click time, which may be
                        // empty. txt_insertFileName_KeyDown replaces it when the operator confirms
                        // a name.
                        _Global.Nomesagoma = txt_insertFileName.Text;
                        break;
                    case "ShapeScannerMultiple":
                        // Multiple scanning sets no shape name, so Nomesagoma stays as it was
                        // cleared above.
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.SHAPE_MULTIPLE_SCANNING;
                        break;
                    case "ShapeScannerComposed":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.SHAPE_COMPOSED_SCANNING;
                        _Global.Nomesagoma = txt_insertFileName.Text;
                        break;
                    case "AxisMove":
                        // Controllo se macchina è con bordi protezione
                        if ((Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Optional2009", _Global.CFGParameters)) & DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.OPTIONAL2009_ENUM.LEFT_RIGHT) != 0)
                            _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.CHIUDI_ANTINA_COPERCHIO;
                        else
                            _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.CHIUSURA_ANTA_APERTURA_VENTOLE;
                        break;
                    case "OilPurge":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.PURGE_OIL;
                        break;
                    case "MisuraMola":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.CONTATORE_MOLA;
                        break;
                    case "FineThickTuning":
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.FINE_THICK_TUNING;
                        break;
                }

                // lbl_PressCicle tells the operator to start the cycle once the controller has the
                // command.
                if (tmpRet)
                {
                    lbl_PressCicle.Visible = true;
                    // Only a new selection reaches this point. Pressing Return repeatedly on the
                    // same panel therefore queues UPDATECFG only once.
                    _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UPDATECFG);
                }
                else
                    btn_refer.Visible = false;
            }
        }

        /// <summary>
        /// Click handler shared by every command panel. Disabled panels are ignored here, because
        /// clicks may still arrive on a disabled panel or come from the keyboard handler.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            // The cast assumes the sender is a Panel. The Return key path passes currButton, which
            // is also a Panel.
            Panel tempPanel = (Panel)sender;
            if (tempPanel.Enabled)
            {
                string tmpString = tempPanel.Name.Substring("btn_".Length);

                // The tare button is hidden for every command except LetturaSpessore.
                btn_TareThick.Visible = false;
                // ShapesScannerMode is set on every click, even on the already selected panel, and
                // before performClick runs. txt_insertFileName_KeyDown later reads it to choose
                // the scan command.
                switch (tmpString)
                {
                    case "LetturaSpessore":
                        // Only thickness reading shows the tare button. FineThickTuning shares its
                        // image but not this button.
                        btn_TareThick.Visible = true;
                        break;
                    case "ShapeScannerSingle":
                        _Global.ShapesScannerMode = DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.SINGLE;
                        break;
                    case "ShapeScannerMultiple":
                        _Global.ShapesScannerMode = DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.MULTIPLE;
                        break;
                    case "ShapeScannerComposed":
                        _Global.ShapesScannerMode = DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.COMPOSED;
                        break;
                }

                // The preview image is "X_ON" by default. A few commands override it with another
                // image after this line, so the order matters.
                btn_refer.BackgroundImage = myResManager.GetObject(tmpString + "_ON") as Image;

                // For example, a click on btn_MisuraX loads "MisuraX_ON" above. FineThickTuning
                // has no image of its own and reuses LetturaSpessore_ON, just as its grid panel
                // uses LetturaSpessore_OFF.
                if (tmpString == "PuliziaMola")
                {
                    if (DLL_UTILITY.UTILITY.GetValueFromHashParameter("grindToolType", _Global.CFGParameters) == "2")
                        btn_refer.BackgroundImage = myResManager.GetObject("PuliziaMolaEasyNew_ON") as Image;
                }
                else if (tmpString == "FineThickTuning")
                    btn_refer.BackgroundImage = myResManager.GetObject("LetturaSpessore_ON") as Image;
                else if (tmpString == "AxisMove")
                {    // Controllo se macchina è con bordi protezione
                    // Same LEFT_RIGHT test as in Load, so the preview matches the BordiProtezione
                    // grid image.
                    if ((Int32.Parse(DLL_UTILITY.UTILITY.GetValueFromHashParameter("Optional2009", _Global.CFGParameters)) & DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.OPTIONAL2009_ENUM.LEFT_RIGHT) != 0)
                        btn_refer.BackgroundImage = myResManager.GetObject("BordiProtezione_ON") as Image;
                }

                btn_refer.Visible = true;
                // performClick runs after the preview is set up. A refusal there can hide
                // btn_refer again.
                performClick(sender);
            }
        }

        /// <summary>
        /// Clears the border of the previous focus panel, unless it is the selected one, and marks
        /// the new one.
        /// </summary>
        private void btn_Enter(object sender, EventArgs e)
        {
            // The old focus panel goes through btn_Leave, so it keeps its border if it is selected
            // or the pointer is still over it. When the sender is already currButton, its border
            // may be cleared and then set again below.
            btn_Leave(currButton, e);
            currButton = (Panel)sender;
            // The selected panel already has its border from performClick, so it is left as it is.
            if (currButton != btn_Clicked)
            {
                currButton.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Under Mono a border change recreates the panel's window, which raises MouseLeave with
        /// the pointer still on the panel: that one keeps its border, or Enter and Leave would
        /// recreate it without end.
        /// </summary>
        private void btn_Leave(object sender, EventArgs e)
        {
            Panel tempPanel = (Panel)sender;
            if (tempPanel != btn_Clicked && !tempPanel.ClientRectangle.Contains(tempPanel.PointToClient(MousePosition)))
                tempPanel.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Closes any earlier thickness dialog, then opens a new one with the reset shown. It
        /// blocks in ShowDialog until the operator closes it.
        /// </summary>
        private void btn_TareThick_Click(object sender, EventArgs e)
        {
            if (_LetturaSpex != null) _LetturaSpex.Close();
            _LetturaSpex = new LetturaSpex(_Global);
            _LetturaSpex.VisualizzaReset(true);
            _LetturaSpex.Focus();
            // Returns only after the dialog closes. The reference is kept so the next click can
            // close it.
            _LetturaSpex.ShowDialog();
        }

        private void btn_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Command panels sit on rows 1, 4, 7 and 10, with captions on the rows below. Up and
            // Down therefore move 3 rows. The special cases skip the empty cells at (3,10) and
            // (5,7), or keep the current button where no neighbour exists.
            TableLayoutPanelCellPosition currPos = tableLayoutPanel1.GetCellPosition(currButton);

            // Left and Right stay in the row, and Left at column 0 or Right at column 5 leaves
            // currButton unchanged. For example, from MisuraX at (0,4), Right gives (1,4),
            // MisuraY, and Down gives (0,7), PuliziaMola.
            switch (e.KeyCode)
            {
                case Keys.Left:
                    // Left from (4,10) jumps over the empty cell to (2,10).
                    if (currPos.Row == 10 && currPos.Column == 4)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column - 2, currPos.Row);
                    else if (currPos.Column != 0)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column - 1, currPos.Row);

                    break;
                case Keys.Right:
                    // Right from column 4 on rows 1 and 7 keeps the current button.
                    if ((currPos.Row == 1 || currPos.Row == 7) && currPos.Column == 4)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column, currPos.Row);
                    else if (currPos.Row == 10 && currPos.Column == 2)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(4, 10);
                    else if (currPos.Column != 5)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column + 1, currPos.Row);
                    break;
                case Keys.Up:
                    // Up from (5,10) goes to (5,4), skipping the empty (5,7). The following checks
                    // use the old position, so they do not move it again.
                    if (currPos.Row == 10 && currPos.Column == 5)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column, currPos.Row - 6);
                    // On column 5, Up moves only from row 10. This check keeps (5,4) in place, and
                    // the column test below keeps (5,1).
                    if (currPos.Row == 4 && currPos.Column == 5)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column, currPos.Row);
                    else if (currPos.Row != 1 && currPos.Column != 5)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column, currPos.Row - 3);

                    break;
                case Keys.Down:
                    // Down from (5,4) goes to (5,10). Down from (3,7) stays put because (3,10) is
                    // empty.
                    if (currPos.Row == 4 && currPos.Column == 5)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column, currPos.Row + 6);
                    else if (currPos.Row == 7 && currPos.Column == 3)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column, currPos.Row);
                    else if (currPos.Row != 10)
                        currButton = (Panel)tableLayoutPanel1.GetControlFromPosition(currPos.Column, currPos.Row + 3);

                    break;
                // Return acts like a click on the focused panel.
                case Keys.Return:
                    // Passing currButton as the sender lets btn_Click apply its Enabled check, so
                    // Return on a greyed panel does nothing.
                    this.btn_Click(currButton, new EventArgs());
                    break;
            }
            // Select fires Enter on the new panel, which moves the highlight.
            currButton.Select();
        }

        /// <summary>
        /// Runs after Load has enabled or greyed the panels, so the Enabled test below sees the
        /// final state.
        /// </summary>
        private void ManualComands_Shown(object sender, EventArgs e)
        {
            if (btn_CambioUtensile.Enabled)
            {
                btn_CambioUtensile.Select();
                btn_CambioUtensile.Focus();
            }
            else
            {
                btn_MisuraX.Select();
                btn_MisuraX.Focus();
            }

            // The mouse cursor is moved to the form's top-left corner so it is not left hovering
            // over a panel.
            Cursor.Position = this.Location;

            // The controller state is compared as a raw integer. The border is forced only in
            // CARICO_MANUALE; in every other state the highlight depends on btn_Enter.
            if (_Global.RtxWinStatoCnc.Stato == (int)DLL_GLOBAL.Global.StatoMacchinaEnum.CARICO_MANUALE)
            { //verde sotto al pulsante
                currButton.BorderStyle = BorderStyle.FixedSingle;

            }
        }

        /// <summary>
        /// Enter saves and sends the tool or wheel change angle. Only whole numbers from 0 to 360
        /// inclusive are accepted. A value out of range shows a message and resets the box to 90.
        /// </summary>
        private void txt_insertDegree_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys reach the box normally. Only Return validates and sends.
            if (e.KeyCode == Keys.Return)
            {
                int tmpVal;
                // int.Parse can still throw after IsNumeric, for text with decimals or a value
                // beyond the Int32 range. The catch then shows the same correct-value message.
                if (DLL_UTILITY.UTILITY.IsNumeric(txt_insertDegree.Text))
                {
                    try
                    {
                        int angoloToolChange = int.Parse(txt_insertDegree.Text);
                        // Both bounds are inclusive, so 0 and 360 are accepted. A value of 361
                        // shows the ANGOLO_MAX_90 message instead.
                        if (angoloToolChange <= 360 && angoloToolChange >= 0)
                        {
                            btn_CambioUtensile.Focus();
                            lbl_PressCicle.Visible = true;
                            // The angle is saved and its variable index is set only for the
                            // currently selected change command. Any other selected command leaves
                            // the previous varIndex in place.
                            if (_Global.WinRtxManualCommand == DLL_RTXManager.Structures.WinRtxOperazioniManuali.CAMBIO_UTENSILE)
                                _Global.refreshHTandDBValue("TheBigOneCfg", "offZCambioUtensile", angoloToolChange.ToString());
                            else if (_Global.WinRtxManualCommand == DLL_RTXManager.Structures.WinRtxOperazioniManuali.CAMBIO_MOLA)
                                _Global.refreshHTandDBValue("TheBigOneCfg", "offMCambioMola", angoloToolChange.ToString());
                            // The angle is sent as text in WinRtxVarChange.value, whatever command
                            // is selected.
                            _Global.WinRtxVarChange.value = angoloToolChange.ToString();
                            if (_Global.WinRtxManualCommand == DLL_RTXManager.Structures.WinRtxOperazioniManuali.CAMBIO_UTENSILE)
                                _Global.WinRtxVarChange.varIndex = DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.COMMAND_AXIS_VAR_CHANGE_I.TOOL_CHANGE_ANGLE;
                            else if (_Global.WinRtxManualCommand == DLL_RTXManager.Structures.WinRtxOperazioniManuali.CAMBIO_MOLA)
                                _Global.WinRtxVarChange.varIndex = DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.COMMAND_AXIS_VAR_CHANGE_I.WHEEL_CHANGE_ANGLE;
                            // Queued after both WinRtxVarChange fields are written, in the same
                            // order as the purge and delta handlers.
                            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UPDATE_COMMANDAXIS_CHANGE);
                        }
                        else
                        {
                            tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.ANGOLO_MAX_90;
                            DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_INFO, _Global.CurrentLanguage);
                            // The reset value is only displayed. Nothing is saved or queued until
                            // Enter is pressed again.
                            txt_insertDegree.Text = "90";
                        }
                    }
                    catch
                    {
                        tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.INSERIRE_VALORE_CORRETTO;
                        DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                            DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_INFO, _Global.CurrentLanguage);
                        // Selecting all the text lets the next keystrokes replace the rejected
                        // entry.
                        txt_insertDegree.SelectAll();
                        txt_insertDegree.Focus();
                    }
                }
                else
                {
                    tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.INSERIRE_VALORE_CORRETTO;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                        DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_INFO, _Global.CurrentLanguage);
                    txt_insertDegree.SelectAll();
                    txt_insertDegree.Focus();
                }
            }
        }

        /// <summary>
        /// When the mouse leaves the form or grid, the highlight returns to the keyboard-focused
        /// panel.
        /// </summary>
        private void ManualComands_MouseLeave(object sender, EventArgs e)
        {
            this.btn_Enter(currButton, e);
        }

        /// <summary>
        /// Closes the dialog only in the listed idle states. In any other state it warns that a
        /// cycle is running. FormClosing checks a shorter list, so MOLA and the ASSERVIMENTO states
        /// still get the close cancelled there.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Values outside StatoMacchinaEnum fall to default, so an unknown state shows the
            // warning and keeps the dialog open.
            switch ((DLL_GLOBAL.Global.StatoMacchinaEnum)_Global.RtxWinStatoCnc.Stato)
            {
                case DLL_GLOBAL.Global.StatoMacchinaEnum.INIT:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.HOMING:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.BRIDGE_ALIGNMENT:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.CARICO_MANUALE:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.CALCOLO_CONTROLLO_VELOCITA:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.UTENSILE:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.MOLA:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.ASSERVIMENTO_CT:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.ASSERVIMENTO_VISIONE:
                    Close();
                    break;
                default:
                    int tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.CYCLING_RUNNING;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                        DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_WARNING, _Global.CurrentLanguage);
                    break;
            }
        }

        /// <summary>
        /// Enter hides the box. An empty name leaves the command and shape name unchanged and sends
        /// nothing. Only single and composed mode reassign the command.
        /// </summary>
        private void txt_insertFileName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The box is hidden on Enter even when the name is empty.
                p_InsertFileName.Visible = false;
                if (string.IsNullOrEmpty(txt_insertFileName.Text) == false)
                {
                    if (_Global.ShapesScannerMode == DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.SINGLE)
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.SHAPE_SINGLE_SCANNING;
                    else if (_Global.ShapesScannerMode == DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.SHAPES_SCANNER_MODE.COMPOSED)
                        _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.SHAPE_COMPOSED_SCANNING;

                    // The name typed here overrides the one taken from the box when the panel was
                    // clicked.
                    _Global.Nomesagoma = txt_insertFileName.Text;
                    _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UPDATECFG);
                }
            }
        }

        /// <summary>
        /// KeyPreview is set, so these keys reach the form even when a panel has focus. F10 selects
        /// lubrication directly, as if that panel had been clicked.
        /// </summary>
        private void ManualComands_KeyDown(object sender, KeyEventArgs e)
        {
            // F12, Ctrl+F7 and Ctrl+F1 only store a menu key string in _Global.MessaggiMENU. This
            // form does nothing else with them.
            if (e.KeyCode == Keys.F12)
                _Global.MessaggiMENU = "SOLOTASTI_07";
            else if (e.Control && (e.KeyCode == Keys.F7 || e.KeyCode == Keys.F1))
                _Global.MessaggiMENU = "Configuration_07";
            else if (e.KeyCode == Keys.F10)
            {
                p_InsertDegree.Visible = false;
                p_InsertFileName.Visible = false;
                p_InsertPurgePress.Visible = false;
                // Repeats by hand what btn_Click and performClick do for the lubrication panel,
                // without calling either of them.
                lbl_refer.Text = lbl_LubrAbilitata.Text;
                btn_refer.BackgroundImage = myResManager.GetObject("LubrAbilitata_ON") as Image;
                btn_refer.Visible = true;
                lbl_PressCicle.Visible = true;
                _Global.WinRtxManualCommand = DLL_RTXManager.Structures.WinRtxOperazioniManuali.TEMPORIZZAZIONI_LUBRIFICAZIONE;
                _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UPDATECFG);

                // The same border hand-over as in performClick, so only the lubrication panel
                // stays marked.
                if (btn_Clicked != null)
                    btn_Clicked.BorderStyle = BorderStyle.None;

                btn_Clicked = btn_LubrAbilitata;
                btn_LubrAbilitata.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// Cancels any close, including the window close box, unless the controller is in one of
        /// the listed states.
        /// </summary>
        private void ManualComands_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            switch ((DLL_GLOBAL.Global.StatoMacchinaEnum)_Global.RtxWinStatoCnc.Stato)
            {
                case DLL_GLOBAL.Global.StatoMacchinaEnum.INIT:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.HOMING:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.BRIDGE_ALIGNMENT:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.CARICO_MANUALE:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.CALCOLO_CONTROLLO_VELOCITA:
                case DLL_GLOBAL.Global.StatoMacchinaEnum.UTENSILE:
                    // Allowed states
                    break;
                default:
                    int tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.CYCLING_RUNNING;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                        DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_WARNING, _Global.CurrentLanguage);
                    e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// The text is checked against the configured pressioneSpurgo range first. Only then is "."
        /// replaced with the culture separator and the value parsed. For example, "0.75" becomes
        /// "0,75" under a comma culture. An invalid value resets the box to 0.75.
        /// </summary>
        private void txt_insertPurgePress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int tmpVal;
                if (DLL_UTILITY.UTILITY.IsNumeric(txt_insertPurgePress.Text))
                {
                    try
                    {
                        // A zero result from ControllaValiditaDato means the text is in range. Any
                        // other result is treated as out of range.
                        if (_Global.ControllaValiditaDato(DLL_UTILITY.UTILITY.GetRangeFromHashParameter("pressioneSpurgo", _Global.CFGParameters), txt_insertPurgePress.Text) == 0)
                        {
                            double purgePressione = System.Convert.ToDouble(txt_insertPurgePress.Text.Replace(".", currSeparator));

                            btn_OilPurge.Focus();
                            lbl_PressCicle.Visible = true;
                            // purgePressione.ToString() also uses the current culture. Under a
                            // comma culture the saved and sent text is therefore "0,75", not
                            // "0.75".
                            _Global.refreshHTandDBValue("TheBigOneCfg", "pressioneSpurgo", (purgePressione).ToString());
                            _Global.WinRtxVarChange.value = purgePressione.ToString();
                            _Global.WinRtxVarChange.varIndex = DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.COMMAND_AXIS_VAR_CHANGE_I.PURGE_PRESSURE;
                            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UPDATE_COMMANDAXIS_CHANGE);
                        }
                        else
                        {
                            tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.XSETDAT_WRONGRANGE;
                            DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_INFO, _Global.CurrentLanguage);
                            // Like the angle reset, this value is only shown. Enter must be
                            // pressed again to save or send it.
                            txt_insertPurgePress.Text = "0.75";
                        }
                    }
                    catch
                    {
                        tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.INSERIRE_VALORE_CORRETTO;
                        DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                            DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_INFO, _Global.CurrentLanguage);
                        txt_insertPurgePress.SelectAll();
                        txt_insertPurgePress.Focus();
                    }
                }
                else
                {
                    tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.INSERIRE_VALORE_CORRETTO;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                        DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_INFO, _Global.CurrentLanguage);
                    txt_insertPurgePress.SelectAll();
                    txt_insertPurgePress.Focus();
                }
            }
        }

        /// <summary>
        /// The delta is typed in display units, converted to mm, range-checked and then stored and
        /// sent in mm. An out-of-range value resets the box to 9 mm shown in display units.
        /// </summary>
        private void txt_insertDeltaFeltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int tmpVal;

                // TIPO_VIS 2 skips IsNumeric, because fractional-inch text is not numeric until
                // ModStrPollFraz rewrites it.
                if (System.Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2 || DLL_UTILITY.UTILITY.IsNumeric(txt_insertDeltaFeltro.Text))
                {
                    try
                    {
                        // ModStrPollFraz writes back into the box, so the operator sees the
                        // rewritten text even if the range check then fails.
                        if (System.Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2)
                            txt_insertDeltaFeltro.Text = _Global.ModStrPollFraz(txt_insertDeltaFeltro.Text);

                        // ConvInMM turns the typed display value into millimetre text. The range
                        // check, the saved config value and the sent value all use this text.
                        string tempText = DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)(System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_insertDeltaFeltro.Text);
                        if (_Global.ControllaValiditaDato(DLL_UTILITY.UTILITY.GetRangeFromHashParameter("deltaMisuratoreFeltro", _Global.CFGParameters), tempText) == 0)
                        {
                            // Once the value is accepted, focus returns to the tare panel.
                            btn_TaraMola.Focus();
                            lbl_PressCicle.Visible = true;
                            // The millimetre text is saved under the "TheBigOneCfg" name through
                            // refreshHTandDBValue before it is queued for the controller.
                            _Global.refreshHTandDBValue("TheBigOneCfg", "deltaMisuratoreFeltro", tempText);
                            _Global.WinRtxVarChange.value = tempText;
                            _Global.WinRtxVarChange.varIndex = DLL_GLOBAL.ENUMERAZIONI.ENUM_GLOBAL.COMMAND_AXIS_VAR_CHANGE_I.DELTA_MEASURE;
                            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.UPDATE_COMMANDAXIS_CHANGE);
                        }
                        else
                        {
                            tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.XSETDAT_WRONGRANGE;
                            DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_INFO, _Global.CurrentLanguage);

                            // The fallback is 9 mm converted to display units. It is rounded to 2
                            // decimals only when TIPO_VIS is 0, as in Load.
                            if (System.Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
                                txt_insertDeltaFeltro.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)(System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))),
                                    (Math.Round((DLL_UTILITY.UTILITY.ConvertiInDouble("9")), 2)));
                            else
                                txt_insertDeltaFeltro.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)(System.Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))),
                                    (DLL_UTILITY.UTILITY.ConvertiInDouble("9")));
                        }
                    }
                    catch
                    {
                        tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.INSERIRE_VALORE_CORRETTO;
                        DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                            DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_INFO, _Global.CurrentLanguage);
                        txt_insertDeltaFeltro.SelectAll();
                        txt_insertDeltaFeltro.Focus();
                    }
                }
                else
                {
                    tmpVal = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MSG_BASE + (int)DLL_GLOBAL.MESSAGGI.MESSAGGI_MACCHINA.INSERIRE_VALORE_CORRETTO;
                    DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                        DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MSGBOX_INFO, _Global.CurrentLanguage);
                    txt_insertDeltaFeltro.SelectAll();
                    txt_insertDeltaFeltro.Focus();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets Form release its controls.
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
        /// Each of the 22 command panels gets the same six handlers: Enter and MouseEnter go to
        /// btn_Enter, Leave and MouseLeave to btn_Leave, plus PreviewKeyDown and Click. Each panel
        /// also gets an OFF background image and the grid cell that btn_PreviewKeyDown depends on.
        /// Texts, sizes and positions come from ApplyResources under the UI culture set by the
        /// constructor, and KeyPreview routes keys to ManualComands_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualComands));
            this.lbl_PressCicle = new Label();
            this.btn_TareThick = new Button();
            this.btn_refer = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbl_AxisMove = new Label();
            this.btn_ShapeScannerComposed = new Panel();
            this.lbl_ShapeScannerComposed = new Label();
            this.btn_ShapeScannerMultiple = new Panel();
            this.lbl_ShapeScannerMultiple = new Label();
            this.btn_CambioUtensile = new Panel();
            this.label5 = new Label();
            this.btn_ShapeScannerSingle = new Panel();
            this.btn_TaraMola = new Panel();
            this.lbl_ShapeScannerSingle = new Label();
            this.btn_CambioMola = new Panel();
            this.btn_RettificaMola = new Panel();
            this.btn_PuliziaMola = new Panel();
            this.lbl_CambioMola = new Label();
            this.lbl_BridgeAlign = new Label();
            this.lbl_RettificaMola = new Label();
            this.lbl_MisuraLastra = new Label();
            this.btn_LetturaSpessore = new Panel();
            this.lbl_MisuraDiag = new Label();
            this.lbl_TaraMola = new Label();
            this.btn_MisuraLastra = new Panel();
            this.btn_CheckDimension = new Panel();
            this.lbl_CheckDimension = new Label();
            this.btn_MisuraDiag = new Panel();
            this.lbl_grind = new Label();
            this.btn_MisuraY = new Panel();
            this.lbl_MisuraY = new Label();
            this.lbl_PuliziaMola = new Label();
            this.lbl_MisuraX = new Label();
            this.lbl_LetturaSpessore = new Label();
            this.label1 = new Label();
            this.label3 = new Label();
            this.btn_MisuraX = new Panel();
            this.btn_AxisMove = new Panel();
            this.btn_BridgeAlign = new Panel();
            this.btn_SalitaDiscesaSquadratura = new Panel();
            this.btn_SalitaDiscesaCinghie = new Panel();
            this.btn_LubrAbilitata = new Panel();
            this.lbl_CambioUtensile = new Label();
            this.lbl_LubrAbilitata = new Label();
            this.lbl_SalitaDiscesaCinghie = new Label();
            this.lbl_SalitaDiscesaSquadratura = new Label();
            this.label2 = new Label();
            this.btn_OilPurge = new Panel();
            this.lbl_OilPurge = new Label();
            this.btn_MisuraMola = new Panel();
            this.lbl_MisuraMola = new Label();
            this.btn_FineThickTuning = new Panel();
            this.lbl_FineThickTuning = new Label();
            this.label9 = new Label();
            this.panel1 = new Panel();
            this.statusBar1 = new StatusBar.StatusBar();
            this.lbl_refer = new Label();
            this.btn_cancel = new Button();
            this.p_InsertPurgePress = new Panel();
            this.txt_insertPurgePress = new TextBox();
            this.label7 = new Label();
            this.p_InsertFileName = new Panel();
            this.txt_insertFileName = new TextBox();
            this.label6 = new Label();
            this.p_InsertDegree = new Panel();
            this.txt_insertDegree = new TextBox();
            this.label4 = new Label();
            this.p_InsertDeltaFeltro = new Panel();
            this.txt_insertDeltaFeltro = new TextBox();
            this.label8 = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.p_InsertPurgePress.SuspendLayout();
            this.p_InsertFileName.SuspendLayout();
            this.p_InsertDegree.SuspendLayout();
            this.p_InsertDeltaFeltro.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_PressCicle
            // 
            resources.ApplyResources(this.lbl_PressCicle, "lbl_PressCicle");
            this.lbl_PressCicle.ForeColor = Color.DarkOrange;
            this.lbl_PressCicle.Name = "lbl_PressCicle";
            // 
            // btn_TareThick
            // 
            resources.ApplyResources(this.btn_TareThick, "btn_TareThick");
            this.btn_TareThick.Name = "btn_TareThick";
            this.btn_TareThick.TabStop = false;
            this.btn_TareThick.UseVisualStyleBackColor = true;
            this.btn_TareThick.Click += new EventHandler(this.btn_TareThick_Click);
            // 
            // btn_refer
            // 
            this.btn_refer.BackColor = SystemColors.Control;
            resources.ApplyResources(this.btn_refer, "btn_refer");
            this.btn_refer.FlatAppearance.BorderColor = Color.Black;
            this.btn_refer.ForeColor = Color.White;
            this.btn_refer.Name = "btn_refer";
            this.btn_refer.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_AxisMove, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_ShapeScannerComposed, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbl_ShapeScannerComposed, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.btn_ShapeScannerMultiple, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbl_ShapeScannerMultiple, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.btn_CambioUtensile, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.btn_ShapeScannerSingle, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.btn_TaraMola, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_ShapeScannerSingle, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.btn_CambioMola, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.btn_RettificaMola, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btn_PuliziaMola, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_CambioMola, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbl_BridgeAlign, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_RettificaMola, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbl_MisuraLastra, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.btn_LetturaSpessore, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_MisuraDiag, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_TaraMola, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.btn_MisuraLastra, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_CheckDimension, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_CheckDimension, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.btn_MisuraDiag, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_grind, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.btn_MisuraY, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbl_MisuraY, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_PuliziaMola, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbl_MisuraX, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_LetturaSpessore, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_MisuraX, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_AxisMove, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_BridgeAlign, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_SalitaDiscesaSquadratura, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_SalitaDiscesaCinghie, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_LubrAbilitata, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_CambioUtensile, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_LubrAbilitata, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_SalitaDiscesaCinghie, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_SalitaDiscesaSquadratura, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.btn_OilPurge, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbl_OilPurge, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.btn_MisuraMola, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_MisuraMola, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.btn_FineThickTuning, 5, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbl_FineThickTuning, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.label9, 5, 9);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.MouseLeave += new EventHandler(this.ManualComands_MouseLeave);
            // 
            // lbl_AxisMove
            // 
            resources.ApplyResources(this.lbl_AxisMove, "lbl_AxisMove");
            this.lbl_AxisMove.ForeColor = Color.Black;
            this.lbl_AxisMove.Name = "lbl_AxisMove";
            // 
            // btn_ShapeScannerComposed
            // 
            this.btn_ShapeScannerComposed.BackgroundImage = global::PELLATRA.Properties.Resources.ShapeScannerComposed_OFF;
            resources.ApplyResources(this.btn_ShapeScannerComposed, "btn_ShapeScannerComposed");
            this.btn_ShapeScannerComposed.Cursor = Cursors.Hand;
            this.btn_ShapeScannerComposed.Name = "btn_ShapeScannerComposed";
            this.btn_ShapeScannerComposed.Enter += new EventHandler(this.btn_Enter);
            this.btn_ShapeScannerComposed.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_ShapeScannerComposed.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_ShapeScannerComposed.Click += new EventHandler(this.btn_Click);
            this.btn_ShapeScannerComposed.Leave += new EventHandler(this.btn_Leave);
            this.btn_ShapeScannerComposed.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_ShapeScannerComposed
            // 
            resources.ApplyResources(this.lbl_ShapeScannerComposed, "lbl_ShapeScannerComposed");
            this.lbl_ShapeScannerComposed.ForeColor = Color.Black;
            this.lbl_ShapeScannerComposed.Name = "lbl_ShapeScannerComposed";
            // 
            // btn_ShapeScannerMultiple
            // 
            this.btn_ShapeScannerMultiple.BackgroundImage = global::PELLATRA.Properties.Resources.ShapeScannerMultiple_OFF;
            resources.ApplyResources(this.btn_ShapeScannerMultiple, "btn_ShapeScannerMultiple");
            this.btn_ShapeScannerMultiple.Cursor = Cursors.Hand;
            this.btn_ShapeScannerMultiple.Name = "btn_ShapeScannerMultiple";
            this.btn_ShapeScannerMultiple.Enter += new EventHandler(this.btn_Enter);
            this.btn_ShapeScannerMultiple.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_ShapeScannerMultiple.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_ShapeScannerMultiple.Click += new EventHandler(this.btn_Click);
            this.btn_ShapeScannerMultiple.Leave += new EventHandler(this.btn_Leave);
            this.btn_ShapeScannerMultiple.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_ShapeScannerMultiple
            // 
            resources.ApplyResources(this.lbl_ShapeScannerMultiple, "lbl_ShapeScannerMultiple");
            this.lbl_ShapeScannerMultiple.ForeColor = Color.Black;
            this.lbl_ShapeScannerMultiple.Name = "lbl_ShapeScannerMultiple";
            // 
            // btn_CambioUtensile
            // 
            this.btn_CambioUtensile.BackgroundImage = global::PELLATRA.Properties.Resources.CambioUtensile_OFF;
            resources.ApplyResources(this.btn_CambioUtensile, "btn_CambioUtensile");
            this.btn_CambioUtensile.Cursor = Cursors.Hand;
            this.btn_CambioUtensile.Name = "btn_CambioUtensile";
            this.btn_CambioUtensile.Enter += new EventHandler(this.btn_Enter);
            this.btn_CambioUtensile.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_CambioUtensile.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_CambioUtensile.Click += new EventHandler(this.btn_Click);
            this.btn_CambioUtensile.Leave += new EventHandler(this.btn_Leave);
            this.btn_CambioUtensile.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = Color.DarkOrange;
            this.label5.Name = "label5";
            // 
            // btn_ShapeScannerSingle
            // 
            this.btn_ShapeScannerSingle.BackgroundImage = global::PELLATRA.Properties.Resources.ShapeScannerSingle_OFF;
            resources.ApplyResources(this.btn_ShapeScannerSingle, "btn_ShapeScannerSingle");
            this.btn_ShapeScannerSingle.Cursor = Cursors.Hand;
            this.btn_ShapeScannerSingle.Name = "btn_ShapeScannerSingle";
            this.btn_ShapeScannerSingle.Enter += new EventHandler(this.btn_Enter);
            this.btn_ShapeScannerSingle.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_ShapeScannerSingle.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_ShapeScannerSingle.Click += new EventHandler(this.btn_Click);
            this.btn_ShapeScannerSingle.Leave += new EventHandler(this.btn_Leave);
            this.btn_ShapeScannerSingle.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // btn_TaraMola
            // 
            this.btn_TaraMola.BackgroundImage = global::PELLATRA.Properties.Resources.TaraMola_OFF;
            resources.ApplyResources(this.btn_TaraMola, "btn_TaraMola");
            this.btn_TaraMola.Cursor = Cursors.Hand;
            this.btn_TaraMola.Name = "btn_TaraMola";
            this.btn_TaraMola.Enter += new EventHandler(this.btn_Enter);
            this.btn_TaraMola.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_TaraMola.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_TaraMola.Click += new EventHandler(this.btn_Click);
            this.btn_TaraMola.Leave += new EventHandler(this.btn_Leave);
            this.btn_TaraMola.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_ShapeScannerSingle
            // 
            resources.ApplyResources(this.lbl_ShapeScannerSingle, "lbl_ShapeScannerSingle");
            this.lbl_ShapeScannerSingle.ForeColor = Color.Black;
            this.lbl_ShapeScannerSingle.Name = "lbl_ShapeScannerSingle";
            // 
            // btn_CambioMola
            // 
            this.btn_CambioMola.BackgroundImage = global::PELLATRA.Properties.Resources.CambioMola_OFF;
            resources.ApplyResources(this.btn_CambioMola, "btn_CambioMola");
            this.btn_CambioMola.Cursor = Cursors.Hand;
            this.btn_CambioMola.Name = "btn_CambioMola";
            this.btn_CambioMola.Enter += new EventHandler(this.btn_Enter);
            this.btn_CambioMola.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_CambioMola.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_CambioMola.Click += new EventHandler(this.btn_Click);
            this.btn_CambioMola.Leave += new EventHandler(this.btn_Leave);
            this.btn_CambioMola.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // btn_RettificaMola
            // 
            this.btn_RettificaMola.BackgroundImage = global::PELLATRA.Properties.Resources.RettificaMola_OFF;
            resources.ApplyResources(this.btn_RettificaMola, "btn_RettificaMola");
            this.btn_RettificaMola.Cursor = Cursors.Hand;
            this.btn_RettificaMola.Name = "btn_RettificaMola";
            this.btn_RettificaMola.Enter += new EventHandler(this.btn_Enter);
            this.btn_RettificaMola.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_RettificaMola.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_RettificaMola.Click += new EventHandler(this.btn_Click);
            this.btn_RettificaMola.Leave += new EventHandler(this.btn_Leave);
            this.btn_RettificaMola.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // btn_PuliziaMola
            // 
            this.btn_PuliziaMola.BackgroundImage = global::PELLATRA.Properties.Resources.PuliziaMola_OFF;
            resources.ApplyResources(this.btn_PuliziaMola, "btn_PuliziaMola");
            this.btn_PuliziaMola.Cursor = Cursors.Hand;
            this.btn_PuliziaMola.Name = "btn_PuliziaMola";
            this.btn_PuliziaMola.Enter += new EventHandler(this.btn_Enter);
            this.btn_PuliziaMola.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_PuliziaMola.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_PuliziaMola.Click += new EventHandler(this.btn_Click);
            this.btn_PuliziaMola.Leave += new EventHandler(this.btn_Leave);
            this.btn_PuliziaMola.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_CambioMola
            // 
            resources.ApplyResources(this.lbl_CambioMola, "lbl_CambioMola");
            this.lbl_CambioMola.ForeColor = Color.Black;
            this.lbl_CambioMola.Name = "lbl_CambioMola";
            // 
            // lbl_BridgeAlign
            // 
            resources.ApplyResources(this.lbl_BridgeAlign, "lbl_BridgeAlign");
            this.lbl_BridgeAlign.ForeColor = Color.Black;
            this.lbl_BridgeAlign.Name = "lbl_BridgeAlign";
            // 
            // lbl_RettificaMola
            // 
            resources.ApplyResources(this.lbl_RettificaMola, "lbl_RettificaMola");
            this.lbl_RettificaMola.ForeColor = Color.Black;
            this.lbl_RettificaMola.Name = "lbl_RettificaMola";
            // 
            // lbl_MisuraLastra
            // 
            resources.ApplyResources(this.lbl_MisuraLastra, "lbl_MisuraLastra");
            this.lbl_MisuraLastra.ForeColor = Color.Black;
            this.lbl_MisuraLastra.Name = "lbl_MisuraLastra";
            // 
            // btn_LetturaSpessore
            // 
            this.btn_LetturaSpessore.BackgroundImage = global::PELLATRA.Properties.Resources.LetturaSpessore_OFF;
            resources.ApplyResources(this.btn_LetturaSpessore, "btn_LetturaSpessore");
            this.btn_LetturaSpessore.Cursor = Cursors.Hand;
            this.btn_LetturaSpessore.Name = "btn_LetturaSpessore";
            this.btn_LetturaSpessore.Enter += new EventHandler(this.btn_Enter);
            this.btn_LetturaSpessore.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_LetturaSpessore.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_LetturaSpessore.Click += new EventHandler(this.btn_Click);
            this.btn_LetturaSpessore.Leave += new EventHandler(this.btn_Leave);
            this.btn_LetturaSpessore.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_MisuraDiag
            // 
            resources.ApplyResources(this.lbl_MisuraDiag, "lbl_MisuraDiag");
            this.lbl_MisuraDiag.ForeColor = Color.Black;
            this.lbl_MisuraDiag.Name = "lbl_MisuraDiag";
            // 
            // lbl_TaraMola
            // 
            resources.ApplyResources(this.lbl_TaraMola, "lbl_TaraMola");
            this.lbl_TaraMola.BackColor = SystemColors.Control;
            this.lbl_TaraMola.ForeColor = Color.Black;
            this.lbl_TaraMola.Name = "lbl_TaraMola";
            // 
            // btn_MisuraLastra
            // 
            this.btn_MisuraLastra.BackgroundImage = global::PELLATRA.Properties.Resources.MisuraLastra_OFF;
            resources.ApplyResources(this.btn_MisuraLastra, "btn_MisuraLastra");
            this.btn_MisuraLastra.Cursor = Cursors.Hand;
            this.btn_MisuraLastra.Name = "btn_MisuraLastra";
            this.btn_MisuraLastra.Enter += new EventHandler(this.btn_Enter);
            this.btn_MisuraLastra.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_MisuraLastra.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_MisuraLastra.Click += new EventHandler(this.btn_Click);
            this.btn_MisuraLastra.Leave += new EventHandler(this.btn_Leave);
            this.btn_MisuraLastra.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // btn_CheckDimension
            // 
            this.btn_CheckDimension.BackgroundImage = global::PELLATRA.Properties.Resources.CheckDimension_OFF;
            resources.ApplyResources(this.btn_CheckDimension, "btn_CheckDimension");
            this.btn_CheckDimension.Cursor = Cursors.Hand;
            this.btn_CheckDimension.Name = "btn_CheckDimension";
            this.btn_CheckDimension.Enter += new EventHandler(this.btn_Enter);
            this.btn_CheckDimension.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_CheckDimension.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_CheckDimension.Click += new EventHandler(this.btn_Click);
            this.btn_CheckDimension.Leave += new EventHandler(this.btn_Leave);
            this.btn_CheckDimension.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_CheckDimension
            // 
            resources.ApplyResources(this.lbl_CheckDimension, "lbl_CheckDimension");
            this.lbl_CheckDimension.ForeColor = Color.Black;
            this.lbl_CheckDimension.Name = "lbl_CheckDimension";
            // 
            // btn_MisuraDiag
            // 
            this.btn_MisuraDiag.BackgroundImage = global::PELLATRA.Properties.Resources.MisuraDiag_OFF;
            resources.ApplyResources(this.btn_MisuraDiag, "btn_MisuraDiag");
            this.btn_MisuraDiag.Cursor = Cursors.Hand;
            this.btn_MisuraDiag.Name = "btn_MisuraDiag";
            this.btn_MisuraDiag.Enter += new EventHandler(this.btn_Enter);
            this.btn_MisuraDiag.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_MisuraDiag.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_MisuraDiag.Click += new EventHandler(this.btn_Click);
            this.btn_MisuraDiag.Leave += new EventHandler(this.btn_Leave);
            this.btn_MisuraDiag.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_grind
            // 
            resources.ApplyResources(this.lbl_grind, "lbl_grind");
            this.lbl_grind.ForeColor = Color.DarkOrange;
            this.lbl_grind.Name = "lbl_grind";
            // 
            // btn_MisuraY
            // 
            this.btn_MisuraY.BackgroundImage = global::PELLATRA.Properties.Resources.MisuraY_OFF;
            resources.ApplyResources(this.btn_MisuraY, "btn_MisuraY");
            this.btn_MisuraY.Cursor = Cursors.Hand;
            this.btn_MisuraY.Name = "btn_MisuraY";
            this.btn_MisuraY.Enter += new EventHandler(this.btn_Enter);
            this.btn_MisuraY.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_MisuraY.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_MisuraY.Click += new EventHandler(this.btn_Click);
            this.btn_MisuraY.Leave += new EventHandler(this.btn_Leave);
            this.btn_MisuraY.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_MisuraY
            // 
            resources.ApplyResources(this.lbl_MisuraY, "lbl_MisuraY");
            this.lbl_MisuraY.ForeColor = Color.Black;
            this.lbl_MisuraY.Name = "lbl_MisuraY";
            // 
            // lbl_PuliziaMola
            // 
            resources.ApplyResources(this.lbl_PuliziaMola, "lbl_PuliziaMola");
            this.lbl_PuliziaMola.ForeColor = Color.Black;
            this.lbl_PuliziaMola.Name = "lbl_PuliziaMola";
            // 
            // lbl_MisuraX
            // 
            resources.ApplyResources(this.lbl_MisuraX, "lbl_MisuraX");
            this.lbl_MisuraX.ForeColor = Color.Black;
            this.lbl_MisuraX.Name = "lbl_MisuraX";
            // 
            // lbl_LetturaSpessore
            // 
            resources.ApplyResources(this.lbl_LetturaSpessore, "lbl_LetturaSpessore");
            this.lbl_LetturaSpessore.ForeColor = Color.Black;
            this.lbl_LetturaSpessore.Name = "lbl_LetturaSpessore";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.DarkOrange;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.DarkOrange;
            this.label3.Name = "label3";
            // 
            // btn_MisuraX
            // 
            this.btn_MisuraX.BackgroundImage = global::PELLATRA.Properties.Resources.MisuraX_OFF;
            resources.ApplyResources(this.btn_MisuraX, "btn_MisuraX");
            this.btn_MisuraX.Cursor = Cursors.Hand;
            this.btn_MisuraX.Name = "btn_MisuraX";
            this.btn_MisuraX.Enter += new EventHandler(this.btn_Enter);
            this.btn_MisuraX.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_MisuraX.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_MisuraX.Click += new EventHandler(this.btn_Click);
            this.btn_MisuraX.Leave += new EventHandler(this.btn_Leave);
            this.btn_MisuraX.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // btn_AxisMove
            // 
            this.btn_AxisMove.BackgroundImage = global::PELLATRA.Properties.Resources.AxisMove_OFF;
            resources.ApplyResources(this.btn_AxisMove, "btn_AxisMove");
            this.btn_AxisMove.Cursor = Cursors.Hand;
            this.btn_AxisMove.Name = "btn_AxisMove";
            this.btn_AxisMove.Enter += new EventHandler(this.btn_Enter);
            this.btn_AxisMove.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_AxisMove.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_AxisMove.Click += new EventHandler(this.btn_Click);
            this.btn_AxisMove.Leave += new EventHandler(this.btn_Leave);
            this.btn_AxisMove.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // btn_BridgeAlign
            // 
            this.btn_BridgeAlign.BackgroundImage = global::PELLATRA.Properties.Resources.BridgeAlign_OFF;
            resources.ApplyResources(this.btn_BridgeAlign, "btn_BridgeAlign");
            this.btn_BridgeAlign.Cursor = Cursors.Hand;
            this.btn_BridgeAlign.Name = "btn_BridgeAlign";
            this.btn_BridgeAlign.Enter += new EventHandler(this.btn_Enter);
            this.btn_BridgeAlign.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_BridgeAlign.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_BridgeAlign.Click += new EventHandler(this.btn_Click);
            this.btn_BridgeAlign.Leave += new EventHandler(this.btn_Leave);
            this.btn_BridgeAlign.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // btn_SalitaDiscesaSquadratura
            // 
            this.btn_SalitaDiscesaSquadratura.BackgroundImage = global::PELLATRA.Properties.Resources.SalitaDiscesaSquadratura_OFF;
            resources.ApplyResources(this.btn_SalitaDiscesaSquadratura, "btn_SalitaDiscesaSquadratura");
            this.btn_SalitaDiscesaSquadratura.Cursor = Cursors.Hand;
            this.btn_SalitaDiscesaSquadratura.Name = "btn_SalitaDiscesaSquadratura";
            this.btn_SalitaDiscesaSquadratura.Enter += new EventHandler(this.btn_Enter);
            this.btn_SalitaDiscesaSquadratura.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_SalitaDiscesaSquadratura.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_SalitaDiscesaSquadratura.Click += new EventHandler(this.btn_Click);
            this.btn_SalitaDiscesaSquadratura.Leave += new EventHandler(this.btn_Leave);
            this.btn_SalitaDiscesaSquadratura.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // btn_SalitaDiscesaCinghie
            // 
            this.btn_SalitaDiscesaCinghie.BackgroundImage = global::PELLATRA.Properties.Resources.SalitaDiscesaCinghie_OFF;
            resources.ApplyResources(this.btn_SalitaDiscesaCinghie, "btn_SalitaDiscesaCinghie");
            this.btn_SalitaDiscesaCinghie.Cursor = Cursors.Hand;
            this.btn_SalitaDiscesaCinghie.Name = "btn_SalitaDiscesaCinghie";
            this.btn_SalitaDiscesaCinghie.Enter += new EventHandler(this.btn_Enter);
            this.btn_SalitaDiscesaCinghie.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_SalitaDiscesaCinghie.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_SalitaDiscesaCinghie.Click += new EventHandler(this.btn_Click);
            this.btn_SalitaDiscesaCinghie.Leave += new EventHandler(this.btn_Leave);
            this.btn_SalitaDiscesaCinghie.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // btn_LubrAbilitata
            // 
            this.btn_LubrAbilitata.BackgroundImage = global::PELLATRA.Properties.Resources.LubrAbilitata_OFF;
            resources.ApplyResources(this.btn_LubrAbilitata, "btn_LubrAbilitata");
            this.btn_LubrAbilitata.Cursor = Cursors.Hand;
            this.btn_LubrAbilitata.Name = "btn_LubrAbilitata";
            this.btn_LubrAbilitata.Enter += new EventHandler(this.btn_Enter);
            this.btn_LubrAbilitata.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_LubrAbilitata.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_LubrAbilitata.Click += new EventHandler(this.btn_Click);
            this.btn_LubrAbilitata.Leave += new EventHandler(this.btn_Leave);
            this.btn_LubrAbilitata.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_CambioUtensile
            // 
            resources.ApplyResources(this.lbl_CambioUtensile, "lbl_CambioUtensile");
            this.lbl_CambioUtensile.ForeColor = Color.Black;
            this.lbl_CambioUtensile.Name = "lbl_CambioUtensile";
            // 
            // lbl_LubrAbilitata
            // 
            resources.ApplyResources(this.lbl_LubrAbilitata, "lbl_LubrAbilitata");
            this.lbl_LubrAbilitata.ForeColor = Color.Black;
            this.lbl_LubrAbilitata.Name = "lbl_LubrAbilitata";
            // 
            // lbl_SalitaDiscesaCinghie
            // 
            resources.ApplyResources(this.lbl_SalitaDiscesaCinghie, "lbl_SalitaDiscesaCinghie");
            this.lbl_SalitaDiscesaCinghie.ForeColor = Color.Black;
            this.lbl_SalitaDiscesaCinghie.Name = "lbl_SalitaDiscesaCinghie";
            // 
            // lbl_SalitaDiscesaSquadratura
            // 
            resources.ApplyResources(this.lbl_SalitaDiscesaSquadratura, "lbl_SalitaDiscesaSquadratura");
            this.lbl_SalitaDiscesaSquadratura.ForeColor = Color.Black;
            this.lbl_SalitaDiscesaSquadratura.Name = "lbl_SalitaDiscesaSquadratura";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.DarkOrange;
            this.label2.Name = "label2";
            // 
            // btn_OilPurge
            // 
            this.btn_OilPurge.BackgroundImage = global::PELLATRA.Properties.Resources.OilPurge_OFF;
            resources.ApplyResources(this.btn_OilPurge, "btn_OilPurge");
            this.btn_OilPurge.Name = "btn_OilPurge";
            this.btn_OilPurge.Enter += new EventHandler(this.btn_Enter);
            this.btn_OilPurge.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_OilPurge.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_OilPurge.Click += new EventHandler(this.btn_Click);
            this.btn_OilPurge.Leave += new EventHandler(this.btn_Leave);
            this.btn_OilPurge.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_OilPurge
            // 
            resources.ApplyResources(this.lbl_OilPurge, "lbl_OilPurge");
            this.lbl_OilPurge.ForeColor = Color.Black;
            this.lbl_OilPurge.Name = "lbl_OilPurge";
            // 
            // btn_MisuraMola
            // 
            this.btn_MisuraMola.BackgroundImage = global::PELLATRA.Properties.Resources.MisuraMola_OFF;
            resources.ApplyResources(this.btn_MisuraMola, "btn_MisuraMola");
            this.btn_MisuraMola.Cursor = Cursors.Hand;
            this.btn_MisuraMola.Name = "btn_MisuraMola";
            this.btn_MisuraMola.Enter += new EventHandler(this.btn_Enter);
            this.btn_MisuraMola.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_MisuraMola.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_MisuraMola.Click += new EventHandler(this.btn_Click);
            this.btn_MisuraMola.Leave += new EventHandler(this.btn_Leave);
            this.btn_MisuraMola.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_MisuraMola
            // 
            resources.ApplyResources(this.lbl_MisuraMola, "lbl_MisuraMola");
            this.lbl_MisuraMola.Name = "lbl_MisuraMola";
            // 
            // btn_FineThickTuning
            // 
            this.btn_FineThickTuning.BackgroundImage = global::PELLATRA.Properties.Resources.LetturaSpessore_OFF;
            resources.ApplyResources(this.btn_FineThickTuning, "btn_FineThickTuning");
            this.btn_FineThickTuning.Name = "btn_FineThickTuning";
            this.btn_FineThickTuning.Enter += new EventHandler(this.btn_Enter);
            this.btn_FineThickTuning.MouseLeave += new EventHandler(this.btn_Leave);
            this.btn_FineThickTuning.PreviewKeyDown += new PreviewKeyDownEventHandler(this.btn_PreviewKeyDown);
            this.btn_FineThickTuning.Click += new EventHandler(this.btn_Click);
            this.btn_FineThickTuning.Leave += new EventHandler(this.btn_Leave);
            this.btn_FineThickTuning.MouseEnter += new EventHandler(this.btn_Enter);
            // 
            // lbl_FineThickTuning
            // 
            resources.ApplyResources(this.lbl_FineThickTuning, "lbl_FineThickTuning");
            this.lbl_FineThickTuning.Name = "lbl_FineThickTuning";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = Color.Orange;
            this.label9.Name = "label9";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            ((Control)this.statusBar1).Name = "statusBar1";
            this.statusBar1.Value = "";
            // 
            // lbl_refer
            // 
            resources.ApplyResources(this.lbl_refer, "lbl_refer");
            this.lbl_refer.ForeColor = Color.Red;
            this.lbl_refer.Name = "lbl_refer";
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.ForeColor = Color.Black;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.TabStop = false;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // p_InsertPurgePress
            // 
            this.p_InsertPurgePress.BorderStyle = BorderStyle.FixedSingle;
            this.p_InsertPurgePress.Controls.Add(this.txt_insertPurgePress);
            this.p_InsertPurgePress.Controls.Add(this.label7);
            this.p_InsertPurgePress.ForeColor = Color.DarkOrange;
            resources.ApplyResources(this.p_InsertPurgePress, "p_InsertPurgePress");
            this.p_InsertPurgePress.Name = "p_InsertPurgePress";
            // 
            // txt_insertPurgePress
            // 
            resources.ApplyResources(this.txt_insertPurgePress, "txt_insertPurgePress");
            this.txt_insertPurgePress.Name = "txt_insertPurgePress";
            this.txt_insertPurgePress.KeyDown += new KeyEventHandler(this.txt_insertPurgePress_KeyDown);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // p_InsertFileName
            // 
            this.p_InsertFileName.BorderStyle = BorderStyle.FixedSingle;
            this.p_InsertFileName.Controls.Add(this.txt_insertFileName);
            this.p_InsertFileName.Controls.Add(this.label6);
            this.p_InsertFileName.ForeColor = Color.DarkOrange;
            resources.ApplyResources(this.p_InsertFileName, "p_InsertFileName");
            this.p_InsertFileName.Name = "p_InsertFileName";
            // 
            // txt_insertFileName
            // 
            resources.ApplyResources(this.txt_insertFileName, "txt_insertFileName");
            this.txt_insertFileName.Name = "txt_insertFileName";
            this.txt_insertFileName.KeyDown += new KeyEventHandler(this.txt_insertFileName_KeyDown);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // p_InsertDegree
            // 
            this.p_InsertDegree.BorderStyle = BorderStyle.FixedSingle;
            this.p_InsertDegree.Controls.Add(this.txt_insertDegree);
            this.p_InsertDegree.Controls.Add(this.label4);
            this.p_InsertDegree.ForeColor = Color.DarkOrange;
            resources.ApplyResources(this.p_InsertDegree, "p_InsertDegree");
            this.p_InsertDegree.Name = "p_InsertDegree";
            // 
            // txt_insertDegree
            // 
            resources.ApplyResources(this.txt_insertDegree, "txt_insertDegree");
            this.txt_insertDegree.Name = "txt_insertDegree";
            this.txt_insertDegree.KeyDown += new KeyEventHandler(this.txt_insertDegree_KeyDown);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // p_InsertDeltaFeltro
            // 
            this.p_InsertDeltaFeltro.BorderStyle = BorderStyle.FixedSingle;
            this.p_InsertDeltaFeltro.Controls.Add(this.txt_insertDeltaFeltro);
            this.p_InsertDeltaFeltro.Controls.Add(this.label8);
            this.p_InsertDeltaFeltro.ForeColor = Color.DarkOrange;
            resources.ApplyResources(this.p_InsertDeltaFeltro, "p_InsertDeltaFeltro");
            this.p_InsertDeltaFeltro.Name = "p_InsertDeltaFeltro";
            // 
            // txt_insertDeltaFeltro
            // 
            resources.ApplyResources(this.txt_insertDeltaFeltro, "txt_insertDeltaFeltro");
            this.txt_insertDeltaFeltro.Name = "txt_insertDeltaFeltro";
            this.txt_insertDeltaFeltro.KeyDown += new KeyEventHandler(this.txt_insertDeltaFeltro_KeyDown);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // ManualComands
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.p_InsertDeltaFeltro);
            this.Controls.Add(this.p_InsertDegree);
            this.Controls.Add(this.p_InsertFileName);
            this.Controls.Add(this.p_InsertPurgePress);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.lbl_refer);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_TareThick);
            this.Controls.Add(this.btn_refer);
            this.Controls.Add(this.lbl_PressCicle);
            this.ForeColor = SystemColors.ControlText;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualComands";
            this.ShowInTaskbar = false;
            this.Shown += new EventHandler(this.ManualComands_Shown);
            this.MouseLeave += new EventHandler(this.ManualComands_MouseLeave);
            this.FormClosing += new FormClosingEventHandler(this.ManualComands_FormClosing);
            this.KeyDown += new KeyEventHandler(this.ManualComands_KeyDown);
            this.Load += new EventHandler(this.ManualComands_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.p_InsertPurgePress.ResumeLayout(false);
            this.p_InsertPurgePress.PerformLayout();
            this.p_InsertFileName.ResumeLayout(false);
            this.p_InsertFileName.PerformLayout();
            this.p_InsertDegree.ResumeLayout(false);
            this.p_InsertDegree.PerformLayout();
            this.p_InsertDeltaFeltro.ResumeLayout(false);
            this.p_InsertDeltaFeltro.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

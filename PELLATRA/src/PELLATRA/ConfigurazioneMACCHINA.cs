/*
 * Edits the per-machine rows of the PELLATRA table through one dialog. The machine combo picks a
 * configuration ID; refreshConfiguration reads that machine's parameters into ConfigurationLoaded
 * and pushes them into the controls; performSelection copies them into ConfigurationToSave and
 * enables the groups that the table type allows. User edits, child parameter dialogs and several
 * CheckedChanged handlers then change ConfigurationToSave or _Global flags, and btn_apply tracks
 * whether a change is pending. salvaConfigurazione turns control state into stored codes such as
 * bit masks and power-of-two values, then writes every entry back with one UPDATE per parameter.
 * The load flag stays true until the form is first shown, so handlers fired while the controls are
 * being filled neither validate text nor enable apply.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DLL_GLOBAL;
using DLL_DBManager;
using DLL_UTILITY;
using MessaggiZalrevia = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL;
using ConfigurazioneMACCHINA;
using DLL_MessageDialog;

namespace PELLATRA
{
    public partial class ConfigurazioneMacchina : Form
    {
        #region variabili

        /// <summary>
        /// Database access for the PELLATRA, CNC, INFO and IODEF statements here. The Global
        /// constructor takes it from _Global. Init_ConfigurazioneMacchina creates a separate one
        /// only when configMac is empty. fill_cb_Machine and the squaring check use
        /// _Global.myDBManager directly instead.
        /// </summary>
        private DBManager myDBManager;
        /// <summary>
        /// Configuration IDs in the same order as the cb_Machine items, so
        /// IDmachine[cb_Machine.SelectedIndex] is the ID of the machine on screen. fill_cb_Machine
        /// rebuilds it together with the combo.
        /// </summary>
        private ArrayList IDmachine;
        /// <summary>
        /// Display names for cb_Table. The stored TipoTavolo value is the position of the name in
        /// this list, so the order must not change.
        /// </summary>
        private ArrayList TableType;
        /// <summary>
        /// Parameters of the selected machine as returned by GetMachineConfiguration, keyed by
        /// parameter name and read through UTILITY.GetValueFromHashParameter. refreshConfiguration
        /// replaces it. Later checks on Optional2009, TroncAutomPLC and GestCarScar still read this
        /// table, not the working copy.
        /// </summary>
        private Hashtable ConfigurationLoaded;
        /// <summary>
        /// Working copy made from ConfigurationLoaded in performSelection. Control values and child
        /// dialogs write into it, and salvaConfigurazione writes all of its entries to the
        /// database. The Hashtable copy constructor is shallow, so both tables start out holding
        /// the same value objects.
        /// </summary>
        private Hashtable ConfigurationToSave;
        /// <summary>
        /// Quadrant panel currently drawn as selected. It is null until refreshQuadrante runs for
        /// the first time, which lets the first selection at load happen without counting as a user
        /// change.
        /// </summary>
        private Panel p_Clicked;
        /// <summary>
        /// Resource set that holds the quadrant images. An image is looked up by the panel name
        /// without its two-character prefix, followed by QuadrantON or QuadrantOFF.
        /// </summary>
        private System.Resources.ResourceManager myResManager;

        /// <summary>
        /// Child parameter dialogs opened by the central buttons. Each one is built with
        /// ConfigurationToSave, and after it closes apply is enabled.
        /// </summary>
        ParametriMola _GrindParameters;
        RemoteProg _RemoteProg;
        BKMParameters _BKM_configuration;
        SpeedParameters _SpeedParameters;
        BreakoutParameters _BreakoutParameters;

        /// <summary>
        /// ID of the machine loaded by refreshConfiguration. The classic-machine CNC updates use
        /// it, and on save it is stored as CURRENT_CONF in INFO.
        /// </summary>
        public string IDconfiguration;
        /// <summary>
        /// Configuration chosen outside this form; it is empty with the language-only constructor.
        /// A non-empty value preselects that machine in fill_cb_Machine and makes Load call
        /// performSelection. ModificaParamTest also uses it as its target configuration.
        /// </summary>
        private string configMac;
        /// <summary>
        /// True from construction until the first Shown event. While it is set,
        /// Abilitazione_Applica_EventArgs ignores text changes and performSelection does not enable
        /// apply.
        /// </summary>
        bool load;
        string culture;
        private Global _Global;
        /// <summary>
        /// Set to true after a save or an IO rebuild, so the caller can tell that stored data
        /// changed.
        /// </summary>
        public bool Modificato;
        /// <summary>
        /// Value of _Global.TestCiclo when the form was shown or when it was last saved. A
        /// different value at save time triggers ModificaParamTest.
        /// </summary>
        public bool TestCicloPrec;

        CutViewerParameters _CutViewerParameters;
        ParamCoCP _ParamCoCP;

        /// <summary>
        /// Checked state of cb_NewThickResQuota as loaded. salvaConfigurazione compares against it
        /// so that the kThick/offThick reset runs once per toggle and not on every apply.
        /// </summary>
        bool EnableNewThickResetQuotaIniz; // 29/08/2016
        AbilitazioniSpeciali _AbilitazioniSpeciali; // 28/04/2017
        /// <summary>
        /// Machine ID and quadrant text captured on Shown. The CNC reverse rows are rewritten only
        /// when the machine or the quadrant differs from these at save time.
        /// </summary>
        private string IDconfigurationIniz;
        private string QuadranteSelIniz;
        /// <summary>
        /// Separator that replaces "." in numbers that are validated or stored here. It is the
        /// currency decimal separator of the thread culture, read when the form is created.
        /// </summary>
        private string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        #endregion

        /// <summary>
        /// One IO row taken from IODEF before it is inserted into IO. Type goes to IOLABEL, Label
        /// to IOPARAM and Value to IOVALUE.
        /// </summary>
        public struct IoValueT
        {
            public string Type;
            public string Label;
            public string Value;
        }

        #region New & ext

        /// <summary>
        /// Constructor that takes only the language. It leaves _Global unset and configMac empty,
        /// so Init_ConfigurazioneMacchina takes the branch that builds its own DBManager.
        /// </summary>
        public ConfigurazioneMacchina(string currLanguage)
        {
            culture = currLanguage;
            load = true;
            configMac = "";
            Modificato = false;
            Init_ConfigurazioneMacchina(culture);
        }

        /// <summary>
        /// Main constructor. It takes the language, the database and the chosen configuration from
        /// the shared Global object. It is the only constructor that sets KeyPreview, which lets
        /// ConfigurazioneMacchina_KeyDown see shortcuts before the focused control does.
        /// </summary>
        public ConfigurazioneMacchina(Global _Glob)
        {
            _Global = _Glob;

            culture = _Global.CurrentLanguage;
            load = true;

            myDBManager = _Global.myDBManager;
            configMac = _Global.ConfigurazioneScelta;

            KeyPreview = true; /* mod 2012 */

            Init_ConfigurazioneMacchina(culture);
        }
        #endregion
        #region inizializzazione
        /// <summary>
        /// Setup shared by both constructors. It fills the table names before InitializeComponent,
        /// because fill_cb_Table runs later on Load and reads TableType.
        /// </summary>
        private void Init_ConfigurazioneMacchina(string culture)
        {
            // The order matters: the cb_Table index stored in TipoTavolo is the position in this
            // list, so index 8 is "ZALREVIA Serie 2".
            TableType = new ArrayList(0);
            TableType.Add("Mod90 Belts");
            TableType.Add("Mod90 Tilting");
            TableType.Add("578");
            TableType.Add("805");
            TableType.Add("BKM");
            TableType.Add("DESME");
            TableType.Add("332BKM");
            TableType.Add("ZALREVIA Serie 1");
            TableType.Add("ZALREVIA Serie 2");

            p_Clicked = null;

            // The UI culture must be set before InitializeComponent. The component resource
            // manager picks localized texts and layouts for the current UI culture while it builds
            // the controls.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);

            InitializeComponent();

            int tmpIndexMess = 1098;

            // Runs only when no configuration was preselected. It creates a DBManager on the
            // current directory and passes it the text of message 1098.
            if (configMac == "")
                myDBManager = new DBManager(DBManager.TIPO_DB.SQL, Directory.GetCurrentDirectory(), _Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage));

            myResManager = new System.Resources.ResourceManager("PELLATRA.Forms.ConfigurazioneMACCHINA.IMAGE_ConfigurazioneMACCHINA", this.GetType().Assembly);

            // This box must stay visible, because refreshConfiguration reads freeSquarChange into
            // it only while it is visible.
            ck_FreeSquareChange.Visible = true; /* mod 2012 */
        }
        #endregion

        #region BTN
        /// <summary>
        /// Closes without saving. Pending edits in ConfigurationToSave are lost, but _Global flags
        /// already changed by the CheckedChanged handlers keep their new values.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves only when apply is enabled, that is, when a change has been registered since load
        /// or since the last apply.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (btn_apply.Enabled) salvaConfigurazione();

            Close();
        }
        #endregion
        #region change

        /// <summary>
        /// Encodes the control state into ConfigurationToSave, updates _Global flags and, for
        /// classic machines, the CNC reverse rows. It then issues one UPDATE per entry for the
        /// machine selected in cb_Machine.
        /// </summary>
        private void salvaConfigurazione()
        {
            // Both combos store their position directly. An empty selection would be stored as -1.
            setValueToHashTable("TipoTavolo", cb_Table.SelectedIndex);
            setValueToHashTable("dimTavolo", cb_TableDimension.SelectedIndex);

            // When the display unit code is not 0, the sizes converted to millimetres are rounded
            // to whole numbers before they are stored; for example 1200.4 becomes 1200. With code
            // 0 the converted text is stored as it is.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0)
            {
                setValueToHashTable("DimXTavolo", Math.Round(UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_XDimension.Text)), 0).ToString());
                setValueToHashTable("DimYTavolo", Math.Round(UTILITY.ConvertiInDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_YDimension.Text)), 0).ToString());
            }
            else
            {
                setValueToHashTable("DimXTavolo", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_XDimension.Text));
                setValueToHashTable("DimYTavolo", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_YDimension.Text));
            }

            // Valve index is stored as code 0→1, 1→2, 2→4. refreshConfiguration maps 1 and 2 back
            // and any other code to index 2. With no selection nothing is written and the loaded
            // value stays.
            switch (cb_ValveType.SelectedIndex)
            {
                case 0:
                    setValueToHashTable("TipoProp", 1);
                    break;
                case 1:
                    setValueToHashTable("TipoProp", 2);
                    break;
                case 2:
                    setValueToHashTable("TipoProp", 4);
                    break;

            }
            String query;
            // txt_Quadrant holds the panel name without its "p_" prefix, so "First" means p_First.
            // Any other text is stored as quadrant 2.
            if (txt_Quadrant.Text == "First")
            {
                setValueToHashTable("Quadrante", 1);

                // For a classic machine the quadrant also sets two _Global flags. The CNC reverse
                // rows with labels 0 and 2 are then given opposite values, and these UPDATEs run
                // only if the machine or the quadrant changed since the form was shown.
                if (_Global.IsClassicMach(IDconfiguration))
                {
                    _Global.Unif0LastraOpp = false; // false solo per macchina classica primo togli
                    _Global.ClassicSecQuad = false;

                    if (IDconfiguration != IDconfigurationIniz || QuadranteSelIniz != txt_Quadrant.Text)
                    {
                        query = "UPDATE CNC SET CNCValue = '1' WHERE CNCParam = 'reverse' AND CNCLabel = '0' AND CNCConfig = " + IDconfiguration;
                        myDBManager.executeQuery(query);
                        query = "UPDATE CNC SET CNCValue = '0' WHERE CNCParam = 'reverse'  AND CNCLabel = '2' AND CNCConfig = " + IDconfiguration;
                        myDBManager.executeQuery(query);
                    }
                }
            }
            else
            {
                // Second quadrant mirrors the branch above: both flags become true, reverse label
                // 0 gets '0' and label 2 gets '1'.
                setValueToHashTable("Quadrante", 2);

                if (_Global.IsClassicMach(IDconfiguration))
                {
                    _Global.Unif0LastraOpp = true; // true per macchina classica secondo togli
                    _Global.ClassicSecQuad = true;

                    if (IDconfiguration != IDconfigurationIniz || QuadranteSelIniz != txt_Quadrant.Text)
                    {
                        query = "UPDATE CNC SET CNCValue = '0' WHERE CNCParam = 'reverse' AND CNCLabel = '0' AND CNCConfig = " + IDconfiguration;
                        myDBManager.executeQuery(query);
                        query = "UPDATE CNC SET CNCValue = '1' WHERE CNCParam = 'reverse'  AND CNCLabel = '2' AND CNCConfig = " + IDconfiguration;
                        myDBManager.executeQuery(query);
                    }
                }
            }

            // Manager codes are 1, 2 and 4. The three radios share one group box, so at most one
            // of these lines writes.
            if (rb_PELLATRALoadUnloadManager.Checked) setValueToHashTable("GestCarScar", 1);
            if (rb_PLCLoadUnloadManager.Checked) setValueToHashTable("GestCarScar", 2);
            if (rb_VSXLoadUnloadManager.Checked) setValueToHashTable("GestCarScar", 4);

            // The timeouts are stored as typed, with no unit conversion. This matches checkValue,
            // which also validates them without conversion.
            setValueToHashTable("tLoadTout", txt_LoadTimeOut.Text);
            setValueToHashTable("tUnloadTout", txt_UnloadTimeOut.Text);

            // The breakout mode is stored as the text "1" for automatic PLC breakout and "0" for
            // manual.
            if (rb_AutoPLC.Checked) setValueToHashTable("TroncAutomPLC", "1");
            else setValueToHashTable("TroncAutomPLC", "0");

            // No host port stores -1 and turns line simulation off. Host 1 stores port 4 and turns
            // it on.
            if (rb_NoHostPort.Checked)
            {
                setValueToHashTable("hostCom", -1);
                setValueToHashTable("EnableLineSimulation", "0");
            }
            if (rb_Host1HostPort.Checked)
            {
                setValueToHashTable("hostCom", 4);
                setValueToHashTable("EnableLineSimulation", "1");
            }

            // Belt backward codes: none 1, break to table 2, table to loader 4.
            if (rb_NoBeltBackward.Checked) setValueToHashTable("BeltBack", 1);
            if (rb_BreakToTableBeltBackward.Checked) setValueToHashTable("BeltBack", 2);
            if (rb_TableToLoaderBeltBackward.Checked) setValueToHashTable("BeltBack", 4);

            // Transport on tilting codes: none 1, forward 2, backward 4.
            if (rb_NoTransportOnTilting.Checked) setValueToHashTable("EvaquaBasc", 1);
            if (rb_ForwardTransportOnTilting.Checked) setValueToHashTable("EvaquaBasc", 2);
            if (rb_BackwardTransportOnTilting.Checked) setValueToHashTable("EvaquaBasc", 4);

            // Accessory bit mask: grind 1, laminated menu 2, shape scanner 64, plastic film cut
            // 128, thickness 256, remote programming 1024, belts 4096, double oil 8192. Boxes
            // hidden for table index 8 still add their bits. For example, grind and belts with
            // head index 0 give 1 | 4096 | 32768 = 36865.
            int Optional = 0;
            if (ck_GrindAccessories.Checked) Optional |= 1;
            if (ck_LaminatedMenuAccessories.Checked) Optional |= 2;
            if (ck_ShapeScannerAccessories.Checked) Optional |= 64;
            if (ck_PlasticFilmCutAccessories.Checked) Optional |= 128;
            if (ck_ThickMeasureAccessories.Checked) Optional |= 256;
            if (ck_RemoteProgramAccessories.Checked) Optional |= 1024;
            if (ck_DoubleOilTypeAccessories.Checked) Optional |= 8192;
            if (ck_Belts.Checked) Optional |= 4096;

            // The head type adds one more bit: index 1 sets 16384, and indexes 0, 2, 3 and 4 set
            // 32768. refreshConfiguration does not read these two bits back; it uses TipoTestina.
            switch (cb_heads.SelectedIndex)
            {
                case 0:
                case 2:
                case 3:
                case 4:
                    Optional |= 32768;
                    break;
                case 1:
                    Optional |= 16384;
                    break;
            }

            setValueToHashTable("Accessori", Optional);

            // TipoTestina keeps the combo index as text. refreshConfiguration maps "0" to "4" back
            // and anything else to index 0.
            string tipoTestina = cb_heads.SelectedIndex.ToString();
            setValueToHashTable("TipoTestina", tipoTestina);

            // Squaring codes are powers of two: mechanic 1, frontal 2, both sides 4, four points
            // 8, mechanic plus electronic 16, eight points 32. On load, any unknown code selects
            // both sides.
            if (rb_Mechanic_SquaringType.Checked)
            {
                setValueToHashTable("SquarTypeMachine", 1);
            }
            if (rb_ElectronicFrontal_SquaringType.Checked)
            {
                setValueToHashTable("SquarTypeMachine", 2);
            }
            if (rb_ElectronicBothSide_SquaringType.Checked)
            {
                setValueToHashTable("SquarTypeMachine", 4);
            }
            if (rb_Electronic4Points_SquaringType.Checked)
            {
                setValueToHashTable("SquarTypeMachine", 8);
            }
            if (rb_MechanicLaterElectronicBothSide_SquaringType.Checked)
            {
                setValueToHashTable("SquarTypeMachine", 16);
            }
            if (rb_Electronic8Points_SquaringType.Checked)
            {
                setValueToHashTable("SquarTypeMachine", 32);
            }

            // DisableLateralSquare follows freeSquarChange only while rb_VSXLoadUnloadManager is
            // checked. Otherwise it keeps the value it had.
            if (ck_FreeSquareChange.Checked)
            {
                setValueToHashTable("freeSquarChange", "1");
                if (rb_VSXLoadUnloadManager.Checked)
                {
                    setValueToHashTable("DisableLateralSquare", "1");
                }
            }
            else
            {
                setValueToHashTable("freeSquarChange", "0");
                if (rb_VSXLoadUnloadManager.Checked)
                {
                    setValueToHashTable("DisableLateralSquare", "0");
                }
            }

            // Offsets and glass check points are converted from the display unit to millimetres.
            // Unlike the table size, they are not rounded on save.
            setValueToHashTable("xSqFront", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_XFrontal_OffsetElectronicSquaring.Text));
            setValueToHashTable("ySqFront", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_YFrontal_OffsetElectronicSquaring.Text));
            setValueToHashTable("ySqLat", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_YLateral_OffsetElectronicSquaring.Text));
            setValueToHashTable("xPointCheckGlass", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_X_GlassSecurityTest.Text));
            setValueToHashTable("yPointCheckGlass", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_Y_GlassSecurityTest.Text));
            // Z axis is stored as 1 for normal and 4 otherwise. refreshConfiguration treats any
            // value other than 1 as pivot.
            if (rb_Normal.Checked) setValueToHashTable("AsseZ", 1);
            else setValueToHashTable("AsseZ", 4);

            setValueToHashTable("tBeltOnStop", txt_tBeltOnStop.Text);

            // Bus index is stored as the text "1000", "150", "ASEM", "ECAT" or "NoCard". With no
            // selection the "1000" default stays.
            string tipoCinghiaStr = "1000";
            switch (cb_BusType.SelectedIndex)
            {
                case 0:
                    tipoCinghiaStr = "1000";
                    break;
                case 1:
                    tipoCinghiaStr = "150";
                    break;
                case 2:
                    tipoCinghiaStr = "ASEM";
                    break;
                case 3:
                    tipoCinghiaStr = "ECAT";
                    break;
                case 4:
                    tipoCinghiaStr = "NoCard";
                    break;
            }

            // Load search type: manual "0", automatic "1", and extended "2" for any other case.
            if (rb_ManualSearch.Checked)
            {
                setValueToHashTable("TipoCaricoDaCoCP", "0");
            }
            else if (rb_AutoSearch.Checked)
            {
                setValueToHashTable("TipoCaricoDaCoCP", "1");
            }
            else
            {
                setValueToHashTable("TipoCaricoDaCoCP", "2");
            }

            setValueToHashTable("RtssBusType", tipoCinghiaStr);

            //--------------------------------------
            if (cb_PLCExchangeEnabled.Checked)
            {
                // The exchange flag is also copied into _Global at once. After either branch a
                // GENERICORESET message is queued.
                setValueToHashTable("OPCScambioDati", "1");
                _Global.OPCScambioDati = true; // 15/10/2020 Path_0057
            }
            else
            {
                setValueToHashTable("OPCScambioDati", "0");
                _Global.OPCScambioDati = false;  // 15/10/2020 Path_0057
            }
            _Global.Message.Add(MessaggiZalrevia.MESSAGE_TO_GUI.GENERICORESET);
            if (cb_PLCFunzLocale.Checked) setValueToHashTable("OPCFunzLocaleAllAvvio", "1");
            else setValueToHashTable("OPCFunzLocaleAllAvvio", "0");

            if (cb_PLCTagliAbil.Checked) setValueToHashTable("OPCPLCTagliAbilitati", "1"); // 15/10/2020 Path_0057
            else setValueToHashTable("OPCPLCTagliAbilitati", "0");

            // The GI configuration index is written only while exchange is enabled. Otherwise the
            // stored value in the working copy is left as it was.
            if (cb_PLCExchangeEnabled.Checked) setValueToHashTable("PLCGIconfig", cb_GIConfig.SelectedIndex.ToString());

            //-----------------------------------------
            if (cb_OptyWayClientsEnabled.Checked) setValueToHashTable("OptyWayClients", "1");
            else setValueToHashTable("OptyWayClients", "0");
            //-----------------------------------------
            if (cb_StatoDatEnabled.Checked) setValueToHashTable("AbilitaStatoDat", "1");
            else setValueToHashTable("AbilitaStatoDat", "0");
            // Stock management and the cb_PritenoFunctionEnabled option are stored as "1"/"0".
            // Their CheckedChanged handlers have already updated the matching _Global flags.
            if (cb_StockManag.Checked) setValueToHashTable("AbilitaGestMag", "1");
            else setValueToHashTable("AbilitaGestMag", "0");
            if (cb_PritenoFunctionEnabled.Checked) setValueToHashTable("AbilitaFunzPriteno", "1");
            else
            {
                // The global flag is already updated by cb_PritenoFunctionEnabled_CheckedChanged,
                // so unchecking Priteno also stores OptyWayClients as "0".
                if (!_Global.AbilitaFunzPriteno) setValueToHashTable("OptyWayClients", "0");

                setValueToHashTable("AbilitaFunzPriteno", "0");
            }
            //-----------------------------------------
            if (cb_LannedexFunctionsEnabled.Checked) setValueToHashTable("LannedexFunctions", "1");
            else setValueToHashTable("LannedexFunctions", "0");
            //------------------------------------------------------------


            if (cb_NewThickResQuota.Checked) setValueToHashTable("EnableNewThickResetQuota", "1");
            else setValueToHashTable("EnableNewThickResetQuota", "0");

            // The thickness reset runs only when the checkbox differs from its loaded state.
            // Enabling stores kThick and offThick in ConfigurationToSave, so the loop below writes
            // them. Each number goes through ToString in the current culture, then "." is replaced
            // by currSeparator; with a comma culture 0.01 becomes "0,01" and -1 stays "-1".
            if (EnableNewThickResetQuotaIniz != cb_NewThickResQuota.Checked)
            {
                if (cb_NewThickResQuota.Checked)
                {
                    double MyDouble = 0.01;
                    string tmpStr = MyDouble.ToString();
                    tmpStr = tmpStr.Replace(".", currSeparator);
                    setValueToHashTable("kThick", tmpStr);

                    MyDouble = -1;
                    tmpStr = MyDouble.ToString();
                    tmpStr = tmpStr.Replace(".", currSeparator);
                    setValueToHashTable("offThick", tmpStr);
                }
                else
                {
                    double MyDouble = 0.01;
                    string tmpStr = MyDouble.ToString();
                    tmpStr = tmpStr.Replace(".", currSeparator);
                    // Disabling writes kThick and offThick straight through refreshHTandDBValue in
                    // TheBigOneCfg, independently of the PELLATRA update loop.
                    _Global.refreshHTandDBValue("TheBigOneCfg", "kThick", tmpStr);

                    // 3200 has no fractional part, so it is written without separator handling.
                    MyDouble = 3200;
                    _Global.refreshHTandDBValue("TheBigOneCfg", "offThick", MyDouble.ToString());
                }

                // After either branch, warning message 1164 is shown. The initial flag is then
                // updated so that a second apply does not repeat the reset.
                int tmpIndexMess = 1164;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);

                EnableNewThickResetQuotaIniz = cb_NewThickResQuota.Checked;
            }

            if (cb_FirstThickConfirm.Checked) setValueToHashTable("EnableFirstThickConfirm", "1");
            else setValueToHashTable("EnableFirstThickConfirm", "0");
            //------------------------------------------------------------
            if (ck_RemoteProgramAccessories.Checked) setValueToHashTable("RemoteProgramming", "1");
            else setValueToHashTable("RemoteProgramming", "0");
            //----------------------------------------------------
            string selectQuery = "";
            //---------------------------------------------

            ArrayList myKeyValue;
            // Every entry is written, whether it changed or not. The stored value is element 0 of
            // the entry's ArrayList; an entry that is not an ArrayList is written as "0". Quotes
            // are doubled inside the literals. For example, key dimTavolo holding [1, …] gives
            // UPDATE PELLATRA SET PELLATRAValue = '1' WHERE PELLATRAParam = 'dimTavolo' AND
            // PELLATRAConfig = <ID>.
            foreach (DictionaryEntry deValue in ConfigurationToSave)
            {
                try
                {
                    myKeyValue = ((ArrayList)deValue.Value);
                }
                catch
                {
                    myKeyValue = new ArrayList(0);
                    myKeyValue.Add(0);
                    myKeyValue.Add("");
                    myKeyValue.Add("");
                }
                selectQuery = "UPDATE PELLATRA SET PELLATRAValue = '" + Convert.ToString(myKeyValue[0]).Replace("'", "''") + "'";
                selectQuery += " WHERE PELLATRAParam = '" + Convert.ToString(deValue.Key).Replace("'", "''") + "'";
                selectQuery += " AND PELLATRAConfig = " + IDmachine[cb_Machine.SelectedIndex];
                myDBManager.executeQuery(selectQuery);
            }

            // The saved machine becomes the current configuration in INFO. A null ID is written as
            // an empty string.
            selectQuery = "UPDATE INFO SET INFOVALUE='" + (IDconfiguration ?? "").Replace("'", "''") + "' WHERE INFOPARAM='CURRENT_CONF'";
            myDBManager.executeQuery(selectQuery);
            Modificato = true;

            // If the host port choice changed TestCiclo since the form was shown or last saved,
            // posXDisableDrive is adjusted and the new state becomes the baseline for the next
            // save.
            if(TestCicloPrec != _Global.TestCiclo)
            {
                ModificaParamTest();
                TestCicloPrec = _Global.TestCiclo;
            }
        }
        #endregion
        #region refresh
        /// <summary>
        /// Runs before Shown, so load is still true. It fills both combos, loads the preselected
        /// machine if there is one, and shows the unification parameter group only for table index
        /// 8.
        /// </summary>
        private void ConfigurazioneMacchina_Load(object sender, EventArgs e)
        {
            // The quadrant panels get tooltips with their English names.
            toolTip.SetToolTip(p_First, "FIRST");
            toolTip.SetToolTip(p_Second, "SECOND");
            fill_cb_Table();
            fill_cb_Machine();

            if (configMac != "")
                performSelection();

            if (cb_Table.SelectedIndex != 8) gb_ParamUnif.Visible = false;
            else gb_ParamUnif.Visible = true;
        }

        /// <summary>
        /// Builds the machine list from CONFIGURAZIONI ordered by table, keeping IDmachine aligned
        /// with the combo items. Without a preselected configuration the first machine is selected.
        /// Otherwise the preselected ID is looked up, and IndexOf gives -1 when it is not in the
        /// list.
        /// </summary>
        private void fill_cb_Machine()
        {
            IDmachine = new ArrayList(0);
            cb_Machine.Items.Clear();

            DataTableReader myReader = _Global.myDBManager.GetQueryResult("SELECT * FROM CONFIGURAZIONI order by CONFIGURAZIONITABLE").CreateDataReader();

            while (myReader.Read())
            {
                // Each item reads "<Prog> <Table> " with a trailing space. The ID is added to
                // IDmachine at the same position.
                cb_Machine.Items.Add(myReader["CONFIGURAZIONIProg"].ToString() + " " + myReader["CONFIGURAZIONITable"].ToString() + " ");
                IDmachine.Add(myReader["CONFIGURAZIONIID"].ToString());
            }

            if (configMac == "")
            {
                if (cb_Machine.Items.Count > 0) cb_Machine.SelectedIndex = 0;
            }
            else
            {
                cb_Machine.SelectedIndex = IDmachine.IndexOf(configMac);
            }
        }

        /// <summary>
        /// Copies TableType into cb_Table in list order, so a combo index equals the stored
        /// TipoTavolo code.
        /// </summary>
        private void fill_cb_Table()
        {
            cb_Table.Items.Clear();
            foreach (string myValue in TableType)
                cb_Table.Items.Add(myValue);
        }

        /// <summary>
        /// Loads the chosen machine and enables the groups its table type allows.
        /// refreshConfiguration must run first, because both the copy into ConfigurationToSave and
        /// the TipoTavolo switch read ConfigurationLoaded.
        /// </summary>
        private void performSelection()
        {
            // After the form has been shown, switching machine counts as a change, so apply
            // becomes available.
            if (!load) btn_apply.Enabled = true;

            refreshConfiguration();

            // Any unsaved edits made for the previous machine are discarded here.
            ConfigurationToSave = new Hashtable(ConfigurationLoaded);

            gb_TableDimension.Enabled = true;

            // Table type decides the transport groups: 0 and 5 belt backward, 1, 2 and 6 tilting
            // transport, 7 and 8 both, 4 none. Type 3 leaves the groups as they were. Types 4 and
            // 6 also enable btn_bkm; this method never disables it.
            switch (getValueFromHashTable("TipoTavolo", ConfigurationLoaded))
            {
                case "0":
                    switchTransport("BeltBackward");
                    break;
                case "1":
                    switchTransport("TransportOnTilting");
                    break;
                case "2":
                    switchTransport("TransportOnTilting");
                    break;
                case "3":
                    break;
                case "4":
                    switchTransport("");
                    btn_bkm.Enabled = true;
                    break;
                case "5":
                    switchTransport("BeltBackward");
                    break;
                case "6":
                    switchTransport("TransportOnTilting");
                    btn_bkm.Enabled = true;
                    break;
                case "7":
                case "8":
                    switchTransport("Win");
                    break;
            }
            p_ValveType.Enabled = true;
            gb_CentralButtons.Enabled = true;
            // The quadrant choice is locked for table index 8 and open for every other type.
            if (getValueFromHashTable("TipoTavolo", ConfigurationLoaded) == "8") gb_Quadrant.Enabled = false;
            else gb_Quadrant.Enabled = true;
            gb_LoadUnLoadManager.Enabled = true;
            p_Head.Enabled = true;
            gb_Accessories.Enabled = true;
            gb_SquaringType.Enabled = true;
            gb_HostPort.Enabled = true;
            gb_OffsetElectronic.Enabled = true;
            gb_SquaringType.Enabled = true;
            gb_GlassSecurity.Enabled = true;

            // Belt backward follows ck_Belts. This overrides whatever switchTransport set for that
            // group just above.
            gb_BeltBackWard.Enabled = ck_Belts.Checked;

            btn_ok.Enabled = true;
        }

        /// <summary>
        /// Loads the PELLATRA rows of the selected machine and pushes every value into the controls. It
        /// must run before ConfigurationToSave is copied.
        /// </summary>
        private void refreshConfiguration()
        {
            // Requires a selected machine, because IDmachine is indexed by the combo position.
            IDconfiguration = IDmachine[cb_Machine.SelectedIndex].ToString();
            string query = "SELECT * FROM PELLATRA WHERE PELLATRAConfig = " + IDconfiguration;
            ConfigurationLoaded = myDBManager.GetMachineConfiguration(query);

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so
            // cb_SelectionChangeCommitted does not run here. Its table-8 checkbox logic is
            // repeated further down instead.
            cb_Table.SelectedIndex = Convert.ToInt32(getValueFromHashTable("TipoTavolo", ConfigurationLoaded));
            // This raises cb_TableDimension_SelectedIndexChanged, which can fill the size boxes
            // with preset values. The lines below then overwrite them with the stored sizes, so
            // they must stay after this one.
            cb_TableDimension.SelectedIndex = int.Parse(getValueFromHashTable("dimTavolo", ConfigurationLoaded));

            // With display unit code 0, the stored sizes are rounded to whole millimetres before
            // conversion. The save path rounds only for the other codes.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
            {
                txt_XDimension.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", ConfigurationLoaded)), 0));
                txt_YDimension.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", ConfigurationLoaded)), 0));
            }
            else
            {
                txt_XDimension.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", ConfigurationLoaded)));
                txt_YDimension.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", ConfigurationLoaded)));
            }

            switch (getValueFromHashTable("TipoProp", ConfigurationLoaded))
            {
                case "1": cb_ValveType.SelectedIndex = 0; break;
                case "2": cb_ValveType.SelectedIndex = 1; break;
                default: cb_ValveType.SelectedIndex = 2; break;
            }

            // Quadrant "2" selects p_Second; any other value selects p_First. This also sets
            // txt_Quadrant.
            switch (getValueFromHashTable("Quadrante", ConfigurationLoaded))
            {
                case "2": refreshQuadrante(p_Second); break;
                default: refreshQuadrante(p_First); break;
            }

            // Code 4 also disables btn_IOSet. The other codes leave btn_IOSet as it is.
            switch (getValueFromHashTable("GestCarScar", ConfigurationLoaded))
            {
                case "2": rb_PLCLoadUnloadManager.Checked = true; break;
                case "4":
                    rb_VSXLoadUnloadManager.Checked = true;
                    btn_IOSet.Enabled = false;
                    break;
                default: rb_PELLATRALoadUnloadManager.Checked = true; break;
            }

            // Timeouts are shown as stored, without unit conversion.
            txt_LoadTimeOut.Text = getValueFromHashTable("tLoadTout", ConfigurationLoaded); // 27/01/2016
            txt_UnloadTimeOut.Text = getValueFromHashTable("tUnloadTout", ConfigurationLoaded);

            // Breakout mode. With the VSX manager (code 4), manual is forced but breakout stays
            // enabled. Otherwise TroncAutomPLC "0" means manual, any other value means automatic,
            // and "-1" counts as unavailable, which forces manual with breakout off.
            if (UTILITY.GetValueFromHashParameter("GestCarScar", ConfigurationLoaded) == "4")
            {
                rb_AutoPLC.Checked = false;
                rb_Manual.Checked = true;
                btn_breakout.Enabled = true;
            }
            else
            {
                if (UTILITY.GetValueFromHashParameter("TroncAutomPLC", ConfigurationLoaded) != "-1")
                {
                    if (getValueFromHashTable("TroncAutomPLC", ConfigurationLoaded) == "0")
                    {
                        rb_AutoPLC.Checked = false;
                        rb_Manual.Checked = true;
                        btn_breakout.Enabled = false;
                    }
                    else
                    {
                        rb_AutoPLC.Checked = true;
                        rb_Manual.Checked = false;
                        btn_breakout.Enabled = true;
                    }
                }
                else
                {
                    rb_AutoPLC.Checked = false;
                    rb_Manual.Checked = true;
                    btn_breakout.Enabled = false;
                }
            }

            // Host 4 checks Host1, copies its state into _Global.TestCiclo and queues
            // GENERICORESET; any other value checks no host and also queues GENERICORESET.
            // Checking a radio also raises rb_Host1HostPort_CheckedChanged when its state changes.
            switch (getValueFromHashTable("hostCom", ConfigurationLoaded))
            {
                case "4":
                    rb_Host1HostPort.Checked = true;
                    _Global.TestCiclo = rb_Host1HostPort.Checked;
                    _Global.Message.Add(MessaggiZalrevia.MESSAGE_TO_GUI.GENERICORESET);
                    break;
                default:
                    rb_NoHostPort.Checked = true;
                    _Global.Message.Add(MessaggiZalrevia.MESSAGE_TO_GUI.GENERICORESET);
                    break;
            }

            switch (getValueFromHashTable("BeltBack", ConfigurationLoaded))
            {
                case "2":
                    rb_BreakToTableBeltBackward.Checked = true;
                    break;
                case "4":
                    rb_TableToLoaderBeltBackward.Checked = true;
                    break;
                default:
                    rb_NoBeltBackward.Checked = true;
                    break;
            }

            switch (getValueFromHashTable("EvaquaBasc", ConfigurationLoaded))
            {
                case "2":
                    rb_ForwardTransportOnTilting.Checked = true;
                    break;
                case "4":
                    rb_BackwardTransportOnTilting.Checked = true;
                    break;
                default:
                    rb_NoTransportOnTilting.Checked = true;
                    break;
            }

            // Decodes the same bits that salvaConfigurazione sets. Bit 4096 feeds both the belts
            // box and the inverter box, so Accessori 4097 checks grind, belts and inverter. A
            // change of the grind box also flips btn_grind through ck_Grind_CheckedChanged.
            int Optional = int.Parse(getValueFromHashTable("Accessori", ConfigurationLoaded));

            ck_GrindAccessories.Checked = (Optional & 1) == 0 ? false : true;
            ck_LaminatedMenuAccessories.Checked = (Optional & 2) == 0 ? false : true;
            ck_ShapeScannerAccessories.Checked = (Optional & 64) == 0 ? false : true;
            ck_PlasticFilmCutAccessories.Checked = (Optional & 128) == 0 ? false : true;
            ck_ThickMeasureAccessories.Checked = (Optional & 256) == 0 ? false : true;
            ck_RemoteProgramAccessories.Checked = (Optional & 1024) == 0 ? false : true;
            ck_BeltsWithInverterBeltBackward.Checked = (Optional & 4096) == 0 ? false : true;
            ck_DoubleOilTypeAccessories.Checked = (Optional & 8192) == 0 ? false : true;
            ck_Belts.Checked = (Optional & 4096) == 0 ? false : true;

            // For table index 8, belts, grind, plastic film cut and double oil come from
            // Optional2009 bits 2, 512, 8192 and 32768, and their boxes are hidden. For example,
            // 514 checks belts and grind. Their checked state still goes into Accessori on save.
            if (cb_Table.SelectedIndex == 8)
            {
                int Optional2009 = int.Parse(UTILITY.GetValueFromHashParameter("Optional2009", ConfigurationLoaded));

                ck_Belts.Checked = (Optional2009 & 2) == 0 ? false : true;
                ck_Belts.Visible = false;

                ck_GrindAccessories.Checked = (Optional2009 & 512) == 0 ? false : true;
                ck_GrindAccessories.Visible = false;

                ck_PlasticFilmCutAccessories.Checked = (Optional2009 & 8192) == 0 ? false : true;
                ck_PlasticFilmCutAccessories.Visible = false;

                ck_DoubleOilTypeAccessories.Checked = (Optional2009 & 32768) == 0 ? false : true;
                ck_DoubleOilTypeAccessories.Visible = false;
            }
            else
            {
                ck_Belts.Visible = true;

                ck_GrindAccessories.Visible = true;

                ck_PlasticFilmCutAccessories.Visible = true;

                ck_DoubleOilTypeAccessories.Visible = true;
            }

            // The belt stop time box and its group follow the final belts state, which for table 8
            // comes from Optional2009.
            txt_tBeltOnStop.Enabled = ck_Belts.Checked;
            gb_Belts.Enabled = ck_Belts.Checked;

            // Unknown or missing head codes fall back to index 0. Code 2 also enables btn_bkm.
            string valueToFind = getValueFromHashTable("TipoTestina", ConfigurationLoaded);
            if (valueToFind == "0") cb_heads.SelectedIndex = 0;
            else if (valueToFind == "1") cb_heads.SelectedIndex = 1;
            else if (valueToFind == "2")
            {
                cb_heads.SelectedIndex = 2;
                btn_bkm.Enabled = true;
            }
            else if (valueToFind == "3") cb_heads.SelectedIndex = 3;
            else if (valueToFind == "4") cb_heads.SelectedIndex = 4;
            else cb_heads.SelectedIndex = 0;

            // Any unknown bus text selects index 0, which is saved back as "1000".
            string busType = getValueFromHashTable("RtssBusType", ConfigurationLoaded);
            if (busType == "1000") cb_BusType.SelectedIndex = 0;
            else if (busType == "150") cb_BusType.SelectedIndex = 1;
            else if (busType == "ASEM") cb_BusType.SelectedIndex = 2;
            else if (busType == "ECAT") cb_BusType.SelectedIndex = 3;
            else if (busType == "NoCard") cb_BusType.SelectedIndex = 4;
            else cb_BusType.SelectedIndex = 0;

            switch (getValueFromHashTable("SquarTypeMachine", ConfigurationLoaded))
            {
                case "1":
                    rb_Mechanic_SquaringType.Checked = true;
                    break;
                case "2":
                    rb_ElectronicFrontal_SquaringType.Checked = true;
                    break;
                case "8":
                    rb_Electronic4Points_SquaringType.Checked = true;
                    break;
                case "16":
                    rb_MechanicLaterElectronicBothSide_SquaringType.Checked = true;
                    break;
                case "32":
                    rb_Electronic8Points_SquaringType.Checked = true;
                    break;
                default:
                    rb_ElectronicBothSide_SquaringType.Checked = true;
                    break;

            }

            // The free square change box is filled only while it is visible;
            // Init_ConfigurazioneMacchina makes it visible.
            if (ck_FreeSquareChange.Visible)
            {
                if (getValueFromHashTable("freeSquarChange", ConfigurationLoaded) == "1")
                    ck_FreeSquareChange.Checked = true;
                else
                    ck_FreeSquareChange.Checked = false;
            }

            // Offsets are rounded to two decimals only when the display unit code is 0. The glass
            // check points below follow the same rule.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
            {
                txt_XFrontal_OffsetElectronicSquaring.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xSqFront", ConfigurationLoaded)), 2));
                txt_YFrontal_OffsetElectronicSquaring.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("ySqFront", ConfigurationLoaded)), 2));
                txt_YLateral_OffsetElectronicSquaring.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("ySqLat", ConfigurationLoaded)), 2));

            }
            else
            {
                txt_XFrontal_OffsetElectronicSquaring.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xSqFront", ConfigurationLoaded)));
                txt_YFrontal_OffsetElectronicSquaring.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("ySqFront", ConfigurationLoaded)));
                txt_YLateral_OffsetElectronicSquaring.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("ySqLat", ConfigurationLoaded)));
            }
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
            {
                txt_X_GlassSecurityTest.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xPointCheckGlass", ConfigurationLoaded)), 2));
                txt_Y_GlassSecurityTest.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("yPointCheckGlass", ConfigurationLoaded)), 2));
            }
            else
            {
                txt_X_GlassSecurityTest.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xPointCheckGlass", ConfigurationLoaded)));
                txt_Y_GlassSecurityTest.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("yPointCheckGlass", ConfigurationLoaded)));
            }
            // Stored value 1 selects normal; anything else selects pivot.
            if (Convert.ToInt16(getValueFromHashTable("AsseZ", ConfigurationLoaded)) == 1)
            {
                rb_Normal.Checked = true;
            }
            else
            {
                rbPivot.Checked = true;
            }
            if (cb_Table.SelectedIndex != 8) gb_ParamUnif.Visible = false;
            else gb_ParamUnif.Visible = true;

            txt_tBeltOnStop.Text = getValueFromHashTable("tBeltOnStop", ConfigurationLoaded);
            // Shape scanner is locked when _Global.FunzAbilitata(2) returns false.
            if (!_Global.FunzAbilitata(2))
            {
                ck_ShapeScannerAccessories.Enabled = false;
            }

            // Setting these boxes raises their CheckedChanged handlers when the state changes. The
            // local-function and cuts handlers copy the loaded state into _Global.
            if (getValueFromHashTable("OPCScambioDati", ConfigurationLoaded) == "1") cb_PLCExchangeEnabled.Checked = true;
            else cb_PLCExchangeEnabled.Checked = false;
            if (getValueFromHashTable("OPCFunzLocaleAllAvvio", ConfigurationLoaded) == "1") cb_PLCFunzLocale.Checked = true;
            else cb_PLCFunzLocale.Checked = false;
            //------------------------------------------------taglie
            if (getValueFromHashTable("OPCPLCTagliAbilitati", ConfigurationLoaded) == "1") cb_PLCTagliAbil.Checked = true; // 15/10/2020 Path_0057
            else cb_PLCTagliAbil.Checked = false;
            //-------------------------------------configurazione GI
            if (cb_PLCExchangeEnabled.Checked)
            {
                // The GI combo is enabled only with exchange enabled. An empty stored index
                // selects 0.
                cb_GIConfig.Enabled = true;
                if(string.IsNullOrEmpty(getValueFromHashTable("PLCGIconfig", ConfigurationLoaded))) cb_GIConfig.SelectedIndex = 0;
                else cb_GIConfig.SelectedIndex = Convert.ToInt16(getValueFromHashTable("PLCGIconfig", ConfigurationLoaded));
            }
            else cb_GIConfig.Enabled = false;   
            //----------------------------------

            if (getValueFromHashTable("TipoCaricoDaCoCP", ConfigurationLoaded) == "2")
            {
                // "2" selects extended search; "1" selects automatic search and enables
                // btn_LoaderType; anything else selects manual.
                rb_AutoSearchExt.Checked = true;
            }
            else if (getValueFromHashTable("TipoCaricoDaCoCP", ConfigurationLoaded) == "1")
            {
                rb_AutoSearch.Checked = true;
                btn_LoaderType.Enabled = true;
            }
            else
            {
                rb_ManualSearch.Checked = true;
            }
            //------------------------------------------------------
            if (getValueFromHashTable("OptyWayClients", ConfigurationLoaded) == "1") cb_OptyWayClientsEnabled.Checked = true;
            else cb_OptyWayClientsEnabled.Checked = false;

            if (getValueFromHashTable("AbilitaStatoDat", ConfigurationLoaded) == "1") cb_StatoDatEnabled.Checked = true;
            else cb_StatoDatEnabled.Checked = false;
            if (getValueFromHashTable("AbilitaGestMag", ConfigurationLoaded) == "1") cb_StockManag.Checked = true;
            else cb_StockManag.Checked = false;
            // When the cb_PritenoFunctionEnabled option is not stored as enabled, the OptyWay
            // clients box is disabled. Unchecking the option, when that changes its state, also
            // clears the box through its handler.
            if (getValueFromHashTable("AbilitaFunzPriteno", ConfigurationLoaded) == "1") cb_PritenoFunctionEnabled.Checked = true;
            else
            {
                cb_OptyWayClientsEnabled.Enabled = false;
                cb_PritenoFunctionEnabled.Checked = false;
            }

            // The OptyWay clients box is hidden only when OptyWayClientsVisible is exactly "0".
            if (getValueFromHashTable("OptyWayClientsVisible", ConfigurationLoaded) != "0")
                cb_OptyWayClientsEnabled.Visible = true;
            else
                cb_OptyWayClientsEnabled.Visible = false;
            //-------------------------------------------------------
            if (getValueFromHashTable("LannedexFunctions", ConfigurationLoaded) == "1") cb_LannedexFunctionsEnabled.Checked = true;
            else cb_LannedexFunctionsEnabled.Checked = false;
            //-------------------------------------------------------
            if (ck_RemoteProgramAccessories.Checked)
                btn_job.Enabled = true;
            else
                btn_job.Enabled = false;

            if (getValueFromHashTable("EnableNewThickResetQuota", ConfigurationLoaded) == "1")
                cb_NewThickResQuota.Checked = true;
            else
                cb_NewThickResQuota.Checked = false;
            // This baseline is what salvaConfigurazione compares with to decide whether the
            // thickness reset must run.
            EnableNewThickResetQuotaIniz = cb_NewThickResQuota.Checked;

            if (getValueFromHashTable("EnableFirstThickConfirm", ConfigurationLoaded) == "1")
                cb_FirstThickConfirm.Checked = true;
            else
                cb_FirstThickConfirm.Checked = false;
        }

        /// <summary>
        /// Wrapper so that lookups in ConfigurationLoaded and in other tables are written the same
        /// way.
        /// </summary>
        private String getValueFromHashTable(object key, Hashtable hashTable)
        {
            return UTILITY.GetValueFromHashParameter(key, hashTable);
        }


        /// <summary>
        /// Writes always go to ConfigurationToSave, which is passed by ref, so the helper may add
        /// or replace the entry.
        /// </summary>
        private void setValueToHashTable(String key, object value)
        {
            UTILITY.SetValueToHashParameters(key, value, ref ConfigurationToSave);
        }

        /// <summary>per usare il metodo dall'esterno</summary>
        /// <param name="type"></param>
        public void switchTransport(String type)
        {
            switch (type)
            {
                // Belt transport only: breakout is enabled on a dual line and disabled otherwise.
                case "BeltBackward":
                    this.gb_BeltBackWard.Enabled = true;
                    this.gb_TransportOnTilting.Enabled = false;
                    if (_Global.DualLine) btn_breakout.Enabled = true;
                    else btn_breakout.Enabled = false;
                    break;
                // Tilting transport only, with breakout disabled.
                case "TransportOnTilting":
                    this.gb_BeltBackWard.Enabled = false;
                    this.gb_TransportOnTilting.Enabled = true;
                    btn_breakout.Enabled = false;
                    break;
                case "Win":
                    this.gb_BeltBackWard.Enabled = true;
                    this.gb_TransportOnTilting.Enabled = true;
                    // On ZALREVIA tables breakout needs automatic PLC breakout with the parameter
                    // present, or the VSX manager.
                    if ((this.rb_AutoPLC.Checked && !(UTILITY.GetValueFromHashParameter("TroncAutomPLC", ConfigurationLoaded) == "-1"))
                        || UTILITY.GetValueFromHashParameter("GestCarScar", ConfigurationLoaded) == "4")
                        btn_breakout.Enabled = true;
                    else
                        btn_breakout.Enabled = false;
                    break;
                // Any other name, including "", disables both transport groups and breakout.
                default:
                    this.gb_BeltBackWard.Enabled = false;
                    this.gb_TransportOnTilting.Enabled = false;
                    btn_breakout.Enabled = false;
                    break;

            }
        }

        #endregion
        #region quadrant

        /// <summary>
        /// Presets matched on the combo text: "Regular" fills 3000 x 2000 mm and "Jumbo" 6210 x
        /// 3210 mm, converted to the display unit. Any other text leaves the boxes unchanged.
        /// </summary>
        private void cb_TableDimension_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cb_TableDimension.Text)
            {
                case "Regular":
                    txt_XDimension.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble("3000"));

                    txt_YDimension.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble("2000"));
                    break;

                case "Jumbo":
                    txt_XDimension.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble("6210"));

                    txt_YDimension.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble("3210"));
                    break;
            }
        }

        /// <summary>
        /// Hover highlight. The selected panel keeps its ON image, so entering it or leaving it
        /// changes nothing.
        /// </summary>
        private void p_Quadrant_MouseEnter(object sender, EventArgs e)
        {
            Panel pEntered = (Panel)sender;
            if (pEntered != p_Clicked)
                pEntered.BackgroundImage = (Image)myResManager.GetObject(pEntered.Name.Substring(2) + "QuadrantON");
        }

        private void p_Quadrant_MouseLeave(object sender, EventArgs e)
        {
            Panel pLeave = (Panel)sender;
            if (pLeave != p_Clicked)
                pLeave.BackgroundImage = (Image)myResManager.GetObject(pLeave.Name.Substring(2) + "QuadrantOFF");
        }

        /// <summary>
        /// Apply is enabled only when the user moves to a different panel after an initial
        /// selection exists. The first refreshQuadrante at load sets p_Clicked without counting as
        /// a change.
        /// </summary>
        private void p_Quadrant_Click(object sender, EventArgs e)
        {
            if (((Panel)sender) != p_Clicked && p_Clicked != null) abilita_btn_Applica();
            refreshQuadrante(sender);
        }


        /// <summary>
        /// The old panel gets its OFF image, the new one its ON image, and txt_Quadrant gets the
        /// panel name without "p_". For example, p_Second gives "Second", which salvaConfigurazione
        /// stores as 2. Selecting the panel that is already selected does nothing.
        /// </summary>
        private void refreshQuadrante(Object Click)
        {
            Panel Selezionato = (Panel)Click;
            if (Selezionato != p_Clicked)
            {
                if (p_Clicked != null)
                    p_Clicked.BackgroundImage = (Image)myResManager.GetObject(p_Clicked.Name.Substring(2) + "QuadrantOFF");
                Selezionato.BackgroundImage = (Image)myResManager.GetObject(Selezionato.Name.Substring(2) + "QuadrantON");
                p_Clicked = Selezionato;
                txt_Quadrant.Text = Selezionato.Name.Substring(2);
            }
        }
        #endregion

        /// <summary>
        /// Flips btn_grind on every change of the grind box, without reading whether the box is
        /// checked.
        /// </summary>
        private void ck_Grind_CheckedChanged(object sender, EventArgs e)
        {
            if (btn_grind.Enabled) btn_grind.Enabled = false;
            else btn_grind.Enabled = true;
        }

        /// <summary>
        /// The grind dialog receives ConfigurationToSave. Apply is enabled after the dialog closes,
        /// whatever its result.
        /// </summary>
        private void btn_grind_Click(object sender, EventArgs e)
        {
            _GrindParameters = new ParametriMola(ConfigurationToSave, culture, _Global);
            _GrindParameters.ShowDialog();
            abilita_btn_Applica();
        }

        /// <summary>
        /// Any earlier instance is closed before a new one is built. Unlike the other child
        /// dialogs, apply is enabled only when this one returns OK.
        /// </summary>
        private void btn_job_Click(object sender, EventArgs e)
        {
            if (_RemoteProg != null) _RemoteProg.Close();

            _RemoteProg = new RemoteProg(ConfigurationToSave, _Global);
            _RemoteProg.ConfigDaCtrlF8(false);

            if (_RemoteProg.ShowDialog() == DialogResult.OK)
                abilita_btn_Applica();
        }

        /// <summary>
        /// The BKM dialog receives ConfigurationToSave; apply is enabled when it closes, whatever
        /// its result.
        /// </summary>
        private void btn_bkm_Click(object sender, EventArgs e)
        {
            _BKM_configuration = new BKMParameters(ConfigurationToSave, culture, _Global, false);
            _BKM_configuration.ShowDialog();
            abilita_btn_Applica();
        }

        private void btn_speed_Click(object sender, EventArgs e)
        {
            _SpeedParameters = new SpeedParameters(ConfigurationToSave, culture, _Global);
            _SpeedParameters.ShowDialog();
            abilita_btn_Applica();
        }

        /// <summary>
        /// The breakout dialog receives ConfigurationToSave by ref; apply is enabled when it
        /// closes, whatever its result.
        /// </summary>
        private void btn_breakout_Click(object sender, EventArgs e)
        {
            _BreakoutParameters = new BreakoutParameters(ref ConfigurationToSave, culture, _Global);
            _BreakoutParameters.ShowDialog();
            abilita_btn_Applica();
        }

        /// <summary>
        /// Marks a pending change. btn_IOSet is disabled along with it, and UpdateIODefault also
        /// refuses to run while apply is enabled; btn_apply_Click re-enables btn_IOSet.
        /// </summary>
        private void abilita_btn_Applica()
        {
            if (!btn_apply.Enabled)
            {
                btn_apply.Enabled = true;
                btn_IOSet.Enabled = false;
            }
        }

        /// <summary>
        /// Shared MouseClick handler for the radios and checkboxes. While mechanical squaring is
        /// checked, it reads the IO value POST_LUGS_LOW/IN of the current configuration. When
        /// modiLavoro is 1 and that value is "0.0" or empty, message 1125 is shown and both-side
        /// squaring is checked again, without enabling apply. The check runs on clicks of any
        /// control wired here, not only the mechanic radio.
        /// </summary>
        private void Abilitazione_Applica_MouseClick(object sender, MouseEventArgs e)
        {
            if (rb_Mechanic_SquaringType.Checked)
            {
                string res = _Global.myDBManager.GetValue("SELECT IOVALUE FROM IO WHERE IOPARAM='POST_LUGS_LOW' AND IOLABEL='IN' AND IOCONFIG = " + _Global.ConfigurazioneScelta, "IOVALUE");
                short tipoProd = Convert.ToInt16(UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters));

                if (tipoProd == 1 && (res == "0.0" || String.IsNullOrEmpty(res)))
                {
                    int tmpIndexMessage = 1125;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMessage.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                    MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    rb_ElectronicBothSide_SquaringType.Checked = true;
                }
                else
                {
                    abilita_btn_Applica();
                }
            }
            else
            {
                abilita_btn_Applica();
            }
        }

        /// <summary>
        /// Shared text and selection handler that does nothing before Shown. After that, numeric
        /// text, text containing "-", or any text when the display unit code is 2 enables apply.
        /// Anything else, such as "12a", disables apply, clears the control and puts the focus back
        /// in it.
        /// </summary>
        private void Abilitazione_Applica_EventArgs(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            if (!load)
            {
                if (((UTILITY.IsNumeric(control.Text) && control.Text != "") || control.Text.Contains("-")) || (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2))
                    abilita_btn_Applica();
                else
                {
                    btn_apply.Enabled = false;
                    control.Text = "";
                    control.Select();
                }
            }
        }

        /// <summary>
        /// Saves and clears the pending-change state. btn_IOSet comes back unless
        /// rb_VSXLoadUnloadManager is checked.
        /// </summary>
        private void btn_apply_Click(object sender, EventArgs e)
        {
            salvaConfigurazione();
            btn_apply.Enabled = false;

            if (!rb_VSXLoadUnloadManager.Checked) btn_IOSet.Enabled = true;
            else btn_IOSet.Enabled = false;
        }

        /// <summary>
        /// Belts drive the belt backward group, the stop time box and its group together.
        /// </summary>
        private void ck_Belts_CheckedChanged(object sender, EventArgs e)
        {
            gb_BeltBackWard.Enabled = ck_Belts.Checked;

            txt_tBeltOnStop.Enabled = ck_Belts.Checked;
            gb_Belts.Enabled = ck_Belts.Checked;
        }

        /// <summary>
        /// Only user choices raise this event. The selection made by fill_cb_Machine does not,
        /// which is why Load calls performSelection itself.
        /// </summary>
        private void cb_Machine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            performSelection();
        }

        /// <summary>
        /// Runs once after Load. It ends the load phase, records the baselines used by
        /// salvaConfigurazione, and applies the locks that depend on the loaded state.
        /// </summary>
        private void ConfigurazioneMacchina_Shown(object sender, EventArgs e)
        {
            load = false;
            cb_Machine.Focus();

            TestCicloPrec = _Global.TestCiclo;  // 18/06/2020 per cancellare da Backup i parametri modificati da TestCiclo

            // Breakout is available with automatic PLC breakout or on a dual line. This overrides
            // what performSelection and switchTransport set.
            if (rb_AutoPLC.Checked || _Global.DualLine) btn_breakout.Enabled = true;
            else btn_breakout.Enabled = false;

            // Automatic PLC breakout and the VSX manager lock each other out. Here and in
            // rb_AutoPLC_CheckedChanged and rb_VSXLoadUnloadManager_CheckedChanged, each one
            // disables the other's control.
            if (rb_AutoPLC.Checked) rb_VSXLoadUnloadManager.Enabled = false;
            else rb_VSXLoadUnloadManager.Enabled = true;

            if (rb_VSXLoadUnloadManager.Checked) gb_BOType.Enabled = false;
            else gb_BOType.Enabled = true;

            IDconfigurationIniz = IDconfiguration;  // 08/11/2017
            QuadranteSelIniz = txt_Quadrant.Text;  
            //--------------------------------------217
            if (_Global.VersionePRITENO) gb_OptyWay.Visible = false;
            //--------------------------------------
            if (_Global.SoftwareKeyPresente)
            {
                // With a software key the shape scanner, plastic film and thickness boxes are
                // locked. The OptyWay group stays fully usable only when the
                // cb_PritenoFunctionEnabled option is stored as enabled; otherwise only stock
                // management stays enabled and the group title is cleared.
                ck_ShapeScannerAccessories.Enabled = false;
                ck_PlasticFilmCutAccessories.Enabled = false;
                ck_ThickMeasureAccessories.Enabled = false;

                if (getValueFromHashTable("AbilitaFunzPriteno", ConfigurationLoaded) == "1") gb_OptyWay.Enabled = true;
                else
                {
                    cb_StatoDatEnabled.Enabled = false;
                    cb_PritenoFunctionEnabled.Enabled = false;
                    cb_OptyWayClientsEnabled.Enabled = false;
                    cb_StockManag.Enabled = true;
                    gb_OptyWay.Text = "";
                }
            }
        }

        /// <summary>
        /// Shared by the valve type and table type combos. It repeats the table-8 rule from
        /// refreshConfiguration, so changing the table type shows or hides the boxes at once.
        /// Optional2009 is read from ConfigurationLoaded, that is, from the machine as loaded.
        /// </summary>
        private void cb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            abilita_btn_Applica();

            if (cb_Table.SelectedIndex != 8) gb_ParamUnif.Visible = false;
            else gb_ParamUnif.Visible = true;

            if (cb_Table.SelectedIndex == 8)
            {
                int Optional2009 = int.Parse(UTILITY.GetValueFromHashParameter("Optional2009", ConfigurationLoaded));

                ck_Belts.Checked = (Optional2009 & 2) == 0 ? false : true;
                ck_Belts.Visible = false;
                ck_GrindAccessories.Checked = (Optional2009 & 512) == 0 ? false : true;
                ck_GrindAccessories.Visible = false;
                ck_PlasticFilmCutAccessories.Checked = (Optional2009 & 8192) == 0 ? false : true;
                ck_PlasticFilmCutAccessories.Visible = false;
                ck_DoubleOilTypeAccessories.Checked = (Optional2009 & 32768) == 0 ? false : true;
                ck_DoubleOilTypeAccessories.Visible = false;
            }
            else
            {
                ck_Belts.Visible = true;
                ck_GrindAccessories.Visible = true;
                ck_PlasticFilmCutAccessories.Visible = true;
                ck_DoubleOilTypeAccessories.Visible = true;
            }

            txt_tBeltOnStop.Enabled = ck_Belts.Checked;
            gb_Belts.Enabled = ck_Belts.Checked;

        }

        /// <summary>
        /// Ctrl+Shift+F2 captures the form through _Global. Enter or Down moves along a fixed
        /// chain: size X, size Y, load timeout, unload timeout, the three offsets, glass X, glass
        /// Y, belt stop time. Up moves back, Escape closes without saving, and Ctrl+Enter saves if
        /// needed and closes. Each focus change raises Leave, so checkValue runs on the box being
        /// left.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
            }
            else
            {
                TextBox txt = (TextBox)sender;
                switch (e.Modifiers)
                {
                    case Keys.None:
                        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down)
                        {
                            switch (txt.Name)
                            {
                                case "txt_XDimension":
                                    txt_YDimension.Focus();
                                    txt_YDimension.SelectAll();
                                    break;
                                case "txt_YDimension":
                                    txt_LoadTimeOut.Focus();
                                    txt_LoadTimeOut.SelectAll();
                                    break;
                                case "txt_LoadTimeOut":
                                    txt_UnloadTimeOut.Focus();
                                    txt_UnloadTimeOut.SelectAll();
                                    break;
                                case "txt_UnloadTimeOut":
                                    txt_XFrontal_OffsetElectronicSquaring.Focus();
                                    txt_XFrontal_OffsetElectronicSquaring.SelectAll();
                                    break;
                                case "txt_XFrontal_OffsetElectronicSquaring":
                                    txt_YFrontal_OffsetElectronicSquaring.Focus();
                                    txt_YFrontal_OffsetElectronicSquaring.SelectAll();
                                    break;
                                case "txt_YFrontal_OffsetElectronicSquaring":
                                    txt_YLateral_OffsetElectronicSquaring.Focus();
                                    txt_YLateral_OffsetElectronicSquaring.SelectAll();
                                    break;
                                case "txt_YLateral_OffsetElectronicSquaring":
                                    txt_X_GlassSecurityTest.Focus();
                                    txt_X_GlassSecurityTest.SelectAll();
                                    break;
                                case "txt_X_GlassSecurityTest":
                                    txt_Y_GlassSecurityTest.Focus();
                                    txt_Y_GlassSecurityTest.SelectAll();
                                    break;
                                case "txt_Y_GlassSecurityTest":
                                    // The belt stop time box is reached only when belts are
                                    // enabled. Otherwise Enter keeps the focus on the last glass
                                    // box.
                                    if (ck_Belts.Checked)
                                    {
                                        txt_tBeltOnStop.Focus();
                                        txt_tBeltOnStop.SelectAll();
                                    }
                                    break;
                            }
                        }
                        else if (e.KeyCode == Keys.Up)
                        {
                            switch (txt.Name)
                            {
                                case "txt_YDimension":
                                    txt_XDimension.Focus();
                                    txt_XDimension.SelectAll();
                                    break;
                                case "txt_LoadTimeOut":
                                    txt_YDimension.Focus();
                                    txt_YDimension.SelectAll();
                                    break;
                                case "txt_UnloadTimeOut":
                                    txt_LoadTimeOut.Focus();
                                    txt_LoadTimeOut.SelectAll();
                                    break;
                                case "txt_XFrontal_OffsetElectronicSquaring":
                                    txt_UnloadTimeOut.Focus();
                                    txt_UnloadTimeOut.SelectAll();
                                    break;
                                case "txt_YFrontal_OffsetElectronicSquaring":
                                    txt_XFrontal_OffsetElectronicSquaring.Focus();
                                    txt_XFrontal_OffsetElectronicSquaring.SelectAll();
                                    break;
                                case "txt_YLateral_OffsetElectronicSquaring":
                                    txt_YFrontal_OffsetElectronicSquaring.Focus();
                                    txt_YFrontal_OffsetElectronicSquaring.SelectAll();
                                    break;
                                case "txt_X_GlassSecurityTest":
                                    txt_YLateral_OffsetElectronicSquaring.Focus();
                                    txt_YLateral_OffsetElectronicSquaring.SelectAll();
                                    break;
                                case "txt_Y_GlassSecurityTest":
                                    txt_X_GlassSecurityTest.Focus();
                                    txt_X_GlassSecurityTest.SelectAll();
                                    break;
                                case "txt_tBeltOnStop":
                                    txt_Y_GlassSecurityTest.Focus();
                                    txt_Y_GlassSecurityTest.SelectAll();
                                    break;
                            }
                        }
                        else if (e.KeyCode == Keys.Escape)
                        {
                            Close();
                        }
                        break;

                    case Keys.Control:
                        if (e.KeyCode == Keys.Enter)
                        {
                            if (btn_apply.Enabled) salvaConfigurazione();
                            Close();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void ConfigurazioneMacchina_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.M)
            {
                if (_Global.LogFreeMem) _Global.LogFreeMem = false;
                else _Global.LogFreeMem = true;
            }
            ////////////////////// gestione tabella unificatrice
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.U)
                {
                    e.Handled = true;
                    if (cb_Table.SelectedIndex == 8)
                    {
                        // Same options dialog as btn_ParamSet. Here grind needs both bits 512 and
                        // 64 of Optional2009: 576 checks it but 512 alone does not. The double oil
                        // box is not refreshed on this path.
                        UnifOptions _UnifOptions = new UnifOptions(ConfigurationToSave, culture);
                        _UnifOptions.SoftwareKeyPresente = _Global.SoftwareKeyPresente;
                        if (_UnifOptions.ShowDialog() == DialogResult.OK)
                        {
                            int Optional2009 = int.Parse(UTILITY.GetValueFromHashParameter("Optional2009", ConfigurationLoaded));

                            ck_Belts.Checked = (Optional2009 & 2) == 0 ? false : true;
                            ck_GrindAccessories.Checked = (Optional2009 & 512) != 0 && (Optional2009 & 64) != 0 ? true : false;
                            ck_PlasticFilmCutAccessories.Checked = (Optional2009 & 8192) == 0 ? false : true;
                            abilita_btn_Applica();
                        }
                    }
                }
                else if (e.KeyCode == Keys.I)
                {
                    e.Handled = true;
                    if (cb_Table.SelectedIndex == 8)
                    {
                        // Asks for confirmation with message 1118 before rebuilding the IO rows.
                        int tmpIndexMess = 1118;
                        if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                        MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
                            UpdateIODefault();
                    }
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    if (btn_apply.Enabled) salvaConfigurazione();
                    e.Handled = true;
                    // DialogResult is set before Close so the caller sees OK even when nothing
                    // needed saving.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }

            // Checked separately, because with Alt held Modifiers is no longer plain Control and
            // the block above does not match.
            if (e.Control && e.Alt && e.KeyCode == Keys.S)
            {
                if (_AbilitazioniSpeciali != null)
                {
                    _AbilitazioniSpeciali.Close();
                    _AbilitazioniSpeciali = null;
                }

                // Special enables are saved at once, without going through apply. For each key in
                // _Global.EnableList, its value in ConfigurationToSave is written to the selected
                // machine with quotes doubled, then a GENERICO message is queued.
                _AbilitazioniSpeciali = new AbilitazioniSpeciali(ref ConfigurationToSave, _Global.EnableList, _Global.EnableListToolTip);
                if (_AbilitazioniSpeciali.ShowDialog() == DialogResult.OK)
                {
                    string selectQuery = "";

                    foreach (string myValue in _Global.EnableList)
                    {
                        selectQuery = "UPDATE PELLATRA SET PELLATRAValue = '" + (UTILITY.GetValueFromHashParameter(myValue, ConfigurationToSave) ?? "").Replace("'", "''") + "'";
                        selectQuery += " WHERE PELLATRAParam = '" + (myValue ?? "").Replace("'", "''") + "'";
                        selectQuery += " AND PELLATRAConfig = " + IDmachine[cb_Machine.SelectedIndex];
                        myDBManager.executeQuery(selectQuery);
                    }
                    _Global.Message.Add(MessaggiZalrevia.MESSAGE_TO_GUI.GENERICO);
                }
            }
        }

        /// <summary>
        /// Shows the allowed range and unit of the box being entered in the status bar. Both come
        /// from CFGParameters under the name of the parameter the box saves to. For xSqFront an
        /// extra 1000 argument is passed to ConvLimiti.
        /// </summary>
        private void txt_Enter(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            switch (txt.Name)
            {
                case "txt_XDimension":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters),
                        UTILITY.GetRangeFromHashParameter("DimXTavolo", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters);
                    break;
                case "txt_YDimension":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters),
                        UTILITY.GetRangeFromHashParameter("DimYTavolo", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters);
                    break;
                case "txt_LoadTimeOut":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("tLoadTout", _Global.CFGParameters),
                        UTILITY.GetRangeFromHashParameter("tLoadTout", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("tLoadTout", _Global.CFGParameters);
                    break;
                case "txt_UnloadTimeOut":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("tUnloadTout", _Global.CFGParameters),
                        UTILITY.GetRangeFromHashParameter("tUnloadTout", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("tUnloadTout", _Global.CFGParameters);
                    break;
                case "txt_XFrontal_OffsetElectronicSquaring":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("xSqFront", _Global.CFGParameters),
                     UTILITY.GetRangeFromHashParameter("xSqFront", _Global.CFGParameters), 1000) + " " + UTILITY.GetUnitFromHashParameter("xSqFront", _Global.CFGParameters);
                    break;
                case "txt_YLateral_OffsetElectronicSquaring":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("ySqLat", _Global.CFGParameters),
                       UTILITY.GetRangeFromHashParameter("ySqLat", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("ySqLat", _Global.CFGParameters);
                    break;
                case "txt_YFrontal_OffsetElectronicSquaring":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("ySqFront", _Global.CFGParameters),
                      UTILITY.GetRangeFromHashParameter("ySqFront", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("ySqFront", _Global.CFGParameters);
                    break;
                case "txt_X_GlassSecurityTest":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("xPointCheckGlass", _Global.CFGParameters),
                        UTILITY.GetRangeFromHashParameter("xPointCheckGlass", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("xPointCheckGlass", _Global.CFGParameters);
                    break;
                case "txt_Y_GlassSecurityTest":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("yPointCheckGlass", _Global.CFGParameters),
                        UTILITY.GetRangeFromHashParameter("yPointCheckGlass", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("yPointCheckGlass", _Global.CFGParameters);
                    break;
                case "txt_tBeltOnStop":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("tBeltOnStop", _Global.CFGParameters),
                        UTILITY.GetRangeFromHashParameter("tBeltOnStop", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("tBeltOnStop", _Global.CFGParameters);
                    break;
            }
        }

        /// <summary>
        /// A rejected value keeps the focus in the box until the value is corrected or emptied,
        /// since checkValue skips empty text.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (checkValue(txt) != 0)
                txt.Focus();
        }

        /// <summary>
        /// Returns the code from ControllaValiditaDato, or 0 when the text or the range is empty.
        /// Size, offset and glass boxes first go through ModStrPollFraz when the display unit code
        /// is 2. All boxes except the two timeouts are converted to millimetres before the check.
        /// Code -1 shows message 1003 as an error and -2 shows message 1002 as a warning; both
        /// select the text.
        /// </summary>
        private int checkValue(TextBox textBox)
        {
            int tmpVal;
            int err = 0;
            string setting = "";
            string value = "";

            switch (textBox.Name)
            {
                case "txt_XDimension":
                    setting = UTILITY.GetRangeFromHashParameter("DimXTavolo", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2) txt_XDimension.Text = _Global.ModStrPollFraz(txt_XDimension.Text);
                    value = txt_XDimension.Text;
                    break;
                case "txt_YDimension":
                    setting = UTILITY.GetRangeFromHashParameter("DimYTavolo", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2) txt_YDimension.Text = _Global.ModStrPollFraz(txt_YDimension.Text);
                    value = txt_YDimension.Text;
                    break;
                case "txt_XFrontal_OffsetElectronicSquaring":
                    setting = UTILITY.GetRangeFromHashParameter("xSqFront", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2) txt_XFrontal_OffsetElectronicSquaring.Text = _Global.ModStrPollFraz(txt_XFrontal_OffsetElectronicSquaring.Text);
                    value = txt_XFrontal_OffsetElectronicSquaring.Text;
                    break;
                case "txt_YLateral_OffsetElectronicSquaring":
                    setting = UTILITY.GetRangeFromHashParameter("ySqLat", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2) txt_YLateral_OffsetElectronicSquaring.Text = _Global.ModStrPollFraz(txt_YLateral_OffsetElectronicSquaring.Text);
                    value = txt_YLateral_OffsetElectronicSquaring.Text;
                    break;
                case "txt_YFrontal_OffsetElectronicSquaring":
                    setting = UTILITY.GetRangeFromHashParameter("ySqFront", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2) txt_YFrontal_OffsetElectronicSquaring.Text = _Global.ModStrPollFraz(txt_YFrontal_OffsetElectronicSquaring.Text);
                    value = txt_YFrontal_OffsetElectronicSquaring.Text;
                    break;
                case "txt_X_GlassSecurityTest":
                    setting = UTILITY.GetRangeFromHashParameter("xPointCheckGlass", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2) txt_X_GlassSecurityTest.Text = _Global.ModStrPollFraz(txt_X_GlassSecurityTest.Text);
                    value = txt_X_GlassSecurityTest.Text;
                    break;
                case "txt_Y_GlassSecurityTest":
                    setting = UTILITY.GetRangeFromHashParameter("yPointCheckGlass", _Global.CFGParameters);
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 2) txt_Y_GlassSecurityTest.Text = _Global.ModStrPollFraz(txt_Y_GlassSecurityTest.Text);
                    value = txt_Y_GlassSecurityTest.Text;
                    break;
                case "txt_LoadTimeOut":
                    setting = UTILITY.GetRangeFromHashParameter("tLoadTout", _Global.CFGParameters);
                    value = txt_LoadTimeOut.Text;
                    break;
                case "txt_UnloadTimeOut":
                    setting = UTILITY.GetRangeFromHashParameter("tUnloadTout", _Global.CFGParameters);
                    value = txt_UnloadTimeOut.Text;
                    break;
                case "txt_tBeltOnStop":
                    setting = UTILITY.GetRangeFromHashParameter("tBeltOnStop", _Global.CFGParameters);
                    value = txt_tBeltOnStop.Text;
                    break;
            }
            if (value != "" && setting != "")
            {
                setting = setting.Replace("÷", "%"); // mod 2012 (X SQ, Y LAT)
                // "." becomes the currency decimal separator, so "12.5" and "12,5" are checked the
                // same way under a comma culture.
                value = value.Replace(".", currSeparator);
                if (textBox.Name != "txt_LoadTimeOut" && textBox.Name != "txt_UnloadTimeOut") value = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), value);
                err = _Global.ControllaValiditaDato(setting, value);

                if (err == -1)
                {
                    tmpVal = 1003;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                    MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
                else if (err == -2)
                {
                    tmpVal = 1002;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpVal.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                    MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
            }
            return err;
        }

        /// <summary>
        /// After a Yes to message 1118, starts CopiaToBratatraB.bat from the program folder without
        /// waiting for it to finish.
        /// </summary>
        private void btn_backup_Click(object sender, EventArgs e)
        {

            int tmpIndexMess = 1118;
            if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
            MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
            {
                string toCall = Path.Combine(_Global.programPath, "CopiaToBratatraB.bat");
                Process.Start(toCall);
            }
        }

        /// <summary>
        /// The host port state sets the cycle test flag at once, before any save.
        /// salvaConfigurazione later compares it with TestCicloPrec.
        /// </summary>
        private void rb_Host1HostPort_CheckedChanged(object sender, EventArgs e)
        {
            _Global.TestCiclo = rb_Host1HostPort.Checked;
        }

        /// <summary>
        /// Called from salvaConfigurazione when TestCiclo changed. Turning it on copies the current
        /// posXDisableDrive value into PELLATRACOMMENTI and sets the value to '0'. Turning it off
        /// copies the BCMSCOMMENTI column back into the value. Nothing is written when the value
        /// read is empty, and both branches target configMac, not IDconfiguration.
        /// </summary>
        private void ModificaParamTest()
        {
            string prevVal;
            string toVal;
            // Se cambiato stato di test ciclo <SIMULAZIONE>
            // -> Cambio lo stato di posXDisableDrive
            // -> Commento contiene il valore iniziale del parametro che verrà ripristintato so TestCiclo=FALSE
            if (_Global.TestCiclo) // TestCiclo era a FALSE
            {
                prevVal = myDBManager.GetValue("SELECT PELLATRAValue FROM PELLATRA WHERE PELLATRAConfig = " + configMac + " AND PELLATRAParam = 'posXDisableDrive'", "PELLATRAValue");
                if (!String.IsNullOrEmpty(prevVal))
                {
                    toVal = "UPDATE PELLATRA SET PELLATRAValue = '0' WHERE PELLATRAParam = 'posXDisableDrive' AND PELLATRAConfig = " + configMac;
                    myDBManager.executeQuery(toVal);
                    toVal = "UPDATE PELLATRA SET PELLATRACOMMENTI = '" + prevVal.Replace("'", "''") + "' WHERE PELLATRAParam = 'posXDisableDrive' AND PELLATRAConfig = " + configMac;
                    myDBManager.executeQuery(toVal);
                }
            }
            else // TestCiclo era a TRUE
            {
                prevVal = myDBManager.GetValue("SELECT BCMSCOMMENTI FROM PELLATRA WHERE PELLATRAConfig = " + configMac + " AND PELLATRAParam = 'posXDisableDrive'", "BCMSCOMMENTI");
                if (!String.IsNullOrEmpty(prevVal))
                {
                    toVal = "UPDATE PELLATRA SET PELLATRAValue = '" + prevVal.Replace("'", "''") + "' WHERE PELLATRAParam = 'posXDisableDrive' AND PELLATRAConfig = " + configMac;
                    myDBManager.executeQuery(toVal);
                }
            }
        }

        /// <summary>
        /// Rebuilds the IO rows of _Global.ConfigurazioneScelta from IODEF. The STANDARD rows come
        /// first, then the rows of each option whose bit is set in Optional2009 of the loaded
        /// machine.
        /// </summary>
        private void UpdateIODefault()
        {
            ArrayList IoValue = new ArrayList();
            string query = "";
            bool BarsE = false;
            bool BarsF = false;
            bool BarsB = false;
            bool FreeTable = false;
            bool MolaEasy = false;
            bool MolaLMT = false;
            bool PaletteTrasp = false;
            bool Spingila = false;
            bool TaglioPlastico = false;
            bool TasselliLat = false;
            bool TasselliFront = false;
            bool TasselliPost = false;
            bool Ventilatori = false;
            bool AggMolaLMT = false;
            bool ConUPS = false;   // 07/10/2015
            bool ManKey = false;   // 11/07/2017
            int tmpIndexMess;

            IoValueT tmpIoValue;

            // Pending changes block the rebuild and show message 1106 instead.
            if (this.btn_apply.Enabled)
            {
                tmpIndexMess = 1106;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                MessageBoxZALREVIA.MESSAGEBOX_STATE.INFO, _Global.CurrentLanguage);
            }
            else if (EsisteTab_IODef())
            {
                // impostazioni dalle caselle di controllo
                int Optional = int.Parse(UTILITY.GetValueFromHashParameter("Optional2009", ConfigurationLoaded));

                // Optional2009 bits 1, 2, 4, 16, 1024, 2048, 4096, 8192, 16384, 65536, 131072,
                // 262144 and 524288 each add one option group. Bit 512 adds one of two grind
                // groups, chosen by grindToolType: "2" selects the first, any other value the
                // second. For example, Optional2009 = 6 adds the groups for bits 2 and 4.
                BarsE = (Optional & 4) == 0 ? false : true;  // Barriere easy
                BarsF = (Optional & 1) == 0 ? false : true;  // Bascule Easy
                BarsB = (Optional & 2) == 0 ? false : true;  // Cinghie easy
                FreeTable = (Optional & 1024) == 0 ? false : true;  // Libera tavolo easy
                MolaEasy = ((UTILITY.GetValueFromHashParameter("grindToolType", ConfigurationLoaded) == "2") && ((Optional & 512) != 0)) ? true : false;
                MolaLMT = ((UTILITY.GetValueFromHashParameter("grindToolType", ConfigurationLoaded) != "2") && ((Optional & 512) != 0)) ? true : false;
                PaletteTrasp = (Optional & 2048) == 0 ? false : true;  // Palette di Trasporto easy
                Spingila = (Optional & 4096) == 0 ? false : true;  // Spingilastra easy
                TaglioPlastico = (Optional & 8192) == 0 ? false : true;  // Taglio Plastico easy
                TasselliLat = (Optional & 16) == 0 ? false : true;  // Tasselli laterali easy

                TasselliFront = (Optional & 65536) == 0 ? false : true;  // Tasselli frontali easy
                TasselliPost = (Optional & 131072) == 0 ? false : true;  // Tasselli posteriori easy
                Ventilatori = (Optional & 16384) == 0 ? false : true;  // Aspiratori easy
                AggMolaLMT = (Optional & 32768) == 0 ? false : true; // Fontana lubrificante LMT
                ConUPS = (Optional & 262144) == 0 ? false : true; // UPS
                ManKey = (Optional & 524288) == 0 ? false : true; // Key manage

                // The STANDARD rows go into the list first, so the option rows follow them in
                // insert order.
                query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                query += "where IODEF_OPTION_NAME = 'STANDARD'";
                DataTableReader myResults = myDBManager.GetQueryResult(query).CreateDataReader();
                // aggiorna la lista dalla selezione di default
                while (myResults.Read())
                {
                    tmpIoValue = new IoValueT();
                    tmpIoValue.Type = myResults["IODEF_TYPE"].ToString();
                    tmpIoValue.Label = myResults["IODEF_LABEL"].ToString();
                    tmpIoValue.Value = myResults["IODEF_VALUE"].ToString();
                    IoValue.Add(tmpIoValue);
                }
                // Barriere di sicurezza
                if (BarsE)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'BARRIERE DI SICUREZZA'";
                    DataTableReader wBarriereSicurezza = myDBManager.GetQueryResult(query).CreateDataReader();
                    // aggiorna la lista con l'optional barriere di sicurezza selez
                    while (wBarriereSicurezza.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wBarriereSicurezza["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wBarriereSicurezza["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wBarriereSicurezza["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (BarsF)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'BASCULANTE'";
                    DataTableReader wBasculante = myDBManager.GetQueryResult(query).CreateDataReader();
                    // aggiorna la lista con l'optional barriere bascula and front selez
                    while (wBasculante.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wBasculante["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wBasculante["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wBasculante["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }

                if (BarsB)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'CINGHIE'";
                    DataTableReader wCinghie = myDBManager.GetQueryResult(query).CreateDataReader();
                    // aggiorna la lista con l'optional barriere post selez
                    while (wCinghie.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wCinghie["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wCinghie["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wCinghie["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (FreeTable)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'LIBERA TAVOLO'";
                    DataTableReader wLiberaTav = myDBManager.GetQueryResult(query).CreateDataReader();
                    // aggiorna la lista con l'optional Libera tavolo selez
                    while (wLiberaTav.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wLiberaTav["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wLiberaTav["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wLiberaTav["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (MolaEasy)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'MOLA EASY'";
                    DataTableReader wMolaEasy = myDBManager.GetQueryResult(query).CreateDataReader();
                    // aggiorna la lista con l'optional unifiocatrice Easy selez
                    while (wMolaEasy.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wMolaEasy["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wMolaEasy["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wMolaEasy["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (MolaLMT)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'MOLA LMT'";
                    DataTableReader wMolaLMT = myDBManager.GetQueryResult(query).CreateDataReader();
                    // aggiorna la lista con l'optional unifiocatrice LMT selez
                    while (wMolaLMT.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wMolaLMT["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wMolaLMT["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wMolaLMT["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }

                if (PaletteTrasp)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'PALETTE DI TRASPORTO'";
                    DataTableReader wLiberaTav = myDBManager.GetQueryResult(query).CreateDataReader();
                    // aggiorna la lista con l'optional Palette di Trasporto selez
                    while (wLiberaTav.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wLiberaTav["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wLiberaTav["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wLiberaTav["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (Spingila)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'SPINGILASTRA'";
                    DataTableReader wLiberaTav = myDBManager.GetQueryResult(query).CreateDataReader();
                    // aggiorna la lista con l'optional Spighilastra Bottom selez
                    while (wLiberaTav.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wLiberaTav["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wLiberaTav["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wLiberaTav["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (TaglioPlastico)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'TAGLIO PLASTICO'";
                    DataTableReader wLiberaTav = myDBManager.GetQueryResult(query).CreateDataReader();
                    // aggiorna la lista con l'optional taglio plastico selez
                    while (wLiberaTav.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wLiberaTav["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wLiberaTav["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wLiberaTav["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (TasselliLat)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'TASSELLI LATERALI'";
                    DataTableReader wTasselliLat = myDBManager.GetQueryResult(query).CreateDataReader();
                    while (wTasselliLat.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wTasselliLat["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wTasselliLat["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wTasselliLat["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (TasselliFront)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'TASSELLI FRONTALI'";
                    DataTableReader wTasselliFront = myDBManager.GetQueryResult(query).CreateDataReader();
                    while (wTasselliFront.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wTasselliFront["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wTasselliFront["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wTasselliFront["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (TasselliPost)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'TASSELLI POSTERIORI'";
                    DataTableReader wTasselliBack = myDBManager.GetQueryResult(query).CreateDataReader();
                    while (wTasselliBack.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wTasselliBack["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wTasselliBack["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wTasselliBack["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                if (Ventilatori)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'VENTILATORI'";
                    DataTableReader wVentilatori = myDBManager.GetQueryResult(query).CreateDataReader();
                    while (wVentilatori.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wVentilatori["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wVentilatori["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wVentilatori["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                // The lubricant row CUT_LUBRIC_LOWE from the LMT grind group is added on its own
                // only when no grind group was added and bit 32768 is set, so the row is never
                // added twice.
                if (!MolaEasy && !MolaLMT)
                {  // Fontana lubrificante LMT
                    if (AggMolaLMT)
                    {
                        query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                        query += "where IODEF_OPTION_NAME = 'MOLA LMT' AND IODEF_LABEL = 'CUT_LUBRIC_LOWE'";
                        DataTableReader wMolaLMT = myDBManager.GetQueryResult(query).CreateDataReader();
                        // aggiorna la lista con l'optional unifiocatrice LMT selez
                        while (wMolaLMT.Read())
                        {
                            tmpIoValue = new IoValueT();
                            tmpIoValue.Type = wMolaLMT["IODEF_TYPE"].ToString();
                            tmpIoValue.Label = wMolaLMT["IODEF_LABEL"].ToString();
                            tmpIoValue.Value = wMolaLMT["IODEF_VALUE"].ToString();
                            IoValue.Add(tmpIoValue);
                        }
                    }
                }
                // UPS
                if (ConUPS)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'UPS'";
                    DataTableReader wVentilatori = myDBManager.GetQueryResult(query).CreateDataReader();
                    while (wVentilatori.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wVentilatori["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wVentilatori["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wVentilatori["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                // Key manage
                if (ManKey)
                {
                    query = "select IODEF_TYPE, IODEF_LABEL, IODEF_VALUE from IODEF ";
                    query += "where IODEF_OPTION_NAME = 'TASSELLI MANUALI'";
                    DataTableReader wVentilatori = myDBManager.GetQueryResult(query).CreateDataReader();
                    while (wVentilatori.Read())
                    {
                        tmpIoValue = new IoValueT();
                        tmpIoValue.Type = wVentilatori["IODEF_TYPE"].ToString();
                        tmpIoValue.Label = wVentilatori["IODEF_LABEL"].ToString();
                        tmpIoValue.Value = wVentilatori["IODEF_VALUE"].ToString();
                        IoValue.Add(tmpIoValue);
                    }
                }
                // Existing IO rows are deleted only when at least one row was gathered, so an
                // empty IODEF leaves them intact. Each row is then inserted with quotes doubled.
                if (IoValue.Count > 0)
                {
                    // cancella IO per la macchina in corso
                    query = "delete from IO ";
                    query += "where IOCONFIG = " + _Global.ConfigurazioneScelta;
                    myDBManager.executeQuery(query);

                    // aggiorna
                    IoValueT wIoValue = new IoValueT();
                    for (int io = 0; io < IoValue.Count; io++)
                    {
                        wIoValue = (IoValueT)IoValue[io];
                        query = "insert into IO (IOLABEL, IOPARAM, IOVALUE, IOCONFIG) ";
                        query += "values ('" + wIoValue.Type.Replace("'", "''") + "', '" + wIoValue.Label.Replace("'", "''") + "', '" + wIoValue.Value.Replace("'", "''") + "', " + _Global.ConfigurazioneScelta + ")";
                        myDBManager.executeQuery(query);
                    }
                    // Message 1010 follows a successful rebuild; message 1011 is shown when
                    // nothing was gathered.
                    tmpIndexMess = 1010;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                     MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    Modificato = true;
                }
                else
                {
                    tmpIndexMess = 1011;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                     MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                }
            }
            else
            {
                // Reached when EsisteTab_IODef returns false, which happens only when a rebuild
                // found no IODEF.SQL.
                tmpIndexMess = 1040;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " Tab. IODEF ",
                    MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
            }
        }

        /// <summary>
        /// Selecting the VSX manager enables breakout only when TroncEveOutPath is not "-1", and
        /// locks btn_IOSet and the breakout type group. Leaving it disables breakout and unlocks
        /// both.
        /// </summary>
        private void rb_VSXLoadUnloadManager_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_VSXLoadUnloadManager.Checked)
            {
                if (UTILITY.GetValueFromHashParameter("TroncEveOutPath", ConfigurationLoaded) != "-1") btn_breakout.Enabled = true;

                btn_IOSet.Enabled = false;
                gb_BOType.Enabled = false;
            }
            else
            {
                btn_breakout.Enabled = false;
                btn_IOSet.Enabled = true;
                gb_BOType.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the options dialog on ConfigurationToSave. On OK it refreshes the four table-8
        /// boxes from Optional2009 of ConfigurationLoaded, logs that value with a timestamp through
        /// _Global.LogUnif and a GUI message, and marks a pending change.
        /// </summary>
        private void btn_ParamSet_Click(object sender, EventArgs e)
        {
            UnifOptions _UnifOptions = new UnifOptions(ConfigurationToSave, culture);
            _UnifOptions.SoftwareKeyPresente = _Global.SoftwareKeyPresente;

            if (_UnifOptions.ShowDialog() == DialogResult.OK)
            {
                int Optional2009 = int.Parse(UTILITY.GetValueFromHashParameter("Optional2009", ConfigurationLoaded));

                ck_Belts.Checked = (Optional2009 & 2) == 0 ? false : true;
                ck_GrindAccessories.Checked = (Optional2009 & 512) != 0 && (Optional2009 & 64) != 0 ? true : false;
                ck_PlasticFilmCutAccessories.Checked = (Optional2009 & 8192) == 0 ? false : true;
                ck_DoubleOilTypeAccessories.Checked = (Optional2009 & 32768) == 0 ? false : true;

                txt_tBeltOnStop.Enabled = ck_Belts.Checked;
                gb_Belts.Enabled = ck_Belts.Checked;

                _Global.LogUnif = DateTime.Now.ToString() + " - Parameter modified : Option2009 = " + Optional2009.ToString();
                _Global.Message.Add(MessaggiZalrevia.MESSAGE_TO_GUI.ZALREVIA2000LOGG);

                abilita_btn_Applica();
            }
        }

        /// <summary>
        /// Same confirmation as Ctrl+I, with message 1118, before the IO rebuild.
        /// </summary>
        private void btn_IOSet_Click(object sender, EventArgs e)
        {
            int tmpIndexMess = 1118;

            if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
            MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
                UpdateIODefault();
        }

        /// <summary>
        /// Returns whether IODEF can be used. With no STANDARD rows the table is rebuilt. With rows
        /// present, message 1036 asks whether to rebuild anyway, and No keeps the current table.
        /// The result is false only when a rebuild found no IODEF.SQL.
        /// </summary>
        private bool EsisteTab_IODef()
        {
            bool Ret = false;
            string query = "select IODEF_TYPE from IODEF where IODEF_OPTION_NAME = 'STANDARD'";
            int tmpIndexMess;

            DataTableReader myResults = myDBManager.GetQueryResult(query).CreateDataReader();
            if (!myResults.HasRows)
            { // rigenera tabella
                Ret = RigeneraTabIODef();
            }
            else
            {
                tmpIndexMess = 1036;
                if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                MessageBoxZALREVIA.MESSAGEBOX_STATE.YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
                {
                    // 30/11/2015 E' necessario rigenerare la tabella per aver bottoni + tasselli posteriori + ventilatori
                    // almeno su alcune macchine la tabella era corretta, sembra che se una tabella viene già modificata da un aggiornamento
                    // la modifica di questa non avvenga !!!!
                    Ret = RigeneraTabIODef();
                }
                else Ret = true;
            }
            return Ret;
        }

        /// <summary>
        /// Drops and recreates IODEF, then runs IODEF.SQL from the program folder one line at a
        /// time. The file is split on CRLF with empty lines removed, so each statement must fit on
        /// one line. Without the file the new table stays empty and false is returned.
        /// </summary>
        private bool RigeneraTabIODef()
        {
            bool Ret = false;
            string query = "DROP TABLE IODEF ";
            myDBManager.executeQuery(query);
            query = "CREATE TABLE IODEF (";
            query += " IODEF_ID           INTEGER,";
            query += " IODEF_OPTION_NAME  VARCHAR(50),";
            query += " IODEF_TYPE         VARCHAR(20),";
            query += " IODEF_LABEL        VARCHAR(50),";
            query += " IODEF_VALUE        VARCHAR(50) )";
            myDBManager.executeQuery(query);

            // imposta da file
            if (File.Exists(Path.Combine(_Global.programPath, "IODEF.SQL")))
            {
                StreamReader sr = new StreamReader(Path.Combine(_Global.programPath, "IODEF.SQL"));
                String[] PSettings = sr.ReadToEnd().Split(new string[1] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                sr.Close();
                foreach (String cmd in PSettings)
                {
                    myDBManager.executeQuery(cmd);
                }
                Ret = true;
            }
            else
            {
                int tmpIndexMess = 1040;
                MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIndexMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " IODEF.SQL  ",
                MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
            }
            return Ret;
        }

        /// <summary>
        /// The cut viewer dialog receives ConfigurationToSave; apply is enabled when it closes,
        /// whatever its result.
        /// </summary>
        private void btn_cutw_Click(object sender, EventArgs e)
        {
            _CutViewerParameters = new CutViewerParameters(ConfigurationToSave, culture, _Global);
            _CutViewerParameters.ShowDialog();
            abilita_btn_Applica();
        }

        /// <summary>
        /// Checking automatic breakout enables breakout when TroncAutomPLC is available, records
        /// "1" at once if it was stored as "0", and locks the VSX manager. Unchecking it leaves
        /// breakout only for dual lines and unlocks the VSX manager.
        /// </summary>
        private void rb_AutoPLC_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_AutoPLC.Checked)
            {
                if (UTILITY.GetValueFromHashParameter("TroncAutomPLC", ConfigurationLoaded) != "-1")
                {
                    btn_breakout.Enabled = true;
                    if (getValueFromHashTable("TroncAutomPLC", ConfigurationLoaded) == "0") setValueToHashTable("TroncAutomPLC", "1");
                }
                rb_VSXLoadUnloadManager.Enabled = false;
            }
            else
            {
                if (_Global.DualLine) btn_breakout.Enabled = true;
                else btn_breakout.Enabled = false;
                rb_VSXLoadUnloadManager.Enabled = true;
            }
        }

        /// <summary>
        /// Head index 2 is the only choice that keeps btn_bkm enabled.
        /// </summary>
        private void cb_heads_SelectionChangeCommitted(object sender, EventArgs e)
        {
            abilita_btn_Applica();
            if (cb_heads.SelectedIndex == 2) btn_bkm.Enabled = true;
            else btn_bkm.Enabled = false;
        }

        private void cb_BusType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            abilita_btn_Applica();
        }

        /// <summary>
        /// Enabling exchange re-enables the GI combo and restores the loaded index, or 0 when none
        /// is stored. Disabling exchange only locks the combo and keeps the index it shows.
        /// </summary>
        private void cb_PLCExchangeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_PLCExchangeEnabled.Checked)
            {
                cb_GIConfig.Enabled = true;
                if (string.IsNullOrEmpty(getValueFromHashTable("PLCGIconfig", ConfigurationLoaded))) cb_GIConfig.SelectedIndex = 0;
                else cb_GIConfig.SelectedIndex = Convert.ToInt16(getValueFromHashTable("PLCGIconfig", ConfigurationLoaded));
            }
            else 
            {
                cb_GIConfig.Enabled = false;
            }
        }

        /// <summary>
        /// The local-function flag goes to _Global at once; the stored value is written only by
        /// salvaConfigurazione.
        /// </summary>
        private void cb_PLCFunzLocale_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_PLCFunzLocale.Checked)
            {
                _Global.OPCFunzLocaleAllAvvio = true;
            }
            else
            {
                _Global.OPCFunzLocaleAllAvvio = false;
            }
        }

        /// <summary>
        /// btn_LoaderType is usable only while automatic search is selected.
        /// </summary>
        private void rb_AutoSearch_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_AutoSearch.Checked) btn_LoaderType.Enabled = true;
            else btn_LoaderType.Enabled = false;
        }

        /// <summary>
        /// The OptyWay clients flag goes to _Global at once. The handler of the
        /// cb_PritenoFunctionEnabled option can also reach this by clearing the box.
        /// </summary>
        private void cb_OptyWayClientsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_OptyWayClientsEnabled.Checked)
            {
                _Global.OptyWayClients = true;
            }
            else
            {
                _Global.OptyWayClients = false;
            }
        }

        /// <summary>
        /// The loader parameter dialog receives ConfigurationToSave by ref; apply is enabled when
        /// it closes, whatever its result.
        /// </summary>
        private void btn_LoaderType_Click(object sender, EventArgs e)
        {
            _ParamCoCP = new ParamCoCP(ref ConfigurationToSave, culture, _Global);
            _ParamCoCP.ShowDialog();
            abilita_btn_Applica();
        }

        /// <summary>
        /// The cb_LannedexFunctionsEnabled option sets its _Global flag before any save.
        /// </summary>
        private void cb_LannedexFunctionsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_LannedexFunctionsEnabled.Checked)
            {
                _Global.FunzLannedexSelez = true;
            }
            else
            {
                _Global.FunzLannedexSelez = false;
            }
        }

        /// <summary>
        /// The cuts option is kept in _Global as the integer 1 or 0, not as a bool.
        /// </summary>
        private void cb_PLCTagliAbil_CheckedChanged(object sender, EventArgs e)
        {
            // 15/10/2020 Path_0057 
            if (cb_PLCTagliAbil.Checked) _Global.OPCTagliAbilitati = 1;
            else _Global.OPCTagliAbilitati = 0;
        }

        /// <summary>
        /// Remote programming updates its _Global flag and enables btn_job together, so the job
        /// dialog is reachable only while the option is checked.
        /// </summary>
        private void ck_RemoteProgramAccessories_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_RemoteProgramAccessories.Checked)
            {
                _Global.RemoteProgramming = true;
                btn_job.Enabled = true;
            }
            else
            {
                _Global.RemoteProgramming = false;
                btn_job.Enabled = false;
            }
        }

        /// <summary>
        /// The cb_StatoDatEnabled option sets its _Global flag before any save.
        /// </summary>
        private void cb_StatoDatEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_StatoDatEnabled.Checked) _Global.AbilitaStatoDat = true;
            else _Global.AbilitaStatoDat = false;
        }

        /// <summary>
        /// Stock management sets its _Global flag before any save.
        /// </summary>
        private void cb_StockManag_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_StockManag.Checked) _Global.AbilitaGestMag = true;
            else _Global.AbilitaGestMag = false;
        }

        /// <summary>
        /// Disabling Priteno also clears and locks the OptyWay clients option, which updates its
        /// global flag through its own handler.
        /// </summary>
        private void cb_PritenoFunctionEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_PritenoFunctionEnabled.Checked)
            {
                _Global.AbilitaFunzPriteno = true;
                cb_OptyWayClientsEnabled.Enabled = true;
            }
            else
            {
                _Global.AbilitaFunzPriteno = false;
                cb_OptyWayClientsEnabled.Enabled = false;
                cb_OptyWayClientsEnabled.Checked = false;
            }
        }

        /// <summary>
        /// A GI configuration choice only marks a pending change; the index is stored on save while
        /// exchange is enabled.
        /// </summary>
        private void cb_GIConfig_SelectionChangeCommitted(object sender, EventArgs e)
        {
            abilita_btn_Applica();
        }

    }
}

/*
 * A modal dialog for editing the width, length and thickness held in _Global.datiT, plus two
 * overhang values (txt_sbLong, txt_sbTrasv). Values are converted between millimetres and the
 * display unit named by the "TIPO_VIS" configuration parameter. On load it fills the boxes from
 * datiT and scans every cut in _Global.paintDll for the largest used X and Y, which become the
 * lower bound for width and length and shrink the upper bound for the overhangs. Each box shows
 * its allowed range in the status bar on focus, is checked by checkValue on leave or Ctrl+Enter,
 * and enables Apply when edited. setSheetDimension writes the values back only while Apply is
 * enabled, then posts an update message to the GUI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_MessageDialog;
using DLL_UTILITY;
using DLL_DrawSheet;
using DLL_DrawSheet.Strutture;
using System.Resources;

namespace PELLATRA
{
    public partial class DimLastra : Form
    {
        /// <summary>
        /// Taken from _Global.datiT in the constructor; Load reads the displayed values from it,
        /// and the range checks read n_NumTagli from it to choose between the cut-based and the
        /// fixed lower bound.
        /// </summary>
        DatiTaglioT datiT;
        Global _Global;
        /// <summary>
        /// Used only in Load, to fetch one of the two pictureBox1 images by resource name.
        /// </summary>
        private ResourceManager resManager;
        /// <summary>
        /// Holds the most recent MenuCoCP opened by btn_CoCP, so that one can be closed before a
        /// new one is created.
        /// </summary>
        MenuCoCP _MenuCoCP;

        /// <summary>
        /// Largest d_Usate[0] over all cuts, filled by LoadMaxDimsUsed (0 with no cuts); it sets
        /// the minimum width together with the overhang, and is subtracted from the width to give
        /// the maximum txt_sbLong.
        /// </summary>
        public double xUsedMax { get; set; }
        /// <summary>
        /// Largest d_Usate[1] over all cuts; it plays the same role for the length and txt_sbTrasv
        /// as xUsedMax does for the width and txt_sbLong.
        /// </summary>
        public double yUsedMax { get; set; }

        /// <summary>
        /// Captured once, from the culture current at construction. A "." typed by the user is
        /// replaced with this before parsing, so with a "," culture "12.5" becomes "12,5" and
        /// parses as 12.5.
        /// </summary>
        string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        public DimLastra(Global _Glob)
        {
            // The caller's Global is kept for the lifetime of the dialog; every configuration
            // lookup, message and write-back goes through it.
            _Global = _Glob;
            datiT = _Global.datiT;
            //leggo il linguaggio utente
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
            // The UI culture is set from _Global.CurrentLanguage before this call, so
            // ApplyResources in InitializeComponent loads the texts and layout for that language
            // rather than the default ones.
            InitializeComponent();
            resManager = new ResourceManager("PELLATRA.Properties.Resources", this.GetType().Assembly);
        }

        /// <summary>
        /// Al load popolo le textBox prelevando dati da classe globale
        /// </summary>
        private void DimLastra_Load(object sender, System.EventArgs e)
        {
            // With SpessVetroInMM set, the thickness is always shown in unit 0 whatever TIPO_VIS
            // says; otherwise it follows TIPO_VIS like the other boxes. setSheetDimension,
            // txt_Enter and checkValue apply the same split.
            if (!_Global.SpessVetroInMM)
                txt_thick.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), datiT.d_Thick);
            else
                txt_thick.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)0, datiT.d_Thick);
            
            // For TIPO_VIS 0 the converted width and length are rounded to two decimals, so
            // 1234.567 shows as "1234.57"; for any other unit the string from ConvDaMM is shown as
            // returned.
            if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 0)
            {
                // decimale
                txt_width.Text = Math.Round(Convert.ToDouble(UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), datiT.d_XPrim)),2).ToString();
                txt_lenght.Text = Math.Round(Convert.ToDouble(UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), datiT.d_YPrim)), 2).ToString();
            }
            else
            {
                // altrimenti
                txt_width.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), datiT.d_XPrim);
                txt_lenght.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), datiT.d_YPrim);
            }
            // The overhangs are shown as converted, without the two-decimal rounding applied to
            // width and length.
            txt_sbLong.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), datiT.d_SbordX);
            txt_sbTrasv.Text = UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), datiT.d_SbordY);

            // ClassicSecQuad selects the variant of the image beside the txt_sbTrasv box.
            if (_Global.ClassicSecQuad)
                pictureBox1.Image = (Image)resManager.GetObject("SbordTrasversaleSpec");
            else
                pictureBox1.Image = (Image)resManager.GetObject("SbordTrasversale");

            // With OPC data exchange on and PLCGIconfig 0 or 1, both overhang boxes are disabled.
            // They still receive their values here and are still read and written by
            // setSheetDimension.
            if (_Global.OPCScambioDati && (_Global.PLCGIconfig == 0 || _Global.PLCGIconfig == 1))
            {
                txt_sbLong.Enabled = false;
                txt_sbTrasv.Enabled = false;
            }

            // Must run before any box can take focus, because txt_Enter and checkValue both read
            // xUsedMax and yUsedMax.
            LoadMaxDimsUsed();

            Refresh();
        }

        /// <summary>
        /// Reads every cut's QuoteT from paintDll and keeps the running maximum of d_Usate[0] and
        /// d_Usate[1]. For example, cuts using 800 and 1200 in X give xUsedMax 1200. With zero cuts
        /// the loop does not run and both stay 0.
        /// </summary>
        private void LoadMaxDimsUsed()
        {
            // One QuoteT instance is filled by ref on every iteration; only its values at the time
            // of each read matter.
            QuoteT quote;
            quote = new QuoteT();

            int numTagli = _Global.paintDll.GetNumTagli();

            // Reset first so a repeated call does not keep an old maximum. Starting at 0 also
            // means negative extents never lower the bound.
            xUsedMax = yUsedMax = 0;
            // ciclo tutti i tagli per vedere ultima posizione e imposto come valore minimo che posso mettere in dim lastra su asse X e su asse Y
            // considero anche negli scarti dove vado a lasciare lato libero in fondo in caso di smarginatura per collegamento tra linee. CASO HOME
            for (int j = 0; j < numTagli; j++)
            {
                _Global.paintDll.GetDimTagli(j, ref quote);
                xUsedMax = Math.Max(xUsedMax, quote.d_Usate[0]);//X
                yUsedMax = Math.Max(yUsedMax, quote.d_Usate[1]);//Y
            }
        }

        /// <summary>
        /// imposta in datiT le dimensioni della lastra appena immesse dall'utente
        /// </summary>
        private void setSheetDimension()
        {
            // Writes only while Apply is enabled, which means a box has changed since Shown or the
            // last Apply. Pressing OK straight after Apply therefore writes nothing a second time.
            if (btn_apply.Enabled)
            {
                string sTemp;
                // The thickness is converted to mm with the same unit rule Load used to display
                // it.
                if (!_Global.SpessVetroInMM)
                    sTemp = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_thick.Text);
                else
                    sTemp = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)0, txt_thick.Text);

                string T1;
                string T2;

                // For TIPO_VIS 0 the width and length in mm are rounded to two decimals, matching
                // what Load displayed; T1 and T2 are mm strings.
                if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 0)
                {
                    // decimale
                    T1 = Math.Round(Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_width.Text)),2).ToString();
                    T2 = Math.Round(Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_lenght.Text)),2).ToString();
                }
                else
                {
                    // altrimenti
                    T1 = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_width.Text);
                    T2 = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_lenght.Text);
                }

                // T3 comes from txt_sbLong and T4 from txt_sbTrasv, both converted to mm but not
                // rounded.
                string T3 = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_sbLong.Text);
                string T4 = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_sbTrasv.Text);

                // Only for TIPO_VIS 0, the rounded strings are written back into the width and
                // length boxes. If the text changes, this fires txt_TextChanged, which re-enables
                // Apply; btn_apply_Click disables it again right after this method returns.
                if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 0)
                {
                    txt_width.Text = T1;
                    txt_lenght.Text = T2;
                }

                // double.Parse uses the current culture and throws if the converted string does
                // not parse, so the boxes are expected to have passed txt_Leave first.
                _Global.datiT.d_Thick = double.Parse(sTemp);
                _Global.datiT.d_XPrim = double.Parse(T1);
                _Global.datiT.d_YPrim = double.Parse(T2);

                //segnalo logica inversa, ma pensata bene: non cambio ordine dell'array ma la label della textBox scritta in forma invertita
                _Global.SetSheetDimension(double.Parse(T1), double.Parse(T2), double.Parse(T3), double.Parse(T4));

                // Queues a message so the GUI refreshes the data of the current job after the
                // change.
                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.AggiornaDatiLavoroAttuale);
            }
        }

        /// <summary>
        /// No range check runs here; the values rely on the checks txt_Leave made when each box
        /// lost focus.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            setSheetDimension();
            Close();
        }

        /// <summary>
        /// Apply leaves the dialog open and disables itself, so a later OK writes again only if a
        /// box has been edited since.
        /// </summary>
        private void btn_apply_Click(object sender, EventArgs e)
        {
            setSheetDimension();
            btn_apply.Enabled = false;
        }

        /// <summary>
        /// Closes without writing; edits not yet applied are dropped. The designer also gives this
        /// button DialogResult.Cancel.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region GetDim

        /// <summary>
        /// Metodo che preleva il valore impostato nella txtBox "x" e lo converte in mm
        /// </summary>
        /// <returns></returns>
        private double GetThisDimLastraX()
        {
            // Converts the current width text to mm and rounds it to two decimals; it is read
            // live, so the overhang range follows whatever width is in the box now.
            return Math.Round(Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_width.Text)), 2);
        }

        /// <summary>
        /// Metodo che preleva il valore impostato nella txtBox "y" e lo converte in mm
        /// </summary>
        /// <returns></returns>
        private double GetThisDimLastraY()
        {
            // Same as GetThisDimLastraX, but for the length box.
            return Math.Round(Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_lenght.Text)), 2);
        }

        /// <summary>
        /// Metodo che preleva il valore impostato nella txtBox "x sbordo" e lo converte in mm
        /// </summary>
        /// <returns></returns>
        private double GetThisSbordX()
        {
            // Current txt_sbLong value in mm, two decimals; it is added to xUsedMax to get the
            // minimum width.
            return Math.Round(Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_sbLong.Text)), 2);
        }

        /// <summary>
        /// Metodo che preleva il valore impostato nella txtBox "y sbordo" e lo converte in mm
        /// </summary>
        /// <returns></returns>
        private double GetThisSbordY()
        {
            // Current txt_sbTrasv value in mm, two decimals; it is added to yUsedMax to get the
            // minimum length.
            return Math.Round(Convert.ToDouble(UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), txt_sbTrasv.Text)), 2);
        }
        #endregion

        /// <summary>
        /// Al focus delle txtBox mostro nella barra di stato range valori ammissibili
        /// </summary>
        private void txt_Enter(object sender, EventArgs e)
        {
            // One handler serves all five boxes and dispatches on the control's Name. The status
            // bar text is a "min % max" pair passed through ConvLimiti, followed by the display
            // unit label.
            string T = "";
            TextBox textBox = (TextBox)sender;
            switch (textBox.Name)
            {
                case "txt_width":
                    // With cuts present, the minimum width is xUsedMax plus the current overhang.
                    // For example, xUsedMax 1200 and sbLong 20 give "1220 % " followed by the
                    // DimXTavolo value. With no cuts the lower bound is a fixed 10.
                    if (datiT.n_NumTagli > 0)
                        statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), Math.Round(xUsedMax + GetThisSbordX(), 2).ToString() + " % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))));
                    else
                        statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), "10 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))));
                    break;
                // Same rule as the width, using yUsedMax, the txt_sbTrasv overhang and DimYTavolo.
                case "txt_lenght":
                    if (datiT.n_NumTagli > 0)
                        statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters), Math.Round(yUsedMax + GetThisSbordY(), 2).ToString() + " % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))));
                    else
                        statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters), "10 % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))));
                    break;
                case "txt_thick":
                    // The thickness range comes from the "thickDef" parameter. Only when it is not
                    // forced to mm and TIPO_VIS is not 0 is the unit taken from the switch below
                    // instead of the parameter.
                    if (!_Global.SpessVetroInMM)
                    {
                        //coerenza Range geometria csp96
                        if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 0)
                            statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("thickDef", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("thickDef", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))));
                        else
                        {
                            string M = "";
                            // Maps the three inch variants to the unit names passed to ConvLimiti;
                            // any other unit leaves M empty.
                            switch ((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)))
                            {
                                case Enumerazioni.MEASURE_UNIT.INCH:
                                    M = "inch";
                                    break;
                                case Enumerazioni.MEASURE_UNIT.FRACT_INCH:
                                    M = "fract.inch";
                                    break;
                                case Enumerazioni.MEASURE_UNIT.TAIW_INCH:
                                    M = "taiw.inch";
                                    break;
                            }
                            statusBar1.Value = UTILITY.ConvLimiti(M, UTILITY.GetRangeFromHashParameter("thickDef", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))));
                        }
                    }
                    else
                        statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("thickDef", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("thickDef", _Global.CFGParameters)) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)0);
                    break;
                case "txt_sbLong":
                    // The maximum overhang is the current width minus xUsedMax. For example, width
                    // 1500 and xUsedMax 1200 give "0 % 300". A wider box raises this bound, so the
                    // order in which boxes are edited matters.
                    T = "0 % " + System.Convert.ToString(Math.Round(GetThisDimLastraX() - xUsedMax, 2));
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)))), T) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))));
                    break;
                case "txt_sbTrasv":
                    // The maximum is the current length minus yUsedMax, built the same way as for
                    // txt_sbLong.
                    T = "0 % " + System.Convert.ToString(Math.Round(GetThisDimLastraY() - yUsedMax, 2));// perchè considero anche gli sbordi degli scarti per lasciare lato libero in caso di smarg. HOME
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)))), T) + " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))));
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Text changed sugli Sbordi e Dimensioni
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables Apply, including values set by code; clearing a box does
            // not enable it.
            TextBox textBox = (TextBox)sender;
            if (textBox.Text != "")
                btn_apply.Enabled = true;
        }

        /// <summary>
        /// Su input "invio"  imposto nuova dimensione
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F2 saves a capture of this dialog and is handled before any navigation
            // key.
            if (e.Control && e.Shift && e.KeyCode == Keys.F2)
            {
                _Global.CatturaSalvaVideata(this);
                return;
            }

            TextBox textBox = (TextBox)sender;
            // Modifiers must match exactly, so Enter with Shift or Alt held falls through and does
            // nothing.
            switch (e.Modifiers)
            {
                case Keys.None:
                    // Enter or Down moves through width, length, thickness, sbLong, sbTrasv,
                    // selecting the new text. The focus change fires txt_Leave, which validates
                    // the box being left. From txt_sbTrasv only Enter moves on, to OK.
                    if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
                    {
                        switch (textBox.Name)
                        {
                            case "txt_width":
                                txt_lenght.Focus();
                                txt_lenght.SelectAll();
                                break;
                            case "txt_lenght":
                                txt_thick.Focus();
                                txt_thick.SelectAll();
                                break;
                            case "txt_thick":
                                txt_sbLong.Focus();
                                txt_sbLong.SelectAll();
                                break;
                            case "txt_sbLong":
                                txt_sbTrasv.Focus();
                                txt_sbTrasv.SelectAll();
                                break;
                            case "txt_sbTrasv":
                                if (e.KeyCode == Keys.Return)
                                    btn_ok.Focus();
                                break;
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        switch (textBox.Name)
                        {
                            case "txt_lenght":
                                txt_width.Focus();
                                txt_width.SelectAll();
                                break;
                            case "txt_thick":
                                txt_lenght.Focus();
                                txt_lenght.SelectAll();
                                break;
                            case "txt_sbLong":
                                txt_thick.Focus();
                                txt_thick.SelectAll();
                                break;
                            case "txt_sbTrasv":
                                txt_sbLong.Focus();
                                txt_sbLong.SelectAll();
                                break;
                        }
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        Close();
                    }
                    break;
                case Keys.Control:
                    // Ctrl+Enter checks only the focused box. If checkValue returns 0 it writes
                    // and closes; otherwise focus stays on the box.
                    if (e.KeyCode == Keys.Return)
                    {
                        TextBox otxt = (TextBox)sender;
                        if (checkValue(otxt) != 0)
                            otxt.Focus();
                        else
                        {
                            setSheetDimension();
                            Close();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Al show del form
        /// </summary>
        private void DimLastra_Shown(object sender, System.EventArgs e)
        {
            // The CoCP button appears only when TipoCaricoDaCoCP is exactly the string "1".
            if (_Global.TipoCaricoDaCoCP == "1")
                btn_CoCP.Visible = true;
            else
                btn_CoCP.Visible = false;

            // Shown runs after Load, whose assignments to the boxes enabled Apply through
            // txt_TextChanged. Disabling Apply here makes only real user edits count.
            txt_width.Focus();
            // disabilito bottoni
            btn_apply.Enabled = false;
        }

        /// <summary>
        /// Se il valore messo nella txtBox è frazionario (1/2, 1/4, 1/8..) controllo correttezza lavorazione valore utente
        /// </summary>
        private void txt_Leave(object sender, System.EventArgs e)
        {
            // Two paths: a numeric parse for every unit except fractional inches, and string
            // normalisation for fractional inches. Either way, a failed check puts focus back on
            // the box.
            TextBox textBox = (TextBox)sender;

            if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != (short)Enumerazioni.MEASURE_UNIT.FRACT_INCH)
            {
                double tmpDouble;
                // The "." is swapped for the culture separator and the text is parsed in the
                // current culture. Failure shows the invalid-value message and keeps focus here.
                if (!double.TryParse(textBox.Text.Replace(".", currSeparator), out tmpDouble))
                {
                    int msgErrore = (short)MESSAGE_DLL_TO_GUI.ErroreValoreNonValido;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgErrore.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
                    textBox.Focus();
                    textBox.SelectAll();
                }
                else
                {
                    // The box is rewritten rounded to two decimals, e.g. "12.3456" becomes "12.35"
                    // in a "." culture, then range-checked. The rewrite can fire TextChanged and
                    // enable Apply.
                    textBox.Text = Math.Round(tmpDouble, 2).ToString();
                    if (checkValue(textBox) != 0)
                    {
                        textBox.Focus();
                        textBox.SelectAll();
                    }
                }
            }
            else
            {
                // se l'unità di misura è in pollici frazionari modifico la stringa (tipo se l'utente ha immesso 1,25 e 1/4 devo modificarlo in 1.1/4 evitando il crash dell'applicazione)
                if (textBox.Name != "txt_thick")
                    textBox.Text = _Global.ModStrPollFraz(textBox.Text);
                else
                {
                    // With thickness forced to mm, the thickness text is left untouched here even
                    // under fractional-inch display.
                    if (!_Global.SpessVetroInMM)
                        textBox.Text = _Global.ModStrPollFraz(textBox.Text);
                }

                // Under fractional inches the normalised text is range-checked.
                if (checkValue(textBox) != 0)
                {
                    textBox.Focus();
                    textBox.SelectAll();
                }
            }
        }

        /// <summary>
        /// Verifica se inserito valore compreso nell'intervallo ammesso
        /// </summary>
        private int checkValue(TextBox textBox)
        {
            // Returns 0 when the value is accepted or when the box or range is empty, -1 when out
            // of range, and -2 for a format error. A warning is shown and the text selected for -1
            // and -2; restoring focus is left to the caller. The ranges mirror the ones txt_Enter
            // shows.
            string T = "";
            string range = "";
            int res = 0;

            switch (textBox.Name)
            {
                case "txt_width":
                    // Same lower bound as txt_Enter: xUsedMax plus the current overhang with cuts,
                    // 10 without.
                    if (datiT.n_NumTagli > 0)
                        range = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), Math.Round(xUsedMax  + GetThisSbordX(), 2).ToString() + " % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters));
                    else
                        range = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), "10 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters));
                    break;
                case "txt_lenght":
                    if (datiT.n_NumTagli > 0)
                        range = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters), Math.Round(yUsedMax  + GetThisSbordY(), 2).ToString() + " % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters));
                    else
                        range = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters), "10 % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters));

                    break;
                case "txt_thick":
                    if (!_Global.SpessVetroInMM)
                    {
                        // Same unit choice for the thickness range as in txt_Enter.
                        if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) == 0)
                            range = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("thickDef", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("thickDef", _Global.CFGParameters));
                        else
                        {
                            string M = "";
                            switch ((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)))
                            {
                                case Enumerazioni.MEASURE_UNIT.INCH:
                                    M = "inch";
                                    break;
                                case Enumerazioni.MEASURE_UNIT.FRACT_INCH:
                                    M = "fract.inch";
                                    break;
                                case Enumerazioni.MEASURE_UNIT.TAIW_INCH:
                                    M = "taiw.inch";
                                    break;
                            }
                            range = UTILITY.ConvLimiti(M, UTILITY.GetRangeFromHashParameter("thickDef", _Global.CFGParameters));
                        }
                    }
                    else
                        range = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("thickDef", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("thickDef", _Global.CFGParameters));
                    break;
                case "txt_sbLong":
                    // The maximum overhang is the current width in mm minus xUsedMax, as in
                    // txt_Enter.
                    T = "0 % " + System.Convert.ToString(Math.Round(GetThisDimLastraX() - xUsedMax, 2));
                    range = UTILITY.ConvLimiti(UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)))), T);
                    break;
                case "txt_sbTrasv":
                    T = "0 % " + System.Convert.ToString(Math.Round(GetThisDimLastraY() - yUsedMax, 2));// perchè considero anche gli sbordi degli scarti per lasciare lato libero in caso di smarg. HOME
                    range = UTILITY.ConvLimiti(UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)))), T);
                    break;
            }

            // An empty box skips every check and returns 0, so Ctrl+Enter on an empty box goes on
            // to setSheetDimension.
            if (textBox.Text != "" && range != "")
            {
                // Any "÷" coming from ConvLimiti becomes "%", the separator the other range
                // strings in this method use.
                range = range.Replace("÷", "%");

                // The normalised text is written back into the box before validation.
                textBox.Text = textBox.Text.Replace(".", currSeparator);

                // For units other than fractional inches, the text is compared as typed against
                // the ConvLimiti range.
                if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != (int)Enumerazioni.MEASURE_UNIT.FRACT_INCH)
                    res = _Global.ControllaValiditaDato(range, textBox.Text);
                else
                {
                    switch (textBox.Name)
                    {
                        case "txt_width":
                            // The upper bound is the table size plus 0.1; for example, DimXTavolo
                            // 3210 allows up to 3210.1.
                            double DimXLastra = UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + 0.1;
                            if (datiT.n_NumTagli > 0)
                                range = Math.Round(xUsedMax + GetThisSbordX(), 2).ToString() + " % " + DimXLastra.ToString();
                            else
                                range = "10 % " + DimXLastra.ToString();
                            break;
                        case "txt_lenght":
                            double DimYLastra = UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) + 0.1;
                            if (datiT.n_NumTagli > 0)
                                range = Math.Round(yUsedMax + GetThisSbordY(), 2).ToString() + " % " + DimYLastra.ToString();
                            else
                                range = "10 % " + DimYLastra.ToString();
                            break;
                        case "txt_thick":
                            range = UTILITY.GetRangeFromHashParameter("thickDef", _Global.CFGParameters);
                            break;
                        case "txt_sbLong":
                            T = "0 % " + System.Convert.ToString(Math.Round(GetThisDimLastraX() - xUsedMax, 2));
                            range = T;
                            break;
                        case "txt_sbTrasv":
                            // Unlike txt_sbLong, with no cuts the txt_sbTrasv maximum is the
                            // DimYTavolo value rather than length minus yUsedMax.
                            if (datiT.n_NumTagli > 0)
                            {
                                T = "0 % " + System.Convert.ToString(Math.Round(GetThisDimLastraY() - yUsedMax, 2)); // perchè considero anche gli sbordi degli scarti per lasciare lato libero in caso di smarg. HOME
                                range = T;
                            }
                            else
                            {
                                range = "0 % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters);
                            }
                            break;
                    }

                    if (textBox.Text != "" && range != "")
                        range = range.Replace("÷", "%");

                    // Every box except the thickness is converted from the display unit to mm
                    // before the range check.
                    if (textBox.Name != "txt_thick")
                        res = _Global.ControllaValiditaDato(range, UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), textBox.Text));
                    else
                    {
                        if (!_Global.SpessVetroInMM)
                            res = _Global.ControllaValiditaDato(range, UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters))), textBox.Text));
                        else
                        {
                            // With thickness forced to mm, text containing a double quote or a
                            // backslash is rejected as a format error (-2) before any conversion.
                            if (textBox.Text.Contains("\"") || textBox.Text.Contains("\\")) // cerco il doppio apice, per casistica HOME
                                res = -2;
                            else
                                res = _Global.ControllaValiditaDato(range, UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)(0), textBox.Text));
                        }
                    }
                }


                // Out of range gives a warning built from the message text extracted for the
                // current configuration and language.
                if (res == -1)
                {
                    int msgErrore = (short)MESSAGE_DLL_TO_GUI.ErroreDatoFuoriRange;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgErrore.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
                else if (res == -2)
                {
                    //errore formattazione
                    int msgErrore = (short)MESSAGE_DLL_TO_GUI.ErroreValoreNonValido;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgErrore.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);
                    textBox.SelectAll();
                }
            }
            return res;
        }

        /// <summary>
        /// Closes any MenuCoCP left from an earlier click, then shows a new one modally; this
        /// handler waits until that dialog closes.
        /// </summary>
        private void btn_CoCP_Click(object sender, EventArgs e)
        {
            if (_MenuCoCP != null)
                _MenuCoCP.Close();

            _MenuCoCP = new MenuCoCP(_Global);
            _MenuCoCP.ShowDialog();
        }

        /// <summary>
        /// KeyPreview is on, so this form-level handler sees Escape from any control, including the
        /// buttons, and closes the dialog without writing.
        /// </summary>
        private void DimLastra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}

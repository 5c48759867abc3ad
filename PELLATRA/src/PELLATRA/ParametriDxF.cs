/*
 * Dialog that edits how a DXF shape is placed on its blank. The user either types a margin for
 * each side or the overall blank width and height, and the two are kept in step: blank X = shape X
 * + left + right, blank Y = shape Y + top + bottom. Load reads starting values in millimetres from
 * _Global.CFGParameters, converts them to the display unit chosen by the "TIPO_VIS" entry and
 * fills the boxes and a preview copy of the shape. Leaving a box normalizes its text and
 * recomputes the matching fields. OK and Apply call setDxfData, which copies the controls back
 * into the public fields in millimetres for the caller to read.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DLL_GLOBAL;
using System.Globalization;
using System.Threading;
using DLL_UTILITY;
using DLL_MessageDialog;

namespace PELLATRA
{
    public partial class ParametriDxF : Form
    {
        #region Dichiarazioni
        /// <summary>
        /// Shape received by the constructor; its d_XPrim and d_YPrim are the base sizes that every
        /// margin and blank calculation adds to or subtracts from.
        /// </summary>
        private DLL_DrawSheet.Sagoma.shape_t sag;
        /// <summary>
        /// Margins (left, right, top, bottom), written only by setDxfData and always in
        /// millimetres, whatever unit the boxes show.
        /// </summary>
        public double dxfTrimL;
        public double dxfTrimR;
        public double dxfTrimT;
        public double dxfTrimB;
        /// <summary>
        /// 0 when the normal cut option is selected, 1 for the open cut, both in Load and in
        /// setDxfData.
        /// </summary>
        public double dxfTipoTaglio;
        /// <summary>
        /// Blank width and height in millimetres, written by setDxfData from txt_XPrim and
        /// txt_YPrim.
        /// </summary>
        public double dxfXprim;
        public double dxfYprim;
        /// <summary>
        /// Set by setDxfData to 1 when rb_Primitivo is checked and to 0 when rb_Sbordature is.
        /// </summary>
        public int dxfUseBlank;
        /// <summary>
        /// Filled in Load from the "askPar" configuration entry.
        /// </summary>
        public int askPar;
        /// <summary>
        /// Holds the configuration table, the current language and the message lookup that the
        /// handlers use.
        /// </summary>
        private Global _Global;
        #endregion

        #region Costruttore e metodi di interazione sui pulsanti
        /// <summary>
        /// The shape is stored before InitializeComponent so the Load and Shown handlers can read
        /// it.
        /// </summary>
        public ParametriDxF(DLL_DrawSheet.Sagoma.shape_t s, Global _Glob)
        {
            this._Global = _Glob;
            // Must run before InitializeComponent, because the resource manager there looks up the
            // localized texts and layout through the current UI culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
            sag = s;
            InitializeComponent();
        }

        /// <summary>
        /// Wired to both radio buttons, so it runs once for the button that turns off and once for
        /// the one that turns on; each time it enables only the panel that matches the selected
        /// mode.
        /// </summary>
        private void rb_Utilizzo_CheckedChanged(object sender, EventArgs e)
        {
            p_Sbordature.Enabled = rb_Sbordature.Checked;
            p_Primitivo.Enabled = rb_Primitivo.Checked;
        }

        /// <summary>
        /// Shared by all three buttons and dispatched on Tag. "ANNULLA" has no case: the cancel
        /// button closes the dialog through its DialogResult and the form's CancelButton setting.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;

            switch (b.Tag.ToString())
            {
                // Stores the values and closes; btn_ok also carries DialogResult.OK, so the caller
                // sees OK.
                case "OK":
                    this.setDxfData();
                    this.Close();
                    break;
                // Stores the values but leaves the dialog open. Apply stays disabled until an
                // edit, a Leave or a radio change turns it back on.
                case "APPLICA":
                    this.setDxfData();
                    btn_apply.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Copies the dialog state into the public fields. It reads whatever the boxes hold,
        /// including fields in the disabled panel, so both margins and blank size are always
        /// written.
        /// </summary>
        private void setDxfData()
        {
            if (rb_Primitivo.Checked) { dxfUseBlank = 1; } else { dxfUseBlank = 0; }
            if (rb_CutNormal.Checked) { dxfTipoTaglio = 0; } else { dxfTipoTaglio = 1; }
            // panel4 is hidden in Load, so the user cannot change this choice here and viewDialog
            // follows the designer default of Rb_ReqEveryDXF.
            if (Rb_ReqEveryDXF.Checked) { viewDialog = true; } else { viewDialog = false; }

            // Each box is parsed from the display unit given by TIPO_VIS back to millimetres by
            // ConvInMM, then turned into a double.
            dxfTrimB = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM(
                (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordBottom.Text));
            dxfTrimL = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM(
                (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordSx.Text));
            dxfTrimR = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM(
                (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordDx.Text));
            dxfTrimT = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM(
                (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordTop.Text));
            dxfXprim = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM(
                (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_XPrim.Text));
            dxfYprim = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM(
                (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_YPrim.Text));
        }
        #endregion
        #region Load e valorizzazioni iniziali
        /// <summary>
        /// Order matters: the preview comes first, then the boxes, then the radio buttons, and last
        /// Apply is disabled. Filling the boxes and checking radio buttons raises TextChanged and
        /// CheckedChanged, which would leave Apply enabled.
        /// </summary>
        private void ParametriDxF_Load(object sender, EventArgs e)
        {
            // The preview takes the same unit code as the text boxes, cast to its own enum.
            shapePreview1.UnitaMisura = (ShapePreview.Enums.MEASURE_UNIT_ENUM)Convert.ToInt16(
                DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters));
            shapePreview1.QuadranteDisegno = 1;
            // The preview uses its own shape struct, so the DrawSheet shape is converted by
            // copiaSag rather than passed directly.
            shapePreview1.sag1 = copiaSag(sag);
            shapePreview1.Invalidate();

            // Initial blank size is the shape size plus the stored margins, all in millimetres.
            // For example d_XPrim 400 with dxfTrimL 5 and dxfTrimR 5 gives 410, then converted for
            // display.
            double temp = sag.d_XPrim + DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimL", _Global.CFGParameters))
                + DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimR", _Global.CFGParameters));
            double temp1 = sag.d_YPrim + DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimT", _Global.CFGParameters))
                + DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimB", _Global.CFGParameters));

            // CFGParameters entries are ArrayLists whose first element is the value; here TIPO_VIS
            // 0 selects the branch that rounds to two decimals in millimetres before conversion.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
            {
                txt_XPrim.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(temp, 2));
                txt_YPrim.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(temp1, 2));
            }
            else //VIS in inch, frazion o float
            {
                // For the other unit modes the exact millimetre value is handed to ConvDaMM
                // without prior rounding.
                txt_XPrim.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), temp);
                txt_YPrim.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), temp1);
            }
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0)
            {
                txt_SbordSx.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimL", _Global.CFGParameters)), 2));
                txt_SbordDx.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimR", _Global.CFGParameters)), 2));
                txt_SbordTop.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimT", _Global.CFGParameters)), 2));
                txt_SbordBottom.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                   (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimB", _Global.CFGParameters)), 2));
            }
            else //VIS in inch, frazion o float
            {
                txt_SbordSx.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimL", _Global.CFGParameters)));
                txt_SbordDx.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimR", _Global.CFGParameters)));
                txt_SbordTop.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimT", _Global.CFGParameters)));
                txt_SbordBottom.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                   (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTrimB", _Global.CFGParameters)));
            }
            // Cut type 0 selects the normal cut and any other number selects the open cut; a value
            // that is not numeric makes Convert.ToInt32 throw.
            string s = DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTipoTaglio", _Global.CFGParameters);
            if (Convert.ToInt32(s) == 0) { rb_CutNormal.Checked = true; } else { rb_CutOpen.Checked = true; }
            string s1 = DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTipoDaUsare", _Global.CFGParameters);
            // Only the exact string "1" selects the margins mode; anything else, empty included,
            // selects the blank-size mode.
            if (s1 == "1") { rb_Sbordature.Checked = true; } else { rb_Primitivo.Checked = true; }
            if (rb_Sbordature.Checked) { p_Primitivo.Enabled = false; p_Sbordature.Enabled = true; }
            else { p_Primitivo.Enabled = true; p_Sbordature.Enabled = false; }
            // Also stores the configured cut type in the public field, so it holds a value even if
            // setDxfData never runs.
            dxfTipoTaglio = Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfTipoTaglio", _Global.CFGParameters));
            if (dxfTipoTaglio == 1) { rb_CutOpen.Checked = true; } else { rb_CutNormal.Checked = true; }
            askPar = Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("askPar", _Global.CFGParameters));
            // Hides the "ask parameters" choice so the user cannot change it.
            panel4.Visible = false;
            s = DLL_UTILITY.UTILITY.GetValueFromHashParameter("dxfUnitInch", _Global.CFGParameters); //"1" inch - "0" mm
            if (s == "1") { rb_inch.Checked = true; } else { rb_mm.Checked = true; }
            panel2.Enabled = false;
            // Undoes the enabling caused by the text and radio changes above, so Apply starts
            // disabled until the user edits something.
            btn_apply.Enabled = false; 
        }

        /// <summary>
        /// Builds a new ShapePreview shape field by field from the DrawSheet shape, with the same
        /// counts, bounds and file name.
        /// </summary>
        public ShapePreview.Structs.shape_t copiaSag(DLL_DrawSheet.Sagoma.shape_t shapeI)
        {
            ShapePreview.Structs.shape_t shapeO = new ShapePreview.Structs.shape_t();
            shapeO.d_FineX = shapeI.d_FineX;
            shapeO.d_FineY = shapeI.d_FineY;
            shapeO.d_FineZ = shapeI.d_FineZ;
            shapeO.d_InizioX = shapeI.d_InizioX;
            shapeO.d_InizioY = shapeI.d_InizioY;
            shapeO.d_InizioZ = shapeI.d_InizioZ;
            shapeO.d_XMax = shapeI.d_XMax;
            shapeO.d_XMin = shapeI.d_XMin;
            shapeO.d_XPrim = shapeI.d_XPrim;
            shapeO.d_YMax = shapeI.d_YMax;
            shapeO.d_YMin = shapeI.d_YMin;
            shapeO.d_YPrim = shapeI.d_YPrim;
            shapeO.n_Modif = shapeI.n_Modif;
            shapeO.n_NumEnti = shapeI.n_NumEnti;
            shapeO.n_NumEntiAlloc = shapeI.n_NumEntiAlloc;
            shapeO.n_NumProf = shapeI.n_NumProf;
            shapeO.n_NumProfAlloc = shapeI.n_NumProfAlloc;
            // Arrays are sized by the used counts n_NumEnti and n_NumProf, not the allocated ones.
            // The source arrays must hold at least that many items, or the loops index past their
            // end.
            shapeO.p_Ente = new ShapePreview.Structs.ente_t[shapeO.n_NumEnti];

            for (int i = 0; i < shapeI.n_NumEnti; i++)
            {
                // Both the circle and the line data are copied for every entity, whatever its
                // kind, so the preview receives whichever set applies.
                shapeO.p_Ente[i].cerchio.c_ae = shapeI.p_Ente[i].p_Cerchio.d_Ae;
                shapeO.p_Ente[i].cerchio.c_as = shapeI.p_Ente[i].p_Cerchio.d_As;
                shapeO.p_Ente[i].cerchio.c_raggio = shapeI.p_Ente[i].p_Cerchio.d_Raggio;
                shapeO.p_Ente[i].cerchio.c_xc = shapeI.p_Ente[i].p_Cerchio.d_Xc;
                shapeO.p_Ente[i].cerchio.c_yc = shapeI.p_Ente[i].p_Cerchio.d_Yc;

                shapeO.p_Ente[i].retta.r_raggio = shapeI.p_Ente[i].p_Retta.d_Raggio;
                shapeO.p_Ente[i].retta.r_x1 = shapeI.p_Ente[i].p_Retta.d_X1;
                shapeO.p_Ente[i].retta.r_x2 = shapeI.p_Ente[i].p_Retta.d_X2;
                shapeO.p_Ente[i].retta.r_y1 = shapeI.p_Ente[i].p_Retta.d_Y1;
                shapeO.p_Ente[i].retta.r_y2 = shapeI.p_Ente[i].p_Retta.d_Y2;
            }
            // Each profile keeps its entity range (first and last entity index) and type, so it
            // points into the copied entity array with the same indices.
            shapeO.p_Prof = new ShapePreview.Structs.prof_t[shapeO.n_NumProf];

            for (int i = 0; i < shapeI.n_NumProf; i++)
            {
                shapeO.p_Prof[i].num_enti = shapeI.p_Prof[i].n_NumEnti;
                shapeO.p_Prof[i].primo_ente = shapeI.p_Prof[i].n_PrimoEnte;
                shapeO.p_Prof[i].tipo = shapeI.p_Prof[i].n_Tipo;
                shapeO.p_Prof[i].ultimo_ente = shapeI.p_Prof[i].n_UltimoEnte;
            }
            shapeO.s_Filename = shapeI.s_Filename;
            return shapeO;
        }

        /// <summary>
        /// Handles confirm and arrow keys in every text box. It normalizes the text and then moves
        /// focus along the margin boxes in the order left, right, top, bottom. Blank-size boxes are
        /// normalized but have no focus case.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox b = (TextBox)sender;
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // In millimetre mode (TIPO_VIS 0) only numeric text is processed; in the other
                // modes the text is processed even if IsNumeric rejects it, as with fractions.
                if (DLL_UTILITY.UTILITY.IsNumeric(b.Text) || Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 0 )
                {
                    // Outside mode 2 a typed point becomes the current culture's decimal
                    // separator; in mode 2 the text goes through ModStrPollFraz instead.
                    if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
                    {
                        b.Text = b.Text.Replace(".", currSeparator);
                    }
                    else
                        b.Text = _Global.ModStrPollFraz(b.Text);
                    // Return, Tab and Down move forward: left to right, right to top, top to
                    // bottom. Bottom has no case, so focus stays there.
                    if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Down)
                    {
                        switch (b.Name)
                        {
                            case "txt_SbordSx":
                                this.txt_SbordDx.Focus();
                                this.txt_SbordDx.SelectAll();
                                break;
                            case "txt_SbordDx":
                                this.txt_SbordTop.Focus();
                                this.txt_SbordTop.SelectAll();
                                break;
                            case "txt_SbordTop":
                                this.txt_SbordBottom.Focus();
                                this.txt_SbordBottom.SelectAll();
                                break;
                        }
                    }
                    else
                    {
                        // Up moves backward: right to left, top to right, bottom to top. Left has
                        // no case.
                        switch (b.Name)
                        {
                            case "txt_SbordDx":
                                this.txt_SbordSx.Focus();
                                this.txt_SbordSx.SelectAll();
                                break;
                            case "txt_SbordTop":
                                this.txt_SbordDx.Focus();
                                this.txt_SbordDx.SelectAll();
                                break;
                            case "txt_SbordBottom":
                                this.txt_SbordTop.Focus();
                                this.txt_SbordTop.SelectAll();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// From a blank size in millimetres, splits the extra over the shape evenly between the two
        /// opposite margins and writes it to both boxes in the display unit.
        /// </summary>
        private void calcoloSbordature(bool X, double value)
        {
            double temp = 0;
            if (X)
            {
                // For example, a blank of 420 with d_XPrim 400 gives (420 − 400) / 2 = 10, so both
                // left and right become 10 mm, shown in the current unit.
                temp = (value - this.sag.d_XPrim) / 2;
                temp = System.Math.Round(temp, 2);
                // A blank smaller than the shape gives a negative margin. The warning with message
                // code 1033 is shown, focus returns to the blank box, and the margin boxes keep
                // their old text.
                if (temp < 0)
                {
                    int n_Msg_Codice = 1033;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(n_Msg_Codice.ToString(),
                   _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_WARNING, _Global.CurrentLanguage);
                    txt_XPrim.Focus();
                    txt_XPrim.SelectAll();
                }
                else
                {
                    // The same converted string goes to both sides, so the margins are always
                    // symmetric after a blank size is typed.
                    this.txt_SbordSx.Text = this.txt_SbordDx.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(temp, 2));
                }
            }
            else
            {
                temp = (value - this.sag.d_YPrim) / 2; ;
                temp = System.Math.Round(temp, 2); ;
                if (temp < 0)
                {
                    int n_Msg_Codice = 1033;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(n_Msg_Codice.ToString(),
                   _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_WARNING, _Global.CurrentLanguage);
                    txt_YPrim.Focus();
                    txt_YPrim.SelectAll();
                }
                else
                {
                    this.txt_SbordBottom.Text = this.txt_SbordTop.Text = DLL_UTILITY.UTILITY.ConvDaMM(
                    (DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(temp, 2));
                }
            }
        }

        /// <summary>
        /// Rebuilds the blank width or height from the shape size and the current text of both
        /// opposite margin boxes. The result is rounded to two decimals and written to the blank
        /// box.
        /// </summary>
        private void calcoloPrimitivo(bool X, double value)
        {
            if (X)
            {
                // For example, d_XPrim 400 with left 10 and right 15 gives 425; a margin edit thus
                // keeps any asymmetry the user typed.
                value = this.sag.d_XPrim +
                DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordSx.Text)) +
                DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordDx.Text));
                txt_XPrim.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(value, 2));
            }
            else
            {
                value = this.sag.d_YPrim +
                DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordTop.Text)) +
                DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordBottom.Text));
                txt_YPrim.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(value, 2));
            }
        }

        #endregion

        /// <summary>
        /// Runs once the form is on screen: it repaints the preview and shows the raw shape size as
        /// "X x Y" followed by the unit label from VisUM.
        /// </summary>
        private void ParametriDxF_Shown(object sender, EventArgs e)
        {
            shapePreview1.Invalidate();
            // Each dimension is rounded to two decimals in millimetres before conversion to the
            // display unit.
            lbl_Dim_DXF.Text = DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(sag.d_XPrim, 2))+ " x "
                            +  DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), System.Math.Round(sag.d_YPrim, 2)) + " " + DLL_UTILITY.UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
        }

        /// <summary>
        /// Checks every edit outside mode 2. Numeric, non-empty text enables Apply; anything else
        /// clears the box, disables Apply and keeps focus there. In mode 2 no check is made here,
        /// so fractional text is allowed.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            TextBox b = (TextBox)sender;
            if (Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != 2)
            {
                if (DLL_UTILITY.UTILITY.IsNumeric(b.Text) && b.Text != "")
                { this.btn_apply.Enabled = true; }
                else
                {
                    // Clearing the box raises TextChanged again with empty text, which takes this
                    // same branch.
                    this.btn_apply.Enabled = false; b.Text = "";
                    b.Select();
                }
            }
        }

        /// <summary>
        /// Handles focus leaving a box: it normalizes the text as KeyDown does, then recomputes the
        /// linked fields from the Tag.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox b = (TextBox)sender;

            // Reads TIPO_VIS directly from the ArrayList, while the other handlers use
            // GetValueFromHashParameter for the same value.
            if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
                b.Text = b.Text.Replace(".", currSeparator);
            else
                b.Text = _Global.ModStrPollFraz(b.Text);

            // Margin tags rebuild the blank size on their axis, and blank-size tags rebuild both
            // margins on theirs. Any other tag only gets the normalization above.
            switch (b.Tag.ToString())
            {
                case "SBORD_L":
                case "SBORD_R":
                    this.calcoloPrimitivo(true, DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), b.Text)));
                    break;
                case "SBORD_T":
                case "SBORD_B":
                    this.calcoloPrimitivo(false, DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), b.Text)));
                    break;
                case "X_PRIM":
                    this.calcoloSbordature(true, DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_XPrim.Text)));
                    break;
                case "Y_PRIM":
                    this.calcoloSbordature(false, DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_YPrim.Text)));
                    break;
            }
            // Runs even when the margin calculation rejects a negative value, so Apply is enabled
            // after any Leave.
            this.btn_apply.Enabled = true;
        }

        /// <summary>
        /// Shared by the unit, cut-type and request radio buttons; any change makes the pending
        /// values applicable again.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            this.btn_apply.Enabled = true;
        }
    }
}

/*
 * Edits the DXF outline settings: raw outline or trims, the four trim sizes, the cut type, when
 * parameters are asked, and whether DXF units are inches or millimetres. Load fills the controls
 * from the CFGParameters hashtable, and the change handlers then switch the Apply button on or
 * off, so Apply doubles as the "unsaved change" flag. Each trim box is checked on leave by
 * checkValue against the table width or height, with the value converted to millimetres. OK and
 * Apply both go through setDxfData, which writes every setting through refreshHTandDBValue; OK
 * then closes the form. Ctrl+Return in a trim box checks that one box, then saves and closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using DLL_GLOBAL;
using DLL_UTILITY;
using DLL_MessageDialog;

namespace PELLATRA {
	/// <summary>
	/// Descrizione di riepilogo per ParametriSagoma.
	/// </summary>
	public class ParametriSagoma : System.Windows.Forms.Form {
    private System.Collections.Hashtable CFGParam;
    private DLL_GLOBAL.Global _Global;
    /// <summary>
    /// The field initializer runs before the constructor body, so this separator comes from
    /// CurrentCulture at creation. The constructor's later change to CurrentUICulture does not
    /// alter it.
    /// </summary>
    private string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

		/// <summary>
		/// Scratch copies of the stored codes, filled from the radio buttons just before saving.
		/// askPar and dxfTipoTaglio are also set during Load; dxfUseBlank is only set in
		/// setDxfData.
		/// </summary>
		private int dxfUseBlank;
		private int dxfTipoTaglio;
    private int askPar;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.RadioButton Rb_ReqEveryDXF;
		private System.Windows.Forms.RadioButton rb_ReqNever;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rb_CutOpen;
		private System.Windows.Forms.RadioButton rb_CutNormal;
		private System.Windows.Forms.Panel p_Sbordature;
		private System.Windows.Forms.TextBox txt_SbordBottom;
		private System.Windows.Forms.TextBox txt_SbordTop;
		private System.Windows.Forms.TextBox txt_SbordDx;
		private System.Windows.Forms.TextBox txt_SbordSx;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rb_Primitivo;
		private System.Windows.Forms.RadioButton rb_Sbordature;
		private System.Windows.Forms.Button btn_apply;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private StatusBar.StatusBar statusBar1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.RadioButton rb_inch;
		private System.Windows.Forms.RadioButton rb_mm;
		/// <summary>
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ParametriSagoma(DLL_GLOBAL.Global global) {
      _Global = global;
      CFGParam = _Global.CFGParameters;
      // The UI culture must be set before InitializeComponent, because ApplyResources looks up the
      // localized texts and layout for the current UI culture.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
			InitializeComponent();
		}

    /// <summary>
    /// The button is chosen by its Tag, not its Name. Cancel is wired here too, but its Tag
    /// "ANNULLA" matches no case, so it saves nothing; the form closes through that button's
    /// DialogResult and CancelButton.
    /// </summary>
    private void btn_Click(object sender, System.EventArgs e) {
      Button b = (Button)sender;
      string bname = b.Tag.ToString();
      switch (bname) {
        case "OK":
          setDxfData();
          this.Close();
          break;
        case "APPLICA":
          setDxfData();
          // Apply greys itself out after saving, and the next radio change or valid edit turns it
          // back on.
          b.Enabled = false;
          break;
      }
    }

    private void setDxfData() {
      // Everything below runs only while Apply is enabled, so a save after Apply (or with no
      // change since Load) writes nothing. Apply is switched off after saving, at the end of Load
      // and by a trim box failing checkValue on leave, and switched back on by any radio change, a
      // valid numeric edit or a non-empty trim box passing checkValue on leave.
      if (btn_apply.Enabled) {
        if (rb_Primitivo.Checked)
          dxfUseBlank = 1;
        else
          dxfUseBlank = 0;

        if (rb_CutNormal.Checked)
          dxfTipoTaglio = 0;
        else
          dxfTipoTaglio = 1;

        if (Rb_ReqEveryDXF.Checked)
          askPar = 0;
        else
          askPar = 1;

        // The stored codes are inverted between settings: dxfUseBlank is 1 for the raw outline,
        // dxfTipoTaglio is 1 for open cut, askPar is 1 for never ask. Load reads them back with
        // the same mapping, so any change must be made on both sides.
        _Global.refreshHTandDBValue("TheBigOneCfg", "dxfUseBlank", dxfUseBlank.ToString());
        _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTipoTaglio", dxfTipoTaglio.ToString());
        _Global.refreshHTandDBValue("TheBigOneCfg", "askPar", askPar.ToString());
        // Trim values are stored in millimetres whatever the display unit: the text is converted
        // with ConvInMM using the TIPO_VIS unit. All four trims are written even when the raw
        // outline is chosen, keeping whatever the disabled boxes hold.
        _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTrimB", UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordBottom.Text));
        _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTrimL", UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordSx.Text));
        _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTrimR", UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordDx.Text));
        _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTrimT", UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_SbordTop.Text));
        // dxfTipoDaUsare records the same choice as dxfUseBlank but with the opposite code. Load
        // reads back only dxfTipoDaUsare and compares it with the string "1", so it must stay
        // written as "1" or "0".
        if (rb_Sbordature.Checked)
          _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTipoDaUsare", "1");
        else
          _Global.refreshHTandDBValue("TheBigOneCfg", "dxfTipoDaUsare", "0");

        // The inch choice is kept in two places, the in-memory DXF_UNIT_INCH and the "Interfaccia"
        // record, and both are set together here.
        if (rb_inch.Checked) {
          _Global.DXF_UNIT_INCH = "1";
          _Global.refreshHTandDBValue("Interfaccia", "dxfUnitInch", "1");
        }
        else {
          _Global.DXF_UNIT_INCH = "0";
          _Global.refreshHTandDBValue("Interfaccia", "dxfUnitInch", "0");
        }
      }
    }

    /// <summary>
    /// Both the raw-outline and trims radios share this handler, so it runs twice on each switch,
    /// once for the button losing the check and once for the one gaining it. Both runs end in the
    /// same state, since they read rb_Sbordature.Checked. Moving focus to the left trim fires
    /// txt_Enter, which replaces the blank status text with that box's range hint.
    /// </summary>
    private void rb_Utilizzo_CheckedChanged(object sender, System.EventArgs e) {
      p_Sbordature.Enabled = rb_Sbordature.Checked;
      if (p_Sbordature.Enabled != true)
        statusBar1.Value = " ";
      else
        txt_SbordSx.Focus();

      btn_apply.Enabled = true;
    }

    /// <summary>
    /// Shared by the cut-type, ask-parameters and unit radios. It fires on both check and uncheck,
    /// so one click runs it twice, and either run is enough to flag a pending change.
    /// </summary>
    private void rb_CheckedChanged(object sender, System.EventArgs e) {
      btn_apply.Enabled = true;
    }

    private void ParametriSagoma_Load(object sender, System.EventArgs e) {
      // When TIPO_VIS is 0 the stored millimetre values are rounded to 2 decimals before display.
      // For any other unit they pass unrounded to ConvDaMM.
      if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) == 0) {
        txt_SbordSx.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimL", _Global.CFGParameters)), 2));
        txt_SbordDx.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimR", _Global.CFGParameters)), 2));
        txt_SbordTop.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimT", _Global.CFGParameters)), 2));
        txt_SbordBottom.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimB", _Global.CFGParameters)), 2));
      }
      else {
        txt_SbordSx.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimL", _Global.CFGParameters)));
        txt_SbordDx.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimR", _Global.CFGParameters)));
        txt_SbordTop.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimT", _Global.CFGParameters)));
        txt_SbordBottom.Text = UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("dxfTrimB", _Global.CFGParameters)));
      }

      // The cut type is set twice in Load, here from a string and again below from an Int16. Both
      // use the same 0/1 mapping, so the second assignment decides.
      string dxfTypeCut = UTILITY.GetValueFromHashParameter("dxfTipoTaglio", _Global.CFGParameters);
      if (Convert.ToInt32(dxfTypeCut) == 0)
        rb_CutNormal.Checked = true;
      else
        rb_CutOpen.Checked = true;

      string dxfTipoDaUsare = UTILITY.GetValueFromHashParameter("dxfTipoDaUsare", _Global.CFGParameters);
      // Any value other than exactly "1", including an empty or missing entry, selects the raw
      // outline. That choice fires rb_Utilizzo_CheckedChanged, which disables the trims panel.
      if (dxfTipoDaUsare == "1")
        rb_Sbordature.Checked = true;
      else
        rb_Primitivo.Checked = true;

      // Convert.ToInt16 throws if the stored value is not numeric, and Load has no handler for it.
      askPar = Convert.ToInt16(UTILITY.GetValueFromHashParameter("askPar", _Global.CFGParameters));
      if (askPar == 1)
        rb_ReqNever.Checked = true;
      else
        Rb_ReqEveryDXF.Checked = true;

      dxfTipoTaglio = Convert.ToInt16(UTILITY.GetValueFromHashParameter("dxfTipoTaglio", _Global.CFGParameters));
      if (dxfTipoTaglio == 1)
        rb_CutOpen.Checked = true;
      else
        rb_CutNormal.Checked = true;

      string dxfUnitInch = UTILITY.GetValueFromHashParameter("dxfUnitInch", _Global.CFGParameters);
      // Only the exact string "1" selects inches; anything else falls back to millimetres.
      if (dxfUnitInch == "1")
        rb_inch.Checked = true;
      else
        rb_mm.Checked = true;

      // Setting radio buttons and text boxes above fires CheckedChanged and TextChanged, which
      // enable Apply. Disabling it last makes the dialog open with no pending change.
      btn_apply.Enabled = false;
    }

    private void txt_Enter(object sender, System.EventArgs e) {
      TextBox t = (TextBox)sender;
      // The box is picked by its Name, so renaming a trim box in the designer silently drops its
      // hint. txt_KeyDown and checkValue match on the same names.
      switch (t.Name) {
        case "txt_SbordSx":
          // The hint shows the accepted range from 1 up to the table width (DimXTavolo), converted
          // by ConvLimiti, followed by the display unit. Left and right use the width, top and
          // bottom the height (DimYTavolo).
          statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
          break;
        case "txt_SbordDx":
          statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
          break;
        case "txt_SbordTop":
          statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters), "1 % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
          break;
        case "txt_SbordBottom":
          statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimYTavolo", _Global.CFGParameters), "1 % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
          break;
      }
    }

    private void txt_TextChanged(object sender, System.EventArgs e) {
      TextBox t = (TextBox)sender;
      // When TIPO_VIS is 2 this check is skipped, because values in that unit are normalised in
      // txt_Leave by ModStrPollFraz rather than being plain numbers. In other units any
      // non-numeric or empty text clears the box and disables Apply. Because clearing the box
      // raises TextChanged again, the handler runs a second time with empty text.
      if (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != 2) {
        // Example in millimetres: typing "12a" fails IsNumeric, so the box is emptied, Apply goes
        // off, and the whole value must be typed again.
        if (UTILITY.IsNumeric(t.Text) && t.Text != "")
          btn_apply.Enabled = true;
        else {
          btn_apply.Enabled = false;
          t.Text = "";
          t.Select();
        }
      }
    }

    private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
      TextBox t = (TextBox)sender;
      switch (e.Modifiers) {
        case Keys.None:
          // Return and Down move focus through left, right, top, bottom. Up moves back through the
          // same order. The last or first box stays put.
          if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down) {
            switch (t.Name) {
              case "txt_SbordSx":
                txt_SbordDx.Focus();
                txt_SbordDx.SelectAll();
                break;
              case "txt_SbordDx":
                txt_SbordTop.Focus();
                txt_SbordTop.SelectAll();
                break;
              case "txt_SbordTop":
                txt_SbordBottom.Focus();
                txt_SbordBottom.SelectAll();
                break;
            }
          }
          else if (e.KeyCode == Keys.Up) {
            switch (t.Name) {
              case "txt_SbordDx":
                txt_SbordSx.Focus();
                txt_SbordSx.SelectAll();
                break;
              case "txt_SbordTop":
                txt_SbordDx.Focus();
                txt_SbordDx.SelectAll();
                break;
              case "txt_SbordBottom":
                txt_SbordTop.Focus();
                txt_SbordTop.SelectAll();
                break;
            }
          }
          else if (e.KeyCode == Keys.Escape) {
            // Escape closes without calling setDxfData, so pending edits are dropped, just as with
            // the Cancel button.
            this.Close();
          }
          break;
        case Keys.Control:
          // Ctrl+Return checks only the focused box before saving and closing. The other trims are
          // saved as they stand.
          if (e.KeyCode == Keys.Return) {
            TextBox tx = (TextBox)sender;
            if (checkValue(tx) != 0)
              tx.Focus();
            else {
              // setDxfData still writes only while Apply is on, so if nothing changed since Load
              // or the last Apply, this just closes.
              setDxfData();
              this.Close();
            }
          }
          break;
      }
    }

    private void ParametriSagoma_Shown(object sender, System.EventArgs e) {
      // Focus is given in Shown rather than Load because the form is not yet visible during Load.
      // When the raw outline is chosen the trims panel is disabled, and this call does nothing.
      txt_SbordSx.Focus();
    }

    /// <summary>
    /// Returns 0 when the text is accepted or when it or the limit is empty. Returns -1 or -2 from
    /// ControllaValiditaDato after showing the message from DB codes 1003 or 1002 and reselecting
    /// the text. The limit string has the form "1 % &lt;table size&gt;".
    /// </summary>
    private int checkValue(TextBox textBox) {
      // ret starts at 0, so an empty box, or a box whose Name matches no case and leaves limit
      // empty, counts as accepted.
      int cod;
      string limit = "";
      int ret = 0;
      switch (textBox.Name) {
        case "txt_SbordSx":
          // Example: with DimXTavolo "3000" the limit passed on is "1 % 3000". The table size is
          // read as stored, with no unit conversion.
          limit = "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
          break;
        case "txt_SbordDx":
          limit = "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
          break;
        case "txt_SbordTop":
          limit = "1 % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters);
          break;
        case "txt_SbordBottom":
          limit = "1 % " + UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters);
          break;
      }

      if (textBox.Text != "" && limit != "") {
        // The limit text has any '÷' turned into '%', the separator that ControllaValiditaDato is
        // given here. The '.' in the value becomes the culture's currency decimal separator, so
        // ConvInMM gets a locale-shaped number.
        limit = limit.Replace("÷", "%");
        // When the replacement changes the text, TextChanged runs again on the new value. In units
        // other than 2 that can switch Apply on, or empty the box.
        textBox.Text = textBox.Text.Replace(".", currSeparator);
        // The value is checked in millimetres, the same unit as the table size it is compared
        // with.
        string valore = UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), textBox.Text);
        // Any non-zero result counts as failure for both callers. Values other than -1 and -2 are
        // returned without any message.
        ret = _Global.ControllaValiditaDato(limit, valore);
        if (ret == -1) {
          cod = 1003;
          // The dialog's result is not read here. In the -2 case either choice in the OK/Cancel
          // box still leaves ret at -2 and the text selected.
          MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(cod.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MANDATORY, _Global.CurrentLanguage);
          textBox.Focus();
          textBox.SelectAll();
        }
        else if (ret == -2) {
          cod = 1002;
          MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(cod.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OKCANCEL, _Global.CurrentLanguage);
          textBox.Focus();
          textBox.SelectAll();
        }
      }
      return ret;
    }

    private void txt_Leave(object sender, System.EventArgs e) {
      TextBox t = (TextBox)sender;
      // In display units other than 2, '.' is replaced by the culture separator. In unit 2 the
      // text goes through ModStrPollFraz instead. Focus is held in the box, and Apply switched off,
      // while checkValue fails.
      if (Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2) {
        t.Text = t.Text.Replace(".", currSeparator);
      }
      else
        t.Text = _Global.ModStrPollFraz(t.Text);

      // An empty box passes checkValue with 0 but still switches Apply off, even when other edits
      // are pending. For example, clearing the bottom trim and tabbing away leaves nothing to save
      // until another change turns Apply back on.
      if (checkValue(t) != 0) {
        t.Focus();
        btn_apply.Enabled = false;
      }
      else
        btn_apply.Enabled = t.Text != "";
    }

    private void ParametriSagoma_KeyDown(object sender, KeyEventArgs e) {
      // Ctrl+Shift+F2 hands the form to CatturaSalvaVideata. KeyPreview lets the form see it while
      // a text box has focus.
      if (e.Control == true && e.Shift == true && e.KeyCode == System.Windows.Forms.Keys.F2) {
        // The combination is checked on every key press reaching the form, whichever control has
        // focus.
        _Global.CatturaSalvaVideata(this);
      }
    }

		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// InitializeComponent creates no container, so components stays null and only the base
			// class releases the controls.
			if (disposing) {
        if (components != null) {
          components.Dispose();
        }
			}
			base.Dispose(disposing);
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametriSagoma));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.panel4 = new System.Windows.Forms.Panel();
      this.label7 = new System.Windows.Forms.Label();
      this.Rb_ReqEveryDXF = new System.Windows.Forms.RadioButton();
      this.rb_ReqNever = new System.Windows.Forms.RadioButton();
      this.panel3 = new System.Windows.Forms.Panel();
      this.label6 = new System.Windows.Forms.Label();
      this.rb_CutOpen = new System.Windows.Forms.RadioButton();
      this.rb_CutNormal = new System.Windows.Forms.RadioButton();
      this.p_Sbordature = new System.Windows.Forms.Panel();
      this.txt_SbordBottom = new System.Windows.Forms.TextBox();
      this.txt_SbordTop = new System.Windows.Forms.TextBox();
      this.txt_SbordDx = new System.Windows.Forms.TextBox();
      this.txt_SbordSx = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.rb_Primitivo = new System.Windows.Forms.RadioButton();
      this.rb_Sbordature = new System.Windows.Forms.RadioButton();
      this.btn_apply = new System.Windows.Forms.Button();
      this.btn_cancel = new System.Windows.Forms.Button();
      this.btn_ok = new System.Windows.Forms.Button();
      this.statusBar1 = new StatusBar.StatusBar();
      this.panel2 = new System.Windows.Forms.Panel();
      this.label8 = new System.Windows.Forms.Label();
      this.rb_inch = new System.Windows.Forms.RadioButton();
      this.rb_mm = new System.Windows.Forms.RadioButton();
      this.groupBox1.SuspendLayout();
      this.panel4.SuspendLayout();
      this.panel3.SuspendLayout();
      this.p_Sbordature.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Controls.Add(this.panel2);
      this.groupBox1.Controls.Add(this.panel4);
      this.groupBox1.Controls.Add(this.panel3);
      this.groupBox1.Controls.Add(this.p_Sbordature);
      this.groupBox1.Controls.Add(this.panel1);
      this.groupBox1.Font = null;
      this.groupBox1.ForeColor = System.Drawing.Color.Black;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // panel4
      // 
      resources.ApplyResources(this.panel4, "panel4");
      this.panel4.BackgroundImage = null;
      this.panel4.Controls.Add(this.label7);
      this.panel4.Controls.Add(this.Rb_ReqEveryDXF);
      this.panel4.Controls.Add(this.rb_ReqNever);
      this.panel4.Font = null;
      this.panel4.Name = "panel4";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      this.label7.Tag = "RICHIESTA_PARAMETRI";
      // 
      // Rb_ReqEveryDXF
      // 
      resources.ApplyResources(this.Rb_ReqEveryDXF, "Rb_ReqEveryDXF");
      this.Rb_ReqEveryDXF.BackgroundImage = null;
      this.Rb_ReqEveryDXF.Checked = true;
      this.Rb_ReqEveryDXF.Font = null;
      this.Rb_ReqEveryDXF.Name = "Rb_ReqEveryDXF";
      this.Rb_ReqEveryDXF.TabStop = true;
      this.Rb_ReqEveryDXF.Tag = "OGNI_DXF";
      this.Rb_ReqEveryDXF.UseVisualStyleBackColor = true;
      this.Rb_ReqEveryDXF.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
      // 
      // rb_ReqNever
      // 
      resources.ApplyResources(this.rb_ReqNever, "rb_ReqNever");
      this.rb_ReqNever.BackgroundImage = null;
      this.rb_ReqNever.Font = null;
      this.rb_ReqNever.Name = "rb_ReqNever";
      this.rb_ReqNever.TabStop = true;
      this.rb_ReqNever.Tag = "MAI";
      this.rb_ReqNever.UseVisualStyleBackColor = true;
      this.rb_ReqNever.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
      // 
      // panel3
      // 
      resources.ApplyResources(this.panel3, "panel3");
      this.panel3.BackgroundImage = null;
      this.panel3.Controls.Add(this.label6);
      this.panel3.Controls.Add(this.rb_CutOpen);
      this.panel3.Controls.Add(this.rb_CutNormal);
      this.panel3.Font = null;
      this.panel3.Name = "panel3";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      this.label6.Tag = "TIPO_TAGLIO";
      // 
      // rb_CutOpen
      // 
      resources.ApplyResources(this.rb_CutOpen, "rb_CutOpen");
      this.rb_CutOpen.BackgroundImage = null;
      this.rb_CutOpen.Font = null;
      this.rb_CutOpen.Name = "rb_CutOpen";
      this.rb_CutOpen.TabStop = true;
      this.rb_CutOpen.Tag = "APERTO";
      this.rb_CutOpen.UseVisualStyleBackColor = true;
      this.rb_CutOpen.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
      // 
      // rb_CutNormal
      // 
      resources.ApplyResources(this.rb_CutNormal, "rb_CutNormal");
      this.rb_CutNormal.BackgroundImage = null;
      this.rb_CutNormal.Checked = true;
      this.rb_CutNormal.Font = null;
      this.rb_CutNormal.Name = "rb_CutNormal";
      this.rb_CutNormal.TabStop = true;
      this.rb_CutNormal.Tag = "NORMALE";
      this.rb_CutNormal.UseVisualStyleBackColor = true;
      this.rb_CutNormal.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
      // 
      // p_Sbordature
      // 
      resources.ApplyResources(this.p_Sbordature, "p_Sbordature");
      this.p_Sbordature.BackgroundImage = null;
      this.p_Sbordature.Controls.Add(this.txt_SbordBottom);
      this.p_Sbordature.Controls.Add(this.txt_SbordTop);
      this.p_Sbordature.Controls.Add(this.txt_SbordDx);
      this.p_Sbordature.Controls.Add(this.txt_SbordSx);
      this.p_Sbordature.Controls.Add(this.label4);
      this.p_Sbordature.Controls.Add(this.label5);
      this.p_Sbordature.Controls.Add(this.label3);
      this.p_Sbordature.Controls.Add(this.label2);
      this.p_Sbordature.Font = null;
      this.p_Sbordature.Name = "p_Sbordature";
      // 
      // txt_SbordBottom
      // 
      resources.ApplyResources(this.txt_SbordBottom, "txt_SbordBottom");
      this.txt_SbordBottom.BackgroundImage = null;
      this.txt_SbordBottom.Font = null;
      this.txt_SbordBottom.Name = "txt_SbordBottom";
      this.txt_SbordBottom.Tag = "SBORD_B";
      this.txt_SbordBottom.Enter += new EventHandler(this.txt_Enter);
      this.txt_SbordBottom.Leave += new EventHandler(this.txt_Leave);
      this.txt_SbordBottom.TextChanged += new EventHandler(this.txt_TextChanged);
      this.txt_SbordBottom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
      // 
      // txt_SbordTop
      // 
      resources.ApplyResources(this.txt_SbordTop, "txt_SbordTop");
      this.txt_SbordTop.BackgroundImage = null;
      this.txt_SbordTop.Font = null;
      this.txt_SbordTop.Name = "txt_SbordTop";
      this.txt_SbordTop.Tag = "SBORD_T";
      this.txt_SbordTop.Enter += new EventHandler(this.txt_Enter);
      this.txt_SbordTop.Leave += new EventHandler(this.txt_Leave);
      this.txt_SbordTop.TextChanged += new EventHandler(this.txt_TextChanged);
      this.txt_SbordTop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
      // 
      // txt_SbordDx
      // 
      resources.ApplyResources(this.txt_SbordDx, "txt_SbordDx");
      this.txt_SbordDx.BackgroundImage = null;
      this.txt_SbordDx.Font = null;
      this.txt_SbordDx.Name = "txt_SbordDx";
      this.txt_SbordDx.Tag = "SBORD_R";
      this.txt_SbordDx.Enter += new EventHandler(this.txt_Enter);
      this.txt_SbordDx.Leave += new EventHandler(this.txt_Leave);
      this.txt_SbordDx.TextChanged += new EventHandler(this.txt_TextChanged);
      this.txt_SbordDx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
      // 
      // txt_SbordSx
      // 
      resources.ApplyResources(this.txt_SbordSx, "txt_SbordSx");
      this.txt_SbordSx.BackgroundImage = null;
      this.txt_SbordSx.Font = null;
      this.txt_SbordSx.Name = "txt_SbordSx";
      this.txt_SbordSx.Tag = "SBORD_L";
      this.txt_SbordSx.Enter += new EventHandler(this.txt_Enter);
      this.txt_SbordSx.Leave += new EventHandler(this.txt_Leave);
      this.txt_SbordSx.TextChanged += new EventHandler(this.txt_TextChanged);
      this.txt_SbordSx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Font = null;
      this.label4.Name = "label4";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Font = null;
      this.label5.Name = "label5";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Font = null;
      this.label3.Name = "label3";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Font = null;
      this.label2.Name = "label2";
      // 
      // panel1
      // 
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.BackgroundImage = null;
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.rb_Primitivo);
      this.panel1.Controls.Add(this.rb_Sbordature);
      this.panel1.Font = null;
      this.panel1.Name = "panel1";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      this.label1.Tag = "USARE";
      // 
      // rb_Primitivo
      // 
      resources.ApplyResources(this.rb_Primitivo, "rb_Primitivo");
      this.rb_Primitivo.BackgroundImage = null;
      this.rb_Primitivo.Font = null;
      this.rb_Primitivo.Name = "rb_Primitivo";
      this.rb_Primitivo.Tag = "PRIMITIVO";
      this.rb_Primitivo.UseVisualStyleBackColor = true;
      this.rb_Primitivo.CheckedChanged += new EventHandler(this.rb_Utilizzo_CheckedChanged);
      // 
      // rb_Sbordature
      // 
      resources.ApplyResources(this.rb_Sbordature, "rb_Sbordature");
      this.rb_Sbordature.BackgroundImage = null;
      this.rb_Sbordature.Checked = true;
      this.rb_Sbordature.Font = null;
      this.rb_Sbordature.Name = "rb_Sbordature";
      this.rb_Sbordature.TabStop = true;
      this.rb_Sbordature.Tag = "SBORDATURE";
      this.rb_Sbordature.UseVisualStyleBackColor = true;
      this.rb_Sbordature.CheckedChanged += new EventHandler(this.rb_Utilizzo_CheckedChanged);
      // 
      // btn_apply
      // 
      resources.ApplyResources(this.btn_apply, "btn_apply");
      this.btn_apply.BackColor = System.Drawing.SystemColors.Window;
      this.btn_apply.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btn_apply.ForeColor = System.Drawing.Color.White;
      this.btn_apply.Name = "btn_apply";
      this.btn_apply.Tag = "APPLICA";
      this.btn_apply.UseVisualStyleBackColor = false;
      this.btn_apply.Click += new System.EventHandler(this.btn_Click);
      // 
      // btn_cancel
      // 
      resources.ApplyResources(this.btn_cancel, "btn_cancel");
      this.btn_cancel.BackColor = System.Drawing.SystemColors.Window;
      this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_cancel.ForeColor = System.Drawing.Color.White;
      this.btn_cancel.Name = "btn_cancel";
      this.btn_cancel.Tag = "ANNULLA";
      this.btn_cancel.UseVisualStyleBackColor = false;
      this.btn_cancel.Click += new System.EventHandler(this.btn_Click);
      // 
      // btn_ok
      // 
      resources.ApplyResources(this.btn_ok, "btn_ok");
      this.btn_ok.BackColor = System.Drawing.SystemColors.Window;
      this.btn_ok.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btn_ok.ForeColor = System.Drawing.Color.White;
      this.btn_ok.Name = "btn_ok";
      this.btn_ok.Tag = "OK";
      this.btn_ok.UseVisualStyleBackColor = false;
      this.btn_ok.Click += new System.EventHandler(this.btn_Click);
      // 
      // statusBar1
      // 
      resources.ApplyResources(this.statusBar1, "statusBar1");
      this.statusBar1.BackgroundImage = null;
      this.statusBar1.Font = null;
      this.statusBar1.ForeColor = System.Drawing.Color.Olive;
      this.statusBar1.Name = "statusBar1";
      this.statusBar1.Value = "";
      // 
      // panel2
      // 
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.BackgroundImage = null;
      this.panel2.Controls.Add(this.label8);
      this.panel2.Controls.Add(this.rb_inch);
      this.panel2.Controls.Add(this.rb_mm);
      this.panel2.Font = null;
      this.panel2.Name = "panel2";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      this.label8.Tag = "TIPO_TAGLIO";
      // 
      // rb_inch
      // 
      resources.ApplyResources(this.rb_inch, "rb_inch");
      this.rb_inch.BackgroundImage = null;
      this.rb_inch.Font = null;
      this.rb_inch.Name = "rb_inch";
      this.rb_inch.TabStop = true;
      this.rb_inch.Tag = "INCHES";
      this.rb_inch.UseVisualStyleBackColor = true;
      this.rb_inch.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
      // 
      // rb_mm
      // 
      resources.ApplyResources(this.rb_mm, "rb_mm");
      this.rb_mm.BackgroundImage = null;
      this.rb_mm.Checked = true;
      this.rb_mm.Font = null;
      this.rb_mm.Name = "rb_mm";
      this.rb_mm.TabStop = true;
      this.rb_mm.Tag = "MM";
      this.rb_mm.UseVisualStyleBackColor = true;
      this.rb_mm.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
      // 
      // ParametriSagoma
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.BackgroundImage = null;
      this.CancelButton = this.btn_cancel;
      this.Controls.Add(this.btn_apply);
      this.Controls.Add(this.btn_cancel);
      this.Controls.Add(this.btn_ok);
      this.Controls.Add(this.statusBar1);
      this.Controls.Add(this.groupBox1);
      this.ForeColor = System.Drawing.Color.White;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ParametriSagoma";
      this.ShowInTaskbar = false;
      this.Shown += new System.EventHandler(this.ParametriSagoma_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParametriSagoma_KeyDown);
      this.Load += new System.EventHandler(this.ParametriSagoma_Load);
      this.groupBox1.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.p_Sbordature.ResumeLayout(false);
      this.p_Sbordature.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
		}
		#endregion
	}
}

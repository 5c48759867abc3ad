/*
 * Shows and edits the grinding wheel parameters kept in the Hashtable handed to the constructor.
 * Load picks the selected wheel-type panel from "grindToolType" and calls refreshGrind. That call
 * fills every text box through refreshParameters, turning stored millimetres into the display
 * unit. Typing in a field enables Apply, and leaving a field runs checkValue against its allowed
 * range, keeping focus there if the check fails. Apply, OK and Ctrl+Return call saveData, which
 * works only while Apply is enabled. It writes the fields back in mm and first shifts the diamond
 * and measure positions by any change made to the wheel head offsets since the last baseline.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_MessageDialog;
using System.Resources;
using System.Threading;
using System.Globalization;
using DLL_UTILITY;
using DLL_MessageDialog;

namespace ConfigurazioneMACCHINA {
	/// <summary>
	/// Apart from the two baseline offsets, the form keeps no copy of the parameters. Every value
	/// is read from HashConfig when shown and written back to HashConfig when saved.
	/// </summary>
	public class ParametriMola : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_apply;
		private System.Windows.Forms.Button btn_ok;
		/// <summary>
		/// Neither this group nor gb_GrindRettifyMode has event handlers on its radio buttons.
		/// Their state is read only inside saveData.
		/// </summary>
		private System.Windows.Forms.GroupBox gb_GuardType;
		private System.Windows.Forms.RadioButton rb_Bistable;
		private System.Windows.Forms.RadioButton rb_Monostable;
		private System.Windows.Forms.GroupBox gb_GrindRettifyMode;
		private System.Windows.Forms.RadioButton rb_Bridge;
		private System.Windows.Forms.RadioButton rb_Carriage;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// These two panels form a two-way selector. Their Name, minus the "p_" prefix, is both the
		/// key of their images in myResManager and the text shown in txt_GrindType.
		/// </summary>
		private System.Windows.Forms.Panel p_EasyDeletion;
		private System.Windows.Forms.Panel p_LMT;
		private System.Windows.Forms.TextBox txt_DiamondYpos;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txt_MeasureXpos;
		private System.Windows.Forms.TextBox txt_DiamondXpos;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txt_MeasureYpos;
		private System.Windows.Forms.TextBox txt_CleaningTime;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txt_WheelCleaningYoffset;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txt_WheelCleaningXPos;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txt_DiscargeTime;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txt_GrindWheelXoffset;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox txt_GrindWheelYoffset;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txt_DownStopDelay;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_StartActuatorDelay;
		/// <summary>
		/// Holds twelve of the fourteen editable fields: the four times, the cleaning, diamond and
		/// measure positions, and both CheckGlass positions. Disabling it makes all of them
		/// unreachable.
		/// </summary>
		private System.Windows.Forms.GroupBox gb_GrindLMT;
		/// <summary>
		/// Shows "LMT" or "EasyDeletion". It has no handlers, so writing to it never enables Apply.
		/// </summary>
		private System.Windows.Forms.TextBox txt_GrindType;
		/// <summary>
		/// txt_Enter writes the allowed range of the focused field here. It keeps its last text
		/// when a field without a case is entered.
		/// </summary>
		private StatusBar.StatusBar statusBar1;
		/// <summary>
		/// Holds the two wheel head offset fields. refreshGrind leaves it enabled for both wheel
		/// types.
		/// </summary>
		private System.Windows.Forms.GroupBox gb_Offset;
		private Label label9;
		private TextBox txt_xCheckGlassRettif;
		private Label label12;
		private TextBox txt_yCheckGlassRettif;
        /// <summary>
        /// Only toolTip is created with this container, so Dispose releases the tooltip through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Used both as the source and as the target of every read and write in the form. It is
		/// passed by ref to each SetValueToHashParameters call.
		/// </summary>
		private System.Collections.Hashtable HashConfig;
		/// <summary>
		/// Stays null until the first refreshGrind call made by Load. Every later selection
		/// compares against it.
		/// </summary>
		private System.Windows.Forms.Panel p_Clicked;
        /// <summary>
        /// Holds the panel images only. GetObject returns null for an unknown name, so a panel with
        /// a missing image ends up with no background.
        /// </summary>
        private System.Resources.ResourceManager myResManager;
        /// <summary>
        /// Public so the caller can read it after the dialog closes. It is set only by
        /// btn_apply_Click.
        /// </summary>
        public bool aggDB;
        private Global _Global;
        /// <summary>
        /// These baselines are read from the field text, so they are in the display unit. The delta
        /// in saveData is therefore a display-unit difference as well.
        /// </summary>
        private double OffsetXMolaIniz;
        private double OffsetYMolaIniz;
        /// <summary>
        /// Kept as fields, but they are computed and used only within a single saveData call.
        /// </summary>
        private double DeltaOffsetXMola;
        private double DeltaOffsetYMola;
        /// <summary>
        /// The culture string goes to the CultureInfo constructor, so an unknown name throws there,
        /// before any control exists. The culture is set on the whole calling thread and stays in
        /// effect after the dialog closes.
        /// </summary>
        public ParametriMola(System.Collections.Hashtable hashT, String culture, Global _Glob) {
            this.HashConfig = hashT;
			// The UI culture is set before InitializeComponent so that the localized texts and
			// layout in the form resources are loaded for the chosen language.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(culture);
			InitializeComponent();
            // The base name points to the images used by the panel handlers. It is separate from
            // the per-control resources that InitializeComponent applies.
            this.myResManager = new ResourceManager("PELLATRA.Forms.ConfigurazioneMACCHINA.IMAGE_ConfigurazioneMACCHINA", this.GetType().Assembly);
            aggDB = false;
            _Global = _Glob;
            // KeyPreview lets ParametriMola_KeyDown see Ctrl+Return and Ctrl+Shift+F2 before the
            // focused text box handles them.
            this.KeyPreview = true;
        }

		/// <summary>
		/// Hover or focus highlight for a wheel-type panel. The image resource name is the panel
		/// name without its "p_" prefix plus "ON", so p_LMT loads "LMTON". The selected panel is
		/// skipped so it always stays lit.
		/// </summary>
		private void p_Enter(object sender, System.EventArgs e) 
		{
			// Both MouseEnter and keyboard Enter of the two panels are routed here, so hover and
			// focus give the same highlight.
			Panel p_Active=((Panel)sender);
			if (p_Active!=p_Clicked)
				p_Active.BackgroundImage = (Image)(this.myResManager.GetObject(p_Active.Name.Substring(2) + "ON"));
		}
		/// <summary>
		/// Removes the highlight on mouse leave or focus loss by loading the "OFF" image, for
		/// example "LMTOFF". The selected panel is left lit.
		/// </summary>
		private void p_Leave(object sender, System.EventArgs e) 
		{
			// Fed by both MouseLeave and keyboard Leave.
			Panel p_Active=((Panel)sender);
			if (p_Active!=p_Clicked)
				p_Active.BackgroundImage = (Image)(this.myResManager.GetObject(p_Active.Name.Substring(2) + "OFF"));
		}
		/// <summary>
		/// Enables Apply only when the operator switches from one already selected panel to
		/// another. The first selection made during Load leaves Apply untouched.
		/// </summary>
		private void p_Click(object sender, System.EventArgs e) 
		{
			// Example: Load selects p_LMT while p_Clicked is still null, so Apply is left alone. A
			// later click on p_EasyDeletion differs from p_LMT and p_Clicked is set, so Apply is
			// enabled. A second click on p_LMT when it is already selected enables nothing.
			if ((Panel)sender!=p_Clicked && p_Clicked!=null)
				abilita_btn_Applica();
			refreshGrind(sender);
		}
		/// <summary>
		/// Makes the given panel the selected wheel type. The field reload and image swap run only
		/// on a real change. The group enabling and the hash writes run on every call, even when
		/// the same panel is clicked again.
		/// </summary>
		private void refreshGrind(object Click)
		{
			Panel p_Active=((Panel)Click);
			// Only a real change reloads the fields. Reloading overwrites any unsaved edits in the
			// text boxes with the values still stored in HashConfig.
			if (p_Active!=p_Clicked)
			{
				// On the first call there is no previous panel to switch off.
				if (p_Clicked != null) 
					p_Clicked.BackgroundImage = (Image)(this.myResManager.GetObject(p_Clicked.Name.Substring(2) + "OFF"));
				p_Active.BackgroundImage = (Image)(this.myResManager.GetObject(p_Active.Name.Substring(2) + "ON"));
				// Must be assigned before p_Leave or p_Enter can fire again, so the new panel
				// keeps its lit image.
				p_Clicked = p_Active;
				// For example, p_EasyDeletion shows "EasyDeletion".
				txt_GrindType.Text=p_Active.Name.Substring(2);
                // Reloading the fields sets their Text, which raises txt_TextChanged and enables
                // Apply. Load turns Apply off again afterwards.
                refreshParameters();
			}
			// The type is decided from the panel name, so a renamed panel falls through to the
			// non-LMT branch.
			if (p_Active.Name.Substring(2) == "LMT")
			{
				// Both branches disable the guard and orientation groups. Load can re-enable them
				// for configuration "9", but any later panel click disables them again, whatever
				// the configuration.
				gb_GuardType.Enabled=false;
				gb_GrindRettifyMode.Enabled=false;
				gb_GrindLMT.Enabled=true;
				gb_Offset.Enabled = true;
                // These two keys are written into HashConfig at once, not in saveData, so they
                // change even when the dialog is then cancelled.
                DLL_UTILITY.UTILITY.SetValueToHashParameters("grindCleaningType", 1, ref this.HashConfig);
                // Value 1 pairs with LMT here, just as saveData stores grindToolType 1 for every
                // panel other than p_EasyDeletion.
                DLL_UTILITY.UTILITY.SetValueToHashParameters("wheelGrindingType", 1, ref this.HashConfig);
			}
			else
			{
				// With Easy Deletion the LMT group is disabled, but its fields keep their texts.
				// saveData still writes all of them back.
				gb_GuardType.Enabled=false;
				gb_GrindRettifyMode.Enabled=false;
				gb_GrindLMT.Enabled=false;
				gb_Offset.Enabled = true;
                DLL_UTILITY.UTILITY.SetValueToHashParameters("grindCleaningType", 2, ref this.HashConfig);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("wheelGrindingType", 2, ref this.HashConfig);
			}
		}
		/// <summary>
		/// Only ever turns Apply on. Turning it off is left to Apply itself and to txt_TextChanged.
		/// </summary>
		private void abilita_btn_Applica()
		{
			if (!btn_apply.Enabled)
				btn_apply.Enabled = true;
		}
		/// <summary>
		/// Load order matters. refreshGrind fills the fields first, then Apply is reset, then the
		/// starting offsets are read from the filled fields, and last the configuration check can
		/// re-enable the groups that refreshGrind just disabled.
		/// </summary>
		private void GrindParameters_Load(object sender, System.EventArgs e) 
		{
			// These texts replace the tooltips that InitializeComponent loaded from resources for
			// the two panels.
			toolTip.SetToolTip(this.p_LMT,"LMT");
			toolTip.SetToolTip(this.p_EasyDeletion,"EASY DELETION");
			// Any value other than "2", including a missing one, selects LMT.
			if (UTILITY.GetValueFromHashParameter("grindToolType",this.HashConfig)=="2")
				refreshGrind(p_EasyDeletion);
			else 
				refreshGrind(p_LMT);
			// Cancels the Apply enabling caused by filling the fields, so an unchanged dialog has
			// nothing to save.
			btn_apply.Enabled=false;
            // These are the baseline for the offset delta in saveData. They hold display-unit text
            // values, not millimetres.
            OffsetXMolaIniz = UTILITY.ConvertiInDouble(txt_GrindWheelXoffset.Text);
            OffsetYMolaIniz = UTILITY.ConvertiInDouble(txt_GrindWheelYoffset.Text);
			// Only configuration "9" lets the operator edit the cleaning position and the guard
			// and orientation groups. Elsewhere they stay disabled, and the arrow-key navigation
			// skips the cleaning fields.
			if (this._Global.ConfigurazioneScelta=="9")
			{
				label4.Enabled=true;
				txt_WheelCleaningXPos.Enabled=true;
				label5.Enabled=true;
				txt_WheelCleaningYoffset.Enabled=true;
                gb_GuardType.Enabled = true;
                gb_GrindRettifyMode.Enabled = true;
			}
			else
			{
				// The disabled cleaning fields are still filled by refreshParameters and still
				// written back by saveData. Only editing is blocked.
				label4.Enabled=false;
				txt_WheelCleaningXPos.Enabled=false;
				label5.Enabled=false;
				txt_WheelCleaningYoffset.Enabled=false;
                gb_GuardType.Enabled = false;
                gb_GrindRettifyMode.Enabled = false;
			}
		}

		/// <summary>
		/// Copies the stored values into the fields. The four times are shown as stored, in cs.
		/// Positions are stored in mm and converted to the display unit taken from TIPO_VIS.
		/// </summary>
		private void refreshParameters()
		{
			// The times are copied as stored strings, with no unit conversion and no rounding.
			txt_DownStopDelay.Text = UTILITY.GetValueFromHashParameter("TimeRitStop",this.HashConfig);
			txt_StartActuatorDelay.Text = UTILITY.GetValueFromHashParameter("TimeRitStart",this.HashConfig);
			txt_DiscargeTime.Text = UTILITY.GetValueFromHashParameter("TimeRif0",this.HashConfig);
			txt_CleaningTime.Text = UTILITY.GetValueFromHashParameter("tPulizia",this.HashConfig);
			// With display type 0 the mm value is rounded to two decimals before conversion, for
			// example 123.456 is shown as 123.46. Other display types convert the full value.
			if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==0)
			{
				// Math.Round with no mode uses round-half-to-even, so a stored 0.125 becomes 0.12,
				// not 0.13, before ConvDaMM runs.
				txt_WheelCleaningXPos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("XPulizia",this.HashConfig)),2));
				txt_WheelCleaningYoffset.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("YOffPulizia",this.HashConfig)),2));
				txt_DiamondXpos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xRettifMola",this.HashConfig)),2));
				txt_DiamondYpos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("yRettifMola",this.HashConfig)),2));
				txt_MeasureXpos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xRettifMisMola",this.HashConfig)),2));
				txt_MeasureYpos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("yRettifMisMola",this.HashConfig)),2));
				txt_GrindWheelXoffset.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("distXTestMola",this.HashConfig)),2));
				txt_GrindWheelYoffset.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("distYTestMola",this.HashConfig)),2));
				txt_xCheckGlassRettif.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xCheckGlassRettif", this.HashConfig)), 2));
				txt_yCheckGlassRettif.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("yCheckGlassRettif", this.HashConfig)), 2));
			}
			else
			{
				// Here the unrounded mm value is handed to ConvDaMM, so whatever precision
				// ConvDaMM keeps is what the field shows.
				txt_WheelCleaningXPos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("XPulizia",this.HashConfig)));
				txt_WheelCleaningYoffset.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("YOffPulizia",this.HashConfig)));
				txt_DiamondXpos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xRettifMola",this.HashConfig)));
				txt_DiamondYpos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("yRettifMola",this.HashConfig)));
				txt_MeasureXpos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xRettifMisMola",this.HashConfig)));
				txt_MeasureYpos.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("yRettifMisMola",this.HashConfig)));
				txt_GrindWheelXoffset.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("distXTestMola",this.HashConfig)));
				txt_GrindWheelYoffset.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("distYTestMola",this.HashConfig)));
				txt_xCheckGlassRettif.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("xCheckGlassRettif",this.HashConfig)));
				txt_yCheckGlassRettif.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this.HashConfig)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("yCheckGlassRettif",this.HashConfig)));
			}
			// Any value other than "2" shows Monostable, and likewise Carriage below, so a missing
			// key still checks one button.
			if (UTILITY.GetValueFromHashParameter("guardType",this.HashConfig)=="2")
				rb_Bistable.Checked = true;
			else
				rb_Monostable.Checked = true;
			// Setting Checked on these buttons raises no handler in this form, so loading them
			// never touches Apply.
			if (UTILITY.GetValueFromHashParameter("rettifOrient",this.HashConfig)=="2")
				rb_Bridge.Checked = true;
			else
				rb_Carriage.Checked = true;
		}
		/// <summary>
		/// Writes the fields back to HashConfig, but only while Apply is enabled. When Apply is
		/// disabled nothing is saved, including after Apply was just pressed or a field was
		/// emptied.
		/// </summary>
		private void saveData()
		{
			if (btn_apply.Enabled)
			{
                // The times are stored exactly as typed, as text, with no numeric conversion.
                UTILITY.SetValueToHashParameters("TimeRitStop", txt_DownStopDelay.Text,ref this.HashConfig);
                UTILITY.SetValueToHashParameters("TimeRitStart", txt_StartActuatorDelay.Text, ref this.HashConfig);
                UTILITY.SetValueToHashParameters("TimeRif0", txt_DiscargeTime.Text, ref this.HashConfig);
                UTILITY.SetValueToHashParameters("tPulizia", txt_CleaningTime.Text, ref this.HashConfig);
                // Positions are converted from the display unit back to mm before they are stored.
                UTILITY.SetValueToHashParameters("distXTestMola", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_GrindWheelXoffset.Text), ref this.HashConfig);
                UTILITY.SetValueToHashParameters("distYTestMola", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_GrindWheelYoffset.Text), ref this.HashConfig);
                UTILITY.SetValueToHashParameters("xCheckGlassRettif", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_xCheckGlassRettif.Text), ref this.HashConfig);
                UTILITY.SetValueToHashParameters("yCheckGlassRettif", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_yCheckGlassRettif.Text), ref this.HashConfig);
                //viene preso in considerazione anche lo spostamento del testa mola per l'aggiornamento di quotaX e quotaY	
                DeltaOffsetXMola = UTILITY.ConvertiInDouble(txt_GrindWheelXoffset.Text) - OffsetXMolaIniz;
                DeltaOffsetYMola = UTILITY.ConvertiInDouble(txt_GrindWheelYoffset.Text) - OffsetYMolaIniz;
                // The delta is applied in full and the fields are read as decimals, so a delta
                // of 2.7 shifts by 2.7 and any fractional part in those fields is kept.
                double Appo; 
                // When the offset text parses to the baseline value, the diamond and measure X
                // fields are left exactly as typed.
                if (DeltaOffsetXMola != 0)
				{
                    // The shifted text is written back into the field before the store below, so
                    // both the screen and HashConfig get the moved value. Storing first would save
                    // the unshifted position.
                    Appo = UTILITY.ConvertiInDouble(txt_DiamondXpos.Text)+DeltaOffsetXMola;
					// double.ToString uses the thread's current culture, so the rewritten text
					// follows its decimal separator. Setting Text raises txt_TextChanged, which
					// only keeps Apply enabled.
					txt_DiamondXpos.Text=Appo.ToString();
					Appo = UTILITY.ConvertiInDouble(txt_MeasureXpos.Text)+DeltaOffsetXMola;
					txt_MeasureXpos.Text=Appo.ToString();
				}
				// The Y shift is independent of X. Either one, both or neither may be applied in
				// one save.
				if (DeltaOffsetYMola != 0)
				{
                    Appo = UTILITY.ConvertiInDouble(txt_DiamondYpos.Text)+DeltaOffsetYMola;
					txt_DiamondYpos.Text=Appo.ToString();
					Appo = UTILITY.ConvertiInDouble(txt_MeasureYpos.Text)+DeltaOffsetYMola;
					txt_MeasureYpos.Text=Appo.ToString();
				}
                // These stores must stay after the delta shift for the reason given above.
                UTILITY.SetValueToHashParameters("XPulizia", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_WheelCleaningXPos.Text), ref this.HashConfig);
                UTILITY.SetValueToHashParameters("YOffPulizia", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_WheelCleaningYoffset.Text), ref this.HashConfig);
                UTILITY.SetValueToHashParameters("xRettifMola", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_DiamondXpos.Text), ref this.HashConfig);
                UTILITY.SetValueToHashParameters("yRettifMola", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_DiamondYpos.Text), ref this.HashConfig);
                UTILITY.SetValueToHashParameters("xRettifMisMola", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_MeasureXpos.Text), ref this.HashConfig);
                UTILITY.SetValueToHashParameters("yRettifMisMola", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", this.HashConfig)), txt_MeasureYpos.Text), ref this.HashConfig);
				// The radio buttons have no handlers, so changing only one of them does not enable
				// Apply. It is saved only when a text change or a panel switch has enabled Apply.
				if (rb_Bistable.Checked)
                    UTILITY.SetValueToHashParameters("guardType", 2, ref this.HashConfig);
				else
                    UTILITY.SetValueToHashParameters("guardType", 1, ref this.HashConfig);
				// Bridge is stored as 2 and Carriage as 1, matching the "2" test in
				// refreshParameters.
				if (rb_Bridge.Checked)
                    UTILITY.SetValueToHashParameters("rettifOrient", 2, ref this.HashConfig);
				else
                    UTILITY.SetValueToHashParameters("rettifOrient", 1, ref this.HashConfig);
				// The tool type is taken from the selected panel. p_Clicked is always set by Load,
				// so it is not null here.
				if (this.p_Clicked.Name=="p_EasyDeletion")
                    UTILITY.SetValueToHashParameters("grindToolType", 2, ref this.HashConfig);
				else
                    UTILITY.SetValueToHashParameters("grindToolType", 1, ref this.HashConfig);
			}
		}
		/// <summary>
		/// saveData does nothing if Apply is disabled, so OK after Apply closes without writing
		/// again.
		/// </summary>
		private void btn_ok_Click(object sender, System.EventArgs e) 
		{
			// btn_ok also carries DialogResult.Yes, which becomes the form's DialogResult when it
			// is clicked. The caller can tell it apart from btn_cancel's Cancel.
			saveData();
			this.Close();
		}
		/// <summary>
		/// aggDB tells the caller that at least one Apply was done. The baseline offsets are moved
		/// to the current values so the next Apply does not shift the diamond and measure positions
		/// a second time.
		/// </summary>
		private void btn_apply_Click(object sender, System.EventArgs e) 
		{
			saveData();
			this.aggDB=true;
			// Apply must be disabled only after saveData, because saveData checks Apply first and
			// would skip every write if it were already off.
			btn_apply.Enabled=false;
            // Example: after an Apply with the X offset at 103.5, the baseline becomes 103.5. A
            // following OK with no further offset change gives a delta of 0, so nothing is shifted
            // again.
            OffsetXMolaIniz = UTILITY.ConvertiInDouble(txt_GrindWheelXoffset.Text);
            OffsetYMolaIniz = UTILITY.ConvertiInDouble(txt_GrindWheelYoffset.Text);
		}
		private void btn_cancel_Click(object sender, System.EventArgs e) 
		{
			// Writes made by an earlier Apply stay in HashConfig, and aggDB stays true, so the
			// caller can still see them.
			this.Close();
		}
		/// <summary>
		/// An empty field disables Apply, so saveData will not store an empty value. Focus stays on
		/// the empty field. The Text reset to "" changes nothing and raises no second event.
		/// </summary>
		private void txt_TextChanged(object sender, System.EventArgs e) 
		{
			System.Windows.Forms.TextBox textbox=((TextBox)sender);
			// Any non-empty text enables Apply, even text that is not a number. Range checking is
			// left to txt_Leave.
			if (textbox.Text!="")
				btn_apply.Enabled=true;
			else 
			{
				btn_apply.Enabled=false;
				textbox.Text="";
				textbox.Select();
			}
		}
		/// <summary>
		/// Return or Down moves to the next field, and Up moves to the previous one, in a fixed
		/// order that differs from the tab order. Escape closes without saving. Ctrl+Return saves
		/// and closes only when this field is not empty.
		/// </summary>
		private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			TextBox txtBox=((TextBox)sender);
			// Modifiers is compared exactly, so Shift+Return or Ctrl+Shift+Return match neither
			// case and are ignored here.
			switch (e.Modifiers)
			{
			    // Plain keys only: Return, Down, Up and Escape are handled, and every other key is
			    // passed on to the text box.
			    case System.Windows.Forms.Keys.None  :
					if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Down)
					{
						// Targets are chosen by the control Name string, so renaming a text box
						// silently removes it from this navigation.
						switch (txtBox.Name)
						{
							case "txt_DownStopDelay":
								// Moving focus raises Leave on the current field first, so
								// txt_Leave validates it. A failed check can pull focus back.
								txt_StartActuatorDelay.Focus();
								txt_StartActuatorDelay.SelectAll();
							break;
							case "txt_StartActuatorDelay":
								txt_DiscargeTime.Focus();
								txt_DiscargeTime.SelectAll();
							break;
							case "txt_DiscargeTime":
								// The cleaning fields are disabled outside configuration "9", so
								// navigation jumps past them.
								if (txt_WheelCleaningXPos.Enabled == true)
								{
									txt_WheelCleaningXPos.Focus();
									txt_WheelCleaningXPos.SelectAll();
								}
                                else
								{
									// This jump leaves out both cleaning fields, whose Enabled
									// states are always set together in Load.
									txt_xCheckGlassRettif.Focus();
									txt_xCheckGlassRettif.SelectAll();
								}
							break;
							case "txt_WheelCleaningXPos":
								txt_WheelCleaningYoffset.Focus();
								txt_WheelCleaningYoffset.SelectAll();
							break;
							case "txt_WheelCleaningYoffset":
                                txt_xCheckGlassRettif.Focus();
                                txt_xCheckGlassRettif.SelectAll();
							break;
							case "txt_xCheckGlassRettif":
                                txt_DiamondXpos.Focus();
                                txt_DiamondXpos.SelectAll();
							break;
							case "txt_DiamondXpos":
                                txt_DiamondYpos.Focus();
                                txt_DiamondYpos.SelectAll();
							break;
							case "txt_DiamondYpos":
                                txt_MeasureXpos.Focus();
                                txt_MeasureXpos.SelectAll();
							break;
							case "txt_MeasureXpos":
                                txt_MeasureYpos.Focus();
                                txt_MeasureYpos.SelectAll();
							break;
							case "txt_MeasureYpos":
                                txt_CleaningTime.Focus();
                                txt_CleaningTime.SelectAll();
                            break;
							case "txt_CleaningTime":
								txt_yCheckGlassRettif.Focus();
								txt_yCheckGlassRettif.SelectAll();
							break;
							case "txt_yCheckGlassRettif":
                                txt_GrindWheelXoffset.Focus();
                                txt_GrindWheelXoffset.SelectAll();
                            break;
							case "txt_GrindWheelXoffset":
								txt_GrindWheelYoffset.Focus();
								txt_GrindWheelYoffset.SelectAll();
							// The last field, txt_GrindWheelYoffset, has no Return/Down target, so
							// focus stays put.
							break;
						}
					}
					else
					{
						// Up mirrors the Down order in reverse. txt_DownStopDelay, the first
						// field, has no Up target.
						if (e.KeyCode == System.Windows.Forms.Keys.Up)
						{
							switch (txtBox.Name)
							{
								case "txt_StartActuatorDelay":
									txt_DownStopDelay.Focus();
									txt_DownStopDelay.SelectAll();
								break;
								case "txt_DiscargeTime":
									txt_StartActuatorDelay.Focus();
									txt_StartActuatorDelay.SelectAll();
								break;
								case "txt_WheelCleaningXPos":
									txt_DiscargeTime.Focus();
									txt_DiscargeTime.SelectAll();
								break;
								case "txt_WheelCleaningYoffset":
									txt_WheelCleaningXPos.Focus();
									txt_WheelCleaningXPos.SelectAll();
								break;
								case "txt_xCheckGlassRettif":
                                    // Mirrors the skip on the way down when the cleaning fields
                                    // are disabled.
                                    if (txt_WheelCleaningYoffset.Enabled == true)
									{
										txt_WheelCleaningYoffset.Focus();
										txt_WheelCleaningYoffset.SelectAll();
									}
									else
									{
										txt_DiscargeTime.Focus();
										txt_DiscargeTime.SelectAll();
									}
								break;
								case "txt_DiamondXpos":
									txt_xCheckGlassRettif.Focus();
									txt_xCheckGlassRettif.SelectAll();
								break;
								case "txt_DiamondYpos":
                                    txt_DiamondXpos.Focus();
                                    txt_DiamondXpos.SelectAll();
                                break;
								case "txt_MeasureXpos":
                                    txt_DiamondYpos.SelectAll();
                                    txt_DiamondYpos.Focus();
                                break;
								case "txt_MeasureYpos":
                                    txt_MeasureXpos.Focus();
                                    txt_MeasureXpos.SelectAll();
                                break;
								case "txt_CleaningTime":
                                    txt_MeasureYpos.Focus();
                                    txt_MeasureYpos.SelectAll();
                                break;
								case "txt_yCheckGlassRettif":
                                    txt_CleaningTime.Focus();
                                    txt_CleaningTime.SelectAll();
                                break;
                                // Focus does nothing while a control's container is disabled. With
                                // Easy Deletion selected, gb_GrindLMT is disabled, so Up from here
                                // leaves focus where it is.
                                case "txt_GrindWheelXoffset":
                                    txt_yCheckGlassRettif.Focus();
                                    txt_yCheckGlassRettif.SelectAll();
                                break;
								case "txt_GrindWheelYoffset":
									txt_GrindWheelXoffset.Focus();
									txt_GrindWheelXoffset.SelectAll();
								break;
							}
						}
						else
						{
							// Escape closes without calling saveData, the same as Cancel. Any
							// earlier Apply writes remain.
							if (e.KeyCode == System.Windows.Forms.Keys.Escape)
							{
								this.Close();
							}
						}
					}
					break;
				// Only Ctrl on its own matches. Other combinations are not handled in this method.
				case System.Windows.Forms.Keys.Control:
					// The form's own KeyDown also handles Ctrl+Return because of KeyPreview, and
					// it may already have saved and closed before this runs.
					if (e.KeyCode == System.Windows.Forms.Keys.Return)
					{
						System.Windows.Forms.TextBox textbox=((TextBox)sender);
						// Only the focused field's text is tested here. Other fields may still be
						// empty or unchecked when saveData runs.
						if (textbox.Text!="")
						{
							saveData();
							this.Close();
						}
						else 
						{
							txtBox.Text="";
							txtBox.Select();
						}
					}
					break;
			}
		}

		/// <summary>
		/// aggDB is cleared again once the dialog is visible, so the flag only reflects Apply
		/// presses made in this session.
		/// </summary>
		private void ParametriMola_Shown(object sender, System.EventArgs e)
		{
			// Entering the first field raises txt_Enter, so its range appears in the status bar as
			// soon as the dialog shows.
			txt_DownStopDelay.Focus();
			aggDB=false;
		}

		/// <summary>
		/// Shows the allowed range of the entered field in the status bar. The times use fixed
		/// ranges in cs. Positions show the stored range converted to the display unit, followed by
		/// the unit symbol.
		/// </summary>
		private void txt_Enter(object sender, System.EventArgs e)
		{
			TextBox txtBox=((TextBox)sender);
			switch (txtBox.Name)
			{
				// These literal ranges must match the ones in checkValue. Changing one without the
				// other makes the hint disagree with the check.
				case "txt_DownStopDelay":
					statusBar1.Value = "[0 ÷ 500] cs";
				break;
				case "txt_StartActuatorDelay":
					statusBar1.Value = "[0 ÷ 500] cs";
				break;
				case "txt_DiscargeTime":
					statusBar1.Value = "[0 ÷ 1000] cs";
				break;
				case "txt_CleaningTime":
					statusBar1.Value = "[0 ÷ 1000] cs";
				break;
				case "txt_WheelCleaningXPos":
					// The unit and the raw range come from the parameter's own entry in
					// HashConfig. ConvLimiti turns them into displayable limits, and VisUM appends
					// the symbol of the current display unit.
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("XPulizia",this.HashConfig),UTILITY.GetRangeFromHashParameter("XPulizia",HashConfig)) 
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",HashConfig)));
				break;
				case "txt_WheelCleaningYoffset":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("YOffPulizia",this.HashConfig),UTILITY.GetRangeFromHashParameter("YOffPulizia",HashConfig)) 
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",HashConfig)));
				break;
				case "txt_DiamondXpos":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("xRettifMola",this.HashConfig),UTILITY.GetRangeFromHashParameter("xRettifMola",HashConfig)) 
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",HashConfig)));
				break;
				case "txt_DiamondYpos":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("yRettifMola",this.HashConfig),UTILITY.GetRangeFromHashParameter("yRettifMola",HashConfig)) 
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",HashConfig)));
				break;
				case "txt_MeasureXpos":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("xRettifMisMola",this.HashConfig),UTILITY.GetRangeFromHashParameter("xRettifMisMola",HashConfig)) 
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",HashConfig)));
				break;
				case "txt_MeasureYpos":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("yRettifMisMola",this.HashConfig),UTILITY.GetRangeFromHashParameter("yRettifMisMola",HashConfig)) 
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",HashConfig)));
				break;
				case "txt_GrindWheelXoffset":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("distXTestMola",this.HashConfig),UTILITY.GetRangeFromHashParameter("distXTestMola",HashConfig)) 
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",HashConfig)));
				break;
				case "txt_GrindWheelYoffset":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("distYTestMola",this.HashConfig),UTILITY.GetRangeFromHashParameter("distYTestMola",HashConfig)) 
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",HashConfig)));
				break;
				case "txt_xCheckGlassRettif":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("xCheckGlassRettif", this.HashConfig), UTILITY.GetRangeFromHashParameter("xCheckGlassRettif", HashConfig))
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)));
				break;
				case "txt_yCheckGlassRettif":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("yCheckGlassRettif", this.HashConfig), UTILITY.GetRangeFromHashParameter("yCheckGlassRettif", HashConfig))
						+ " " + UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", HashConfig)));
				break;
			}
		}
		/// <summary>
		/// Ctrl+Shift+F2 captures the screen of this dialog. Ctrl+Return saves if there are pending
		/// changes, then closes.
		/// </summary>
		private void ParametriMola_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Alt held together with Ctrl+Shift still matches, because only Control and Shift are
			// tested.
			if (e.Control && e.Shift && e.KeyCode == Keys.F2)
			{
				this._Global.CatturaSalvaVideata(this);
			}
			else
				if (e.Modifiers==Keys.Control && e.KeyCode == Keys.Return)
				{
					if (btn_apply.Enabled)
						saveData();
					// Marking the key as handled keeps Return from being processed further as a
					// normal key in the focused control.
					e.Handled=true;
					this.Close();
				}
		}
		/// <summary>
		/// A failed check puts focus back on the field, so the operator cannot leave it with an
		/// out-of-range value.
		/// </summary>
		private void txt_Leave(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox textbox=((TextBox)sender);
			// Any nonzero code, -1 or -2, sends focus back to the field that was just left.
			if (this.checkValue(textbox)!=0)
				textbox.Focus();
		}
		/// <summary>
		/// Returns 0 when the value is accepted or when there is nothing to check, -1 or -2 from
		/// ControllaValiditaDato otherwise. A message is shown for each failure. Empty text or an
		/// unknown field name is never checked.
		/// </summary>
		private int checkValue(TextBox textBox)
		{
			// An empty Range, left for any name without a case, makes the final test skip the
			// check and return 0.
			string Range = "";
			string Valore = "";
			int RetVal =0;
			switch (textBox.Name)
			{
				case "txt_DownStopDelay":
					// The time ranges are written as fixed literals here, while the position
					// ranges are read from HashConfig.
					Range=("[0 ÷ 500]");
					Valore=txt_DownStopDelay.Text;
					break;
				case "txt_StartActuatorDelay":
					Range=("[0 ÷ 500]");
					Valore=txt_StartActuatorDelay.Text;
					break;
				case "txt_DiscargeTime":
					Range=("[0 ÷ 1000]");
					Valore=txt_DiscargeTime.Text;
					break;
				case "txt_CleaningTime":
					Range=("[0 ÷ 1000]");
					Valore=txt_CleaningTime.Text;
					break;
				case "txt_WheelCleaningXPos":
					// If ModStrPollFraz returns different text, the assignment raises
					// txt_TextChanged and enables Apply, even though the operator typed nothing
					// new.
					Range=UTILITY.GetRangeFromHashParameter("XPulizia",this.HashConfig);
					// With display type 2 the text goes through ModStrPollFraz first, and the
					// rewritten text replaces the field content before it is checked.
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_WheelCleaningXPos.Text=_Global.ModStrPollFraz(txt_WheelCleaningXPos.Text);
					Valore=txt_WheelCleaningXPos.Text;
					break;
				case "txt_WheelCleaningYoffset":
					Range=UTILITY.GetRangeFromHashParameter("YOffPulizia",this.HashConfig);
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_WheelCleaningYoffset.Text=_Global.ModStrPollFraz(txt_WheelCleaningYoffset.Text);
					Valore=txt_WheelCleaningYoffset.Text;
					break;
				case "txt_DiamondXpos":
					Range=UTILITY.GetRangeFromHashParameter("xRettifMola",this.HashConfig);
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_DiamondXpos.Text=_Global.ModStrPollFraz(txt_DiamondXpos.Text);
					Valore=txt_DiamondXpos.Text;
					break;
				case "txt_DiamondYpos":
					Range=UTILITY.GetRangeFromHashParameter("yRettifMola",this.HashConfig);
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_DiamondYpos.Text=_Global.ModStrPollFraz(txt_DiamondYpos.Text);
					Valore=txt_DiamondYpos.Text;
					break;
				case "txt_MeasureXpos":
					Range=UTILITY.GetRangeFromHashParameter("xRettifMisMola",this.HashConfig);
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_MeasureXpos.Text=_Global.ModStrPollFraz(txt_MeasureXpos.Text);
					Valore=txt_MeasureXpos.Text;
					break;
				case "txt_MeasureYpos":
					Range=UTILITY.GetRangeFromHashParameter("yRettifMisMola",this.HashConfig);
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_MeasureYpos.Text=_Global.ModStrPollFraz(txt_MeasureYpos.Text);
					Valore=txt_MeasureYpos.Text;
					break;
				case "txt_GrindWheelXoffset":
					Range=UTILITY.GetRangeFromHashParameter("distXTestMola",this.HashConfig);
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_GrindWheelXoffset.Text=_Global.ModStrPollFraz(txt_GrindWheelXoffset.Text);
					Valore=txt_GrindWheelXoffset.Text;
					break;
				case "txt_GrindWheelYoffset":
					Range=UTILITY.GetRangeFromHashParameter("distYTestMola",this.HashConfig);
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_GrindWheelYoffset.Text=_Global.ModStrPollFraz(txt_GrindWheelYoffset.Text);
					Valore=txt_GrindWheelYoffset.Text;
					break;
				case "txt_xCheckGlassRettif":
					Range=UTILITY.GetRangeFromHashParameter("xCheckGlassRettif", this.HashConfig);
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_xCheckGlassRettif.Text=_Global.ModStrPollFraz(txt_xCheckGlassRettif.Text);
					Valore=txt_xCheckGlassRettif.Text;
					break;
				case "txt_yCheckGlassRettif":
					Range=UTILITY.GetRangeFromHashParameter("yCheckGlassRettif", this.HashConfig);
					if (Convert.ToInt32(((System.Collections.ArrayList)this._Global.CFGParameters["TIPO_VIS"])[0])==2)
						txt_yCheckGlassRettif.Text=_Global.ModStrPollFraz(txt_yCheckGlassRettif.Text);
					Valore=txt_yCheckGlassRettif.Text;
					break;
			}
			// Empty text is never range-checked. txt_TextChanged has already disabled Apply for
			// it, so it cannot be saved.
			if (Valore!="" && Range!="")
			{
				// The range separator "÷" is replaced with "%" before the range is passed to
				// ControllaValiditaDato.
				Range = Range.Replace("÷","%");
				// Positions are converted to mm so they are compared against the stored mm range.
				// The four times are checked as entered, in cs. Here the unit comes from
				// _Global.CFGParameters, not from HashConfig.
				if (textBox.Name != "txt_DownStopDelay" && textBox.Name != "txt_StartActuatorDelay" && textBox.Name != "txt_DiscargeTime" && textBox.Name != "txt_CleaningTime")
					Valore=UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",this._Global.CFGParameters)),Valore);
				// ControllaValiditaDato receives the "%"-separated range and the value in mm or
				// cs. Its return code alone decides which message is shown.
				RetVal=_Global.ControllaValiditaDato(Range,Valore);
				// The message text for each code is fetched through _Global.EstraiMsgDaDB by
				// index, using the chosen configuration and the current language.
				if (RetVal==-1)
				{
					int IndMessaggio = 1003;
					MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IndMessaggio.ToString(),_Global.ConfigurazioneScelta,_Global.CurrentLanguage)  , MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK,_Global.CurrentLanguage);
					// Selecting all text lets the operator overwrite the rejected value at once
					// when focus returns.
					textBox.SelectAll();
				}
				else
				{
					// The -2 case shows a yes/no message, but the answer is not used. The field
					// keeps focus in both cases.
					if (RetVal==-2)
					{
						int IndMessaggio = 1002;
						MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(IndMessaggio.ToString(),_Global.ConfigurazioneScelta,_Global.CurrentLanguage)  , MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_YESNO,_Global.CurrentLanguage);
						textBox.SelectAll();
					}
				}
			}
			// Returns 0 when no message was shown, so txt_Leave lets focus move on.
			return RetVal;
		}
        /// <summary>
        /// Only the components container is released here. base.Dispose disposes the child controls
        /// of the form.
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
		/// Applies the localized resources for the current UI culture and wires all handlers. Both
		/// panels route MouseEnter and Enter to p_Enter, MouseLeave and Leave to p_Leave, and Click
		/// to p_Click. Each of the fourteen editable text boxes gets Enter, Leave, TextChanged and
		/// KeyDown. txt_GrindType and the radio buttons get no handlers.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurazioneMACCHINA.ParametriMola));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.gb_GuardType = new System.Windows.Forms.GroupBox();
            this.rb_Bistable = new System.Windows.Forms.RadioButton();
            this.rb_Monostable = new System.Windows.Forms.RadioButton();
            this.gb_GrindRettifyMode = new System.Windows.Forms.GroupBox();
            this.rb_Bridge = new System.Windows.Forms.RadioButton();
            this.rb_Carriage = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.p_EasyDeletion = new System.Windows.Forms.Panel();
            this.p_LMT = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_GrindType = new System.Windows.Forms.TextBox();
            this.txt_DiamondYpos = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_MeasureXpos = new System.Windows.Forms.TextBox();
            this.txt_DiamondXpos = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_MeasureYpos = new System.Windows.Forms.TextBox();
            this.txt_CleaningTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_WheelCleaningYoffset = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_WheelCleaningXPos = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_DiscargeTime = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_GrindWheelXoffset = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_GrindWheelYoffset = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_DownStopDelay = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_StartActuatorDelay = new System.Windows.Forms.TextBox();
            this.gb_GrindLMT = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_xCheckGlassRettif = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_yCheckGlassRettif = new System.Windows.Forms.TextBox();
            this.statusBar1 = new StatusBar.StatusBar();
            this.gb_Offset = new System.Windows.Forms.GroupBox();
            this.gb_GuardType.SuspendLayout();
            this.gb_GrindRettifyMode.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gb_GrindLMT.SuspendLayout();
            this.gb_Offset.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleDescription = null;
            this.btn_cancel.AccessibleName = null;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.BackgroundImage = null;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.ForeColor = System.Drawing.Color.Black;
            this.btn_cancel.Name = "btn_cancel";
            this.toolTip.SetToolTip(this.btn_cancel, resources.GetString("btn_cancel.ToolTip"));
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_apply
            // 
            this.btn_apply.AccessibleDescription = null;
            this.btn_apply.AccessibleName = null;
            resources.ApplyResources(this.btn_apply, "btn_apply");
            this.btn_apply.BackgroundImage = null;
            this.btn_apply.ForeColor = System.Drawing.Color.Black;
            this.btn_apply.Name = "btn_apply";
            this.toolTip.SetToolTip(this.btn_apply, resources.GetString("btn_apply.ToolTip"));
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.AccessibleDescription = null;
            this.btn_ok.AccessibleName = null;
            resources.ApplyResources(this.btn_ok, "btn_ok");
            this.btn_ok.BackgroundImage = null;
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Name = "btn_ok";
            this.toolTip.SetToolTip(this.btn_ok, resources.GetString("btn_ok.ToolTip"));
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // gb_GuardType
            // 
            this.gb_GuardType.AccessibleDescription = null;
            this.gb_GuardType.AccessibleName = null;
            resources.ApplyResources(this.gb_GuardType, "gb_GuardType");
            this.gb_GuardType.BackgroundImage = null;
            this.gb_GuardType.Controls.Add(this.rb_Bistable);
            this.gb_GuardType.Controls.Add(this.rb_Monostable);
            this.gb_GuardType.ForeColor = System.Drawing.Color.Black;
            this.gb_GuardType.Name = "gb_GuardType";
            this.gb_GuardType.TabStop = false;
            this.toolTip.SetToolTip(this.gb_GuardType, resources.GetString("gb_GuardType.ToolTip"));
            // 
            // rb_Bistable
            // 
            this.rb_Bistable.AccessibleDescription = null;
            this.rb_Bistable.AccessibleName = null;
            resources.ApplyResources(this.rb_Bistable, "rb_Bistable");
            this.rb_Bistable.BackgroundImage = null;
            this.rb_Bistable.Name = "rb_Bistable";
            this.rb_Bistable.TabStop = true;
            this.toolTip.SetToolTip(this.rb_Bistable, resources.GetString("rb_Bistable.ToolTip"));
            this.rb_Bistable.UseVisualStyleBackColor = true;
            // 
            // rb_Monostable
            // 
            this.rb_Monostable.AccessibleDescription = null;
            this.rb_Monostable.AccessibleName = null;
            resources.ApplyResources(this.rb_Monostable, "rb_Monostable");
            this.rb_Monostable.BackgroundImage = null;
            this.rb_Monostable.Name = "rb_Monostable";
            this.rb_Monostable.TabStop = true;
            this.toolTip.SetToolTip(this.rb_Monostable, resources.GetString("rb_Monostable.ToolTip"));
            this.rb_Monostable.UseVisualStyleBackColor = true;
            // 
            // gb_GrindRettifyMode
            // 
            this.gb_GrindRettifyMode.AccessibleDescription = null;
            this.gb_GrindRettifyMode.AccessibleName = null;
            resources.ApplyResources(this.gb_GrindRettifyMode, "gb_GrindRettifyMode");
            this.gb_GrindRettifyMode.BackgroundImage = null;
            this.gb_GrindRettifyMode.Controls.Add(this.rb_Bridge);
            this.gb_GrindRettifyMode.Controls.Add(this.rb_Carriage);
            this.gb_GrindRettifyMode.ForeColor = System.Drawing.Color.Black;
            this.gb_GrindRettifyMode.Name = "gb_GrindRettifyMode";
            this.gb_GrindRettifyMode.TabStop = false;
            this.toolTip.SetToolTip(this.gb_GrindRettifyMode, resources.GetString("gb_GrindRettifyMode.ToolTip"));
            // 
            // rb_Bridge
            // 
            this.rb_Bridge.AccessibleDescription = null;
            this.rb_Bridge.AccessibleName = null;
            resources.ApplyResources(this.rb_Bridge, "rb_Bridge");
            this.rb_Bridge.BackgroundImage = null;
            this.rb_Bridge.Name = "rb_Bridge";
            this.rb_Bridge.TabStop = true;
            this.toolTip.SetToolTip(this.rb_Bridge, resources.GetString("rb_Bridge.ToolTip"));
            this.rb_Bridge.UseVisualStyleBackColor = true;
            // 
            // rb_Carriage
            // 
            this.rb_Carriage.AccessibleDescription = null;
            this.rb_Carriage.AccessibleName = null;
            resources.ApplyResources(this.rb_Carriage, "rb_Carriage");
            this.rb_Carriage.BackgroundImage = null;
            this.rb_Carriage.Name = "rb_Carriage";
            this.rb_Carriage.TabStop = true;
            this.toolTip.SetToolTip(this.rb_Carriage, resources.GetString("rb_Carriage.ToolTip"));
            this.rb_Carriage.UseVisualStyleBackColor = true;
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.p_EasyDeletion);
            this.groupBox3.Controls.Add(this.p_LMT);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txt_GrindType);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // p_EasyDeletion
            // 
            this.p_EasyDeletion.AccessibleDescription = null;
            this.p_EasyDeletion.AccessibleName = null;
            resources.ApplyResources(this.p_EasyDeletion, "p_EasyDeletion");
            this.p_EasyDeletion.Font = null;
            this.p_EasyDeletion.Name = "p_EasyDeletion";
            this.toolTip.SetToolTip(this.p_EasyDeletion, resources.GetString("p_EasyDeletion.ToolTip"));
            this.p_EasyDeletion.Enter += new System.EventHandler(this.p_Enter);
            this.p_EasyDeletion.MouseLeave += new System.EventHandler(this.p_Leave);
            this.p_EasyDeletion.Click += new System.EventHandler(this.p_Click);
            this.p_EasyDeletion.Leave += new System.EventHandler(this.p_Leave);
            this.p_EasyDeletion.MouseEnter += new System.EventHandler(this.p_Enter);
            // 
            // p_LMT
            // 
            this.p_LMT.AccessibleDescription = null;
            this.p_LMT.AccessibleName = null;
            resources.ApplyResources(this.p_LMT, "p_LMT");
            this.p_LMT.Font = null;
            this.p_LMT.Name = "p_LMT";
            this.toolTip.SetToolTip(this.p_LMT, resources.GetString("p_LMT.ToolTip"));
            this.p_LMT.Enter += new System.EventHandler(this.p_Enter);
            this.p_LMT.MouseLeave += new System.EventHandler(this.p_Leave);
            this.p_LMT.Click += new System.EventHandler(this.p_Click);
            this.p_LMT.Leave += new System.EventHandler(this.p_Leave);
            this.p_LMT.MouseEnter += new System.EventHandler(this.p_Enter);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // txt_GrindType
            // 
            this.txt_GrindType.AccessibleDescription = null;
            this.txt_GrindType.AccessibleName = null;
            resources.ApplyResources(this.txt_GrindType, "txt_GrindType");
            this.txt_GrindType.BackgroundImage = null;
            this.txt_GrindType.ForeColor = System.Drawing.Color.Black;
            this.txt_GrindType.Name = "txt_GrindType";
            this.toolTip.SetToolTip(this.txt_GrindType, resources.GetString("txt_GrindType.ToolTip"));
            // 
            // txt_DiamondYpos
            // 
            this.txt_DiamondYpos.AccessibleDescription = null;
            this.txt_DiamondYpos.AccessibleName = null;
            resources.ApplyResources(this.txt_DiamondYpos, "txt_DiamondYpos");
            this.txt_DiamondYpos.BackgroundImage = null;
            this.txt_DiamondYpos.ForeColor = System.Drawing.Color.Black;
            this.txt_DiamondYpos.Name = "txt_DiamondYpos";
            this.toolTip.SetToolTip(this.txt_DiamondYpos, resources.GetString("txt_DiamondYpos.ToolTip"));
            this.txt_DiamondYpos.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_DiamondYpos.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_DiamondYpos.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_DiamondYpos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = null;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            this.toolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = null;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            this.toolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // txt_MeasureXpos
            // 
            this.txt_MeasureXpos.AccessibleDescription = null;
            this.txt_MeasureXpos.AccessibleName = null;
            resources.ApplyResources(this.txt_MeasureXpos, "txt_MeasureXpos");
            this.txt_MeasureXpos.BackgroundImage = null;
            this.txt_MeasureXpos.ForeColor = System.Drawing.Color.Black;
            this.txt_MeasureXpos.Name = "txt_MeasureXpos";
            this.toolTip.SetToolTip(this.txt_MeasureXpos, resources.GetString("txt_MeasureXpos.ToolTip"));
            this.txt_MeasureXpos.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_MeasureXpos.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_MeasureXpos.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_MeasureXpos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_DiamondXpos
            // 
            this.txt_DiamondXpos.AccessibleDescription = null;
            this.txt_DiamondXpos.AccessibleName = null;
            resources.ApplyResources(this.txt_DiamondXpos, "txt_DiamondXpos");
            this.txt_DiamondXpos.BackgroundImage = null;
            this.txt_DiamondXpos.ForeColor = System.Drawing.Color.Black;
            this.txt_DiamondXpos.Name = "txt_DiamondXpos";
            this.toolTip.SetToolTip(this.txt_DiamondXpos, resources.GetString("txt_DiamondXpos.ToolTip"));
            this.txt_DiamondXpos.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_DiamondXpos.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_DiamondXpos.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_DiamondXpos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = null;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            this.toolTip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = null;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            this.toolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // txt_MeasureYpos
            // 
            this.txt_MeasureYpos.AccessibleDescription = null;
            this.txt_MeasureYpos.AccessibleName = null;
            resources.ApplyResources(this.txt_MeasureYpos, "txt_MeasureYpos");
            this.txt_MeasureYpos.BackgroundImage = null;
            this.txt_MeasureYpos.ForeColor = System.Drawing.Color.Black;
            this.txt_MeasureYpos.Name = "txt_MeasureYpos";
            this.toolTip.SetToolTip(this.txt_MeasureYpos, resources.GetString("txt_MeasureYpos.ToolTip"));
            this.txt_MeasureYpos.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_MeasureYpos.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_MeasureYpos.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_MeasureYpos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_CleaningTime
            // 
            this.txt_CleaningTime.AccessibleDescription = null;
            this.txt_CleaningTime.AccessibleName = null;
            resources.ApplyResources(this.txt_CleaningTime, "txt_CleaningTime");
            this.txt_CleaningTime.BackgroundImage = null;
            this.txt_CleaningTime.ForeColor = System.Drawing.Color.Black;
            this.txt_CleaningTime.Name = "txt_CleaningTime";
            this.toolTip.SetToolTip(this.txt_CleaningTime, resources.GetString("txt_CleaningTime.ToolTip"));
            this.txt_CleaningTime.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_CleaningTime.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_CleaningTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_CleaningTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = null;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // txt_WheelCleaningYoffset
            // 
            this.txt_WheelCleaningYoffset.AccessibleDescription = null;
            this.txt_WheelCleaningYoffset.AccessibleName = null;
            resources.ApplyResources(this.txt_WheelCleaningYoffset, "txt_WheelCleaningYoffset");
            this.txt_WheelCleaningYoffset.BackgroundImage = null;
            this.txt_WheelCleaningYoffset.ForeColor = System.Drawing.Color.Black;
            this.txt_WheelCleaningYoffset.Name = "txt_WheelCleaningYoffset";
            this.toolTip.SetToolTip(this.txt_WheelCleaningYoffset, resources.GetString("txt_WheelCleaningYoffset.ToolTip"));
            this.txt_WheelCleaningYoffset.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_WheelCleaningYoffset.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_WheelCleaningYoffset.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_WheelCleaningYoffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = null;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // txt_WheelCleaningXPos
            // 
            this.txt_WheelCleaningXPos.AccessibleDescription = null;
            this.txt_WheelCleaningXPos.AccessibleName = null;
            resources.ApplyResources(this.txt_WheelCleaningXPos, "txt_WheelCleaningXPos");
            this.txt_WheelCleaningXPos.BackgroundImage = null;
            this.txt_WheelCleaningXPos.ForeColor = System.Drawing.Color.Black;
            this.txt_WheelCleaningXPos.Name = "txt_WheelCleaningXPos";
            this.toolTip.SetToolTip(this.txt_WheelCleaningXPos, resources.GetString("txt_WheelCleaningXPos.ToolTip"));
            this.txt_WheelCleaningXPos.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_WheelCleaningXPos.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_WheelCleaningXPos.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_WheelCleaningXPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = null;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // txt_DiscargeTime
            // 
            this.txt_DiscargeTime.AccessibleDescription = null;
            this.txt_DiscargeTime.AccessibleName = null;
            resources.ApplyResources(this.txt_DiscargeTime, "txt_DiscargeTime");
            this.txt_DiscargeTime.BackgroundImage = null;
            this.txt_DiscargeTime.ForeColor = System.Drawing.Color.Black;
            this.txt_DiscargeTime.Name = "txt_DiscargeTime";
            this.toolTip.SetToolTip(this.txt_DiscargeTime, resources.GetString("txt_DiscargeTime.ToolTip"));
            this.txt_DiscargeTime.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_DiscargeTime.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_DiscargeTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_DiscargeTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label24
            // 
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = null;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Name = "label24";
            this.toolTip.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = null;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            this.toolTip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // txt_GrindWheelXoffset
            // 
            this.txt_GrindWheelXoffset.AccessibleDescription = null;
            this.txt_GrindWheelXoffset.AccessibleName = null;
            resources.ApplyResources(this.txt_GrindWheelXoffset, "txt_GrindWheelXoffset");
            this.txt_GrindWheelXoffset.BackgroundImage = null;
            this.txt_GrindWheelXoffset.ForeColor = System.Drawing.Color.Black;
            this.txt_GrindWheelXoffset.Name = "txt_GrindWheelXoffset";
            this.toolTip.SetToolTip(this.txt_GrindWheelXoffset, resources.GetString("txt_GrindWheelXoffset.ToolTip"));
            this.txt_GrindWheelXoffset.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_GrindWheelXoffset.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_GrindWheelXoffset.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_GrindWheelXoffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label25
            // 
            this.label25.AccessibleDescription = null;
            this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = null;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Name = "label25";
            this.toolTip.SetToolTip(this.label25, resources.GetString("label25.ToolTip"));
            // 
            // txt_GrindWheelYoffset
            // 
            this.txt_GrindWheelYoffset.AccessibleDescription = null;
            this.txt_GrindWheelYoffset.AccessibleName = null;
            resources.ApplyResources(this.txt_GrindWheelYoffset, "txt_GrindWheelYoffset");
            this.txt_GrindWheelYoffset.BackgroundImage = null;
            this.txt_GrindWheelYoffset.ForeColor = System.Drawing.Color.Black;
            this.txt_GrindWheelYoffset.Name = "txt_GrindWheelYoffset";
            this.toolTip.SetToolTip(this.txt_GrindWheelYoffset, resources.GetString("txt_GrindWheelYoffset.ToolTip"));
            this.txt_GrindWheelYoffset.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_GrindWheelYoffset.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_GrindWheelYoffset.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_GrindWheelYoffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = null;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // txt_DownStopDelay
            // 
            this.txt_DownStopDelay.AccessibleDescription = null;
            this.txt_DownStopDelay.AccessibleName = null;
            resources.ApplyResources(this.txt_DownStopDelay, "txt_DownStopDelay");
            this.txt_DownStopDelay.BackgroundImage = null;
            this.txt_DownStopDelay.ForeColor = System.Drawing.Color.Black;
            this.txt_DownStopDelay.Name = "txt_DownStopDelay";
            this.toolTip.SetToolTip(this.txt_DownStopDelay, resources.GetString("txt_DownStopDelay.ToolTip"));
            this.txt_DownStopDelay.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_DownStopDelay.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_DownStopDelay.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_DownStopDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = null;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // txt_StartActuatorDelay
            // 
            this.txt_StartActuatorDelay.AccessibleDescription = null;
            this.txt_StartActuatorDelay.AccessibleName = null;
            resources.ApplyResources(this.txt_StartActuatorDelay, "txt_StartActuatorDelay");
            this.txt_StartActuatorDelay.BackgroundImage = null;
            this.txt_StartActuatorDelay.ForeColor = System.Drawing.Color.Black;
            this.txt_StartActuatorDelay.Name = "txt_StartActuatorDelay";
            this.toolTip.SetToolTip(this.txt_StartActuatorDelay, resources.GetString("txt_StartActuatorDelay.ToolTip"));
            this.txt_StartActuatorDelay.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_StartActuatorDelay.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_StartActuatorDelay.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_StartActuatorDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // gb_GrindLMT
            // 
            this.gb_GrindLMT.AccessibleDescription = null;
            this.gb_GrindLMT.AccessibleName = null;
            resources.ApplyResources(this.gb_GrindLMT, "gb_GrindLMT");
            this.gb_GrindLMT.BackColor = System.Drawing.Color.Transparent;
            this.gb_GrindLMT.BackgroundImage = null;
            this.gb_GrindLMT.Controls.Add(this.label9);
            this.gb_GrindLMT.Controls.Add(this.txt_xCheckGlassRettif);
            this.gb_GrindLMT.Controls.Add(this.label12);
            this.gb_GrindLMT.Controls.Add(this.txt_yCheckGlassRettif);
            this.gb_GrindLMT.Controls.Add(this.txt_StartActuatorDelay);
            this.gb_GrindLMT.Controls.Add(this.label1);
            this.gb_GrindLMT.Controls.Add(this.txt_DownStopDelay);
            this.gb_GrindLMT.Controls.Add(this.label2);
            this.gb_GrindLMT.Controls.Add(this.label14);
            this.gb_GrindLMT.Controls.Add(this.txt_DiscargeTime);
            this.gb_GrindLMT.Controls.Add(this.label4);
            this.gb_GrindLMT.Controls.Add(this.txt_WheelCleaningXPos);
            this.gb_GrindLMT.Controls.Add(this.label5);
            this.gb_GrindLMT.Controls.Add(this.txt_WheelCleaningYoffset);
            this.gb_GrindLMT.Controls.Add(this.label6);
            this.gb_GrindLMT.Controls.Add(this.txt_CleaningTime);
            this.gb_GrindLMT.Controls.Add(this.txt_MeasureYpos);
            this.gb_GrindLMT.Controls.Add(this.label7);
            this.gb_GrindLMT.Controls.Add(this.label11);
            this.gb_GrindLMT.Controls.Add(this.txt_DiamondXpos);
            this.gb_GrindLMT.Controls.Add(this.txt_MeasureXpos);
            this.gb_GrindLMT.Controls.Add(this.label8);
            this.gb_GrindLMT.Controls.Add(this.label10);
            this.gb_GrindLMT.Controls.Add(this.txt_DiamondYpos);
            this.gb_GrindLMT.ForeColor = System.Drawing.Color.Black;
            this.gb_GrindLMT.Name = "gb_GrindLMT";
            this.gb_GrindLMT.TabStop = false;
            this.toolTip.SetToolTip(this.gb_GrindLMT, resources.GetString("gb_GrindLMT.ToolTip"));
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = null;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            this.toolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // txt_xCheckGlassRettif
            // 
            this.txt_xCheckGlassRettif.AccessibleDescription = null;
            this.txt_xCheckGlassRettif.AccessibleName = null;
            resources.ApplyResources(this.txt_xCheckGlassRettif, "txt_xCheckGlassRettif");
            this.txt_xCheckGlassRettif.BackgroundImage = null;
            this.txt_xCheckGlassRettif.ForeColor = System.Drawing.Color.Black;
            this.txt_xCheckGlassRettif.Name = "txt_xCheckGlassRettif";
            this.toolTip.SetToolTip(this.txt_xCheckGlassRettif, resources.GetString("txt_xCheckGlassRettif.ToolTip"));
            this.txt_xCheckGlassRettif.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_xCheckGlassRettif.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_xCheckGlassRettif.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_xCheckGlassRettif.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = null;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            this.toolTip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // txt_yCheckGlassRettif
            // 
            this.txt_yCheckGlassRettif.AccessibleDescription = null;
            this.txt_yCheckGlassRettif.AccessibleName = null;
            resources.ApplyResources(this.txt_yCheckGlassRettif, "txt_yCheckGlassRettif");
            this.txt_yCheckGlassRettif.BackgroundImage = null;
            this.txt_yCheckGlassRettif.ForeColor = System.Drawing.Color.Black;
            this.txt_yCheckGlassRettif.Name = "txt_yCheckGlassRettif";
            this.toolTip.SetToolTip(this.txt_yCheckGlassRettif, resources.GetString("txt_yCheckGlassRettif.ToolTip"));
            this.txt_yCheckGlassRettif.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_yCheckGlassRettif.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_yCheckGlassRettif.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_yCheckGlassRettif.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // statusBar1
            // 
            this.statusBar1.AccessibleDescription = null;
            this.statusBar1.AccessibleName = null;
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.BackgroundImage = null;
            this.statusBar1.ForeColor = System.Drawing.Color.Olive;
            this.statusBar1.Name = "statusBar1";
            this.toolTip.SetToolTip(this.statusBar1, resources.GetString("statusBar1.ToolTip"));
            this.statusBar1.Value = "";
            // 
            // gb_Offset
            // 
            this.gb_Offset.AccessibleDescription = null;
            this.gb_Offset.AccessibleName = null;
            resources.ApplyResources(this.gb_Offset, "gb_Offset");
            this.gb_Offset.BackgroundImage = null;
            this.gb_Offset.Controls.Add(this.txt_GrindWheelYoffset);
            this.gb_Offset.Controls.Add(this.label24);
            this.gb_Offset.Controls.Add(this.label25);
            this.gb_Offset.Controls.Add(this.txt_GrindWheelXoffset);
            this.gb_Offset.Font = null;
            this.gb_Offset.Name = "gb_Offset";
            this.gb_Offset.TabStop = false;
            this.toolTip.SetToolTip(this.gb_Offset, resources.GetString("gb_Offset.ToolTip"));
            // 
            // ParametriMola
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.gb_Offset);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gb_GrindRettifyMode);
            this.Controls.Add(this.gb_GuardType);
            this.Controls.Add(this.gb_GrindLMT);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParametriMola";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Shown += new System.EventHandler(this.ParametriMola_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParametriMola_KeyDown);
            this.Load += new System.EventHandler(this.GrindParameters_Load);
            this.gb_GuardType.ResumeLayout(false);
            this.gb_GuardType.PerformLayout();
            this.gb_GrindRettifyMode.ResumeLayout(false);
            this.gb_GrindRettifyMode.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gb_GrindLMT.ResumeLayout(false);
            this.gb_GrindLMT.PerformLayout();
            this.gb_Offset.ResumeLayout(false);
            this.gb_Offset.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}

/*
 * Edits a set of machine parameters held in the shared _Global.CFGParameters table and writes
 * changes back through _Global.refreshHTandDBValue. The constructor sets the thread's UI culture
 * and builds the controls. Load then fills most controls and sets the squaring-type flags. Shown,
 * which runs after Load, applies the visibility rules that depend on configuration, fills the
 * remaining values and may restore a stored thickness mode. Filling controls raises their change
 * handlers, so Load and Shown both end by disabling Apply, whose Enabled state acts as the
 * unsaved-changes flag. Typed values reach checkValue through txt_Leave or Ctrl+Enter, and
 * SalvaSuDB stores every field and then posts PARAMDATAVALUECHANGED to the RTX queue.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Text;
using DLL_GLOBAL;
using DLL_GLOBAL.MESSAGGI;
using DLL_UTILITY;
using System.Collections.Generic;
using DLL_MessageDialog;


namespace PELLATRA
{
	/// <summary>
	/// Settings dialog that loads machine parameters from _Global.CFGParameters into the controls,
	/// checks each edited value against its configured range, and writes the values back through
	/// refreshHTandDBValue. Apply starts disabled and is enabled by any edit. OK and Apply save
	/// only while Apply is enabled.
	/// </summary>
	public class Parameters3 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rb_XPosition;
		private System.Windows.Forms.RadioButton rb_Stop;
		private System.Windows.Forms.RadioButton rb_Home;
		private System.Windows.Forms.TextBox txt_EndXPosition;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_apply;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.TextBox txt_TempoLentaCinghie;
		private System.Windows.Forms.Label lbl_TempoLentaCinghie;
		private System.Windows.Forms.Label lbl_TempoSq;
		private System.Windows.Forms.TextBox txt_TempoSq;
		private System.Windows.Forms.Label lbl_RitPartTagli;
		private System.Windows.Forms.TextBox txt_RitPartTagli;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txt_MinDim;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txt_MaxDim;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gb_TranspFans;
        private System.Windows.Forms.RadioButton rb_NoTransFans;
		private System.Windows.Forms.RadioButton rb_YesTransFans;
        private System.Windows.Forms.CheckBox ck_VentilatoriFineCiclo;
		
		private System.Windows.Forms.GroupBox gb_LetturaSpessore;
		private System.Windows.Forms.RadioButton rb_YesA;
		private System.Windows.Forms.RadioButton rb_YesS;
		private System.Windows.Forms.RadioButton rb_No;
		private System.Windows.Forms.CheckBox ck_Vuot;
		private System.Windows.Forms.CheckBox ck_Verific;		
		private System.Windows.Forms.CheckBox ck_Angol;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton rb_AutoTransFans;
		private StatusBar.StatusBar statusBar1;
		private System.Windows.Forms.GroupBox groupBox3;

		/// <summary>
		/// Designer component container; Dispose releases it when the form is disposed with
		/// disposing set to true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox ck_HPShapes;
		/// <summary>
		/// Taken once from the culture of the thread that builds the form. It is used to turn a
		/// typed "." into the local decimal separator.
		/// </summary>
		string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
		/// <summary>
		/// Shared application state passed in by the caller. Every read of parameters and every
		/// write, message and PLC flag in this form goes through this one object.
		/// </summary>
		private Global _Global;
		private System.Windows.Forms.GroupBox gbSquaring;
		private System.Windows.Forms.ComboBox cb_SquarType;
		private System.Windows.Forms.GroupBox gbSquaringE;
		private System.Windows.Forms.ComboBox cb_SquarTypeE;
		private System.Windows.Forms.GroupBox gb_ZalreviaParam;
		private System.Windows.Forms.CheckBox cb_DisabPresLastra;
		private System.Windows.Forms.CheckBox cb_DisabAvvic;
        private System.Windows.Forms.Button btn_bkm;
        private System.Windows.Forms.CheckBox cb_DisLatMecSquar;
        private System.Windows.Forms.GroupBox gb_ParametriPLC_GI;
        private System.Windows.Forms.CheckBox cb_PLCFunzLocale;
        private System.Windows.Forms.Button btn_ForceWrite;
        private System.Windows.Forms.Button btn_ResetConsVal;
        private System.Windows.Forms.Button btn_view;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ListBox lb_DBRead;
        private System.Windows.Forms.GroupBox gb_SMParam;
        private System.Windows.Forms.CheckBox cb_DisabRemConn;

        /// <summary>
        /// Set by Load when a squaring type was found that may be changed. Shown reads it, together
        /// with freeSquarChange, to decide whether either squaring combo is shown.
        /// </summary>
        private bool ModifSquarType = false;
        /// <summary>
        /// True when MachineId is one of the ids listed in Load. It decides which squaring combo
        /// Shown may reveal and which combo SalvaSuDB reads. It also skips the work-mode check in
        /// Abilita_btn_apply_Click.
        /// </summary>
        private bool SoloElettronica = false;
        /// <summary>
        /// A new BKM dialog is built on each click of btn_bkm; this field only keeps the latest
        /// one.
        /// </summary>
        private ConfigurazioneMACCHINA.BKMParameters _BKM_configuration;

        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txt_YFrontal_OffsetElectronicSquaring;
        private System.Windows.Forms.CheckBox cb_SpessDaFile;
        /// <summary>
        /// Kept between clicks so btn_PLCFunzSpec_Click can close an earlier instance before
        /// opening a new one.
        /// </summary>
        private PLCFunzioniSpeciali _PLCFunzioniSpeciali;
        private Button btn_PLCFunzSpec;
        private Label lbl_timeTFC;
        private TextBox txt_timeTFC;

		public Parameters3(Global _Glob)
		{
			// Stored before anything else, because the UI culture on the next line is read from
			// it.
			this._Global = _Glob;
			//
			// Required for Windows Form Designer support
			//
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
			InitializeComponent();			
		}
		
		/// <summary>
		/// Reads each setting from CFGParameters and puts it in its control. Where a parameter is
		/// missing or holds an unexpected value, the code leaves the control in its designer state
		/// instead of failing. The int.Parse calls below are the exception: they throw on a null or
		/// non-numeric value.
		/// </summary>
		private void Parameters3_Load(object sender, System.EventArgs e)
		{
			int Accessori=0;
			int MeasureDim=0;
			string FlagFineTaglio="";
								
			// Convert.ToInt32 returns 0 for a null string, so a missing Accessori behaves like a
			// value with no bits set.
			Accessori=Convert.ToInt32(UTILITY.GetValueFromHashParameter("Accessori",_Global.CFGParameters));
			FlagFineTaglio=UTILITY.GetValueFromHashParameter("FlagFineTaglio",_Global.CFGParameters);
			// Only "1", "4" and "2" select a radio. Any other stored value, like a missing one,
			// leaves all three unchecked. SalvaSuDB then writes 0 for FlagFineTaglio.
			if(FlagFineTaglio!=null)
			{
				switch(FlagFineTaglio)
				{
					case "1":
						// Setting Checked from code does not raise Click, so rb_Click does not run
						// during load. That is why the "2" case enables the end-position box
						// itself.
						rb_Home.Checked=true;
						break;
					case "4":
						rb_Stop.Checked=true; 
						break;
					case "2":
						rb_XPosition.Checked=true;		
						txt_EndXPosition.Enabled=true;
						break;
				}
			}	
			
			// In display mode 0 the value is rounded to two decimals before conversion. Other
			// modes convert the stored value unrounded.
			if(Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0])== 0)
				txt_EndXPosition.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),System.Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("PosFineTaglio",_Global.CFGParameters)),2));
			else txt_EndXPosition.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("PosFineTaglio",_Global.CFGParameters)));
	
         
            // Curved glass shows all three time fields. Nothing in Load hides them again, so they
            // keep their designer visibility when the bit is clear.
            if((Accessori & (int)Enumerazioni.Accessori_Bit.TRANSFORMER_CURVED_GLASS)!=0)
            {
                    lbl_TempoLentaCinghie.Visible=true;
                    txt_TempoLentaCinghie.Visible=true;
                    lbl_TempoSq.Visible=true;
                    txt_TempoSq.Visible=true;
                    lbl_RitPartTagli.Visible=true;
                    txt_RitPartTagli.Visible=true;
            }
            // Dual line shows only the start-delay field, even when the curved-glass bit is clear.
            if(_Global.DualLine)
            {
                lbl_RitPartTagli.Visible=true;
                txt_RitPartTagli.Visible=true;
            }

			// The time fields are shown as stored, with no unit conversion or rounding. SalvaSuDB
			// writes their text back the same way.
			txt_TempoLentaCinghie.Text=UTILITY.GetValueFromHashParameter("TempoLentaCinghie",_Global.CFGParameters);
			txt_TempoSq.Text=UTILITY.GetValueFromHashParameter("tempoSquadr",_Global.CFGParameters);
            

			txt_RitPartTagli.Text=UTILITY.GetValueFromHashParameter("delta_t",_Global.CFGParameters);
			
			// MeasureDim uses int.Parse, so a missing or non-numeric value throws here, unlike the
			// Convert.ToInt32 read of Accessori.
			MeasureDim=int.Parse(UTILITY.GetValueFromHashParameter("MeasureDim",_Global.CFGParameters));
			
			// Each bit checks one box. For example, a stored 6 checks ck_Verific and ck_Angol and
			// leaves ck_Vuot as designed.
			if((MeasureDim & 1)!=0)
				ck_Vuot.Checked=true;
			// ck_Verific is set before ck_Angol. Checking it raises ck_Verific_CheckedChanged,
			// which enables ck_Angol. A stored 4 without bit 2 checks ck_Angol without that
			// handler having run.
			if((MeasureDim & 2)!=0)
				ck_Verific.Checked=true;
			if((MeasureDim & 4)!=0)
				ck_Angol.Checked=true;			
        
            // The size limits follow the same rounding rule as the end position: two decimals only
            // in display mode 0.
            if(Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0])== 0)
            {
                txt_MinDim.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),System.Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("QuotaMinima",_Global.CFGParameters)),2));
                txt_MaxDim.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),System.Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("QuotaMassima",_Global.CFGParameters)),2));
            }
            else
            {
                txt_MinDim.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("QuotaMinima",_Global.CFGParameters)));
                txt_MaxDim.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("QuotaMassima",_Global.CFGParameters)));
            }
			
			

			// Only the value 1 checks the box. The box is never unchecked here, so with any other
			// value it keeps its designer state.
			if(int.Parse(UTILITY.GetValueFromHashParameter("BascAutoFans",_Global.CFGParameters))==1)
				ck_VentilatoriFineCiclo.Checked=true;

			// Thickness reading is available only with the ATTUATORI_ELETTRICI accessory bit.
			// Without it, the mode is forced to NONE and written back at load, even if the dialog
			// is cancelled.
			gb_LetturaSpessore.Enabled=!((Convert.ToInt32(UTILITY.GetValueFromHashParameter("Accessori",_Global.CFGParameters)) & (int)Enumerazioni.Accessori_Bit.ATTUATORI_ELETTRICI)==0);
			if (!gb_LetturaSpessore.Enabled)
			{
				rb_No.Checked=true;
				// NONE is written as the enum's value here, while SalvaSuDB writes the literal 1
				// for the same choice.
				_Global.refreshHTandDBValue("TheBigOneCfg","ReadThickMode",((int)Enumerazioni.READ_THICK_MODE.NONE).ToString());
			}
			else
				switch((Enumerazioni.READ_THICK_MODE)Convert.ToInt32(UTILITY.GetValueFromHashParameter("ReadThickMode",_Global.CFGParameters)))
				{
					case Enumerazioni.READ_THICK_MODE.NONE:
						rb_No.Checked=true;
						break;
					
					case Enumerazioni.READ_THICK_MODE.S_UP:
						rb_YesS.Checked=true;
						break;
						
					case Enumerazioni.READ_THICK_MODE.AUTO:
						rb_YesA.Checked=true;
						break;
				}

			// An unmatched value leaves all three fan radios unchecked. SalvaSuDB then writes 0
			// for TranspFans.
			switch((Enumerazioni.TRANSPORT_FANS)Convert.ToInt32(UTILITY.GetValueFromHashParameter("TranspFans",_Global.CFGParameters)))
			{
				case Enumerazioni.TRANSPORT_FANS.NO:
					rb_NoTransFans.Checked=true;
					break;
					
				case Enumerazioni.TRANSPORT_FANS.YES:
					rb_YesTransFans.Checked=true;
					break;
					
				case Enumerazioni.TRANSPORT_FANS.AUTO:
					rb_AutoTransFans.Checked=true;
					break;
			}

				// int.Parse throws on a missing SagomeHP. Only 1 checks the box.
				if(int.Parse(UTILITY.GetValueFromHashParameter("SagomeHP",_Global.CFGParameters))==1)
					ck_HPShapes.Checked=true;
			
			// Any stored value other than "2" or "4" selects index 1. Any non-null value marks the
			// squaring type as changeable.
			if(UTILITY.GetValueFromHashParameter("SquarTypeMachine",_Global.CFGParameters)!=null)
				switch(UTILITY.GetValueFromHashParameter("SquarTypeMachine",_Global.CFGParameters))
				{
					// SoloElettronica is still false at this point, because it is set further
					// down. Selecting index 0 therefore raises Abilita_btn_apply_Click with its
					// work-mode check. That check can show a message during load and move the
					// combo to index 1.
					case "2":
						cb_SquarType.SelectedIndex=0;
						ModifSquarType = true;
						break;
					case "4":
						cb_SquarType.SelectedIndex=1;
						ModifSquarType = true;
						break;
					// Any other non-null value, including one that is not a number, also selects
					// index 1 and allows changing.
					default: // auto
						cb_SquarType.SelectedIndex=1;
						ModifSquarType = true;
						break;

				}

			// Membership in this fixed list of ids decides SoloElettronica. A missing MachineId or
			// any id outside the list clears it.
			if(UTILITY.GetValueFromHashParameter("MachineId",_Global.CFGParameters)!=null)
			{
				switch(UTILITY.GetValueFromHashParameter("MachineId",_Global.CFGParameters))
				{
					case "9":
					case "12":
					case "7":
					case "4":
					case "25":
					case "26":
					case "27":
					case "28":
					case "15":
					case "29":
					case "30":
					case "31":
					case "32":
					case "33":
					case "34":
					case "35":
					case "36":
					case "37":
					case "38":
					case "39":
					case "40":
					case "41":
                    case "42":
                    case "43":
                    case "44":
                    case "45":
						SoloElettronica = true;
						break;
					default:
						SoloElettronica = false;
						break;
				}
			}
			else
				SoloElettronica = false;

			// In electronic-only mode, this block recomputes ModifSquarType. It is true only with
			// curved-glass or dual line and a stored value of "2" or "4".
			if (SoloElettronica)
			{
                if ((Accessori & (int)Enumerazioni.Accessori_Bit.TRANSFORMER_CURVED_GLASS) != 0 || _Global.DualLine)
                {
                // The combo change raises Abilita_btn_apply_Click. SoloElettronica is already true
                // at this point, so the handler only enables Apply and OK.
                if(UTILITY.GetValueFromHashParameter("SquarTypeMachine",_Global.CFGParameters)!=null)
					switch(UTILITY.GetValueFromHashParameter("SquarTypeMachine",_Global.CFGParameters))
					{
						case "2":
							cb_SquarTypeE.SelectedIndex=0;
							ModifSquarType = true;
							break;
						case "4":
							cb_SquarTypeE.SelectedIndex=1;
							ModifSquarType = true;
							break;
						// Unlike the non-electronic switch above, an unmatched value here makes
						// the squaring type fixed, and cb_SquarTypeE keeps no selection.
						default:
							ModifSquarType = false;
							break;
					}
                }
                else
                    ModifSquarType = false;
			}

			// groupBox3 holds only ck_HPShapes, so this call decides whether that option can be
			// edited.
			if(_Global.FunzAbilitata(1))
				groupBox3.Enabled=true;
			else groupBox3.Enabled=false; 

			// Only the exact text "1" checks the box. A null or any other value unchecks it.
			if(UTILITY.GetValueFromHashParameter("DisableNearing",_Global.CFGParameters)=="1")
				cb_DisabAvvic.Checked=true;
			else 
				cb_DisabAvvic.Checked=false;

			if(UTILITY.GetValueFromHashParameter("DisableCheckSheetOnStop",_Global.CFGParameters)=="1")
				cb_DisabPresLastra.Checked=true;
			else 
				cb_DisabPresLastra.Checked=false;


			// Only TipoTestina "2" shows the BKM button. Any other value, including a missing one,
			// hides it.
			string TipoTavSkin = UTILITY.GetValueFromHashParameter("TipoTestina",_Global.CFGParameters);
            if (TipoTavSkin == "2")
            {
                btn_bkm.Enabled = true;
                btn_bkm.Visible = true;
            }
            else
                btn_bkm.Visible = false;

            // PLC group visibility depends on the squaring type and on the OPC data-exchange and
            // local-operation flags. It applies only to TipoTav "8".
            if (_Global.TipoTav == "8")
            {
                // A null SquarTypeMachine matches no case label, so it takes the default branch.
                switch (UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters))
                {
                    case "1":
                    case "2":
                    case "16":
                        // With neither OPC flag set, the lateral-square box, the PLC group and the
                        // read list are all shown.
                        if (!_Global.OPCScambioDati && !_Global.OPCFunzLocale)
                        {
                            cb_DisLatMecSquar.Visible = true;
                            gb_ParametriPLC_GI.Visible = true;
                            lb_DBRead.Visible = true;
                        }
                        else if (_Global.PLCGIconfig == (int)Enumerazioni.PLCconfigType.STGOBAIN_CONF)
                        {
                            // In this PLC configuration the local-operation, write, reset and view
                            // controls are hidden, and only the special-functions button is
                            // offered.
                            cb_PLCFunzLocale.Visible = false;
                            btn_ForceWrite.Visible = false;
                            btn_ResetConsVal.Visible = false;
                            btn_view.Visible = false;
                            btn_PLCFunzSpec.Visible = true;
                            // The suffix is appended to the caption set in InitializeComponent, so
                            // each new instance of the form shows it once.
                            gb_ParametriPLC_GI.Text += " ( St.Ralvebex-Cyvolia Italia )";
                            gb_ParametriPLC_GI.Visible = true;
                        }
                        else
                        {
                            gb_ParametriPLC_GI.Visible = false;
                            lb_DBRead.Visible = true;
                        }
                        break;
                    // For the other squaring types the PLC group is shown whenever either OPC flag
                    // is set, but without the lateral-square box.
                    default:
                        if (_Global.OPCScambioDati || _Global.OPCFunzLocale)
                        {
                            cb_DisLatMecSquar.Visible = false;
                            gb_ParametriPLC_GI.Visible = true;
                        }
                        else
                            gb_ParametriPLC_GI.Visible = false;
                        break;
                }
            }
            else
                gb_ParametriPLC_GI.Visible = false;

            // The read-from-file option is always shown. Its value is loaded later, in Shown.
            cb_SpessDaFile.Visible = true; 

            if (gb_ParametriPLC_GI.Visible)
            { 
                // The end-of-cycle time is shown only when the ready-to-start option is "1";
                // otherwise the field and its label are hidden.
                if (UTILITY.GetValueFromHashParameter("EnableReadyToStartOption", _Global.CFGParameters) == "1")
                    txt_timeTFC.Text = UTILITY.GetValueFromHashParameter("TimeTiroFineCiclo", _Global.CFGParameters); 
                else
                {
                    txt_timeTFC.Visible = false;
                    lbl_timeTFC.Visible = false;
                }
            }

            // For any other TipoCaricoDaCoCP the box keeps its designer state, and Shown hides its
            // group.
            if (_Global.TipoCaricoDaCoCP == "2")
            {
                if (_Global.SMRemoto)
                {
                    cb_DisabRemConn.Checked = true;
                }
                else
                {
                    cb_DisabRemConn.Checked = false;
                }
            }

			// Filling the controls above fires their change handlers, which enable Apply. It is
			// reset so the dialog opens as unchanged.
			btn_apply.Enabled=false;
		}


		/// <summary>
		/// OK and Apply share this handler. OK closes through its DialogResult, but saves only if
		/// something changed since the last save.
		/// </summary>
		private void btn_OkApp_Click(object sender, System.EventArgs e)
		{				
			// Apply and OK clicks both come here. With Apply already disabled nothing is written,
			// so a repeated Apply with no edits in between stores nothing.
			if(btn_apply.Enabled==true)
				SalvaSuDB();
			// Marks the dialog as saved. OK is left enabled, so it can still close the dialog.
			btn_apply.Enabled=false;
		}

		/// <summary>
		/// Standard form disposal: designer components are released only on an explicit dispose,
		/// then the base form is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Parameters3));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rb_XPosition = new System.Windows.Forms.RadioButton();
            this.rb_Stop = new System.Windows.Forms.RadioButton();
            this.rb_Home = new System.Windows.Forms.RadioButton();
            this.txt_EndXPosition = new System.Windows.Forms.TextBox();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_TempoLentaCinghie = new System.Windows.Forms.TextBox();
            this.lbl_TempoLentaCinghie = new System.Windows.Forms.Label();
            this.lbl_TempoSq = new System.Windows.Forms.Label();
            this.txt_TempoSq = new System.Windows.Forms.TextBox();
            this.lbl_RitPartTagli = new System.Windows.Forms.Label();
            this.txt_RitPartTagli = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_MinDim = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_MaxDim = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ck_VentilatoriFineCiclo = new System.Windows.Forms.CheckBox();
            this.gb_TranspFans = new System.Windows.Forms.GroupBox();
            this.rb_AutoTransFans = new System.Windows.Forms.RadioButton();
            this.rb_NoTransFans = new System.Windows.Forms.RadioButton();
            this.rb_YesTransFans = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lb_DBRead = new System.Windows.Forms.ListBox();
            this.gb_LetturaSpessore = new System.Windows.Forms.GroupBox();
            this.rb_YesA = new System.Windows.Forms.RadioButton();
            this.rb_YesS = new System.Windows.Forms.RadioButton();
            this.rb_No = new System.Windows.Forms.RadioButton();
            this.ck_Vuot = new System.Windows.Forms.CheckBox();
            this.ck_Verific = new System.Windows.Forms.CheckBox();
            this.ck_Angol = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.statusBar1 = new StatusBar.StatusBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ck_HPShapes = new System.Windows.Forms.CheckBox();
            this.gbSquaring = new System.Windows.Forms.GroupBox();
            this.cb_SquarType = new System.Windows.Forms.ComboBox();
            this.gbSquaringE = new System.Windows.Forms.GroupBox();
            this.cb_SquarTypeE = new System.Windows.Forms.ComboBox();
            this.gb_ZalreviaParam = new System.Windows.Forms.GroupBox();
            this.cb_DisabPresLastra = new System.Windows.Forms.CheckBox();
            this.cb_DisabAvvic = new System.Windows.Forms.CheckBox();
            this.btn_bkm = new System.Windows.Forms.Button();
            this.cb_DisLatMecSquar = new System.Windows.Forms.CheckBox();
            this.gb_ParametriPLC_GI = new System.Windows.Forms.GroupBox();
            this.lbl_timeTFC = new System.Windows.Forms.Label();
            this.txt_timeTFC = new System.Windows.Forms.TextBox();
            this.btn_PLCFunzSpec = new System.Windows.Forms.Button();
            this.btn_view = new System.Windows.Forms.Button();
            this.btn_ResetConsVal = new System.Windows.Forms.Button();
            this.btn_ForceWrite = new System.Windows.Forms.Button();
            this.cb_PLCFunzLocale = new System.Windows.Forms.CheckBox();
            this.gb_SMParam = new System.Windows.Forms.GroupBox();
            this.cb_DisabRemConn = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_YFrontal_OffsetElectronicSquaring = new System.Windows.Forms.TextBox();
            this.cb_SpessDaFile = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_TranspFans.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.gb_LetturaSpessore.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbSquaring.SuspendLayout();
            this.gbSquaringE.SuspendLayout();
            this.gb_ZalreviaParam.SuspendLayout();
            this.gb_ParametriPLC_GI.SuspendLayout();
            this.gb_SMParam.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.rb_XPosition);
            this.groupBox2.Controls.Add(this.rb_Stop);
            this.groupBox2.Controls.Add(this.rb_Home);
            this.groupBox2.Controls.Add(this.txt_EndXPosition);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rb_XPosition
            // 
            resources.ApplyResources(this.rb_XPosition, "rb_XPosition");
            this.rb_XPosition.ForeColor = System.Drawing.Color.Black;
            this.rb_XPosition.Name = "rb_XPosition";
            this.rb_XPosition.TabStop = true;
            this.rb_XPosition.UseVisualStyleBackColor = true;
            this.rb_XPosition.Click += new System.EventHandler(this.rb_Click);
            // 
            // rb_Stop
            // 
            resources.ApplyResources(this.rb_Stop, "rb_Stop");
            this.rb_Stop.ForeColor = System.Drawing.Color.Black;
            this.rb_Stop.Name = "rb_Stop";
            this.rb_Stop.TabStop = true;
            this.rb_Stop.UseVisualStyleBackColor = true;
            this.rb_Stop.Click += new System.EventHandler(this.rb_Click);
            // 
            // rb_Home
            // 
            resources.ApplyResources(this.rb_Home, "rb_Home");
            this.rb_Home.ForeColor = System.Drawing.Color.Black;
            this.rb_Home.Name = "rb_Home";
            this.rb_Home.TabStop = true;
            this.rb_Home.UseVisualStyleBackColor = true;
            this.rb_Home.Click += new System.EventHandler(this.rb_Click);
            // 
            // txt_EndXPosition
            // 
            resources.ApplyResources(this.txt_EndXPosition, "txt_EndXPosition");
            this.txt_EndXPosition.Name = "txt_EndXPosition";
            this.txt_EndXPosition.Enter += new System.EventHandler(this.txt_Info_Enter);
            this.txt_EndXPosition.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_EndXPosition.TextChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            this.txt_EndXPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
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
            // txt_TempoLentaCinghie
            // 
            resources.ApplyResources(this.txt_TempoLentaCinghie, "txt_TempoLentaCinghie");
            this.txt_TempoLentaCinghie.Name = "txt_TempoLentaCinghie";
            this.txt_TempoLentaCinghie.Enter += new System.EventHandler(this.txt_Info_Enter);
            this.txt_TempoLentaCinghie.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_TempoLentaCinghie.TextChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            this.txt_TempoLentaCinghie.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // lbl_TempoLentaCinghie
            // 
            resources.ApplyResources(this.lbl_TempoLentaCinghie, "lbl_TempoLentaCinghie");
            this.lbl_TempoLentaCinghie.ForeColor = System.Drawing.Color.Black;
            this.lbl_TempoLentaCinghie.Name = "lbl_TempoLentaCinghie";
            // 
            // lbl_TempoSq
            // 
            resources.ApplyResources(this.lbl_TempoSq, "lbl_TempoSq");
            this.lbl_TempoSq.ForeColor = System.Drawing.Color.Black;
            this.lbl_TempoSq.Name = "lbl_TempoSq";
            // 
            // txt_TempoSq
            // 
            resources.ApplyResources(this.txt_TempoSq, "txt_TempoSq");
            this.txt_TempoSq.Name = "txt_TempoSq";
            this.txt_TempoSq.Enter += new System.EventHandler(this.txt_Info_Enter);
            this.txt_TempoSq.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_TempoSq.TextChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            this.txt_TempoSq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // lbl_RitPartTagli
            // 
            resources.ApplyResources(this.lbl_RitPartTagli, "lbl_RitPartTagli");
            this.lbl_RitPartTagli.ForeColor = System.Drawing.Color.Black;
            this.lbl_RitPartTagli.Name = "lbl_RitPartTagli";
            // 
            // txt_RitPartTagli
            // 
            resources.ApplyResources(this.txt_RitPartTagli, "txt_RitPartTagli");
            this.txt_RitPartTagli.Name = "txt_RitPartTagli";
            this.txt_RitPartTagli.Enter += new System.EventHandler(this.txt_Info_Enter);
            this.txt_RitPartTagli.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_RitPartTagli.TextChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            this.txt_RitPartTagli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.txt_MinDim);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.txt_MaxDim);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // txt_MinDim
            // 
            resources.ApplyResources(this.txt_MinDim, "txt_MinDim");
            this.txt_MinDim.Name = "txt_MinDim";
            this.txt_MinDim.Enter += new System.EventHandler(this.txt_Info_Enter);
            this.txt_MinDim.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_MinDim.TextChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            this.txt_MinDim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // txt_MaxDim
            // 
            resources.ApplyResources(this.txt_MaxDim, "txt_MaxDim");
            this.txt_MaxDim.Name = "txt_MaxDim";
            this.txt_MaxDim.Enter += new System.EventHandler(this.txt_Info_Enter);
            this.txt_MaxDim.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_MaxDim.TextChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            this.txt_MaxDim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.lbl_TempoLentaCinghie);
            this.groupBox1.Controls.Add(this.ck_VentilatoriFineCiclo);
            this.groupBox1.Controls.Add(this.lbl_TempoSq);
            this.groupBox1.Controls.Add(this.lbl_RitPartTagli);
            this.groupBox1.Controls.Add(this.gb_TranspFans);
            this.groupBox1.Controls.Add(this.txt_TempoLentaCinghie);
            this.groupBox1.Controls.Add(this.txt_RitPartTagli);
            this.groupBox1.Controls.Add(this.txt_TempoSq);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Orange;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ck_VentilatoriFineCiclo
            // 
            resources.ApplyResources(this.ck_VentilatoriFineCiclo, "ck_VentilatoriFineCiclo");
            this.ck_VentilatoriFineCiclo.ForeColor = System.Drawing.Color.Black;
            this.ck_VentilatoriFineCiclo.Name = "ck_VentilatoriFineCiclo";
            this.ck_VentilatoriFineCiclo.UseVisualStyleBackColor = true;
            this.ck_VentilatoriFineCiclo.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // gb_TranspFans
            // 
            this.gb_TranspFans.Controls.Add(this.rb_AutoTransFans);
            this.gb_TranspFans.Controls.Add(this.rb_NoTransFans);
            this.gb_TranspFans.Controls.Add(this.rb_YesTransFans);
            resources.ApplyResources(this.gb_TranspFans, "gb_TranspFans");
            this.gb_TranspFans.ForeColor = System.Drawing.Color.Black;
            this.gb_TranspFans.Name = "gb_TranspFans";
            this.gb_TranspFans.TabStop = false;
            // 
            // rb_AutoTransFans
            // 
            resources.ApplyResources(this.rb_AutoTransFans, "rb_AutoTransFans");
            this.rb_AutoTransFans.ForeColor = System.Drawing.Color.Black;
            this.rb_AutoTransFans.Name = "rb_AutoTransFans";
            this.rb_AutoTransFans.TabStop = true;
            this.rb_AutoTransFans.UseVisualStyleBackColor = true;
            this.rb_AutoTransFans.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // rb_NoTransFans
            // 
            this.rb_NoTransFans.AllowDrop = true;
            resources.ApplyResources(this.rb_NoTransFans, "rb_NoTransFans");
            this.rb_NoTransFans.ForeColor = System.Drawing.Color.Black;
            this.rb_NoTransFans.Name = "rb_NoTransFans";
            this.rb_NoTransFans.TabStop = true;
            this.rb_NoTransFans.UseVisualStyleBackColor = true;
            this.rb_NoTransFans.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // rb_YesTransFans
            // 
            this.rb_YesTransFans.AllowDrop = true;
            resources.ApplyResources(this.rb_YesTransFans, "rb_YesTransFans");
            this.rb_YesTransFans.ForeColor = System.Drawing.Color.Black;
            this.rb_YesTransFans.Name = "rb_YesTransFans";
            this.rb_YesTransFans.TabStop = true;
            this.rb_YesTransFans.UseVisualStyleBackColor = true;
            this.rb_YesTransFans.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lb_DBRead);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // lb_DBRead
            // 
            this.lb_DBRead.ForeColor = System.Drawing.Color.Red;
            this.lb_DBRead.FormattingEnabled = true;
            resources.ApplyResources(this.lb_DBRead, "lb_DBRead");
            this.lb_DBRead.Name = "lb_DBRead";
            // 
            // gb_LetturaSpessore
            // 
            this.gb_LetturaSpessore.BackColor = System.Drawing.Color.Transparent;
            this.gb_LetturaSpessore.Controls.Add(this.rb_YesA);
            this.gb_LetturaSpessore.Controls.Add(this.rb_YesS);
            this.gb_LetturaSpessore.Controls.Add(this.rb_No);
            resources.ApplyResources(this.gb_LetturaSpessore, "gb_LetturaSpessore");
            this.gb_LetturaSpessore.ForeColor = System.Drawing.Color.Black;
            this.gb_LetturaSpessore.Name = "gb_LetturaSpessore";
            this.gb_LetturaSpessore.TabStop = false;
            // 
            // rb_YesA
            // 
            resources.ApplyResources(this.rb_YesA, "rb_YesA");
            this.rb_YesA.ForeColor = System.Drawing.Color.Black;
            this.rb_YesA.Name = "rb_YesA";
            this.rb_YesA.UseVisualStyleBackColor = true;
            this.rb_YesA.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // rb_YesS
            // 
            resources.ApplyResources(this.rb_YesS, "rb_YesS");
            this.rb_YesS.ForeColor = System.Drawing.Color.Black;
            this.rb_YesS.Name = "rb_YesS";
            this.rb_YesS.UseVisualStyleBackColor = true;
            this.rb_YesS.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // rb_No
            // 
            resources.ApplyResources(this.rb_No, "rb_No");
            this.rb_No.ForeColor = System.Drawing.Color.Black;
            this.rb_No.Name = "rb_No";
            this.rb_No.UseVisualStyleBackColor = true;
            this.rb_No.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // ck_Vuot
            // 
            resources.ApplyResources(this.ck_Vuot, "ck_Vuot");
            this.ck_Vuot.ForeColor = System.Drawing.Color.Black;
            this.ck_Vuot.Name = "ck_Vuot";
            this.ck_Vuot.UseVisualStyleBackColor = true;
            this.ck_Vuot.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // ck_Verific
            // 
            resources.ApplyResources(this.ck_Verific, "ck_Verific");
            this.ck_Verific.ForeColor = System.Drawing.Color.Black;
            this.ck_Verific.Name = "ck_Verific";
            this.ck_Verific.UseVisualStyleBackColor = true;
            this.ck_Verific.CheckedChanged += new System.EventHandler(this.ck_Verific_CheckedChanged);
            // 
            // ck_Angol
            // 
            resources.ApplyResources(this.ck_Angol, "ck_Angol");
            this.ck_Angol.ForeColor = System.Drawing.Color.Black;
            this.ck_Angol.Name = "ck_Angol";
            this.ck_Angol.UseVisualStyleBackColor = true;
            this.ck_Angol.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.ck_Angol);
            this.groupBox5.Controls.Add(this.ck_Verific);
            this.groupBox5.Controls.Add(this.ck_Vuot);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.ForeColor = System.Drawing.Color.Black;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Olive;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.ck_HPShapes);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // ck_HPShapes
            // 
            resources.ApplyResources(this.ck_HPShapes, "ck_HPShapes");
            this.ck_HPShapes.ForeColor = System.Drawing.Color.Black;
            this.ck_HPShapes.Name = "ck_HPShapes";
            this.ck_HPShapes.UseVisualStyleBackColor = true;
            this.ck_HPShapes.CheckedChanged += new System.EventHandler(this.ck_HPShapes_CheckedChanged);
            // 
            // gbSquaring
            // 
            this.gbSquaring.BackColor = System.Drawing.Color.Transparent;
            this.gbSquaring.Controls.Add(this.cb_SquarType);
            resources.ApplyResources(this.gbSquaring, "gbSquaring");
            this.gbSquaring.ForeColor = System.Drawing.Color.Black;
            this.gbSquaring.Name = "gbSquaring";
            this.gbSquaring.TabStop = false;
            // 
            // cb_SquarType
            // 
            this.cb_SquarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_SquarType, "cb_SquarType");
            this.cb_SquarType.FormattingEnabled = true;
            this.cb_SquarType.Items.AddRange(new object[] {
            resources.GetString("cb_SquarType.Items"),
            resources.GetString("cb_SquarType.Items1")});
            this.cb_SquarType.Name = "cb_SquarType";
            this.cb_SquarType.SelectedIndexChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // gbSquaringE
            // 
            this.gbSquaringE.BackColor = System.Drawing.Color.Transparent;
            this.gbSquaringE.Controls.Add(this.cb_SquarTypeE);
            resources.ApplyResources(this.gbSquaringE, "gbSquaringE");
            this.gbSquaringE.ForeColor = System.Drawing.Color.Black;
            this.gbSquaringE.Name = "gbSquaringE";
            this.gbSquaringE.TabStop = false;
            // 
            // cb_SquarTypeE
            // 
            this.cb_SquarTypeE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb_SquarTypeE, "cb_SquarTypeE");
            this.cb_SquarTypeE.FormattingEnabled = true;
            this.cb_SquarTypeE.Items.AddRange(new object[] {
            resources.GetString("cb_SquarTypeE.Items"),
            resources.GetString("cb_SquarTypeE.Items1")});
            this.cb_SquarTypeE.Name = "cb_SquarTypeE";
            this.cb_SquarTypeE.SelectedIndexChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // gb_ZalreviaParam
            // 
            this.gb_ZalreviaParam.BackColor = System.Drawing.Color.Transparent;
            this.gb_ZalreviaParam.Controls.Add(this.cb_DisabPresLastra);
            this.gb_ZalreviaParam.Controls.Add(this.cb_DisabAvvic);
            resources.ApplyResources(this.gb_ZalreviaParam, "gb_ZalreviaParam");
            this.gb_ZalreviaParam.ForeColor = System.Drawing.Color.Black;
            this.gb_ZalreviaParam.Name = "gb_ZalreviaParam";
            this.gb_ZalreviaParam.TabStop = false;
            // 
            // cb_DisabPresLastra
            // 
            resources.ApplyResources(this.cb_DisabPresLastra, "cb_DisabPresLastra");
            this.cb_DisabPresLastra.ForeColor = System.Drawing.Color.Black;
            this.cb_DisabPresLastra.Name = "cb_DisabPresLastra";
            this.cb_DisabPresLastra.UseVisualStyleBackColor = true;
            this.cb_DisabPresLastra.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            // 
            // cb_DisabAvvic
            // 
            resources.ApplyResources(this.cb_DisabAvvic, "cb_DisabAvvic");
            this.cb_DisabAvvic.ForeColor = System.Drawing.Color.Black;
            this.cb_DisabAvvic.Name = "cb_DisabAvvic";
            this.cb_DisabAvvic.UseVisualStyleBackColor = true;
            this.cb_DisabAvvic.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            // 
            // btn_bkm
            // 
            resources.ApplyResources(this.btn_bkm, "btn_bkm");
            this.btn_bkm.ForeColor = System.Drawing.Color.Black;
            this.btn_bkm.Name = "btn_bkm";
            this.btn_bkm.UseVisualStyleBackColor = true;
            this.btn_bkm.Click += new System.EventHandler(this.btn_bkm_Click);
            // 
            // cb_DisLatMecSquar
            // 
            resources.ApplyResources(this.cb_DisLatMecSquar, "cb_DisLatMecSquar");
            this.cb_DisLatMecSquar.ForeColor = System.Drawing.Color.Black;
            this.cb_DisLatMecSquar.Name = "cb_DisLatMecSquar";
            this.cb_DisLatMecSquar.UseVisualStyleBackColor = true;
            this.cb_DisLatMecSquar.CheckedChanged += new System.EventHandler(this.cb_DisLatMecSquar_CheckedChanged);
            // 
            // gb_ParametriPLC_GI
            // 
            this.gb_ParametriPLC_GI.BackColor = System.Drawing.Color.Transparent;
            this.gb_ParametriPLC_GI.Controls.Add(this.lbl_timeTFC);
            this.gb_ParametriPLC_GI.Controls.Add(this.txt_timeTFC);
            this.gb_ParametriPLC_GI.Controls.Add(this.btn_PLCFunzSpec);
            this.gb_ParametriPLC_GI.Controls.Add(this.btn_view);
            this.gb_ParametriPLC_GI.Controls.Add(this.btn_ResetConsVal);
            this.gb_ParametriPLC_GI.Controls.Add(this.btn_ForceWrite);
            this.gb_ParametriPLC_GI.Controls.Add(this.cb_PLCFunzLocale);
            this.gb_ParametriPLC_GI.Controls.Add(this.cb_DisLatMecSquar);
            resources.ApplyResources(this.gb_ParametriPLC_GI, "gb_ParametriPLC_GI");
            this.gb_ParametriPLC_GI.ForeColor = System.Drawing.Color.Black;
            this.gb_ParametriPLC_GI.Name = "gb_ParametriPLC_GI";
            this.gb_ParametriPLC_GI.TabStop = false;
            // 
            // lbl_timeTFC
            // 
            resources.ApplyResources(this.lbl_timeTFC, "lbl_timeTFC");
            this.lbl_timeTFC.ForeColor = System.Drawing.Color.Black;
            this.lbl_timeTFC.Name = "lbl_timeTFC";
            // 
            // txt_timeTFC
            // 
            resources.ApplyResources(this.txt_timeTFC, "txt_timeTFC");
            this.txt_timeTFC.ForeColor = System.Drawing.Color.Black;
            this.txt_timeTFC.Name = "txt_timeTFC";
            this.txt_timeTFC.Enter += new System.EventHandler(this.txt_Info_Enter);
            this.txt_timeTFC.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_timeTFC.TextChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            this.txt_timeTFC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // btn_PLCFunzSpec
            // 
            resources.ApplyResources(this.btn_PLCFunzSpec, "btn_PLCFunzSpec");
            this.btn_PLCFunzSpec.Name = "btn_PLCFunzSpec";
            this.btn_PLCFunzSpec.UseVisualStyleBackColor = true;
            this.btn_PLCFunzSpec.Click += new System.EventHandler(this.btn_PLCFunzSpec_Click);
            // 
            // btn_view
            // 
            resources.ApplyResources(this.btn_view, "btn_view");
            this.btn_view.Name = "btn_view";
            this.btn_view.UseVisualStyleBackColor = true;
            this.btn_view.Click += new System.EventHandler(this.btn_view_Click);
            // 
            // btn_ResetConsVal
            // 
            resources.ApplyResources(this.btn_ResetConsVal, "btn_ResetConsVal");
            this.btn_ResetConsVal.Name = "btn_ResetConsVal";
            this.btn_ResetConsVal.UseVisualStyleBackColor = true;
            this.btn_ResetConsVal.Click += new System.EventHandler(this.btn_ResetConsVal_Click);
            // 
            // btn_ForceWrite
            // 
            resources.ApplyResources(this.btn_ForceWrite, "btn_ForceWrite");
            this.btn_ForceWrite.Name = "btn_ForceWrite";
            this.btn_ForceWrite.UseVisualStyleBackColor = true;
            this.btn_ForceWrite.Click += new System.EventHandler(this.btn_ForceWrite_Click);
            // 
            // cb_PLCFunzLocale
            // 
            resources.ApplyResources(this.cb_PLCFunzLocale, "cb_PLCFunzLocale");
            this.cb_PLCFunzLocale.ForeColor = System.Drawing.Color.Black;
            this.cb_PLCFunzLocale.Name = "cb_PLCFunzLocale";
            this.cb_PLCFunzLocale.UseVisualStyleBackColor = true;
            this.cb_PLCFunzLocale.CheckedChanged += new System.EventHandler(this.cb_PLCFunzLocale_CheckedChanged);
            // 
            // gb_SMParam
            // 
            this.gb_SMParam.BackColor = System.Drawing.Color.Transparent;
            this.gb_SMParam.Controls.Add(this.cb_DisabRemConn);
            resources.ApplyResources(this.gb_SMParam, "gb_SMParam");
            this.gb_SMParam.ForeColor = System.Drawing.Color.Black;
            this.gb_SMParam.Name = "gb_SMParam";
            this.gb_SMParam.TabStop = false;
            // 
            // cb_DisabRemConn
            // 
            resources.ApplyResources(this.cb_DisabRemConn, "cb_DisabRemConn");
            this.cb_DisabRemConn.ForeColor = System.Drawing.Color.Black;
            this.cb_DisabRemConn.Name = "cb_DisabRemConn";
            this.cb_DisabRemConn.UseVisualStyleBackColor = true;
            this.cb_DisabRemConn.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            // 
            // txt_YFrontal_OffsetElectronicSquaring
            // 
            resources.ApplyResources(this.txt_YFrontal_OffsetElectronicSquaring, "txt_YFrontal_OffsetElectronicSquaring");
            this.txt_YFrontal_OffsetElectronicSquaring.ForeColor = System.Drawing.Color.Black;
            this.txt_YFrontal_OffsetElectronicSquaring.Name = "txt_YFrontal_OffsetElectronicSquaring";
            this.txt_YFrontal_OffsetElectronicSquaring.Enter += new System.EventHandler(this.txt_Info_Enter);
            this.txt_YFrontal_OffsetElectronicSquaring.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_YFrontal_OffsetElectronicSquaring.TextChanged += new System.EventHandler(this.Abilita_btn_apply_TextChanged);
            this.txt_YFrontal_OffsetElectronicSquaring.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // cb_SpessDaFile
            // 
            resources.ApplyResources(this.cb_SpessDaFile, "cb_SpessDaFile");
            this.cb_SpessDaFile.ForeColor = System.Drawing.Color.Black;
            this.cb_SpessDaFile.Name = "cb_SpessDaFile";
            this.cb_SpessDaFile.UseVisualStyleBackColor = true;
            this.cb_SpessDaFile.CheckedChanged += new System.EventHandler(this.Abilita_btn_apply_Click);
            // 
            // Parameters3
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txt_YFrontal_OffsetElectronicSquaring);
            this.Controls.Add(this.cb_SpessDaFile);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.gb_ParametriPLC_GI);
            this.Controls.Add(this.btn_bkm);
            this.Controls.Add(this.gb_ZalreviaParam);
            this.Controls.Add(this.gbSquaringE);
            this.Controls.Add(this.gbSquaring);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gb_LetturaSpessore);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gb_SMParam);
            this.ForeColor = System.Drawing.Color.White;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Parameters3";
            this.Shown += new System.EventHandler(this.Parameters3_Shown);
            this.Load += new System.EventHandler(this.Parameters3_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_TranspFans.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.gb_LetturaSpessore.ResumeLayout(false);
            this.gb_LetturaSpessore.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbSquaring.ResumeLayout(false);
            this.gbSquaringE.ResumeLayout(false);
            this.gb_ZalreviaParam.ResumeLayout(false);
            this.gb_ZalreviaParam.PerformLayout();
            this.gb_ParametriPLC_GI.ResumeLayout(false);
            this.gb_ParametriPLC_GI.PerformLayout();
            this.gb_SMParam.ResumeLayout(false);
            this.gb_SMParam.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Writes every field to the TheBigOneCfg or Interfaccia sections. Length fields are
		/// converted to mm and, for the size limits, rounded to two decimals. Text is not validated
		/// here; callers validate it first or rely on earlier Leave checks.
		/// </summary>
		private void SalvaSuDB()
		{			
			// Holds each size limit as it passes from display text to mm to rounded text.
			string tempStr;


			// The time fields are stored as the raw box text. txt_Leave does not normalise their
			// decimal separator, so the text goes out as typed.
			_Global.refreshHTandDBValue("TheBigOneCfg","tempoSquadr",txt_TempoSq.Text);

			_Global.refreshHTandDBValue("TheBigOneCfg","TempoLentaCinghie",txt_TempoLentaCinghie.Text);

			_Global.refreshHTandDBValue("TheBigOneCfg","delta_t",txt_RitPartTagli.Text);
			// Size limits are stored in mm, rounded to two decimals. For example, a converted
			// 1234.567 is stored as 1234.57.
			tempStr=UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),txt_MinDim.Text );
			// ToString() with no format uses the thread's current culture, so the stored text
			// carries that culture's decimal separator.
			tempStr=System.Math.Round(UTILITY.ConvertiInDouble(tempStr),2).ToString();
			_Global.refreshHTandDBValue("TheBigOneCfg","QuotaMinima",tempStr);
			
			tempStr=UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),txt_MaxDim.Text );
			tempStr=System.Math.Round(UTILITY.ConvertiInDouble(tempStr),2).ToString();
			_Global.refreshHTandDBValue("TheBigOneCfg","QuotaMassima",tempStr);

			// The literals 1, 2 and 4 are written for no reading, S-up and auto. Load reads them
			// back through READ_THICK_MODE, so these literals and that enum must stay in step.
			if(rb_No.Checked)
				_Global.refreshHTandDBValue("TheBigOneCfg","ReadThickMode",1.ToString());
			else 
			{
				// When none of the three radios is checked, ReadThickMode is not written, and the
				// stored value stays as it was.
				if(rb_YesS.Checked)
					_Global.refreshHTandDBValue("TheBigOneCfg","ReadThickMode",2.ToString());
				else if(rb_YesA.Checked)
					_Global.refreshHTandDBValue("TheBigOneCfg","ReadThickMode",4.ToString());
			}
			
			// Stays 0 if no end-of-cut radio is checked. On the next load the switch has no case
			// for "0", so no radio is selected.
			int FlagFineTaglio=0;

			// The checks run in the order Home, Stop, X position. Only one radio of the group can
			// be checked, so at most one branch applies.
			if(rb_Home.Checked)
				FlagFineTaglio=1;
			else 
				if(rb_Stop.Checked)
				FlagFineTaglio=4;
			else 
				if(rb_XPosition.Checked)
			{
				
				FlagFineTaglio=2;
			}


			
			// The end position is converted back to mm from the display unit (TIPO_VIS) before it
			// is stored. Load converts it the other way.
			_Global.refreshHTandDBValue("TheBigOneCfg","PosFineTaglio",UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),txt_EndXPosition.Text ));
			// PosFineTaglio is written above whichever radio is chosen, even while the
			// end-position box is disabled.
			_Global.refreshHTandDBValue("TheBigOneCfg","FlagFineTaglio",FlagFineTaglio.ToString());

			// Bit layout shared with load: 1 = ck_Vuot, 2 = ck_Verific, 4 = ck_Angol. For example,
			// Vuot plus Angol stores 5.
			int iMeasureDim=0;
			if(ck_Vuot.Checked)
				iMeasureDim|=1;
			if(ck_Verific.Checked)
				iMeasureDim|=2;
			if(ck_Angol.Checked)
				iMeasureDim|=4;
			_Global.refreshHTandDBValue("TheBigOneCfg","MeasureDim",iMeasureDim.ToString());
			

			// If no fan radio is checked, 0 is written.
			Int32 iTranspFans=0;
			if(rb_NoTransFans.Checked)
				iTranspFans=(int)Enumerazioni.TRANSPORT_FANS.NO;
			else if(rb_YesTransFans.Checked)
				iTranspFans=(int)Enumerazioni.TRANSPORT_FANS.YES;
			else if(rb_AutoTransFans.Checked)
				iTranspFans=(int)Enumerazioni.TRANSPORT_FANS.AUTO;
			
			_Global.refreshHTandDBValue("TheBigOneCfg","TranspFans",iTranspFans.ToString());

			// Stored as 1 or 0. Load checks the box only for 1.
			if(ck_VentilatoriFineCiclo.Checked)
				_Global.refreshHTandDBValue("TheBigOneCfg","BascAutoFans",1.ToString());
			else
				_Global.refreshHTandDBValue("TheBigOneCfg","BascAutoFans",0.ToString());

			// Stored as 1 or 0, read back by Load with int.Parse.
			if(ck_HPShapes.Checked)
				_Global.refreshHTandDBValue("TheBigOneCfg","SagomeHP",1.ToString());
			else
				_Global.refreshHTandDBValue("TheBigOneCfg","SagomeHP",0.ToString());

			// The two combos map the same index to different types. The non-electronic combo maps
			// 0 to PNEUMATIC, 1 to AUTO and 2 to ELECTRIC. The electronic combo maps 0 to ELECTRIC
			// and 1 to AUTO. With no selection (-1), SquarTypeMachine is left unchanged.
			if (!SoloElettronica)
			{
				if(cb_SquarType.SelectedIndex == 0)
                    _Global.refreshHTandDBValue("TheBigOneCfg", "SquarTypeMachine", ((int)Enumerazioni.TIPOQUADRATRICE.PNEUMATIC).ToString());
				else if(cb_SquarType.SelectedIndex == 1)
					_Global.refreshHTandDBValue("TheBigOneCfg","SquarTypeMachine",((int)Enumerazioni.TIPOQUADRATRICE.AUTO).ToString());
				else if(cb_SquarType.SelectedIndex == 2)
					_Global.refreshHTandDBValue("TheBigOneCfg","SquarTypeMachine",((int)Enumerazioni.TIPOQUADRATRICE.ELECTRIC).ToString());
			}
			else
			{
				if(cb_SquarTypeE.SelectedIndex == 0)
				{
					_Global.refreshHTandDBValue("TheBigOneCfg","SquarTypeMachine",((int)Enumerazioni.TIPOQUADRATRICE.ELECTRIC).ToString());
                    // The lateral-square box is shown or hidden only when the electronic choice is
                    // saved, not when the combo changes.
                    if (_Global.OPCScambioDati || _Global.OPCFunzLocale)
                        cb_DisLatMecSquar.Visible = true;
                }
				else if(cb_SquarTypeE.SelectedIndex == 1)
				{
					_Global.refreshHTandDBValue("TheBigOneCfg","SquarTypeMachine",((int)Enumerazioni.TIPOQUADRATRICE.AUTO).ToString());
                    if (_Global.OPCScambioDati || _Global.OPCFunzLocale)
                        cb_DisLatMecSquar.Visible = false;
                }
            }

				// Both flags are written whether or not Shown made their group visible, so a
				// hidden group still stores the values Load put in its boxes.
				if(cb_DisabAvvic.Checked)
					_Global.refreshHTandDBValue("TheBigOneCfg","DisableNearing",1.ToString());
				else _Global.refreshHTandDBValue("TheBigOneCfg","DisableNearing",0.ToString());

				if(cb_DisabPresLastra.Checked)
					_Global.refreshHTandDBValue("TheBigOneCfg","DisableCheckSheetOnStop",1.ToString());
				else _Global.refreshHTandDBValue("TheBigOneCfg","DisableCheckSheetOnStop",0.ToString());

				// These keys are rewritten from the in-memory table as they stand, so they are
				// stored together with this dialog's values, including any the BKM dialog placed
				// in CFGParameters.
				_Global.refreshHTandDBValue("TheBigOneCfg","OpBkm",UTILITY.GetValueFromHashParameter("OpBkm",_Global.CFGParameters));
				_Global.refreshHTandDBValue("TheBigOneCfg","pivotOrientLen",UTILITY.GetValueFromHashParameter("pivotOrientLen",_Global.CFGParameters));
				_Global.refreshHTandDBValue("TheBigOneCfg","pivotOff",UTILITY.GetValueFromHashParameter("pivotOff",_Global.CFGParameters));
				_Global.refreshHTandDBValue("TheBigOneCfg","presOrient",UTILITY.GetValueFromHashParameter("presOrient",_Global.CFGParameters));
				_Global.refreshHTandDBValue("TheBigOneCfg","tVarPres",UTILITY.GetValueFromHashParameter("tVarPres",_Global.CFGParameters));
				_Global.refreshHTandDBValue("TheBigOneCfg","thickGlassSafe",UTILITY.GetValueFromHashParameter("thickGlassSafe",_Global.CFGParameters));
				_Global.refreshHTandDBValue("TheBigOneCfg","presAppr20",UTILITY.GetValueFromHashParameter("presAppr20",_Global.CFGParameters));
				_Global.refreshHTandDBValue("TheBigOneCfg","tApproc",UTILITY.GetValueFromHashParameter("tApproc",_Global.CFGParameters));
                // Written even when the box is hidden. Its checked state comes from Shown, so
                // without edits the stored value is written back unchanged.
                if (cb_DisLatMecSquar.Checked)
                    _Global.refreshHTandDBValue("TheBigOneCfg", "DisableLateralSquare", 1.ToString());
                else _Global.refreshHTandDBValue("TheBigOneCfg", "DisableLateralSquare", 0.ToString());

                if (cb_PLCFunzLocale.Checked)
                {
                    // This flag goes to the Interfaccia section, while most other keys here go to
                    // TheBigOneCfg.
                    _Global.refreshHTandDBValue("Interfaccia", "OPCFunzLocaleAllAvvio", 1.ToString());
                    // Choosing local PLC operation also zeroes OPCThickFromPlc in memory.
                    _Global.OPCThickFromPlc = 0;
                }
                else _Global.refreshHTandDBValue("Interfaccia", "OPCFunzLocaleAllAvvio", 0.ToString());

                // Stored as 1 or 0. Shown checks the box only for the exact text "1".
                if (cb_SpessDaFile.Checked)
                    _Global.refreshHTandDBValue("TheBigOneCfg", "ReadThickFromFile", 1.ToString());
                else _Global.refreshHTandDBValue("TheBigOneCfg", "ReadThickFromFile", 0.ToString());

                // Saved only under the same condition that showed the field on load: PLC group
                // visible and EnableReadyToStartOption set to "1".
                if (gb_ParametriPLC_GI.Visible)
                {
                    if (UTILITY.GetValueFromHashParameter("EnableReadyToStartOption", _Global.CFGParameters) == "1")
                        _Global.refreshHTandDBValue("TheBigOneCfg", "TimeTiroFineCiclo", txt_timeTFC.Text); 
                }

                // The same TipoCaricoDaCoCP test decides in Load whether SMRemoto is copied into
                // the box.
                if (_Global.TipoCaricoDaCoCP == "2")
                {
                    if (cb_DisabRemConn.Checked)
                    {
                        // Updates the in-memory flag and the stored value first, then queues
                        // PUTREMOTE so the GUI acts on the new value.
                        _Global.SMRemoto = true;
                        _Global.refreshHTandDBValue("Interfaccia", "SMRemoto", 1.ToString());
                    }
                    else
                    {
                        _Global.SMRemoto = false;
                        _Global.refreshHTandDBValue("Interfaccia", "SMRemoto", 0.ToString());
                    }
                    // PUTREMOTE is queued whether the flag was set or cleared.
                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.PUTREMOTE);
                }

                // The frontal offset is converted to mm but not rounded, unlike the size limits.
                _Global.refreshHTandDBValue("TheBigOneCfg", "ySqFront", UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_YFrontal_OffsetElectronicSquaring.Text));
				// Posted last so the RTX side sees the change only after every value above has
				// been written.
				this._Global.MessageRTX.Add(MESSAGGI_GLOBAL.MESSAGE_TO_RTX.PARAMDATAVALUECHANGED);
		}

		
		/// <summary>
		/// Only the X-position choice allows a typed end position. The other choices disable the
		/// box and move focus to the minimum size.
		/// </summary>
		private void rb_Click(object sender, System.EventArgs e)
		{
			// Wired to the Click event of the three end-cut radios only.
			RadioButton rb;

			rb=(RadioButton)sender;
			if(rb==rb_XPosition)
			{
				txt_EndXPosition.Enabled=true;
				txt_EndXPosition.Focus();
			}
			else
			{
				txt_EndXPosition.Enabled=false;
				txt_MinDim.Focus();
			}

			// OK is enabled too, so a change made in any way lets both buttons save.
			btn_apply.Enabled=true;
			btn_ok.Enabled=true;
		}

		/// <summary>
		/// Wired to the text boxes and to the nearing, sheet-check and remote-connection
		/// checkboxes. It enables the buttons without the squaring check done in
		/// Abilita_btn_apply_Click.
		/// </summary>
		private void Abilita_btn_apply_TextChanged(object sender, System.EventArgs e)
		{
			btn_apply.Enabled=true;
			btn_ok.Enabled=true;
		}

		private void Abilita_btn_apply_Click(object sender, System.EventArgs e)
		{
            // This handler is wired to many checkboxes, radio buttons and both squaring combos, so
            // the check below runs whenever any of them changes while the non-electronic combo
            // sits on index 0.
            if (!SoloElettronica && cb_SquarType.SelectedIndex == 0)
            {
                // Starts at 0, so a failed parse leaves 0 here.
                int configId;
                // If ConfigurazioneScelta is not an integer, TryParse leaves configId at 0 and the
                // query runs against IOCONFIG 0.
                int.TryParse(_Global.ConfigurazioneScelta, out configId);
                // The configuration id is added to the query as int.ToString() produces it. A null
                // or empty result is treated the same as "0.0" below.
                string s = _Global.myDBManager.GetValue("SELECT IOVALUE FROM IO WHERE IOPARAM='POST_LUGS_LOW' AND IOLABEL='IN' AND IOCONFIG = " + configId.ToString(), "IOVALUE");
                // && binds tighter than ||. QUAD_NA blocks index 0 only when POST_LUGS_LOW is
                // empty or "0.0", while MULT_NA blocks it regardless of that IO value.
                if ((Enumerazioni.TIPO_LAVORO)Convert.ToInt16(UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters)) == Enumerazioni.TIPO_LAVORO.QUAD_NA
                    && (s == "0.0" || String.IsNullOrEmpty(s))
                    || (Enumerazioni.TIPO_LAVORO)Convert.ToInt16(UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters)) == Enumerazioni.TIPO_LAVORO.MULT_NA)
                {
                    // The message text is fetched from the database by its index, in the current
                    // configuration and language.
                    int indMess = (int)Enumerazioni.MESSAGGI_SISTEMA.FORCE_LEADING_START_PARAM;
                    MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(indMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                      MessageBoxZALREVIA.MESSAGEBOX_STATE.OK_STATE, _Global.CurrentLanguage);
                    // Setting SelectedIndex raises SelectedIndexChanged, which re-enters this
                    // handler. With index 1 it takes the else branch and enables Apply and OK.
                    cb_SquarType.SelectedIndex = 1;
                }
                else
                {
                    // Reached when the work mode allows index 0, or the IO value is set for
                    // QUAD_NA. Index 0 is kept and the buttons are enabled.
                    btn_apply.Enabled = true;
                    btn_ok.Enabled = true;
                }
            }
            else {
                btn_apply.Enabled = true;
                btn_ok.Enabled = true;
            } 
		}

		/// <summary>
		/// Shows the allowed range and unit for the focused box in the status bar. The size limits
		/// show the table X size as their upper bound, matching checkValue.
		/// </summary>
		private void txt_Info_Enter(object sender, System.EventArgs e)
		{
			// s holds the stored range string and result its lower bound, for the size-limit
			// cases.
			string s,result;
			TextBox txt;			
			// Wired only to TextBox Enter events, so the cast holds. A box whose name has no case
			// leaves the status bar unchanged.
			txt=(TextBox)sender;
		
			switch(txt.Name)
			{
				// The hint uses the same "1 % DimXTavolo" range that checkValue enforces,
				// converted with DimXTavolo's own unit.
				case "txt_EndXPosition":
					statusBar1.Value=((Messages.ENDCUTTING)_Global.MessageBoxSPstr[32]).Testo+" "+
					UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo",_Global.CFGParameters),"1 % "+UTILITY.GetValueFromHashParameter("DimXTavolo",_Global.CFGParameters))
					+ " "+ UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)));
					break;

				case "txt_MinDim":
					s=UTILITY.GetRangeFromHashParameter("QuotaMinima",_Global.CFGParameters);
					// Substring needs the range string to contain "%". The same parsing rule
					// applies in checkValue.
					result=s.Substring(0,s.IndexOf("%"));
					statusBar1.Value=((Messages.MINDIMPIECETABLE)_Global.MessageBoxSPstr[27]).Testo+" "+
                    UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), result.Trim() + " % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters))
					+ " "+ UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)));
					break;

				case "txt_MaxDim":
					s=UTILITY.GetRangeFromHashParameter("QuotaMassima",_Global.CFGParameters);
					result=s.Substring(0,s.IndexOf("%"));
					statusBar1.Value=((Messages.MAXDIMPIECETABLE)_Global.MessageBoxSPstr[28]).Testo+" "+
                        UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), result.Trim() + " % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters))
					+ " "+ UTILITY.VisUM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)));
					break;

				// The time fields show their stored range as it is, with a fixed " sec" suffix.
				case "txt_TempoLentaCinghie":
					statusBar1.Value=((Messages.TIMESLOWBELT)_Global.MessageBoxSPstr[36]).Testo+" "+
					UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("TempoLentaCinghie",_Global.CFGParameters),UTILITY.GetRangeFromHashParameter("TempoLentaCinghie",_Global.CFGParameters))
					+" sec";
					break;

				case "txt_TempoSq":
					statusBar1.Value=((Messages.SQUARINGTIME)_Global.MessageBoxSPstr[11]).Testo+" "+
					UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("tempoSquadr",_Global.CFGParameters),UTILITY.GetRangeFromHashParameter("tempoSquadr",_Global.CFGParameters))
					+" sec";
					break;

				case "txt_RitPartTagli":
					statusBar1.Value=((Messages.DELAYCUTTINGSTART)_Global.MessageBoxSPstr[12]).Testo+" "+
					UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("delta_t",_Global.CFGParameters),UTILITY.GetRangeFromHashParameter("delta_t",_Global.CFGParameters))
					+" sec";
					break;

				case "txt_NumTentativi":
					statusBar1.Value=((Messages.NUMBERTRY)_Global.MessageBoxSPstr[25]).Testo+" "+
					UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("tentativi",_Global.CFGParameters),UTILITY.GetRangeFromHashParameter("tentativi",_Global.CFGParameters));
					break;

				case "txt_RetryMov":
					statusBar1.Value=((Messages.RETRY_MOV_DELAY)_Global.MessageBoxSPstr[23]).Testo+" "+
					UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("delta_tentativi",_Global.CFGParameters),UTILITY.GetRangeFromHashParameter("delta_tentativi",_Global.CFGParameters));
					break;

				case "txt_LinePressure":
					statusBar1.Value=((Messages.LINEPRESSBELT)_Global.MessageBoxSPstr[37]).Testo+" "+
					UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("LinePressure",_Global.CFGParameters),UTILITY.GetRangeFromHashParameter("LinePressure",_Global.CFGParameters))
					+" bar";
					break;    
                // This case takes its text from MessageBoxSP, not MessageBoxSPstr, and its unit
                // label from ySqFront's own unit rather than from TIPO_VIS.
                case "txt_YFrontal_OffsetElectronicSquaring":
                    statusBar1.Value = ((Messages.YSQFRONT)_Global.MessageBoxSP[3]).Testo + " " +
                    UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("ySqFront", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("ySqFront", _Global.CFGParameters))
                    + " " + UTILITY.GetUnitFromHashParameter("ySqFront", _Global.CFGParameters);
                    break;
                // Only the range and unit are shown, with no leading message text.
                case "txt_timeTFC":
                    statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("TimeTiroFineCiclo", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("TimeTiroFineCiclo", _Global.CFGParameters))
                    + " " + UTILITY.GetUnitFromHashParameter("TimeTiroFineCiclo", _Global.CFGParameters);
                    break;
			}
		}
		private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // Ctrl+Shift+F2 captures the form, and the keystroke is not processed further.
            if (e.Control && e.Shift && e.KeyCode == System.Windows.Forms.Keys.F2)
                _Global.CatturaSalvaVideata((Form)this);
            else
            {
			    TextBox txt;
			
			    // Wired only to TextBox KeyDown events.
			    txt=(TextBox)sender;
			

			    switch(e.Modifiers)
			    {
                    // Down/Return and Up move through the boxes in a fixed order. Boxes that are
                    // hidden or disabled are either skipped or ended on.
                    case Keys.None: 
                                if(e.KeyCode == Keys.Down||e.KeyCode == Keys.Return)
                                {	
                                    switch(txt.Name)
                                    {
                                        // The first field of the down order depends on whether the
                                        // curved-glass fields were made visible in Load.
                                        case "txt_EndXPosition":
                                            if(txt_TempoLentaCinghie.Visible ==true)
                                            {
                                                txt_TempoLentaCinghie.Focus();
                                                txt_TempoLentaCinghie.SelectAll();
                                            }
                                            else
                                            {
                                                txt_TempoSq.Focus();
                                                txt_TempoSq.SelectAll();
                                            }
                                            break;
                                        case "txt_MinDim":
                                            txt_MaxDim.Focus();
                                            txt_MaxDim.SelectAll();
                                            break;

                                        case "txt_MaxDim":
                                            txt_YFrontal_OffsetElectronicSquaring.Focus();
                                            txt_YFrontal_OffsetElectronicSquaring.SelectAll();
                                            break;
                                        // When the end-of-cycle time is hidden, focus stays on the
                                        // offset box.
                                        case "txt_YFrontal_OffsetElectronicSquaring":
                                            if (txt_timeTFC.Visible)
                                            {
                                                txt_timeTFC.Focus();
                                                txt_timeTFC.SelectAll();
                                            }
                                            break;
                                        case "txt_LinePressure":
                                            if (txt_TempoLentaCinghie.Visible == true)
                                            {
                                                txt_TempoLentaCinghie.Focus();
                                                txt_TempoLentaCinghie.SelectAll();
                                            }
                                            break;
                                        case "txt_TempoLentaCinghie":
                                            txt_TempoSq.Focus();
                                            txt_TempoSq.SelectAll();
                                            break;
                                        case "txt_TempoSq":
                                            txt_RitPartTagli.Focus();
                                            txt_RitPartTagli.SelectAll();
                                            break;
                                        // Wraps from the last time field to the first size field.
                                        // The full down order is end position, belt time, squaring
                                        // time, start delay, min size, max size, frontal offset,
                                        // end-of-cycle time.
                                        case "txt_RitPartTagli":
                                            txt_MinDim.Focus();
                                            txt_MinDim.SelectAll();
                                            break;
                                    }
                                }
                                else if(e.KeyCode == Keys.Up)
                                {					
                                    // Up reverses the down order, starting from the box that has
                                    // focus.
                                    switch(txt.Name)
                                    {
                                        case "txt_MinDim":
                                            txt_RitPartTagli.Focus();
                                            txt_RitPartTagli.SelectAll();
                                            break;
                                        case "txt_MaxDim":
                                            txt_MinDim.Focus();
                                            txt_MinDim.SelectAll();
                                            break;

                                        case "txt_YFrontal_OffsetElectronicSquaring":
                                            txt_MaxDim.Focus();
                                            txt_MaxDim.SelectAll();
                                            break;

                                        case "txt_timeTFC":
                                            txt_YFrontal_OffsetElectronicSquaring.Focus();
                                            txt_YFrontal_OffsetElectronicSquaring.SelectAll();
                                            break;
                                        case "txt_LinePressure":
                                            txt_MaxDim.Focus();
                                            txt_MaxDim.SelectAll();
                                            break;
                                        case "txt_TempoLentaCinghie":
                                            // Focus moves up to the end position only while that
                                            // box is enabled, that is only with the X-position
                                            // choice.
                                            if(txt_EndXPosition.Enabled ==true)
                                            {
                                                txt_EndXPosition.Focus();
                                                txt_EndXPosition.SelectAll();
                                            }
                                            break;
                                        case "txt_TempoSq":
                                            txt_TempoLentaCinghie.Focus();
                                            txt_TempoLentaCinghie.SelectAll();
                                            break;
                                        case "txt_RitPartTagli":
                                            txt_TempoSq.Focus();
                                            txt_TempoSq.SelectAll();
                                            break;
                                    }
                                }
                                else if(e.KeyCode == Keys.Escape)
                                {
                                    // Closes without saving. Only what Load and Shown already
                                    // wrote is kept.
                                    Close();
                                }
                                break;
                    // Ctrl+Enter validates only the current box, then saves everything and closes.
                    // Other boxes are saved as they stand.
                    case Keys.Control:
                                if(e.KeyCode == Keys.Enter)
                                { 
                                    TextBox t;
                                    t = (TextBox)sender;
                                    // checkValue shows its own message on failure, so only focus
                                    // is handled here.
                                    int i = checkValue(t);
                                    if (i != 0)
                                        t.Focus();
                                    else
                                    {							
                                        // Saves even when Apply is disabled.
                                        SalvaSuDB();
                                        Close();
                                    }
                                }
                                break;
                }
            }
		}
		
		/// <summary>
		/// The time fields keep their text as typed. Length fields have "." replaced by the culture
		/// separator, or, when TIPO_VIS is 2, are reformatted by ModStrPollFraz. After that the
		/// value is checked, and a failed check keeps focus in the box.
		/// </summary>
		private void txt_Leave(object sender, System.EventArgs e)
		{			
			TextBox txt;
		
			txt=(TextBox)sender;

			// The four time fields skip separator and fraction handling. All boxes are still
			// range-checked below.
			if(txt.Name !="txt_TempoLentaCinghie"&&
				txt.Name !="txt_TempoSq"&&
				txt.Name !="txt_RitPartTagli" &&
                txt.Name != "txt_timeTFC")
			{
				// Reads TIPO_VIS straight from the ArrayList element, the same way Load picks its
				// rounding rule.
				if(!(Convert.ToInt32( ((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0])== 2))
				{
					txt.Text=txt.Text.Replace(".",currSeparator);
				}
				else
					txt.Text=_Global.ModStrPollFraz(txt.Text);
				
			}
			// A failed check puts the caret back in the box and selects its text for retyping.
			int i=checkValue(txt);
			if(i != 0)
			{
				txt.Focus();
				txt.SelectAll();
			}
		}


		/// <summary>
		/// Returns 0 when the text is valid, -1 when it is out of range and -2 when it is not a
		/// usable value. The last two show a message and select the text. Empty text, or an empty
		/// range string, always returns -2.
		/// </summary>
		private int checkValue(TextBox textBox)
		{
            int indMess;
			string start=null;
			string result=null;
			string s;
			int iTmp=0;
            // Each case fills start with the range and result with the box text.
            switch (textBox.Name)
            {

				case "txt_MinDim":
                    s = UTILITY.GetRangeFromHashParameter("QuotaMinima", _Global.CFGParameters);
                    // The range string must contain "%". Only its lower bound is kept, and the
                    // upper bound is replaced by the table X size. For example, "10 % 3000" with
                    // DimXTavolo 3700 gives "10 % 3700".
                    result = s.Substring(0, s.IndexOf("%"));
                    start = result.Trim() + " % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
					// result first holds the range's lower bound, then is replaced by the box text
					// to be checked.
					result=txt_MinDim.Text;
				break;
				case "txt_MaxDim":
					s=UTILITY.GetRangeFromHashParameter("QuotaMassima",_Global.CFGParameters);
					result=s.Substring(0,s.IndexOf("%"));
                    start = result.Trim() + " % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
					result=txt_MaxDim.Text;
				break;

				case "txt_EndXPosition":		
                    // The end position may range from 1 up to the table X size.
                    start = "1" + " % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters);
					result=txt_EndXPosition.Text;                    
				break;

				// The time fields use their stored range unchanged, with no link to the table
				// size.
				case "txt_TempoLentaCinghie":
					start=UTILITY.GetRangeFromHashParameter("TempoLentaCinghie",_Global.CFGParameters);
					result=txt_TempoLentaCinghie.Text;
				break;

				case "txt_TempoSq":	
					start=UTILITY.GetRangeFromHashParameter("tempoSquadr",_Global.CFGParameters);
					result=txt_TempoSq.Text;
				break;

				case "txt_RitPartTagli":
					start=UTILITY.GetRangeFromHashParameter("delta_t",_Global.CFGParameters);
					result=txt_RitPartTagli.Text;
				break;

                case "txt_YFrontal_OffsetElectronicSquaring":
                    start = UTILITY.GetRangeFromHashParameter("ySqFront", _Global.CFGParameters);
                    result = txt_YFrontal_OffsetElectronicSquaring.Text;
                    break;

                case "txt_timeTFC":
                    start = UTILITY.GetRangeFromHashParameter("TimeTiroFineCiclo", _Global.CFGParameters);
                    result = txt_timeTFC.Text;
                    break;
			}
			
			
			if ((result!="") && (start!=""))
			{
				// Range strings may use "÷" as the separator; it is normalised to "%" before
				// ControllaValiditaDato reads it.
				start=start.Replace("÷","%");
				// Only this working copy is normalised. The box text keeps whatever separator was
				// typed.
				result=result.Replace(".",currSeparator);
				// Length fields are converted to mm before the range check, so the limits are
				// compared in mm. Time fields and ySqFront are checked as entered and must be
				// numeric.
				if(textBox.Name !="txt_TempoLentaCinghie"&&
					textBox.Name !="txt_TempoSq"&&
					textBox.Name !="txt_RitPartTagli"&&
                    textBox.Name != "txt_YFrontal_OffsetElectronicSquaring" &&
					textBox.Name !="txt_timeTFC")
				{
					result=UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT) Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),result );
                    iTmp = _Global.ControllaValiditaDato(start, result);
				}
				else
				{
					// The time fields and the offset must pass IsNumeric before the range check.
					// Otherwise they return -2 without calling ControllaValiditaDato.
					if(UTILITY.IsNumeric(result))
                        iTmp = _Global.ControllaValiditaDato(start, result);
					else 
						iTmp=-2;
				}
                // In any unit other than mm, the frontal offset must also be plain numeric text as
                // typed; otherwise it returns -2.
                if ((textBox.Name == "txt_YFrontal_OffsetElectronicSquaring") && (Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != (int)Enumerazioni.TIPO_MISURA.MM) && !(UTILITY.IsNumeric(textBox.Text)))
                    iTmp=-2;

				// Any result other than -1 or -2 is returned without a message.
				switch (iTmp)
				{
					case -1:
                        indMess = (int)Enumerazioni.MESSAGGI_SISTEMA.OUT_OF_RANGE;
						// Out-of-range and invalid messages use the cancel-style box, while empty
						// input uses the OK-style box below.
						MessageBoxZALREVIA.Show (_Global.EstraiMsgDaDB(indMess.ToString(),_Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_STATE, _Global.CurrentLanguage);
						textBox.SelectAll();
						break;
						
					case -2:
                        indMess = (int)Enumerazioni.MESSAGGI_SISTEMA.NO_VALID_WORD;
						MessageBoxZALREVIA.Show (_Global.EstraiMsgDaDB(indMess.ToString(),_Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.CANCEL_STATE, _Global.CurrentLanguage);
						textBox.SelectAll();
						break;
						
				}
				return iTmp;
			}
			else
			{
                indMess = (int)Enumerazioni.MESSAGGI_SISTEMA.NO_VALID_WORD;
				// Empty input also takes focus back here, on top of what the callers do.
				MessageBoxZALREVIA.Show (_Global.EstraiMsgDaDB(indMess.ToString(),_Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.OK_STATE, _Global.CurrentLanguage);
				textBox.SelectAll();
				textBox.Focus();
				return -2;
			}
		}

		/// <summary>
		/// Angle checking depends on verification. Unchecking verification also clears and disables
		/// angle checking.
		/// </summary>
		private void ck_Verific_CheckedChanged(object sender, System.EventArgs e)
		{
			// Angle checking can be enabled only while verification is checked.
			ck_Angol.Enabled=ck_Verific.Checked;
			if(!ck_Verific.Checked)
				ck_Angol.Checked=false;
			// Goes through the same path as the other checkboxes, so the squaring index-0 check
			// can run here too.
			Abilita_btn_apply_Click(sender,e);
		}

		/// <summary>
		/// Visibility rules that depend on configuration are applied here, after load has filled
		/// the controls.
		/// </summary>
		private void Parameters3_Shown(object sender, System.EventArgs e)
		{
			// The end-position box gets focus first only while the X-position choice has enabled
			// it.
			if(txt_EndXPosition.Enabled==true)
				txt_EndXPosition.Focus();
			else txt_MinDim.Focus();
					
			if(!SoloElettronica)
			{
				// The squaring combo is shown only when freeSquarChange is "1" and load found a
				// squaring type that can be changed. Only one of the two combos is ever visible.
				if(UTILITY.GetValueFromHashParameter("freeSquarChange",_Global.CFGParameters)=="1" && ModifSquarType)
					gbSquaring.Visible = true;
				else gbSquaring.Visible = false;
				gbSquaringE.Visible = false;
			}
			else
			{
				if(UTILITY.GetValueFromHashParameter("freeSquarChange",_Global.CFGParameters)=="1" && ModifSquarType)
					gbSquaringE.Visible = true;
				else gbSquaringE.Visible = false;
				gbSquaring.Visible = false;
			}

            // int.Parse throws here if Accessori is missing, although Load reads the same key with
            // Convert.ToInt32.
            int Accessori = int.Parse(UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
            if(_Global.Unif0LastraOpp && (Accessori & (int)Enumerazioni.Accessori_Bit.TRANSFORMER_CURVED_GLASS)!=0 )
                cb_DisabPresLastra.Visible = true; 
            else cb_DisabPresLastra.Visible = false; 

            // The nearing and sheet-check group is shown only for TipoTav "7" and "8". SalvaSuDB
            // stores its flags in any case.
            if (_Global.TipoTav == "7" || _Global.TipoTav == "8")
                gb_ZalreviaParam.Visible = true;
            else gb_ZalreviaParam.Visible = false; 


            // Visible by default. The checks below hide it again for the listed TipoTav values, or
            // when TipoTav "8" lacks the bit.
            ck_VentilatoriFineCiclo.Visible = true; 
            // The end-of-cycle fan option is hidden for TipoTav 0, 4, 5 and 6. For TipoTav 8 it
            // needs the TransportFan bit in Optional2009.
            if (_Global.TipoTav == "0" || _Global.TipoTav == "4" || _Global.TipoTav == "5" || _Global.TipoTav == "6")
                ck_VentilatoriFineCiclo.Visible = false; 
            else if (_Global.TipoTav == "8") {
                // int.Parse throws if Optional2009 is missing. This is only reached for TipoTav
                // "8".
                int optional = int.Parse(UTILITY.GetValueFromHashParameter("Optional2009", _Global.CFGParameters));
                if ((optional & (int)Enumerazioni.Optional_Bit.TransportFan) == 0)
                    ck_VentilatoriFineCiclo.Visible = false;
            }


            // Hidden by default and shown only when one of the two conditions below holds.
            gb_TranspFans.Visible = false;
            if (_Global.TipoTav == "8")
            {
                int optional = int.Parse(UTILITY.GetValueFromHashParameter("Optional2009", _Global.CFGParameters));
                // For TipoTav 8, the transport fan group needs both the SQUARING_ELETTRIC and
                // ValutationTime bits.
                if ((optional & (int)Enumerazioni.Optional_Bit.SQUARING_ELETTRIC) != 0 && (optional & (int)Enumerazioni.Optional_Bit.ValutationTime) != 0)
                    gb_TranspFans.Visible = true;
            }
            else {
                // Outside TipoTav "8", the fan group follows the curved-glass bit, read again
                // here.
                Accessori = int.Parse(UTILITY.GetValueFromHashParameter("Accessori", _Global.CFGParameters));
                if ((Accessori & (int)Enumerazioni.Accessori_Bit.TRANSFORMER_CURVED_GLASS) != 0)
                    gb_TranspFans.Visible = true;
            }

            // These three checkboxes are loaded here rather than in Load. Each change raises a
            // handler that enables Apply, which is reset at the end of this method.
            if (UTILITY.GetValueFromHashParameter("DisableLateralSquare", _Global.CFGParameters) == "1")
                cb_DisLatMecSquar.Checked = true;
            else
                cb_DisLatMecSquar.Checked = false;

            if (UTILITY.GetValueFromHashParameter("OPCFunzLocaleAllAvvio", _Global.CFGParameters) == "1")
                cb_PLCFunzLocale.Checked = true;
            else
                cb_PLCFunzLocale.Checked = false;

            if (UTILITY.GetValueFromHashParameter("ReadThickFromFile", _Global.CFGParameters) == "1")
                cb_SpessDaFile.Checked = true;
            else
                cb_SpessDaFile.Checked = false;

            // Matches Load, which fills the remote-connection box only for this same value.
            if (_Global.TipoCaricoDaCoCP == "2")
                gb_SMParam.Visible = true;
            else
                gb_SMParam.Visible = false;
			
            // The offset uses the same rounding rule as Load: two decimals only in display mode 0.
            if (Convert.ToInt32( ((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0])== 0)
				txt_YFrontal_OffsetElectronicSquaring.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),System.Math.Round(UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("ySqFront",_Global.CFGParameters)),2));
			else txt_YFrontal_OffsetElectronicSquaring.Text=UTILITY.ConvDaMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS",_Global.CFGParameters)),UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("ySqFront",_Global.CFGParameters)));

            if (gb_LetturaSpessore.Enabled)
            {
                // For this material, thickness reading is disabled and 1 is written, the value the
                // save path uses for no reading.
                if ((Enumerazioni.TIPO_MATERIALE)Convert.ToInt32(UTILITY.GetValueFromHashParameter("MaterialAct", _Global.CFGParameters)) == Enumerazioni.TIPO_MATERIALE.VETRINA)
                {
                    gb_LetturaSpessore.Enabled = false;
                    rb_No.Checked = true;
                    _Global.refreshHTandDBValue("TheBigOneCfg", "ReadThickMode", 1.ToString());
                }
                else {
                    // Read from CFGParameters, although the clearing write below goes to the
                    // Interfaccia section.
                    _Global.ReadThickModePrev = UTILITY.GetValueFromHashParameter("ReadThickModePrev", _Global.CFGParameters);
                    // A stored previous mode other than "0" or "-1" is restored once. It is then
                    // cleared to "0" in both the store and memory, so it is not applied again.
                    if (_Global.ReadThickModePrev != "0" && _Global.ReadThickModePrev != "-1")
                    {
                        // The restored mode is stored before the radios are set. Since the change
                        // is already written, it does not depend on the user pressing OK.
                        _Global.refreshHTandDBValue("TheBigOneCfg", "ReadThickMode", _Global.ReadThickModePrev);
                        switch ((Enumerazioni.READ_THICK_MODE)Convert.ToInt32(_Global.ReadThickModePrev))
                        {
                            case Enumerazioni.READ_THICK_MODE.NONE:
                                rb_No.Checked = true;
                                break;

                            case Enumerazioni.READ_THICK_MODE.S_UP:
                                rb_YesS.Checked = true;
                                break;

                            case Enumerazioni.READ_THICK_MODE.AUTO:
                                rb_YesA.Checked = true;
                                break;
                        }
                        _Global.refreshHTandDBValue("Interfaccia", "ReadThickModePrev", 0.ToString());
                        _Global.ReadThickModePrev = "0";
                    }
                }
            }
            else
            {
                // The same restore runs when the thickness group is disabled. The radios are then
                // set inside a disabled group.
                _Global.ReadThickModePrev = UTILITY.GetValueFromHashParameter("ReadThickModePrev", _Global.CFGParameters);
                if (_Global.ReadThickModePrev != "0" && _Global.ReadThickModePrev != "-1")
                {
                    _Global.refreshHTandDBValue("TheBigOneCfg", "ReadThickMode", _Global.ReadThickModePrev);
                    switch ((Enumerazioni.READ_THICK_MODE)Convert.ToInt32(_Global.ReadThickModePrev))
                    {
                        case Enumerazioni.READ_THICK_MODE.NONE:
                            rb_No.Checked = true;
                            break;

                        case Enumerazioni.READ_THICK_MODE.S_UP:
                            rb_YesS.Checked = true;
                            break;

                        case Enumerazioni.READ_THICK_MODE.AUTO:
                            rb_YesA.Checked = true;
                            break;
                    }
                    _Global.refreshHTandDBValue("Interfaccia", "ReadThickModePrev", 0.ToString());
                    _Global.ReadThickModePrev = "0";
                }
            }
            // The programmatic changes above enable Apply through their handlers, so it is
            // disabled again here.
            btn_apply.Enabled = false; 

		}
		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			// Closes without writing. Values that Load or Shown already stored stay stored.
			this.Close();
		}

		private void ck_HPShapes_CheckedChanged(object sender, System.EventArgs e)
		{
			// Uses the shared handler, so toggling HP shapes can also trigger the squaring index-0
			// check.
			Abilita_btn_apply_Click(sender,e);
		}

		private void btn_bkm_Click(object sender, System.EventArgs e)
		{
            // The BKM dialog receives the shared CFGParameters table. Apply is enabled afterwards
            // so the save path stores the BKM keys again.
            _BKM_configuration = new ConfigurazioneMACCHINA.BKMParameters(_Global.CFGParameters, _Global.CurrentLanguage, _Global, true);
            // Modal. Its dialog result is ignored.
            _BKM_configuration.ShowDialog();

			// Apply is enabled whether the BKM dialog was confirmed or cancelled.
			Abilita_btn_apply_Click(sender,e);
		}

        /// <summary>
        /// Enables Apply and OK directly, without the squaring check.
        /// </summary>
        private void cb_DisLatMecSquar_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
            btn_ok.Enabled = true;
        }

        private void cb_SpessDaFile_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
            btn_ok.Enabled = true;
        }

        private void cb_PLCFunzLocale_CheckedChanged(object sender, EventArgs e)
        {
            btn_apply.Enabled = true;
            btn_ok.Enabled = true;
        }

        private void btn_ForceWrite_Click(object sender, EventArgs e)
        {
            // Asks the user to confirm before doing anything.
            int indMess = (int)Enumerazioni.MESSAGGI_SISTEMA.EXE_USER_OR_NOT;
            if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(indMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                    MessageBoxZALREVIA.MESSAGEBOX_STATE.OK_CANCEL_STATE, _Global.CurrentLanguage) == System.Windows.Forms.DialogResult.Yes)
            {
                // Local operation is switched off before forcing a write, but only when no read
                // timer is in use.
                if (_Global.OPCFunzLocale && !_Global.OPCUsaTimerLettura)
                    _Global.OPCFunzLocale = false;

                // Only queues a request for the GUI loop. No data is sent from this form.
                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.SEND_DATA_TO_PLC);
                txt_MinDim.Focus();

                // LogUnif is set before the log message is queued, so the log message finds the
                // text already in place.
                _Global.LogUnif = "Button < Force Tx to Plc > pressed ";
                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.LOG_UNIFICATO_IN);
            }
        }

        private void btn_ResetConsVal_Click(object sender, EventArgs e)
        {
            // Same confirmation as the forced write.
            int indMess = (int)Enumerazioni.MESSAGGI_SISTEMA.EXE_USER_OR_NOT;
            if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(indMess.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                    MessageBoxZALREVIA.MESSAGEBOX_STATE.OK_CANCEL_STATE, _Global.CurrentLanguage) == System.Windows.Forms.DialogResult.Yes)
            {
                // Steps the previous head counter back and wraps it into 1..3. For example, 2
                // becomes 1, and 1 becomes 0 and then 3. A value of 0 or below after the decrement
                // always gets 3 added.
                _Global.ConsDiTestaPrec--;
                if (!(_Global.ConsDiTestaPrec > 0))
                    _Global.ConsDiTestaPrec += 3;

                txt_MinDim.Focus();
                // A read is requested explicitly only when no read timer is in use.
                if (!_Global.OPCUsaTimerLettura)
                    _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.READ_DATA_FROM_PLC);

                // As with the forced write, the log text is set before its message is queued.
                _Global.LogUnif = "Button < Restart Reading > pressed ";
                _Global.Message.Add(MESSAGGI_GLOBAL.MESSAGE_TO_GUI.LOG_UNIFICATO_IN);
            }
        }

        private void btn_view_Click(object sender, EventArgs e)
        {
            // The read list is shown only after the password check passes.
            if (_Global.RichiediPassword())
            {
                groupBox7.Visible = true;
                // Cleared before refilling, so repeated clicks do not stack entries.
                lb_DBRead.Items.Clear();
                // Lists the first 55 entries, so OPCDatiDBRead must hold at least 55 items.
                for (int i = 0; i < 55; i++)
                {
                    lb_DBRead.Items.Add(_Global.OPCDatiDBRead[i]);
                }
            }
            // Focus returns to the minimum size whether or not the password was accepted.
            txt_MinDim.Focus();
        }

        private void btn_PLCFunzSpec_Click(object sender, EventArgs e)
        {
            // Load shows this button only for this PLC configuration, and the click repeats the
            // same check.
            if (_Global.PLCGIconfig == (int)Enumerazioni.PLCconfigType.STGOBAIN_CONF)
            {
                // Any earlier instance is closed before a new modal one is opened.
                if(_PLCFunzioniSpeciali != null)
                    _PLCFunzioniSpeciali.Close();
                _PLCFunzioniSpeciali = new PLCFunzioniSpeciali(_Global);
                _PLCFunzioniSpeciali.Focus();
                // Modal. The instance is kept in the field after it closes.
                _PLCFunzioniSpeciali.ShowDialog();
            }
        }
    }
}

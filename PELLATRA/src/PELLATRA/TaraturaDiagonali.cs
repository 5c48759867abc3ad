/*
 * Turns two measured diagonals of a rectangle into an alignment correction and stores it in the
 * machine configuration. The constructor sets the UI culture before building the controls. Load
 * picks the reference picture and fills the read-only sides a and b and the length L for the table
 * type. Typing in d1 and d2 enables OK and Apply, and OK, Apply and Ctrl+Enter all run
 * dialogDiagAdjust. That method checks the inputs, computes the offset with the law of cosines,
 * converts it to encoder counts, adds it to the stored "deltaAllineamento" and queues a message.
 * Sides a and b can be edited only after a password check on double-click.
 */
using System;
using System.Windows.Forms;

using DLL_UTILITY;
using DLL_MessageDialog;

namespace PELLATRA
{
	public partial class TaraturaDiagonali : Form
	{
		/// <summary>
		/// Shared application state: configuration hash, database manager, message queue and
		/// language, used by every handler.
		/// </summary>
		private DLL_GLOBAL.Global _Global;
		private System.Resources.ResourceManager resManager;
		/// <summary>
		/// Averaged offset from the last calculation, in the unit ConvInMM returns. It is set
		/// before the 20-unit limit check, so it also holds a value that was then rejected.
		/// </summary>
		public double deltaAllineamento;
		/// <summary>
		/// Becomes true only when a correction has been written to the configuration, and is never
		/// reset afterwards.
		/// </summary>
		public bool CorrezioneOK;
		
		/// <summary>
		/// Field initializers run before the constructor body. This value comes from
		/// CurrentCulture, which the constructor does not change, since it only changes
		/// CurrentUICulture.
		/// </summary>
		private string currSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
		
		public TaraturaDiagonali(DLL_GLOBAL.Global _Glob)
		{
			_Global = _Glob;
			// The UI culture must be set before InitializeComponent, so that ApplyResources loads
			// the localized texts for the chosen language.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Used only to fetch the reference pictures from the project resources.
			this.resManager = new System.Resources.ResourceManager("PELLATRA.Properties.Resources", this.GetType().Assembly);
			deltaAllineamento = 0d;
			CorrezioneOK = false;
		}
		
		void TaraturaDiagonali_Load(object sender, System.EventArgs e)
		{
			// The two-quadrant picture is used when Quadrante is "2" or QuadranteVis is above 1,
			// unless Unif0LastraOpp is set. Otherwise the one-quadrant picture is shown.
			if ((DLL_UTILITY.UTILITY.GetValueFromHashParameter("Quadrante", _Global.CFGParameters) == "2"
			     || Convert.ToInt16(UTILITY.GetValueFromHashParameter("QuadranteVis", _Global.CFGParameters)) > 1)
			    && !_Global.Unif0LastraOpp)
				this.pb_Image.BackgroundImage = ((System.Drawing.Image)(resManager.GetObject("CorrezioneDiagonali_2Quad")));
			else
				this.pb_Image.BackgroundImage = ((System.Drawing.Image)(resManager.GetObject("CorrezioneDiagonali_1Quad")));
			
			// Reference values are written as literal strings, parsed by ConvertiInDouble, then
			// passed to ConvDaMM with the TIPO_VIS unit for display. Any TipoTav other than 5, 6,
			// 7 or 8 leaves a, b and L with their designer or resource text.
			if (_Global.TipoTav == "6")
			{
				// A DimYTavolo below 3300 selects the shorter b and L pair. For type 6 that gives
				// a=1200, b=2550 and L=2880, and 3300 or more gives b=3100 and L=3460.
				if (DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) < 3300)
				{
					txt_a.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("1200.0"));
					txt_b.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("2550.0"));
					txt_L.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("2880.0"));
				}
				else
				{
					txt_a.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("1200.0"));
					txt_b.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("3100.0"));
					txt_L.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("3460.0"));
				}
			}
			else if (_Global.TipoTav == "5")
			{
				if (DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) < 3300)
				{
					txt_a.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("1200.0"));
					txt_b.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("2650.0"));
					txt_L.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("3044.0"));
				}
				else
				{
					txt_a.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("1200.0"));
					txt_b.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("3200.0"));
					txt_L.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("3644.0"));
				}
			}
			else if (_Global.TipoTav == "7" || _Global.TipoTav == "8")
			{
				if (DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.GetValueFromHashParameter("DimYTavolo", _Global.CFGParameters)) < 3300)
				{
					txt_a.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("1200.0"));
					txt_b.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("2650.0"));
					txt_L.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("3044.0"));
				}
				else
				{
					txt_a.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("1200.0"));
					txt_b.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("3200.0"));
					txt_L.Text 	= DLL_UTILITY.UTILITY.ConvDaMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)),DLL_UTILITY.UTILITY.ConvertiInDouble("3460.0"));
				}
				
			}
			
		}
		
		/// <summary>
		/// All three buttons share this handler and are told apart by their Name.
		/// </summary>
		void btn_Click(object sender, System.EventArgs e)
		{
			Button btn = (Button)sender;
			// OK closes only when the correction succeeded, so an error message leaves the dialog
			// open. Apply runs the same calculation and stays open. Cancel closes without
			// calculating.
			switch (btn.Name)
			{
				case "btn_ok":
					if (dialogDiagAdjust() == 1)
						this.Close();
					break;
				case "btn_apply":
					dialogDiagAdjust();
					break;
				case "btn_cancel":
					this.Close();
					break;
			}
		}
		
		/// <summary>
		/// Returns 1 after storing a correction and 0 after showing an error message. Every value,
		/// including the editable d1 and d2, is converted back from the display unit through
		/// ConvInMM before use.
		/// </summary>
		short dialogDiagAdjust()
		{
			double a, b, L, D1, D2,alfa,app,delta1,delta2,delta;
			long longDelta = 0;
			
			int idMex;
			
			// D1 è quella nello stesso semipiano della 'a', mentre D2 è quella dell'altro semipiano... ovvero è la 'd'
			if (txt_d1.Text != "" && txt_d2.Text != "")
			{
				// a, b and L come from the read-only boxes, or from a and b once they have been
				// unlocked with the password.
				a = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_a.Text));
				b = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_b.Text));
				D1 = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_d1.Text));
				D2 = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_d2.Text));
				L = DLL_UTILITY.UTILITY.ConvertiInDouble(DLL_UTILITY.UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(DLL_UTILITY.UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), txt_L.Text));
				
				// calcolo d1
				app = ((Math.Pow(a, 2) + Math.Pow(b, 2) - Math.Pow(D1, 2)) / (2 * a * b));
				// By the law of cosines, app is the cosine of the angle between a and b opposite
				// diagonal D1. A value outside [-1, 1] means no triangle fits those lengths, and
				// Math.Acos would return NaN, so the method stops here.
				if (app < -1 || app > 1)
				{
					idMex = 1087;
					MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
									   MessageBoxZALREVIA.MESSAGEBOX_STATE.warning,
									   _Global.CurrentLanguage);
									   
					return 0;
				}
				
				// A right angle gives app=0 and alfa=pi/2, so delta1=0. With a=1200, b=2550 and
				// L=2880, a D1 about 1.1 shorter than the ideal 2818.2 gives app≈0.001 and
				// sin(alfa-pi/2)≈-0.001, so delta1≈-2.88.
				alfa = Math.Acos(app);
				app = alfa - Math.PI / 2;
				delta1 = L * Math.Sin(app);
				
				// calcolo d2
				app = (Math.Pow(a, 2) + Math.Pow(b, 2) - Math.Pow(D2, 2)) / (2 * a * b);
				// D2 goes through the same calculation as D1, with the same range check.
				if (app < -1 || app > 1)
				{
					idMex = 1087;
					MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
									   MessageBoxZALREVIA.MESSAGEBOX_STATE.alarm,
									   _Global.CurrentLanguage);
					
					return 0;
				}
				
				alfa = Math.Acos(app);
				app = alfa - Math.PI / 2;
				delta2 = L * Math.Sin(app);
				
				// Signs are dropped and the two magnitudes averaged, so delta is never negative.
				// The direction is restored later from D1 versus D2. For example, delta1=-2.88 and
				// delta2=3.00 give delta=2.94.
				delta = (Math.Abs(delta1) + Math.Abs(delta2)) / 2;
				deltaAllineamento = delta;
				
				// Offsets above 20 are refused and nothing is written to the configuration.
				if (delta > 20)
				{
					idMex = 1089;
					
					MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
									   MessageBoxZALREVIA.MESSAGEBOX_STATE.alarm,
									   _Global.CurrentLanguage);
					
					return 0;
				}
				else
				{
					// Single quotes are doubled so that the configuration name fits inside the
					// quoted SQL literal. A null name becomes an empty string.
					string configurazione = (_Global.ConfigurazioneScelta ?? "").Replace("'", "''");
					double risEnc = UTILITY.ConvertiInDouble(_Global.myDBManager.GetValue("SELECT CNCValue FROM CNC WHERE CNCConfig='" + configurazione +
													 "' AND CNCParam='risEnc' AND CNCLabel=(SELECT CNCLabel FROM CNC WHERE CNCConfig='" +
													 configurazione + "' AND CNCValue='X')","CncValue"));
					// The subquery finds the CNCLabel whose value is 'X', and risEnc for that
					// label scales the offset into counts. The cast truncates toward zero, so 2.94
					// with risEnc 100 gives 294.
					longDelta = (long)(delta * risEnc);
						
					// The three sign flips are independent, so two of them cancel each other. For
					// example, D1>D2 together with TipoTestina "2" leaves the count positive.
					if (D1 > D2)
						longDelta = -longDelta;
					if (UTILITY.GetValueFromHashParameter("TipoTestina", _Global.CFGParameters) == "2")
						longDelta = -longDelta;
					if (UTILITY.GetValueFromHashParameter("Quadrante", _Global.CFGParameters) == "2")
						longDelta = -longDelta;
					
					// The new correction builds on the stored value and does not replace it, so
					// running Apply twice adds the offset twice.
					double deltaAllineamentoReadVal = UTILITY.ConvertiInDouble(UTILITY.GetValueFromHashParameter("deltaAllineamento", _Global.CFGParameters));

					// Any value of negativeCorrection other than "0", including an empty one,
					// subtracts the count.
					if (UTILITY.GetValueFromHashParameter("negativeCorrection", _Global.CFGParameters) != "0")
					{
						deltaAllineamentoReadVal -= longDelta;
					}
					else
					{
						deltaAllineamentoReadVal += longDelta;
					}

					// The sum is written to both the in-memory hash and the database, so the next
					// calculation reads the updated value.
					_Global.refreshHTandDBValue("TheBigOneCfg", "deltaAllineamento", deltaAllineamentoReadVal.ToString());
					
					// Queues the diagonal-readjust notice for whatever consumer reads MessageRTX.
					_Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.DIAGONAL_READJUST);
					CorrezioneOK = true;
					return 1;
				}
			}
			else
			{
				// One of the diagonals is empty, so there is nothing to calculate.
				idMex = 1090;
				
				MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
								   MessageBoxZALREVIA.MESSAGEBOX_STATE.alarm,
								   _Global.CurrentLanguage);
								   
				return 0;
			}
		}
		
		/// <summary>
		/// Shared by d1 and d2. Only the box that raised the event is checked as numeric, and the
		/// other box is only checked for being non-empty.
		/// </summary>
		void txt_TextChanged(object sender, System.EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			
			// The first element of the TIPO_VIS ArrayList holds the unit code. Unit 2 skips all
			// numeric checks here and always enables the buttons.
			if (Convert.ToInt32(((System.Collections.ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
			{
				if (DLL_UTILITY.UTILITY.IsNumeric(txt.Text) && txt_d1.Text != "" && txt_d2.Text != "")
				{
					btn_apply.Enabled = true;
					btn_ok.Enabled = true;
				}
				else
				{
					if (!DLL_UTILITY.UTILITY.IsNumeric(txt.Text))
					{
						int idMex = 1091;
						
						MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
										   MessageBoxZALREVIA.MESSAGEBOX_STATE.alarm,
										   _Global.CurrentLanguage);
						// Clearing the text raises TextChanged again, and the handler then runs
						// with an empty string.
						txt.Text = "";
						txt.Select();
					}
					
					btn_apply.Enabled = false;
					btn_ok.Enabled = false;
				}
			}
			else
			{
				btn_apply.Enabled = true;
				btn_ok.Enabled = true;
			}
		}
		
		/// <summary>
		/// Focus is set on Shown rather than in Load, because the form is visible by then and the
		/// text box can take focus.
		/// </summary>
		void TaraturaDiagonali_Shown(object sender, System.EventArgs e)
		{
			txt_d1.Focus();
		}
		
		/// <summary>
		/// Only d1 and d2 use this handler, so its navigation switches handle just those two names.
		/// </summary>
		void txt_KeyDown(object sender, KeyEventArgs e)
		{
			TextBox txt = (TextBox)sender;
			
			switch (e.Modifiers)
			{
				case Keys.None:
					// Enter or Down moves from d1 to d2 and selects its text. On d2 these keys do
					// nothing.
					if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
					{
						switch (txt.Name)
						{
							case "txt_d1":
								txt_d2.Focus();
								txt_d2.SelectAll();
								break;
						}
					}
					else if (e.KeyCode == Keys.Up)
					{
						switch (txt.Name)
						{
							case "txt_d2":
								txt_d1.Focus();
								txt_d1.SelectAll();
								break;
						}
					}
					else if (e.KeyCode == Keys.Escape)
					{
						this.Close();
					}
					break;
				// Ctrl+Enter works like the OK button and closes only when the correction
				// succeeds.
				case Keys.Control:
					if (e.KeyCode == Keys.Return)
					{
						if (dialogDiagAdjust() == 1)
							this.Close();
					}
					break;
			}
		}
		
		/// <summary>
		/// Side a is normally read-only, and a successful password prompt unlocks it for editing.
		/// </summary>
		void txt_a_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (_Global.RichiediPassword())
			{
				txt_a.ReadOnly = false;
			}
		}
		
		void txt_b_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (_Global.RichiediPassword())
			{
				txt_b.ReadOnly = false;
			}
		}
		
		/// <summary>
		/// On a plain Enter, the side is locked again and focus moves to d1 only if the text is
		/// present and parses. An empty or invalid entry shows message 1002 and stays editable.
		/// </summary>
		void txt_a_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Modifiers == Keys.None)
			{
				if (e.KeyCode == Keys.Return)
				{
					int idMex;
					double temp;
					if (!string.IsNullOrEmpty(txt_a.Text))
					{
						if (Convert.ToInt32(((System.Collections.ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
						{
							// Each "." is swapped for the culture's separator before parsing, so
							// "1200.5" parses under a comma culture. Under a dot culture the swap
							// changes nothing.
							if (!double.TryParse(txt_a.Text.Replace(".", currSeparator), out temp))
							{
								idMex = 1002;
								
								MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
												   MessageBoxZALREVIA.MESSAGEBOX_STATE.error,
												   _Global.CurrentLanguage);
							}
							else
							{
								txt_a.ReadOnly = true;
								txt_d1.Focus();
							}
						}
						else
						{
							// Unit 2 text is accepted without parsing.
							txt_a.ReadOnly = true;
							txt_d1.Focus();
						}
					}
					else
					{
						idMex = 1002;
						
						MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
										   MessageBoxZALREVIA.MESSAGEBOX_STATE.error,
										   _Global.CurrentLanguage);
					}
				}
			}
		}
		
		/// <summary>
		/// Works the same way as the handler for side a, but on txt_b.
		/// </summary>
		void txt_b_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Modifiers == Keys.None)
			{
				if (e.KeyCode == Keys.Return)
				{
					int idMex;
					double temp;
					if (!string.IsNullOrEmpty(txt_b.Text))
					{
						if (Convert.ToInt32(((System.Collections.ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
						{
							if (!double.TryParse(txt_b.Text.Replace(".", currSeparator), out temp))
							{
								idMex = 1002;
								
								MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
												   MessageBoxZALREVIA.MESSAGEBOX_STATE.error,
												   _Global.CurrentLanguage);
							}
							else
							{
								txt_b.ReadOnly = true;
								txt_d1.Focus();
							}
						}
						else
						{
							txt_b.ReadOnly = true;
							txt_d1.Focus();
						}
					}
					else
					{
						idMex = 1002;
						
						MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
										   MessageBoxZALREVIA.MESSAGEBOX_STATE.error,
										   _Global.CurrentLanguage);
					}
				}
			}
		}
		
		/// <summary>
		/// Leave fires on any focus change, including while the box is read-only. It validates the
		/// same way as Enter but does not move focus.
		/// </summary>
		void txt_a_Leave(object sender, EventArgs e)
		{
			int idMex;
			if (!string.IsNullOrEmpty(txt_a.Text))
			{
				if (Convert.ToInt32(((System.Collections.ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
				{
					double temp;
					if (!double.TryParse(txt_a.Text.Replace(".", currSeparator), out temp))
					{
						idMex = 1002;
						
						MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
										   MessageBoxZALREVIA.MESSAGEBOX_STATE.error,
										   _Global.CurrentLanguage);
					}
					else
					{
						txt_a.ReadOnly = true;
					}
				}
				else
				{
					// Unit 2 text is passed through ModStrPollFraz and the result written back,
					// and the box stays editable.
					txt_a.Text = _Global.ModStrPollFraz(txt_a.Text);
				}
			}
			else
			{
				idMex = 1002;
				
				MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
								   MessageBoxZALREVIA.MESSAGEBOX_STATE.error,
								   _Global.CurrentLanguage);
			}
		}
		
		void txt_b_Leave(object sender, EventArgs e)
		{
			int idMex;
			if (!string.IsNullOrEmpty(txt_b.Text))
			{
				if (Convert.ToInt32(((System.Collections.ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
				{
					double temp;
					if (!double.TryParse(txt_b.Text.Replace(".", currSeparator), out temp))
					{
						idMex = 1002;
						
						MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
										   MessageBoxZALREVIA.MESSAGEBOX_STATE.error,
										   _Global.CurrentLanguage);
					}
					else
					{
						txt_b.ReadOnly = true;
					}
				}
				else
				{
					txt_b.Text = _Global.ModStrPollFraz(txt_b.Text);
				}
			}
			else
			{
				idMex = 1002;
				
				MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(idMex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
								   MessageBoxZALREVIA.MESSAGEBOX_STATE.error,
								   _Global.CurrentLanguage);
			}
		}
		
		/// <summary>
		/// Normalizes d1 and d2 when focus leaves them. Setting Text here raises TextChanged, so
		/// the numeric check and button state run again.
		/// </summary>
		void txt_Leave(object sender, System.EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			if (Convert.ToInt32(((System.Collections.ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
			{
				// For example, "3.5" becomes "3,5" under a comma culture, matching the separator
				// the parsing elsewhere expects.
				txt.Text = txt.Text.Replace(".", currSeparator);
			}
			else
			{
				txt.Text = _Global.ModStrPollFraz(txt.Text);
			}
		}
	}
	
}

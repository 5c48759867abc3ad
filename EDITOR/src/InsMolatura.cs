/*
 * A dialog that takes a value (and, for replace, a second value), checks it against the range 1 to
 * 199 after converting it to millimetres, and rounds it to a whole number. It then passes the
 * value and an operation code to _Global.paintDll.GestioneMolature for the OPT file named by the
 * "nameOpt" parameter under _Global.pathOPT. The radio buttons choose between all blocks and
 * _Global.currBlock. When that call returns true, the current block is redrawn through
 * VisualizzaFileOpt. Modificato is cleared when the form is shown, so the caller can read it after
 * the dialog closes.
 */
using System;
using System.Collections;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

using DLL_UTILITY;
using DLL_GLOBAL;
using DLL_DrawSheet;
using DLL_MessageDialog;

namespace EDITOR
{
	public class InsMolatura : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_Replace;
		private System.Windows.Forms.Button btn_Insert;
		private System.Windows.Forms.Button btn_SelDel;
		private System.Windows.Forms.Button btn_DelAll;
		private System.Windows.Forms.Label lbl_Replace;
		private System.Windows.Forms.Label lbl_Insert;
		private System.Windows.Forms.TextBox txt_ReplaceValue;
		private System.Windows.Forms.TextBox txt_InsertValue;
		private StatusBar.StatusBar statusBar1;
		private System.Windows.Forms.RadioButton rb_SelecBlock;
		private System.Windows.Forms.RadioButton rb_Allblocks;
		private DLL_GLOBAL.Global _Global;
		/// <summary>
		/// Set true after each operation that gets past validation, even when GestioneMolature
		/// returns false; btn_DelAll sets it with no check at all.
		/// </summary>
		public bool Modificato;

		#region Visual Designer
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsMolatura));
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_Replace = new System.Windows.Forms.Button();
            this.btn_Insert = new System.Windows.Forms.Button();
            this.btn_SelDel = new System.Windows.Forms.Button();
            this.btn_DelAll = new System.Windows.Forms.Button();
            this.lbl_Replace = new System.Windows.Forms.Label();
            this.lbl_Insert = new System.Windows.Forms.Label();
            this.txt_ReplaceValue = new System.Windows.Forms.TextBox();
            this.txt_InsertValue = new System.Windows.Forms.TextBox();
            this.statusBar1 = new StatusBar.StatusBar();
            this.rb_SelecBlock = new System.Windows.Forms.RadioButton();
            this.rb_Allblocks = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = false;
            // 
            // btn_Replace
            // 
            resources.ApplyResources(this.btn_Replace, "btn_Replace");
            this.btn_Replace.Name = "btn_Replace";
            this.btn_Replace.UseVisualStyleBackColor = true;
            this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);
            // 
            // btn_Insert
            // 
            resources.ApplyResources(this.btn_Insert, "btn_Insert");
            this.btn_Insert.Name = "btn_Insert";
            this.btn_Insert.UseVisualStyleBackColor = true;
            this.btn_Insert.Click += new System.EventHandler(this.btn_Insert_Click);
            // 
            // btn_SelDel
            // 
            resources.ApplyResources(this.btn_SelDel, "btn_SelDel");
            this.btn_SelDel.Name = "btn_SelDel";
            this.btn_SelDel.UseVisualStyleBackColor = true;
            this.btn_SelDel.Click += new System.EventHandler(this.btn_SelDel_Click);
            // 
            // btn_DelAll
            // 
            resources.ApplyResources(this.btn_DelAll, "btn_DelAll");
            this.btn_DelAll.Name = "btn_DelAll";
            this.btn_DelAll.UseVisualStyleBackColor = true;
            this.btn_DelAll.Click += new System.EventHandler(this.btn_DelAll_Click);
            // 
            // lbl_Replace
            // 
            resources.ApplyResources(this.lbl_Replace, "lbl_Replace");
            this.lbl_Replace.Name = "lbl_Replace";
            // 
            // lbl_Insert
            // 
            resources.ApplyResources(this.lbl_Insert, "lbl_Insert");
            this.lbl_Insert.Name = "lbl_Insert";
            // 
            // txt_ReplaceValue
            // 
            resources.ApplyResources(this.txt_ReplaceValue, "txt_ReplaceValue");
            this.txt_ReplaceValue.Name = "txt_ReplaceValue";
            this.txt_ReplaceValue.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_ReplaceValue.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_ReplaceValue.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txt_InsertValue
            // 
            resources.ApplyResources(this.txt_InsertValue, "txt_InsertValue");
            this.txt_InsertValue.Name = "txt_InsertValue";
            this.txt_InsertValue.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_InsertValue.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_InsertValue.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_InsertValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // statusBar1
            // 
            resources.ApplyResources(this.statusBar1, "statusBar1");
            this.statusBar1.ForeColor = System.Drawing.Color.Black;
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Value = "123456";
            // 
            // rb_SelecBlock
            // 
            resources.ApplyResources(this.rb_SelecBlock, "rb_SelecBlock");
            this.rb_SelecBlock.Name = "rb_SelecBlock";
            this.rb_SelecBlock.UseVisualStyleBackColor = true;
            // 
            // rb_Allblocks
            // 
            resources.ApplyResources(this.rb_Allblocks, "rb_Allblocks");
            this.rb_Allblocks.Checked = true;
            this.rb_Allblocks.Name = "rb_Allblocks";
            this.rb_Allblocks.TabStop = true;
            this.rb_Allblocks.UseVisualStyleBackColor = true;
            // 
            // InsMolatura
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.Controls.Add(this.rb_Allblocks);
            this.Controls.Add(this.rb_SelecBlock);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.txt_InsertValue);
            this.Controls.Add(this.txt_ReplaceValue);
            this.Controls.Add(this.lbl_Insert);
            this.Controls.Add(this.lbl_Replace);
            this.Controls.Add(this.btn_DelAll);
            this.Controls.Add(this.btn_SelDel);
            this.Controls.Add(this.btn_Insert);
            this.Controls.Add(this.btn_Replace);
            this.Controls.Add(this.btn_cancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsMolatura";
            this.Shown += new System.EventHandler(this.InsMolatura_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
 
		#endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read from CurrentCulture, which the constructor leaves alone because it only changes
        /// CurrentUICulture. Each handler swaps "." for this separator so that a typed dot parses
        /// under a culture whose decimal mark is a comma.
        /// </summary>
        string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
		
		public InsMolatura(DLL_GLOBAL.Global _Glob)
		{
            this._Global = _Glob;
            // Must run before InitializeComponent so that ApplyResources loads the captions and
            // layout for _Glob.CurrentLanguage.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Glob.CurrentLanguage);
            InitializeComponent();
		}

		private void btn_Insert_Click(object sender, System.EventArgs e)
		{
			// checkValue has already shown its message. Disabling the buttons blocks a retry until
			// txt_TextChanged sees new text and enables them again.
			if(checkValue(txt_InsertValue) != (int)UTILITY.VALIDITA_DATO.VALIDITA_OK)
			{
				btn_SelDel.Enabled = false;
				btn_Insert.Enabled = false;
				txt_InsertValue.Focus();
			}
			else
			{
				string str_sval = txt_InsertValue.Text.Replace(".", currSeparator);
				// The first element of TIPO_VIS selects the display unit, and ConvInMM turns the
				// text into millimetres. Math.Round uses banker's rounding by default, so 12.5
				// becomes 12 and 13.5 becomes 14.
				str_sval = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]), str_sval);
				str_sval = Math.Round(Convert.ToDouble(str_sval), 0).ToString();
				
				// The sixth argument of GestioneMolature is 0 here, 1 in btn_SelDel, 2 in
				// btn_DelAll and 3 in btn_Replace; only code 3 also passes the seventh string.
				string fileOPT = _Global.pathOPT + @"\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
						
				//richiama dll disegno
				if(_Global.paintDll.GestioneMolature(fileOPT,rb_Allblocks.Checked,_Global.currBlock, 0, str_sval, 0, "0"))
				{
					_Global.VisualizzaFileOpt(UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), (short)_Global.currBlock, false);
				}
				Modificato = true;
			}
		}

		private void btn_DelAll_Click(object sender, System.EventArgs e)
		{
			// No validation here: the value argument is the literal "0" and the operation code is
			// 2.
			string fileOPT = _Global.pathOPT + @"\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
						
			//richiama dll disegno
			if(_Global.paintDll.GestioneMolature(fileOPT,rb_Allblocks.Checked,_Global.currBlock, 0, "0", 2, "0"))
			{
				_Global.VisualizzaFileOpt(UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), (short)_Global.currBlock, false);
			}
			Modificato = true;
		}

		private void InsMolatura_Shown(object sender, System.EventArgs e)
		{	
			Modificato = false;
			// Focus starts on the insert box; Return in that box moves focus on to the replace
			// box.
			txt_InsertValue.Focus();
		}
		
		private void txt_Enter(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox) sender;

			// The same "1 % 199" range that checkValue enforces, converted into the current unit
			// for display.
			statusBar1.Value = UTILITY.ConvLimiti(_Global.unitaMisura, "1 % 199") + " " + _Global.unitaMisura;
		}

		private void txt_Leave(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox) sender;
			
			// On leaving a box its text is normalised: for TIPO_VIS 2 it is reformatted by
			// ModStrPollFraz, otherwise it is rounded to two decimals, so "3.14159" becomes
			// "3.14".
			tb.Text = tb.Text.Replace(".", currSeparator);
			
			if(Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]) != 2)
			{
				tb.Text = Math.Round(UTILITY.ConvertiInDouble(tb.Text.ToString()), 2).ToString();
			}
			else
			{
				if(!string.IsNullOrEmpty(tb.Text))
					tb.Text = _Global.ModStrPollFraz(tb.Text);
			}
		}

		/// <summary>
		/// Returns a UTILITY.VALIDITA_DATO code and shows its own message for any result out of
		/// range. The value is converted to millimetres first, so the limits are in millimetres
		/// whatever unit is displayed.
		/// </summary>
		private int checkValue(System.Windows.Forms.TextBox textBox)
		{
			int VALIDITA = 0;
			
			string limiti = "1 % 199";
			string valore = textBox.Text;

			if((valore != "")&&(limiti != ""))
			{	
				limiti = limiti.Replace("÷","%");
				valore = valore.Replace(".", currSeparator);
				
				valore = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)), valore);

				VALIDITA = _Global.ControllaValiditaDato( limiti , valore);
	
				// Below range shows message 1003 as an error; above range shows 1002 as a warning.
				// In both cases the text is selected so the user can retype it.
				if(VALIDITA == (int)UTILITY.VALIDITA_DATO.VALORE_MINORE)
				{
					int nrMessaggio1004 = 1003;

					String messaggio = _Global.EstraiMsgDaDB(nrMessaggio1004.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
					MessageBoxZALREVIA.Show(messaggio ,MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);			
					textBox.SelectAll();
				}
				else if (VALIDITA == (int)UTILITY.VALIDITA_DATO.VALORE_MAGGIORE)
				{
					int nrMessaggio1003 = 1002;

					String messaggio = _Global.EstraiMsgDaDB(nrMessaggio1003.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
					MessageBoxZALREVIA.Show(messaggio ,MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);			
					textBox.SelectAll();
				}
			}
			else
			{
				int nrMessaggio1003 = 1002;

				String messaggio = _Global.EstraiMsgDaDB(nrMessaggio1003.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
				MessageBoxZALREVIA.Show(messaggio, MessageBoxZALREVIA.MESSAGEBOX_STATE.WARNING, _Global.CurrentLanguage);

				textBox.SelectAll();
				textBox.Focus();
				// Empty text is forced to a non-OK code, so each caller takes its failure branch
				// after message 1002.
				VALIDITA = (int)UTILITY.VALIDITA_DATO.VALORE_MAGGIORE;
			}
	
			return VALIDITA;
		}

		private void btn_SelDel_Click(object sender, System.EventArgs e)
		{
			if(checkValue(txt_InsertValue) != (int)UTILITY.VALIDITA_DATO.VALIDITA_OK)
			{
				btn_SelDel.Enabled = false;
				btn_Insert.Enabled = false;
				txt_InsertValue.Focus();
			}
			else
			{
				string str_sval = txt_InsertValue.Text.Replace(".", currSeparator);
				str_sval = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]), str_sval);
				str_sval = Math.Round(Convert.ToDouble(str_sval), 0).ToString();
				
				string fileOPT = _Global.pathOPT + @"\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
						
				//richiama dll disegno
				if(_Global.paintDll.GestioneMolature(fileOPT,rb_Allblocks.Checked,_Global.currBlock, 0, str_sval, 1, "0"))
				{
					_Global.VisualizzaFileOpt(UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), (short)_Global.currBlock, false);
				}
				Modificato = true;
			}
		}

		/// <summary>
		/// The replace box is checked first and the insert box only if the first check passes, so
		/// at most one message appears per click. The replace value goes in as the fifth argument
		/// and the insert value as the seventh, with code 3.
		/// </summary>
		private void btn_Replace_Click(object sender, System.EventArgs e)
		{
			if(checkValue(txt_ReplaceValue) != (int)UTILITY.VALIDITA_DATO.VALIDITA_OK)
			{
				btn_Replace.Enabled = false;
				txt_ReplaceValue.Focus();
			}
			else if(checkValue(txt_InsertValue) != (int)UTILITY.VALIDITA_DATO.VALIDITA_OK)
			{
				btn_SelDel.Enabled = false;
				btn_Insert.Enabled = false;
				txt_InsertValue.Focus();
			}
			else
			{
				string str_sol = txt_ReplaceValue.Text.Replace(".", currSeparator);
				str_sol = UTILITY.ConvInMM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]), str_sol);
				str_sol = Math.Round(Convert.ToDouble(str_sol), 0).ToString();
				string str_sval = txt_InsertValue.Text.Replace(".", currSeparator);
				str_sval = UTILITY.ConvInMM((Enumerazioni.MEASURE_UNIT)Convert.ToInt32(((ArrayList)_Global.CFGParameters["TIPO_VIS"])[0]), str_sval);
				str_sval = Math.Round(Convert.ToDouble(str_sval), 0).ToString();
				
				string fileOPT = _Global.pathOPT + @"\" + UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters);
						
				//richiama dll disegno
				if(_Global.paintDll.GestioneMolature(fileOPT, rb_Allblocks.Checked, _Global.currBlock, 0, str_sol, 3, str_sval))
				{
					if(_Global.VisualizzaFileOpt(UTILITY.GetValueFromHashParameter("nameOpt", _Global.CFGParameters), (short)_Global.currBlock, false) != 0)
					{
						// Runs only when the drawing call succeeds and the redraw returns nonzero.
						// It saves the schema and then queues CHECK_OPTIMIZE for the GUI.
						_Global.saveSchema(fileOPT, false, true);
						_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.CHECK_OPTIMIZE);
					}
				}
				Modificato = true;
			}
		}

		private void txt_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+Shift+F2 saves a capture of this form through CatturaSalvaVideata and skips the
			// Return handling below.
			if(e.Control && e.Shift && (e.KeyCode == System.Windows.Forms.Keys.F2))
			{
				_Global.CatturaSalvaVideata(this);
				return;
			}
			
			System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox) sender;
			
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				if(tb.Name == "txt_InsertValue")
				{
					txt_ReplaceValue.Focus();
					txt_ReplaceValue.SelectAll();
				}
				else
				{
					txt_InsertValue.Focus();
					txt_InsertValue.SelectAll();
				}
			}
		}

		/// <summary>
		/// Enables again the buttons a failed check disabled. Clearing a box never disables them,
		/// so checkValue still has to reject empty text.
		/// </summary>
		private void txt_TextChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox) sender;

			if(tb.Name == "txt_InsertValue" && !string.IsNullOrEmpty(tb.Text))
			{
				btn_Insert.Enabled = true;
				btn_SelDel.Enabled = true;
			}
			else if(tb.Name == "txt_ReplaceValue" && !string.IsNullOrEmpty(tb.Text))
				btn_Replace.Enabled = true;
		}
	}
}

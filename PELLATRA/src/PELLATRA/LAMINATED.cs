/*
 * Lets the operator pick the working mode (normal, mirror, or mirror at a typed dimension) and
 * stores it in the shared configuration. On Load, loadData reads modiLavoro and quotaSpeculare
 * from _Global.CFGParameters and checks the matching radio button. That button's CheckedChanged
 * handler then enables or disables the dimension field, the range hint and the buttons. Radio
 * clicks and valid text enable Apply. OK, Apply or Ctrl+Enter call saveData, which refuses mirror
 * modes on a squaring machine and otherwise logs the change, requests a table repaint, writes both
 * values back through refreshHTandDBValue and notifies RTX. checkValue tests the dimension against
 * a range of 1 up to DimXTavolo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DLL_MessageDialog;
using DLL_UTILITY;
using LOG;
using System.Globalization;
using System.Threading;

namespace PELLATRA
{
	public class Laminated : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_apply;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_Dimension;
		private System.Windows.Forms.RadioButton rb_MirrorAtDimension;
		private System.Windows.Forms.RadioButton rb_Mirror;
		private System.Windows.Forms.RadioButton rb_Normal;
		private StatusBar.StatusBar statusBar1;
		private DLL_GLOBAL.Global _Global;
		/// <summary>
		/// Working mode code as loaded and last saved: 1 is mirror and 3 is mirror at dimension.
		/// Any other value shows as normal, and is saved as 0 once normal is applied.
		/// </summary>
		private short modiLavoro;
		/// <summary>
		/// Mirror dimension kept as text. It is copied from the field only when mirror at dimension
		/// is saved, yet saveData writes it back on every successful save.
		/// </summary>
		private string quotaSpeculare;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private LOG.LOG _LOG = null;
		/// <summary>
		/// Captured once from the thread culture when the form is built. checkValue swaps "." for
		/// it, so "12.5" becomes "12,5" where the separator is a comma.
		/// </summary>
		private string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

		public Laminated(DLL_GLOBAL.Global _Glob, LOG.LOG _log)
		{
			_Global = _Glob;
			_LOG = _log;

            // Set before InitializeComponent so ApplyResources loads the texts and layout for the
            // chosen language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_Global.CurrentLanguage);
			InitializeComponent();

			// The dimension field stays disabled until mirror at dimension is selected;
			// rb_CheckedChanged turns it on and off.
			label1.Enabled = false;
			txt_Dimension.Enabled = false;
		}

		/// <summary>
		/// Clean up any resources being used.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Laminated));
			this.panel1 = new System.Windows.Forms.Panel();
			this.statusBar1 = new StatusBar.StatusBar();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_apply = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rb_Normal = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_Dimension = new System.Windows.Forms.TextBox();
			this.rb_MirrorAtDimension = new System.Windows.Forms.RadioButton();
			this.rb_Mirror = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.statusBar1);
			this.panel1.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// statusBar1
			// 
			resources.ApplyResources(this.statusBar1, "statusBar1");
			this.statusBar1.ForeColor = System.Drawing.Color.Black;
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Value = "123456";
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_cancel, "btn_cancel");
			this.btn_cancel.ForeColor = System.Drawing.Color.Black;
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn_apply
			// 
			resources.ApplyResources(this.btn_apply, "btn_apply");
			this.btn_apply.ForeColor = System.Drawing.Color.Black;
			this.btn_apply.Name = "btn_apply";
			this.btn_apply.UseVisualStyleBackColor = true;
			this.btn_apply.Click += new System.EventHandler(this.btn_Click);
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btn_ok, "btn_ok");
			this.btn_ok.ForeColor = System.Drawing.Color.Black;
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new System.EventHandler(this.btn_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.rb_Normal);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txt_Dimension);
			this.groupBox1.Controls.Add(this.rb_MirrorAtDimension);
			this.groupBox1.Controls.Add(this.rb_Mirror);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// rb_Normal
			// 
			resources.ApplyResources(this.rb_Normal, "rb_Normal");
			this.rb_Normal.Checked = true;
			this.rb_Normal.ForeColor = System.Drawing.Color.Black;
			this.rb_Normal.Name = "rb_Normal";
			this.rb_Normal.TabStop = true;
			this.rb_Normal.UseVisualStyleBackColor = true;
			this.rb_Normal.Click += new System.EventHandler(this.rb_Click);
			this.rb_Normal.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			// 
			// txt_Dimension
			// 
			resources.ApplyResources(this.txt_Dimension, "txt_Dimension");
			this.txt_Dimension.Name = "txt_Dimension";
			this.txt_Dimension.Leave += new System.EventHandler(this.txt_Leave);
			this.txt_Dimension.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// rb_MirrorAtDimension
			// 
			resources.ApplyResources(this.rb_MirrorAtDimension, "rb_MirrorAtDimension");
			this.rb_MirrorAtDimension.ForeColor = System.Drawing.Color.Black;
			this.rb_MirrorAtDimension.Name = "rb_MirrorAtDimension";
			this.rb_MirrorAtDimension.TabStop = true;
			this.rb_MirrorAtDimension.UseVisualStyleBackColor = true;
			this.rb_MirrorAtDimension.Click += new System.EventHandler(this.rb_Click);
			this.rb_MirrorAtDimension.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rb_Mirror
			// 
			resources.ApplyResources(this.rb_Mirror, "rb_Mirror");
			this.rb_Mirror.ForeColor = System.Drawing.Color.Black;
			this.rb_Mirror.Name = "rb_Mirror";
			this.rb_Mirror.TabStop = true;
			this.rb_Mirror.UseVisualStyleBackColor = true;
			this.rb_Mirror.Click += new System.EventHandler(this.rb_Click);
			this.rb_Mirror.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// Laminated
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_cancel;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_apply);
			this.Controls.Add(this.btn_ok);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Laminated";
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Laminated_KeyDown);
			this.Load += new System.EventHandler(this.Laminated_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared by OK, Apply and Cancel. Nothing runs unless Apply is enabled, and Apply is
		/// disabled first, so a second click does nothing until a radio click or valid text enables
		/// it again. The action is chosen by the button's Name, so renaming a button in the
		/// designer stops its case from matching.
		/// </summary>
		private void btn_Click(object sender, System.EventArgs e)
		{
			if (btn_apply.Enabled)
			{
				btn_apply.Enabled = false;
				Button bCall = (Button)sender;
				switch (bCall.Name.ToUpper())
				{
					case "BTN_OK":
						saveData();
						Close();
						break;
					case "BTN_CANCEL":
						Close();
						break;
					case "BTN_APPLY":
						saveData();
						btn_apply.Enabled = false;
						break;
				}
			}
		}

		private void saveData()
		{
			int iLanguageID;

			string poslugslow = _Global.myDBManager.GetValue("SELECT IOVALUE FROM IO WHERE IOPARAM='POST_LUGS_LOW' AND IOLABEL='IN' AND IOCONFIG = " + _Global.ConfigurazioneScelta, "IOVALUE");

			// On a squaring machine (SquarTypeMachine "1"), mirror at dimension is always refused.
			// Plain mirror is refused while POST_LUGS_LOW for the chosen configuration is empty or
			// "0.0". Nothing is stored in either case.
			if ((rb_Mirror.Checked && (UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters) == "1") && (poslugslow == "0.0" || string.IsNullOrEmpty(poslugslow)))
				|| (rb_MirrorAtDimension.Checked && (UTILITY.GetValueFromHashParameter("SquarTypeMachine", _Global.CFGParameters) == "1")))
			{
				iLanguageID = Convert.ToInt32(PELLATRA.Enumerazioni.Language.ID.SPECULAR_NOT_AVAILABLE_SQUAR_MACHINE);
				MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(iLanguageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.INFORMATION, _Global.CurrentLanguage);
			}
			else
			{
				// Starts from the stored mode, so when no branch below matches, the same mode is
				// written back unchanged and RTX is still notified.
				string newModiLavoro = modiLavoro.ToString();

				if (rb_Mirror.Checked && newModiLavoro != "1")
				{
					newModiLavoro = "1";
					iLanguageID = Convert.ToInt32(PELLATRA.Enumerazioni.Language.ID.SPECULAR_SET);

					_LOG.addLog(_Global.EstraiMsgDaDB(iLanguageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), false);
					_Global.paintDll.SetVisualizzazione();
					_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.RE_PAINT_TAVOLO);
				}
				else if (rb_MirrorAtDimension.Checked && newModiLavoro != "3")
				{
					newModiLavoro = "3";
					quotaSpeculare = txt_Dimension.Text;
					iLanguageID = Convert.ToInt32(PELLATRA.Enumerazioni.Language.ID.SPECULAR_MEASURE_SET);

					string opText = _Global.EstraiMsgDaDB(iLanguageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + quotaSpeculare + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
					_LOG.addLog(opText, false);
					_Global.paintDll.SetVisualizzazione();
					_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.RE_PAINT_TAVOLO);
				}
				else if (rb_MirrorAtDimension.Checked && newModiLavoro == "3" && quotaSpeculare != txt_Dimension.Text)
				{
					// The mode is already 3 and only the dimension changed, so the new value is
					// logged but no repaint is requested.
					quotaSpeculare = txt_Dimension.Text;
					iLanguageID = Convert.ToInt32(PELLATRA.Enumerazioni.Language.ID.SPECULAR_MEASURE_SET);

					string opText = _Global.EstraiMsgDaDB(iLanguageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage) + " " + quotaSpeculare + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
					_LOG.addLog(opText, false);
				}
				else if (rb_Normal.Checked && newModiLavoro != "0")
				{
					newModiLavoro = "0";
					iLanguageID = Convert.ToInt32(PELLATRA.Enumerazioni.Language.ID.SPECULAR_CLEARED);

					_LOG.addLog(_Global.EstraiMsgDaDB(iLanguageID.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), false);
					_Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.RE_PAINT_TAVOLO);
				}

				// Runs after every branch of the else, including when nothing changed.
				_Global.refreshHTandDBValue("TheBigOneCfg", "modiLavoro", newModiLavoro);
				// Keeps the field in step with what was saved, so a later Apply in the same dialog
				// compares against the new mode.
				modiLavoro = Convert.ToInt16(newModiLavoro);
				_Global.refreshHTandDBValue("TheBigOneCfg", "quotaSpeculare", quotaSpeculare);
				_Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.IMPOSTAZIONI_CAMBIATE);
			}
		}

		private void loadData()
		{
			modiLavoro = Convert.ToInt16(UTILITY.GetValueFromHashParameter("modiLavoro", _Global.CFGParameters));
			quotaSpeculare = UTILITY.GetValueFromHashParameter("quotaSpeculare", _Global.CFGParameters);

			// Clearing all three first means the check below always changes state and raises
			// CheckedChanged, which sets up the dependent controls. Without it, rb_Normal, which
			// the designer starts checked, would raise no event for a stored normal mode.
			rb_Normal.Checked = rb_Mirror.Checked = rb_MirrorAtDimension.Checked = false;

			// For table type "8" the mirror-at-dimension option and its field are hidden; a stored
			// mode 3 still checks the hidden button.
			if (_Global.TipoTav == "8")
			{
				rb_MirrorAtDimension.Visible = false;
				txt_Dimension.Visible = false;
				label1.Visible = false;
			}

			if (modiLavoro == 1)
				rb_Mirror.Checked = true;
			else if (modiLavoro == 3)
			{
				rb_MirrorAtDimension.Checked = true;
			}
			else
				rb_Normal.Checked = true;

			// Assigning the text raises TextChanged, which wipes a non-numeric value and disables
			// Apply and OK.
			txt_Dimension.Text = quotaSpeculare;
		}

		/// <summary>
		/// Any edit that leaves the field empty or non-numeric wipes it, reselects it and disables
		/// Apply and OK. Wiping the text raises this handler once more, which takes the same branch
		/// and changes nothing further.
		/// </summary>
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			if ((txt_Dimension.Text != "") && (UTILITY.IsNumeric(txt_Dimension.Text)))
			{
				btn_apply.Enabled = true;
				btn_ok.Enabled = true;
			}
			else
			{
				txt_Dimension.Text = "";
				txt_Dimension.Select();
				btn_apply.Enabled = false;
				btn_ok.Enabled = false;
			}
		}

		private void Laminated_Load(object sender, System.EventArgs e)
		{
			loadData();
		}

		/// <summary>
		/// Runs for the button being cleared as well as the one being checked, since it reads only
		/// the sender's Name and never Checked. Normal and mirror disable the dimension field and
		/// hide the range hint. Mirror at dimension enables them and blocks Apply and OK while the
		/// field is empty.
		/// </summary>
		private void rb_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton call = (RadioButton)sender;

			switch (call.Name.ToUpper())
			{
				case "RB_NORMAL":
				case "RB_MIRROR":
					btn_ok.Enabled = true;
					btn_ok.Focus();
					label1.Enabled = false;
					txt_Dimension.Enabled = false;
					statusBar1.Visible = false;
					break;
				case "RB_MIRRORATDIMENSION":
					if (txt_Dimension.Text == "")
					{
						btn_apply.Enabled = false;
						btn_ok.Enabled = false;
					}
					// Shows the accepted range, 1 up to DimXTavolo converted to its display unit,
					// followed by the unit name; checkValue builds the same range.
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters)) + " " + UTILITY.VisUM((DLL_UTILITY.Enumerazioni.MEASURE_UNIT)Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)));
					statusBar1.Visible = true;
					label1.Enabled = true;
					txt_Dimension.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Relies on KeyPreview, set in the designer, to see keys before the focused control. Enter
		/// alone only moves focus to OK. Ctrl+Enter saves and closes when checkValue passes,
		/// without the Apply-enabled test that btn_Click makes.
		/// </summary>
		private void Laminated_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.Modifiers)
			{
				case Keys.None:
					if (e.KeyCode == Keys.Return)
						btn_ok.Focus();
					break;
				case Keys.Control:
					switch (e.KeyCode)
					{
						case Keys.Return:
							// The dimension is checked whatever mode is selected, so an empty
							// field returns -2 and keeps the dialog open.
							if (checkValue(txt_Dimension) != 0)
								txt_Dimension.Focus();
							else
							{
								saveData();
								Close();
							}
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Clicking an already checked radio still enables Apply, so the same mode can be saved
		/// again.
		/// </summary>
		private void rb_Click(object sender, System.EventArgs e)
		{
			RadioButton rb = (RadioButton)sender;

			if (rb.Checked)
				btn_apply.Enabled = true;
		}

		private void txt_Leave(object sender, System.EventArgs e)
		{
			if ((txt_Dimension.Text != "") && (UTILITY.IsNumeric(txt_Dimension.Text)))
			{
				TextBox currTextBox = (TextBox)sender;

				// On an out-of-range value, focus returns to the field and Apply is disabled.
				if (checkValue(currTextBox) != 0)
				{
					currTextBox.Focus();
					btn_apply.Enabled = false;
				}
				else
					btn_apply.Enabled = true;
			}
		}

		/************************************************************/
		/*              Range di inserimento misure	             */
		/************************************************************/
		private int checkValue(TextBox textBox)
		{
			// Returns 0 when the value is accepted, -1 below the minimum and -2 above the maximum
			// or when the value or range is empty. Each nonzero result shows its message and
			// selects the text.
			int tmpIDMsg;
			int checkValoreRitorno = 0;
			string checkRangeMisura = "";
			string checkMisura = "";

			switch (textBox.Name)
			{
				case "txt_Dimension":
					// Only txt_Dimension has a range. Any other box leaves both strings empty and
					// gets -2.
					checkRangeMisura = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("DimXTavolo", _Global.CFGParameters), "1 % " + UTILITY.GetValueFromHashParameter("DimXTavolo", _Global.CFGParameters));
					checkMisura = txt_Dimension.Text;
					break;
			}

			// When TIPO_VIS is 2 (fractional inches) the value is not range-checked and is
			// accepted. An empty value or range is reported as above the maximum (-2) instead.
			if ((Convert.ToInt16(UTILITY.GetValueFromHashParameter("TIPO_VIS", _Global.CFGParameters)) != 2) && (checkMisura != "") && (checkRangeMisura != ""))
			{
				// ControllaValiditaDato receives the range with "%" between its limits, the same
				// form as the "1 % ..." string passed to ConvLimiti.
				checkRangeMisura = checkRangeMisura.Replace("÷", "%");
				checkMisura = checkMisura.Replace(".", currSeparator);
				checkValoreRitorno = _Global.ControllaValiditaDato(checkRangeMisura, checkMisura);
				if (checkValoreRitorno == -1)
				{
					tmpIDMsg = Convert.ToInt32(PELLATRA.Enumerazioni.Language.ID.TEXTBOX_LOWER_MIN_VALUE);
					MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIDMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.ERROR, _Global.CurrentLanguage);
					textBox.SelectAll();
				}
				else if (checkValoreRitorno == -2)
				{
					tmpIDMsg = Convert.ToInt32(PELLATRA.Enumerazioni.Language.ID.TEXTBOX_UPPER_MAX_VALUE);
					MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIDMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.INFORMATION, _Global.CurrentLanguage);
					textBox.SelectAll();
				}
			}
			else if ((checkMisura == "") || (checkRangeMisura == ""))
			{
				tmpIDMsg = Convert.ToInt32(PELLATRA.Enumerazioni.Language.ID.TEXTBOX_UPPER_MAX_VALUE);
				MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(tmpIDMsg.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.INFORMATION, _Global.CurrentLanguage);
				textBox.SelectAll();
				textBox.Focus();
				checkValoreRitorno = -2;
			}

			return checkValoreRitorno;
		}
		/************************************************************/
		/*                    FINE Range di inserimento    	             */
		/************************************************************/
	}
}

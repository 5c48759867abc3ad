/*
 * Shows a modal dialog that edits one named set of pressure and speed values for the current head
 * type and stores it in the THICK table. The caller passes a Hashtable of stored values and a
 * Global. The constructor reads the head type from PELLATRA and the descent type from the
 * configuration parameters, and Load copies the Hashtable into the boxes. Numeric boxes are
 * checked as the user types, against configured ranges when focus leaves them, and again while the
 * SQL is built. Apply and OK both save through salvaThick, and the state of btn_apply.Enabled
 * together with salvataggioFallito decides whether a save runs and whether OK may close the
 * dialog.
 */
using System;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DLL_DBManager;
using DLL_UTILITY;
using DLL_MessageDialog;
using DLL_GLOBAL;
using System.Globalization;
using System.Data;

namespace PELLATRA
{
	public class Configura_pressioni : Form
	{
		/// <summary>
		/// Values the dialog opens with, keyed by names such as "MaxRett" and "FileName". Hashtable
		/// is a reference type, so the caller's table is the one updated when a save succeeds and
		/// "FileName" is rewritten.
		/// </summary>
		private Hashtable hashThickParam;
        /// <summary>
        /// The currency decimal separator of the current culture; typed dots are swapped for it
        /// before range checks and display.
        /// </summary>
        string currSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
        /// <summary>
        /// Supplies the database manager, the language, the chosen configuration, the message
        /// lookup and the range check used throughout.
        /// </summary>
        Global _Global;
		/// <summary>
		/// Head type of the chosen configuration. It goes into every THICK query and is shown in
		/// txt_CutTool.
		/// </summary>
		String testina;
        /// <summary>
        /// Read once in the constructor and tested in Load, salvaThick, checkValue and txt_Enter.
        /// </summary>
        string TipoDiscesaTestina;
		/// <summary>
		/// Set to true by an invalid numeric edit or a failed save, and set to false before each
		/// save attempt. OK refuses to close while it is true.
		/// </summary>
		private bool salvataggioFallito;

		private System.Windows.Forms.GroupBox gb_Pressioni;
		private System.Windows.Forms.TextBox txt_VelocitaSoglia;
		private System.Windows.Forms.TextBox txt_MinSag;
		private System.Windows.Forms.TextBox txt_MaxSag;
		private System.Windows.Forms.TextBox txt_MinRett;
		private System.Windows.Forms.TextBox txt_MaxRett;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_fileName;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_apply;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.TextBox txt_Notes;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Shows the head type read-only. Its text is never written to the database; the
		/// Thickcuttool column is fed from txt_PressAppr instead.
		/// </summary>
		private System.Windows.Forms.TextBox txt_CutTool;
		private System.Windows.Forms.TextBox txt_VelSag;
		private System.Windows.Forms.TextBox txt_DiscTestina;
		private System.Windows.Forms.TextBox txt_VelRett;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
        /// <summary>
        /// Shows the allowed range and unit of the focused box, or nothing for the name and notes
        /// boxes.
        /// </summary>
        private StatusBar.StatusBar statusBar1;
        private TextBox txt_IncrPress;
        /// <summary>
        /// A single box that edits either the approach pressure or the initial descent pressure,
        /// depending on TipoDiscesaTestina.
        /// </summary>
        private TextBox txt_PressAppr;
        private Label label11;
        private Label lbl_PressApproc;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// hashThick may lack any key, since Load writes an empty box for a missing entry. Apply,
		/// however, needs "FileName" to be present.
		/// </summary>
		public Configura_pressioni(Hashtable hashThick, Global _glob)
		{
            // _Global must be assigned first, because the culture line and the database lookups
            // below read it.
            _Global = _glob;
			hashThickParam = hashThick;
            // Must run before InitializeComponent so localized resources load in the chosen
            // language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_Global.CurrentLanguage);
			
			// Builds the controls and wires their event handlers. See InitializeComponent for
			// which handler goes with which box.
			InitializeComponent();

			// Head type for the chosen configuration; an empty or missing value falls back to "0".
			// It is part of every THICK lookup key.
			testina = _glob.myDBManager.GetValue("SELECT BCMSVALUE FROM PELLATRA WHERE BCMSFILE='Interfaccia' AND BCMSPARAM='TipoTestina' AND BCMSCONFIG = " + _Global.ConfigurazioneScelta, "BCMSVALUE");
			if (string.IsNullOrEmpty(testina))
				testina = "0";

            // Descent type selects which stored pressure the single txt_PressAppr box edits:
            // "presAppr" when "0", "presInizDisc" otherwise.
            TipoDiscesaTestina = UTILITY.GetValueFromHashParameter("TipoDiscesaTestina", _Global.CFGParameters);
		}

		/// <summary>
		/// Fills every box from hashThickParam. Each assignment raises that box's TextChanged
		/// handler, so the state of Apply after loading depends on the handlers that ran.
		/// </summary>
		private void Configura_pressioni_Load(object sender, EventArgs e)
		{
			// A missing key gives an empty box instead of a null reference.
			txt_MaxRett.Text = hashThickParam["MaxRett"] == null ? "" : hashThickParam["MaxRett"].ToString();
			txt_MinRett.Text = hashThickParam["MinRett"] == null ? "" : hashThickParam["MinRett"].ToString();
			txt_MaxSag.Text = hashThickParam["MaxSag"] == null ? "" : hashThickParam["MaxSag"].ToString();
			txt_MinSag.Text = hashThickParam["MinSag"] == null ? "" : hashThickParam["MinSag"].ToString();
			txt_VelocitaSoglia.Text = hashThickParam["VelocitaDiSoglia"] == null ? "" : hashThickParam["VelocitaDiSoglia"].ToString();
			txt_fileName.Text = hashThickParam["FileName"] == null ? "" : hashThickParam["FileName"].ToString();
			txt_DiscTestina.Text = hashThickParam["TDiscTest"] == null ? "" : hashThickParam["TDiscTest"].ToString();
			txt_VelRett.Text = hashThickParam["VelRett"] == null ? "" : hashThickParam["VelRett"].ToString();
			txt_VelSag.Text = hashThickParam["VelSag"] == null ? "" : hashThickParam["VelSag"].ToString();
			txt_Notes.Text = hashThickParam["Note"] == null ? "" : hashThickParam["Note"].ToString();
            // The table key read here must agree with the column salvaThick writes for the same
            // descent type.
            if (TipoDiscesaTestina == "0")
                txt_PressAppr.Text = hashThickParam["presAppr"] == null ? "" : hashThickParam["presAppr"].ToString();
            else
                txt_PressAppr.Text = hashThickParam["presInizDisc"] == null ? "" : hashThickParam["presInizDisc"].ToString();
			
            // The head type box is shown read-only only when a password is in use.
            if (!string.IsNullOrEmpty(_Global.UsedPassword))
			{
				// Disabled rather than read-only, so the head type can be seen but not edited.
				label7.Visible = true;
				txt_CutTool.Enabled = false;
				txt_CutTool.Text = testina;
				txt_CutTool.Visible = true;
			}
			else
			{
				// Without a password, both the head type label and its box are hidden.
				label7.Visible = false;
				txt_CutTool.Visible = false;
            }
            // This is the last numeric box set, so its TextChanged handler runs last and decides
            // whether Apply ends up enabled after loading.
            txt_IncrPress.Text = hashThickParam["incrPresTaglio"] == null ? "" : hashThickParam["incrPresTaglio"].ToString();
			// Reset after all the assignments, because an empty or non-numeric value above would
			// have set the flag through txt_TextChanged. Without this reset, OK could not close a
			// freshly opened dialog.
			salvataggioFallito = false;
		}

		/// <summary>
		/// Wired to the name and notes boxes. Any change there enables Apply with no validation,
		/// because these boxes hold free text.
		/// </summary>
		private void Abilita_btn_Apply_TextChanged(object sender, EventArgs e)
		{
			btn_apply.Enabled = true;
		}

		/// <summary>
		/// Wired to every numeric box. It runs on each keystroke and also when code sets Text, as
		/// in Load and txt_Leave.
		/// </summary>
		private void txt_TextChanged(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			// Any non-numeric edit clears the box and disables Apply. Clearing the text raises
			// this handler again with empty text, which keeps Apply disabled.
			if (UTILITY.IsNumeric(txt.Text) && !txt.Text.Equals(""))
				btn_apply.Enabled = true;	
			else
			{
				btn_apply.Enabled = false;
				// This flag keeps OK from closing until a later save resets it.
				salvataggioFallito = true;
				txt.Text = "";
				txt.Select();
			}
		}

		/// <summary>
		/// One handler serves OK, Apply and Cancel, and it dispatches on the control Name set in
		/// InitializeComponent.
		/// </summary>
		private void btn_Click(object sender, EventArgs e)
		{
            int TipoMessaggio = 1047;
            // Fetched again on every click and compared with the name box, so the check follows
            // the current language.
            String NomeFileObbligatorio = _Global.EstraiMsgDaDB(TipoMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);		
			Button btn = (Button)sender;

			switch (btn.Name)
			{
				case "btn_ok":
					// The name box must be changed from the placeholder message text before
					// saving; the placeholder itself is rejected.
					if (txt_fileName.Text.Trim().Equals(NomeFileObbligatorio))
					{
                        TipoMessaggio = 1122;
                        MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(TipoMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK, _Global.CurrentLanguage);
						txt_fileName.Focus();
						txt_fileName.SelectAll();
						return;
					}
					// OK only writes when Apply is enabled, so pressing OK right after a
					// successful Apply closes without a second write.
					if (btn_apply.Enabled)
					{
						// Cleared before the save so that only a failure inside salvaThick keeps
						// the dialog open.
						salvataggioFallito = false;
						// OK looks for an existing row with the same name and head type; a row
						// found means an UPDATE after a yes/no prompt, none means an INSERT.
						// Answering no still closes the dialog without saving.
						DataTableReader dtr = _Global.myDBManager.GetQueryResult("SELECT * FROM THICK WHERE THICKNOME = '" + txt_fileName.Text.Replace("'", "''") + "' AND THICKTESTINA = '" + testina.Replace("'", "''") + "'").CreateDataReader();
						if (dtr.HasRows)
						{
                            TipoMessaggio = 1050;
							if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(TipoMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
								salvaThick("UPDATE");
						}
						else
							salvaThick("INSERT");
					}
					// This also holds when Apply was disabled by an invalid edit, because that
					// edit set the flag and no save ran to clear it. OK then stays open until a
					// valid edit and a successful save.
					if (salvataggioFallito)
						return;
					// DialogResult.OK reaches the caller, including the case where the user
					// declined the overwrite.
					this.DialogResult = DialogResult.OK;
					this.Close();
					break;
				case "btn_apply":
                    // Apply silently ignores the placeholder name, while OK shows a message.
                    if (txt_fileName.Text == NomeFileObbligatorio)
					{
						// Apply stays enabled here, so the user can correct the name and try
						// again.
						return;
					}
					// Apply compares against the name last saved (at first the one the dialog was opened with), not the
					// database, so a new name that matches another existing set is sent as INSERT
					// without the overwrite prompt; OK checks the database instead. Throws if the
					// table held no "FileName" entry.
					if (txt_fileName.Text == hashThickParam["FileName"].ToString())
					{
                        // The prompt is shown because the name equals the last saved name. For
                        // example, after "A" is inserted, hashThickParam["FileName"] becomes "A",
                        // so a second Apply on "A" asks to overwrite.
                        TipoMessaggio = 1050;
						if (MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(TipoMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
							salvaThick("UPDATE");
					}
					else
						salvaThick("INSERT");
					
					// Apply disables itself even when the user declined the overwrite, so OK
					// afterwards will not save.
					btn_apply.Enabled = false;
					break;
				// btn_cancel also has DialogResult.Cancel and is the form's CancelButton, so the
				// caller sees Cancel.
				case "btn_cancel":
					this.Close();
                    break;
            }
		}

        /// <summary>
        /// Builds one INSERT or UPDATE from the current boxes and runs it. mode must be "INSERT" or
        /// "UPDATE"; any other value leaves cmd empty and nothing is written. It reports failures
        /// through salvataggioFallito and a message box.
        /// </summary>
        private void salvaThick(string mode)
		{
			// Apply is disabled by an invalid numeric field, so this also blocks saving while any
			// numeric box holds non-numeric text.
			if (btn_apply.Enabled)
			{
				// An empty cmd marks that no statement was built.
				string cmd = "", message;
				// Cleared here so that a success leaves OK free to close, even after an earlier
				// failure.
				salvataggioFallito = false;
				try
				{
				switch (mode)
				{
					case "INSERT":
						// Fourteen columns. The values appended below must keep exactly this order
						// and count.
						cmd = "INSERT INTO THICK(ThickNome, ThickMaxRett, ThickMaxSag, ThickMinRett, ThickMinSag,ThickVelSoglia, Thicktdisctest, ThickVelRett, ThickVelSag, ThickPresAppr, Thickcuttool, ThickIncrPresTaglio,THICKTESTINA, ThickNote)";
						cmd += "VALUES('";
						// The name is the only text value before the numbers, and it is quoted
						// with doubled apostrophes.
						cmd += txt_fileName.Text.Replace("'", "''") + "', ";
						// NumeroSql throws on an empty or non-numeric box. Control then jumps to
						// the catch below before any statement is run.
						cmd += NumeroSql(txt_MaxRett.Text) + ",";
						cmd += NumeroSql(txt_MaxSag.Text) + ",";
						cmd += NumeroSql(txt_MinRett.Text) + ",";
						cmd += NumeroSql(txt_MinSag.Text) + ",";
						cmd += NumeroSql(txt_VelocitaSoglia.Text) + ",";
						cmd += NumeroSql(txt_DiscTestina.Text) + ",";
						cmd += NumeroSql(txt_VelRett.Text) + ",";
						cmd += NumeroSql(txt_VelSag.Text) + ",";
                        // With descent type "0" the value in txt_PressAppr goes to ThickPresAppr
                        // and ThickCutTool gets 0.0; otherwise the two are swapped. The column
                        // list order must match these positions.
                        if (TipoDiscesaTestina == "0")
                        {
                            cmd += NumeroSql(txt_PressAppr.Text) + ",";
                            cmd += "0.0" + ",";
                        }
                        else
                        {
                            cmd += "0.0" + ",";
                            cmd += NumeroSql(txt_PressAppr.Text) + ",";
                        }
						cmd += NumeroSql(txt_IncrPress.Text) + ",";
						// The head type is stored as text, so the row can later be found by the
						// name-and-head-type lookup.
						cmd += "'" + testina.Replace("'", "''") + "', ";
						cmd += "'" + txt_Notes.Text.Replace("'", "''") + "')";
						break;
					case "UPDATE":
						// The name and head type are not in the SET list; they only select the row
						// in the WHERE clause.
						cmd = "UPDATE THICK SET ";
						cmd += " ThickMaxRett=" + NumeroSql(txt_MaxRett.Text) + ",";
						cmd += " ThickMaxSag=" + NumeroSql(txt_MaxSag.Text) + ",";
						cmd += " ThickMinRett=" + NumeroSql(txt_MinRett.Text) + ",";
						cmd += " ThickMinSag=" + NumeroSql(txt_MinSag.Text) + ",";
						cmd += " ThickVelSoglia=" + NumeroSql(txt_VelocitaSoglia.Text) + ",";
						cmd += " ThickTDiscTest=" + NumeroSql(txt_DiscTestina.Text) + ",";
						cmd += " ThickVelRett=" + NumeroSql(txt_VelRett.Text) + ",";
						cmd += " ThickVelSag=" + NumeroSql(txt_VelSag.Text) + ",";

                        // UPDATE writes only the column chosen by the descent type and leaves the
                        // other one as stored.
                        if (TipoDiscesaTestina == "0")
                            cmd += " ThickPresAppr=" + NumeroSql(txt_PressAppr.Text) + ",";
                        else
                            cmd += " Thickcuttool=" + NumeroSql(txt_PressAppr.Text) + ",";

						// Notes are free text, so they are quoted and not passed through
						// NumeroSql.
						cmd += " ThickIncrPresTaglio=" + NumeroSql(txt_IncrPress.Text) + ",";
						cmd += " ThickNote='" + txt_Notes.Text.Replace("'", "''") + "'";  
						// Rows are keyed by name plus head type, so the same name can exist once
						// per head type.
						cmd += " WHERE ThickNome='" + txt_fileName.Text.Replace("'", "''") + "' AND THICKTESTINA = '" + testina.Replace("'", "''") + "'";  
						break;
				}
				}
				catch (FormatException)
				{
					// A parse failure counts as a failed save, so OK will not close the dialog.
					salvataggioFallito = true;
					int TipoMessaggio = 1095;
					message = _Global.EstraiMsgDaDB(TipoMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
					MessageBoxZALREVIA.Show(message, MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK, _Global.CurrentLanguage);
					return;
				}
				if (!cmd.Equals(""))
				{
					// A return of 0 is treated as success, and any other value as failure.
					if (_Global.myDBManager.executeQuery(cmd) == 0)
					{
						// Records the saved name in the configuration parameters under
						// "lastThickName".
						UTILITY.SetValueToHashParameters("lastThickName", txt_fileName.Text, ref _Global.CFGParameters);
						// Keeps Apply's same-name test in step with what was just saved.
						hashThickParam["FileName"] = txt_fileName.Text;
					}
					else
					{
						// The dialog stays open with its values intact, so the user can retry.
						salvataggioFallito = true;
                        int TipoMessaggio = 1095;
						message = _Global.EstraiMsgDaDB(TipoMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage);
						MessageBoxZALREVIA.Show(message, MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_OK, _Global.CurrentLanguage);
					}
				}
			}
		}

		/// <summary>
		/// Accepts either comma or dot as the decimal mark and always emits a dot, so the SQL text
		/// does not depend on the UI culture. Example: "12,5" becomes 12.5. Text that does not
		/// parse throws FormatException, which salvaThick turns into a message and no write.
		/// </summary>
		private static string NumeroSql(string text)
		{
			// NumberStyles.Float accepts a sign, surrounding spaces and an exponent but no
			// thousands separator. For example, "1e3" gives "1000", while "1,234.5" becomes
			// "1.234.5" and throws.
			decimal number;
			if (!decimal.TryParse(text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				throw new FormatException();
			// InvariantCulture always writes a dot, whatever the thread culture is.
			return number.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Ctrl+Shift+F2 captures the window before any navigation. Enter and Down move forward and
		/// Up moves back through the fields; the two chains must stay mirror images.
		/// </summary>
		private void txt_KeyDown(object sender, KeyEventArgs e)
		{
			// This check runs before the cast below, so the shortcut works from any box this
			// handler is wired to.
			if (e.Control == true && e.Shift == true && e.KeyCode == Keys.F2)
			{
				_Global.CatturaSalvaVideata(this);
				return;
			}
			
			// The handler is wired only to text boxes, so the cast holds.
			TextBox txt = (TextBox)sender;
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
			{
				switch (txt.Name)
				{
					// Forward order: name, rectilinear pressures, sag pressures, notes, approach
					// pressure, increment, descent time, threshold speed, then the speeds, ending
					// at the head type box.
					case "txt_fileName":
						txt_MaxRett.Focus();
						txt_MaxRett.SelectAll();
						break;
					case "txt_MaxRett":
						txt_MinRett.Focus();
						txt_MinRett.SelectAll();
						break;
					case "txt_MinRett":
						txt_MaxSag.Focus();
						txt_MaxSag.SelectAll();
						break;
					case "txt_MaxSag":
						txt_MinSag.Focus();
						txt_MinSag.SelectAll();
						break;
                    case "txt_MinSag":
						txt_Notes.Focus();
						txt_Notes.SelectAll();
						break;
                    case "txt_Notes":
                        txt_PressAppr.Focus();
                        txt_PressAppr.SelectAll();
                        break;
                    case "txt_PressAppr":
                        txt_IncrPress.Focus();
                        txt_IncrPress.SelectAll();
                        break;
                    case "txt_IncrPress":
						txt_DiscTestina.Focus();
						txt_DiscTestina.SelectAll();
						break;
					case "txt_DiscTestina":
						txt_VelocitaSoglia.Focus();
						txt_VelocitaSoglia.SelectAll();
						break;
					case "txt_VelocitaSoglia":
						txt_VelRett.Focus();
						txt_VelRett.SelectAll();
						break;
					case "txt_VelRett":
						txt_VelSag.Focus();
						txt_VelSag.SelectAll();
						break;
					// txt_CutTool may be disabled or hidden, and in that case the focus request
					// has no effect.
					case "txt_VelSag":
						txt_CutTool.Focus();
						txt_CutTool.SelectAll();
						break;
				}
			}
			else if (e.KeyCode == Keys.Up)
			{
				switch (txt.Name)
				{
					// txt_fileName has no Up case, because it is the first field in the chain.
					case "txt_MaxRett":
						txt_fileName.Focus();
						txt_fileName.SelectAll();
						break;
					case "txt_MinRett":
						txt_MaxRett.Focus();
						txt_MaxRett.SelectAll();
						break;
					case "txt_MaxSag":
						txt_MinRett.Focus();
						txt_MinRett.SelectAll();
						break;
					case "txt_MinSag":
						txt_MaxSag.Focus();
						txt_MaxSag.SelectAll();
						break;
                    case "txt_Notes":
						txt_MinSag.Focus();
						txt_MinSag.SelectAll();
						break;
					case "txt_PressAppr":
						txt_Notes.Focus();
						txt_Notes.SelectAll();
						break;
                    case "txt_IncrPress":
                        txt_PressAppr.Focus();
                        txt_PressAppr.SelectAll();
                        break;
                    case "txt_DiscTestina":
						txt_IncrPress.Focus();
						txt_IncrPress.SelectAll();
						break;
					case "txt_VelocitaSoglia":
						txt_DiscTestina.Focus();
						txt_DiscTestina.SelectAll();
						break;
					case "txt_VelRett":
						txt_VelocitaSoglia.Focus();
						txt_VelocitaSoglia.SelectAll();
						break;
					case "txt_VelSag":
						txt_VelRett.Focus();
						txt_VelRett.SelectAll();
						break;
					case "txt_CutTool":
						txt_VelSag.Focus();
						txt_VelSag.SelectAll();
						break;
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				// Escape closes the dialog without saving anything.
				this.Close();
			}
		}

		/// <summary>
		/// Wired only to the numeric boxes. The name, notes and head type boxes are never
		/// range-checked.
		/// </summary>
		private void txt_Leave(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			// Dots are swapped for the culture separator before validation so that "12.5" and
			// "12,5" check alike.
			txt.Text = txt.Text.Replace(".", currSeparator);
			// A value out of range or empty keeps focus in the box, so the user cannot leave it
			// until it is valid.
			if (checkValue(txt) != 0)
			{
				txt.Focus();
				txt.SelectAll();
			}
		}

		/// <summary>
		/// Returns 0 when the value is inside the configured range. It returns -1 or -2 from
		/// ControllaValiditaDato, and -2 when either the value or the range is empty. Boxes not
		/// listed here have no range and always end in the empty-range branch.
		/// </summary>
		private int checkValue(TextBox textBox)
		{
			string range = "";
			string value = "";
			// Stays 0 when ControllaValiditaDato accepts the value.
			int result = 0;
			// Each case picks the configuration key whose range limits that box.
			switch (textBox.Name)
			{
				case "txt_MaxRett":
					range = UTILITY.GetRangeFromHashParameter("presMaxRett", _Global.CFGParameters);
					value = txt_MaxRett.Text;
					break;
				case "txt_MinRett":
					range = UTILITY.GetRangeFromHashParameter("presMinRett", _Global.CFGParameters);
					value = txt_MinRett.Text;
					break;
				case "txt_MaxSag":
					range = UTILITY.GetRangeFromHashParameter("presMaxSag", _Global.CFGParameters);
					value = txt_MaxSag.Text;
					break;
				case "txt_MinSag":
					range = UTILITY.GetRangeFromHashParameter("presMinSag", _Global.CFGParameters);
					value = txt_MinSag.Text;
					break;
				case "txt_VelocitaSoglia":
					range = UTILITY.GetRangeFromHashParameter("velocSogliaPress", _Global.CFGParameters);
					value = txt_VelocitaSoglia.Text;
					break;
				case "txt_VelRett":
					range = UTILITY.GetRangeFromHashParameter("ridVel", _Global.CFGParameters);
					value = txt_VelRett.Text;
					break;
				case "txt_VelSag":
					range = UTILITY.GetRangeFromHashParameter("ridVelSagCut", _Global.CFGParameters);
					value = txt_VelSag.Text;
					break;
				case "txt_DiscTestina":
                    range = UTILITY.GetRangeFromHashParameter("tDiscTest", _Global.CFGParameters);
					value = txt_DiscTestina.Text;
						break;
                case "txt_PressAppr":
                    // Note the test here is on "1", while load, save and status bar test "0";
                    // values other than "0" and "1" pick different keys in different places.
                    if (TipoDiscesaTestina == "1")
                        range = UTILITY.GetRangeFromHashParameter("presInizDisc", _Global.CFGParameters);
                    else
                        range = UTILITY.GetRangeFromHashParameter("presAppr", _Global.CFGParameters);
                    value = txt_PressAppr.Text;
                    break;
                case "txt_IncrPress":
                    range = UTILITY.GetRangeFromHashParameter("incrPresTaglio", _Global.CFGParameters);
                    value = txt_IncrPress.Text;
                    break;

			}
			// An empty value or a missing range skips the check and goes straight to the -2
			// branch.
			if (value != "" && range != "")
			{
				// The configured range uses "÷" between limits, while ControllaValiditaDato
				// expects "%". txt_Enter reverses this for display.
				range = range.Replace("÷", "%");
				// This repeats the swap done in txt_Leave, so a direct call gets the same
				// treatment.
				value = value.Replace(".", currSeparator);
				result = _Global.ControllaValiditaDato(range, value);
				// -1 and -2 show different database messages: a warning for -1 and an info box for
				// -2.
				if (result == -1)
				{
                    int TipoMessaggio = 1003;
					MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(TipoMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_WARNING, _Global.CurrentLanguage);
					textBox.SelectAll();
				}
				else if (result == -2)
				{
                    int TipoMessaggio = 1002;
					MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(TipoMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_INFO, _Global.CurrentLanguage);
					textBox.SelectAll();
				}
			}
			else
			{
                int TipoMessaggio = 1002;
				MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(TipoMessaggio.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage), MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_INFO, _Global.CurrentLanguage);
				textBox.SelectAll();
				textBox.Focus();
				// Non-zero, so txt_Leave keeps the focus in the box.
				result = -2;
			}
			return result;
		}

		/// <summary>
		/// Updates the status bar with the range and unit of the box being entered. txt_CutTool has
		/// no Enter handler, so the bar keeps its previous text there.
		/// </summary>
		private void txt_Enter(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			switch (txt.Name)
			{
				case "txt_fileName":
					// The name and notes boxes have no range, so the bar is cleared.
					statusBar1.Value = "";
					break;
				case "txt_MaxRett":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presMaxRett", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presMaxRett", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presMaxRett", _Global.CFGParameters);
					break;
				case "txt_MinRett":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presMinRett", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presMinRett", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presMinRett", _Global.CFGParameters);
					break;
				case "txt_MaxSag":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presMaxSag", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presMaxSag", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presMaxSag", _Global.CFGParameters);
					break;
				case "txt_MinSag":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("presMinSag", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("presMinSag", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("presMinSag", _Global.CFGParameters);
					break;
				case "txt_Notes":
					statusBar1.Value = "";
					break;
                // These fields show the raw range with "%" turned back into "÷" instead of going
                // through ConvLimiti.
                case "txt_PressAppr":
                    if (TipoDiscesaTestina == "0")
                        statusBar1.Value = UTILITY.GetRangeFromHashParameter("presAppr", _Global.CFGParameters).Replace("%", "÷") + " " + UTILITY.GetUnitFromHashParameter("presAppr", _Global.CFGParameters);
                    else
                        statusBar1.Value = UTILITY.GetRangeFromHashParameter("presInizDisc", _Global.CFGParameters).Replace("%", "÷") + " " + UTILITY.GetUnitFromHashParameter("presInizDisc", _Global.CFGParameters);
                    break;
                case "txt_IncrPress":
                    statusBar1.Value = UTILITY.GetRangeFromHashParameter("incrPresTaglio", _Global.CFGParameters).Replace("%", "÷") + " " + UTILITY.GetUnitFromHashParameter("incrPresTaglio", _Global.CFGParameters);
                    break;
                case "txt_DiscTestina":
					statusBar1.Value = UTILITY.GetRangeFromHashParameter("tDiscTest", _Global.CFGParameters).Replace("%", "÷") + " " + UTILITY.GetUnitFromHashParameter("tDiscTest", _Global.CFGParameters);
					break;
				case "txt_VelocitaSoglia":
					// The extra 1000 argument is passed only for the threshold speed.
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("velocSogliaPress", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("velocSogliaPress", _Global.CFGParameters), 1000) + " " + UTILITY.GetUnitFromHashParameter("velocSogliaPress", _Global.CFGParameters);
					break;
				case "txt_VelRett":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("ridVel", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("ridVel", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("ridVel", _Global.CFGParameters);
					break;
				case "txt_VelSag":
					statusBar1.Value = UTILITY.ConvLimiti(UTILITY.GetUnitFromHashParameter("ridVelSagCut", _Global.CFGParameters), UTILITY.GetRangeFromHashParameter("ridVelSagCut", _Global.CFGParameters)) + " " + UTILITY.GetUnitFromHashParameter("ridVelSagCut", _Global.CFGParameters);
					break;
			}
		}

		/// <summary>
		/// Releases the designer container when it exists, then lets Form dispose the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out the controls from localized resources and sets the Name values that the switch
		/// statements dispatch on. Numeric boxes get the Enter, Leave, TextChanged and KeyDown
		/// handlers. The name and notes boxes get no Leave handler and use the plain Apply-enabling
		/// TextChanged handler. txt_CutTool gets only KeyDown. The status bar's initial "123456" is
		/// replaced once a box is entered.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configura_pressioni));
            gb_Pressioni = new System.Windows.Forms.GroupBox();
            this.txt_IncrPress = new System.Windows.Forms.TextBox();
            this.txt_PressAppr = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_PressApproc = new System.Windows.Forms.Label();
            this.txt_VelSag = new System.Windows.Forms.TextBox();
            this.txt_DiscTestina = new System.Windows.Forms.TextBox();
            this.txt_VelRett = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            txt_Notes = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txt_fileName = new System.Windows.Forms.TextBox();
            txt_VelocitaSoglia = new System.Windows.Forms.TextBox();
            txt_MinSag = new System.Windows.Forms.TextBox();
            txt_MaxSag = new System.Windows.Forms.TextBox();
            txt_MinRett = new System.Windows.Forms.TextBox();
            txt_MaxRett = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            txt_CutTool = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            this.statusBar1 = new StatusBar.StatusBar();
            btn_cancel = new System.Windows.Forms.Button();
            btn_apply = new System.Windows.Forms.Button();
            btn_ok = new System.Windows.Forms.Button();
            gb_Pressioni.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Pressioni
            // 
            gb_Pressioni.BackColor = System.Drawing.Color.Transparent;
            gb_Pressioni.Controls.Add(this.txt_IncrPress);
            gb_Pressioni.Controls.Add(this.txt_PressAppr);
            gb_Pressioni.Controls.Add(this.label11);
            gb_Pressioni.Controls.Add(this.lbl_PressApproc);
            gb_Pressioni.Controls.Add(this.txt_VelSag);
            gb_Pressioni.Controls.Add(this.txt_DiscTestina);
            gb_Pressioni.Controls.Add(this.txt_VelRett);
            gb_Pressioni.Controls.Add(label8);
            gb_Pressioni.Controls.Add(label9);
            gb_Pressioni.Controls.Add(label10);
            gb_Pressioni.Controls.Add(label6);
            gb_Pressioni.Controls.Add(txt_Notes);
            gb_Pressioni.Controls.Add(label2);
            gb_Pressioni.Controls.Add(txt_fileName);
            gb_Pressioni.Controls.Add(txt_VelocitaSoglia);
            gb_Pressioni.Controls.Add(txt_MinSag);
            gb_Pressioni.Controls.Add(txt_MaxSag);
            gb_Pressioni.Controls.Add(txt_MinRett);
            gb_Pressioni.Controls.Add(txt_MaxRett);
            gb_Pressioni.Controls.Add(label5);
            gb_Pressioni.Controls.Add(label4);
            gb_Pressioni.Controls.Add(label15);
            gb_Pressioni.Controls.Add(label3);
            gb_Pressioni.Controls.Add(label1);
            resources.ApplyResources(gb_Pressioni, "gb_Pressioni");
            gb_Pressioni.ForeColor = System.Drawing.Color.Black;
            gb_Pressioni.Name = "gb_Pressioni";
            gb_Pressioni.TabStop = false;
            // 
            // txt_IncrPress
            // 
            resources.ApplyResources(this.txt_IncrPress, "txt_IncrPress");
            this.txt_IncrPress.Name = "txt_IncrPress";
            this.txt_IncrPress.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_IncrPress.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_IncrPress.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_IncrPress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_PressAppr
            // 
            resources.ApplyResources(this.txt_PressAppr, "txt_PressAppr");
            this.txt_PressAppr.Name = "txt_PressAppr";
            this.txt_PressAppr.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_PressAppr.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_PressAppr.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_PressAppr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // lbl_PressApproc
            // 
            resources.ApplyResources(this.lbl_PressApproc, "lbl_PressApproc");
            this.lbl_PressApproc.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PressApproc.ForeColor = System.Drawing.Color.Black;
            this.lbl_PressApproc.Name = "lbl_PressApproc";
            // 
            // txt_VelSag
            // 
            resources.ApplyResources(this.txt_VelSag, "txt_VelSag");
            this.txt_VelSag.Name = "txt_VelSag";
            this.txt_VelSag.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_VelSag.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_VelSag.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_VelSag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_DiscTestina
            // 
            resources.ApplyResources(this.txt_DiscTestina, "txt_DiscTestina");
            this.txt_DiscTestina.Name = "txt_DiscTestina";
            this.txt_DiscTestina.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_DiscTestina.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_DiscTestina.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_DiscTestina.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_VelRett
            // 
            resources.ApplyResources(this.txt_VelRett, "txt_VelRett");
            this.txt_VelRett.Name = "txt_VelRett";
            this.txt_VelRett.Enter += new System.EventHandler(this.txt_Enter);
            this.txt_VelRett.Leave += new System.EventHandler(this.txt_Leave);
            this.txt_VelRett.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt_VelRett.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.ForeColor = System.Drawing.Color.Black;
            label10.Name = "label10";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // txt_Notes
            // 
            resources.ApplyResources(txt_Notes, "txt_Notes");
            txt_Notes.Name = "txt_Notes";
            txt_Notes.Enter += new System.EventHandler(this.txt_Enter);
            txt_Notes.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            txt_Notes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Name = "label2";
            // 
            // txt_fileName
            // 
            resources.ApplyResources(txt_fileName, "txt_fileName");
            txt_fileName.Name = "txt_fileName";
            txt_fileName.Enter += new System.EventHandler(this.txt_Enter);
            txt_fileName.TextChanged += new System.EventHandler(this.Abilita_btn_Apply_TextChanged);
            txt_fileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_VelocitaSoglia
            // 
            resources.ApplyResources(txt_VelocitaSoglia, "txt_VelocitaSoglia");
            txt_VelocitaSoglia.Name = "txt_VelocitaSoglia";
            txt_VelocitaSoglia.Enter += new System.EventHandler(this.txt_Enter);
            txt_VelocitaSoglia.Leave += new System.EventHandler(this.txt_Leave);
            txt_VelocitaSoglia.TextChanged += new System.EventHandler(this.txt_TextChanged);
            txt_VelocitaSoglia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_MinSag
            // 
            resources.ApplyResources(txt_MinSag, "txt_MinSag");
            txt_MinSag.Name = "txt_MinSag";
            txt_MinSag.Enter += new System.EventHandler(this.txt_Enter);
            txt_MinSag.Leave += new System.EventHandler(this.txt_Leave);
            txt_MinSag.TextChanged += new System.EventHandler(this.txt_TextChanged);
            txt_MinSag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_MaxSag
            // 
            resources.ApplyResources(txt_MaxSag, "txt_MaxSag");
            txt_MaxSag.Name = "txt_MaxSag";
            txt_MaxSag.Enter += new System.EventHandler(this.txt_Enter);
            txt_MaxSag.Leave += new System.EventHandler(this.txt_Leave);
            txt_MaxSag.TextChanged += new System.EventHandler(this.txt_TextChanged);
            txt_MaxSag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_MinRett
            // 
            resources.ApplyResources(txt_MinRett, "txt_MinRett");
            txt_MinRett.Name = "txt_MinRett";
            txt_MinRett.Enter += new System.EventHandler(this.txt_Enter);
            txt_MinRett.Leave += new System.EventHandler(this.txt_Leave);
            txt_MinRett.TextChanged += new System.EventHandler(this.txt_TextChanged);
            txt_MinRett.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txt_MaxRett
            // 
            resources.ApplyResources(txt_MaxRett, "txt_MaxRett");
            txt_MaxRett.Name = "txt_MaxRett";
            txt_MaxRett.Enter += new System.EventHandler(this.txt_Enter);
            txt_MaxRett.Leave += new System.EventHandler(this.txt_Leave);
            txt_MaxRett.TextChanged += new System.EventHandler(this.txt_TextChanged);
            txt_MaxRett.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Name = "label4";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.ForeColor = System.Drawing.Color.Black;
            label15.Name = "label15";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Name = "label1";
            // 
            // txt_CutTool
            // 
            resources.ApplyResources(txt_CutTool, "txt_CutTool");
            txt_CutTool.Name = "txt_CutTool";
            txt_CutTool.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Name = "label7";
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(this.statusBar1);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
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
            btn_cancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(btn_cancel, "btn_cancel");
            btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btn_cancel.Name = "btn_cancel";
            btn_cancel.UseVisualStyleBackColor = false;
            btn_cancel.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_apply
            // 
            btn_apply.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(btn_apply, "btn_apply");
            btn_apply.Name = "btn_apply";
            btn_apply.UseVisualStyleBackColor = false;
            btn_apply.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_ok
            // 
            btn_ok.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(btn_ok, "btn_ok");
            btn_ok.Name = "btn_ok";
            btn_ok.UseVisualStyleBackColor = false;
            btn_ok.Click += new System.EventHandler(this.btn_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = btn_cancel;
            this.Controls.Add(txt_CutTool);
            this.Controls.Add(panel1);
            this.Controls.Add(btn_cancel);
            this.Controls.Add(btn_apply);
            this.Controls.Add(btn_ok);
            this.Controls.Add(gb_Pressioni);
            this.Controls.Add(label7);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Configura_pressioni";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Configura_pressioni_Load);
            gb_Pressioni.ResumeLayout(false);
            gb_Pressioni.PerformLayout();
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Opens its own serial port as COM plus the given number at 9600 baud, 8 data bits, no parity and
 * one stop bit, and acts as a text terminal in a multiline textbox. Incoming text is appended both
 * by the DataReceived handler, queued onto the UI thread through BeginInvoke, and by a 25 ms
 * timer. Pressing Enter sends whatever follows the last "-->" prompt, ended by a carriage return.
 * stringa_mex keeps the textbox text as of the last receive or clear; KeyDown and KeyUp use it to
 * put back a character erased inside that part. The port is closed when the form closes.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;


namespace parametri_azionamento
{
    public class TerminaleDanaher : System.Windows.Forms.Form
    {

        #region Eventhandlers

        public class DatiSerialiRicevutiEventArgs : EventArgs
            {
                private string data;

                public DatiSerialiRicevutiEventArgs(string data)
                {
                    this.data = data;
                }

                public string Data
                {
                    get { return this.data;}
                }
            }

            /// <summary>
            /// Lets DatiRicevuti queue itself onto the UI thread.
            /// </summary>
            public delegate void OnDatiSerialiRicevutiEventHandler(DatiSerialiRicevutiEventArgs args);

        #endregion

        #region FormMethods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txt_TerminalBox = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Exit = new System.Windows.Forms.ToolStripButton();
            this.btn_Clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_TerminalBox
            // 
            this.txt_TerminalBox.Location = new System.Drawing.Point(11, 73);
            this.txt_TerminalBox.Margin = new System.Windows.Forms.Padding(2);
            this.txt_TerminalBox.Multiline = true;
            this.txt_TerminalBox.Name = "txt_TerminalBox";
            this.txt_TerminalBox.Size = new System.Drawing.Size(465, 391);
            this.txt_TerminalBox.TabIndex = 1;
            this.txt_TerminalBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_TerminalBox_KeyDown);
            this.txt_TerminalBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_TerminalBox_KeyUp);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 25;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(64, 64);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Exit,
            this.btn_Clear,
            this.toolStripSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(487, 71);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_Exit
            // 
            this.btn_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Exit.Image = global::parametri_azionamento.Properties.Resources.Exit;
            this.btn_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(68, 68);
            this.btn_Exit.Text = "toolStripButton1";
            this.btn_Exit.ToolTipText = "Exit";
            this.btn_Exit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Clear.Image = global::parametri_azionamento.Properties.Resources.Terminale;
            this.btn_Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(68, 68);
            this.btn_Clear.Text = "toolStripButton1";
            this.btn_Clear.ToolTipText = "Clear The Terminal";
            this.btn_Clear.Click += new System.EventHandler(this.btn_clean_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 71);
            // 
            // TerminaleDanaher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 475);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txt_TerminalBox);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TerminaleDanaher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Terminal";
            this.Shown += new System.EventHandler(this.TerminaleDanaher_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TerminaleDanaher_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region MembersDeclaration
		private IContainer components = null;
		/// <summary>
		/// The last character of the text, saved by KeyDown so KeyUp can append it again.
		/// </summary>
		private char car;
		private SerialPort sp ;
		/// <summary>
		/// Length of this text marks where the protected region ends; typed text after it is not
		/// copied here.
		/// </summary>
		private string stringa_mex;
		private System.Windows.Forms.TextBox txt_TerminalBox;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btn_Exit;
		private System.Windows.Forms.ToolStripButton btn_Clear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        #endregion MembersDeclaration

        #region Constructors

        /// <summary>
        /// ApriPortaSeriale must run before the DataReceived subscription, because it is what
        /// creates sp.
        /// </summary>
        public TerminaleDanaher(int numSerialPort)
		{
			string test = "";
			test += '\r';
			this.InitializeComponent();
            ApriPortaSeriale(numSerialPort);
			sp.DataReceived += new SerialDataReceivedEventHandler(this.DatiRicevutiDaSeriale);
		}
        #endregion Constroctors

        #region MethodsHandlers
        /// <summary>
        /// Runs on the serial port's worker thread, so it only reads and leaves the textbox update
        /// to DatiRicevuti.
        /// </summary>
        private void DatiRicevutiDaSeriale(object sender, SerialDataReceivedEventArgs e)
		{
			if (sp != null && sp.IsOpen)
			{
				if (sp.BytesToRead != 0)
				{
					DatiRicevuti(new DatiSerialiRicevutiEventArgs(sp.ReadExisting()));
				}
			}
		}

		private void DatiRicevuti(DatiSerialiRicevutiEventArgs args)
		{
			if (this.InvokeRequired)
			{
				OnDatiSerialiRicevutiEventHandler EvHndlr = new OnDatiSerialiRicevutiEventHandler(DatiRicevuti);
				this.BeginInvoke(EvHndlr, new object[] { args });
			}
			else
			{ 
				//Questo codice richiede l'update della textbox nel thread che l'ha creata
				//in quanto viene aggiornata dalla risposta della seriale
				txt_TerminalBox.AppendText(args.Data);
				stringa_mex = txt_TerminalBox.Text;
			}
		}

        #endregion MethodsHandlers
        #region EventsHAndlers
        /// <summary>
        /// Polls the port too, alongside DataReceived; whichever reads first takes the bytes
        /// (Mono's SerialPort raises no DataReceived, so there the timer alone shows the replies).
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
		{
			//Gestice il data received della datalog

			if (sp != null && sp.IsOpen)
			{
				if (sp.BytesToRead != 0)
				{
					string rs232 = sp.ReadExisting();
					txt_TerminalBox.AppendText(rs232);
					stringa_mex = txt_TerminalBox.Text;
				}		
			}
		}
		/// <summary>
		/// Resets the text to the bare prompt and puts the caret after it, so the protected region
		/// is just "--&gt;".
		/// </summary>
		private void btn_clean_Click(object sender, EventArgs e)
		{
			//clean del terminale
			txt_TerminalBox.Text = "-->";
			txt_TerminalBox.Focus();
			stringa_mex = txt_TerminalBox.Text;
			txt_TerminalBox.SelectionStart = txt_TerminalBox.Text.Length;
		}
		/// <summary>
		/// Unsubscribing before Close stops further DataReceived calls from being queued onto the
		/// closing form.
		/// </summary>
		private void btn_Close_Click(object sender, EventArgs e)
		{
			//chiude il terminale
			sp.DataReceived -= new SerialDataReceivedEventHandler(this.DatiRicevutiDaSeriale);
			this.Close();
		}
		private void TerminaleDanaher_Shown(object sender, EventArgs e)
		{
			txt_TerminalBox.Text = "-->";
			stringa_mex = txt_TerminalBox.Text;
			txt_TerminalBox.Focus();
			txt_TerminalBox.SelectionStart = txt_TerminalBox.Text.Length;
		}
		private void txt_TerminalBox_KeyDown(object sender, KeyEventArgs e)
		{
			//invia comando -->
			string ss= "";
			ss += '\r';
			if (e.KeyCode == Keys.Return)
			{
				string str;
				int index;
				// Starts just past the last prompt; for "-->MOVE" the index is 3 and str is
				// "MOVE".
				index = txt_TerminalBox.Text.LastIndexOf("-->") + 3;
				str = txt_TerminalBox.Text.Substring(index, txt_TerminalBox.Text.Length - index);
				// NewLine set to a single carriage return makes WriteLine end the command with CR.
				sp.NewLine = ss;
				if (sp.IsOpen)
					sp.WriteLine(str);
			}
			else if (e.KeyCode == Keys.Cancel || e.KeyCode == Keys.Back)
			{
				e.Handled = true;
				// Taken from the end of the text, since AppendText in KeyUp can only restore at
				// the end.
				car = txt_TerminalBox.Text[txt_TerminalBox.Text.Length-1];
			}
		}
		private void txt_TerminalBox_KeyUp(object sender, KeyEventArgs e)
		{
			//verifica la rimozione di caratteri non unsigned
			string stt = "";
			// Restores the erased character when the caret ends up inside the protected text. For
			// example, from "-->" (length 3), Backspace leaves "--" with the caret at 2, which is
			// less than 3, so ">" is appended back.
			if (e.KeyCode == Keys.Back && txt_TerminalBox.SelectionStart < stringa_mex.Length)
			{
				stt += car;
				txt_TerminalBox.AppendText(stt);
			}
		}
        #endregion EventsHandlers
        #region SerialMethods

        /// <summary>
        /// An open port is not reopened: the method returns true only if it is already on the
        /// requested COM name, and false otherwise. A failed Open shows the message and returns
        /// false.
        /// </summary>
        public bool ApriPortaSeriale(int numPort)
        {
            if (sp == null)
                sp = new SerialPort();

            if (sp.IsOpen)
            {
                if (sp.PortName == "COM" + numPort)
                    return true;
                else
                    return false;
            }
            else
            {
                sp.PortName = "COM" + numPort;
                sp.BaudRate = 9600;
                sp.Parity = Parity.None;
                sp.DataBits = 8;
                sp.StopBits = StopBits.One;

                try { sp.Open(); }
                catch (Exception open_ex) 
                {
                    string prova = open_ex.ToString();
                    MessageBox.Show(open_ex.Message);
                }

                return sp.IsOpen;
            }
        }

        /// <summary>
        /// True when no port exists or the port is now closed.
        /// </summary>
        public bool ChiudiPortaSeriale()
        {
            if (sp == null)
                return true;
            else
            {
                if (sp.IsOpen)
                    sp.Close();

                return !sp.IsOpen;
            }
        }
        #endregion SerialMethods

        /// <summary>
        /// Closes the port on every path, including Escape or the window's close box, not just the
        /// Exit button.
        /// </summary>
        private void TerminaleDanaher_FormClosing(object sender, FormClosingEventArgs e)
        {
            ChiudiPortaSeriale();
        }
	}
}

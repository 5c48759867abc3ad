/*
 * Edits PLC programs in a syntax-highlighting editor, loads and saves them as .plc files that must
 * begin with a "plcPrg2.00" header line, and starts or stops their execution. When not
 * stand-alone, Start and Stop write the file name and a start flag into _Global.WinRtxPlcProgram
 * and queue PLC_CONFIG on _Global.MessageRTX. Progress then comes back through
 * _Global.OnPlcPrgInfoEvent, which is subscribed in Shown and removed in FormClosing, and is drawn
 * into panDraw while the current row is selected in the editor. In stand-alone mode, Start instead
 * scans the text for a NOTTURNO line followed by a WaitTime value, and a timer counts down from
 * _Global.RodaggioTempInizio. Both modes set _Global.TestCiclo and queue VIS_RIP_TEST for the GUI.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PELLATRA
{
    public partial class GestionePlc : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared state object: it carries the PLC command fields, both message queues, the test
        /// flags and the stand-alone timing values used throughout the form.
        /// </summary>
        private DLL_GLOBAL.Global _Global;
        /// <summary>
        /// True while DisegnaPannelloProgresso refills an empty editor from the running program's
        /// file, so that the TextChanged events raised by that refill keep Save disabled.
        /// </summary>
        private bool Riapertura = false;

        /// <summary>
        /// Handed to the editor as keywords to highlight.
        /// </summary>
        string[] KeywordNames = { "(", ")", ",", ";" };
        /// <summary>
        /// Handed to the editor as functions to highlight; the constructor also turns each name
        /// into an Intellisense node.
        /// </summary>
        string[] FunctionNames = { "ForceIn", "UnforceIn", "ForceOut", "UnforceOut", "SetOut", "ResetOut", "SetDacVal", "SwitchIn", "SwitchOut", "WaitTime", "WaitIn", "WaitOut", "Goto", "GotoIn", "GotoOut", "Label", "Message" };

        TreeNode[] Nodi   = null;
        /// <summary>
        /// Title captured after InitializeComponent, so that appending " - file" on each open or
        /// save never piles up earlier file names.
        /// </summary>
        string OrigWinName = "";
        /// <summary>
        /// Set after a successful open, save or reload; Start sends this path to the RTX side.
        /// </summary>
        string CurrPlcFileName = "";

        System.Drawing.BufferedGraphicsContext buffer = new System.Drawing.BufferedGraphicsContext();
        /// <summary>
        /// Allocated on the first draw with panDraw's size at that moment, then reused for every
        /// later frame.
        /// </summary>
        System.Drawing.BufferedGraphics buf = null;

        /// <summary>
        /// InitializeComponent must run first, because codeTextBox1 and its IntellisenseTree are
        /// created there.
        /// </summary>
        public GestionePlc(DLL_GLOBAL.Global _Glob)
        {
            _Global = _Glob;

            InitializeComponent();

            OrigWinName = this.Text;

            // One node per function name, in the same order as FunctionNames.
            Nodi = new TreeNode[FunctionNames.Length];

            int i = 0;
            foreach (string s in FunctionNames)
            {
                Nodi[i] = new TreeNode();
                Nodi[i].Name = s;
                Nodi[i].Text = s;
                Nodi[i].Tag  = "Method";
                i++;
            }

            codeTextBox1.IntellisenseTree.Nodes.AddRange(Nodi);
            codeTextBox1.CodeWords_Functions.AddRange(FunctionNames);
            codeTextBox1.CodeWords_Keywords.AddRange(KeywordNames);
        }

        /// <summary>
        /// The event can be raised off the UI thread; Invoke re-enters this method on the UI thread
        /// and blocks the caller until the drawing is done.
        /// </summary>
        void OnPlcPrgInfoEvent(DLL_RTXManager.Structures.RtxWinPlcInfoDataT Info)
        {
            if (this.InvokeRequired)
            {
                DLL_GLOBAL.PlcPrgInfoEventHandler d = new DLL_GLOBAL.PlcPrgInfoEventHandler(OnPlcPrgInfoEvent);
                this.Invoke(d, new object[] { Info });
            }
            else DisegnaPannelloProgresso(Info.currentRow, Info.totalTime, Info.remainingTime, Info.FileNamePlc);
        }

        /// <summary>
        /// row is 1-based: row 3 selects from the first character of line index 2 through that
        /// line's length. Out-of-range rows, including 0, only clear the selection.
        /// </summary>
        void DisegnaPannelloProgresso(int row, int tot, int remain, string FileNamePlc)
        {
            // Codice per scrollare il file plc
            if (row >= 1 && codeTextBox1.Lines.Length >= row)
            {
                codeTextBox1.SelectionStart = codeTextBox1.GetFirstCharIndexFromLine(row - 1);
                codeTextBox1.SelectionLength = codeTextBox1.Lines[codeTextBox1.GetLineFromCharIndex(codeTextBox1.SelectionStart)].Length;
            }
            else
            {
                codeTextBox1.SelectionLength = 0;
            }

            // rect2 keeps the full panel area for centring the text, because rect's width is then
            // cut down to the progress fraction.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, panDraw.Width, panDraw.Height);
            System.Drawing.Rectangle rect2 = rect;

            if (buf == null)
            {
                buf = buffer.Allocate(panDraw.CreateGraphics(), rect);
            }

            System.Drawing.Graphics g = buf.Graphics;
            g.Clear(System.Drawing.Color.FromArgb(255, 255, 255));

            // background  
            System.Drawing.Drawing2D.LinearGradientBrush bgBr = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.Color.Green, System.Drawing.Color.GreenYellow, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            g.FillRectangle(bgBr, rect);

            // progress bar
            int done = tot - remain;
            // Example: tot 1000, remain 250, panel width 200 give done 750 and a width of 150,
            // which becomes 148 after Inflate.
            rect.Width = (int)(rect.Width * ((double)done / (double)tot));
            rect.Inflate(-1, -1);
            // Inflate can bring a very small width down to zero or below; in that case the bar is
            // not filled.
            if (rect.Width > 0)
            {
                System.Drawing.Drawing2D.LinearGradientBrush pgBr = new System.Drawing.Drawing2D.LinearGradientBrush(rect, System.Drawing.Color.Aquamarine, System.Drawing.Color.Aqua, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                g.FillRectangle(pgBr, rect);
            }

            // Text
            rect2.Inflate(-1, -1);
            // A negative remain marks the end of the run: the buttons return to their idle state,
            // the editor becomes editable again and the GUI is told the test has stopped.
            if (remain >= 0)
            {
                System.Drawing.RectangleF tx = new System.Drawing.RectangleF();
      
                // remain is in hundredths of a second, the unit ConvertTime expects.
                string Strg = ConvertTime(remain);
                System.Drawing.SizeF size = g.MeasureString(Strg, this.codeTextBox1.Font);
                tx.X = (rect2.Width - size.Width) / 2;
                tx.Y = (rect2.Height - size.Height) / 2;
                tx.Size = size;

                g.DrawString(Strg, this.codeTextBox1.Font, System.Drawing.Brushes.Black, tx);
            }
            else
            {
                g.DrawString("", Control.DefaultFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(new System.Drawing.PointF(rect2.Left, rect2.Top), new System.Drawing.SizeF(rect2.Width, rect2.Height)));
                btn_StopPlc.Enabled    = false;
                btn_StartPlc.Enabled   = true;
                btn_OpenPlcFile.Enabled = true;

                codeTextBox1.ReadOnly = false;

                // --- Memorizza se si sta, o meno, lanciando un test
                _Global.TestCiclo = false;

                // --- Segnala alla parte GUI che il test sta ripartendo
                _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.VIS_RIP_TEST);
            }
            
            // Copies the off-screen frame to panDraw in one step, so there is no flicker.
            buf.Render();

            // An empty editor while progress is arriving (for example the form reopened during a
            // run) reloads the running program from FileNamePlc and locks the controls as if Start
            // had been pressed.
            if (codeTextBox1.Lines.Length == 0)
            {
                btn_StopPlc.Enabled = true;
                btn_StartPlc.Enabled = false;
                btn_OpenPlcFile.Enabled = false;
                btn_SavePlcFile.Enabled = false;
                Riapertura = true;
                if (!string.IsNullOrEmpty(FileNamePlc))
                {
                    codeTextBox1.Clear();
                    StreamReader sr = new StreamReader(FileNamePlc);
                    string arriving = sr.ReadLine();
                    // On a wrong header the method returns with the editor left empty and not
                    // read-only.
                    if (!arriving.Contains("plcPrg2.00"))
                    {
                        MessageBox.Show("Wrong File Type!");
                        sr.Close();
                        return;
                    }
                    CurrPlcFileName = FileNamePlc;

                    this.Text = OrigWinName + " - " + FileNamePlc;
                    while (!sr.EndOfStream)
                    {
                        arriving = sr.ReadLine();
                        // ReadLine strips line endings, so each line gets "\n" back before it is
                        // appended.
                        if (!arriving.EndsWith("\n")) arriving += "\n";
                        codeTextBox1.AppendText(arriving);
                    }
                    // Highlighting runs once, after every line has been appended.
                    codeTextBox1.UpdateSyntaxHightlight();

                    sr.Close();
                }
                codeTextBox1.ReadOnly = true;
            }
            else Riapertura = false;
        }

        /// <summary>
        /// Dispatches on the button's Name, so the case labels must match the names set in the
        /// designer.
        /// </summary>
        private void onButtonsClick(object sender, EventArgs e)
        {
            ToolStripButton activeBtn = (ToolStripButton)sender;
            switch (activeBtn.Name)
            {
                case "btn_ExitPlc":
                    Close();
                    break;

                case "btn_OpenPlcFile":
                    ApriFilePlc();
                    break;

                case "btn_SavePlcFile":
                    SalvaFilePlc();
                    break;

                case "btn_StartPlc":
                    if (!_Global.standAlone)
                    {
                        if (CurrPlcFileName == null) SalvaFilePlc();
                        if (CurrPlcFileName != null)
                        {
                            // Start = 1 together with PLC_CONFIG starts the program; Stop sends
                            // the same message with Start = 0.
                            _Global.WinRtxPlcProgram.FileNamePlc = CurrPlcFileName;
                            _Global.WinRtxPlcProgram.Start = 1;
                            _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.PLC_CONFIG);

                            // --- Memorizza se si sta, o meno, lanciando un test
                            _Global.TestCiclo = true;

                            // --- Segnala alla parte GUI che il test sta ripartendo
                            _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.VIS_RIP_TEST);
                        }
                    }
                    else
                    {
                        // Stand-alone: after a line containing NOTTURNO (case-insensitive), any
                        // WaitTime line sets the hours from the number inside the parentheses
                        // divided by 360000, the hundredths in an hour. Example: WaitTime(2880000)
                        // gives 8; the last matching line wins and integer division truncates, so
                        // 500000 gives 1.
                        _Global.RodaggioTempSelez = false;
                        foreach (string riga in codeTextBox1.Lines)
                        {
                            if (riga.ToUpper().Contains("NOTTURNO"))
                                _Global.RodaggioTempSelez = true;
                            else if ((_Global.RodaggioTempSelez) && (riga.ToUpper().Contains("WAITTIME")))
                                _Global.RodaggioTempOre = Convert.ToInt32(riga.Substring(riga.IndexOf("(") + 1, riga.IndexOf(")") - riga.IndexOf("(") - 1)) / 360000;
                        }
                        // Without a NOTTURNO line, a stand-alone Start changes only the buttons
                        // and the editor's read-only state.
                        if (_Global.RodaggioTempSelez)
                        {
                            label3.Visible = true;
                            txt_TempoTrascorso.Visible = true;
                            timerRodagTemp.Start();
                            _Global.RodaggioTempInizio = System.DateTime.Now;

                            // --- Memorizza se si sta, o meno, lanciando un test
                            _Global.TestCiclo = true;

                            // --- Segnala alla parte GUI che il test sta ripartendo
                            _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.VIS_RIP_TEST);
                        }
                    }
                    // Both modes lock the editor and allow only Stop while running.
                    btn_StopPlc.Enabled    = true;
                    btn_StartPlc.Enabled   = false;
                    btn_OpenPlcFile.Enabled = false;
                    codeTextBox1.ReadOnly = true;
                    break;

                case "btn_StopPlc":
                    if (!_Global.standAlone)
                    {
                        _Global.WinRtxPlcProgram.Start = 0;
                        _Global.MessageRTX.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.PLC_CONFIG);

                        // --- Memorizza se si sta, o meno, lanciando un test
                        _Global.TestCiclo = false;

                        // --- Segnala alla parte GUI che il test sta ripartendo
                        _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.VIS_RIP_TEST);
                    }
                    else
                    {
                        // The countdown is torn down only if a NOTTURNO run was started; otherwise
                        // only the buttons change.
                        if (_Global.RodaggioTempSelez)
                        {
                            timerRodagTemp.Stop();
                            label3.Visible = false;
                            txt_TempoTrascorso.Visible = false;
                            _Global.RodaggioTempSelez = false;

                            // --- Memorizza se si sta, o meno, lanciando un test
                            _Global.TestCiclo = false;

                            // --- Segnala alla parte GUI che il test sta ripartendo
                            _Global.Message.Add(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.VIS_RIP_TEST);
                        }
                    }
                    btn_StopPlc.Enabled = false;
                    btn_StartPlc.Enabled = true;
                    btn_OpenPlcFile.Enabled = true;
                    codeTextBox1.ReadOnly = false;
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Writes the header line and then every editor line, repeating Start's NOTTURNO/WaitTime
        /// scan so the stand-alone hours follow the saved text. Cancelling the dialog changes
        /// nothing.
        /// </summary>
        void SalvaFilePlc()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Plc files (*.plc)|*.plc";
            saveFileDialog1.InitialDirectory = Path.Combine(_Global.programPath, _Global.PlcFileFolder);
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(saveFileDialog1.FileName);

                // The title shows only the file name here, whereas opening a file shows the full
                // path.
                this.Text = OrigWinName + " - " + Path.GetFileName(saveFileDialog1.FileName);

                sw.WriteLine("plcPrg2.00");
                _Global.RodaggioTempSelez = false;
                foreach (string riga in codeTextBox1.Lines)
                {
                    sw.WriteLine(riga);
                    if (riga.ToUpper().Contains("NOTTURNO"))
                        _Global.RodaggioTempSelez = true;
                    else if ((_Global.RodaggioTempSelez) && (riga.ToUpper().Contains("WAITTIME")))
                        _Global.RodaggioTempOre = Convert.ToInt32(riga.Substring(riga.IndexOf("(") + 1, riga.IndexOf(")") - riga.IndexOf("(") - 1)) / 360000;

                }
                sw.Close();
                CurrPlcFileName = saveFileDialog1.FileName;
                // Saving makes the text runnable: Start is enabled and Save disabled until the
                // next edit.
                btn_StartPlc.Enabled = true;
                btn_SavePlcFile.Enabled = false;
            }
        }

        void ApriFilePlc()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "Plc files (*.plc)|*.plc";
            openFileDialog1.Multiselect = false;
            openFileDialog1.InitialDirectory = Path.Combine(_Global.programPath, _Global.PlcFileFolder);
            // The PLC folder is created if it is missing, so the dialog can start inside it.
            if (!Directory.Exists(openFileDialog1.InitialDirectory)) Directory.CreateDirectory(openFileDialog1.InitialDirectory);
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                codeTextBox1.Clear();
                StreamReader sr = new StreamReader(openFileDialog1.FileName);
                string arriving = sr.ReadLine();
                // An empty file (null first line) or a missing header is rejected before
                // CurrPlcFileName is changed.
                if (arriving == null || !arriving.Contains("plcPrg2.00"))
                {
                    MessageBox.Show("Wrong File Type!");
                    sr.Close();
                    return;
                }
                CurrPlcFileName = openFileDialog1.FileName;

                this.Text = OrigWinName + " - " + openFileDialog1.FileName;
                while (!sr.EndOfStream)
                {
                    arriving = sr.ReadLine();
                    if (!arriving.EndsWith("\n")) arriving += "\n";
                    codeTextBox1.AppendText(arriving);
                }
                codeTextBox1.UpdateSyntaxHightlight();
                sr.Close();
                // Loading fired TextChanged, which enabled Save and disabled Start; these two
                // lines undo that for an unmodified file.
                btn_StartPlc.Enabled    = true;
                btn_SavePlcFile.Enabled = false;
            }
        }
        
        /// <summary>
        /// Any edit disables Start until the text is saved, so the file sent to run matches the
        /// editor.
        /// </summary>
        private void codeTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (!Riapertura) btn_SavePlcFile.Enabled = true;
            else btn_SavePlcFile.Enabled = false;
            btn_StartPlc.Enabled = false;
        }

        /// <summary>
        /// Shows the time left as HH:MM:SS. Example: RodaggioTempOre 8 and 1 h 20 min 15 s elapsed
        /// give 8-1-1 = 6, 59-20 = 39 and 59-15 = 44, that is "06:39:44". Hours turn negative once
        /// the total has passed.
        /// </summary>
        private void timerRodagTemp_Tick(object sender, EventArgs e)
        {
            TimeSpan trascorso = DateTime.Now.Subtract(_Global.RodaggioTempInizio);
            int OreMancanti = _Global.RodaggioTempOre - 1 - (int)trascorso.TotalHours;
            int MinMancanti = 59 - trascorso.Minutes;
            int SecMancanti = 59 - trascorso.Seconds;
            txt_TempoTrascorso.Text = String.Format("{0:00}:{1:00}:{2:00}", OreMancanti, MinMancanti, SecMancanti);
        }

        /// <summary>
        /// cSec is in hundredths of a second. Example: 367512 gives 1 hour (leaving 7512), 1 minute
        /// (leaving 1512), 15 seconds and 12 hundredths, that is "1:01:15.12".
        /// </summary>
        private string ConvertTime(int cSec)
        {
            double dHours, dMinutes, dSeconds;
            double local_cSec = cSec;

            dHours = Math.Floor(local_cSec / 100.0 / 60.0 / 60.0);
            local_cSec -= dHours * 60.0 * 60.0 * 100.0;

            dMinutes = Math.Floor(local_cSec / 100.0 / 60.0);
            local_cSec -= dMinutes * 60.0 * 100.0;

            dSeconds = Math.Floor(local_cSec / 100.0);
            local_cSec -= dSeconds * 100.0;

            return String.Format("{0}:{1:00}:{2:00}.{3:00}", dHours, dMinutes, dSeconds, local_cSec);
        }

        private void GestionePlc_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_Global.standAlone) timerRodagTemp.Stop();
            // Save still enabled means the text has unsaved edits; message 1041, fetched in the
            // current language, asks whether to save first.
            if (btn_SavePlcFile.Enabled)
            {
                int msgIndex = 1041;
                if (DLL_MessageDialog.MessageBoxZALREVIA.Show(_Global.EstraiMsgDaDB(msgIndex.ToString(), _Global.ConfigurazioneScelta, _Global.CurrentLanguage),
                                                      DLL_MessageDialog.MessageBoxZALREVIA.MESSAGEBOX_STATE.MB_YESNO, _Global.CurrentLanguage) == DialogResult.Yes)
                    SalvaFilePlc();
            }
            // Unsubscribing with a new delegate works because delegates compare equal by target
            // and method; after this the closed form no longer receives progress.
            _Global.OnPlcPrgInfoEvent -= new DLL_GLOBAL.PlcPrgInfoEventHandler(OnPlcPrgInfoEvent);
        }

        private void GestionePlc_Shown(object sender, EventArgs e)
        {
            // RodaggioTempSelez and RodaggioTempInizio live in _Global and outlive the form, so a
            // reopened form resumes a stand-alone countdown that is still running.
            if (_Global.RodaggioTempSelez)
            {
                if (_Global.standAlone)
                {
                    TimeSpan trascorso = DateTime.Now.Subtract(_Global.RodaggioTempInizio);
                    // This first display shows elapsed rather than remaining time; the first timer
                    // tick replaces it with the countdown.
                    txt_TempoTrascorso.Text = String.Format("{0:00}:{1:00}:{2:00}", (int)trascorso.TotalHours, trascorso.Minutes, trascorso.Seconds);
                    label3.Visible = true;
                    txt_TempoTrascorso.Visible = true;
                    timerRodagTemp.Start();
                    btn_StopPlc.Enabled = true;
                    btn_OpenPlcFile.Enabled = false;
                }
            }
            // Cleared before subscribing, so the first progress event does not start out in reload
            // mode.
            Riapertura = false;

            _Global.OnPlcPrgInfoEvent += new DLL_GLOBAL.PlcPrgInfoEventHandler(OnPlcPrgInfoEvent);
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even while the editor
        /// has focus. Escape first hides the help, and closes the form only if help is already
        /// hidden; F1 toggles the help.
        /// </summary>
        private void GestionePlc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (richTBHelp.Visible) richTBHelp.Visible = false;
                else { Close(); }
            }
            else if (e.KeyCode == Keys.F1)
            {
                if (richTBHelp.Visible) richTBHelp.Visible = false;
                else richTBHelp.Visible = true;

            }
        }
    }
}

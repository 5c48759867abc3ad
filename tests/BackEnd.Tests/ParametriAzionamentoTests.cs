using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DLL_DBManager;
using DLL_GLOBAL;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_GLOBAL.MESSAGGI;
using parametri_azionamento;
using Xunit;

namespace BackEnd.Tests
{
    // The drives are RS-232 devices. On PORTA no drive is linked: COMn does not open, so the drive
    // job runs to the port and ends in the code's own error path (a message box, then the failed
    // answer). On PORTA_DRIVE (and COM1, the configured port, for the start) the serial drives
    // stand-in answers: Danaher drives X1, X0, Y, Z at addresses 4 ("\ 0"), 3, 2, 1 and Panasonic
    // units X, Y, Z at 0, 1, 2.
    [Collection("Forms")]
    public class ParametriAzionamentoTests
    {
        const int PORTA = 7;
        const int PORTA_DRIVE = 9;

        // The stand-in (stubs/SerialDrive, beside the tests) linked as COM<port> in the current folder,
        // where SerialPort opens it (the run settings preload its ioctl shim), with the Log folder that
        // DanaherClass writes beside the host program; Dispose stops it and removes what it made.
        internal sealed class Drive : IDisposable
        {
            readonly Process p;
            readonly string link;
            readonly string log = Path.Combine(Application.StartupPath, "Log");

            public Drive(int port)
            {
                link = Path.Combine(Directory.GetCurrentDirectory(), "COM" + port);
                if (Directory.Exists(log)) log = null; else Directory.CreateDirectory(log);
                p = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SerialDrive"),
                    "\"" + Directory.GetCurrentDirectory() + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
                p.StandardOutput.ReadLine(); // "<link> -> <pty>" once linked
            }

            // The drive stops answering (SIGSTOP); its line stays open.
            public void Ferma()
            {
                Process.Start("kill", "-STOP " + p.Id).WaitForExit();
            }

            public void Dispose()
            {
                p.Kill();
                p.WaitForExit();
                File.Delete(link);
                if (log != null) Directory.Delete(log, true);
            }
        }

        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pa" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A folder with the shipped configuration database (sql/creadb.sh).
        static string CartellaConDB()
        {
            string dir = TempDir();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "creadb.sh");
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" \"" + dir + "\"") { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
            return dir;
        }

        static Global NuovoGlobal()
        {
            string old = Directory.GetCurrentDirectory();
            string dir = CartellaConDB();
            try
            {
                Directory.SetCurrentDirectory(dir);
                return new Global(0, new DBManager(DBManager.TIPO_DB.SQLITE, dir, ""), ENUM_GLOBAL.PROGRAM.BRATATRA, false);
            }
            finally { Directory.SetCurrentDirectory(old); }
        }

        // Runs show() while a timer closes every other window that opens, noting their type names:
        // a message box at once, a form after a second (or once chiudibile holds); main is closed
        // once fatto() holds (or after 20 s).
        static List<string> Mostra(Form main, Func<bool> fatto, Action show = null, Func<Form, bool> chiudibile = null)
        {
            var visti = new List<string>();
            var aperti = new Dictionary<Form, DateTime>();
            var inizio = DateTime.Now;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == main || !f.Visible) continue;
                    if (!aperti.ContainsKey(f)) { aperti[f] = DateTime.Now; visti.Add(f.GetType().Name); }
                    if (aperti[f] != DateTime.MaxValue && (f.GetType().Name == "MessageBoxForm" || (chiudibile == null ? (DateTime.Now - aperti[f]).TotalSeconds > 1 : chiudibile(f))))
                    {
                        aperti[f] = DateTime.MaxValue;
                        f.BeginInvoke((MethodInvoker)f.Close);
                    }
                }
                if (main != null && main.Visible && (fatto() || (DateTime.Now - inizio).TotalSeconds > 20))
                    main.Close();
            };
            timer.Start();
            try { (show ?? (() => main.ShowDialog()))(); }
            finally { timer.Stop(); }
            // the windows it closed are gone before the next test shows its own (a close still pending
            // ended the next test's dialog at once)
            for (int i = 0; i < 100 && aperti.Keys.Any(f => f.Visible); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return visti;
        }

        static ToolStripItem Pulsante(Form f, string nome)
        {
            foreach (Control c in f.Controls)
                if (c is ToolStrip && ((ToolStrip)c).Items[nome] != null)
                    return ((ToolStrip)c).Items[nome];
            throw new ArgumentException(nome);
        }

        static T Ctl<T>(Form f, string nome) where T : Control
        {
            return (T)f.Controls.Find(nome, true)[0];
        }

        // A Panasonic .prm: header, then "USER DATA" and one line per address, value in columns 29-34.
        static string FilePrm(Func<int, int> valore)
        {
            string file = Path.Combine(TempDir(), "AXE.prm");
            var righe = new List<string> { "MINAS parameters", "USER DATA", "# name, address, value" };
            for (int i = 0; i < PanaClass.PARAM_QTY; i++)
                righe.Add(string.Format("{0,-23},0x{1:X2},{2,-6},end", "Par" + i, i, valore(i)));
            File.WriteAllLines(file, righe);
            return file;
        }

        static string[] Righe(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        static string[] Accesi(Form f, params string[] nomi)
        {
            return nomi.Where(n => Pulsante(f, n).Enabled).ToArray();
        }

        // Selects the row and clicks the change button after the timer's tick, so that its modal
        // ModificaParametro runs outside the tick and a later tick answers it (Risposto).
        static void Modifica(Form form, DataGridView grid, int riga)
        {
            grid.CurrentCell = grid[0, riga];
            form.BeginInvoke((MethodInvoker)(() => Pulsante(form, "btn_ChangeSelected").PerformClick()));
        }

        // Answers the change dialog with the value (its OK closes it).
        static bool Risposto(Form f, string valore)
        {
            if (!(f is ModificaParametro)) return false;
            Ctl<TextBox>(f, "txt_mod").Text = valore;
            Ctl<Button>(f, "btn_ok").PerformClick();
            return false;
        }

        [Fact]
        public void Start_WithTheDrive_FindsTheDanaherAxesOfTheConfiguredMachine()
        {
            string old = Directory.GetCurrentDirectory();
            string dir = CartellaConDB();
            List<string> visti;
            string[] assi = null;
            try
            {
                Directory.SetCurrentDirectory(dir);
                // The configured port (CFG DriveSerialPort) is COM1. The selection is closed once its
                // scan has ended (its last update turns M off), so the scan's serial task is ended too.
                using (new Drive(1))
                    visti = Mostra(null, () => false, () => typeof(PanaClass).Assembly.EntryPoint.Invoke(null, null), f =>
                    {
                        if (!f.Enabled || Pulsante(f, "btn_AsseM").Enabled) return false;
                        assi = Accesi(f, "btn_AsseX1", "btn_AsseX0", "btn_AsseY", "btn_AsseZ", "btn_AsseM");
                        return true;
                    });
            }
            finally { Directory.SetCurrentDirectory(old); }
            // The shipped configuration is not a classic machine (and has no LMT table): the Danaher
            // selection opens and its scan finds the four drives one address below the other.
            Assert.Equal(new[] { "SceltaDriveZalrevia" }, visti);
            Assert.Equal(new[] { "btn_AsseX1", "btn_AsseX0", "btn_AsseY", "btn_AsseZ" }, assi);
        }

        [Fact]
        public void SceltaDriveZalrevia_ScanStopsAtThePort_AxesStayOff()
        {
            var form = new SceltaDriveZalrevia(NuovoGlobal(), PORTA);
            // (a modal message box disables the form, and with it every button, while it is open)
            var visti = Mostra(form, () => form.Enabled && !Pulsante(form, "btn_AsseX1").Enabled);
            Assert.Equal(new[] { "MessageBoxForm" }, visti);
            foreach (string b in new[] { "btn_AsseX1", "btn_AsseX0", "btn_AsseY", "btn_AsseZ", "btn_AsseM" })
                Assert.False(Pulsante(form, b).Enabled, b);
            Assert.True(Pulsante(form, "btn_Terminale").Enabled);
            // the image-only buttons have their room on the strip, at the 64 px their images draw
            foreach (ToolStripItem b in Ctl<ToolStrip>(form, "toolStrip1").Items)
                if (b is ToolStripButton) Assert.True(b.Placement == ToolStripItemPlacement.Main && b.Height >= 64, b.Name + " " + b.Bounds);
        }

        [Fact]
        public void TerminaleDanaher_OpensOnThePortAndShowsThePrompt()
        {
            TerminaleDanaher t = null;
            var visti = Mostra(null, () => false, () => t = new TerminaleDanaher(PORTA));
            Assert.Equal(new[] { "MessageBoxForm" }, visti);
            // Enter on the port that did not open sends nothing
            Ctl<TextBox>(t, "txt_TerminalBox").Text = "-->VLIM";
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Ctl<TextBox>(t, "txt_TerminalBox"), new object[] { new KeyEventArgs(Keys.Return) });
            string prompt = null;
            Mostra(t, () => (prompt = Ctl<TextBox>(t, "txt_TerminalBox").Text) == "-->");
            Assert.Equal("-->", prompt);
        }

        [Fact]
        public void TerminaleDanaher_WithTheDrive_SendsTheLineAndShowsTheAnswer()
        {
            using (new Drive(PORTA_DRIVE))
            {
                var t = new TerminaleDanaher(PORTA_DRIVE);
                var box = Ctl<TextBox>(t, "txt_TerminalBox");
                bool inviato = false;
                var visti = Mostra(t, () =>
                {
                    if (!inviato && box.Text == "-->")
                    {
                        box.AppendText("VLIM");
                        typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
                        inviato = true;
                    }
                    return box.Text.EndsWith("\r\n-->", StringComparison.Ordinal);
                });
                Assert.Empty(visti);
                Assert.Equal("-->VLIMVLIM\r\n3000\r\n-->", box.Text);
            }
        }

        [Fact]
        public void ComunicazioneDanaher_WithTheDrive_ReadsItsParameters_AndAChangeIsReadBack()
        {
            using (new Drive(PORTA_DRIVE))
            {
                var form = new ComunicazioneDanaher("Axe Y", 2, PORTA_DRIVE);
                var grid = Ctl<DataGridView>(form, "Dgv_Parameters");
                string[] letti = null;
                var visti = Mostra(form, () =>
                {
                    if (!Pulsante(form, "btn_Refresh").Enabled) return false;
                    if (letti == null)
                    {
                        letti = Righe(grid);
                        Modifica(form, grid, 3);
                    }
                    return grid.RowCount == 4 && "2500".Equals(grid[1, 3].Value);
                }, null, f => Risposto(f, "2500"));
                Assert.Equal(new[] { "ADDR 2", "DIR 0", "OPMODE 1", "VLIM 3000" }, letti);
                Assert.Equal(new[] { "ModificaParametro" }, visti);
                Assert.Equal(new[] { "ADDR 2", "DIR 0", "OPMODE 1", "VLIM 2500" }, Righe(grid));
                Assert.True(Pulsante(form, "btn_SaveToEEProm").Enabled);
            }
        }

        [Fact]
        public void ComunicazioneDanaher_FailedDump_LeavesAnEmptyGridAndUnlocksTheButtons_ChangeDoesNothing_AFailedReverseUnlocksThemAgain()
        {
            var form = new ComunicazioneDanaher("Axe Y", 2, PORTA);
            int righe = -1;
            bool salva = true;
            var visti = Mostra(form, () =>
            {
                if (!Pulsante(form, "btn_Refresh").Enabled || !Pulsante(form, "btn_Exit").Enabled) return false;
                if (righe >= 0) return true;
                righe = Ctl<DataGridView>(form, "Dgv_Parameters").RowCount;
                salva = Pulsante(form, "btn_SaveToEEProm").Enabled;
                Pulsante(form, "btn_ChangeSelected").PerformClick();   // the grid is empty
                Pulsante(form, "btn_ReverseDirection").PerformClick(); // its read of DIR fails
                return false;
            });
            Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm" }, visti);
            Assert.Equal("Axe Y", form.Text);
            Assert.Equal(0, righe);
            Assert.False(salva);
            Assert.True(Pulsante(form, "btn_Exit").Enabled);
        }

        [Fact]
        public void DanaherCheckDifference_WithTheDrive_ListsWhatDiffersFromTheSavedFile_ProceedWritesIt()
        {
            string file = Path.Combine(TempDir(), "AXE.kmp");
            using (new Drive(PORTA_DRIVE))
            {
                // As the axis window: the dump read (axis Z) saved Drive->File, then a parameter changed.
                var dc = new DanaherClass();
                var letto = new DanaherClass.ReadParT { asse = 1 };
                var vlim = new DanaherClass.WriteParT { asse = 1, parToWrite = "VLIM", parVal = "2000" };
                Assert.True(dc.ApriPortaSeriale(PORTA_DRIVE));
                dc.StartTask();
                Assert.Equal(0, dc.LeggiTuttiIParametri(ref letto));
                Assert.True(dc.SalvaParametriSuFile(file));
                Assert.Equal(0, dc.ScriviPar(ref vlim));
                Assert.Equal(0, dc.LeggiTuttiIParametri(ref letto));
                dc.ScomponiDatiLetti(letto.parVal, false);
                dc.EndTask();
                dc.ChiudiPortaSeriale();

                var form = new DanaherCheckDifference(DanaherCheckDifference.DirectionModeEnum.FILE_TO_DRIVE, 1, file, PORTA_DRIVE);
                form.ParFromDrive = dc.GetValReadedFromDrive();
                string[] righe = null;
                var visti = Mostra(form, () =>
                {
                    if (righe != null || !Pulsante(form, "btn_Proceed").Enabled) return false;
                    righe = Righe(Ctl<DataGridView>(form, "Dgv_Parameters"));
                    Pulsante(form, "btn_Proceed").PerformClick();
                    return false;
                });
                Assert.Equal(new[] { "VLIM 3000 2000" }, righe);
                Assert.Empty(visti);
                Assert.Equal(DialogResult.OK, form.DialogResult);

                var rilettura = new DanaherClass.ReadParT { asse = 1, parToRead = "VLIM" };
                Assert.True(dc.ApriPortaSeriale(PORTA_DRIVE));
                dc.StartTask();
                Assert.Equal(0, dc.LeggiPar(ref rilettura));
                dc.EndTask();
                dc.ChiudiPortaSeriale();
                Assert.Equal("3000", rilettura.parVal);

                // a parameter of the file that this drive does not have: its write is refused
                File.AppendAllText(file, "\r\nKP 5\r\n");
                form = new DanaherCheckDifference(DanaherCheckDifference.DirectionModeEnum.FILE_TO_DRIVE, 1, file, PORTA_DRIVE);
                form.ParFromDrive = dc.GetValReadedFromDrive();
                visti = Mostra(form, () =>
                {
                    if (Pulsante(form, "btn_Proceed").Enabled) Pulsante(form, "btn_Proceed").PerformClick();
                    return false;
                });
                Assert.Equal(new[] { "MessageBoxForm" }, visti);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void SceltaDriveClassic_ProbesEachAxisAtThePort_AxesStayOff()
        {
            Global g = NuovoGlobal();
            var form = new SceltaDriveClassic(g, PORTA);
            var visti = Mostra(form, () => Ctl<ProgressBar>(form, "ProgressBar").Value == 3);
            Assert.Equal(new[] { "MessageBoxForm" }, visti);
            Assert.Equal(3, Ctl<ProgressBar>(form, "ProgressBar").Value);
            foreach (string b in new[] { "btn_AsseX", "btn_AsseY", "btn_AsseZ", "btn_AsseM" })
                Assert.False(Pulsante(form, b).Enabled, b);
        }

        [Fact]
        public void SceltaDriveClassic_WithTheDrive_FindsThePanasonicAxes()
        {
            using (new Drive(PORTA_DRIVE))
            {
                var form = new SceltaDriveClassic(NuovoGlobal(), PORTA_DRIVE);
                var visti = Mostra(form, () => Pulsante(form, "btn_AsseZ").Enabled);
                Assert.Empty(visti);
                Assert.Equal(new[] { "btn_AsseX", "btn_AsseY", "btn_AsseZ" }, Accesi(form, "btn_AsseX", "btn_AsseY", "btn_AsseZ", "btn_AsseM"));
            }
        }

        [Fact]
        public void ComunicazionePanasonic_WithTheDrive_ReadsItsParameters_AndAChangeIsReadBack()
        {
            using (new Drive(PORTA_DRIVE))
            {
                var form = new ComunicazionePanasonic(PORTA_DRIVE) { AxeName = "Axe Y", AxeAddr = 1 };
                var grid = Ctl<DataGridView>(form, "Dgv_Parameters");
                string[] letti = null;
                var visti = Mostra(form, () =>
                {
                    if (!Pulsante(form, "btn_Refresh").Enabled) return false;
                    if (letti == null)
                    {
                        letti = Righe(grid);
                        Modifica(form, grid, 11);
                    }
                    return "500".Equals(grid[2, 11].Value);
                }, null, f => Risposto(f, "500"));
                // Parameter 0 holds the axis address; the others start at 0.
                Assert.Equal("0 Axis address 1", letti[0]);
                Assert.Equal("50 Velocity command input gain 0", letti[11]);
                Assert.Equal(new[] { "ModificaParametro" }, visti);
                Assert.Equal("50 Velocity command input gain 500", Righe(grid)[11]);
                Assert.True(Pulsante(form, "btn_SaveToEEProm").Enabled);
            }
        }

        [Fact]
        public void ClassicCheckDifferences_WithTheDrive_ListsWhatDiffersFromTheFile_ProceedWritesIt()
        {
            string file = FilePrm(i => i == 0x52 ? 7 : 0);
            using (new Drive(PORTA_DRIVE))
            {
                var form = new ClassicCheckDifferences(ClassicCheckDifferences.DirectionModeEnum.FILE_TO_DRIVE, 0, file, PORTA_DRIVE);
                string[] righe = null;
                var visti = Mostra(form, () =>
                {
                    if (righe == null && Pulsante(form, "btn_Proceed").Enabled)
                    {
                        righe = Righe(Ctl<DataGridView>(form, "Dgv_Parameters"));
                        Pulsante(form, "btn_Proceed").PerformClick();
                    }
                    return false;
                });
                Assert.Equal(new[] { "52 Velocity command offset 7 0" }, righe);
                Assert.Empty(visti);
                Assert.Equal(DialogResult.OK, form.DialogResult);

                var pc = new PanaClass();
                var letto = new PanaClass.ReadParT { asse = 0, parToRead = 0x52 };
                Assert.True(pc.ApriPortaSeriale(PORTA_DRIVE));
                pc.StartTask();
                Assert.Equal(0, pc.RichiediLetturaParametro(ref letto));
                var assente = new PanaClass.ReadParT { asse = 3, parToRead = 0x52 };   // no unit there: 0x90
                Assert.Equal(6, pc.RichiediLetturaParametro(ref assente));
                pc.EndTask();
                pc.ChiudiPortaSeriale();
                Assert.Equal(7, letto.parVal);
            }
        }

        [Fact]
        public void PanaClass_ADriveThatDoesNotAnswer_ReadEndsInAnError()
        {
            using (var drive = new Drive(PORTA_DRIVE))
            {
                drive.Ferma();
                var pc = new PanaClass { PanasTimeOut = 200 };
                var letto = new PanaClass.ReadParT { asse = 0, parToRead = 0x52 };
                Assert.True(pc.ApriPortaSeriale(PORTA_DRIVE));
                pc.StartTask();
                var lettura = System.Threading.Tasks.Task.Run(() => pc.RichiediLetturaParametro(ref letto));
                bool finita = lettura.Wait(5000);
                pc.KillTask();
                pc.ChiudiPortaSeriale();
                Assert.True(finita);
                Assert.Equal(5, lettura.Result);
            }
        }

        [Fact]
        public void DanaherClass_ADriveThatGoesAwayDuringTheRead_AnswersATimeOut_AndTheTaskGoesOn()
        {
            var dc = new DanaherClass { DanaherTimeOut = 60000 };
            var drive = new Drive(PORTA_DRIVE);
            System.Threading.Tasks.Task<int> lettura;
            try
            {
                drive.Ferma();
                Assert.True(dc.ApriPortaSeriale(PORTA_DRIVE));
                dc.StartTask();
                lettura = System.Threading.Tasks.Task.Run(() => dc.ControllaPresenzaAzionamento(2));
                Thread.Sleep(500);
            }
            finally { drive.Dispose(); }   // the line hangs up: the presence read throws
            bool finita = lettura.Wait(5000);
            bool attivo = dc.IsTaskRunning();
            dc.KillTask();
            dc.ChiudiPortaSeriale();
            Assert.True(finita);
            Assert.Equal(-3, lettura.Result);
            Assert.True(attivo);
        }

        [Fact]
        public void ComunicazionePanasonic_FailedReads_ShowMinusOneForEachParameter()
        {
            var form = new ComunicazionePanasonic(PORTA) { AxeName = "Axe Y", AxeAddr = 1 };
            var visti = Mostra(form, () => Pulsante(form, "btn_Refresh").Enabled);
            Assert.Equal(new[] { "MessageBoxForm" }, visti);
            Assert.Equal("Axe Y", form.Text);
            var grid = Ctl<DataGridView>(form, "Dgv_Parameters");
            Assert.Equal(15, grid.RowCount);
            Assert.Equal("51", grid[0, 12].Value);
            for (int i = 0; i < grid.RowCount; i++)
                Assert.Equal("-1", grid[2, i].Value);
            Assert.False(Pulsante(form, "btn_SaveToEEProm").Enabled);
        }

        [Fact]
        public void ClassicCheckDifferences_ListsEveryFileValueTheDriveDidNotGive_ProceedCloses()
        {
            string file = FilePrm(i => i == 5 ? -1 : 7);
            var form = new ClassicCheckDifferences(ClassicCheckDifferences.DirectionModeEnum.FILE_TO_DRIVE, 1, file, PORTA);
            int righe = -1;
            var visti = Mostra(form, () =>
            {
                if (righe < 0 && Pulsante(form, "btn_Proceed").Enabled)
                {
                    righe = Ctl<DataGridView>(form, "Dgv_Parameters").RowCount;
                    Pulsante(form, "btn_Proceed").PerformClick();
                }
                return false;
            });
            // Address 5 holds -1 in the file too, so it is no difference.
            Assert.Equal(PanaClass.PARAM_QTY - 1, righe);
            // the writes fail at the port too: said so, and the dialog does not answer OK
            Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm", "MessageBoxForm" }, visti);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
        }

        [Fact]
        public void AutoTaraturaClassic_AxisClick_SwitchesTheDiagnosisAroundTheTuning()
        {
            Global g = NuovoGlobal();
            var form = new AutoTaraturaClassic(g, PORTA);
            var visti = Mostra(null, () => false, () => Pulsante(form, "btn_AsseY").PerformClick());
            // The tuning window cannot open the port: it says so and closes itself at Load.
            Assert.Equal(new[] { "MessageBoxForm" }, visti);
            Assert.Equal(new object[] { MESSAGGI_GLOBAL.MESSAGE_TO_RTX.REFRESH_FLAGS_DIAGNO, MESSAGGI_GLOBAL.MESSAGE_TO_RTX.REFRESH_FLAGS_DIAGNO },
                g.MessageRTX.Cast<object>().Where(m => m is MESSAGGI_GLOBAL.MESSAGE_TO_RTX).ToArray());
            Assert.Equal(1, (int)g.WinRtxDiagnoCommand.Command);
        }

        [Fact]
        public void TaraturaAzionamentiClassic_FollowsTheGlobalEvents()
        {
            Global g = NuovoGlobal();
            TaraturaAzionamentiClassic form = null;
            Mostra(null, () => false, () => form = new TaraturaAzionamentiClassic(g, "Z", 2, PORTA));
            g.MessageRTX.Clear();
            g.DatiDaAzionamento.FaseName = "GAIN";
            g.DatiDaAzionamento.GainVal_P50 = 42;
            g.DatiDaAzionamento.Messaggio = "tuning";
            g.PanasAutoTuningDataReady();
            g.ParamxAutotaratura.nAxe = -1;
            g.PanasSerialCmdReq(true);
            for (int i = 0; i < 50 && g.MessageRTX.Count == 0; i++) Thread.Sleep(100);
            Thread.Sleep(200);
            Assert.Equal("Z axis auto setup", form.Text);
            Assert.Equal("GAIN", Ctl<TextBox>(form, "txt_Fase").Text);
            Assert.Equal("42", Ctl<TextBox>(form, "txt_Gain").Text);
            Assert.Equal("tuning", Ctl<Label>(form, "lbl_Messaggio").Text);
            // The request for "this axis" takes the form's axis and is answered to the controller.
            Assert.Equal(2, g.ParamxAutotaratura.nAxe);
            Assert.Equal(new object[] { MESSAGGI_GLOBAL.MESSAGE_TO_RTX.MESSAGE_TO_RTX_AX_PANA_AUTOTUNING }, g.MessageRTX.Cast<object>().ToArray());
        }

        [Fact]
        public void PanaClass_Prm_SavesChangedValuesInTheirColumnsAndKeepsTheRest()
        {
            string file = FilePrm(i => i);
            var pc = new PanaClass();
            Assert.True(pc.CaricaParametriDaFile(file));
            Assert.Equal(81, pc.parValFile.Valore[81]);
            var nuovi = new PanaClass.ValArrayT();
            for (int i = 0; i < PanaClass.PARAM_QTY; i++) nuovi.Valore[i] = i == 81 ? 1234 : (i == 80 ? -1 : i);
            Assert.True(pc.SalvaParametriSuFile(file, nuovi));
            string[] righe = File.ReadAllLines(file);
            Assert.Equal("Par81                  ,0x51,1234  ,end", righe[3 + 81]);
            Assert.Equal("Par80                  ,0x50,80    ,end", righe[3 + 80]);
            Assert.True(pc.CaricaParametriDaFile(file));
            Assert.Equal(1234, pc.parValFile.Valore[81]);

            // Addresses out of order stop the load.
            var disordinato = File.ReadAllLines(file).ToList();
            disordinato.RemoveAt(3 + 10);
            File.WriteAllLines(file, disordinato);
            Assert.False(pc.CaricaParametriDaFile(file));
        }

        [Fact]
        public void DanaherClass_Kmp_SavesTheLastDumpAndLoadsItBack()
        {
            string file = Path.Combine(TempDir(), "AXE.kmp");
            var dc = new DanaherClass();
            Assert.False(dc.SalvaParametriSuFile(file));
            dc.LastReadedFromDrive = "VLIM 3000\r\n;ADDR 3\r\n;comment\r\nX 1 2\r\nKP 10\r\n";
            Assert.True(dc.SalvaParametriSuFile(file));
            Assert.StartsWith(";Saved From BrataTra On ", File.ReadAllLines(file)[0]);
            Assert.True(dc.CaricaParametriDaFile(file));
            Assert.Equal(new[] { "VLIM 3000", "ADDR 3", "KP 10" },
                dc.GetValReadedFromFile().Cast<DanaherClass.ParVal>().Select(p => p.Nome + " " + p.Valore));
        }
    }
}

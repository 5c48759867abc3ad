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
    // The drives are RS-232 devices that aren't here: COMn does not open, so every drive job runs
    // to the port and ends in the code's own error path (a message box, then the failed answer).
    [Collection("Forms")]
    public class ParametriAzionamentoTests
    {
        const int PORTA = 7;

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

        [Fact]
        public void Start_OpensTheDriveSelectionOfTheConfiguredMachine()
        {
            string old = Directory.GetCurrentDirectory();
            string dir = CartellaConDB();
            List<string> visti;
            try
            {
                Directory.SetCurrentDirectory(dir);
                // Closed once its scan has ended, so the scan's serial task is ended too.
                visti = Mostra(null, () => false, () => typeof(PanaClass).Assembly.EntryPoint.Invoke(null, null),
                    f => f.Enabled && !Pulsante(f, "btn_AsseX1").Enabled);
            }
            finally { Directory.SetCurrentDirectory(old); }
            // The shipped configuration is not a classic machine: the Danaher selection opens and its
            // scan stops at the port.
            Assert.Equal(new[] { "SceltaDriveZalrevia", "MessageBoxForm" }, visti.Take(2));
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
            string prompt = null;
            Mostra(t, () => (prompt = Ctl<TextBox>(t, "txt_TerminalBox").Text) == "-->");
            Assert.Equal("-->", prompt);
        }

        [Fact]
        public void ComunicazioneDanaher_FailedDump_LeavesAnEmptyGridAndUnlocksTheButtons()
        {
            var form = new ComunicazioneDanaher("Axe Y", 2, PORTA);
            var visti = Mostra(form, () => Pulsante(form, "btn_Refresh").Enabled);
            Assert.Equal(new[] { "MessageBoxForm" }, visti);
            Assert.Equal("Axe Y", form.Text);
            Assert.Equal(0, Ctl<DataGridView>(form, "Dgv_Parameters").RowCount);
            Assert.True(Pulsante(form, "btn_Exit").Enabled);
            Assert.False(Pulsante(form, "btn_SaveToEEProm").Enabled);
        }

        [Fact]
        public void DanaherCheckDifference_ListsFileAgainstDrive_ProceedWritesAndCloses()
        {
            string file = Path.Combine(TempDir(), "AXE.kmp");
            File.WriteAllText(file, ";Saved From BrataTra On 01-01-2026  10:00:00\r\n;ADDR 2\r\nVLIM 3000\r\nKP 10\r\n");
            var drive = new DanaherClass();
            drive.ScomponiDatiLetti("ADDR 2\r\nVLIM 2500\r\nKP 10\r\nDIR 1\r\n", false);
            var form = new DanaherCheckDifference(DanaherCheckDifference.DirectionModeEnum.FILE_TO_DRIVE, 2, file, PORTA);
            form.ParFromDrive = drive.GetValReadedFromDrive();
            var righe = new List<string>();
            var visti = Mostra(form, () =>
            {
                var grid = Ctl<DataGridView>(form, "Dgv_Parameters");
                if (!Pulsante(form, "btn_Proceed").Enabled) return false;
                if (righe.Count == 0)
                {
                    for (int i = 0; i < grid.RowCount; i++)
                        righe.Add(grid[0, i].Value + "=" + grid[1, i].Value + "/" + grid[2, i].Value);
                    Pulsante(form, "btn_Proceed").PerformClick();
                }
                return false;
            });
            Assert.Equal(new[] { "VLIM=3000/2500", "DIR=Not Present/1" }, righe);
            Assert.Equal(new[] { "MessageBoxForm" }, visti);
            Assert.Equal(DialogResult.OK, form.DialogResult);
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
            Assert.Equal(new[] { "MessageBoxForm", "MessageBoxForm" }, visti);
            Assert.Equal(DialogResult.OK, form.DialogResult);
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

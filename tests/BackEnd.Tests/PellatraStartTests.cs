using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DLL_DBManager;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using Microsoft.Win32;
using Xunit;
using RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;

namespace BackEnd.Tests
{
    /// <summary>Fixture: the main window as Program.Main opens it with no key, <c>new PELLATRA.PELLATRA(0)</c> shown (Load and Shown ran) in a fresh run folder made by 022's runfolder.sh, the current folder; Field reads its panels (_SHEET, _EDITOR ...).</summary>
    public class PellatraSession : IDisposable
    {
        public readonly string Dir;
        public readonly PELLATRA.PELLATRA Main;
        public Global G { get { return Field<Global>(Main, "_Global"); } }

        public PellatraSession() : this(0) { }

        // With a key of the given mask, on the run folder's database changed first by the statements given.
        protected PellatraSession(int mask, params string[] sql)
        {
            Dir = RunFolder();
            var db = new DBManager(DBManager.TIPO_DB.SQLITE, Dir, "");
            foreach (string q in sql) db.executeQuery(q);
            db.DisconnectDB();
            Main = Start(Dir, null, mask);
        }

        public void Dispose() { try { Exit(Main); } finally { if (!Main.IsDisposed) Main.Dispose(); } }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        // A new run folder prepared as the README says (CFG.FDB, OPT/EDIT.OPT, DAT, Log), in the program's folder as the README's is,
        // the script run through a link to that folder (as from a home folder that links elsewhere).
        public static string RunFolder()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "run" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string link = Path.Combine(Path.GetTempPath(), "prg" + Path.GetFileName(dir));
            Process.Start(new ProcessStartInfo("ln", "-s \"" + AppDomain.CurrentDomain.BaseDirectory + "\" \"" + link + "\"") { UseShellExecute = false }).WaitForExit();
            string script = Path.Combine(link, "runfolder.sh");
            var p = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" \"" + Path.Combine(link, Path.GetFileName(dir)) + "\"") { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
            return dir;
        }

        // Starts the main window from dir as Main does without a key (or with a key of the given mask); the boxes the start shows get answer (Yes / OK).
        public static PELLATRA.PELLATRA Start(string dir, Action<Form> answer = null, int mask = 0)
        {
            Directory.SetCurrentDirectory(dir);
            var f = new PELLATRA.PELLATRA(mask);
            Exception thrown = null;
            System.Threading.ThreadExceptionEventHandler h = (s, e) => { thrown = thrown ?? e.Exception; };
            Application.ThreadException += h;
            try { Dialogs(f, answer ?? Yes, () => { f.Show(); Pump(); }); }
            catch (Exception e) { thrown = thrown ?? e; }
            finally { Application.ThreadException -= h; }
            if (thrown != null) throw new Exception("the start threw", thrown);
            return f;
        }

        // Closes the main window through File_12 (Alt+X), answering its boxes.
        public static void Exit(PELLATRA.PELLATRA f, Action<Form> answer = null)
        {
            if (f.IsDisposed) return;
            Dialogs(f, answer ?? Yes, () => { Key(f, Keys.Alt | Keys.X); Pump(); });
        }

        public static void Key(Form f, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(k) });
        }

        public static void Pump()
        {
            for (int i = 0; i < 30; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        // Yes to every question, OK to every message.
        public static void Yes(Form d)
        {
            if (d is MessageBoxZALREVIA) { d.DialogResult = DialogResult.Yes; return; }
            Button b = All(d).OfType<Button>().FirstOrDefault(x => x.Text == "Yes" || x.Text == "OK" || x.Text == "&Yes" || x.Text == "&OK");
            if (b != null) b.PerformClick(); else d.DialogResult = DialogResult.OK;
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls) { yield return k; foreach (Control x in All(k)) yield return x; }
        }

        // Answers every box opened while action runs (not the main window, its panels or the splash).
        public static void Dialogs(Form main, Action<Form> answer, Action action)
        {
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f != main && !f.IsMdiChild && !(f is PELLATRA.Splash) && f.Visible && f.Modal && seen.Add(f)) { Form d = f; d.BeginInvoke((Action)(() => answer(d))); }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }
    }

    /// <summary>Fixture: the main window as Program.Main opens it with a key whose mask has the controller bit, <c>new PELLATRA.PELLATRA(1)</c>,
    /// on a configuration with the bus and the real-time program named, two cards on the bus and the axes X, Y beside the shipped Z.</summary>
    public class PellatraRtxSession : PellatraSession
    {
        public PellatraRtxSession() : base(1,
            "UPDATE PELLATRA SET PELLATRAVALUE = '150' WHERE PELLATRAPARAM = 'RtssBusType'",
            "UPDATE PELLATRA SET PELLATRAVALUE = 'pellatra.rtss' WHERE PELLATRAPARAM = 'RtssProgramName'",
            "INSERT INTO CNC (CNCLABEL, CNCPARAM, CNCVALUE, CNCCONFIG) VALUES ('0', 'axeLabel', 'X', 1)",
            "INSERT INTO CNC (CNCLABEL, CNCPARAM, CNCVALUE, CNCCONFIG) VALUES ('1', 'axeLabel', 'Y', 1)",
            "INSERT INTO CARDSCAN (CARDSCANLABEL, CARDSCANPARAM, CARDSCANVALUE, CARDSCANCONFIG) VALUES ('0', 'type', '2', 1)",
            "INSERT INTO CARDSCAN (CARDSCANLABEL, CARDSCANPARAM, CARDSCANVALUE, CARDSCANCONFIG) VALUES ('1', 'type', '5', 1)") { }
    }

    // 022 PELLATRA's start: no key, the licence fallback, Load with its six panels, the DB restore, the last plan, the exit.
    [Collection("Forms")]
    public class PellatraStartTests : IClassFixture<PellatraSession>
    {
        readonly PellatraSession s;
        public PellatraStartTests(PellatraSession session) { s = session; Directory.SetCurrentDirectory(s.Dir); }

        static T F<T>(object o, string name) { return PellatraSession.Field<T>(o, name); }

        // A statement on the run folder's database (a value read back when column is given).
        static string Sql(string dir, string query, string column)
        {
            var db = new DBManager(DBManager.TIPO_DB.SQLITE, dir, "");
            string v = column == null ? null : db.GetValue(query, column);
            if (column == null) db.executeQuery(query);
            db.DisconnectDB();
            return v;
        }

        [Fact]
        public void StartsWithoutAKey_StandAlone_AndTheKeyLoopGoesOn()
        {
            var read = new ArrayList();
            Assert.Equal(-1, PELLATRA.SMARTKEY.BrataTraCheck.ControllaChiave(ref read)); // the stand-in: no key
            Assert.Empty(read);
            // so Main opened PELLATRA(0): stand-alone, the licence mask 0
            Assert.Equal(0, F<int>(s.Main, "maskSmartCheck"));
            Assert.True(F<bool>(s.Main, "standAlone"));
            // the background loop found no key, marked it and still runs the queues
            Assert.True(s.G.IN_CHIUSURA);
            Assert.True(F<BackgroundWorker>(s.Main, "bkWrk").IsBusy);
        }

        [Fact]
        public void LicenceFallback_StaysShut_EvenWithARegistryLicence()
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Program\bkp")) k.SetValue("doom", "c29tZXRoaW5n");
            try
            {
                var f = new PELLATRA.PELLATRA(0);
                Assert.Equal(0, F<int>(f, "maskSmartCheck"));
                Assert.False(F<bool>(f, "HASPkeyPresente"));
                Assert.False(F<bool>(f, "UsbPresente"));
                Assert.True(F<bool>(f, "standAlone"));
                f.Dispose();
            }
            finally { Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Program\bkp"); }
            // the started window: no licensed function is on
            Assert.False(s.G.ShapescannerOK || s.G.TaglioSagomeOK || s.G.ScanCadOK);
        }

        [Fact]
        public void Load_LaysOutTheSixPanels_AndTheSheetDrawsThePlan()
        {
            var panels = new[] { "_TOP_BAR", "_SHEET", "_INFO", "_EDITOR", "_LOG", "_BOTTOM_BAR" }.Select(n => F<Form>(s.Main, n)).ToArray();
            Rectangle area = F<Form>(s.Main, "getDimesion").Bounds;
            foreach (Form p in panels)
            {
                Assert.True(p.Visible, p.Name);
                Assert.Same(s.Main, p.MdiParent);
                Assert.True(p.Width > 0 && p.Height > 0 && p.Left >= 0 && p.Top >= 0 && p.Right <= area.Width && p.Bottom <= area.Height, p.Name + " " + p.Bounds);
            }
            for (int i = 0; i < panels.Length; i++)
                for (int j = i + 1; j < panels.Length; j++)
                    Assert.False(panels[i].Bounds.IntersectsWith(panels[j].Bounds), panels[i].Name + " / " + panels[j].Name);

            // the plan of pathOpt\nameOpt (a 3210 x 2250 sheet), drawn by SHEET over its background
            Assert.Equal(3210, s.G.datiT.d_XPrim);
            Form sheet = panels[1];
            using (var bmp = new Bitmap(sheet.Width, sheet.Height))
            {
                sheet.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                var colours = new HashSet<int>();
                for (int x = 0; x < bmp.Width; x += 3)
                    for (int y = 0; y < bmp.Height; y += 3)
                        colours.Add(bmp.GetPixel(x, y).ToArgb());
                Assert.True(colours.Count > 2, colours.Count.ToString());
            }
        }

        [Fact]
        public void DatabaseFailure_RestoresTheChosenBackup_AndCloses()
        {
            string dir = PellatraSession.RunFolder();
            string bak = Path.Combine(dir, "636000000000000000.bak");
            File.Move(Path.Combine(dir, "CFG.FDB"), bak);
            File.WriteAllText(Path.Combine(dir, "CFG.FDB"), "not a database");   // the broken database
            var titles = new List<string>();
            var f = PellatraSession.Start(dir, d =>
            {
                titles.Add(d.Text);
                if (d.Text == "***   SELECT FILE   ***")
                {
                    var all = PellatraSession.All(d).ToList();
                    all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = bak;
                    all.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
                else PellatraSession.Yes(d);
            });
            Assert.Equal(new[] { "DATABASE ERROR", "***   SELECT FILE   ***", "DATABASE RESTORE" }, titles);
            Assert.Equal(File.ReadAllBytes(bak), File.ReadAllBytes(Path.Combine(dir, "CFG.FDB")));
            Assert.Equal("not a database", File.ReadAllText(Path.Combine(dir, "FaultCfgDB.KOT")));     // kept aside
            Assert.True(f.IsDisposed || !f.Visible);
        }

        [Fact]
        public void Shown_LoadsTheLastPlan_AndPointsAtItsFaultyCut()
        {
            // the fixture's start: pathOpt\nameOpt (EDIT.OPT) is in the editor, its first cut selected
            DataGridView grid = F<EDITOR.EDITOR>(s.Main, "_EDITOR").Controls.Find("dgv_edit", true).Cast<DataGridView>().First();
            Assert.Equal("X1000", grid[0, 0].FormattedValue.ToString());

            // the last plan named in the database: five X500 cuts on a 2000 mm sheet, the fifth one too many
            string dir = PellatraSession.RunFolder();
            File.WriteAllText(Path.Combine(dir, "OPT", "a1.opt"), "[P1H1R4E20R3A98t4X1388X1388X1388X1388X1388]\r\n");
            Sql(dir, "UPDATE PELLATRA SET PELLATRAVALUE = 'a1.opt' WHERE PELLATRAPARAM = 'nameOpt'", null);
            var boxes = new List<string>();
            var f = PellatraSession.Start(dir, d => { boxes.Add(F<Control>(d, "textBoxZALREVIA1").Text); PellatraSession.Yes(d); });
            Global g = F<Global>(f, "_Global");
            Assert.Equal(2000, g.datiT.d_XPrim);
            Assert.Contains(g.gestErroriPaintDll(g.paintDll.gestioneErrori()), boxes);
            grid = F<EDITOR.EDITOR>(f, "_EDITOR").Controls.Find("dgv_edit", true).Cast<DataGridView>().First();
            Assert.True(grid[4, 0].Selected);
            PellatraSession.Exit(f);
        }

        [Fact]
        public void AltX_ChecksTheState_ThenCopiesTheDbAndLeavesTheExitMarker()
        {
            string dir = PellatraSession.RunFolder();
            var f = PellatraSession.Start(dir);
            Global g = F<Global>(f, "_Global");
            try
            {
                // a machine state that forbids the exit: message 1064, the window stays
                g.RtxWinStatoCnc.Stato = (int)Global.StatoMacchinaEnum.StatoCncDiag;
                PellatraSession.Exit(f);
                Assert.True(f.Visible);

                g.RtxWinStatoCnc.Stato = (int)Global.StatoMacchinaEnum.StatoCncFermo;
                PellatraSession.Exit(f);
                Assert.True(f.IsDisposed || !f.Visible);
            }
            finally { if (!f.IsDisposed) f.Dispose(); }   // a window left open would stop later tests on its boxes
            Assert.Contains(RTX.UPDATE_MOVING, g.MessageRTX.Cast<object>().Select(o => (RTX)o));
            Assert.Equal(2, Directory.GetFiles(dir, "*.bak").Length);  // CFGManager.EseguiCopiaDB, at each File_12
            Assert.True(File.Exists(Path.Combine(dir, "BratatraExitOK.txt")));
        }

        [Fact]
        public void SigTerm_EndsTheRunningProgram()
        {
            string dir = PellatraSession.RunFolder();
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PELLATRA.exe") + "\"") { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                // up with its database open once the log panel wrote its first line
                var t = Stopwatch.StartNew();
                while (!File.Exists(Path.Combine(dir, "Log", "Pellatra.log")) && t.ElapsedMilliseconds < 60000) System.Threading.Thread.Sleep(200);
                System.Threading.Thread.Sleep(1000);
                Assert.False(p.HasExited);
                Process.Start("kill", "-TERM " + p.Id).WaitForExit();
                Assert.True(p.WaitForExit(15000)); // the embedded engine kept the process alive
            }
            finally { if (!p.HasExited) p.Kill(); }
        }
    }
}

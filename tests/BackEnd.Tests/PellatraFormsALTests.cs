using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using Xunit;
using RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;

namespace BackEnd.Tests
{
    // 022 forms A-L, each opened as its opener in the main program opens it, on a Global of the shipped database.
    [Collection("Forms")]
    public class PellatraFormsALTests : IClassFixture<GlobalSession>
    {
        readonly GlobalSession s;
        readonly Global G;

        public PellatraFormsALTests(GlobalSession session)
        {
            s = session; G = session.G;
            G.Message.Clear(); G.MessageRTX.Clear();
            G.UsedPassword = "2009"; // the service password was given once (RichiediPassword asks no more)
        }

        static T Find<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        static T Open<T>(T f) where T : Form { f.Show(); Application.DoEvents(); return f; }

        static void Click(Control f, string button) { Find<Button>(f, button).PerformClick(); Application.DoEvents(); }

        // Runs azione while a timer answers each new modal window: answer(form) may fill it and close it.
        static List<string> Dialogs(Action<Form> answer, Action azione)
        {
            var seen = new HashSet<Form>(); var texts = new List<string>();
            var open = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (!open.Contains(f) && f.Visible && f.Modal && seen.Add(f))
                    {
                        Form d = f;
                        texts.Add(d is MessageBoxZALREVIA ? string.Join(" ", d.Controls.Cast<Control>().SelectMany(Tutti).Select(c => c.Text)) : d.Name);
                        d.BeginInvoke((Action)(() =>
                        {
                            try { answer(d); }
                            catch (Exception ex) { texts.Add(ex.ToString()); d.DialogResult = DialogResult.Cancel; } // never left open
                        }));
                    }
            };
            timer.Start();
            try { azione(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        static IEnumerable<Control> Tutti(Control c) { return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Tutti)); }

        // Yes to a question, OK to anything else.
        static void Yes(Form f) { f.DialogResult = f is MessageBoxZALREVIA ? DialogResult.Yes : DialogResult.OK; }

        static void Key(Form f, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new KeyEventArgs(k) });
            Application.DoEvents();
        }

        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o); }

        void SetDb(string param, string value) { s.Db.executeQuery("UPDATE PELLATRA SET PELLATRAVALUE='" + value + "' WHERE PELLATRAPARAM='" + param + "' AND PELLATRACONFIG=1"); }

        // Opens the configuration form (after the DB rows in db), opens one of its parameter dialogs with button,
        // fills it (name, text pairs), OKs it, then applies the configuration.
        void SubDialog(string button, string[] fill, Action<PELLATRA.ConfigurazioneMacchina> prepare = null, params string[] db)
        {
            var old = new Dictionary<string, string>();
            for (int i = 0; i < db.Length; i += 2) { old[db[i]] = Db(db[i]); SetDb(db[i], db[i + 1]); }
            var f = Open(new PELLATRA.ConfigurazioneMacchina(G));
            try
            {
                if (prepare != null) prepare(f);
                Assert.True(Find<Button>(f, button).Enabled, button);
                Dialogs(d =>
                {
                    if (d is MessageBoxZALREVIA) { Yes(d); return; }
                    for (int i = 0; i < fill.Length; i += 2)
                    {
                        var c = Find<Control>(d, fill[i]);
                        if (c is RadioButton) ((RadioButton)c).Checked = true; else c.Text = fill[i + 1];
                    }
                    Find<Button>(d, "btn_ok").PerformClick();
                }, () => Click(f, button));
                Dialogs(Yes, () => Click(f, "btn_apply"));
            }
            finally { f.Dispose(); foreach (var o in old) SetDb(o.Key, o.Value); }
        }

        // The configuration form on a unifier table (type 8), whose unifier group holds the IO and options buttons.
        void OnUnifier(Action<PELLATRA.ConfigurazioneMacchina> azione)
        {
            SetDb("TipoTavolo", "8");
            var f = Open(new PELLATRA.ConfigurazioneMacchina(G));
            try { azione(f); }
            finally { f.Dispose(); SetDb("TipoTavolo", "0"); }
        }

        string Db(string param) { return s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='" + param + "' AND PELLATRACONFIG=1", "PELLATRAVALUE"); }

        // ---- machine configuration (TOP_BAR Configuration_12) ----

        [Fact]
        public void MachineConfiguration_SavesTheEditedTable_AndFlagsTheRestart()
        {
            var f = Open(new PELLATRA.ConfigurazioneMacchina(G));
            try
            {
                Find<TextBox>(f, "txt_XDimension").Text = "3500";
                Assert.True(Find<Button>(f, "btn_apply").Enabled);
                Dialogs(Yes, () => Click(f, "btn_apply"));
                Assert.Equal("3500", Db("DimXTavolo"));
                Assert.Equal("1", s.Db.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='CURRENT_CONF'", "INFOVALUE"));
                Assert.True(f.Modificato);
            }
            finally { f.Dispose(); }
        }
            [Fact]
        public void RebuildIO_FillsIodefFromIodefSql_ThenIOFromTheStandardAndSelectedBlocks()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IODEF.SQL"), Path.Combine(G.programPath, "IODEF.SQL"), true);
            SetDb("Optional2009", "2"); // belts
            try
            {
                OnUnifier(f =>
                {
                    var texts = Dialogs(Yes, () => Click(f, "btn_IOSet"));
                    Assert.Equal(2, texts.Count); // Continue? / rows rebuilt (1010)
                    Assert.True(f.Modificato);
                });
            }
            finally { SetDb("Optional2009", "0"); }
            Assert.Equal("18", s.Db.GetValue("SELECT COUNT(*) AS N FROM IODEF", "N"));
            var io = s.Db.GetHashParam("SELECT IOPARAM, IOLABEL FROM IO WHERE IOCONFIG = 1", "IOPARAM", "IOLABEL");
            Assert.Equal(new[] { "BELTS_ON", "EMERGENCY", "HEAD_DOWN", "POST_LUGS_LOW" }, io.Keys.Cast<string>().OrderBy(k => k).ToArray());
        }

        [Fact]
        public void UnifierOptions_WriteTheOptional2009Bits_TheFormShowsThem()
        {
            OnUnifier(f =>
            {
                Dialogs(d =>
                {
                    var list = Find<CheckedListBox>(d, "checkedListBox");
                    list.SetItemChecked(list.Items.IndexOf("Belts"), true);
                    list.SetItemChecked(list.Items.IndexOf("Grinding wheel"), true);
                    Find<Button>(d, "btn_ok").PerformClick();
                }, () => Click(f, "btn_ParamSet"));
                Assert.True(Find<CheckBox>(f, "ck_Belts").Checked);
                Assert.False(Find<CheckBox>(f, "ck_GrindAccessories").Checked); // grind needs bit 64 as well
                Assert.Contains(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.ZALREVIA2000LOGG, G.Message.Cast<DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI>());
                Dialogs(Yes, () => Click(f, "btn_apply"));
            });
            Assert.Equal("514", Db("Optional2009"));
            SetDb("Optional2009", "0");
        }

        [Fact]
        public void Backup_RunsTheBatchFile_WhichMonoCannotExecute()
        {
            var f = Open(new PELLATRA.ConfigurazioneMacchina(G));
            try
            {
                Exception ex = null;
                Dialogs(Yes, () => { try { Click(f, "btn_backup"); } catch (Exception e) { ex = e; } });
                Assert.IsType<System.ComponentModel.Win32Exception>(ex);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void SpecialEnables_CtrlAltS_WritesTheCheckedFlags()
        {
            var f = Open(new PELLATRA.ConfigurazioneMacchina(G));
            try
            {
                Dialogs(d =>
                {
                    var list = Find<CheckedListBox>(d, "checkedListBox");
                    Assert.Equal(G.EnableList.Count, list.Items.Count);
                    list.SetItemChecked(list.Items.IndexOf("DisableLateralSquare"), true);
                    Find<Button>(d, "btn_ok").PerformClick();
                }, () => Key(f, Keys.Control | Keys.Alt | Keys.S));
            }
            finally { f.Dispose(); }
            Assert.Equal("1", Db("DisableLateralSquare"));
            Assert.Equal("0", Db("EnableShapesCorrection"));
        }
            // ---- the parameter dialogs of the configuration form ----

        [Fact]
        public void SpeedParameters_SaveTheAxisSpeed()
        {
            SubDialog("btn_speed", new[] { "txt_SpeedX", "41" });
            Assert.Equal("41", Db("velX"));
        }

        [Fact]
        public void ParamCoCP_OnAutomaticSearch_SavesTheLoaderPaths()
        {
            SubDialog("btn_LoaderType", new[] { "txt_LoaderCycleFileName", "cycle.txt" }, f => Find<RadioButton>(f, "rb_AutoSearch").Checked = true);
            Assert.Equal("cycle.txt", Db("CoCPLoaderCycleFileName"));
        }

        [Fact]
        public void BKMParameters_OnABkmTable_SaveTheOrientedPressure()
        {
            SubDialog("btn_bkm", new[] { "txt_PressionOriented", "3" }, null, "TipoTavolo", "4");
            Assert.Equal("3", Db("presOrient"));
        }

        [Fact]
        public void RemoteProg_WithRemoteProgramming_SavesTheExchangeFolders()
        {
            SubDialog("btn_job", new[] { "txt_OptPath", Path.Combine(G.programPath, "JM") }, f => Find<CheckBox>(f, "ck_RemoteProgramAccessories").Checked = true);
            Assert.Equal(Path.Combine(G.programPath, "JM"), Db("pathOptJM"));
        }

        [Fact]
        public void ParametriMola_SaveTheWheelTimes()
        {
            SubDialog("btn_grind", new[] { "txt_DownStopDelay", "250" });
            Assert.Equal("250", Db("TimeRitStop"));
        }

        [Fact]
        public void BreakoutParameters_OnAutomaticPlcBreakout_SaveTheNetFile()
        {
            SubDialog("btn_breakout", new[] { "txt_OutFileName_NetMode", "tronc.dat" }, f => Find<RadioButton>(f, "rb_AutoPLC").Checked = true);
            Assert.Equal("tronc.dat", Db("TroncOutFileName"));
        }

        [Fact]
        public void CutViewerParameters_SaveTheSyncFile()
        {
            SubDialog("btn_cutw", new[] { "rb_CutViewerTxAfterCut", "", "txt_SyncFileName", "sync.txt" });
            Assert.Equal("sync.txt", Db("CutViewerSyncFileName"));
            Assert.Equal("2", Db("CutViewerMode"));
        }
            [Fact]
        public void BKMParameters_FromParameters3_EditTheRunningConfiguration()
        {
            string head = UTILITY.GetValueFromHashParameter("TipoTestina", G.CFGParameters);
            UTILITY.SetValueToHashParameters("TipoTestina", "2", ref G.CFGParameters);
            var p3 = Open(new PELLATRA.Parameters3(G));
            try
            {
                Dialogs(d =>
                {
                    if (d is MessageBoxZALREVIA) { Yes(d); return; }
                    Find<TextBox>(d, "txt_PressionOriented").Text = "4";
                    Find<Button>(d, "btn_ok").PerformClick();
                }, () => Click(p3, "btn_bkm"));
                Assert.Equal("4", UTILITY.GetValueFromHashParameter("presOrient", G.CFGParameters));
                Assert.True(Find<Button>(p3, "btn_apply").Enabled);
            }
            finally { p3.Dispose(); UTILITY.SetValueToHashParameters("TipoTestina", head, ref G.CFGParameters); }
        }
            [Fact]
        public void RemoteProgImport_CtrlF8_CopiesTheFirstPlansAndAllShapes()
        {
            string jm = Path.Combine(G.programPath, "JMopt"), jmDat = Path.Combine(G.programPath, "JMdat");
            string opt = Path.Combine(G.programPath, "OPTimp"), dat = Path.Combine(G.programPath, "DATimp");
            foreach (var d in new[] { jm, jmDat, opt, dat }) Directory.CreateDirectory(d);
            File.WriteAllText(Path.Combine(jm, "A.opt"), DrawSheetTests.Plan);
            File.WriteAllText(Path.Combine(jm, "B.opt"), DrawSheetTests.Plan);
            File.WriteAllText(Path.Combine(jmDat, "S.DAT"), DrawSheetTests.Rect200x100);
            G.pathOptJM = jm; G.pathDatJM = jmDat; G.pathOPT = opt; G.pathDAT = dat;
            G.OptExtJM = "opt"; G.OpzioniJM = "1"; G.MaxOptFilesJM = "1"; // alphabetical, one plan at a time
            // as Programma.btn_ImportList opens it
            var r = new ConfigurazioneMACCHINA.RemoteProg(G.CFGParameters, G);
            r.ConfigDaCtrlF8(true);
            r.TrovaFile();
            DialogResult res = DialogResult.None;
            Dialogs(d => Find<Button>(d, "btn_Importa").PerformClick(), () => res = r.ShowDialog());
            Assert.Equal(DialogResult.OK, res);
            Assert.Equal(new[] { "A.opt" }, Directory.GetFiles(opt).Select(Path.GetFileName).ToArray());
            Assert.True(File.Exists(Path.Combine(dat, "S.DAT")));
            Assert.Equal(new[] { "A.opt" }, r.OptImp);
        }
    }
}

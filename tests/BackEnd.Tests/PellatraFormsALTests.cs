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

        static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        // Opens the diagnostics menu (BOTTOM_BAR SOLOTASTI_01 / F9) and clicks one of its panels; inDialog runs in the tool it opens,
        // which is then closed. Returns the tools opened, by class name.
        List<string> DiagTool(string panel, Action<Form> inDialog = null)
        {
            var names = new List<string>();
            var d = Open(new PELLATRA.Diagnostica(G.myDBManager, G));
            G.MessageRTX.Clear();
            try
            {
                Dialogs(f =>
                {
                    names.Add(f.GetType().Name);
                    if (inDialog != null && !(f is MessageBoxZALREVIA)) inDialog(f);
                    if (f.Visible) f.Close();
                }, () => Raise(Find<Panel>(d, panel), "OnClick", EventArgs.Empty));
            }
            finally { d.Dispose(); }
            return names;
        }

        RTX[] Rtx() { return G.MessageRTX.Cast<RTX>().ToArray(); }

        string Db(string param) { return s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='" + param + "' AND PELLATRACONFIG=1", "PELLATRAVALUE"); }

        // ---- machine configuration (TOP_BAR Configuration_12) ----

        [Fact]
        public void Layouts_CaptionEachFieldAndAction_NoPlaceholderShows()
        {
            var placeholder = new System.Text.RegularExpressions.Regex(@"^(\$this|Label\d*|Group Box\d+|Radio Button\d+|Check Box\d+|Button\d+|Btn .*)$");
            foreach (Form f in new Form[] { new PELLATRA.CopiaFiles(G), new PELLATRA.DataBackup(G, true), new PELLATRA.FillScraps(G, 100, 100), new PELLATRA.ConfiguraRampa(G) })
            {
                Open(f);
                Assert.Empty(Tutti(f).Where(c => c.Visible && placeholder.IsMatch(c.Text)).Select(c => f.Name + "." + c.Name));
                if (f is PELLATRA.DataBackup) Assert.Single(Tutti(f).OfType<TextBox>().Where(t => t.Visible)); // the trace file name only
                f.Dispose();
            }
        }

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
            var old = new[] { "TipoTestina", "TIPO_VIS", "pivotOrientLen" }.ToDictionary(k => k, k => UTILITY.GetValueFromHashParameter(k, G.CFGParameters));
            UTILITY.SetValueToHashParameters("TipoTestina", "2", ref G.CFGParameters);
            var p3 = Open(new PELLATRA.Parameters3(G));
            try
            {
                Action<Form> bkm = d =>
                {
                    if (d is MessageBoxZALREVIA) { Yes(d); return; }
                    Find<TextBox>(d, "txt_PressionOriented").Text = "4";
                    Find<Button>(d, "btn_ok").PerformClick();
                };
                Dialogs(bkm, () => Click(p3, "btn_bkm"));
                Assert.Equal("4", UTILITY.GetValueFromHashParameter("presOrient", G.CFGParameters));
                Assert.True(Find<Button>(p3, "btn_apply").Enabled);

                UTILITY.SetValueToHashParameters("TIPO_VIS", "1", ref G.CFGParameters); // inches
                UTILITY.SetValueToHashParameters("pivotOrientLen", "254", ref G.CFGParameters); // shown as 10
                Dialogs(bkm, () => Click(p3, "btn_bkm"));
                Assert.Equal("254", UTILITY.GetValueFromHashParameter("pivotOrientLen", G.CFGParameters));
            }
            finally { p3.Dispose(); foreach (var o in old) UTILITY.SetValueToHashParameters(o.Key, o.Value, ref G.CFGParameters); }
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
            // ---- diagnostics (Diagnostica) ----

        [Fact]
        public void Diagnostics_Alt9QueuesTheHardReboot_F9AsksThePasswordOnce()
        {
            var d = Open(new PELLATRA.Diagnostica(G.myDBManager, G));
            try
            {
                G.MessageRTX.Clear();
                var panel = Find<Panel>(d, "btn_IODigital");
                Raise(panel, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Alt | Keys.D9));
                Assert.Equal(new[] { RTX.MSG_REBOOT_HARD_MACH }, Rtx());
                G.UsedPassword = "";
                var asked = Dialogs(f =>
                {
                    Find<TextBox>(f, "txt_Name").Text = "2009";
                    Find<Button>(f, "btn_OK").PerformClick();
                }, () => Raise(panel, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.F9)));
                Assert.Single(asked);
                Assert.Equal("2009", G.UsedPassword);
                Assert.Empty(Dialogs(Yes, () => Raise(panel, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.F9))));
            }
            finally { d.Dispose(); G.UsedPassword = "2009"; }
        }

        [Fact]
        public void DigitalIO_ShowsTheControllerState_ForcesAnOutput()
        {
            G.IOState.nIn = 1; G.IOState.nOut = 1;
            G.IOState.input = new DLL_RTXManager.Structures.IoStateT[512]; G.IOState.output = new DLL_RTXManager.Structures.IoStateT[512];
            G.IOState.input[0].addr = "0.1"; G.IOState.input[0].stato = 1;
            G.IOState.output[0].addr = "1.2"; G.IOState.output[0].index = 7;
            var tools = DiagTool("btn_IODigital", f =>
            {
                var outGrid = Find<DataGridView>(f, "dgv_Output");
                Assert.Equal("ON", Find<DataGridView>(f, "dgv_Input")[1, 0].Value);
                Assert.Equal("1.2", outGrid[0, 0].Value);
                outGrid.Focus(); outGrid.CurrentCell = outGrid[0, 0]; Application.DoEvents();
                Find<Button>(f, "btn_Set").PerformClick();
            });
            Assert.Equal(new[] { "DigitalInputOutput" }, tools);
            Assert.Equal(new[] { RTX.startIO, RTX.SRU_IO, RTX.stopIO }, Rtx());
            Assert.Equal(7, G.SruIO.iOut);
            Assert.Equal(0, G.SruIO.sru);
        }
            [Fact]
        public void AnalogIO_SetsTheMetersFromTheController_ForcesADacAndZeroesItOnClose()
        {
            var init = new DLL_RTXManager.Structures.AdcDacInitValT[16];
            init[0].index = 3; init[0].dMinVal = 0; init[0].dMaxVal = 10;
            G.DacAdcInitVal.nAdc = 1; G.DacAdcInitVal.nDac = 1; G.DacAdcInitVal.adc = init; G.DacAdcInitVal.dac = init;
            G.DacAdcState.nAdc = 1; G.DacAdcState.nDac = 1;
            G.DacAdcState.adc = new DLL_RTXManager.Structures.AdcStateT[16]; G.DacAdcState.dac = new DLL_RTXManager.Structures.DacStateT[16];
            G.DacAdcState.adc[0].label = "Pressure"; G.DacAdcState.adc[0].dVal = 2.5;
            double forced = -1; int forcedN = -1;
            var tools = DiagTool("btn_IOAnalog", f =>
            {
                for (int i = 0; i < 10; i++) { System.Threading.Thread.Sleep(60); Application.DoEvents(); } // wait-init and refresh timers
                var adc0 = Find<Control>(f, "adc0");
                Assert.True(adc0.Enabled);
                Assert.Contains("Pressure", Tutti(adc0).Select(c => c.Text));
                Assert.Contains("2.50", Tutti(adc0).Select(c => c.Text));
                var bar = Tutti(Find<Control>(f, "dac0")).OfType<TrackBar>().Single();
                bar.Value = bar.Maximum;
                Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                forced = G.ForceDac.val; forcedN = G.ForceDac.n;
            });
            Assert.Equal(new[] { "AnalogInputOutput" }, tools);
            Assert.Equal(10, forced);
            Assert.Equal(Enumerable.Repeat(RTX.ForceDac, 5).ToArray(), Rtx()); // the forced value, then 0 to each of the 4 outputs on closing
            Assert.Equal(3, forcedN); // the controller's channel index of dac0
            Assert.Equal(0, G.ForceDac.val);
        }

        [Fact]
        public void Encoders_AskTheControllerAndShowTheReadings()
        {
            G.EncoderInitVal.nEnc = 1; G.EncoderInitVal.enc = new DLL_RTXManager.Structures.EncoderInitValT[16]; G.EncoderInitVal.enc[0].label = "Encoder X";
            G.EncoderState.nEnc = 1; G.EncoderState.enc = new DLL_RTXManager.Structures.EncoderStateT[16]; G.EncoderState.enc[0].dVal = 12.5;
            string label = null, value = null;
            var tools = DiagTool("btn_Encoder", f =>
            {
                for (int i = 0; i < 6; i++) { System.Threading.Thread.Sleep(60); Application.DoEvents(); }
                label = Find<Label>(f, "lbl_Encoder1").Text; value = Find<Label>(f, "lbl_Value1").Text;
            });
            Assert.Equal(new[] { "FormEncoder" }, tools);
            Assert.Equal("Encoder X", label);
            Assert.Equal(12.5.ToString("F"), value);
            Assert.Empty(Rtx()); // stand-alone: no encoder request to the controller
        }

        [Fact]
        public void Timers_ListTheControllerTimers_AndResetThem()
        {
            G.TimersState.nTimers = 2; G.TimersState.Timer = new DLL_RTXManager.Structures.RtxWinSingleTimerT[25];
            G.TimersState.Timer[0].label = "Cut"; G.TimersState.Timer[0].tempo = 120; G.TimersState.Timer[1].label = "Unload";
            var tools = DiagTool("btn_TimerError", f =>
            {
                var grid = Find<DataGridView>(f, "dgv_Timers");
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("Cut", grid[0, 0].Value); Assert.Equal(120, grid[1, 0].Value);
                Find<Button>(f, "btn_Reset").PerformClick();
            });
            Assert.Equal(new[] { "Timers" }, tools);
            Assert.Equal(new[] { RTX.startTimers, RTX.resetTimers, RTX.stopTimers }, Rtx());
        }

        [Fact]
        public void DataAxes_StartAndStopTheAxisData()
        {
            Assert.Equal(new[] { "DatiAsse" }, DiagTool("btn_DataAxes"));
            Assert.Equal(new[] { RTX.GETDATI_ASSE, RTX.STOPDATI_ASSE }, Rtx());
        }

        [Fact]
        public void FieldBus_OpensTheBusViewOfTheMachine_AndItsRefreshFillsTheGrid()
        {
            G.DatiBusEtn.nCards = 1; G.DatiBusEtn.SingleEtnCardStatus = new DLL_RTXManager.Structures.SingleEtnCardStatusT[24];
            G.DatiBusEtn.SingleEtnCardStatus[0].name = "IO card"; G.DatiBusEtn.SingleEtnCardStatus[0].status = 2;
            var d = Open(new PELLATRA.Diagnostica(G.myDBManager, G));
            G.MessageRTX.Clear();
            var tools = new List<string>();
            try
            {
                Dialogs(f =>
                {
                    tools.Add(f.GetType().Name);
                    if (f is PELLATRA.EtnBus)
                    {
                        d.AggiornaDatiBus(true); // the main form's GUI_SHOW_ETN_BUS_DATA case
                        var grid = Find<DataGridView>(f, "dgw_EtnCards");
                        Assert.Equal("IO card", grid[0, 0].Value); Assert.Equal("2", grid[2, 0].Value);
                    }
                    f.Close();
                }, () => Raise(Find<Panel>(d, "btn_FieldBus"), "OnClick", EventArgs.Empty));
            }
            finally { d.Dispose(); }
            if (G.IsClassicMach(G.ConfigurazioneScelta))
            {
                Assert.Equal(new[] { "EtnBus" }, tools);
                Assert.Equal(new[] { RTX.ToggleEtherCatData_ON, RTX.ToggleEtherCatData_OFF }, Rtx());
            }
            else
            {
                Assert.Equal(new[] { "CanOpenBus" }, tools);
                Assert.Equal(new[] { RTX.INIT_AXIS_TUNING, RTX.END_AXIS_TUNING }, Rtx());
            }
        }

        [Fact]
        public void ConfigurationBackup_ExportsTheChosenConfigurationToBackupConf()
        {
            var tools = DiagTool("btn_BackUpData", f => { if (f is CFGManager.EsportaXML) { f.DialogResult = DialogResult.OK; } });
            Assert.Equal(new[] { "EsportaXML", "MessageBoxZALREVIA" }, tools);
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(G.programPath, "BACKUP_CONF")));
        }

        [Fact]
        public void AxesMovement_OnBus150_SetsUpTheAxes_AndTheRampDialogEditsTheReference()
        {
            string bus = UTILITY.GetValueFromHashParameter("RtssBusType", G.CFGParameters);
            UTILITY.SetValueToHashParameters("RtssBusType", "150", ref G.CFGParameters);
            try
            {
                var tools = DiagTool("btn_AxesMovement", f =>
                {
                    if (f is PELLATRA.MovimentoAssi) { Find<Button>(f, "btn_config").PerformClick(); return; }
                    Find<TextBox>(f, "txt_LargGrad").Text = "5"; Find<TextBox>(f, "txt_MaxDurata").Text = "100"; Find<TextBox>(f, "txt_AltGrad").Text = "2";
                    Find<Button>(f, "btn_ok").PerformClick();
                });
                Assert.Equal(new[] { "MovimentoAssi", "ConfiguraRampa" }, tools);
            }
            finally { UTILITY.SetValueToHashParameters("RtssBusType", bus, ref G.CFGParameters); }
            Assert.Equal(new[] { 5, 100, 2 }, new int[] { G.WinRtxApplicaRif.durataStep, G.WinRtxApplicaRif.tempo, G.WinRtxApplicaRif.deltaRif });
            Assert.Equal(RTX.MSG_DIAGNO_COMMAND, Rtx().First());
            Assert.Equal(RTX.MSG_DIAGNO_COMMAND, Rtx().Last());
            Assert.Equal(0, G.WinRtxDiagnoCommand.Command);
        }

        [Fact]
        public void AxesTuning_OpensTheTuningOfTheMachineBetweenTestOnAndOff()
        {
            var tools = DiagTool("btn_AxesTuning");
            Assert.Equal(G.IsClassicMach(G.ConfigurazioneScelta) ? "TaraturaClassic" : "TaraturaZALREVIA", tools.First(t => t.StartsWith("Taratura")));
            Assert.Equal(new[] { RTX.MSG_DIAGNO_COMMAND, RTX.MSG_DIAGNO_COMMAND }, Rtx().Where(r => r == RTX.MSG_DIAGNO_COMMAND).ToArray());
            Assert.Equal(0, G.WinRtxDiagnoCommand.Command);
        }

        [Fact]
        public void ForcedTx_OpensTheAutomaticBreakout()
        {
            Assert.Equal(new[] { "TroncaggioAuto" }, DiagTool("btn_ForzaTx"));
        }
            [Fact]
        public void TimedTest_StandAlone_RunsTheNightRunInOfTheScript()
        {
            bool run = false; int hours = 0;
            var tools = DiagTool("btn_TimedTest", f =>
            {
                Find<RichTextBox>(f, "codeTextBox1").Text = "plcPrg2.00\nNOTTURNO\nWaitTime(720000)\n";
                var bar = Find<ToolStrip>(f, "toolStrip1");
                bar.Items["btn_StartPlc"].PerformClick();
                run = G.RodaggioTempSelez && G.TestCiclo; hours = G.RodaggioTempOre;
                bar.Items["btn_StopPlc"].PerformClick();
            });
            Assert.Equal(new[] { "GestionePlc", "MessageBoxZALREVIA" }, tools); // the edited script: save it? (1041), answered no
            Assert.True(run);
            Assert.Equal(2, hours);
            Assert.False(G.TestCiclo);
            Assert.Contains(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.VIS_RIP_TEST, G.Message.Cast<DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI>());
        }

        // ---- work data dialogs ----

        [Fact]
        public void SheetSize_SetsTheWorkDataAndTheSheet()
        {
            var f = Open(new PELLATRA.DimLastra(G)); // TOP_BAR Configuration_01 / F6
            try
            {
                Find<TextBox>(f, "txt_width").Text = "2000";
                Find<TextBox>(f, "txt_lenght").Text = "1500";
                Find<TextBox>(f, "txt_thick").Text = "4";
                Click(f, "btn_apply");
            }
            finally { f.Dispose(); }
            Assert.Equal(new double[] { 2000, 1500, 4 }, new[] { G.datiT.d_XPrim, G.datiT.d_YPrim, G.datiT.d_Thick });
            Assert.Contains(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.AggiornaDatiLavoroAttuale, G.Message.Cast<DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI>());
        }

        [Fact]
        public void WheelDiameter_TwoPointCalibration_SavesOffsetAndK()
        {
            Action<int> calibrate = impulsi2 =>
            {
                G.LastReadThick[0].Impulsi = 1000; G.LastReadThick[1].Impulsi = impulsi2;
                var f = Open(new PELLATRA.DiamMola(G)); // TOP_BAR Configuration_08
                try
                {
                    Find<TextBox>(f, "txt_DiamReal1").Text = "150";
                    Find<TextBox>(f, "txt_DiamReal2").Text = "200";
                    Click(f, "btn_apply");
                }
                finally { f.Dispose(); }
            };
            G.LastReadThick = new DLL_RTXManager.Structures.RtxWinLastReadT[2]; // both diameters still 0
            calibrate(3000);
            Assert.Equal("5000", Db("OffsetDiametro")); // (200*1000 - 150*3000) / (150 - 200)
            G.LastReadThick[0].Lettura = 150; G.LastReadThick[1].Lettura = 180;
            calibrate(2000);
            Assert.Equal("2000", Db("OffsetDiametro")); // (200*1000 - 150*2000) / (150 - 200)
            Assert.Equal("0.05", UTILITY.GetValueFromHashParameter("kDiametro", G.CFGParameters).Replace(",", "."));
            Assert.Equal(new[] { RTX.MOLA, RTX.MOLA }, Rtx());
        }

        [Fact]
        public void Laminated_MirrorAtDimension_SavesTheModeAndTellsTheController()
        {
            var f = Open(new PELLATRA.Laminated(G, new LOG.LOG(G, false))); // BOTTOM_BAR SOLOTASTI_05 / F5
            try
            {
                Find<RadioButton>(f, "rb_MirrorAtDimension").Checked = true;
                Find<TextBox>(f, "txt_Dimension").Text = "1200";
                Dialogs(Yes, () => Click(f, "btn_apply"));
            }
            finally { f.Dispose(); }
            Assert.Equal("3", Db("modiLavoro"));
            Assert.Equal("1200", Db("quotaSpeculare"));
            Assert.Equal(new[] { RTX.IMPOSTAZIONI_CAMBIATE }, Rtx());
            // shown in fractional inches (TIPO_VIS 2) the dimension is taken as typed: Ctrl+Enter saves it
            string unit = UTILITY.GetValueFromHashParameter("TIPO_VIS", G.CFGParameters);
            UTILITY.SetValueToHashParameters("TIPO_VIS", "2", ref G.CFGParameters);
            f = Open(new PELLATRA.Laminated(G, new LOG.LOG(G, false)));
            try
            {
                Find<TextBox>(f, "txt_Dimension").Text = "40";
                Assert.Empty(Dialogs(Yes, () => Key(f, Keys.Control | Keys.Return)));
            }
            finally { f.Dispose(); UTILITY.SetValueToHashParameters("TIPO_VIS", unit, ref G.CFGParameters); }
            Assert.Equal("40", Db("quotaSpeculare"));
            SetDb("modiLavoro", "0"); UTILITY.SetValueToHashParameters("modiLavoro", "0", ref G.CFGParameters);
        }
            string Thick(string name, string col) { return s.Db.GetValue("SELECT " + col + " FROM THICK WHERE THICKNOME='" + name + "'", col); }

        [Fact]
        public void PressurePreset_SavedUnderANewName_IsInserted()
        {
            // the preset as Parameters1.btn_save hands it over
            var hash = new Hashtable { { "FileName", "3MM" }, { "MaxRett", "5" }, { "MinRett", "1" }, { "MaxSag", "6" }, { "MinSag", "2" }, { "VelocitaDiSoglia", "10" },
                { "VelRett", "40" }, { "VelSag", "30" }, { "TDiscTest", "100" }, { "incrPresTaglio", "0" }, { "Note", "" } };
            hash.Add(UTILITY.GetValueFromHashParameter("TipoDiscesaTestina", G.CFGParameters) == "0" ? "presAppr" : "presInizDisc", "1");
            var f = Open(new PELLATRA.Configura_pressioni(hash, G));
            try
            {
                Find<TextBox>(f, "txt_fileName").Text = "3MM_NEW";
                Find<TextBox>(f, "txt_MaxRett").Text = "5.5";
                Dialogs(Yes, () => Click(f, "btn_apply"));
                Find<TextBox>(f, "txt_MinRett").Text = "1.5"; // a second Apply overwrites the set it just inserted
                Dialogs(Yes, () => Click(f, "btn_apply"));
            }
            finally { f.Dispose(); }
            Assert.Equal("5.5", Thick("3MM_NEW", "THICKMAXRETT").Replace(",", "."));
            Assert.Equal("40", Thick("3MM_NEW", "THICKVELRETT"));
            Assert.Equal("1", s.Db.GetValue("SELECT COUNT(*) AS N FROM THICK WHERE THICKNOME='3MM_NEW'", "N"));
            Assert.Equal("1.5", Thick("3MM_NEW", "THICKMINRETT").Replace(",", "."));
        }

        [Fact]
        public void PressurePreset_OkWhileAValueIsEmpty_KeepsTheDialogOpen()
        {
            var hash = new Hashtable { { "FileName", "3MM" }, { "MaxRett", "5" }, { "MinRett", "1" }, { "MaxSag", "6" }, { "MinSag", "2" }, { "VelocitaDiSoglia", "10" },
                { "VelRett", "40" }, { "VelSag", "30" }, { "TDiscTest", "100" }, { "incrPresTaglio", "0" }, { "Note", "" }, { "presAppr", "1" }, { "presInizDisc", "1" } };
            var f = new PELLATRA.Configura_pressioni(hash, G); // as Parameters1.btn_save shows it
            bool open = false;
            Dialogs(d =>
            {
                if (d is MessageBoxZALREVIA) { Yes(d); return; }
                Find<TextBox>(d, "txt_MaxRett").Text = "";
                Find<TextBox>(d, "txt_Notes").Text = "x";
                Find<Button>(d, "btn_ok").PerformClick(); // the save fails on the empty value
                var later = new Timer { Interval = 300 };
                later.Tick += (o, e) => { later.Stop(); open = d.Visible; d.DialogResult = DialogResult.Cancel; };
                later.Start();
            }, () => f.ShowDialog());
            f.Dispose();
            Assert.True(open);
        }

        [Fact]
        public void DeletePressures_DelRemovesTheSelectedPreset()
        {
            s.Db.executeQuery("INSERT INTO THICK (THICKNOME, THICKTESTINA) VALUES ('TO_DELETE', '0')");
            var f = Open(new PELLATRA.DeletePressures(G)); // Parameters1.btn_DeletePressure
            try
            {
                var grid = Find<DataGridView>(f, "dgvPressures");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["THICKNOME"].Value == "TO_DELETE");
                grid.ClearSelection(); row.Selected = true;
                int before = grid.RowCount;
                Dialogs(Yes, () => Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete)));
                Assert.Equal(before - 1, grid.RowCount);
            }
            finally { f.Dispose(); }
            Assert.Equal("", Thick("TO_DELETE", "THICKNOME"));
        }
            [Fact]
        public void FillScraps_HandsTheScrapSizeAndQuantityBack()
        {
            var f = new PELLATRA.FillScraps(G, 100, 100); // TOP_BAR Modify_07 / Ctrl+U
            DialogResult res = DialogResult.None;
            Dialogs(d =>
            {
                Find<TextBox>(d, "txt_Dim1").Text = "300"; Find<TextBox>(d, "txt_Dim2").Text = "200"; Find<TextBox>(d, "txt_Qty").Text = "5";
                Find<Button>(d, "btn_Ins").PerformClick();
            }, () => res = f.ShowDialog());
            Assert.Equal(DialogResult.OK, res);
            Assert.Equal(new[] { 300d, 200d, 5d }, new[] { f.Dim1, f.Dim2, f.Qty });
            f.Dispose();
        }

        [Fact]
        public void CutDiagramManipulation_RaisesTheReversedAxes_AndTheirMask()
        {
            var f = Open(new PELLATRA.CutDiagramManipulation(G)); // TOP_BAR Modify_08 / Ctrl+E
            PELLATRA.CutDiagramManipulationEventArgs args = null;
            f.ApplyCutDiagramManipulation += (o, e) => args = e;
            Find<CheckBox>(f, "ck_X_CuttingDiagramManipulation").Checked = true;
            Find<CheckBox>(f, "ck_Z_CuttingDiagramManipulation").Checked = true;
            Click(f, "btn_ok");
            Assert.Equal(new[] { true, false, true, false, false, false }, new[] { args.ReverseX, args.ReverseY, args.ReverseZ, args.ReverseW, args.ReverseQ, args.ReverseR });
            Assert.Equal(5, f.MaskCDM);
            Assert.Contains(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI.WAIT_AUTO_UPDATE_ON, G.Message.Cast<DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI>());
            f.Dispose();
        }

        [Fact]
        public void DataBackup_NamesTheTraceFile_AndRefusesAnEmptyName()
        {
            var f = Open(new PELLATRA.DataBackup(G, true)); // TaskFase.btn_TaskTrace
            try
            {
                Find<TextBox>(f, "txt_traceFileName").Text = "";
                Assert.Single(Dialogs(Yes, () => Click(f, "btn_start")));
                Assert.NotEqual(DialogResult.OK, f.esito); // closing now would start with no name
                Find<TextBox>(f, "txt_traceFileName").Text = "trace1";
                Click(f, "btn_start");
                Assert.Equal("trace1", G.NomeFile_TT);
            }
            finally { f.Dispose(); }
        }
            // ---- files and exchange ----

        [Fact]
        public void CopyFiles_ADxfShapeFromTheArchive_BecomesADatOnTheDisk()
        {
            string arch = Path.Combine(G.programPath, "ArchSag"), dat = Path.Combine(G.programPath, "DatHD");
            Directory.CreateDirectory(arch); Directory.CreateDirectory(dat);
            File.WriteAllText(Path.Combine(G.programPath, "S1.DAT"), DrawSheetTests.Rect200x100);
            Assert.Equal(0, new DLL_DrawSheet.DatToDxf().datDxfConv(G.programPath + "\\S1.DAT", arch + "\\S1.dxf", true));
            string oldArch = UTILITY.GetValueFromHashParameter("pathArchSag", G.CFGParameters), oldDat = UTILITY.GetValueFromHashParameter("pathDat", G.CFGParameters);
            UTILITY.SetValueToHashParameters("pathArchSag", arch, ref G.CFGParameters);
            UTILITY.SetValueToHashParameters("pathDat", dat, ref G.CFGParameters);
            var f = Open(new PELLATRA.CopiaFiles(G)); // TOP_BAR File_06 / Ctrl+F2
            try
            {
                Find<RadioButton>(f, "rb_DAT").PerformClick();
                Find<RadioButton>(f, "rb_ARCHIVEsource").PerformClick();
                Find<RadioButton>(f, "rb_HDdestination").PerformClick();
                var seen = Dialogs(d =>
                {
                    if (d is PELLATRA.SelectFiles) { Find<DataGridView>(d, "dgvSelectFiles").SelectAll(); Find<Button>(d, "btn_ok").PerformClick(); }
                    else Yes(d);
                }, () => Click(f, "btn_apply"));
                Assert.Equal("SelectFiles", seen[0]);
            }
            finally
            {
                f.Dispose();
                UTILITY.SetValueToHashParameters("pathArchSag", oldArch, ref G.CFGParameters);
                UTILITY.SetValueToHashParameters("pathDat", oldDat, ref G.CFGParameters);
            }
            Assert.StartsWith("200.0 100.0", File.ReadAllText(Path.Combine(dat, "S1.DAT")));   // through the DXF conversion dialog
        }

        [Fact]
        public void CopyFiles_ADxfWhoseConversionIsCancelled_KeepsItsSource()
        {
            string arch = Path.Combine(G.programPath, "ArchSag2"), dat = Path.Combine(G.programPath, "DatHD2");
            Directory.CreateDirectory(arch); Directory.CreateDirectory(dat);
            File.WriteAllText(Path.Combine(G.programPath, "S2.DAT"), DrawSheetTests.Rect200x100);
            Assert.Equal(0, new DLL_DrawSheet.DatToDxf().datDxfConv(G.programPath + "\\S2.DAT", arch + "\\S2.dxf", true));
            string oldArch = UTILITY.GetValueFromHashParameter("pathArchSag", G.CFGParameters), oldDat = UTILITY.GetValueFromHashParameter("pathDat", G.CFGParameters);
            UTILITY.SetValueToHashParameters("pathArchSag", arch, ref G.CFGParameters);
            UTILITY.SetValueToHashParameters("pathDat", dat, ref G.CFGParameters);
            var f = Open(new PELLATRA.CopiaFiles(G));
            try
            {
                Find<RadioButton>(f, "rb_DAT").PerformClick();
                Find<RadioButton>(f, "rb_ARCHIVEsource").PerformClick();
                Find<RadioButton>(f, "rb_HDdestination").PerformClick();
                Raise(Find<CheckBox>(f, "ck_DeleteSource"), "OnClick", EventArgs.Empty);
                Dialogs(d =>
                {
                    if (d is PELLATRA.SelectFiles) { Find<DataGridView>(d, "dgvSelectFiles").SelectAll(); Find<Button>(d, "btn_ok").PerformClick(); }
                    else if (d is PELLATRA.ParametriDxF) d.DialogResult = DialogResult.Cancel; // the operator cancels the conversion
                    else Yes(d);
                }, () => Click(f, "btn_apply"));
            }
            finally
            {
                f.Dispose();
                UTILITY.SetValueToHashParameters("pathArchSag", oldArch, ref G.CFGParameters);
                UTILITY.SetValueToHashParameters("pathDat", oldDat, ref G.CFGParameters);
            }
            Assert.True(File.Exists(Path.Combine(arch, "S2.dxf")));
        }

        [Fact]
        public void LannedexConv_WritesTheGlavconvBatch_RunsItToItsErrorPath_AndSavesTheSource()
        {
            string src = Path.Combine(G.programPath, "Glav");
            Directory.CreateDirectory(src);
            File.WriteAllText(Path.Combine(src, "ORD1.TXT"), "x");
            string spaced = Path.Combine(G.programPath, "Glav 2"); // a folder name with a space
            Directory.CreateDirectory(spaced);
            File.WriteAllText(Path.Combine(spaced, "ORD1.TXT"), "x");
            var f = Open(new PELLATRA.LannedexConv(G)); // CopiaFiles.btn_ImpGlaver
            try
            {
                Find<TextBox>(f, "txt_SourcePath").Text = spaced; Raise(Find<TextBox>(f, "txt_SourcePath"), "OnLeave", EventArgs.Empty);
                Find<TextBox>(f, "txt_SourceFile").Text = "ORD1.TXT"; Raise(Find<TextBox>(f, "txt_SourceFile"), "OnLeave", EventArgs.Empty);
                Dialogs(Yes, () => Click(f, "btn_Convert"));
                Assert.Contains(" glavconv  \"" + spaced + "\\ORD1.TXT\" ", File.ReadAllText(Path.Combine(G.programPath, G.GlavConvBat))); // one argument
                Find<TextBox>(f, "txt_SourcePath").Text = src; Raise(Find<TextBox>(f, "txt_SourcePath"), "OnLeave", EventArgs.Empty);
                Find<TextBox>(f, "txt_SourceFile").Text = "ORD1.TXT"; Raise(Find<TextBox>(f, "txt_SourceFile"), "OnLeave", EventArgs.Empty);
                Find<RadioButton>(f, "rb_NewType").Checked = true;
                var seen = Dialogs(Yes, () => Click(f, "btn_Convert"));
                Assert.Single(seen); // Mono cannot run a .bat: the code's exception box
                string bat = File.ReadAllText(Path.Combine(G.programPath, G.GlavConvBat));
                Assert.Contains(" glavconv  " + src + "\\ORD1.TXT ", bat);
                Assert.EndsWith(" 1 \n pause  \n", bat);
                Click(f, "btn_ok");
            }
            finally { f.Dispose(); }
            Assert.Equal(src, Db("GlavSourcePath"));
            Assert.Equal("1", Db("GlavConvForOldMach"));
        }
            [Fact]
        public void LabelPrint_DirectPrint_BuildsTheXmlDatapacketOfThePlan_ThenRunsTheLabelProgramToItsErrorPath()
        {
            string dir = Path.Combine(G.programPath, "OptyWay");
            Directory.CreateDirectory(dir);
            G.OptyDirName = "OptyWay"; G.OptyLabelTmpXml = "template.xml"; G.OptyLabelTmp1Xml = "labels.xml"; G.OptyProgramName = "labelprint.exe";
            string fields = string.Concat(new[] { "DIMXPZ", "DIMYPZ", "QTAPZ", "ORDINE", "RACK", "NOTE1", "NOTE2", "NOTE3", "NOTE4", "NOTE5" }
                .Select(n => "<FIELD attrname=\"" + n + "\" fieldtype=\"string\" WIDTH=\"40\"/>"));
            File.WriteAllText(Path.Combine(dir, "template.xml"), "<DATAPACKET Version=\"2.0\"><METADATA><FIELDS>" + fields + "</FIELDS></METADATA><ROWDATA/></DATAPACKET>");
            string optDir = Path.Combine(G.programPath, "OptLbl");
            Directory.CreateDirectory(optDir);
            File.WriteAllText(Path.Combine(optDir, "L.opt"), DrawSheetTests.Plan);
            UTILITY.SetValueToHashParameters("pathOpt", optDir, ref G.CFGParameters);
            UTILITY.SetValueToHashParameters("nameOpt", "L.opt", ref G.CFGParameters);
            G.datiT.n_NumeroBlocchi = 2; G.datiT.n_NumTagli = 2;
            // created at the main form's Load; UTILITY_15 / Ctrl+S with OptyLabelDirectPrint prints all the blocks
            var f = new PELLATRA.Creafile(G);
            try
            {
                Assert.Throws<System.ComponentModel.Win32Exception>(() => f.PreparaEStampaEtichette(G.datiT.n_NumTagli + 1)); // no label program here
                var rows = System.Xml.Linq.XDocument.Load(Path.Combine(dir, "labels.xml")).Descendants("ROW").ToList();
                Assert.NotEmpty(rows);
                Assert.All(rows, r => Assert.NotNull(r.Attribute("DIMXPZ")));
            }
            finally { f.Dispose(); }
        }
            [Fact]
        public void DualLine_WritesTheSheetEndForVsx_TakesBackItsPlan_AndReadsTheBreakoutAxes()
        {
            G.DualLineOutPath = Path.Combine(G.programPath, "SCAMBIO_DL"); G.DualLineOutFileName = "grindcut.dat"; G.DualLineFileNameEndPosX = "possheet.txt";
            string optDir = Path.Combine(G.programPath, "OptDL");
            Directory.CreateDirectory(optDir);
            UTILITY.SetValueToHashParameters("pathOpt", optDir, ref G.CFGParameters);
            UTILITY.SetValueToHashParameters("maskRielabCuttingScheme", "33", ref G.CFGParameters);
            var dl = new PELLATRA.DualLineUtility(G); // created at the main form's Load on a dual line
            Assert.True(dl.PathFound);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            var dati = G.datiT; bool tronc = G.TroncAutomPLC; string modeTx = G.TroncModeTx;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT"); // an install with comma decimals
            try
            {
                G.DualLinePosEndSheet.xPos = 1250.5;
                Assert.True(dl.CreaFilePosSheetPerVsx());
                string[] pos = File.ReadAllLines(Path.Combine(G.DualLineOutPath, "possheet.txt"));
                Assert.StartsWith("CLF1.00 ", pos[0]);
                Assert.Equal("xPos=1250.5", pos[2]);
                // the trailer of the plan for VSX, with the thickness and end sent (TroncModeTx bit 0): dot decimals as its 0.0
                G.TroncAutomPLC = true; G.TroncModeTx = "1"; G.datiT.d_Thick = 3.5; G.datiT.d_XPrim = 2710.5;
                string plan = Path.Combine(G.DualLineOutPath, "TempFileName.opt");
                File.WriteAllText(plan, "[P1H1R2710R2710t3X1388Y7D0]\r\n");
                Assert.True((bool)typeof(PELLATRA.DualLineUtility).GetMethod("AggiungiDatixVSX", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dl, new object[] { plan, "1" }));
                Assert.Equal(new[] { "thickness=3.5", "coordIni=0.0", "coordEnd=2710.5" }, File.ReadAllLines(plan).SkipWhile(l => l != "@").Skip(2).Take(3));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; G.datiT = dati; G.TroncAutomPLC = tronc; G.TroncModeTx = modeTx; }
            // the paired line's plan: opt lines, then the @ trailer
            File.WriteAllText(Path.Combine(G.DualLineOutPath, "grindcut.dat"), "[P1H1R2710R2710t3X1388Y7D0]\r\n@\r\noptName=A\r\nworkMode=8\r\n");
            Assert.True(dl.EsisteFileScambio());
            Assert.True(dl.CopiaCancFileScambioDaVsx());
            Assert.Equal("[P1H1R2710R2710t3X1388Y7D0]", File.ReadAllText(Path.Combine(optDir, "grindcut.opt")).Trim());
            Assert.True(G.DualLineTaglioLastraComp); // workMode bit 8: break the sheet after
            Assert.False(dl.EsisteFileScambio());
            var axes = dl.EstraeAssiTronc();
            Assert.Equal(new[] { true, false, false, false, false, true }, new[] { axes.ReverseX, axes.ReverseY, axes.ReverseZ, axes.ReverseW, axes.ReverseQ, axes.ReverseR });
        }

        [Fact]
        public void FormExpander_FillsTheParentsClientArea()
        {
            using (var host = new Form { IsMdiContainer = true, Size = new System.Drawing.Size(800, 600) })
            {
                host.Show();
                var child = new Form { MdiParent = host, StartPosition = FormStartPosition.Manual, Bounds = new System.Drawing.Rectangle(0, 0, 300, 200) }; // as the main form's getDimesion
                child.Show(); Application.DoEvents();
                var expander = Activator.CreateInstance(typeof(PELLATRA.PELLATRA).Assembly.GetType("PELLATRA.FormExpander"), child);
                expander.GetType().GetMethod("Expand").Invoke(expander, null);
                Assert.Equal(System.Drawing.Point.Empty, child.Location);
                Assert.Equal(child.Parent.ClientSize.Width, child.Right);
                Assert.Equal(child.Parent.ClientSize.Height, child.Bottom);
            }
        }
    }
}

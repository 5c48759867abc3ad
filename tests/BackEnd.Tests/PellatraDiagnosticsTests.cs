using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_RTXManager;
using DLL_RTXManager.Enumerazioni;
using Xunit;
using GraphPane = ZedGraph.GraphPane;
using ZedGraphControl = ZedGraph.ZedGraphControl;
using static DLL_RTXManager.Structures;
using GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;
using RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;

namespace BackEnd.Tests
{
    // 022's scope, task, field-bus, axis and scanner screens, each opened as its opener does (zoomSheet,
    // Diagnostica, CanOpenBus, TaraturaClassic). The program runs stand-alone (no key), so the main form's
    // RTX loop stays idle: where a screen waits on the controller, the test hands the queued request to
    // the controller stand-in through RtxManager and reads the reply into Global as PELLATRA_Main does.
    [Collection("Forms")]
    public class PellatraDiagnosticsTests : IClassFixture<GlobalSession>, IDisposable
    {
        readonly GlobalSession s;
        readonly Global G;
        readonly RtxManager rtx;
        readonly List<Form> before;

        public PellatraDiagnosticsTests(GlobalSession session)
        {
            s = session; G = session.G;
            G.Message.Clear(); G.MessageRTX.Clear();
            G.UsedPassword = ((int)ENUM_GLOBAL.PERMISSION_LEVEL.PERMISSION_SERVICE).ToString(); // the service password entered
            rtx = new RtxManager(s.Db, G.ConfigurazioneScelta, s.Dir);
            Assert.True(rtx.StartRtx("pellatra.rtss", "150", G.CFGParameters));
            Directory.CreateDirectory(Path.Combine(G.programPath, "Log"));
            if (s.Db.GetValue("SELECT COUNT(*) AS N FROM CNC WHERE CNCPARAM='kv'", "N") == "0")
            {
                // a three-axis machine: X, Y beside the shipped Z, with their gains
                foreach (var r in new[] { new[] { "0", "axeLabel", "X" }, new[] { "1", "axeLabel", "Y" }, new[] { "0", "kv", "30" }, new[] { "0", "kp", "1" },
                                          new[] { "1", "kv", "30" }, new[] { "1", "kp", "1" }, new[] { "2", "kv", "30" }, new[] { "2", "kp", "1" } })
                    s.Db.INSERT("CNC", new System.Collections.ArrayList { new[] { "CNCLABEL", r[0] }, new[] { "CNCPARAM", r[1] }, new[] { "CNCVALUE", r[2] }, new[] { "CNCCONFIG", "1" } });
            }
            before = Application.OpenForms.Cast<Form>().ToList();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToList()) f.Dispose();
        }

        static T Open<T>(T f) where T : Form { f.Show(); Pump(); return f; }

        static void Pump(int ms = 300)
        {
            for (int i = 0; i < ms / 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        static T Find<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        static void Click(Control f, string button) { Find<Button>(f, button).PerformClick(); }

        static void On(Control c, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        // The controller's reply, read as PELLATRA_Main reads it: its code first, then the record.
        static T Reply<T>(RtxWinCod code) where T : struct
        {
            while (WinBRtxCanIPC.NumMsgRtxWin() > 0 && WinBRtxCanIPC.CodMsgRtxWin() != code) WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
            Assert.Equal(code, WinBRtxCanIPC.CodMsgRtxWin());
            int size = Marshal.SizeOf(typeof(T));
            IntPtr p = Marshal.AllocCoTaskMem(size);
            WinBRtxCanIPC.LeggeMsgRtxWin(p, size);
            T r = (T)Marshal.PtrToStructure(p, typeof(T));
            Marshal.FreeCoTaskMem(p);
            return r;
        }

        static void Skip(RtxWinCod code)
        {
            Assert.Equal(code, WinBRtxCanIPC.CodMsgRtxWin());
            WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
        }

        static string MessageText(Form box) { return Find<Control>(box, "textBoxZALREVIA1").Text; }

        [Fact]
        public void Oscilloscope_CapturesTheChosenAxisChannels_ThroughTheController_AndPlotsThem()
        {
            G.WinRtxOscilloItems.TagIO = new RtxTagIOT[150];
            G.WinRtxOscilloItems.TagIO[1].Tagged = 1; // an input kept traced by the I/O choice
            var osc = Open(new PELLATRA.Oscilloscopio(G, 1024, 700)); // as zoomSheet(ZOOM_OSCILLO) opens it
            Assert.False(Find<Button>(osc, "btn_Start").Enabled);

            string[] axes = null;
            MessageDialogTests.Answer(f =>
            {
                var dgv = Find<DataGridView>(f, "dgv");
                axes = dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.HeaderCell.Value).ToArray();
                dgv["POS", 0].Value = true; // X position
                dgv["ERR", 2].Value = true; // Z following error
                Click(f, "btn_Ok");
            });
            Click(osc, "btn_DataSelect");
            Assert.Equal(new[] { "X", "Y", "Z" }, axes);
            Assert.Equal(new[] { 1, 4, 0, 0, 0 }, new[] { G.WinRtxOscilloItems.posMask, G.WinRtxOscilloItems.errMask, G.WinRtxOscilloItems.dacMask, G.WinRtxOscilloItems.adcMask, G.WinRtxOscilloItems.currentMask });

            Click(osc, "btn_Start");
            Assert.Equal(RTX.OscilloRequest, (RTX)G.MessageRTX[0]); // the case of the RTX loop that sends WinRtxOscilloItems
            rtx.ToRtxOscilloRequest(G.WinRtxOscilloItems);
            Pump(100);
            Click(osc, "btn_Stop");
            rtx.ToRtxOscilloRequest(G.WinRtxOscilloItems);
            G.RtxWinOscilloReady = Reply<RtxWinOscilloReadyT>(RtxWinCod.RtxWin_readyOscillo);
            Pump();

            string capture = Path.Combine(G.programPath, "Oscillo.smp");
            Assert.True(File.Exists(capture));
            Assert.Equal(capture, Find<OscilloControl.OscilloControl>(osc, "oscilloControl1").GetCurrentSampleFileName());
            GraphPane pane = Find<ZedGraphControl>(osc, "zg_Grafico").GraphPane;
            Assert.Equal(new[] { "POS0", "ERR2", "IO1" }, pane.CurveList.Select(c => c.Label.Text).ToArray());
            Assert.True(Find<Button>(osc, "btn_Save").Enabled);
            On(osc, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.Equal(GUI.GUI_ESCAPE, (GUI)G.Message.Cast<object>().Single()); // the main form drops its scope (PELLATRA.KeysAndPlcStatus.cs Escape)
        }

        [Fact]
        public void IOTagging_OfTheScope_KeepsTheTracedChannels_UntagsWithThePassword_AndTagsNothingStandAlone()
        {
            G.WinRtxOscilloItems.TagIO = new RtxTagIOT[150];
            G.WinRtxOscilloItems.TagIO[0].Tagged = 2; // output 0 traced
            G.WinRtxOscilloItems.TagIO[1].Tagged = 1; // inputs 1 and 2 traced
            G.WinRtxOscilloItems.TagIO[2].Tagged = 1;
            var sel = Open(new PELLATRA.SelezionaDati(G));
            string[] inputs = null;
            MessageDialogTests.Answer(f =>
            {
                var dgv = Find<DataGridView>(f, "dgv_IN");
                inputs = dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();
                dgv.CurrentCell = dgv[1, 2];
                On(dgv, "OnKeyDown", new KeyEventArgs(Keys.R)); // untag input 2
                dgv.CurrentCell = dgv[1, 0];
                On(dgv, "OnKeyDown", new KeyEventArgs(Keys.S)); // tag input 0: not without a controller
                Click(f, "btn_Ok");
            });
            Click(sel, "btn_IO");
            Assert.Equal(new[] { "POST_LUGS_LOW", "START_BUTTON", "EMERGENCY" }, inputs);
            Assert.Equal(new[] { 2, 1, 0, 0 }, G.WinRtxOscilloItems.TagIO.Take(4).Select(t => t.Tagged).ToArray());
            G.WinRtxOscilloItems.TagIO[2].Tagged = 1; // the last input traced again
            MessageDialogTests.Answer(f => { On(Find<DataGridView>(f, "dgv_IN"), "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Space)); Click(f, "btn_Ok"); });
            Click(sel, "btn_IO"); // Ctrl+Space untags every channel, the last row of each grid too
            Assert.All(G.WinRtxOscilloItems.TagIO, t => Assert.Equal(0, t.Tagged));
        }

        [Fact]
        public void TaskPhases_ListTheControllerTask_AndToggleTheTraceOfTheTaskTyped()
        {
            rtx.ToRtxStartFasiTask(); // what the RTX loop sends for WIN_TASKFASE_ON
            G.RtxWinFasiTask = Reply<RtxWinFasiTaskT>(RtxWinCod.RtxWin_Conf_FasiTask);
            var tf = Open(new PELLATRA.TaskFase(G)); // Diagnostica's "Task" panel
            Assert.Equal(new[] { "WinBRtxCanIPC stand-in: message handling" }, Find<ListBox>(tf, "lb_TaskFase").Items.Cast<string>().ToArray());

            var texts = new List<string>();
            MessageDialogTests.Answer(f => { Find<TextBox>(f, "txt_Name").Text = "x1"; Click(f, "btn_OK"); },
                                      f => { texts.Add(MessageText(f)); f.Close(); });
            Click(tf, "btn_ToggleTaskTrace");
            Assert.Equal(new[] { G.EstraiMsgDaDB("1002", G.ConfigurazioneScelta, G.CurrentLanguage) }, texts);
            Assert.Empty(G.MessageRTX);

            MessageDialogTests.Answer(f => { Find<TextBox>(f, "txt_Name").Text = "12"; Click(f, "btn_OK"); });
            Click(tf, "btn_ToggleTaskTrace");
            Assert.Equal(12, G.TaskNumber);
            Assert.Equal(RTX.ToggleTaskTrace, (RTX)G.MessageRTX.Cast<object>().Single());
            On(tf, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.Y)); // with the password: the bottom bar shows it
            Assert.Equal(GUI.GUI_UPDATE_INFO_LABEL, (GUI)G.Message.Cast<object>().Single());
        }

        [Fact]
        public void TaskTrace_ShowsTheTraceFileTheControllerWrote_UnderTheNameGiven()
        {
            var tf = Open(new PELLATRA.TaskFase(G));
            PELLATRA.TaskTrace trace = null;
            MessageDialogTests.Answer(
                f => { Find<TextBox>(f, "txt_traceFileName").Text = "trace1"; Click(f, "btn_start"); },
                f =>
                {
                    trace = (PELLATRA.TaskTrace)f;
                    Assert.Equal(RTX.taskTraceRequest, (RTX)G.MessageRTX.Cast<object>().Single());
                    rtx.ToRtxTaskTraceRequest(Path.Combine(G.programPath, "Log", G.NomeFile_TT));
                    G.RtxWinTaskTraceFiles = Reply<RtxWinTaskTraceFilesT>(RtxWinCod.RtxWin_Conf_RtxTaskTraceFiles);
                    G.TaskTraceFilesReady = true;
                    Pump();
                    f.Close();
                });
            Click(tf, "btn_TaskTrace");
            string[] lines = Find<ListBox>(trace, "lb_TaskTrace").Items.Cast<string>().ToArray();
            Assert.Equal("WinBRtxCanIPC stand-in: message handling", lines[0]);
            Assert.EndsWith(" WR_WIN_TASK_TRACE", lines.Last());
            Assert.Equal(Path.Combine(G.programPath, "Log", "trace1_0.txt"), G.RtxWinTaskTraceFiles.Files[0].FileName);
            Assert.False(Find<Button>(trace, "btn_NextTask").Enabled); // one file: no next page
        }

        [Fact]
        public void TaskMovements_ShowTheMovementFileTheControllerWrote_UnderTheNameGiven()
        {
            var tf = Open(new PELLATRA.TaskFase(G));
            string shown = null;
            MessageDialogTests.Answer(
                f => { Find<TextBox>(f, "txt_movemFileName").Text = "moves1"; Click(f, "btn_start"); },
                f =>
                {
                    Assert.Equal(RTX.taskMoveRequest, (RTX)G.MessageRTX.Cast<object>().Single());
                    rtx.ToRtxTaskMoveRequest(Path.Combine(G.programPath, "Log", G.NomeFile_TM));
                    G.RtxWinTaskMoveFile = Reply<RtxWinTaskMoveFileT>(RtxWinCod.RtxWin_Conf_RtxMoveFileTrace);
                    File.AppendAllText(G.RtxWinTaskMoveFile.FileName, "X 0 -> 0\nY 0 -> 0\n");
                    G.TaskMoveFilesReady = true;
                    Pump();
                    var lb = Find<ListBox>(f, "lb_TaskMovements");
                    shown = string.Join("|", lb.Items.Cast<string>()) + " @" + lb.SelectedIndex;
                    f.Close();
                });
            Click(tf, "btn_TaskMove");
            Assert.Equal("X 0 -> 0|Y 0 -> 0 @1", shown); // the newest line selected
        }

        [Fact]
        public void TaskDump_EmptiesTheBackupFolder_AndStandAloneAsksTheMainFormForTheBackupZip()
        {
            var tf = Open(new PELLATRA.TaskFase(G));
            string dump = Path.Combine(G.programPath, "fullbak");
            Directory.CreateDirectory(dump);
            File.WriteAllText(Path.Combine(dump, "old.txt"), "earlier dump");
            G.USBPresente = false;
            var texts = new List<string>();
            MessageDialogTests.Answer(f => { texts.Add(MessageText(f)); f.Close(); },
                                      f => { texts.Add(MessageText(f)); f.DialogResult = DialogResult.Yes; });
            Click(tf, "btn_TaskDump");
            Assert.Equal(new[] { "1176", "1118" }.Select(n => G.EstraiMsgDaDB(n, G.ConfigurazioneScelta, G.CurrentLanguage)).ToArray(), texts);
            Assert.DoesNotContain(texts, t => t.StartsWith("Unknown"));
            Assert.True(Directory.Exists(dump));
            Assert.Empty(Directory.GetFileSystemEntries(dump));
            Assert.True(G.FullBackupInCorso);
            Assert.Equal(GUI.GUI_START_BACKUP_ZIP, (GUI)G.Message.Cast<object>().Single()); // PELLATRA.GuiMessages.cs: GeneraZipFileBackup
            G.FullBackupInCorso = false;
        }

        [Fact]
        public void CanOpenScreens_ShowTheMasterChannelsAndTheNodeCounters_WhenTheBusDataArrive()
        {
            var master = Open(new PELLATRA.MasterCanOpen(G)); // CanOpenBus's two buttons
            var nodes = Open(new PELLATRA.NodiCanOpen(G));
            var bus = new RtxWinCanDiagnoDataT();
            bus.DatiMaster.MaxNumChannel = 2;
            bus.DatiMaster.UsedChannel = 1;
            bus.DatiMaster.Channel = new ChannelDataT[2];
            bus.DatiMaster.Channel[0].ChannelBaudRate = 500;
            bus.DatiMaster.Channel[0].ChannelStatus = 1;
            bus.DatiMaster.Channel[0].PercUsedChannel = 37.456;
            bus.CntMesssaggi.numNodi = 2;
            bus.CntMesssaggi.Nodo = new NodeMessagesCountersT[512];
            bus.CntMesssaggi.Nodo[0].Indirizzo = 5; bus.CntMesssaggi.Nodo[0].Stato = 2; bus.CntMesssaggi.Nodo[0].cntPdo1Tx = 10; bus.CntMesssaggi.Nodo[0].cntPdo1Rx = 7;
            bus.CntMesssaggi.Nodo[1].Indirizzo = 6; bus.CntMesssaggi.Nodo[1].Stato = 9;
            G.DatiBusCanOpen = bus;
            master.AggiornaDatiGriglia(); // CanOpenBus.AggiornaDatiGriglia, on GUI_SHOW_CANOPEN_BUS_DATA
            nodes.AggiornaDatiGriglia();

            var ch = Find<DataGridView>(master, "dgw_MasterCardInfo");
            Assert.Equal(1, ch.RowCount);
            Assert.Equal(new object[] { 500, "INITED", 37.46 }, new[] { ch[0, 0].Value, ch[1, 0].Value, ch[6, 0].Value });
            Assert.Equal("2", Find<TextBox>(master, "txt_MaxNumChannel").Text);
            var tx = Find<DataGridView>(nodes, "dgw_TxNodeInfo");
            var rx = Find<DataGridView>(nodes, "dgw_RxNodeInfo");
            Assert.Equal(new object[] { 5, 10, "OP" }, new[] { tx[2, 0].Value, tx[3, 0].Value, tx[10, 0].Value });
            Assert.Equal(new object[] { 7, "OP" }, new[] { rx[3, 0].Value, rx[10, 0].Value });
            Assert.Equal("", tx[10, 1].Value); // an unknown state code shows no text
        }

        [Fact]
        public void AxisMovement_SendsTheChosenAxisAndReference_AndUnlocksWhenTheControllerEndsTheCycle()
        {
            var mov = Open(new PELLATRA.MovimentoAssi(G)); // Diagnostica's "AxesMovement", after SETUP_ON
            Find<RadioButton>(mov, "rb_Asse_Y").Checked = true;
            Find<RadioButton>(mov, "rb_Ref_8V").Checked = true;
            Find<CheckBox>(mov, "ck_AbilAzion").Checked = true;
            Click(mov, "btn_Esegui");
            var rif = G.WinRtxApplicaRif;
            Assert.Equal(new[] { 1, 1637, 1, 1, 3, 24000 }, new[] { (int)rif.asse, (int)rif.rifMax, (int)rif.mode, (int)rif.status, (int)rif.durataStep, (int)rif.tempo });
            Assert.Equal(RTX.StartAxisMov, (RTX)G.MessageRTX.Cast<object>().Single());
            Assert.False(Find<Button>(mov, "btn_Esegui").Enabled);

            rtx.ToRtxStartAxisMov(G.WinRtxApplicaRif);
            while (WinBRtxCanIPC.CodMsgRtxWin() != RtxWinCod.RtxWin_CycleStart) WinBRtxCanIPC.LeggeMsgRtxWin(IntPtr.Zero, 0);
            Skip(RtxWinCod.RtxWin_CycleStart);
            G.CicloIniziato = true; G.CicloFinito = false;
            G.RtxWinMovAsse = Reply<RtxWinMovAsseT>(RtxWinCod.RtxWin_InfoMovAsse);
            Pump();
            Assert.True(Find<Label>(mov, "lbl_Wait").Visible);
            Skip(RtxWinCod.RtxWin_CycleEnd);
            G.CicloIniziato = false; G.CicloFinito = true;
            Pump();
            Assert.True(Find<Button>(mov, "btn_Esegui").Enabled);
            Assert.False(G.CicloFinito);
        }

        [Fact]
        public void AxisTuning_ClassicDanaherOffersOnlyTheGains_WhichAreReadAndSavedPerAxis()
        {
            var tc = Open(new PELLATRA.TaraturaClassic(G, PELLATRA.TaraturaClassic.DRIVE_TYPE.DANAHER, 1)); // Diagnostica's "AxesTuning", ClassicWithDanaher
            Assert.False(Find<Button>(tc, "btn_Drivertuning").Enabled);
            Assert.False(Find<Button>(tc, "btn_AutoTarat").Enabled);
            var kv = new List<string>();
            MessageDialogTests.Answer(f =>
            {
                kv.Add(Find<TextBox>(f, "txt_Kv").Text);
                Find<RadioButton>(f, "rb_Asse_Z").Checked = true;
                kv.Add(Find<TextBox>(f, "txt_Kp").Text);
                Find<TextBox>(f, "txt_Kv").Text = "42.5";
                Find<TextBox>(f, "txt_Kp").Text = "1.25";
                Click(f, "btn_apply");
                Assert.False(Find<Button>(f, "btn_apply").Enabled);
                Find<TextBox>(f, "txt_Kp").Text = "bad";
                Click(f, "btn_apply"); // not a number: nothing written, Apply stays on
                Assert.True(Find<Button>(f, "btn_apply").Enabled);
                f.Close();
            });
            Click(tc, "btn_Axestuning");
            Assert.Equal(new[] { "30", "1" }, kv);
            Assert.Equal("42.5", s.Db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=1 AND CNCPARAM='kv' AND CNCLABEL='2'", "CNCVALUE"));
            Assert.Equal("1.25", s.Db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=1 AND CNCPARAM='kp' AND CNCLABEL='2'", "CNCVALUE"));
            Assert.Equal("30", s.Db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCCONFIG=1 AND CNCPARAM='kv' AND CNCLABEL='0'", "CNCVALUE"));
        }

        [Fact]
        public void ZalreviaTuning_OpensTheDriveChoice_WhichScansTheConfiguredPort()
        {
            var tz = Open(new PELLATRA.TaraturaZALREVIA(G, 1)); // Diagnostica's "AxesTuning" on a non-classic machine
            var seen = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                // the scan's port error comes from its own thread; the drive choice closes after it
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == tz || !f.Visible) continue;
                    if (!seen.Contains(f.GetType().Name)) seen.Add(f.GetType().Name);
                    if (f.GetType().Name == "MessageBoxForm" || seen.Contains("MessageBoxForm")) f.BeginInvoke((MethodInvoker)f.Close);
                }
            };
            timer.Start();
            try { Click(tz, "btn_Drivertuning"); }
            finally { timer.Stop(); timer.Dispose(); }
            Assert.Equal(new[] { "SceltaDriveZalrevia", "MessageBoxForm" }, seen);
            Assert.Equal(1.0, tz.Opacity);
        }

        [Fact]
        public void ForcedTransmission_BreakOutAndCutViewerKeysPostTheirCases()
        {
            var bo = Open(new PELLATRA.TroncaggioAuto(G, true)); // Diagnostica's "ForzaTx" with TroncAutomPLC
            Click(bo, "btn_DataTx");
            Click(bo, "btn_OutputSet");
            var cv = Open(new PELLATRA.TroncaggioAuto(G, false));
            Assert.False(Find<Button>(cv, "btn_OutputSet").Visible);
            On(cv, "OnKeyDown", new KeyEventArgs(Keys.F5));
            On(cv, "OnKeyDown", new KeyEventArgs(Keys.F6)); // no outputs for the cut viewer
            Assert.Equal(new[] { GUI.GUI_NO_LAVORO_INVIA_VSX, GUI.GUI_NO_LAVORO_PULSE_VSX, GUI.GUI_SEND_SCHEMATAGLIO_TO_CV }, G.Message.Cast<GUI>().ToArray());
            Assert.EndsWith(" - CutViewer", cv.Text);
        }

        [Fact]
        public void TimedRunIn_StoresTheHours_StartsTheTestCycle_AndResumesOnReopen()
        {
            G.RodaggioTempSelez = false;
            var rod = Open(new PELLATRA.RodaggioTemp(G)); // Diagnostica's "TimedTest" with DebugCiclo
            var durata = Find<TextBox>(rod, "txt_Durata");
            durata.Text = "3.6";
            On(durata, "OnLeave", EventArgs.Empty);
            Assert.Equal("4", durata.Text);
            Assert.Equal("4", s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='RodaggioTempOre' AND PELLATRACONFIG=1", "PELLATRAVALUE"));
            Click(rod, "btn_start");
            Assert.True(G.TestCiclo && G.RodaggioTempSelez);
            rod.Close();

            G.RodaggioTempInizio = DateTime.Now.AddMinutes(-61);
            var again = Open(new PELLATRA.RodaggioTemp(G));
            Assert.StartsWith("01:01:", Find<TextBox>(again, "txt_TempoTrascorso").Text);
            G.RodaggioTempInizio = DateTime.Now.AddHours(-25).AddMinutes(-1); // a run past one day counts its days
            Pump();
            Assert.StartsWith("25:01:", Find<TextBox>(again, "txt_TempoTrascorso").Text);
            Assert.False(Find<Button>(again, "btn_start").Enabled);
            Click(again, "btn_stop");
            Assert.False(G.TestCiclo || G.RodaggioTempSelez);
        }

        [Fact]
        public void ShapeScanner_AsksForTheScan_SendsClickedPointsAndNames_ShowsTheHead_AndEscapesOnClose()
        {
            G.ShapesScannerMode = ENUM_GLOBAL.SHAPES_SCANNER_MODE.ORIENTATION;
            G.ClassicSecQuad = false;
            var sc = Open(new PELLATRA.ShapeScanner(G, 1024, 740)); // zoomSheet(SHAPE_SCANNER)
            Assert.Equal(RTX.startShapeScanner, (RTX)G.MessageRTX.Cast<object>().Single());
            var table = Find<Panel>(sc, "p_Scanner");
            On(table, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, table.Height - 1, 0));
            Assert.Equal(1, G.MouseCmdShapeScan.nCommand);
            Assert.Equal(new[] { 0.0, 0.0 }, new[] { G.MouseCmdShapeScan.posX, G.MouseCmdShapeScan.posY }); // bottom-left corner is the origin
            On(table, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 40, 40, 0));
            Assert.Equal(2, G.MouseCmdShapeScan.nCommand);
            Assert.Equal("S01", G.Nomesagoma);
            Assert.Contains(table.Controls.Cast<Control>(), c => c.Text == "S01" && c.Visible);
            Assert.Equal(new[] { RTX.startShapeScanner, RTX.mouseCmdShapeScanner, RTX.mouseCmdShapeScanner }, G.MessageRTX.Cast<RTX>().ToArray());

            G.ShapeScanPos = new RtxWinShapeScanPosT { posX = 1000, posY = 500, bOnGlass = 1 };
            Pump();
            Assert.Equal("X: 1000.00 , Y: 500.00", Find<Label>(sc, "lbl_PosizScan").Text); // as the pointer reads it over the mark
            G.ClassicSecQuad = true; // the mark drawn mirrored, the same X read
            Pump();
            Assert.Equal("X: 1000.00 , Y: 500.00", Find<Label>(sc, "lbl_PosizScan").Text);
            G.ClassicSecQuad = false;
            Assert.True(Find<Panel>(sc, "pnl_OnGlass").Visible);
            sc.Close();
            Assert.Equal(RTX.stopShapeScanner, (RTX)G.MessageRTX[G.MessageRTX.Count - 1]);

            // ManualComands' single-shape scan is the front surface: no points to click
            G.ShapesScannerMode = ENUM_GLOBAL.SHAPES_SCANNER_MODE.SINGLE;
            var single = Open(new PELLATRA.ShapeScanner(G, 1024, 740));
            G.MessageRTX.Clear();
            table = Find<Panel>(single, "p_Scanner");
            On(table, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 40, 40, 0));
            Assert.Empty(G.MessageRTX);
            Assert.Equal(Cursors.Default, table.Cursor);
        }

        [Fact]
        public void Timers_CountFromTheControllerStart_AndReset()
        {
            var t = Open(new PELLATRA.Timers(G));
            rtx.ToRtxStartTimers();
            G.TimersState = Reply<RtxWinTimersT>(RtxWinCod.RtxWin_Timers);
            Pump();
            var grid = Find<DataGridView>(t, "dgv_Timers");
            Assert.Equal("message handling", grid[0, 0].Value);
            int first = (int)grid[1, 0].Value;
            G.TimersState = Reply<RtxWinTimersT>(RtxWinCod.RtxWin_Timers);
            Pump();
            Assert.InRange((int)grid[1, 0].Value, first + 300, first + 5000);
            Click(t, "btn_Reset");
            rtx.ToRtxResetTimers();
            G.TimersState = Reply<RtxWinTimersT>(RtxWinCod.RtxWin_Timers);
            Pump();
            Assert.InRange((int)grid[1, 0].Value, 0, 100);
            t.Close();
            Assert.Equal(new[] { RTX.startTimers, RTX.resetTimers, RTX.stopTimers }, G.MessageRTX.Cast<RTX>().ToArray());
            rtx.ToRtxStopTimers();
        }

        [Fact]
        public void DiagnosticsMenu_APanelUnderThePointerKeepsItsBorder_WithoutItsWindowMadeOverAndOver()
        {
            var d = Open(new PELLATRA.Diagnostica(G.myDBManager, G)); // F9 / SOLOTASTI_01
            var p = Find<Panel>(d, "btn_Encoder");
            int made = 0;
            p.HandleCreated += (o, e) => made++;
            Cursor.Position = p.PointToScreen(new System.Drawing.Point(p.Width / 2, p.Height / 2));
            Pump(600);
            Assert.Equal(BorderStyle.FixedSingle, p.BorderStyle);
            Assert.True(made < 5, made + " windows"); // Mono makes a new window per border change: it looped on Enter/Leave
            Cursor.Position = d.PointToScreen(new System.Drawing.Point(2, d.ClientSize.Height - 2));
            Pump();
            Assert.Equal(BorderStyle.None, p.BorderStyle);
        }

        // The diagnostic views with the controller on: at its start the controller asks for its configuration and
        // the main form's RTX loop answers it; the loop hands each view's requests on and reads the records back.
        [Collection("Forms")]
        public class WithTheController : IClassFixture<PellatraRtxSession>, IDisposable
        {
            readonly PellatraRtxSession s;
            readonly Global G;
            readonly List<Form> before;

            public WithTheController(PellatraRtxSession session)
            {
                s = session; G = session.G;
                G.UsedPassword = ((int)ENUM_GLOBAL.PERMISSION_LEVEL.PERMISSION_SERVICE).ToString(); // the service password entered
                before = Application.OpenForms.Cast<Form>().ToList();
            }

            public void Dispose()
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToList()) f.Dispose();
            }

            // Pumps while the main form's loops bring the controller's records, until done (at most 5 s).
            static void Until(Func<bool> done) { for (int i = 0; i < 500 && !done(); i++) Pump(10); }

            [Fact]
            public void DigitalIO_ListsTheConfiguredIO_AForcedOutputIsOn_AndUndoAllFreesIt()
            {
                var io = Open(new PELLATRA.DigitalInputOutput(G)); // Diagnostica's "IODigital"
                var outs = Find<DataGridView>(io, "dgv_Output");
                Until(() => outs.RowCount == 1);
                Assert.Equal(new object[] { "1.1", "OFF" }, new[] { outs[0, 0].Value, outs[1, 0].Value });
                Assert.Equal(3, Find<DataGridView>(io, "dgv_Input").RowCount);
                outs.Focus(); outs.CurrentCell = outs[0, 0]; Application.DoEvents();
                Click(io, "btn_Set");
                Until(() => "ON".Equals(outs[1, 0].Value));
                Assert.Equal(new object[] { "ON", "1" }, new[] { outs[1, 0].Value, outs[2, 0].Value });
                Click(io, "btn_UndoAll");
                Until(() => "OFF".Equals(outs[1, 0].Value));
                Assert.Equal(new object[] { "OFF", "" }, new[] { outs[1, 0].Value, outs[2, 0].Value });
                io.Close();
            }

            [Fact]
            public void AnalogIO_AForcedDacValueReadsBack()
            {
                var an = Open(new PELLATRA.AnalogInputOutput(G)); // Diagnostica's "IOAnalog"
                var dac0 = Find<Control>(an, "dac0");
                var labels = dac0.Controls.OfType<Label>();
                Until(() => labels.First().Text == "X");
                var meter = dac0.Controls.OfType<ProgressBar>().Single();
                Assert.Equal(500, meter.Value); // 0 V on -10..10 V
                var track = dac0.Controls.OfType<TrackBar>().Single();
                track.Value = 750;
                On(track, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Until(() => meter.Value == 750);
                Assert.Equal(new[] { "X", "5.00" }, labels.Select(l => l.Text).ToArray());
                an.Close();
            }

            [Fact]
            public void CanOpenBus_NodeStatusListsTheConfiguredCards()
            {
                string[] seen = null;
                PellatraSession.Dialogs(s.Main, f =>
                {
                    if (f is PELLATRA.Diagnostica) On(Find<Panel>(f, "btn_FieldBus"), "OnClick", EventArgs.Empty);
                    if (f is PELLATRA.CanOpenBus) Click(f, "btn_NodeStatus");
                    if (f is PELLATRA.NodiCanOpen)
                    {
                        var tx = Find<DataGridView>(f, "dgw_TxNodeInfo");
                        Until(() => tx.RowCount == 2 && "OP".Equals(tx[10, 1].Value));
                        seen = tx.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + " " + r.Cells[10].Value).ToArray(); // address, state
                    }
                    f.Close();
                }, () => { G.MessaggiMENU = "SOLOTASTI_01"; Until(() => seen != null); }); // the bottom bar's Diagnostics
                Assert.Equal(new[] { "1 OP", "2 OP" }, seen);
            }

            [Fact]
            public void ConfigurationRequests_AnAnswerThatFails_LosesNotTheRequestAfterIt()
            {
                string asseZ = DLL_UTILITY.UTILITY.GetValueFromHashParameter("AsseZ", G.CFGParameters);
                DLL_UTILITY.UTILITY.SetValueToHashParameters("AsseZ", "", ref G.CFGParameters); // left empty: the answer to the controller's CFG request throws
                try
                {
                    G.RealtimeVersion = new RtxWinRealTimeVersionT();
                    PellatraSession.Field<RtxManager>(s.Main, "RtxManager").ToRtxWinStart(); // the controller asks for its configuration again, its version last
                    Until(() => G.RealtimeVersion.Versione != null);
                }
                finally { DLL_UTILITY.UTILITY.SetValueToHashParameters("AsseZ", asseZ, ref G.CFGParameters); }
                G.NomeFile_TT = "loop"; G.TaskTraceFilesReady = false;
                G.MessageRTX.Add(RTX.taskTraceRequest);
                Until(() => G.TaskTraceFilesReady);
                var handled = File.ReadAllLines(G.RtxWinTaskTraceFiles.Files[0].FileName).Reverse().TakeWhile(l => !l.EndsWith(" WR_WIN_START_GUI"));
                Assert.Contains(handled, l => l.EndsWith(" WR_WIN_CFG_CARDS")); // the cards request that came next was answered
            }
        }
    }
}

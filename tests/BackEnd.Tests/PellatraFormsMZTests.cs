using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_MessageDialog;
using DLL_RTXManager;
using DLL_UTILITY;
using Xunit;
using GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;
using RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;

namespace BackEnd.Tests
{
    // 022 forms M-Z (manual commands, queue, parameters, view, DXF, calibration, block, print, simulation, statistics,
    // file picker, CoCP menu, wait box), each opened as its opener in the main program opens it, on a Global of the shipped database.
    [Collection("Forms")]
    public class PellatraFormsMZTests : IClassFixture<GlobalSession>
    {
        readonly GlobalSession s;
        readonly Global G;

        public PellatraFormsMZTests(GlobalSession session)
        {
            s = session; G = session.G;
            G.Message.Clear(); G.MessageRTX.Clear();
            G.UsedPassword = "2009"; // the service password was given once (RichiediPassword asks no more)
            G.RtxWinStatoCnc.Stato = 0;
        }

        static T Find<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        static T Open<T>(T f) where T : Form { f.Show(); Application.DoEvents(); return f; }

        static void Click(Control f, string button) { Find<Button>(f, button).PerformClick(); Application.DoEvents(); }

        // Raises a control's own protected event (a click on a panel, a key in a box, a committed combo choice).
        static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            Application.DoEvents();
        }

        static void Call(object o, string method, object arg)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new[] { arg });
        }

        static void Enter(TextBox t, string text) { t.Text = text; Raise(t, "OnKeyDown", new KeyEventArgs(Keys.Return)); }

        // Runs action while a timer answers each new modal window (answer may fill and close it); returns box texts and form names.
        static List<string> Dialogs(Action<Form> answer, Action action)
        {
            var seen = new HashSet<Form>(); var texts = new List<string>();
            var open = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    try
                    {
                        if (!open.Contains(f) && !f.IsDisposed && f.Visible && f.Modal && seen.Add(f))
                        {
                            Form d = f;
                            texts.Add(d is MessageBoxZALREVIA ? Find<Control>(d, "textBoxZALREVIA1").Text : d.Name);
                            d.BeginInvoke((Action)(() => answer(d)));
                        }
                    }
                    catch (ObjectDisposedException) { } // a window another test left behind
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        static void Yes(Form f) { f.DialogResult = f is MessageBoxZALREVIA ? DialogResult.Yes : DialogResult.OK; }

        static void Cancel(Form f) { f.DialogResult = f is MessageBoxZALREVIA ? DialogResult.Yes : DialogResult.Cancel; }

        string Db(string param) { return s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='" + param + "' AND PELLATRACONFIG=1", "PELLATRAVALUE"); }

        string Cfg(string param) { return UTILITY.GetValueFromHashParameter(param, G.CFGParameters); }

        bool Queued(object msg, ArrayList queue) { return queue.Cast<object>().Any(m => m.Equals(msg)); }

        // A two-block plan (DrawSheetTests.Plan) in its own opt folder, loaded as the current plan.
        string Plan()
        {
            string opt = Path.Combine(G.programPath, "optmz");
            Directory.CreateDirectory(opt);
            File.WriteAllText(Path.Combine(opt, "due.opt"), DrawSheetTests.Plan);
            Assert.True(G.CaricaDatiTaglio(1, opt + "\\due.opt"));
            Assert.Equal(0, G.saveSchema(opt + "\\due.opt", false, true));
            return opt;
        }

        // ---- manual commands (BOTTOM_BAR SOLOTASTI_03) ----

        [Fact]
        public void ManualCommands_OpenWithNoValueBox_SendTheChosenOperation_SaveTheToolAngle_AndRefuseToCloseDuringACycle()
        {
            string acc = Cfg("Accessori");
            G.refreshHTandDBValue("Interfaccia", "Accessori", ENUM_GLOBAL.ACC_ENUM.MOLATURA.ToString());
            var f = Open(new PELLATRA.ManualComands(G, new ResourceManager("PELLATRA.Properties.Resources", typeof(PELLATRA.ManualComands).Assembly)));
            try
            {
                Assert.Equal(Structures.WinRtxOperazioniManuali.ATTIVA, G.WinRtxManualCommand);
                var shownByCommand = new[] { "p_InsertDegree", "p_InsertFileName", "p_InsertPurgePress", "p_InsertDeltaFeltro", "btn_TareThick", "lbl_PressCicle", "btn_refer" };
                Assert.DoesNotContain(shownByCommand, n => Find<Control>(f, n).Visible); // no command chosen yet
                G.MessageRTX.Clear();
                Raise(Find<Panel>(f, "btn_MisuraDiag"), "OnClick", EventArgs.Empty);
                Assert.Equal(Structures.WinRtxOperazioniManuali.MISURA_DIAGONALE, G.WinRtxManualCommand);
                Assert.True(Queued(RTX.manualCmdRequest, G.MessageRTX));

                Raise(Find<Panel>(f, "btn_CambioUtensile"), "OnClick", EventArgs.Empty);
                Assert.True(Find<Panel>(f, "p_InsertDegree").Visible);
                Enter(Find<TextBox>(f, "txt_insertDegree"), "45");
                Assert.Equal("45", Db("offZCambioUtensile"));
                Assert.Equal(ENUM_GLOBAL.COMMAND_AXIS_VAR_CHANGE_I.TOOL_CHANGE_ANGLE, G.WinRtxVarChange.varIndex);
                Assert.True(Queued(RTX.VarChange, G.MessageRTX));
                Raise(Find<Panel>(f, "btn_MisuraY"), "OnClick", EventArgs.Empty);
                Assert.False(Find<Panel>(f, "p_InsertDegree").Visible);

                G.RtxWinStatoCnc.Stato = (int)Global.StatoMacchinaEnum.Run;
                var texts = Dialogs(Yes, () => { f.Close(); Application.DoEvents(); });
                Assert.Equal(new[] { "A cycle is running." }, texts);
                Assert.True(f.Visible);
                G.RtxWinStatoCnc.Stato = 0;
                f.Close();
                Assert.True(f.IsDisposed);
            }
            finally { G.RtxWinStatoCnc.Stato = 0; f.Dispose(); G.refreshHTandDBValue("Interfaccia", "Accessori", acc); }
        }

        [Fact]
        public void ManualCommands_EveryEnabledCommandLiesInTheWindow_AndThePointerOnOneLeavesItsWindowAlone()
        {
            var f = Open(new PELLATRA.ManualComands(G, new ResourceManager("PELLATRA.Properties.Resources", typeof(PELLATRA.ManualComands).Assembly)));
            try
            {
                var table = Find<TableLayoutPanel>(f, "tableLayoutPanel1");
                var cmds = table.Controls.OfType<Panel>().Where(p => p.Visible && p.Enabled).ToList();
                Assert.Contains(cmds, p => table.GetColumn(p) == 5);
                foreach (Panel c in cmds)
                {
                    var r = f.RectangleToClient(c.RectangleToScreen(c.ClientRectangle));
                    Assert.True(f.ClientRectangle.Contains(r) && r.Width >= 48 && r.Height >= 32, c.Name + " at " + r);
                }
                var p6 = Find<Panel>(f, "btn_FineThickTuning"); // sixth column
                int made = 0;
                p6.HandleCreated += (o, e) => { if (++made == 20) Cursor.Position = f.PointToScreen(System.Drawing.Point.Empty); }; // a loop ends off the panel
                Cursor.Position = p6.PointToScreen(new System.Drawing.Point(p6.Width / 2, p6.Height / 2));
                for (int i = 0; i < 60; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                Assert.Equal(BorderStyle.FixedSingle, p6.BorderStyle);
                Assert.True(made < 5, made + " windows"); // Mono makes a new window per border change: it looped on Enter/Leave
                G.MessageRTX.Clear();
                Raise(p6, "OnClick", EventArgs.Empty);
                Assert.Equal(Structures.WinRtxOperazioniManuali.FINE_THICK_TUNING, G.WinRtxManualCommand);
                Assert.True(Queued(RTX.manualCmdRequest, G.MessageRTX));
                f.Close();
                Assert.True(f.IsDisposed);
            }
            finally { f.Dispose(); }
        }

        // ---- work program / queue (TOP_BAR Work_01) ----

        [Fact]
        public void Programma_QueuesTheChosenPlan_AndStoresTheProgrammedMode()
        {
            string path = Cfg("pathOpt");
            string opt = Plan();
            s.Db.executeQuery("DELETE FROM QUEUE");
            var f = Open(new PELLATRA.Programma(G));
            try
            {
                Find<RadioButton>(f, "rb_Programmato").Checked = true;
                Assert.True(Queued(GUI.BUTTON_REFRESH_ACTIVE_MODE, G.Message));
                var cb = Find<ComboBox>(f, "cb_Opt");
                cb.SelectedItem = "due.opt";
                Raise(cb, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.Equal("2", s.Db.GetValue("SELECT QUEUEPLATES FROM QUEUE WHERE QUEUEOPT='due.opt'", "QUEUEPLATES"));
                Assert.Equal("2", Find<TextBox>(f, "txt_lastPlate").Text);

                Click(f, "btn_apply");
                Assert.Equal("2", Db("LavoroModoMachine"));
                Assert.Equal(2, G.lastBlockToCut);
                Assert.True(Queued(GUI.SYNCRONIZE_PARAMETERS, G.Message));

                // remote mode on an empty queue, Apply turned on again by the repeat box: OK says no plan, immediate mode
                s.Db.executeQuery("DELETE FROM QUEUE");
                Call(f, "refreshDGV", true);
                var rem = Find<RadioButton>(f, "rb_RemotProgrammato");
                rem.Checked = true;
                Raise(rem, "OnClick", EventArgs.Empty);
                Assert.False(Find<Button>(f, "btn_apply").Enabled);
                Find<CheckBox>(f, "cb_RipSingBlk").Checked = true;
                Assert.Equal(new[] { "No plan selected." }, Dialogs(Yes, () => Click(f, "btn_ok")));
                Assert.Equal("1", Db("LavoroModoMachine"));
            }
            finally { f.Dispose(); s.Db.executeQuery("DELETE FROM QUEUE"); G.refreshHTandDBValue("Interfaccia", "LavoroModoMachine", "1"); G.refreshHTandDBValue("Interfaccia", "RipSingBlocco", "0"); G.SingleBlockIter = false; G.refreshHTandDBValue("Interfaccia", "pathOpt", path); }
        }

        // ---- parameters 1: pressures per thickness (Work_02) ----

        [Fact]
        public void Parameters1_AppliesAThickPreset_AndOpensThePresetDialogs()
        {
            var f = Open(new PELLATRA.Parameters1(G, new LOG.LOG(G, false)));
            try
            {
                // the seeded user-defined values, in range: leaving a field raises no box
                Assert.Equal("1.1", Find<TextBox>(f, "txt_MaxRett").Text);
                Assert.Empty(Dialogs(Yes, () => Raise(Find<TextBox>(f, "txt_MaxRett"), "OnLeave", EventArgs.Empty)));
                var cb = Find<ComboBox>(f, "cb_Thick");
                cb.SelectedIndex = cb.Items.IndexOf("A4");
                Assert.Equal("2.5", Find<TextBox>(f, "txt_MaxRett").Text);
                Click(f, "btn_apply");
                Assert.Equal("2.5", Db("presMaxRett"));
                Assert.Equal("A4", Db("lastThickName"));
                Assert.True(Queued(GUI.aggiornaSoglie, G.Message) && Queued(RTX.aggiornaSoglie, G.MessageRTX));

                var names = Dialogs(Cancel, () => Click(f, "btn_save"));
                names.AddRange(Dialogs(Cancel, () => Click(f, "btn_DeletePressure")));
                Assert.Equal(new[] { "Configura_pressioni", "DeletePressures" }, names);
            }
            finally { f.Dispose(); }
        }

        // ---- parameters 2: optimisation, offsets, Z encoder offset (Work_03) ----

        [Fact]
        public void Parameters2_WritesTheZOffsetInPulsesToCnc_AndOpensTheCutEnables()
        {
            s.Db.executeQuery("UPDATE CNC SET CNCVALUE='36000' WHERE CNCPARAM='risEnc' AND CNCLABEL='2'");
            var f = Open(new PELLATRA.Parameters2(G.CurrentLanguage, G, new LOG.LOG(G, false)));
            try
            {
                Assert.Equal("5", Find<TextBox>(f, "txt_NumTentativi").Text);
                Assert.Empty(Dialogs(Cancel, () => Raise(Find<TextBox>(f, "txt_NumTentativi"), "OnLeave", EventArgs.Empty)));
                Assert.Equal(new[] { "Enabled" }, Dialogs(Cancel, () => Click(f, "btn_cutEnable")));
                Find<TextBox>(f, "txt_OffZ").Text = "90";
                Find<RadioButton>(f, "rb_SideBySide").PerformClick();
                Click(f, "btn_apply");
                Assert.Equal("56549", s.Db.GetValue("SELECT CNCVALUE FROM CNC WHERE CNCPARAM='azzOffset' AND CNCLABEL='2'", "CNCVALUE"));
                Assert.Equal("8", Db("TipoOttimizzazione"));
                Assert.Equal(2, G.WinRtxVarChange.varIndex);
                Assert.Equal(new object[] { RTX.VarChange, RTX.TheBigOne }, G.MessageRTX.Cast<object>().ToArray());
            }
            finally
            {
                f.Dispose();
                s.Db.executeQuery("UPDATE CNC SET CNCVALUE='1' WHERE CNCPARAM='risEnc' AND CNCLABEL='2'");
                s.Db.executeQuery("UPDATE CNC SET CNCVALUE='0' WHERE CNCPARAM='azzOffset' AND CNCLABEL='2'");
            }
        }

        // ---- parameters 3: machine cycle, BKM, PLC special functions (Work_04) ----

        [Fact]
        public void Parameters3_OpensBkm_AndThePlcSpecialFunctionsOfTheStGobainPlc()
        {
            string head = Cfg("TipoTestina"); string tav = G.TipoTav;
            G.refreshHTandDBValue("Interfaccia", "TipoTestina", "2");
            G.refreshHTandDBValue("TheBigOneCfg", "SquarTypeMachine", "1");
            G.TipoTav = "8"; G.OPCScambioDati = true; G.PLCGIconfig = (int)Enumerazioni.PLCconfigType.STGOBAIN_CONF;
            var f = Open(new PELLATRA.Parameters3(G));
            try
            {
                Assert.Equal(new[] { "BKMParameters" }, Dialogs(Cancel, () => Click(f, "btn_bkm")));
                Assert.True(Find<Button>(f, "btn_apply").Enabled);
                Assert.False(Find<Button>(f, "btn_ForceWrite").Visible);

                var texts = Dialogs(d =>
                {
                    if (d is MessageBoxZALREVIA) { d.DialogResult = DialogResult.Yes; return; }
                    PellatraSession.All(d).OfType<Button>().First(b => b.Text == "Force Tx to PLC").PerformClick();
                    d.Close();
                }, () => Click(f, "btn_PLCFunzSpec"));
                Assert.Equal("PLCFunzioniSpeciali", texts[0]);
                Assert.Equal(new object[] { GUI.GUI_SEND_DATA_TO_PLC, GUI.GUI_INS_LOG_UNIF }, G.Message.Cast<object>().ToArray());
                Assert.Equal("Button < Force Tx to Plc > pressed ", G.LogUnif);

                Click(f, "btn_apply");
                Assert.True(Queued(RTX.PARAMDATAVALUECHANGED, G.MessageRTX));
            }
            finally
            {
                f.Dispose();
                G.TipoTav = tav; G.OPCScambioDati = false; G.PLCGIconfig = 0;
                G.refreshHTandDBValue("Interfaccia", "TipoTestina", head);
                G.refreshHTandDBValue("TheBigOneCfg", "SquarTypeMachine", "0");
            }
        }

        // ---- view options (Configuration_02) ----

        [Fact]
        public void Vista_SavesTheViewBitsAndTheUnit_AndAsksForTheRefresh()
        {
            var f = Open(new PELLATRA.Vista(G));
            try
            {
                Dialogs(Yes, () =>
                {
                    Find<CheckBox>(f, "ck_EvTagli").Checked = true;
                    Find<CheckBox>(f, "ck_EvSfridi").Checked = true;
                    Find<CheckBox>(f, "ck_EvDimPrim").Checked = false;
                    Find<CheckBox>(f, "ck_EvInfoPrim").Checked = false;
                    Find<CheckBox>(f, "ck_EvTaGenSfr").Checked = false;
                    Find<GroupBox>(f, "gb_Units").Controls.OfType<RadioButton>().First(r => r.Tag.ToString() == "1").Checked = true;
                    Find<CheckBox>(f, "ck_UpdateUnits").Checked = false; // asks, Yes: the open plan is not rewritten
                    Click(f, "btn_apply");
                });
                Assert.Equal("1", Db("TIPO_VIS"));
                Assert.Equal(3, Convert.ToInt32(Db("ViewOption")) & 0x8F);
                Assert.True(Queued(GUI.GUI_FORCE_REFRESH, G.Message));
                Assert.True(Queued(RTX.TheBigOne, G.MessageRTX));
            }
            finally { f.Dispose(); G.refreshHTandDBValue("Interfaccia", "TIPO_VIS", "0"); }
        }

        // ---- DXF import defaults (Configuration_03) ----

        [Fact]
        public void ParametriSagoma_StoresTheDxfDefaults()
        {
            var f = Open(new PELLATRA.ParametriSagoma(G));
            try
            {
                Find<RadioButton>(f, "rb_CutOpen").Checked = true;
                Find<RadioButton>(f, "rb_inch").Checked = true;
                Click(f, "btn_apply");
                Assert.Equal("1", Db("dxfTipoTaglio"));
                Assert.Equal("1", Db("dxfUnitInch"));
                Assert.Equal("1", G.DXF_UNIT_INCH);
            }
            finally { f.Dispose(); G.refreshHTandDBValue("Interfaccia", "dxfUnitInch", "0"); G.DXF_UNIT_INCH = "0"; }
        }

        // ---- shape scanner parameters (Configuration_05) ----

        [Fact]
        public void ParamShapeScan_StoresTheScanSteps_AndTellsTheController()
        {
            var f = Open(new PELLATRA.ParamShapeScan(G));
            try
            {
                Find<TextBox>(f, "txt_Passo_Min").Text = "7";
                Click(f, "btn_apply");
                Assert.Equal("7", Db("scanStepMin"));
                Assert.True(Queued(RTX.OPZ_GLOB, G.MessageRTX));
            }
            finally { f.Dispose(); }
        }

        // ---- dual-line special cycle (Configuration_11) ----

        [Fact]
        public void SpecMachineCicle_StoresTheCycle_AndResetDeletesTheExchangeFiles()
        {
            G.DualLineOutPath = Path.Combine(G.programPath, "dual"); Directory.CreateDirectory(G.DualLineOutPath);
            G.DualLineOutFileName = "out.txt"; G.DualLineInFileName = "in.txt";
            File.WriteAllText(Path.Combine(G.DualLineOutPath, "out.txt"), "x");
            var f = Open(new PELLATRA.SpecMachineCicle(G));
            try
            {
                Find<RadioButton>(f, "rb_FromVsx").Checked = true;
                Assert.False(Find<CheckBox>(f, "cb_DLModLinea").Enabled);
                Assert.Equal(new[] { "Delete the dual line exchange files?" }, Dialogs(Yes, () => Click(f, "btn_Reset")));
                Assert.False(File.Exists(Path.Combine(G.DualLineOutPath, "out.txt")));
                Click(f, "btn_ok");
                Assert.Equal("1", Db("TroncEveSpecCycle"));
                Assert.Equal("1", Db("OutModoLinea"));
                Assert.True(Queued(RTX.RELOAD_CONFIGMACH_FORM, G.MessageRTX));
            }
            finally { f.Dispose(); }
        }

        // ---- diagonal calibration (Configuration_13) ----

        [Fact]
        public void TaraturaDiagonali_ComputesTheAlignment_AndStoresItInEncoderPulses()
        {
            // the X axis (label 0) with 100 encoder pulses per mm
            s.Db.executeQuery("INSERT INTO CNC (CNCLABEL, CNCPARAM, CNCVALUE, CNCCONFIG, CNCCOMMENTI) VALUES ('0', 'axeLabel', 'X', 1, '')");
            s.Db.executeQuery("INSERT INTO CNC (CNCLABEL, CNCPARAM, CNCVALUE, CNCCONFIG, CNCCOMMENTI) VALUES ('0', 'risEnc', '100', 1, '')");
            var f = Open(new PELLATRA.TaraturaDiagonali(G));
            try
            {
                foreach (var v in new[] { new[] { "txt_a", "1200" }, new[] { "txt_b", "2650" }, new[] { "txt_L", "3044" }, new[] { "txt_d1", "2910" }, new[] { "txt_d2", "2908" } })
                    Find<TextBox>(f, v[0]).Text = v[1];
                Click(f, "btn_apply");
                // each diagonal's angle off 90 degrees, projected on L; the mean of the two
                Func<double, double> d = D => 3044 * Math.Sin(Math.Acos((1200.0 * 1200 + 2650.0 * 2650 - D * D) / (2 * 1200.0 * 2650)) - Math.PI / 2);
                double expected = (Math.Abs(d(2910)) + Math.Abs(d(2908))) / 2;
                Assert.Equal(expected, f.deltaAllineamento, 6);
                Assert.True(f.CorrezioneOK);
                // D1 > D2: the correction (100 pulses per mm on X) is negative
                Assert.Equal((-(long)(expected * 100)).ToString(), Db("deltaAllineamento"));
                Assert.True(Queued(RTX.DIAGONAL_READJUST, G.MessageRTX));
            }
            finally { f.Dispose(); G.refreshHTandDBValue("TheBigOneCfg", "deltaAllineamento", "0"); s.Db.executeQuery("DELETE FROM CNC WHERE CNCLABEL='0'"); }
        }

        // ---- select block (File_04) ----

        [Fact]
        public void SelectBlock_AClickedPreviewBecomesTheCurrentBlock()
        {
            string path = Cfg("pathOpt");
            Plan();
            var f = Open(new PELLATRA.SelectBlock(G));
            Form ok = null;
            try
            {
                var p = Find<Panel>(f, "p_01"); // a preview large enough to see and pick, inside the window
                Assert.True(p.Width >= 150 && p.Height >= 100 && f.ClientRectangle.Contains(f.RectangleToClient(p.RectangleToScreen(p.ClientRectangle))), p.Bounds.ToString());
                Raise(p, "OnClick", EventArgs.Empty);
                Assert.Equal(2, G.currBlock);
                Assert.True(Queued(GUI.GUI_CHANGE_BLOCK, G.Message));
                Assert.True(f.IsDisposed);
                G.currBlock = 1;
                ok = Open(new PELLATRA.SelectBlock(G)); // OK picks the highlighted preview
                Raise(Find<Panel>(ok, "p_01"), "OnMouseEnter", EventArgs.Empty);
                Click(ok, "btn_Ok");
                Assert.Equal(2, G.currBlock);
                Assert.True(ok.IsDisposed);
            }
            finally { f.Dispose(); if (ok != null) ok.Dispose(); G.currBlock = 1; G.refreshHTandDBValue("Interfaccia", "pathOpt", path); }
        }

        // ---- print menu (File_10): parameter dumps, and the plan's print preview ----

        [Fact]
        public void Print_DumpsTheSevenParameterGroupsToSavecfg()
        {
            string acc = Cfg("Accessori");
            G.refreshHTandDBValue("Interfaccia", "Accessori", "1"); // grinding: the two wheel groups can be chosen
            string dir = Path.Combine(G.programPath, "savecfg");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            var f = Open(new PELLATRA.Print(G));
            try
            {
                foreach (var cb in PellatraSession.All(f).OfType<CheckBox>()) { Assert.True(cb.Enabled, cb.Name); cb.Checked = true; }
                Dialogs(Yes, () => Click(f, "btn_PrintOnfile"));
                Assert.Equal(new[] { "Parametri1.txt", "Parametri2.txt", "Parametri3.txt", "ParametriConfigurazioneMacchina.txt", "ParametriMola.txt", "ParametriTipoMola.txt", "ParametriVelocità.txt" },
                             Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
                Assert.Contains("presMaxRett", File.ReadAllText(Path.Combine(dir, "Parametri1.txt")));
            }
            finally { f.Dispose(); G.refreshHTandDBValue("Interfaccia", "Accessori", acc); }
            G.refreshHTandDBValue("Interfaccia", "Accessori", acc);
            var g = Open(new PELLATRA.Print(G));
            try { Assert.False(Find<CheckBox>(g, "cb_ParametriMola").Enabled); }
            finally { g.Dispose(); }
        }

        [Fact]
        public void StampaOpt_PreviewsThePlanOnePagePerBlock()
        {
            string path = Cfg("pathOpt");
            Plan();
            var f = Open(new PELLATRA.Print(G));
            PELLATRA.StampaOpt stampa = null;
            int pages = 0; string doc = null; Exception thrown = null;
            var page = new System.Drawing.Bitmap(850, 1100);
            var before = Application.OpenForms.Cast<Form>().ToList();
            try
            {
                var names = Dialogs(d =>
                {
                    if (d is PELLATRA.StampaOpt)
                    {
                        stampa = (PELLATRA.StampaOpt)d;
                        // a preview still open after 10 s is closed, so the run goes on
                        var guard = new Timer { Interval = 10000 };
                        guard.Tick += (o, e) => { guard.Stop(); foreach (var p in Application.OpenForms.OfType<PrintPreviewDialog>().ToList()) p.Close(); };
                        guard.Start();
                        Click(d, "btnPrintPreview");
                        guard.Stop(); guard.Dispose();
                        d.Close();
                    }
                    else if (d is PrintPreviewDialog)
                    {
                        // no printer here, so the preview's pages are drawn as the preview draws them: BeginPrint, then PrintPage until no more pages
                        var pd = ((PrintPreviewDialog)d).Document;
                        doc = pd.DocumentName;
                        try
                        {
                            Call(pd, "OnBeginPrint", new System.Drawing.Printing.PrintEventArgs());
                            using (var g = System.Drawing.Graphics.FromImage(page))
                                for (bool more = true; more && pages < 5; pages++)
                                {
                                    g.Clear(System.Drawing.Color.White);
                                    var e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(50, 50, 750, 1000), new System.Drawing.Rectangle(0, 0, 850, 1100), null);
                                    Call(pd, "OnPrintPage", e);
                                    more = e.HasMorePages;
                                }
                        }
                        catch (Exception x) { thrown = x; }
                        d.Close();
                    }
                    else Yes(d);
                }, () => Click(f, "btn_StampaAttuale"));
                Assert.Equal("StampaOpt", names[0]);
                Assert.Null(thrown);
                Assert.Equal("Cutting scheme", doc);
                Assert.Equal(2, pages); // one page per block of the plan
                // the last page: its piece list (lower half of the body) is drawn
                Assert.Contains(Enumerable.Range(0, 700).SelectMany(x => Enumerable.Range(560, 400).Select(y => page.GetPixel(50 + x, y))), c => c.R < 128);
                Assert.EndsWith("due.opt", Find<TextBox>(stampa, "txt_FileName").Text);
            }
            finally
            {
                f.Dispose(); G.refreshHTandDBValue("Interfaccia", "pathOpt", path);
                // Mono's preview prints through a status window ("Printing") that stays open when the preview closes: dispose it
                foreach (Form x in Application.OpenForms.Cast<Form>().Except(before).ToList()) x.Dispose();
            }
        }

        // ---- cycle-time simulation (UTILITY_03) ----

        [Fact]
        public void SimulaTempi_SendsTheRequest_AndShowsTheControllersTimes()
        {
            var f = Open(new PELLATRA.SimulaTempi(G));
            try
            {
                Find<TextBox>(f, "txt_OptfileName").Text = "due.opt";
                Find<TextBox>(f, "txt_BlockNumber").Text = "2";
                Click(f, "btn_StartSimul");
                Assert.Equal("due.opt", G.ParametriSimulazione.FileNameOpt);
                Assert.Equal(2, G.ParametriSimulazione.nBlocco);
                Assert.Equal(7, G.ParametriSimulazione.simulationMode); // the three phases checked
                Assert.Equal(new object[] { RTX.ExecCycleSimulation }, G.MessageRTX.Cast<object>().ToArray());
                Assert.False(Find<Button>(f, "btn_cancel").Enabled);

                // the controller's answer (RtxWin_Conf_SimulCycleResults) is shown on GUI_PCSIM_VIEW_RESULTS
                G.RisultatiSimulazione.cuttingTime = 61500; G.RisultatiSimulazione.totalTime = 3723450;
                f.VisualizzaRisultati();
                Assert.Equal("0:01:01,50", Find<TextBox>(f, "txt_Cut").Text);
                Assert.Equal("1:02:03,45", Find<Label>(f, "lbl_TotalTime").Text);
                Assert.True(Find<Button>(f, "btn_cancel").Enabled);
            }
            finally { f.Dispose(); }
        }

        // ---- statistics (UTILITY_06) ----

        [Fact]
        public void Statistic_ResetsPartialThenTotalCounters()
        {
            s.Db.executeQuery("DELETE FROM STAT");
            s.Db.executeQuery("INSERT INTO STAT (STATLABEL, STATPARZIALE, STATTOTALE, STATCONFIG) VALUES ('Cuts', '5', '9', 1)");
            G.RtxWinRtxStatData.numVars = 1;
            G.RtxWinRtxStatData.monitorVar = new Structures.StatSingleDataT[] { new Structures.StatSingleDataT { label = "Cuts", parziale = 5, tot = 9 } };
            var f = Open(new PELLATRA.Statistic(G));
            Assert.Equal(new object[] { RTX.RequestStat }, G.MessageRTX.Cast<object>().ToArray());
            Click(f, "btn_ResetStatistics");
            Assert.Equal("0", s.Db.GetValue("SELECT STATPARZIALE FROM STAT WHERE STATLABEL='Cuts'", "STATPARZIALE"));
            Assert.Equal("9", s.Db.GetValue("SELECT STATTOTALE FROM STAT WHERE STATLABEL='Cuts'", "STATTOTALE"));
            Assert.True(Queued(RTX.SendStat, G.MessageRTX));
            Assert.True(f.IsDisposed);

            var g = Open(new PELLATRA.Statistic(G));
            Click(g, "btn_TotResetStatistics");
            Assert.Equal("0", s.Db.GetValue("SELECT STATTOTALE FROM STAT WHERE STATLABEL='Cuts'", "STATTOTALE"));
            Assert.True(g.IsDisposed);
        }

        // ---- file picker of the import/export (CopiaFiles) ----

        [Fact]
        public void SelectFiles_ListsTheFolder_AndHandsBackTheChosenFile()
        {
            string dir = Path.Combine(G.programPath, "pick"); Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.prg"), "x"); File.WriteAllText(Path.Combine(dir, "b.txt"), "x");
            var f = Open(new PELLATRA.SelectFiles(G.CurrentLanguage, dir, PELLATRA.SelectFiles.FileType.PRG, G));
            var grid = Find<DataGridView>(f, "dgvSelectFiles");
            Assert.Equal(new object[] { "a.prg" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
            grid.Rows[0].Selected = true;
            Click(f, "btn_ok");
            Assert.Equal(DialogResult.Yes, f.DialogResult);
            Assert.Equal(new object[] { "a.prg" }, f.fileSelected.Cast<object>().ToArray());
        }

        // ---- DXF conversion parameters (CopiaFiles during a DXF import) ----

        [Fact]
        public void ParametriDxF_HandsBackTrimsCutTypeAndAskAgain()
        {
            var sag = new DLL_DrawSheet.Sagoma.shape_t { d_XPrim = 200, d_YPrim = 100 };
            var f = Open(new PELLATRA.ParametriDxF(sag, G));
            try
            {
                Assert.Equal("200", Find<TextBox>(f, "txt_XPrim").Text);
                Find<RadioButton>(f, "rb_Sbordature").Checked = true;
                Find<TextBox>(f, "txt_SbordSx").Text = "5";
                Find<RadioButton>(f, "rb_CutOpen").Checked = true;
                Find<RadioButton>(f, "rb_ReqNever").Checked = true;
                Click(f, "btn_ok");
                Assert.Equal(5, f.dxfTrimL);
                Assert.Equal(1, f.dxfTipoTaglio);
                Assert.False(f.viewDialog);
            }
            finally { f.Dispose(); }
        }

        // ---- CoCP loader menu (DimLastra's CoCP button) ----

        [Fact]
        public void MenuCoCP_ReadsTheCycleFile_AndWritesTheEditedCycle()
        {
            string dir = Path.Combine(G.programPath, "SCAMBIO"); Directory.CreateDirectory(dir);
            G.CoCPLoaderMenuOutPath = dir; G.CoCPRackDataFileName = "Magaz.dat"; G.CoCPLoaderMenuOutFileName = "Ciclo.dat"; G.CoCPToLoaderDataFileName = "CicloOut.dat";
            File.WriteAllText(Path.Combine(dir, "Magaz.dat"), "[MAGAZ]\r\ncnt=1\r\nnum0=1\r\nlun0=3210\r\nlar0=2250\r\nspe0=4\r\ndes0=Float\r\nqnt0=20\r\n");
            File.WriteAllText(Path.Combine(dir, "Ciclo.dat"), "[CICLO]\r\ncnt=1\r\nnomi0=L1\r\nhost0=1\r\nC84C0=0\r\ncav0=1\r\nqnt0=5\r\ncar0=0\r\nseq0=1\r\n");
            PELLATRA.MenuCoCP f = null;
            var texts = Dialogs(Yes, () => f = Open(new PELLATRA.MenuCoCP(G)));
            try
            {
                Assert.Empty(texts);
                var grid = Find<DataGridView>(f, "dgw_LoaderCycles");
                Assert.Equal("5", grid[4, 0].Value);
                grid[4, 0].Value = "7";
                Raise(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(4, 0));
                Click(f, "btn_apply");
                string[] lines = File.ReadAllLines(Path.Combine(dir, "CicloOut.dat"));
                Assert.StartsWith("CLF1.00 ", lines[0]);
                Assert.Contains("qnt0=7", lines);
            }
            finally { f.Dispose(); }
        }

        // ---- wait box (the main form's machine states 10/11/13 and the UPS) ----

        [Fact]
        public void WaitDiag_ShowsOneMessageAtATime()
        {
            var f = Open(new PELLATRA.WaitDiag());
            try
            {
                f.AbilitaMessaggi(11, "");
                Assert.Equal(new[] { "lbl_WaitCards11" }, PellatraSession.All(f).OfType<Label>().Where(l => l.Visible).Select(l => l.Name).ToArray());
                f.AbilitaMessaggi(100, "UPS: running on battery");
                Assert.Equal(new[] { "UPS: running on battery" }, PellatraSession.All(f).OfType<Label>().Where(l => l.Visible).Select(l => l.Text).ToArray());
                f.AbilitaChiusura(false);
                Assert.False(f.ControlBox);
            }
            finally { f.Dispose(); }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_MessageDialog;
using DLL_UTILITY;
using Xunit;
using GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;

namespace BackEnd.Tests
{
    [Collection("Forms")]
    public class PellatraMenuTests : IClassFixture<PellatraSession>, IDisposable
    {
        readonly PellatraSession s;
        Global G;
        readonly Timer guardia;

        public PellatraMenuTests(PellatraSession session)
        {
            s = session; G = session.G; G.Message.Clear(); G.MessageRTX.Clear(); Directory.SetCurrentDirectory(s.Dir);
            // a message box left open outside the test's answers would stop every later test: it is
            // closed after a few seconds
            guardia = new Timer { Interval = 4000 };
            var viste = new HashSet<Form>();
            guardia.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is MessageBoxZALREVIA && f.Visible && !viste.Add(f)) f.Close();
            };
            guardia.Start();
        }

        public void Dispose() { guardia.Stop(); guardia.Dispose(); }

        // Runs azione while a timer hands every new form but the main one and its panels to risposta
        // (modal loops pump the timer).
        static void Rispondi(Form main, Action<Form> risposta, Action azione)
        {
            var visti = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) visti.Add(f);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f != main && !f.IsMdiChild && f.Visible && visti.Add(f)) { Form d = f; d.BeginInvoke((Action)(() => risposta(d))); }
            };
            timer.Start();
            try { azione(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        // Runs avvio (a label put into MessaggiMENU as a top-bar item or bottom-bar button does, a key,
        // a GUI message) and waits while the main form's worker delivers it; every form the command
        // opens goes to risposta (default: closed as it appears). Returns the forms seen, in order.
        List<Form> Esegui(Action avvio, Action<Form> risposta = null, int attesa = 3000, Func<bool> fatto = null)
        {
            var visti = new List<Form>();
            // a form the answer does not expect (its controls are missing) is closed
            Rispondi(s.Main, f => { visti.Add(f); try { (risposta ?? (x => x.Close()))(f); } catch (Exception) { f.Close(); } }, () =>
            {
                avvio();
                var t = Stopwatch.StartNew();
                while (t.ElapsedMilliseconds < attesa && (fatto != null ? !fatto() : G.MessaggiMENU != "" || G.Message.Count > 0 || visti.Count == 0))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                for (int i = 0; i < 30; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            });
            return visti;
        }

        List<Form> Premi(string label, Action<Form> risposta = null, int attesa = 3000)
        {
            return Esegui(() => G.MessaggiMENU = label, risposta, attesa);
        }

        List<Form> Tasto(Keys k, Action<Form> risposta = null, int attesa = 3000)
        {
            var handler = typeof(global::PELLATRA.PELLATRA).GetMethod("Container_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            return Esegui(() => handler.Invoke(s.Main, new object[] { s.Main, new KeyEventArgs(k) }), risposta, attesa);
        }

        List<Form> Posta(GUI code, Action<Form> risposta = null, int attesa = 3000)
        {
            return Esegui(() => G.Message.Add(code), risposta, attesa);
        }

        static string Testo(Form f)
        {
            return f is MessageBoxZALREVIA ? f.Controls.Find("textBoxZALREVIA1", true)[0].Text : f.GetType().Name;
        }

        static T C<T>(Control f, string nome) where T : Control { return (T)f.Controls.Find(nome, true)[0]; }

        static void Click(Control f, string nome) { C<Button>(f, nome).PerformClick(); }

        static IEnumerable<Control> Tutti(Control c) { return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Tutti)); }

        // Types the service password into the password prompt; any other form is closed.
        static void Password(Form f)
        {
            if (f is InputDialogZALREVIA) { C<TextBox>(f, "txt_Name").Text = "2009"; Click(f, "btn_OK"); }
            else f.Close();
        }

        string Param(string nome) { return UTILITY.GetValueFromHashParameter(nome, G.CFGParameters); }

        string Db(string nome)
        {
            return G.myDBManager.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='" + nome + "' AND PELLATRACONFIG=1", "PELLATRAVALUE");
        }

        void Attesi(Dictionary<string, string> righe)
        {
            foreach (var r in righe)
                Assert.Equal(r.Key + ": " + r.Value, r.Key + ": " + string.Join(" ", Premi(r.Key).Select(Testo)));
        }

        [Fact]
        public void FileMenu_NewPlanKeepsTheOldOne_AndEachItemOpensItsForm()
        {
            string edit = Path.Combine(s.Dir, "OPT", "EDIT.OPT");
            string old = File.ReadAllText(edit);
            Assert.Equal(new[] { "File saved: EDIT-TMP.opt" }, Premi("File_01").Select(Testo));
            Assert.Equal(old, File.ReadAllText(Path.Combine(s.Dir, "OPT", "EDIT-TMP.opt")));
            Assert.Equal(1, G.currBlock);
            // a modified plan saved under a name that fails the check: the name is refused and the new plan waits
            G.datiT.n_Modified = 1;
            var nuovo = Premi("File_01", f =>
            {
                if (f is InputDialogZALREVIA) { C<TextBox>(f, "txt_Name").Text = "bad name"; Click(f, "btn_OK"); }
                else PellatraSession.Yes(f);
            }).Select(Testo).ToArray();
            Assert.Equal(new[] { "InputDialogZALREVIA", "Invalid name: spaces, dots, '&' and file-name symbols are not allowed." }, nuovo.Skip(1));
            Assert.Equal(1, G.datiT.n_Modified);
            G.datiT.n_Modified = 0;
            Attesi(new Dictionary<string, string>
            {
                { "File_02", "OpenOPTDialog" }, { "File_03", "InputDialogZALREVIA" }, { "File_04", "SelectBlock" },
                { "File_05", "Paths" }, { "File_06", "CopiaFiles" }, { "File_09", "InputDialogZALREVIA" },
                { "File_10", "Print" }, { "File_About", "ProgramInfo" },
            });
            // the configuration backup asks where to save it
            Assert.Equal("Save As", Premi("File_08").Single().Text);
        }

        EDITOR.EDITOR Editor() { return PellatraSession.Field<EDITOR.EDITOR>(s.Main, "_EDITOR"); }

        [Fact]
        public void NewPlan_ATypedCutStaysInTheOneWorkingPlan_WhichOpenListsAndReopens()
        {
            string opt = Path.Combine(s.Dir, "OPT");
            File.WriteAllText(Path.Combine(opt, "OTHER.OPT"), "[P1H1R7D64R57E4t4X2710]\r\n");
            Premi("File_01", PellatraSession.Yes);
            Esegui(() => EditorTests.Type(Editor(), 0, 0, "x500"), null, 800);
            // Open lists the working plan; another plan is opened, then the working plan again
            string[] piani = null;
            Action<string> apri = nome => Premi("File_02", f =>
            {
                if (!(f is OpenOPTDialog)) { PellatraSession.Yes(f); return; }
                var lista = C<DataGridView>(f, "dgv_OPTlist");
                piani = piani ?? lista.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
                lista.CurrentCell = lista.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == nome).Cells[0];
                Click(f, "btn_Open");
            });
            apri("OTHER.OPT");
            Assert.Equal("X1000", G.paintDll.GetTaglioStr(0));
            apri("EDIT.OPT");
            Assert.Contains("EDIT.OPT", piani);
            Assert.Equal("X500", G.paintDll.GetTaglioStr(0));
            Assert.Single(Directory.GetFiles(opt).Where(f => Path.GetFileName(f).ToUpper() == "EDIT.OPT"));
        }

        [Fact]
        public void S_InsertsAShapeOfTheShapeFolder_IntoThePlanOfThePlanFolder()
        {
            File.WriteAllText(Path.Combine(s.Dir, "DAT", "R.dat"), DrawSheetTests.Rect200x100);
            File.WriteAllText(Path.Combine(s.Dir, "OPT", "S.OPT"), "[P1H1R7D64R57E4t4X2710]\r\n");
            Assert.True(Editor().getTagli(1, Param("pathOpt") + "\\S.OPT", true)); // joined as the program joins pathOpt and nameOpt
            G.TEST_MODE = true; // as the program starts
            Esegui(() => EditorTests.Type(Editor(), 1, 0, "s"), f =>
            {
                if (!(f is PreviewDat)) { f.Close(); return; }
                var lista = C<DataGridView>(f, "dgv_DATlist");
                lista.CurrentCell = lista[0, 0];
                Click(f, "btn_Insert");
            });
            Assert.Equal("*R", G.paintDll.GetTaglioStr(1));
        }

        [Fact]
        public void ModifyAndUtilityMenus_OpenTheirForms_AndThePritenoToolsStayBehindTheKey()
        {
            Attesi(new Dictionary<string, string>
            {
                { "Modify_07", "FillScraps" }, { "Modify_08", "CutDiagramManipulation" },
                { "UTILITY_03", "SimulaTempi" }, { "UTILITY_06", "Statistic" }, { "UTILITY_10", "CFGManager" }, { "UTILITY_12", "PreviewDat" },
                // no Priteno key: the shape editor, the optimizer and the label print refuse to start
                { "UTILITY_07", "The shape library did not start: Priteno key or libraries missing." },
                { "UTILITY_09", "The shape library did not start: Priteno key or libraries missing." },
                { "UTILITY_15", "The shape library did not start: Priteno key or libraries missing." },
            });
            Assert.Contains(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.RTX_REQUEST_STAT, G.MessageRTX.Cast<object>());

            // Edit/Run toggles the test mode
            bool test = G.TEST_MODE;
            Premi("UTILITY_01", null, 800);
            Assert.NotEqual(test, G.TEST_MODE);
            Premi("UTILITY_01", null, 800);
            Assert.Equal(test, G.TEST_MODE);

            // the oscilloscope opens after the service password
            var visti = Premi("UTILITY_11", Password);
            Assert.Equal(new[] { "InputDialogZALREVIA", "Oscilloscopio" }, visti.Select(Testo));
        }

        [Fact]
        public void ModifyMenu_InsertDeleteAndCopyRow_ChangeThePlanThroughTheGridKeys()
        {
            var editor = PellatraSession.Field<EDITOR.EDITOR>(s.Main, "_EDITOR");
            string plan = Param("pathOpt") + "\\ROWS.OPT"; // joined as the program joins pathOpt and nameOpt
            File.WriteAllText(plan, "[P1H1R7D64R57E4t4X2710Y1770Y1770X2710Y2EE0X1F40Y1770]\r\n"); // X1000 Y600 Y600 X1000 Y1200 X800 Y600
            Assert.True(editor.getTagli(1, plan, true));
            var grid = editor.Controls.Find("dgv_edit", true).Cast<DataGridView>().Single();
            grid.CurrentCell = grid[2, 0]; // the first strip's second Y600
            Premi("Modify_01", null, 800); // Ctrl+Insert: the cut into the grid's buffer
            Premi("Modify_03", null, 800); // Ctrl+Delete: the cut out of the plan
            Assert.Equal(6, G.paintDll.GetNumTagli());
            grid.CurrentCell = grid[0, 1];
            Premi("Modify_02", null, 800); // Shift+Insert: the buffer back at the plan's end
            Assert.Equal(7, G.paintDll.GetNumTagli());
            Assert.Equal("Y600", G.paintDll.GetTaglioStr(6));
        }

        // Runs a once, ms from now, on the UI thread (inside whatever modal loop is running then).
        static void Dopo(int ms, Action a)
        {
            var t = new Timer { Interval = ms };
            t.Tick += (o, e) => { t.Stop(); t.Dispose(); a(); };
            t.Start();
        }

        static void Premuto(Control c, Keys k)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(k) });
        }

        [Fact]
        public void Zoom_OpensTheWorkView_WhichEscClosesThroughTheMainForm_SoItOpensAgain()
        {
            object[] log = null;
            var visti = Premi("UTILITY_02", lav =>
            {
                // the machine messages reach the open work view too
                G.MessaggiPerLog.Add("cut 1 done");
                G.Message.Add(GUI.GUI_MOVE_MESSAGES_TO_LOG);
                Dopo(500, () => { log = C<ListBox>(lav, "lb_log").Items.Cast<object>().ToArray(); Premuto(lav, Keys.Escape); });
            });
            Assert.Equal("Lavorazione", visti.Single().GetType().Name);
            Assert.Equal(new object[] { "cut 1 done" }, log);
            Assert.True(visti[0].IsDisposed || !visti[0].Visible);
            Assert.Null(PellatraSession.Field<Form>(s.Main, "_Lavorazione"));
            // F8 zooms again; the close button closes it the same way
            visti = Tasto(Keys.F8, lav => Dopo(300, () => Click(lav, "btn_close")));
            Assert.Equal("Lavorazione", visti.Single().GetType().Name);
            Assert.Null(PellatraSession.Field<Form>(s.Main, "_Lavorazione"));
        }

        [Fact]
        public void WorkAndConfigurationMenus_OpenTheirForms()
        {
            G.refreshHTandDBValue("Interfaccia", "modiLavoro", "1");
            Attesi(new Dictionary<string, string>
            {
                { "Work_01", "Programma" }, { "Work_02", "Parameters1" }, { "Work_03", "Parameters2" }, { "Work_04", "Parameters3" },
                { "Configuration_01", "DimLastra" }, { "Configuration_02", "Vista" }, { "Configuration_03", "ParametriSagoma" },
                { "Configuration_04", "Lingua" }, { "Configuration_05", "ParamShapeScan" }, { "Configuration_06", "Sensore" },
                { "Configuration_07", "LetturaSpex" }, { "Configuration_08", "DiamMola" }, { "Configuration_09", "Archivio" },
                { "Configuration_13", "TaraturaDiagonali" },
            });
            // the machine configuration opens after the service password
            Assert.Equal(new[] { "InputDialogZALREVIA", "ConfigurazioneMacchina" }, Premi("Configuration_12", Password).Select(Testo));
            G.UsedPassword = "";
        }

        [Fact]
        public void SensorThicknessAndArchiveForms_SaveWhatTheOperatorSets()
        {
            G.MessageRTX.Clear();
            Premi("Configuration_06", f => { C<TextBox>(f, "txt_xThick").Text = "600"; Click(f, "btn_ok"); });
            Assert.Equal("600", Db("xThick"));
            Assert.Equal("600", Param("xThick"));
            // out of its range (-1000 % 7000) the value is refused and the form stays open
            Premi("Configuration_06", f => { C<TextBox>(f, "txt_xThick").Text = "9000"; Click(f, "btn_ok"); Dopo(300, () => { if (!f.IsDisposed) f.Close(); }); });
            Assert.Equal("600", Db("xThick"));

            // a reading of 300 pulses is 3.3 mm with k 0.01 and offset 30: the operator types 4 mm
            G.refreshHTandDBValue("TheBigOneCfg", "kThick", "0.01");
            G.LastReadThick[0].Impulsi = 300;
            G.LastReadThick[0].Lettura = 3.3;
            bool reset = false;
            Premi("Configuration_07", f => { reset = C<Button>(f, "btn_reset").Visible; C<TextBox>(f, "txt_Reale").Text = "4"; Click(f, "btn_ok"); });
            Assert.True(reset);
            Assert.Equal(100.0, UTILITY.ConvertiInDouble(Db("offThick")), 6);
            Assert.Equal(4.0, G.LastReadThick[0].Lettura);
            Premi("Configuration_07", f => Click(f, "btn_reset"));
            Assert.Equal("3200", Db("offThick"));
            Assert.Equal(3, G.MessageRTX.Cast<object>().Count(m => m.Equals(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.TheBigOne)));

            string arch = Path.Combine(s.Dir, "ARCH");
            Premi("Configuration_09", f => { C<TextBox>(f, "txt_ArchOpt").Text = arch; C<RadioButton>(f, "rb_Modo3").Checked = true; Click(f, "btn_ok"); });
            Assert.Equal(arch, Db("pathArchOpt"));
            Assert.Equal("3", Db("AutoArchiveMode"));
        }

        [Fact]
        public void KeyOnlyCommands_OpenTheirForms_AndF12SwapsTheCutCycle()
        {
            G.refreshHTandDBValue("Interfaccia", "Accessori", "3");
            File.WriteAllText(Path.Combine(s.Dir, "Log", "Alarm.log"), "first\nsecond\n");
            List<string> righe = null;
            Attesi(new Dictionary<string, string>
            {
                { "SOLOTASTI_01", "Diagnostica" }, { "SOLOTASTI_03", "ManualComands" }, { "SOLOTASTI_05", "Laminated" }, { "SOLOTASTI_06", "WorksMode" },
            });
            // the alarm log shows the newest line first
            Assert.Equal("AlarmLog", Tasto(Keys.Control | Keys.F9, f => { righe = C<ListBox>(f, "lb_Alarm").Items.Cast<string>().ToList(); f.Close(); }).Single().GetType().Name);
            Assert.Equal(new[] { "second", "first" }, righe);
            string ciclo = Param("ciclo_simulato");
            Tasto(Keys.F12, null, 800);
            Assert.NotEqual(ciclo, Param("ciclo_simulato"));
            // the keys reach the same commands as the menu items
            var tasti = new Dictionary<Keys, string>
            {
                { Keys.F1, "ProgramInfo" }, { Keys.F4, "OpenOPTDialog" }, { Keys.F6, "DimLastra" }, { Keys.F9, "Diagnostica" },
                { Keys.Control | Keys.L, "Lingua" }, { Keys.Control | Keys.M, "Vista" }, { Keys.Alt | Keys.D1, "Parameters1" },
                { Keys.Control | Keys.F8, "Programma" }, { Keys.Control | Keys.F1, "LetturaSpex" }, { Keys.Control | Keys.E, "CutDiagramManipulation" },
            };
            foreach (var t in tasti)
                Assert.Equal(t.Key + ": " + t.Value, t.Key + ": " + string.Join(" ", Tasto(t.Key).Select(Testo)));
            G.refreshHTandDBValue("Interfaccia", "Accessori", "0");
        }

        [Fact]
        public void Paths_SavesTheFolders_PicksThePlan_AndRefusesNetworkFolders()
        {
            string opt2 = Path.Combine(s.Dir, "OPT2");
            Directory.CreateDirectory(opt2);
            File.Copy(Path.Combine(s.Dir, "OPT", "EDIT.OPT"), Path.Combine(opt2, "plan.opt"), true);
            string vecchio = Param("pathOpt");
            Premi("File_05", f => { C<TextBox>(f, "txt_NetworkOpt").Text = @"\\server\opt"; Click(f, "btn_ok"); Dopo(300, () => f.Close()); });
            Assert.Equal(vecchio, Db("pathOpt"));
            string manca = Path.Combine(s.Dir, "NOOPT"); // no such folder: message 1040, the folder is not kept
            var visti = Premi("File_05", f => { C<TextBox>(f, "txt_Optimization").Text = manca; Click(f, "btn_ok"); Dopo(300, () => f.Close()); });
            Assert.Equal(new[] { "Paths", G.EstraiMsgDaDB("1040", "1", "en") + " *.opt" }, visti.Select(Testo));
            Assert.Equal(vecchio, Db("pathOpt"));
            Premi("File_05", f => { C<TextBox>(f, "txt_Optimization").Text = opt2; C<TextBox>(f, "txt_NetworkOpt").Text = ""; Click(f, "btn_ok"); });
            Assert.Equal(opt2, Db("pathOpt"));
            Assert.Equal("plan.opt", Db("nameOpt"));
            G.refreshHTandDBValue("Interfaccia", "pathOpt", vecchio);
            G.refreshHTandDBValue("Interfaccia", "nameOpt", "EDIT.OPT");
        }

        [Fact]
        public void CopyFiles_APlanAndItsShape_GoToTheRunFoldersArchive()
        {
            File.WriteAllText(Path.Combine(s.Dir, "OPT", "S.opt"), "[P1H1R2710R2710X7D0Y3E8S<n=R>]\r\n");
            File.WriteAllText(Path.Combine(s.Dir, "DAT", "R.dat"), DrawSheetTests.Rect200x100);
            var visti = Premi("File_06", f =>
            {
                if (f is global::PELLATRA.CopiaFiles) { C<RadioButton>(f, "rb_HDsource").PerformClick(); C<RadioButton>(f, "rb_ARCHIVEdestination").PerformClick(); Click(f, "btn_apply"); if (f.Visible) f.Close(); }
                else if (f is global::PELLATRA.SelectFiles) { C<DataGridView>(f, "dgvSelectFiles").SelectAll(); Click(f, "btn_ok"); }
                else f.Close();
            });
            Assert.Equal(G.EstraiMsgDaDB("1098", "1", "en"), Testo(visti.Last()));
            Assert.True(File.Exists(Path.Combine(Param("pathArchOpt"), "S.opt")));
            Assert.True(File.Exists(Path.Combine(Param("pathArchSag"), "R.dat")));
        }

        [Fact]
        public void PlcScript_IsSavedInTheRunFoldersPlcFolder()
        {
            var f = new global::PELLATRA.GestionePlc(G); // Diagnostics > Timed test
            try
            {
                f.Show();
                C<RichTextBox>(f, "codeTextBox1").Text = "WaitTime(100)";
                Rispondi(s.Main, d =>
                {
                    var nome = Tutti(d).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (nome == null) { d.Close(); return; }
                    nome.Text = "notte";
                    ((Button)d.AcceptButton).PerformClick();
                }, () => ((ToolStrip)f.Controls.Find("toolStrip1", true)[0]).Items["btn_SavePlcFile"].PerformClick());
                Assert.StartsWith("plcPrg2.00", File.ReadAllText(Path.Combine(s.Dir, "PLC", "notte.plc")));
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void ProgramInfo_GG_StoresTheMachineSerial()
        {
            string titolo = null;
            Premi("File_About", f =>
            {
                if (f is InputDialogZALREVIA) { titolo = C<Label>(f, "lbl_Title").Text; C<TextBox>(f, "txt_Name").Text = "GG-12-2026"; Click(f, "btn_OK"); return; }
                Premuto(f, Keys.G);
                Dopo(100, () => Premuto(f, Keys.G));
                Dopo(1500, () => f.Close());
            });
            Assert.Equal("Machine serial number", titolo);
            Assert.Equal("GG-12-2026", G.myDBManager.GetValue("SELECT INFOVALUE FROM INFO WHERE INFOPARAM='GG_MACCHINA'", "INFOVALUE"));
            Assert.Equal("GG-12-2026", G.GGMacchina);
        }

        [Fact]
        public void Lingua_SwitchesTheLanguage_AndRebuildsTheBars()
        {
            object bar = PellatraSession.Field<object>(s.Main, "_TOP_BAR");
            Premi("Configuration_04", f => { C<RadioButton>(f, "rb_DE").Checked = true; Click(f, "btn_apply"); Click(f, "btn_ok"); });
            Esegui(() => { }, null, 800);
            Assert.Equal("de", Db("Lingua"));
            Assert.Equal("de", G.CurrentLanguage);
            Assert.NotSame(bar, PellatraSession.Field<object>(s.Main, "_TOP_BAR"));
            Premi("Configuration_04", f => { C<RadioButton>(f, "rb_EN").Checked = true; Click(f, "btn_apply"); Click(f, "btn_ok"); });
            Esegui(() => { }, null, 800);
            Assert.Equal("en", G.CurrentLanguage);
        }

        static void Clicca(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void WorksMode_SavesTheWorkMode_AndOpensTheGrindParameters_EnabledSavesTheCutTypes()
        {
            G.refreshHTandDBValue("Interfaccia", "Accessori", "1");
            G.MessageRTX.Clear();
            var visti = Tasto(Keys.F11, f =>
            {
                if (f.GetType().Name != "WorksMode") { f.Close(); return; }
                C<CheckBox>(f, "ck_Cut").Checked = true;
                C<CheckBox>(f, "ck_Grind").Checked = true;
                Click(f, "btn_ParametriMola");
                Click(f, "btn_ok");
            });
            Assert.Equal(new[] { "WorksMode", "ParametriMola" }, visti.Select(Testo));
            Assert.Equal("3", Db("WorkModeMachine"));
            Assert.Contains(DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX.REFRESH_GRIGLIA_RICETTE, G.MessageRTX.Cast<object>());
            G.refreshHTandDBValue("TheBigOneCfg", "WorkModeMachine", "0");
            G.refreshHTandDBValue("Interfaccia", "Accessori", "0");

            // the cut types: Work_03 (Alt+2), its cut-enable button, X and trim only
            visti = Premi("Work_03", f =>
            {
                if (f.GetType().Name == "Parameters2") { Click(f, "btn_cutEnable"); f.Close(); return; }
                foreach (CheckBox c in PellatraSession.All(f).OfType<CheckBox>()) c.Checked = c.Name == "ck_X" || c.Name == "ck_trim";
                Click(f, "btn_ok");
            });
            Assert.Equal(new[] { "Parameters2", "Enabled" }, visti.Select(Testo));
            Assert.Equal("1", Db("abilitaOrtogMachine"));
            Assert.Equal("1", Db("abilitaAltriMachine"));
        }

        [Fact]
        public void GuiPump_EachCodeReachesItsJob()
        {
            Posta(GUI.GUI_TEST_ON, null, 500);
            Assert.True(G.TEST_MODE);
            Posta(GUI.GUI_TEST_OFF, null, 500);
            Assert.False(G.TEST_MODE);
            Assert.Equal(new[] { "ProgramInfo" }, Posta(GUI.GUI_OPEN_ABOUT).Select(Testo));
            // a scan's start message opens the scanner screen, its end message closes it (else closed after 5 s);
            // after the password the oscilloscope opens
            bool aperta = false;
            Assert.Equal(new[] { "ShapeScanner" }, Posta(GUI.GUI_ACTIVATE_SHAPES_SCANNER, f =>
            {
                G.Message.Add(GUI.GUI_CLOSE_SHAPES_SCANNER);
                System.Threading.Tasks.Task.Delay(5000).ContinueWith(t => f.BeginInvoke((Action)(() => { aperta = f.Visible; if (aperta) f.Close(); })));
            }).Select(Testo));
            Assert.False(aperta);
            Assert.Null(PellatraSession.Field<Form>(s.Main, "_ShapeScanner"));
            Assert.Equal(new[] { "InputDialogZALREVIA", "Oscilloscopio" }, Posta(GUI.GUI_DIAGNOSE, Password).Select(Testo));
            G.UsedPassword = "";
            // a message a form posts meets the case of its job: the sheet size dialog's MESSAGGIO refreshes everything
            Assert.Equal((int)GUI.GUI_REFRESH_ALL, (int)GUI.MESSAGGIO);
            // a plain label on the GUI queue goes to the menu dispatcher
            Assert.Equal(new[] { "Sensore" }, Esegui(() => G.Message.Add("Configuration_06")).Select(Testo));
            // the stand-alone request stops the controller link
            Posta(GUI.GUI_STOP_RTX, null, 500);
            Assert.True(G.standAlone);
        }

        [Fact]
        public void TaskDump_ZipsTheLogsAndTheDatabase_IntoTheBackupFolder()
        {
            File.WriteAllText(Path.Combine(s.Dir, "Log", "Alarm.log"), "alarm\n");
            var testi = new List<string>();
            string dir = Path.Combine(s.Dir, "fullbak");
            // the dump ends with the message that tells where the zip is
            Esegui(() => G.MessaggiMENU = "SOLOTASTI_01", f =>
            {
                if (f is MessageBoxZALREVIA) { testi.Add(Testo(f)); f.DialogResult = DialogResult.Yes; return; }
                if (f.GetType().Name == "Diagnostica") { Clicca(C<Control>(f, "btn_Task")); f.Close(); return; }
                if (f.GetType().Name == "TaskFase") { Click(f, "btn_TaskDump"); f.Close(); return; }
            }, 15000, () => testi.Any(t => t.StartsWith("File saved:")));
            string zip = Path.Combine(dir, G.NomeFile_ZIP);
            Assert.True(File.Exists(zip), string.Join(" | ", testi));
            using (var z = Ionic.Zip.ZipFile.Read(zip))
                Assert.Equal(new[] { "Alarm.log", "CFG.DBB", "Pellatra.log" }, z.Entries.Select(e => e.FileName).OrderBy(n => n));
            // the loose copies are gone, the zip stays; the operator is told where it is
            Assert.Equal(new[] { zip }, Directory.GetFiles(dir));
            Assert.Contains("Backup completed.", testi);
            Assert.Contains("File saved: " + zip, testi);
        }
    }
}

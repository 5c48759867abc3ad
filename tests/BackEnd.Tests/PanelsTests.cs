using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DLL_GLOBAL;
using DLL_GLOBAL.ENUMERAZIONI;
using DLL_UTILITY;
using Xunit;
using GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;
using RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;

namespace BackEnd.Tests
{
    // The main window's panels (025 LOG, 005 BOTTOM_BAR, 024 TOP_BAR, 015 INFO), opened as the main form opens them.
    [Collection("Forms")]
    public class PanelsTests : IClassFixture<GlobalSession>, IDisposable
    {
        readonly GlobalSession s;
        readonly Global G;
        readonly Form host;

        public PanelsTests(GlobalSession session)
        {
            s = session; G = session.G;
            G.Message.Clear(); G.MessageRTX.Clear(); G.MessaggiPerLog.Clear(); G.MessaggiMENU = "";
            host = new Form { Name = "PELLATRA", IsMdiContainer = true, Size = new Size(1280, 1000) };
            host.Show();
        }

        public void Dispose() { host.Dispose(); }

        T Child<T>(T f) where T : Form { f.MdiParent = host; f.Show(); Application.DoEvents(); return f; }

        static T Find<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        static ToolStripItem Item(ToolStrip menu, string name)
        {
            return menu.Items.OfType<ToolStripMenuItem>().SelectMany(m => new ToolStripItem[] { m }.Concat(m.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(c => new ToolStripItem[] { c }.Concat(c.DropDownItems.Cast<ToolStripItem>()))))
                .First(i => i.Name == name);
        }

        string LogDir { get { return Path.Combine(G.programPath, "Log"); } }

        // ---- 025 LOG ----

        [Fact]
        public void LogPanel_ShowsTheNewestLineOnTop()
        {
            var log = Child(new LOG.LOG(G, false));
            log.InserisciInLog("first");
            log.InserisciInLog("second");
            var lb = Find<ListBox>(log, "lb_log");
            Assert.Equal(new[] { "second", "first" }, lb.Items.Cast<string>().ToArray());
        }

        [Fact]
        public void AlarmLog_WritesDecodedLines_AnnouncesThem_AndRotatesPastOneMiB()
        {
            var log = new LOG.LOG(G, false);
            string alarm = Path.Combine(LogDir, "Alarm.log");
            File.WriteAllText(alarm, new string('x', 1048577));
            foreach (var f in Directory.GetFiles(LogDir, "*.lbk")) File.Delete(f);

            log.addLog("plain text");
            log.addLogStr(new[] { "1085", "extra" }, true);

            Assert.Single(Directory.GetFiles(LogDir, "Alarm*.lbk"));
            string[] lines = File.ReadAllLines(alarm);
            Assert.Equal(3, lines.Length); // version header, then the two lines
            Assert.Contains("Interface Version", lines[0]);
            Assert.EndsWith("  plain text", lines[1]);
            Assert.EndsWith("  [1085] Please wait... extra", lines[2]);
            // each line goes to the queue the main form drains into its log panel, under the message it handles
            Assert.Equal(lines.Skip(1).ToArray(), G.MessaggiPerLog.Cast<string>().ToArray());
            Assert.Equal(new object[] { GUI.GUI_MOVE_MESSAGES_TO_LOG, GUI.GUI_MOVE_MESSAGES_TO_LOG }, G.Message.Cast<object>().ToArray());
        }

        [Fact]
        public void ExtraLog_WritesPellatraLog_RotatesIt_AndCopiesToAlarmLogOnlyInDebug()
        {
            var log = new LOG.LOG(G, false);
            string extra = Path.Combine(LogDir, "Pellatra.log");
            File.WriteAllText(extra, new string('x', 1048577));
            foreach (var f in Directory.GetFiles(LogDir, "*.lbk")) File.Delete(f);

            log.addLogExtra("quiet");
            G.DebugCiclo = true;
            try { log.addLogExtra("loud"); } finally { G.DebugCiclo = false; }

            Assert.Single(Directory.GetFiles(LogDir, "Pellatra*.lbk"));
            string[] lines = File.ReadAllLines(extra);
            Assert.Equal(3, lines.Length);
            Assert.EndsWith("  quiet", lines[1]);
            Assert.EndsWith("  loud", lines[2]);
            Assert.Single(G.MessaggiPerLog.Cast<string>(), l => l.EndsWith("  loud"));
        }

        // ---- 005 BOTTOM_BAR ----

        [Fact]
        public void BottomBar_ShowsItsButtons_AndEachClickHandsItsNameToTheMainForm()
        {
            var bb = Child(new BOTTOM_BAR.BOTTOM_BAR(G));
            bb.ResizeBOTTOM_BAR(1024);
            var bar = Find<ToolStrip>(bb, "ButtonBar");
            // with no accessories (Accessori 0) the Laminated and grinding keys are off, the other eight show
            var shown = bar.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Name).ToArray();
            Assert.Equal(new[] { "FILE_03", "FILE_02", "CONFIGURATION_01", "UTILITY_01", "UTILITY_02", "SOLOTASTI_01", "SOLOTASTI_03", "SOLOTASTI_07" }, shown);
            Application.DoEvents();
            // the shown keys share the centre panel's width
            int w = (Find<Panel>(bb, "p_Center").Width - shown.Length) / shown.Length;
            Assert.All(shown, n => Assert.Equal(w, bar.Items[n].Width));
            foreach (string name in shown)
            {
                bar.Items[name].PerformClick();
                Assert.Equal(name, G.MessaggiMENU);
            }
            // the main form presses the button of the top bar's item of the same command (PELLATRA.StartupAndCommands.cs switchCommand)
            var cfg = (ToolStripButton)bar.Items["CONFIGURATION_01"];
            bool was = cfg.Checked;
            bb.performClick("Configuration_01");
            Assert.NotEqual(was, cfg.Checked);
        }

        [Fact]
        public void BottomBar_CutCycleKey_CyclesAndPersists_StateIconGoesToInfo()
        {
            var bb = Child(new BOTTOM_BAR.BOTTOM_BAR(G));
            var cycles = new[] { "2", "1", "0" }; // Cut -> Sim -> SimEl -> Cut
            foreach (string c in cycles)
            {
                bb.swapStatusTaglio();
                Assert.Equal(c, UTILITY.GetValueFromHashParameter("ciclo_simulato", G.CFGParameters));
            }
            Assert.Equal("0", s.Db.GetValue("SELECT PELLATRAVALUE FROM PELLATRA WHERE PELLATRAPARAM='ciclo_simulato'", "PELLATRAVALUE"));
            Assert.Equal(new object[] { RTX.TheBigOne, RTX.TheBigOne, RTX.TheBigOne }, G.MessageRTX.Cast<object>().ToArray());

            G.StatoMacchina = null;
            bb.refreshStatoMacchina(3);
            Assert.Same(Find<PictureBox>(bb, "pb_Stato").Image, G.StatoMacchina);
            Assert.NotNull(G.StatoMacchina);
            Assert.Contains((object)GUI.GUI_SEND_STATE_TO_PLC, G.Message.Cast<object>());
        }

        // ---- 024 TOP_BAR ----

        [Fact]
        public void TopBar_EveryMenuCommandAndTheExitButtonHandTheirNameToTheMainForm()
        {
            var top = Child(new TOP_BAR.TOP_BAR(G));
            var menu = Find<MenuStrip>(top, "MenuStripTOP");
            var items = menu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .Where(i => i.Name.Contains("_") && !i.Name.StartsWith("tsm_")).ToList();
            Assert.Equal(52, items.Count);
            foreach (var i in items)
            {
                G.MessaggiMENU = "";
                i.Enabled = true; // refreshTOPBAR may have switched it off (tested below)
                i.PerformClick();
                Assert.Equal(i.Name, G.MessaggiMENU);
            }
            Find<Button>(top, "btn_Exit").PerformClick();
            Assert.Equal("File_12", G.MessaggiMENU);
        }

        [Fact]
        public void TopBar_RefreshEnablesFromTheConfiguration_ClockAbout_AndNoUsbVolume()
        {
            var top = Child(new TOP_BAR.TOP_BAR(G));
            var menu = Find<MenuStrip>(top, "MenuStripTOP");
            Func<string, ToolStripItem> item = n => Item(menu, n);

            UTILITY.SetValueToHashParameters("AsseXS", "1", ref G.CFGParameters);
            G.TipoTav = "8";
            top.refreshTOPBAR();
            Assert.False(item("Configuration_13").Enabled);
            Assert.True(item("UTILITY_03").Enabled);
            UTILITY.SetValueToHashParameters("AsseXS", "0", ref G.CFGParameters);
            G.TipoTav = "0";
            top.refreshTOPBAR();
            Assert.True(item("Configuration_13").Enabled);
            Assert.False(item("UTILITY_03").Enabled);

            top.setTime();
            string now = DateTime.Now.ToString();
            Assert.Equal(now.Substring(0, now.IndexOf(" ")), Find<Label>(top, "lbl_Date").Text);

            item("tSMInfo").PerformClick();
            Assert.Equal(new object[] { GUI.GUI_OPEN_ABOUT }, G.Message.Cast<object>().ToArray());

            // no removable volume is mounted here: the clock's tick finds the volumes changed and hides the USB icon
            G.USBPresente = true;
            typeof(TOP_BAR.TOP_BAR).GetMethod("Timer_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(top, new object[] { null, EventArgs.Empty });
            Assert.False(G.USBPresente);
            Assert.Empty(Find<PictureBox>(top, "pb_USB").ContextMenuStrip.Items);
        }

        [Fact]
        public void TopBar_ManualsWithoutTheirFolderSayWhere_ShortKeysOpenOnlyInDebug()
        {
            var top = Child(new TOP_BAR.TOP_BAR(G));
            var menu = Find<MenuStrip>(top, "MenuStripTOP");
            string said = null;
            MessageDialogTests.Answer(f => { said = MessageDialogTests.Find(f, "textBoxZALREVIA1").Text; f.Close(); });
            Item(menu, "tsm_SW").PerformClick();
            Assert.EndsWith(G.programPath + "\\doc\\SW", said);

            string title = null;
            G.DebugCiclo = true;
            try
            {
                MessageDialogTests.Answer(f => { title = f.Text + " " + f.Controls.OfType<ListView>().Single().Items.Count; f.Close(); });
                Item(menu, "tSMShortKeys").PerformClick();
            }
            finally { G.DebugCiclo = false; }
            Assert.Equal("Short keys 17", title);
        }

        // ---- 015 INFO ----

        [Fact]
        public void InfoPanel_ShowsFileCutBlocksModeAndIcons()
        {
            var info = Child(new INFO.INFO(G, new System.Resources.ResourceManager("INFO.Properties.Resources", typeof(INFO.INFO).Assembly)));
            G.Message.Clear();
            info.updateInfoLabel();
            Assert.Equal("_edit", Find<Label>(info, "lbl_fileLoaded").Text);
            Assert.Equal((G.infoDGV.indexCut + 1).ToString(), Find<Label>(info, "lbl_numTagli").Text);
            Assert.Equal("mm", Find<Label>(info, "lbl_ViewsUnits").Text);

            // used and remaining sizes of the current cut of a loaded plan: three 30 mm strips, each cut at Y100
            string opt = s.Dir + "\\M.opt";
            File.WriteAllText(opt, "[P1H1R2710R2710M3X12CY3E8]");
            using (var bmp = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(bmp))
                G.paintDll.Anteprima(1, opt, g);
            G.infoDGV.indexCut = 2;
            try
            {
                info.refreshTagliUR();
            }
            finally { G.infoDGV.indexCut = 0; }
            Assert.Equal("90 100 910 900", string.Join(" ", new[] { "txt_Xus", "txt_Yus", "txt_Xrim", "txt_Yrim" }.Select(n => Find<TextBox>(info, n).Text)));

            // in queue mode the blocks label counts the passes left from the file's QUEUE row: (4 - 2) * (5 - 1 + 1) + (5 - 3 + 1)
            s.Db.executeQuery("INSERT INTO QUEUE (QUEUEOPT, QUEUEFIRSTTIME, QUEUELASTTIME, QUEUELASTPLATE, QUEUEBLANKS) VALUES ('_edit', '2', '4', '5', '1')");
            UTILITY.SetValueToHashParameters("LavoroModoMachine", "2", ref G.CFGParameters);
            G.currBlock = 3;
            try
            {
                info.updateInfoLabel();
                Assert.Equal("3/5 (13)", Find<Label>(info, "lbl_numBlocchi").Text);
            }
            finally
            {
                UTILITY.SetValueToHashParameters("LavoroModoMachine", "0", ref G.CFGParameters);
                G.currBlock = 0;
                s.Db.executeQuery("DELETE FROM QUEUE");
            }

            // server-machine load: the exchange icon shows, and a state refresh asks the main form to send the state to it
            G.TipoCaricoDaCoCP = "2";
            try
            {
                info.SettaIcoPLCDataExch(false);
                Assert.True(Find<PictureBox>(info, "pb_PLCDataExch").Visible);
                info.updateMachStatusIco();
                Assert.Equal(GUI.GUI_SM_SEND_STATO, G.Message.Cast<object>().Last());
            }
            finally { G.TipoCaricoDaCoCP = "0"; }

            info.setInsertMode(ENUM_GLOBAL.INSERT_MODE.INSERISCI);
            Assert.Equal("INS", Find<Label>(info, "lbl_insertMode").Text);
            Find<TextBox>(info, "txt_Xus").Text = "12";
            info.Clearfields();
            Assert.Equal("", Find<TextBox>(info, "txt_Xus").Text);
            // the controller's power state reaches the no-power icon through Global's event
            var noPower = Find<PictureBox>(info, "pb_NoPower");
            foreach (bool state in new[] { true, false })
            {
                G.MainPowerStatusReq(state); // raised on a worker thread, shown through Invoke
                for (int i = 0; i < 100 && noPower.Visible != state; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.Equal(state, noPower.Visible);
            }
            info.Resizeinfo(500);
            Assert.Equal(500, info.Height);
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DLL_DBManager;
using DLL_GLOBAL;
using DLL_UTILITY;
using MachineInterface;
using MachineInterface.MonolithicCut;
using Xunit;
using GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;
using RTX = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_RTX;

namespace BackEnd.Tests
{
    /// <summary>Fixture: the main window started with no key (PellatraSession.Start) on a run folder set up for the
    /// background jobs: the dual-line interface (GestCarScar 4) with its exchange folder, and the supervisor load
    /// (TipoCaricoDaCoCP 2) on 127.0.0.1 (the seed's SMipAddress) at a free port.</summary>
    public class PellatraPumpSession : IDisposable
    {
        public readonly string Dir;
        public readonly int Port;
        public readonly PELLATRA.PELLATRA Main;
        public Global G { get { return PellatraSession.Field<Global>(Main, "_Global"); } }

        public PellatraPumpSession()
        {
            Dir = PellatraSession.RunFolder();
            Port = NetDriverTests.FreePort();
            var db = new DBManager(DBManager.TIPO_DB.SQLITE, Dir, "");
            db.executeQuery("UPDATE PELLATRA SET PELLATRAVALUE = '4' WHERE PELLATRAPARAM = 'GestCarScar'");
            foreach (var p in new[] { new[] { "TroncEveOutPath", Path.Combine(Dir, "SCAMBIO") }, new[] { "TipoCaricoDaCoCP", "2" },
                                      new[] { "SMipPort", Port.ToString() }, new[] { "SMPathScambio", Path.Combine(Dir, "SM") } })
                db.executeQuery("INSERT INTO PELLATRA (PELLATRAFILE, PELLATRALABEL, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG, PELLATRARANGE, PELLATRACOMMENTI) VALUES ('Interfaccia', '0', '" + p[0] + "', '" + p[1] + "', 1, '', '')");
            db.DisconnectDB();
            Main = PellatraSession.Start(Dir);
        }

        public void Dispose() { PellatraSession.Exit(Main); }
    }

    // 022's background jobs: the RTX loop, the programmed work queue, the dual-line exchange files, the supervisor server, the UPS boxes.
    [Collection("Forms")]
    public class PellatraPumpTests : IClassFixture<PellatraPumpSession>
    {
        readonly PellatraPumpSession s;
        readonly Global G;

        public PellatraPumpTests(PellatraPumpSession session)
        {
            s = session; G = session.G;
            Directory.SetCurrentDirectory(s.Dir);
            G.MessageRTX.Clear();
        }

        // Posts a message as the RTX loop does and lets the main window's loop handle it (boxes answered).
        void Post(GUI msg)
        {
            PellatraSession.Dialogs(s.Main, PellatraSession.Yes, () => { G.Message.Add(msg); PellatraSession.Pump(); });
        }

        [Fact]
        public void RtxLoop_StaysOffWithoutTheKey_CommandsWaitInTheirQueue()
        {
            // no key: stand-alone, no RTX manager, no RTX thread, nothing sent to the controller stand-in
            Assert.True(PellatraSession.Field<bool>(s.Main, "standAlone"));
            Assert.Null(PellatraSession.Field<DLL_RTXManager.RtxManager>(s.Main, "RtxManager"));
            Assert.Null(PellatraSession.Field<Thread>(s.Main, "tRTX"));
            int queued = DLL_RTXManager.Enumerazioni.WinBRtxCanIPC.NumMsgRtxWin(); // what a controller started by another test asked
            G.MessageRTX.Add(RTX.RICHIESTA_VERSIONE);
            PellatraSession.Pump();
            Assert.Equal(new object[] { RTX.RTX_VERSION }, G.MessageRTX.Cast<object>().ToArray());
            Assert.Equal(queued, DLL_RTXManager.Enumerazioni.WinBRtxCanIPC.NumMsgRtxWin());
        }

        [Fact]
        public void Queue_EndOfCut_LoadsTheNextBlockOfTheHeadRow()
        {
            G.refreshHTandDBValue("TheBigOneCfg", "LavoroModoMachine", "2");
            G.myDBManager.executeQuery("DELETE FROM QUEUE");
            G.myDBManager.executeQuery("INSERT INTO QUEUE (QUEUEOPT, QUEUEDIMX, QUEUEDIMY, QUEUEBLANKS, QUEUEFIRSTPLATE, QUEUELASTPLATE, QUEUEFIRSTTIME, QUEUELASTTIME) VALUES ('EDIT.OPT', '2710', '1770', '1', '1', '3', '1', '1')");
            G.currBlock = 1;
            Post(GUI.QUEUE_UPDATEREMOVE); // the RTX loop's end of cut in programmed mode
            Assert.Equal(2, G.currBlock);
            Assert.Equal("2", G.myDBManager.GetValue("SELECT QUEUEFIRSTPLATE FROM QUEUE", "QUEUEFIRSTPLATE"));
            G.myDBManager.executeQuery("DELETE FROM QUEUE");
            G.currBlock = 1;
        }

        [Fact]
        public void Queue_AfterTheLastBlock_DropsTheRowAndStartsTheNextOne()
        {
            G.refreshHTandDBValue("TheBigOneCfg", "LavoroModoMachine", "2");
            G.myDBManager.executeQuery("DELETE FROM QUEUE");
            G.myDBManager.executeQuery("INSERT INTO QUEUE (QUEUEOPT, QUEUEDIMX, QUEUEDIMY, QUEUEBLANKS, QUEUEFIRSTPLATE, QUEUELASTPLATE, QUEUEFIRSTTIME, QUEUELASTTIME) VALUES ('EDIT.OPT', '2710', '1770', '1', '3', '3', '1', '1')");
            G.myDBManager.executeQuery("INSERT INTO QUEUE (QUEUEOPT, QUEUEDIMX, QUEUEDIMY, QUEUEBLANKS, QUEUEFIRSTPLATE, QUEUELASTPLATE, QUEUEFIRSTTIME, QUEUELASTTIME) VALUES ('NEXT.OPT', '2710', '1770', '1', '1', '2', '1', '1')");
            File.Copy(Path.Combine(s.Dir, "OPT", "EDIT.OPT"), Path.Combine(s.Dir, "OPT", "NEXT.OPT"), true);
            G.currBlock = 3;
            Post(GUI.QUEUE_UPDATEREMOVE);
            Assert.Equal("NEXT.OPT", G.myDBManager.GetValue("SELECT QUEUEOPT FROM QUEUE", "QUEUEOPT"));
            Assert.Equal("1", G.myDBManager.GetValue("SELECT COUNT(*) AS N FROM QUEUE", "N"));
            Assert.Equal(1, G.currBlock);
            Assert.Equal(2, G.lastBlockToCut);
            G.myDBManager.executeQuery("DELETE FROM QUEUE");
        }

        [Fact]
        public void DualLine_SendToTheOtherLine_WritesTheExchangeFileAndWaitsForTheReply()
        {
            Assert.True(G.DualLine);
            // the exchange file names the start inserted as defaults read back as such
            Assert.Equal("lamiline.dat", UTILITY.GetValueFromHashParameter("TroncEveInFileName", G.CFGParameters));
            G.DualLineSpecialCycle = "1"; // WorksMode's "VSX on line", with the cut mode
            G.refreshHTandDBValue("TheBigOneCfg", "WorkModeMachine", "1");
            string bcs = Path.Combine(s.Dir, "SCAMBIO", G.DualLineInFileName);
            if (File.Exists(bcs)) File.Delete(bcs);
            Post(GUI.sendStopMacc); // the RTX loop at cut start
            string[] lines = File.ReadAllLines(bcs);
            Assert.StartsWith("[P1", lines[0]);
            int at = Array.IndexOf(lines, "@");
            Assert.Equal(new[] { "optName=EDIT.OPT", "thickness=0.0", "coordIni=0.0", "coordEnd=0.0", "workMode=1" },
                         lines.Skip(at + 1).ToArray());
            // the request pulse waits for the RTX loop; the reply timer runs
            Assert.Contains(RTX.RTX_OUT_PULSE, G.MessageRTX.Cast<RTX>());
            Assert.Equal("OUT_TX_VSX_REQ_DATA", G.OutputLabel);
            Assert.True(PellatraSession.Field<System.Windows.Forms.Timer>(s.Main, "timerDualLine").Enabled);
            Post(GUI.GUI_STOP_TIMER_ATTESA_VSX);
            G.DualLineSpecialCycle = "0";
        }

        [Fact]
        public void Supervisor_ListensOnLoopback_TakesAProductionAndReportsItsStart()
        {
            Directory.CreateDirectory(G.SMPathScambio);
            File.Copy(Path.Combine(s.Dir, "OPT", "EDIT.OPT"), Path.Combine(G.SMPathScambio, "7.opt"), true);
            MachineClient client = MachineFactory.Connect("127.0.0.1", s.Port, 3000);
            try
            {
                Assert.Equal(G.GGMacchina, client.Info.GGCode);
                Assert.Equal(MachineMode.Remote, client.Mode); // SMRemoto
                ProductionData prod = null; var started = new ManualResetEvent(false);
                client.OnProductionProgess += d => { prod = d; started.Set(); };
                client.StartProduction(7, 3, new MonolithicCutProductionData(true));
                for (int i = 0; i < 50 && !started.WaitOne(0); i++) PellatraSession.Pump();
                Assert.True(started.WaitOne(0));
                Assert.Equal(ProductionStatus.Started, prod.ProductionStatus);
                Assert.Equal(7, prod.IdProduction);
                // the plan was taken into the plan folder and loaded, the cut enabled, the configuration queued for RTX
                Assert.Equal("7.opt", UTILITY.GetValueFromHashParameter("nameOpt", G.CFGParameters));
                Assert.True(File.Exists(Path.Combine(s.Dir, "OPT", "7.opt")));
                Assert.Equal("0", UTILITY.GetValueFromHashParameter("DisableCutInAuto", G.CFGParameters));
                Assert.Contains(RTX.RTX_SEND_THEBIGONE, G.MessageRTX.Cast<RTX>());
            }
            finally { client.Disconnect(); G.SMProdPart = false; G.refreshHTandDBValue("Interfaccia", "nameOpt", "EDIT.OPT"); }
        }

        [Fact]
        public void Supervisor_InLocalMode_RefusesTheProductionWithAnOkMessage()
        {
            G.SMRemoto = false;
            MachineClient client = MachineFactory.Connect("127.0.0.1", s.Port, 3000);
            try
            {
                MachineMessage msg = null; var got = new ManualResetEvent(false);
                client.OnMessage += m => { msg = m; got.Set(); };
                client.StartProduction(8, 1, new MonolithicCutProductionData(true));
                for (int i = 0; i < 50 && !got.WaitOne(0); i++) PellatraSession.Pump();
                Assert.True(got.WaitOne(0));
                Assert.Equal((long)MachineErrorCodes.None, msg.Code);
                Assert.False(G.SMProdPart);
                Assert.NotEqual("8", G.SMidProduction);
                Assert.DoesNotContain(RTX.RTX_SEND_THEBIGONE, G.MessageRTX.Cast<RTX>());
            }
            finally { client.Disconnect(); G.SMRemoto = true; }
        }

        [Fact]
        public void Ups_PowerFailureShowsTheWaitBox_PowerBackClosesIt()
        {
            var ups = G.MessaggiUPS;
            ups.MainPowerDown = 1;
            G.MessaggiUPS = ups; // as the RTX loop stores the UPS state
            Post(GUI.sendUPSmess);
            var box = Application.OpenForms.OfType<PELLATRA.WaitDiag>().Single();
            Assert.True(box.Visible);
            Assert.Equal("Mains power failure: the machine is running on the UPS.", PellatraSession.All(box).Single(c => c.Name == "lbl_Wait").Text);
            ups.MainPowerDown = 0;
            G.MessaggiUPS = ups;
            Post(GUI.sendUPSmess);
            Assert.Empty(Application.OpenForms.OfType<PELLATRA.WaitDiag>());
        }
    }
}

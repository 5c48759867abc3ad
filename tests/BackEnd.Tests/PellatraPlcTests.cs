using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DLL_DBManager;
using DLL_GLOBAL;
using PELLATRA;
using Xunit;
using GUI = DLL_GLOBAL.MESSAGGI.MESSAGGI_GLOBAL.MESSAGE_TO_GUI;

namespace BackEnd.Tests
{
    // 022 PELLATRA's PLC exchange: the Siemens S7 direct access, the OPC data exchange and the main form's polling,
    // on the in-memory S7 PLC (stubs/libnodave) and OPC server (stubs/OPC).
    [Collection("Forms")]
    public class PellatraPlcTests : IClassFixture<GlobalSession>, IDisposable
    {
        readonly GlobalSession s;
        readonly Global G;
        readonly string opt;
        // A modal box no test expects is noted and closed, so the test fails instead of hanging.
        readonly List<string> boxes = new List<string>();
        readonly List<Form> mine = new List<Form>();
        readonly Timer guard = new Timer { Interval = 300 };

        public PellatraPlcTests(GlobalSession session)
        {
            s = session; G = session.G;
            opt = Path.Combine(s.Dir, "opt");
            Directory.CreateDirectory(opt);
            File.WriteAllText(Path.Combine(opt, "EDIT.OPT"), "[P1H1R7530R4E20]\r\n"); // the working plan of the plan folder
            G.refreshHTandDBValue("Interfaccia", "pathOpt", opt);
            G.pathOPT = opt;
            G.PLCGIconfig = 0;
            G.ConsDiTestaPrec = 0;
            G.OPCUsaTimerLettura = false;
            G.OPCFunzLocale = false;
            G.UsedPassword = "2009"; // the service password was given earlier in the session
            guard.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && !mine.Contains(x)).ToList())
                {
                    boxes.Add(f.GetType().Name + ": " + string.Join(" ", PellatraSession.All(f).Select(c => c.Text)));
                    f.Close();
                }
            };
            guard.Start();
        }

        public void Dispose() { guard.Stop(); Assert.Empty(boxes); }

        // An order block of the PLC (55 double words): the counter at both ends, a 3000 x 2000 mm sheet 4 mm thick,
        // then the cut pairs (axis code, position in tenths of mm) from word 11.
        internal static int[] Order(int counter, params int[] cuts)
        {
            var d = new int[55];
            d[1] = d[54] = counter;
            d[3] = 30000; d[4] = 20000; d[5] = 400;
            for (int i = 0; i < cuts.Length; i++) d[11 + i] = cuts[i];
            return d;
        }

        T Open<T>(T f) where T : Form { mine.Add(f); f.Show(); Application.DoEvents(); return f; }
        static Control Find(Form f, string name) { return f.Controls.Find(name, true)[0]; }
        static void Click(Form f, string name) { ((Button)Find(f, name)).PerformClick(); Application.DoEvents(); }
        static int[] Items(Form f, string list) { return ((ListBox)Find(f, list)).Items.Cast<object>().Select(Convert.ToInt32).ToArray(); }
        static int[] Block(int db) { return S7PlcStandIn.ReadDoubleWords(db, 0, 55); }
        static void Until(Func<bool> done) { for (int i = 0; i < 200 && !done(); i++) { System.Threading.Thread.Sleep(25); Application.DoEvents(); } }
        // What the main form does on the plan-reload message: the saved plan becomes the current one.
        bool Reload() { return G.CaricaDatiTaglio(1, opt + "\\" + G.OPCOptFileName); }

        [Fact]
        public void DirectAccess_ReadsWritesAndResetsTheBlocks()
        {
            int[] order = Order(41, 1, 10000, 2, 5000);
            S7PlcStandIn.WriteDoubleWords(691, 0, order);
            using (var f = Open(new PLCDirectAccess(G, new LOG.LOG(G, false))))
            {
                Assert.Equal("127.0.0.1", Find(f, "txt_IPAddress").Text);
                Click(f, "btn_Read");
                Assert.Equal("Connection OK", Find(f, "txt_ConnStatus").Text);
                Assert.Equal(order, Items(f, "lb_DBRead"));
                Assert.False(f.BPlcConnected);

                Click(f, "btn_Write"); // the read block's list goes to the write block
                Assert.Equal(order, Block(692));
                ((RadioButton)Find(f, "rb_DB502")).Checked = true;
                Click(f, "btn_Write"); // the status block gets the test pattern DB number x word
                Assert.Equal(693 * 54, Block(693)[54]);
                Click(f, "btn_Read");
                Assert.Equal(Block(693), Items(f, "lb_DBStatus"));

                Click(f, "btn_ResetDB");
                Assert.All(new[] { 691, 692, 693 }, db => Assert.All(Block(db), w => Assert.Equal(0, w)));

                int[] odd = Enumerable.Range(1, 57).ToArray(); // over 55 words: read in two halves, 28 + 29
                S7PlcStandIn.WriteDoubleWords(691, 0, odd);
                ((RadioButton)Find(f, "rb_DB500")).Checked = true;
                Find(f, "txt_LungR").Text = "57";
                Click(f, "btn_Read");
                Assert.Equal(odd, Items(f, "lb_DBRead"));

                Find(f, "txt_IPAddress").Text = "plc.invalid";
                Click(f, "btn_Read");
                Assert.Equal("NOT Connected", Find(f, "txt_ConnStatus").Text);
            }
        }

        [Fact]
        public void DirectAccess_FromFile_TurnsTheOrderIntoAPlan_AndThePlanIntoTheWriteBlock()
        {
            int[] order = Order(7, 1, 10000, 2, 5000);
            File.WriteAllLines(Path.Combine(s.Dir, "OPCFile.txt"), order.Select(v => v.ToString()));
            using (var f = Open(new PLCDirectAccess(G, new LOG.LOG(G, false))))
            {
                ((CheckBox)Find(f, "cb_FromFile")).Checked = true;
                Click(f, "btn_Read");
                Assert.Equal("Simulated Connection", Find(f, "txt_ConnStatus").Text);
                Assert.Equal(order, Items(f, "lb_DBRead"));
                Assert.Contains(GUI.GUI_REFRESH_SCHEMA, G.Message.ToArray());
                Assert.True(Reload());
                Assert.Equal(new[] { 3000.0, 2000, 2 }, new[] { G.datiT.d_XPrim, G.datiT.d_YPrim, G.datiT.n_NumTagli });

                ((RadioButton)Find(f, "rb_DB501")).Checked = true;
                Click(f, "btn_Write");
                int[] w = Items(f, "lb_DBWrite");
                Assert.Equal(new[] { 7, 30000, 20000, 400, 7 }, new[] { w[1], w[3], w[4], w[5], w[54] });
                Assert.Equal(new[] { 1, 10000, 2, 5000, 0 }, w.Skip(11).Take(5));

                // G.I. configuration 2: overhangs in words 11-12, cuts from word 15; written back from word 16,
                // each cut after the overhang it starts from (7 = X, 8 = Y)
                G.PLCGIconfig = 2;
                order = Order(8);
                order[11] = 50; order[12] = 30;
                new[] { 1, 10000, 2, 5000 }.CopyTo(order, 15);
                File.WriteAllLines(Path.Combine(s.Dir, "OPCFile.txt"), order.Select(v => v.ToString()));
                ((RadioButton)Find(f, "rb_DB500")).Checked = true;
                Click(f, "btn_Read");
                Assert.True(Reload());
                Assert.Equal(2, G.datiT.n_NumTagli);
                ((RadioButton)Find(f, "rb_DB501")).Checked = true;
                Click(f, "btn_Write");
                w = Items(f, "lb_DBWrite");
                Assert.Equal(8, w[54]);
                Assert.Equal(new[] { 7, 50, 1, 10000, 8, 30, 2, 5000, 0 }, w.Skip(16).Take(9));
            }
        }

        [Fact]
        public void DirectAccess_TheMainFormsCalls_ReadTheOrder_AndWriteStateAndAnomaly()
        {
            var f = new PLCDirectAccess(G, new LOG.LOG(G, false)); // as the main form makes it at Load, not shown
            Assert.False(f.LeggiDatiDaPLC(G.PLCDBReadCode, G.OPCDBLengthR)); // no connection yet: the caller retries
            f.ApriConnessione(G.PLCIPAddress, G.PLCRackNumb, G.PLCSlotNumb);
            Assert.True(f.BPlcConnected);

            int[] order = Order(5, 1, 10000);
            S7PlcStandIn.WriteDoubleWords(691, 0, order);
            Assert.True(f.LeggiDatiDaPLC(G.PLCDBReadCode, G.OPCDBLengthR));
            Assert.True(f.DBReadFinished);
            Assert.Equal(order, G.OPCDatiDBRead);
            Assert.True(f.ConvertiDatiPLCinOPT());
            Assert.Equal(5, G.OPCPLCdataConsRead);

            G.OPCPLCdataConsStatus = 30;
            G.PLCStatoCinghie = 3; G.PLCStatoSistemaTaglio = 1; G.PLCTempoCiclo = 42;
            f.CaricaInfoStato(true);
            Assert.True(f.ScriviDatiAPLCDirect(f.PLC_DBcodeS, G.OPCDBLengthS));
            Assert.Equal(new[] { 31, 3, 1, 42, 0, 0, 31 }, Block(693).Take(7).Skip(1).Concat(new[] { Block(693)[54] }));
            Assert.False(f.BPlcConnected); // each block write closes the connection

            f.ApriConnessione(G.PLCIPAddress, G.PLCRackNumb, G.PLCSlotNumb);
            G.RtxWinStatoCnc.AnomOn = 9;
            f.CaricaAnomalia();
            Assert.True(f.ScriviDatiAPLCDirect(f.PLC_DBcodeS, G.OPCDBLengthS));
            Assert.Equal(new[] { 32, 0, 1, 9 }, new[] { Block(693)[1], Block(693)[4], Block(693)[5], Block(693)[6] });
            G.RtxWinStatoCnc.AnomOn = 0;
            f.Dispose();
        }

        [Fact]
        public void OrderRules_FirstExchangeOnly_NewCounter_WholeBlock_SameSheetWithoutCuts()
        {
            var f = new PLCDirectAccess(G, new LOG.LOG(G, false));
            f.ApriConnessione(G.PLCIPAddress, G.PLCRackNumb, G.PLCSlotNumb);
            G.OPCUsaTimerLettura = true;
            Func<int[], bool> take = b => { S7PlcStandIn.WriteDoubleWords(691, 0, b); G.OPCPLCReadingError = 0; return f.LeggiDatiDaPLC(G.PLCDBReadCode, G.OPCDBLengthR) && f.ConvertiDatiPLCinOPT(); };

            Assert.False(take(Order(20, 1, 10000)));  // the order waiting at start is not cut
            Assert.Equal(999, G.OPCPLCReadingError);
            Assert.True(take(Order(21, 1, 10000, 2, 5000)));
            Assert.False(take(Order(21, 1, 10000)));  // the same order twice
            Assert.Equal(1, G.OPCPLCReadingError);
            int[] torn = Order(22, 1, 10000); torn[54] = 21;
            Assert.False(take(torn));
            Assert.Equal(1, G.OPCPLCReadingError);

            int[] other = Order(23); other[3] = 25000;  // no cuts for another sheet size
            Assert.False(take(other));
            Assert.Equal(new[] { 2, 2500.0 }, new[] { G.OPCPLCReadingError, G.OPCd_XPrimRx });
            int[] stop = Order(24); stop[6] = 2;       // no cuts, same sheet: header 2 keeps the plan and does not cut
            Assert.True(take(stop));
            Assert.True(G.OPCNoSchemaTaglio);
            Assert.False(G.OPCEseguiTaglio);
            f.ChiudiConnessione();
            f.Dispose();
        }

        [Fact]
        public void OpcExchange_ConnectsBrowsesReadsTheOrder_AndWritesTheCutsBack()
        {
            int[] order = Order(12, 1, 10000, 2, 5000);
            S7PlcStandIn.WriteDoubleWords(691, 0, order);
            using (var f = new FrmOPCDataExchange(G))
            {
                Assert.True(f.opc_connected); // connected to the server and browsed its namespace
                Assert.True(G.OPCSrvConnecStatus);
                Open(f);
                Assert.Contains("ver:1.0.0", Find(f, "txt_ServerInfo").Text);

                f.OPCDBLength = G.OPCDBLengthR;
                Assert.True(f.LeggiDatiDaPLC(f.OPCDBcodeR));
                Until(() => f.DBReadFinished);
                Assert.Equal(order, G.OPCDatiDBRead);
                Assert.True(f.ConvertiDatiPLCinOPT());
                Assert.True(Reload());
                Assert.Equal(2, G.datiT.n_NumTagli);

                ((RadioButton)Find(f, "rb_DB501")).Checked = true;
                Click(f, "btn_Write");
                int[] w = Block(692);
                Assert.Equal(new[] { 12, 30000, 20000, 400, 12 }, new[] { w[1], w[3], w[4], w[5], w[54] });
                Assert.Equal(new[] { 1, 10000, 2, 5000, 0 }, w.Skip(11).Take(5));

                // the main form's write check reads the write block back
                f.OPCDBLength = G.OPCDBLengthW;
                f.LeggiDatiDaPLC(f.OPCDBcodeW);
                Until(() => f.DBReadFinished);
                Assert.True(f.VerificaDatiPLCxCheckW());

                G.OPCPLCdataConsWrite = 50;
                f.CaricaInfoStato(false); // the state block, as the main form sends it: remote
                f.OPCDBLength = G.OPCDBLengthS;
                f.ScriviDatiAPLC(f.OPCDBcodeS);
                Assert.Equal(new[] { 51, 1, 51 }, new[] { Block(693)[1], Block(693)[5], Block(693)[54] });

                // Read, as the operator presses it: the order is converted when the PLC's values come
                S7PlcStandIn.WriteDoubleWords(691, 0, Order(13, 1, 10000));
                ((RadioButton)Find(f, "rb_DB500")).Checked = true;
                Click(f, "btn_Read");
                Until(() => G.OPCPLCdataConsRead == 13);
                Assert.Equal(13, G.OPCPLCdataConsRead);
                f.Close();
            }
        }

        [Fact]
        public void MainForm_PollsThePlcOrderIntoThePlan_AndWritesTheCutsBack()
        {
            string dir = PellatraSession.RunFolder();
            var db = new DBManager(DBManager.TIPO_DB.SQLITE, dir, "");
            foreach (var p in new[] { "OPCScambioDati=1", "PLCDirectAccess=1", "OPCReadInterval=100" })
                db.executeQuery("INSERT INTO PELLATRA (PELLATRAFILE, PELLATRAPARAM, PELLATRAVALUE, PELLATRACONFIG) VALUES ('Interfaccia', '" + p.Split('=')[0] + "', '" + p.Split('=')[1] + "', 1)");
            db.DisconnectDB();
            S7PlcStandIn.WriteDoubleWords(691, 0, Order(1, 1, 10000));
            guard.Stop(); // the start answers its own boxes (the shape library's key gate)
            var main = PellatraSession.Start(dir);
            guard.Start();
            try
            {
                Global g = PellatraSession.Field<Global>(main, "_Global");
                var timer = PellatraSession.Field<Timer>(main, "timerOPCRead");
                Assert.NotNull(PellatraSession.Field<PLCDirectAccess>(main, "frmPLCDirectAccess"));

                g.Message.Add(GUI.GUI_OPC_DATA_READY); // the PLC's input: the read timer starts
                Until(() => g.ConsDiTestaPrec == 1);   // the order found at start only restarts the exchange
                Assert.True(timer.Enabled);
                Assert.Equal(1, Block(693)[5]);        // the state block told the PLC: remote
                S7PlcStandIn.WriteDoubleWords(691, 0, Order(2, 1, 10000, 2, 5000));
                Until(() => !timer.Enabled);
                Until(() => g.datiT.n_NumTagli == 2);
                Assert.Equal(new[] { 3000.0, 2000, 2 }, new[] { g.datiT.d_XPrim, g.datiT.d_YPrim, g.datiT.n_NumTagli });
                Assert.Equal(g.OPCOptFileName, DLL_UTILITY.UTILITY.GetValueFromHashParameter("nameOpt", g.CFGParameters));

                g.Message.Add(GUI.PLC_WRITE_DB); // the cut data goes back to the PLC's write block
                Until(() => Block(692)[54] == 2);
                int[] w = Block(692);
                Assert.Equal(new[] { 2, 30000, 20000, 1, 10000, 2, 5000 }, new[] { w[1], w[3], w[4], w[11], w[12], w[13], w[14] });
                Until(() => timer.Enabled); // written: reading goes on
                Assert.True(timer.Enabled);
            }
            finally { guard.Stop(); PellatraSession.Exit(main); } // the exit answers its own boxes
        }
    }
}

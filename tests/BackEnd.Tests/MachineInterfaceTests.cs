using System;
using System.Net;
using System.Reflection;
using System.Threading;
using MachineInterface;
using MachineInterface.Breakout;
using MachineInterface.Loader;
using MachineInterface.MonolichicCut;
using MachineInterface.MonolithicCut;
using Xunit;

namespace BackEnd.Tests
{
    public class MachineInterfaceTests
    {
        static MachineInfo Info(MachineType type, out int port)
        {
            port = NetDriverTests.FreePort();
            return new MachineInfo(type, "Model 1", "GG7", new IPEndPoint(IPAddress.Loopback, port), null);
        }

        static void Wait(WaitHandle h)
        {
            Assert.True(h.WaitOne(5000));
        }

        [Fact]
        public void MachineServer_AnswersInfoAndStatus_ToTheFactoryClient()
        {
            int port;
            MachineImpl impl = new MachineImpl(Info(MachineType.MonolithicCut, out port));
            MonolithicCutServer server = new MonolithicCutServer();
            server.Initialize(impl);
            impl.Mode = MachineMode.Manual;
            MachineClient client = MachineFactory.Connect("127.0.0.1", port, 3000);
            try
            {
                Assert.IsType<MonolithicCutClient>(client);
                Assert.Equal("GG7", client.Info.GGCode);
                Assert.Equal(MachineType.MonolithicCut, client.Info.Type);
                Assert.Equal(MachineMode.Manual, client.Mode);
                Assert.True(client.Zeroed);
            }
            finally { client.Disconnect(); server.Uninitialize(); }
        }

        [Fact]
        public void MachineServer_PushesStatusMessagesAndProgress()
        {
            int port;
            MachineImpl impl = new MachineImpl(Info(MachineType.MonolithicCut, out port));
            MonolithicCutServer server = new MonolithicCutServer();
            server.Initialize(impl);
            MachineClient client = MachineFactory.Connect("127.0.0.1", port, 3000);
            try
            {
                MachineStatus status = null; MachineMessage message = null; ProductionData prod = null, part = null;
                var gotStatus = new ManualResetEvent(false); var gotMessage = new ManualResetEvent(false);
                var gotProd = new ManualResetEvent(false); var gotPart = new ManualResetEvent(false);
                client.OnStatusChanged += s => { status = s; gotStatus.Set(); };
                client.OnMessage += m => { message = m; gotMessage.Set(); };
                client.OnProductionProgess += d => { prod = d; gotProd.Set(); };
                client.OnPartProgess += d => { part = d; gotPart.Set(); };
                impl.Cycle = CycleMode.Stop;
                impl.AddMessage(MachineError.Create(MachineErrorCodes.MissingAir));
                impl.ProductionStarted(11);
                impl.PartEnded(11, 3);
                Wait(gotStatus); Wait(gotMessage); Wait(gotProd); Wait(gotPart);
                Assert.Equal(CycleMode.Stop, status.Cycle);
                Assert.Equal((long)MachineErrorCodes.MissingAir, message.Code);
                Assert.Equal(ProductionStatus.Started, prod.ProductionStatus);
                Assert.Equal(11, prod.IdProduction);
                Assert.Equal(PartStatus.Ended, part.PartStatus);
                Assert.Equal(3, part.IdPart);
            }
            finally { client.Disconnect(); server.Uninitialize(); }
        }

        [Fact]
        public void MachineServer_TakesProductionStartStopAndCancel()
        {
            int port;
            MachineImpl impl = new MachineImpl(Info(MachineType.MonolithicCut, out port));
            MonolithicCutServer server = new MonolithicCutServer();
            server.Initialize(impl);
            MachineClient client = MachineFactory.Connect("127.0.0.1", port, 3000);
            try
            {
                object data = null; long idPart = 0, cancelled = 0;
                var started = new ManualResetEvent(false); var stopped = new ManualResetEvent(false); var cancel = new ManualResetEvent(false);
                impl.OnProductionStart += (idProd, id, d) => { idPart = id; data = d; started.Set(); };
                impl.OnProductionStop += () => stopped.Set();
                impl.OnProductionCancel += idProd => { cancelled = idProd; cancel.Set(); };
                client.StartProduction(4, 9, new MonolithicCutProductionData(true));
                client.StopProduction();
                client.CancelProduction(4);
                Wait(started); Wait(stopped); Wait(cancel);
                Assert.Equal(9, idPart);
                Assert.True(Assert.IsType<MonolithicCutProductionData>(data).CutEnabled);
                Assert.Equal(4, cancelled);
                // user data of a type from outside the machine interface's programs is not read
                started.Reset();
                client.StartProduction(5, 9, new System.Drawing.Point(1, 2));
                Wait(started);
                Assert.Null(data);
            }
            finally { client.Disconnect(); server.Uninitialize(); }
        }

        [Fact]
        public void LoaderServer_AnswersAndPushesLoaderData()
        {
            int port;
            LoaderImpl impl = new LoaderImpl(Info(MachineType.Loader, out port));
            LoaderServer server = new LoaderServer();
            server.Initialize(impl);
            impl.PacketsAvailableOnRack = 2;
            LoaderClient client = Assert.IsType<LoaderClient>(MachineFactory.Connect("127.0.0.1", port, 3000));
            try
            {
                Assert.Equal(2, client.PacketsAvailableOnRack);
                LoaderData pushed = null;
                var changed = new ManualResetEvent(false);
                client.OnDataChanged += d => { pushed = d; changed.Set(); };
                impl.SheetAvailableOnPack = 5;
                Wait(changed);
                Assert.Equal(5, pushed.SheetAvailableOnPack);
                Assert.Equal(2, pushed.PacketsAvailableOnRack);
            }
            finally { client.Disconnect(); server.Uninitialize(); }
        }

        [Fact]
        public void Breakout_PartEnded_CarriesPartDataToTheClient()
        {
            int port;
            BreakoutImpl impl = new BreakoutImpl(Info(MachineType.Breakout, out port));
            MachineServer server = new MachineServer();
            server.Initialize(impl);
            MachineClient client = Assert.IsType<BreakoutClient>(MachineFactory.Connect("127.0.0.1", port, 3000));
            try
            {
                ProductionData part = null;
                var gotPart = new ManualResetEvent(false);
                client.OnPartProgess += d => { part = d; gotPart.Set(); };
                impl.PartEnded(1, 2, new PartData(1, 20, 21, 3210, 2250, 4));
                Wait(gotPart);
                PartData data = Assert.IsType<PartData>(part.Data);
                Assert.Equal(20, data.IdMasterGlass);
                Assert.Equal(21, data.IdGlass);
                Assert.Equal(2250, data.Sheet.SizeY);
                Assert.Equal(4, data.Sheet.Thickness);
            }
            finally { client.Disconnect(); server.Uninitialize(); }
        }

        public class Misure
        {
            public int Valore;
        }

        public class PendingOp : OperationCall, IOpCall
        {
            public Misure Args;
            public IOpResult Result { get; set; }
            public ManualResetEvent Cancelled = new ManualResetEvent(false);
            public void Cancel() { Cancelled.Set(); }
            public IOpResult WaitEnd(int timeout) { throw new NotSupportedException(); }
            public event ResultHandler Finish;
        }

        public class OpServer : MonolithicCutServer
        {
            public PendingOp Last;
            public IOpCall Misura(Misure args)
            {
                Last = new PendingOp { Args = args };
                return Last;
            }
            public void End(IOpCall op) { OperationEnds(op); }
        }

        public class OpClient : MonolithicCutClient
        {
            public Type ServerType = typeof(MonolithicCutServer);
            public OpClient(MachineClient mc) : base(mc) { }
            public IOpCall Misura(Misure args)
            {
                return ExecuteOperation(MethodBase.GetCurrentMethod(), ServerType, args);
            }
            public IOpCall Uninitialize()
            {
                return ExecuteOperation(MethodBase.GetCurrentMethod(), ServerType, null);
            }
        }

        [Fact]
        public void CountDialog_EndAnswersOk_ACancelCancels()
        {
            var call = new MsgOperationCall();
            MessageDialogTests.Answer(f => MessageDialogTests.Click(f, "buttonEnd"));
            Assert.Equal(OpResultCode.Ok, call.ShowMessage("data", 7).Code);
            MessageDialogTests.Answer(f => call.Cancel());
            Assert.Equal(OpResultCode.Canceled, call.ShowMessage("data", 7).Code);
        }

        [Fact]
        public void RemoteOperation_RunsOnTheServer_CancelsAndReturnsTheResult()
        {
            int port;
            MachineImpl impl = new MachineImpl(Info(MachineType.MonolithicCut, out port));
            OpServer server = new OpServer();
            server.Initialize(impl);
            OpClient client = new OpClient(MachineFactory.Connect("127.0.0.1", port, 3000));
            try
            {
                IOpCall op = client.Misura(new Misure { Valore = 21 });
                Assert.Equal(21, server.Last.Args.Valore);
                Assert.Equal(server.Last.OperationCode, op.OperationCode);
                op.Cancel();
                Wait(server.Last.Cancelled);
                server.Last.Result = new OpResult(new Misure { Valore = 42 }, OpResultCode.Ok, "done");
                server.End(server.Last);
                IOpResult result = op.WaitEnd(5000);
                Assert.NotNull(result);
                Assert.Equal("done", result.Message);
                Assert.Equal(42, Assert.IsType<Misure>(result.Data).Valore);
                // result data of a type from outside the machine interface's programs is not read
                IOpCall other = client.Misura(new Misure { Valore = 1 });
                server.Last.Result = new OpResult(new System.Drawing.Point(1, 2), OpResultCode.Ok, "done");
                server.End(server.Last);
                Assert.Null(other.WaitEnd(5000).Data);
            }
            finally { client.Disconnect(); server.Uninitialize(); }
        }

        [Fact]
        public void RemoteOperation_NamingTheServersOwnType_RunsOnTheServer()
        {
            int port;
            MachineImpl impl = new MachineImpl(Info(MachineType.MonolithicCut, out port));
            OpServer server = new OpServer();
            server.Initialize(impl);
            OpClient client = new OpClient(MachineFactory.Connect("127.0.0.1", port, 3000)) { ServerType = typeof(OpServer) };
            try
            {
                IOpCall op = client.Misura(new Misure { Valore = 8 });
                Assert.Equal(8, server.Last.Args.Valore);
                Assert.Equal(server.Last.OperationCode, op.OperationCode);
                // a public method that is no operation is not run, and the server goes on serving
                Assert.Throws<NetDriverObjects.NetDriverException>(() => client.Uninitialize());
                client.Misura(new Misure { Valore = 9 });
                Assert.Equal(9, server.Last.Args.Valore);
            }
            finally { client.Disconnect(); server.Uninitialize(); }
        }
    }
}

/// <summary>
/// Machine kinds, each tagged with a MachineTypeAttribute naming the client class MachineFactory
/// builds for it and the packet-code enum, which is MachinePacketCode for all eleven. Loader maps
/// to LoaderClient, MonolithicCut to MonolithicCutClient and Breakout to BreakoutClient. The other
/// eight map to MachineClient, so the factory returns the base client for them. The numbers travel
/// as Int32 in MachineInfoPacket, so changing one changes what peers decode. The enum sits in the
/// global namespace.
/// </summary>
public enum MachineType
{
    [MachineInterface.MachineType(typeof(MachineInterface.MachineClient), typeof(MachineInterface.MachinePacketCode))]
    Machine = 0,
    [MachineInterface.MachineType(typeof(MachineInterface.MachineClient), typeof(MachineInterface.MachinePacketCode))]
    AutomaticRack = 1,
    [MachineInterface.MachineType(typeof(MachineInterface.Loader.LoaderClient), typeof(MachineInterface.MachinePacketCode))]
    Loader = 2,
    [MachineInterface.MachineType(typeof(MachineInterface.MachineClient), typeof(MachineInterface.MachinePacketCode))]
    Shuttle = 3,
    [MachineInterface.MachineType(typeof(MachineInterface.MachineClient), typeof(MachineInterface.MachinePacketCode))]
    STS = 4,
    [MachineInterface.MachineType(typeof(MachineInterface.MachineClient), typeof(MachineInterface.MachinePacketCode))]
    BridgeCrane = 5,
    [MachineInterface.MachineType(typeof(MachineInterface.MonolichicCut.MonolithicCutClient), typeof(MachineInterface.MachinePacketCode))]
    MonolithicCut = 6,
    [MachineInterface.MachineType(typeof(MachineInterface.MachineClient), typeof(MachineInterface.MachinePacketCode))]
    LaminatedCut = 7,
    [MachineInterface.MachineType(typeof(MachineInterface.Breakout.BreakoutClient), typeof(MachineInterface.MachinePacketCode))]
    Breakout = 8,
    [MachineInterface.MachineType(typeof(MachineInterface.MachineClient), typeof(MachineInterface.MachinePacketCode))]
    Grinder = 9,
    [MachineInterface.MachineType(typeof(MachineInterface.MachineClient), typeof(MachineInterface.MachinePacketCode))]
    Drill = 10,
}

namespace MachineInterface
{
    public enum CycleMode
    {
        Stop = 0,
        Run = 1,
        // Name the main program (022) reports under.
        IDLE = Stop,
    }

    /// <summary>
    /// First and Last sit just outside the real codes, one below None and one above SafetyDoorOpen.
    /// </summary>
    public enum MachineErrorCodes
    {
        First = -2,
        None = -1,
        GeneralFailure = 0,
        EmergencyPressed = 1,
        DriveNotReady = 2,
        MissingAir = 3,
        MissingVacuum = 4,
        GlassSheetNotFound = 5,
        SafetyDoorOpen = 6,
        Last = 7,
        // Names the main program (022) reports under. Its error classes 2..6 (CheckMachErr) are
        // these codes' numbers; an external stop is the emergency, "no table" the missing sheet.
        MachineOk = None,
        Ok = None,
        NO_ERROR = None,
        MachineStopSequence = DriveNotReady,
        TypeCodeDoub = MissingAir,
        TypeCodeInt = MissingVacuum,
        TypeCodeStr = GlassSheetNotFound,
        TypeCodeError = SafetyDoorOpen,
        MachineStoppedExt = EmergencyPressed,
        MachineBusy = GlassSheetNotFound,
    }

    public enum MachineMode
    {
        /// <summary>
        /// Invalid is 0, so an unset MachineMode field reads as Invalid.
        /// </summary>
        Service = -1,
        Invalid = 0,
        Manual = 1,
        Automatic = 2,
        Remote = 3,
        // Names the main program (022) sets from SMRemoto: remote means the supervisor drives it.
        AUTO = Remote,
        LOCAL = Manual,
        MACHINE_IS_REMOTE = Remote,
        MACHINE_IS_LOCAL = Manual,
    }

    /// <summary>
    /// Each code names its packet class through UserPacketCodeAttribute, and the number is the wire
    /// code. Last has no packet class.
    /// </summary>
    public enum MachinePacketCode
    {
        [NetDriverObjects.UserPacketCodeAttribute(typeof(AckPacket))]
        Ack = 0,
        [NetDriverObjects.UserPacketCodeAttribute(typeof(MachineInfoPacket))]
        MachineInfo = 1,
        [NetDriverObjects.UserPacketCodeAttribute(typeof(BeginOperationPacket))]
        BeginOperation = 2,
        [NetDriverObjects.UserPacketCodeAttribute(typeof(ResultOperationPacket))]
        ResultOperation = 3,
        [NetDriverObjects.UserPacketCodeAttribute(typeof(ManageOperationPacket))]
        ManageOperation = 4,
        [NetDriverObjects.UserPacketCodeAttribute(typeof(MachineStatusPacket))]
        MachineStatus = 5,
        [NetDriverObjects.UserPacketCodeAttribute(typeof(ManageProductionPacket))]
        ManageProduction = 6,
        [NetDriverObjects.UserPacketCodeAttribute(typeof(MachineMessagePacket))]
        MessageData = 7,
        [NetDriverObjects.UserPacketCodeAttribute(typeof(MachineInterface.Loader.LoaderPacket))]
        Loader = 8,
        /// <summary>
        /// Last has no packet class, and LoaderServer ignores it.
        /// </summary>
        Last = 9,
    }

    /// <summary>
    /// Codes of the status, message and loader packets; they are the MachinePacketCode numbers,
    /// so MachinePacketAssoc decodes the packet class.
    /// </summary>
    public enum MsgCode
    {
        GetStatus = (int)MachinePacketCode.MachineStatus,
        GetMachineMessage = (int)MachinePacketCode.MessageData,
        GetLoaderData = (int)MachinePacketCode.Loader,
    }

    public enum MessageSeverity
    {
        Information = 0,
        Warning = 1,
        Error = 2,
    }

    public enum OpResultCode
    {
        Ok = 0,
        Error = 1,
        Timeout = 2,
        Canceled = 3,
    }

    public enum PartStatus
    {
        None = 0,
        Started = 1,
        Ended = 2,
    }

    public enum ProductionStatus
    {
        None = 0,
        Started = 1,
        Stopped = 2,
        Ended = 3,
    }
}

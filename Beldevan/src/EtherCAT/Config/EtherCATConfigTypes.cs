using System.Xml.Serialization;

// Classi XmlSerializer del file di configurazione del master EtherCAT: solo gli elementi che i builder compilano.
namespace Beldevan.EtherCAT.Config
{
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class EtherCATConfig { public EtherCATConfigConfig Config; }
    public class EtherCATConfigConfig
    {
        public EtherCATConfigConfigMaster Master;
        [XmlElement("Slave")] public EtherCATConfigConfigSlave[] Slave;
        [XmlElement("Cyclic")] public EtherCATConfigConfigCyclic[] Cyclic;
        public EtherCATConfigConfigProcessImage ProcessImage;
    }
    public class EtherCATConfigConfigMaster
    {
        public EtherCATConfigConfigMasterInfo Info;
        public EtherCATConfigConfigMasterMailboxStates MailboxStates;
        [XmlArrayItem("InitCmd")] public ECatCmdType[] InitCmds;
    }
    public class EtherCATConfigConfigMasterInfo
    {
        public string Name;
        [XmlElement(DataType = "hexBinary")] public byte[] Destination, Source, EtherType;
    }
    public class EtherCATConfigConfigMasterMailboxStates { public int StartAddr, Count; }
    public class EtherCATConfigConfigSlave
    {
        public EtherCATConfigConfigSlaveInfo Info;
        public EtherCATConfigConfigSlaveProcessData ProcessData;
        public EtherCATConfigConfigSlaveMailbox Mailbox;
        [XmlArrayItem("InitCmd")] public ECatCmdType[] InitCmds;
        public EtherCATConfigConfigSlavePreviousPort PreviousPort;
        public EtherCATConfigConfigSlaveDC DC;
    }
    public class EtherCATConfigConfigSlaveInfo
    {
        public string Name;
        public int PhysAddr, AutoIncAddr, VendorId, ProductCode, RevisionNo;
    }
    public class EtherCATConfigConfigSlaveDC { public bool ReferenceClock; public int CycleTime0, CycleTime1, ShiftTime; }
    public class EtherCATConfigConfigSlaveMailbox
    {
        public EtherCATConfigConfigSlaveMailboxSend Send;
        public EtherCATConfigConfigSlaveMailboxRecv Recv;
        [XmlElement("Protocol")] public EtherCATConfigConfigSlaveMailboxProtocol[] Protocol;
        public EtherCATConfigConfigSlaveMailboxCoE CoE;
    }
    public class EtherCATConfigConfigSlaveMailboxSend { public int Start, Length; }
    public class EtherCATConfigConfigSlaveMailboxRecv { public int Start, Length, PollTime, StatusBitAddr; }
    public class EtherCATConfigConfigSlaveMailboxCoE { [XmlArrayItem("InitCmd")] public EtherCATConfigConfigSlaveMailboxCoEInitCmd[] InitCmds; }
    public class EtherCATConfigConfigSlaveMailboxCoEInitCmd
    {
        [XmlElement("Transition")] public TransitionType[] Transition;
        public string Comment;
        public int Timeout, Ccs, Index, SubIndex;
        [XmlElement(DataType = "hexBinary")] public byte[] Data;
        [XmlAttribute] public bool Fixed;
        [XmlIgnore] public bool FixedSpecified;
    }
    public class EtherCATConfigConfigSlavePreviousPort
    {
        public EtherCATConfigConfigSlavePreviousPortPort Port;
        public int PhysAddr;
        [XmlAttribute] public string Selected;
    }
    public class EtherCATConfigConfigSlaveProcessData
    {
        public EtherCATConfigConfigSlaveProcessDataSend Send;
        public EtherCATConfigConfigSlaveProcessDataRecv Recv;
        public SyncManagerSettings Sm2, Sm3;
        [XmlElement("TxPdo", typeof(PdoType)), XmlElement("RxPdo", typeof(PdoType)), XmlChoiceIdentifier("ItemsElementName")]
        public PdoType[] Items;
        [XmlIgnore] public ItemsChoiceType1[] ItemsElementName;
    }
    public class EtherCATConfigConfigSlaveProcessDataSend { public int BitStart, BitLength; }
    public class EtherCATConfigConfigSlaveProcessDataRecv { public int BitStart, BitLength; }
    public class SyncManagerSettings
    {
        public SyncManagerSettingsType Type;
        public int StartAddress, ControlByte;
        public bool Enable;
        [XmlElement("Pdo")] public int[] Pdo;
    }
    public class EtherCATConfigConfigCyclic { [XmlElement("Frame")] public EtherCATConfigConfigCyclicFrame[] Frame; }
    public class EtherCATConfigConfigCyclicFrame { [XmlElement("Cmd")] public EtherCATConfigConfigCyclicFrameCmd[] Cmd; }
    public class EtherCATConfigConfigCyclicFrameCmd
    {
        [XmlElement("State")] public EtherCATConfigConfigCyclicFrameCmdState[] State;
        public string Comment;
        public int Cmd;
        [XmlElement("Adp", typeof(int)), XmlElement("Ado", typeof(int)), XmlElement("Addr", typeof(int)), XmlChoiceIdentifier("ItemsElementName")]
        public int[] Items;
        [XmlIgnore] public ItemsChoiceType2[] ItemsElementName;
        [XmlElement("Data", typeof(byte[]), DataType = "hexBinary"), XmlElement("DataLength", typeof(int))]
        public object Item;
        public int Cnt;
        [XmlIgnore] public bool CntSpecified;
        public int InputOffs, OutputOffs;
    }
    public class EtherCATConfigConfigProcessImage { public EtherCATConfigConfigProcessImageInputs Inputs; public EtherCATConfigConfigProcessImageOutputs Outputs; }
    public class EtherCATConfigConfigProcessImageInputs { public int ByteSize; [XmlElement("Variable")] public VariableType[] Variable; }
    public class EtherCATConfigConfigProcessImageOutputs { public int ByteSize; [XmlElement("Variable")] public VariableType[] Variable; }
    public class VariableType { public string Name, DataType; public int BitSize, BitOffs; }
    public class ECatCmdType
    {
        [XmlElement("Transition")] public TransitionType[] Transition;
        [System.ComponentModel.DefaultValue(false)] public bool BeforeSlave;
        public string Comment;
        public ECatCmdTypeRequires Requires;
        public int Cmd;
        [XmlElement("Adp", typeof(int)), XmlElement("Ado", typeof(int)), XmlElement("Addr", typeof(int)), XmlChoiceIdentifier("ItemsElementName")]
        public int[] Items;
        [XmlIgnore] public ItemsChoiceType[] ItemsElementName;
        // Data (byte[]) o DataLength (int): i builder assegnano l'uno o l'altro e indicizzano Data.
        [XmlElement("Data", typeof(byte[]), DataType = "hexBinary"), XmlElement("DataLength", typeof(int))]
        public dynamic Item;
        public int Cnt, Retries;
        public ECatCmdTypeValidate Validate;
    }
    public class ECatCmdTypeValidate
    {
        [XmlElement(DataType = "hexBinary")] public byte[] Data, DataMask;
        public int Timeout;
    }
    public class PdoType
    {
        public PdoTypeIndex Index;
        [XmlElement("Name")] public NameType[] Name;
        [XmlElement("Exclude")] public string[] Exclude;
        [XmlElement("Entry")] public EntryType[] Entry;
        [XmlAttribute] public bool Fixed, Mandatory, Virtual;
        [XmlAttribute] public int Sm, Su, PdoOrder, OSFac, OSMin, OSMax, OSIndexInc;
        [XmlIgnore] public bool FixedSpecified, MandatorySpecified, VirtualSpecified, SmSpecified, SuSpecified, PdoOrderSpecified, OSFacSpecified, OSMinSpecified, OSMaxSpecified, OSIndexIncSpecified;
    }
    public class PdoTypeIndex
    {
        [XmlAttribute] public bool DependOnChannel;
        [XmlIgnore] public bool DependOnChannelSpecified;
        [XmlText] public string Value;
    }
    public class EntryType
    {
        public string Index, SubIndex;
        public int BitLen;
        [XmlElement("Name")] public NameType[] Name;
        public string Comment;
        public EntryTypeDataType DataType;
    }
    public class EntryTypeDataType
    {
        [XmlAttribute] public EntryTypeDataTypeDScale DScale;
        [XmlIgnore] public bool DScaleSpecified;
        [XmlText] public string Value;
    }
    public class NameType { [XmlAttribute] public string LcId; [XmlText] public string Value; }
}

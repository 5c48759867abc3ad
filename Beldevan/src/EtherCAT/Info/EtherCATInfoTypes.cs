using System.Xml.Serialization;
using Beldevan.EtherCAT.Config;

// Classi XmlSerializer dei file di descrizione dei dispositivi EtherCAT: solo gli elementi che i builder leggono.
namespace Beldevan.EtherCAT.Info
{
    public class EtherCATInfoDescriptions
    {
        [XmlArrayItem("Device")] public DeviceType[] Devices;
        [XmlArrayItem("Module")] public EtherCATInfoDescriptionsModule[] Modules;
    }
    public class ModuleType
    {
        public ModuleTypeType Type;
        [XmlElement("TxPdo")] public PdoType[] TxPdo;
        [XmlElement("RxPdo")] public PdoType[] RxPdo;
    }
    public class ModuleTypeType { [XmlAttribute] public string ModuleIdent; [XmlText] public string Value; }
    public class VendorSpecificType { }
    public enum ItemChoiceType { ImageData16x14, ImageFile16x14, Image16x14 }
    public enum ItemChoiceType5 { ImageData16x14, ImageFile16x14, Image16x14 }
    public enum SlotTypeTreeView { }
    public class SlotTypeModuleIdent { }
    public class SlotTypeModuleClass { }
    public class DeviceType
    {
        public DeviceTypeType Type;
        public DeviceTypeInfo Info;
        [XmlElement("Fmmu")] public DeviceTypeFmmu[] Fmmu;
        [XmlElement("Sm")] public DeviceTypeSM[] Sm;
        public DeviceTypeMailbox Mailbox;
        public object Dc;
        public DeviceTypeSlots Slots;
        [XmlElement("TxPdo")] public PdoType[] TxPdo;
        [XmlElement("RxPdo")] public PdoType[] RxPdo;
    }
    public class DeviceTypeType { [XmlAttribute] public string ProductCode, RevisionNo; [XmlText] public string Value; }
    public class DeviceTypeInfo { public DeviceTypeInfoStateMachine StateMachine; }
    public class DeviceTypeInfoStateMachine { public DeviceTypeInfoStateMachineTimeout Timeout; }
    public class DeviceTypeInfoStateMachineTimeout { public int PreopTimeout, SafeopOpTimeout, BackToInitTimeout, BackToSafeopTimeout; }
    public class DeviceTypeFmmu { [XmlText] public string Value; }
    public class DeviceTypeSM { [XmlAttribute] public string StartAddress, ControlByte, DefaultSize, Enable; [XmlText] public string Value; }
    public class DeviceTypeMailbox { public DeviceTypeMailboxCoE CoE; }
    public class DeviceTypeMailboxCoE { [XmlElement("InitCmd")] public DeviceTypeMailboxCoEInitCmd[] InitCmd; [XmlAttribute] public bool PdoAssign; }
    public class DeviceTypeMailboxCoEInitCmd
    {
        [XmlElement("Transition")] public TransitionType[] Transition;
        public string Index, SubIndex;
        public DeviceTypeMailboxCoEInitCmdData Data;
        public string Comment;
        [XmlAttribute] public bool Fixed;
        [XmlIgnore] public bool FixedSpecified;
    }
    public class DeviceTypeMailboxCoEInitCmdData { [XmlText(DataType = "hexBinary")] public byte[] Value; }
    public class DeviceTypeSlots { [XmlElement("ModulePdoGroup")] public DeviceTypeSlotsModulePdoGroup[] ModulePdoGroup; }
    public class DeviceTypeSlotsModulePdoGroup { [XmlAttribute] public string Alignment, TxPdo, RxPdo; }
    public class PdoType
    {
        public PdoTypeIndex Index;
        [XmlElement("Name")] public NameType[] Name;
        [XmlElement("Exclude")] public PdoTypeExclude[] Exclude;
        [XmlElement("Entry")] public EntryType[] Entry;
        [XmlAttribute] public bool Fixed, Mandatory, Virtual;
        [XmlAttribute] public int Sm, Su, PdoOrder, OSFac, OSMin, OSMax, OSIndexInc;
        [XmlIgnore] public bool FixedSpecified, MandatorySpecified, VirtualSpecified, SmSpecified, SuSpecified, PdoOrderSpecified, OSFacSpecified, OSMinSpecified, OSMaxSpecified, OSIndexIncSpecified;
    }
    public class PdoTypeIndex
    {
        [XmlAttribute] public bool DependOnSlot;
        [XmlIgnore] public bool DependOnSlotSpecified;
        [XmlText] public string Value;
    }
    public class PdoTypeExclude { [XmlText] public string Value; }
    public class EntryType
    {
        public EntryTypeIndex Index;
        public string SubIndex;
        public int BitLen;
        [XmlElement("Name")] public NameType[] Name;
        public string Comment;
        public EntryTypeDataType DataType;
    }
    public class EntryTypeIndex { [XmlText] public string Value; }
    public class EntryTypeDataType
    {
        [XmlAttribute] public EntryTypeDataTypeDScale DScale;
        [XmlIgnore] public bool DScaleSpecified;
        [XmlText] public string Value;
    }
    public enum EntryTypeDataTypeDScale
    {
        [XmlEnum("+/-10")] Item10, [XmlEnum("0-10")] Item010, [XmlEnum("0-20")] Item020, [XmlEnum("4-20")] Item420, [XmlEnum("0.1°")] Item01,
        [XmlEnum("0-10(16)")] Item01016, [XmlEnum("0-20(16)")] Item02016, [XmlEnum("4-20(16)")] Item42016, [XmlEnum("0.01°")] Item001,
        [XmlEnum("0-5")] Item05, [XmlEnum("0-30")] Item030, [XmlEnum("0-50")] Item050, [XmlEnum("+/-5")] Item5, [XmlEnum("+/-2.5")] Item25,
        [XmlEnum("+/-100")] Item100, [XmlEnum("0-5(16)")] Item0516, [XmlEnum("0-30(16)")] Item03016, [XmlEnum("0-50(16)")] Item05016, [XmlEnum("+/-75mV")] Item75mV,
    }
}

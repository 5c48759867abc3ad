using System;
using System.Xml.Serialization;
using Beldevan.HardWare;
using System.Xml;
using Beldevan.Utili;
using Beldevan.Sistemi;
using Beldevan.Sistemi.Allarmi;

namespace Beldevan.EtherCAT.Config
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum EtherCATConfigConfigCyclicFrameCmdState
    {
        INIT,


        /// <remarks/>
        PREOP,

        /// <remarks/>
        SAFEOP,

        /// <remarks/>
        OP,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum EtherCATConfigConfigSlaveMailboxSoEInitCmdTransition
    {

        /// <remarks/>
        PS,

        /// <remarks/>
        SO,

        /// <remarks/>
        SP,

        /// <remarks/>
        OP,

        /// <remarks/>
        OS,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum EtherCATConfigConfigSlaveMailboxProtocol
    {

        /// <remarks/>
        AoE,

        /// <remarks/>
        EoE,

        /// <remarks/>
        CoE,

        /// <remarks/>
        SoE,

        /// <remarks/>
        FoE,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum EtherCATConfigConfigSlavePreviousPortPort
    {

        /// <remarks/>
        B,

        /// <remarks/>
        C,

        /// <remarks/>
        D,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum ECatCmdTypeRequires
    {

        /// <remarks/>
        frame,

        /// <remarks/>
        cycle,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum EntryTypeDataTypeDScale
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("+/-10")]
        Item10,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0-10")]
        Item010,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0-20")]
        Item020,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4-20")]
        Item420,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0.1°")]
        Item01,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {

        /// <remarks/>
        Addr,

        /// <remarks/>
        Ado,

        /// <remarks/>
        Adp,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {

        /// <remarks/>
        RxPdo,

        /// <remarks/>
        TxPdo,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {

        /// <remarks/>
        Addr,

        /// <remarks/>
        Ado,

        /// <remarks/>
        Adp,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum PhysicsType
    {

        /// <remarks/>
        YY,

        /// <remarks/>
        YKY,

        /// <remarks/>
        YYY,

        /// <remarks/>
        YYK,

        /// <remarks/>
        YK,

        /// <remarks/>
        BB,

        /// <remarks/>
        BKB,

        /// <remarks/>
        BK,

        /// <remarks/>
        KY,

        /// <remarks/>
        KK,

        /// <remarks/>
        YYYY,

        /// <remarks/>
        YKYY,

        /// <remarks/>
        YYKY,

        /// <remarks/>
        YYYK,

        /// <remarks/>
        YKKY,

        /// <remarks/>
        YYKK,

        /// <remarks/>
        YKYK,

        /// <remarks/>
        YKKK,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum SyncManagerSettingsType
    {

        /// <remarks/>
        MBoxOut,

        /// <remarks/>
        MBoxIn,

        /// <remarks/>
        Outputs,

        /// <remarks/>
        Inputs,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum TransitionType
    {

        /// <remarks/>
        PS,

        /// <remarks/>
        SO,

        /// <remarks/>
        SP,

        /// <remarks/>
        OP,

        /// <remarks/>
        OS,

        /// <remarks/>
        IP,

        /// <remarks/>
        PO,

        /// <remarks/>
        PI,

        /// <remarks/>
        SI,

        /// <remarks/>
        OI,

        /// <remarks/>
        IB,

        /// <remarks/>
        BI,

        /// <remarks/>
        II,

        /// <remarks/>
        PP,
    }
}

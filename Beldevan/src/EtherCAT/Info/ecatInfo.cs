using System;
using Beldevan.EtherCAT.Config;
using System.Xml.Serialization;
using Beldevan.HardWare;

namespace Beldevan.EtherCAT.Info
{
    // per ulteriori definizioni si vedano:
    // per i DC mode..
    // C:\Temp\temp\ESI_EK1200_V4.7.4_71\Slaves\dev_uc41.xml
    // definizione dei SM
    // C:\Temp\temp\ESI_EK1200_V4.7.4_71\Devtypes.xml
    // definizione dei VendorId e ProductCode
    // C:\TwinCAT\Io\EtherCAT\ELxxxx.xml
    // XML_EtherCAT_Generated\XML_Process_Data_000203CC_0000251D.xml



    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum DeviceTypeMailboxCoEInitCmdTransition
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
    public enum DeviceTypeMailboxSoEInitCmdTransition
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
    public enum DeviceTypeMailboxAoEInitCmdTransition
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
    public enum DeviceTypeMailboxEoEInitCmdTransition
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
    public enum DeviceTypeTypeCheckRevisionNo
    {

        /// <remarks/>
        NONE,

        /// <remarks/>
        EQ,

        /// <remarks/>
        EQ_OR_G,

        /// <remarks/>
        LW_EQ,

        /// <remarks/>
        LW_EQ_HW_EQ_OR_G,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum DeviceTypeTypeCheckProductCode
    {

        /// <remarks/>
        NONE,

        /// <remarks/>
        EQ,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum DeviceTypeTypeCheckSerialNo
    {

        /// <remarks/>
        NONE,

        /// <remarks/>
        EQ,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum DeviceTypeSlotsIdentifyModuleBy
    {

        /// <remarks/>
        ModuleIdent,

        /// <remarks/>
        IdentityObjekt,
    }
}

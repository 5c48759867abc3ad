using System.Xml.Serialization;

namespace Beldevan.EtherCAT.Info
{

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class EtherCATInfo {
    
    private string[] infoReferenceField;
    
    private EtherCATInfoVendor vendorField;
    
    private EtherCATInfoDescriptions descriptionsField;
    
    private string versionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("InfoReference")]
    public string[] InfoReference {
        get {
            return this.infoReferenceField;
        }
        set {
            this.infoReferenceField = value;
        }
    }
    
    /// <remarks/>
    public EtherCATInfoVendor Vendor {
        get {
            return this.vendorField;
        }
        set {
            this.vendorField = value;
        }
    }
    
    /// <remarks/>
    public EtherCATInfoDescriptions Descriptions {
        get {
            return this.descriptionsField;
        }
        set {
            this.descriptionsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class EtherCATInfoVendor : VendorType {
    
    private int fileVersionField;
    
    private bool fileVersionFieldSpecified;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int FileVersion {
        get {
            return this.fileVersionField;
        }
        set {
            this.fileVersionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool FileVersionSpecified {
        get {
            return this.fileVersionFieldSpecified;
        }
        set {
            this.fileVersionFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class VendorType {
    
    private string idField;
    
    private NameType[] nameField;

    private NameType[] commentField;
    
    private NameType[] uRLField;
    
    private string descriptionURLField;
    
    private object itemField;
    
    private ItemChoiceType itemElementNameField;
    
    private VendorSpecificType vendorSpecificField;
    
    private string uniqueNameField;

    /// <remarks/>
    public string Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Name")]
    public NameType[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Comment")]
    public NameType[] Comment {
        get {
            return this.commentField;
        }
        set {
            this.commentField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("URL")]
    public NameType[] URL {
        get {
            return this.uRLField;
        }
        set {
            this.uRLField = value;
        }
    }
    
    /// <remarks/>
    public string DescriptionURL {
        get {
            return this.descriptionURLField;
        }
        set {
            this.descriptionURLField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ImageData16x14", typeof(byte[]), DataType="hexBinary")]
    [System.Xml.Serialization.XmlElementAttribute("ImageFile16x14", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("Image16x14", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    /// <remarks/>
    public VendorSpecificType VendorSpecific {
        get {
            return this.vendorSpecificField;
        }
        set {
            this.vendorSpecificField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string UniqueName {
        get {
            return this.uniqueNameField;
        }
        set {
            this.uniqueNameField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class NameType {
    
    private string lcIdField;
    
    private string valueField;
    
    public NameType() {
        this.lcIdField = "1033";
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    [System.ComponentModel.DefaultValueAttribute("1033")]
    public string LcId {
        get {
            return this.lcIdField;
        }
        set {
            this.lcIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class SlotType {
    
    private NameType[] nameField;
    
    private object[] itemsField;
    
    private object itemField;
    
    private ItemChoiceType5 itemElementNameField;
    
    private string slotGroupField;
    
    private string minInstancesField;
    
    private string maxInstancesField;
    
    private string slotPdoIncrementField;
    
    private string slotGroupPdoIncrementField;
    
    private string slotIndexIncrementField;
    
    private string slotGroupIndexIncrementField;
    
    private SlotTypeTreeView treeViewField;
    
    private bool treeViewFieldSpecified;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Name")]
    public NameType[] Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ModuleIdent", typeof(SlotTypeModuleIdent))]
    [System.Xml.Serialization.XmlElementAttribute("ModuleClass", typeof(SlotTypeModuleClass))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ImageData16x14", typeof(byte[]), DataType="hexBinary")]
    [System.Xml.Serialization.XmlElementAttribute("ImageFile16x14", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("Image16x14", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType5 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SlotGroup {
        get {
            return this.slotGroupField;
        }
        set {
            this.slotGroupField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MinInstances {
        get {
            return this.minInstancesField;
        }
        set {
            this.minInstancesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MaxInstances {
        get {
            return this.maxInstancesField;
        }
        set {
            this.maxInstancesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SlotPdoIncrement {
        get {
            return this.slotPdoIncrementField;
        }
        set {
            this.slotPdoIncrementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SlotGroupPdoIncrement {
        get {
            return this.slotGroupPdoIncrementField;
        }
        set {
            this.slotGroupPdoIncrementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SlotIndexIncrement {
        get {
            return this.slotIndexIncrementField;
        }
        set {
            this.slotIndexIncrementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SlotGroupIndexIncrement {
        get {
            return this.slotGroupIndexIncrementField;
        }
        set {
            this.slotGroupIndexIncrementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public SlotTypeTreeView TreeView {
        get {
            return this.treeViewField;
        }
        set {
            this.treeViewField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TreeViewSpecified {
        get {
            return this.treeViewFieldSpecified;
        }
        set {
            this.treeViewFieldSpecified = value;
        }
    }
}

}

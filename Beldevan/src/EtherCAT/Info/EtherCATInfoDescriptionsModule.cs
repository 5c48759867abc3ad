using System.Xml.Serialization;

namespace Beldevan.EtherCAT.Info
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class EtherCATInfoDescriptionsModule : ModuleType {
        
        private string crc32Field;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Crc32 {
            get {
                return this.crc32Field;
            }
            set {
                this.crc32Field = value;
            }
        }
    }
}

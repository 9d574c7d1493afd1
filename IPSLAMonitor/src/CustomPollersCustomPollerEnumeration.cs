namespace IPSLAMonitor {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CustomPollersCustomPollerEnumeration {
        
        private uint rawValueField;
        
        private string textValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint RawValue {
            get {
                return this.rawValueField;
            }
            set {
                this.rawValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TextValue {
            get {
                return this.textValueField;
            }
            set {
                this.textValueField = value;
            }
        }
    }
}

namespace IPSLAMonitor {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CustomPollers {
        
        private CustomPollersCustomPoller[] customPollerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CustomPoller")]
        public CustomPollersCustomPoller[] CustomPoller {
            get {
                return this.customPollerField;
            }
            set {
                this.customPollerField = value;
            }
        }
    }
}

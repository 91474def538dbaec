namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class CheckTableAfterSelect {
        
        private string factorIdField;
        
        private string factorNumberField;
        
        /// <remarks/>
        public string FactorId {
            get {
                return this.factorIdField;
            }
            set {
                this.factorIdField = value;
            }
        }
        
        /// <remarks/>
        public string FactorNumber {
            get {
                return this.factorNumberField;
            }
            set {
                this.factorNumberField = value;
            }
        }
    }
}

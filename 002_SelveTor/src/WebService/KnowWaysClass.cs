namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class KnowWaysClass {
        
        private string idField;
        
        private string wayTextField;
        
        private string resMessageField;
        
        private int resIdField;
        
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
        public string WayText {
            get {
                return this.wayTextField;
            }
            set {
                this.wayTextField = value;
            }
        }
        
        /// <remarks/>
        public string ResMessage {
            get {
                return this.resMessageField;
            }
            set {
                this.resMessageField = value;
            }
        }
        
        /// <remarks/>
        public int ResId {
            get {
                return this.resIdField;
            }
            set {
                this.resIdField = value;
            }
        }
    }
}

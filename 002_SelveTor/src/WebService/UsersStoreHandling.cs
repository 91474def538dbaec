namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class UsersStoreHandling {
        
        private int idField;
        
        private string saveDateField;
        
        private string saveUserField;
        
        private string storageIdField;
        
        private string commentField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string SaveDate {
            get {
                return this.saveDateField;
            }
            set {
                this.saveDateField = value;
            }
        }
        
        /// <remarks/>
        public string SaveUser {
            get {
                return this.saveUserField;
            }
            set {
                this.saveUserField = value;
            }
        }
        
        /// <remarks/>
        public string StorageId {
            get {
                return this.storageIdField;
            }
            set {
                this.storageIdField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
}

namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class CheckTableInvoiceAfterSelect {
        
        private string factorIdField;
        
        private string factorNumberField;
        
        private decimal totalToPayAmountsField;
        
        private string customerFullNameField;
        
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
        
        /// <remarks/>
        public decimal TotalToPayAmounts {
            get {
                return this.totalToPayAmountsField;
            }
            set {
                this.totalToPayAmountsField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerFullName {
            get {
                return this.customerFullNameField;
            }
            set {
                this.customerFullNameField = value;
            }
        }
    }
}

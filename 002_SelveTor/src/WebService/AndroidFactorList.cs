namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class AndroidFactorList {
        
        private string idField;
        
        private string factorNumberField;
        
        private string customerFullNameField;
        
        private string factorTypeField;
        
        private string factorTypeTextField;
        
        private string remainAccountField;
        
        private string tableIdField;
        
        private string finalAmountField;
        
        private int tableStatusField;
        
        private decimal taxAmountField;
        
        private decimal discountAmountField;
        
        private string userNameField;
        
        private long userIdField;
        
        private int tableNumberField;
        
        private string persianDateTimeField;
        
        private decimal totalAmountField;
        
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
        public string FactorNumber {
            get {
                return this.factorNumberField;
            }
            set {
                this.factorNumberField = value;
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
        
        /// <remarks/>
        public string FactorType {
            get {
                return this.factorTypeField;
            }
            set {
                this.factorTypeField = value;
            }
        }
        
        /// <remarks/>
        public string FactorTypeText {
            get {
                return this.factorTypeTextField;
            }
            set {
                this.factorTypeTextField = value;
            }
        }
        
        /// <remarks/>
        public string RemainAccount {
            get {
                return this.remainAccountField;
            }
            set {
                this.remainAccountField = value;
            }
        }
        
        /// <remarks/>
        public string TableId {
            get {
                return this.tableIdField;
            }
            set {
                this.tableIdField = value;
            }
        }
        
        /// <remarks/>
        public string FinalAmount {
            get {
                return this.finalAmountField;
            }
            set {
                this.finalAmountField = value;
            }
        }
        
        /// <remarks/>
        public int TableStatus {
            get {
                return this.tableStatusField;
            }
            set {
                this.tableStatusField = value;
            }
        }
        
        /// <remarks/>
        public decimal TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public long UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public int TableNumber {
            get {
                return this.tableNumberField;
            }
            set {
                this.tableNumberField = value;
            }
        }
        
        /// <remarks/>
        public string PersianDateTime {
            get {
                return this.persianDateTimeField;
            }
            set {
                this.persianDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }
    }
}

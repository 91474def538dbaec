namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class FactorItems_ForReport {
        
        private string factorIdField;
        
        private System.DateTime factorDateField;
        
        private string persianFactorDateField;
        
        private string persianFactorTimeField;
        
        private string factorNumberField;
        
        private string productNameField;
        
        private string productCountField;
        
        private string onePriceField;
        
        private string totalPriceField;
        
        private string discountPrecentField;
        
        private string discountAmountField;
        
        private string finalPriceField;
        
        private string remainGrantField;
        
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
        public System.DateTime FactorDate {
            get {
                return this.factorDateField;
            }
            set {
                this.factorDateField = value;
            }
        }
        
        /// <remarks/>
        public string PersianFactorDate {
            get {
                return this.persianFactorDateField;
            }
            set {
                this.persianFactorDateField = value;
            }
        }
        
        /// <remarks/>
        public string PersianFactorTime {
            get {
                return this.persianFactorTimeField;
            }
            set {
                this.persianFactorTimeField = value;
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
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        public string ProductCount {
            get {
                return this.productCountField;
            }
            set {
                this.productCountField = value;
            }
        }
        
        /// <remarks/>
        public string OnePrice {
            get {
                return this.onePriceField;
            }
            set {
                this.onePriceField = value;
            }
        }
        
        /// <remarks/>
        public string TotalPrice {
            get {
                return this.totalPriceField;
            }
            set {
                this.totalPriceField = value;
            }
        }
        
        /// <remarks/>
        public string DiscountPrecent {
            get {
                return this.discountPrecentField;
            }
            set {
                this.discountPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        /// <remarks/>
        public string FinalPrice {
            get {
                return this.finalPriceField;
            }
            set {
                this.finalPriceField = value;
            }
        }
        
        /// <remarks/>
        public string RemainGrant {
            get {
                return this.remainGrantField;
            }
            set {
                this.remainGrantField = value;
            }
        }
    }
}

namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class CustomerSimalarItems {
        
        private string t_customerIDField;
        
        private string customerNumberField;
        
        private string t_nameField;
        
        private string t_surnameField;
        
        private string t_mobileField;
        
        private string t_phoneField;
        
        private string t_countryField;
        
        private string discountPrecentField;
        
        private string discountAmountField;
        
        private string remainGrantsField;
        
        /// <remarks/>
        public string t_customerID {
            get {
                return this.t_customerIDField;
            }
            set {
                this.t_customerIDField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerNumber {
            get {
                return this.customerNumberField;
            }
            set {
                this.customerNumberField = value;
            }
        }
        
        /// <remarks/>
        public string t_name {
            get {
                return this.t_nameField;
            }
            set {
                this.t_nameField = value;
            }
        }
        
        /// <remarks/>
        public string t_surname {
            get {
                return this.t_surnameField;
            }
            set {
                this.t_surnameField = value;
            }
        }
        
        /// <remarks/>
        public string t_mobile {
            get {
                return this.t_mobileField;
            }
            set {
                this.t_mobileField = value;
            }
        }
        
        /// <remarks/>
        public string t_phone {
            get {
                return this.t_phoneField;
            }
            set {
                this.t_phoneField = value;
            }
        }
        
        /// <remarks/>
        public string t_country {
            get {
                return this.t_countryField;
            }
            set {
                this.t_countryField = value;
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
        public string RemainGrants {
            get {
                return this.remainGrantsField;
            }
            set {
                this.remainGrantsField = value;
            }
        }
    }
}

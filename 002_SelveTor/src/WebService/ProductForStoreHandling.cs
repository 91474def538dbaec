namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class ProductForStoreHandling {
        
        private string t_productIDField;
        
        private string t_productField;
        
        private string t_barcodeField;
        
        private string t_ExTax_sField;
        
        private string storeCountField;
        
        private string systemCountField;
        
        private string differenceCountField;
        
        private string itemCommentField;
        
        private string onePriceField;
        
        private string lastPurchasePriceField;
        
        /// <remarks/>
        public string t_productID {
            get {
                return this.t_productIDField;
            }
            set {
                this.t_productIDField = value;
            }
        }
        
        /// <remarks/>
        public string t_product {
            get {
                return this.t_productField;
            }
            set {
                this.t_productField = value;
            }
        }
        
        /// <remarks/>
        public string t_barcode {
            get {
                return this.t_barcodeField;
            }
            set {
                this.t_barcodeField = value;
            }
        }
        
        /// <remarks/>
        public string t_ExTax_s {
            get {
                return this.t_ExTax_sField;
            }
            set {
                this.t_ExTax_sField = value;
            }
        }
        
        /// <remarks/>
        public string StoreCount {
            get {
                return this.storeCountField;
            }
            set {
                this.storeCountField = value;
            }
        }
        
        /// <remarks/>
        public string SystemCount {
            get {
                return this.systemCountField;
            }
            set {
                this.systemCountField = value;
            }
        }
        
        /// <remarks/>
        public string DifferenceCount {
            get {
                return this.differenceCountField;
            }
            set {
                this.differenceCountField = value;
            }
        }
        
        /// <remarks/>
        public string ItemComment {
            get {
                return this.itemCommentField;
            }
            set {
                this.itemCommentField = value;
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
        public string LastPurchasePrice {
            get {
                return this.lastPurchasePriceField;
            }
            set {
                this.lastPurchasePriceField = value;
            }
        }
    }
}

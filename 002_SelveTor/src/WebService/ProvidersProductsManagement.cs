namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class ProvidersProductsManagement {
        
        private string productIdField;
        
        private string productNameField;
        
        private string remainCountField;
        
        private string sellPriceField;
        
        private bool withDiscountField;
        
        private float discountPrecentField;
        
        private string disAmountField;
        
        private string finalPriceField;
        
        private byte[] imageDataField;
        
        private string commentField;
        
        private string barcodeField;
        
        private string sellPrice2Field;
        
        private string productGroupIdField;
        
        private string productName2Field;
        
        private string productUnitField;
        
        private string productGroupField;
        
        private string productCommentField;
        
        private string persianExpireDateField;
        
        private string persianCreatedDateField;
        
        /// <remarks/>
        public string ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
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
        public string RemainCount {
            get {
                return this.remainCountField;
            }
            set {
                this.remainCountField = value;
            }
        }
        
        /// <remarks/>
        public string SellPrice {
            get {
                return this.sellPriceField;
            }
            set {
                this.sellPriceField = value;
            }
        }
        
        /// <remarks/>
        public bool WithDiscount {
            get {
                return this.withDiscountField;
            }
            set {
                this.withDiscountField = value;
            }
        }
        
        /// <remarks/>
        public float DiscountPrecent {
            get {
                return this.discountPrecentField;
            }
            set {
                this.discountPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string DisAmount {
            get {
                return this.disAmountField;
            }
            set {
                this.disAmountField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ImageData {
            get {
                return this.imageDataField;
            }
            set {
                this.imageDataField = value;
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
        
        /// <remarks/>
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        /// <remarks/>
        public string SellPrice2 {
            get {
                return this.sellPrice2Field;
            }
            set {
                this.sellPrice2Field = value;
            }
        }
        
        /// <remarks/>
        public string ProductGroupId {
            get {
                return this.productGroupIdField;
            }
            set {
                this.productGroupIdField = value;
            }
        }
        
        /// <remarks/>
        public string ProductName2 {
            get {
                return this.productName2Field;
            }
            set {
                this.productName2Field = value;
            }
        }
        
        /// <remarks/>
        public string ProductUnit {
            get {
                return this.productUnitField;
            }
            set {
                this.productUnitField = value;
            }
        }
        
        /// <remarks/>
        public string ProductGroup {
            get {
                return this.productGroupField;
            }
            set {
                this.productGroupField = value;
            }
        }
        
        /// <remarks/>
        public string ProductComment {
            get {
                return this.productCommentField;
            }
            set {
                this.productCommentField = value;
            }
        }
        
        /// <remarks/>
        public string PersianExpireDate {
            get {
                return this.persianExpireDateField;
            }
            set {
                this.persianExpireDateField = value;
            }
        }
        
        /// <remarks/>
        public string PersianCreatedDate {
            get {
                return this.persianCreatedDateField;
            }
            set {
                this.persianCreatedDateField = value;
            }
        }
    }
}

namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class ProductsList {
        
        private string productsCodeField;
        
        private string productsNameField;
        
        private string sellPriceAfterDiscountField;
        
        /// <remarks/>
        public string ProductsCode {
            get {
                return this.productsCodeField;
            }
            set {
                this.productsCodeField = value;
            }
        }
        
        /// <remarks/>
        public string ProductsName {
            get {
                return this.productsNameField;
            }
            set {
                this.productsNameField = value;
            }
        }
        
        /// <remarks/>
        public string SellPriceAfterDiscount {
            get {
                return this.sellPriceAfterDiscountField;
            }
            set {
                this.sellPriceAfterDiscountField = value;
            }
        }
    }
}

namespace SelveTor.WebService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public partial class GetPriceCheckerStartParams {
        
        private byte[] logoField;
        
        private byte[] priceCheckerField;
        
        private string shopNameField;
        
        private double timerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Logo {
            get {
                return this.logoField;
            }
            set {
                this.logoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PriceChecker {
            get {
                return this.priceCheckerField;
            }
            set {
                this.priceCheckerField = value;
            }
        }
        
        /// <remarks/>
        public string ShopName {
            get {
                return this.shopNameField;
            }
            set {
                this.shopNameField = value;
            }
        }
        
        /// <remarks/>
        public double Timer {
            get {
                return this.timerField;
            }
            set {
                this.timerField = value;
            }
        }
    }
}

#pragma warning disable 1591

namespace SelveTor.BradetoCustomerWebRefrence2 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebService2Soap", Namespace="http://tempuri.org/")]
    public partial class WebService2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebService2() {
            this.Url = "http://" + SelveTor.Classes.Params.WebServiceURL + "/";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Get_ActivationSerial", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivationMethodResult Get_ActivationSerial(string EncodedKey, ProgramCodes ProgramCode, string PackNumber, string CustomerCode, string DBName, SystemTypes SystemType, string Model, string SystemCode, string MacAddress, int AppVersion, string Reserved1, string Reserved2) {
            object[] results = this.Invoke("Get_ActivationSerial", new object[] {
                        EncodedKey,
                        ProgramCode,
                        PackNumber,
                        CustomerCode,
                        DBName,
                        SystemType,
                        Model,
                        SystemCode,
                        MacAddress,
                        AppVersion,
                        Reserved1,
                        Reserved2});
            return ((ActivationMethodResult)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ActivationMethodResult {
        
        private int resIdField;
        
        private string resMessageField;
        
        private string activationSerialField;
        
        /// <remarks/>
        public int ResId {
            get {
                return this.resIdField;
            }
            set {
                this.resIdField = value;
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
        public string ActivationSerial {
            get {
                return this.activationSerialField;
            }
            set {
                this.activationSerialField = value;
            }
        }
    }
}

#pragma warning restore 1591

namespace SelveTor.WebReference {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CheckSystemResult {
        
        private int resIdField;
        
        private string resMessageField;
        
        private bool isActiveField;
        
        private string agentSupportPhoneField;
        
        private string centralSupportPhoneField;
        
        private string aboutPackField;
        
        private string showUrlLinkField;
        
        private string agentNameField;
        
        private string personNameField;
        
        private string personNationalCodeField;
        
        private string personMobileField;
        
        private string personBirthDateField;
        
        private string bannerField;
        
        private string bannerUrlField;
        
        private SubtitleMessage[] subtitleMessagesField;
        
        private BradetoNews[] bradeto_NewsField;
        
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
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public string AgentSupportPhone {
            get {
                return this.agentSupportPhoneField;
            }
            set {
                this.agentSupportPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string CentralSupportPhone {
            get {
                return this.centralSupportPhoneField;
            }
            set {
                this.centralSupportPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string AboutPack {
            get {
                return this.aboutPackField;
            }
            set {
                this.aboutPackField = value;
            }
        }
        
        /// <remarks/>
        public string ShowUrlLink {
            get {
                return this.showUrlLinkField;
            }
            set {
                this.showUrlLinkField = value;
            }
        }
        
        /// <remarks/>
        public string AgentName {
            get {
                return this.agentNameField;
            }
            set {
                this.agentNameField = value;
            }
        }
        
        /// <remarks/>
        public string PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }
        
        /// <remarks/>
        public string PersonNationalCode {
            get {
                return this.personNationalCodeField;
            }
            set {
                this.personNationalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string PersonMobile {
            get {
                return this.personMobileField;
            }
            set {
                this.personMobileField = value;
            }
        }
        
        /// <remarks/>
        public string PersonBirthDate {
            get {
                return this.personBirthDateField;
            }
            set {
                this.personBirthDateField = value;
            }
        }
        
        /// <remarks/>
        public string Banner {
            get {
                return this.bannerField;
            }
            set {
                this.bannerField = value;
            }
        }
        
        /// <remarks/>
        public string BannerUrl {
            get {
                return this.bannerUrlField;
            }
            set {
                this.bannerUrlField = value;
            }
        }
        
        /// <remarks/>
        public SubtitleMessage[] SubtitleMessages {
            get {
                return this.subtitleMessagesField;
            }
            set {
                this.subtitleMessagesField = value;
            }
        }
        
        /// <remarks/>
        public BradetoNews[] Bradeto_News {
            get {
                return this.bradeto_NewsField;
            }
            set {
                this.bradeto_NewsField = value;
            }
        }
    }
}

#pragma warning disable 1591

namespace SelveTor.WebReference {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Close_AccYear_FromBradetoCompletedEventHandler(object sender, Close_AccYear_FromBradetoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Connect_To_WebServiceCompletedEventHandler(object sender, Connect_To_WebServiceCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Error_RunScripts_BradetoCompletedEventHandler(object sender, Error_RunScripts_BradetoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void FillCustomerInformationCompletedEventHandler(object sender, FillCustomerInformationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ForgetPassApps {
        
        /// <remarks/>
        Bradeto=0,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void ForgetPass_FromBradetoAppsCompletedEventHandler(object sender, ForgetPass_FromBradetoAppsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetBradetoOnlineUpdaterFileCompletedEventHandler(object sender, GetBradetoOnlineUpdaterFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetDeviceCodeByMacAddressCompletedEventHandler(object sender, GetDeviceCodeByMacAddressCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetImageByBarcodeCompletedEventHandler(object sender, GetImageByBarcodeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetMoadian_AllserviceStuffCompletedEventHandler(object sender, GetMoadian_AllserviceStuffCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetRemoteFileCompletedEventHandler(object sender, GetRemoteFileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetSendDateToCustomerInformationCompletedEventHandler(object sender, GetSendDateToCustomerInformationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_ActivateSerial_BySystemCode2CompletedEventHandler(object sender, Get_ActivateSerial_BySystemCode2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_ActivationSerialCompletedEventHandler(object sender, Get_ActivationSerialCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_CountOfItems_ForPackNumberCompletedEventHandler(object sender, Get_CountOfItems_ForPackNumberCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_HelpUrl_For_BradetoAppFormCompletedEventHandler(object sender, Get_HelpUrl_For_BradetoAppFormCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_KnowWays_FromBradetoCompletedEventHandler(object sender, Get_KnowWays_FromBradetoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_MenuOnline_FactorsCompletedEventHandler(object sender, Get_MenuOnline_FactorsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_New_BradetoNews_ForMeCompletedEventHandler(object sender, Get_New_BradetoNews_ForMeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_OnlineHelpVideo_UrlCompletedEventHandler(object sender, Get_OnlineHelpVideo_UrlCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_OnlinePaySupportAmount_UrlCompletedEventHandler(object sender, Get_OnlinePaySupportAmount_UrlCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_Pack_CountDay_SupportCompletedEventHandler(object sender, Get_Pack_CountDay_SupportCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_PortalCustomer_UrlCompletedEventHandler(object sender, Get_PortalCustomer_UrlCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_PosInfo_FromBradetoCompletedEventHandler(object sender, Get_PosInfo_FromBradetoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_SMSAccountInfoCompletedEventHandler(object sender, Get_SMSAccountInfoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_SMSAccount_CreditCompletedEventHandler(object sender, Get_SMSAccount_CreditCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_SMSLineRequest_UrlCompletedEventHandler(object sender, Get_SMSLineRequest_UrlCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_SMSLineRequest_Url_NewCompletedEventHandler(object sender, Get_SMSLineRequest_Url_NewCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_ServerSql_ConnectionInfoCompletedEventHandler(object sender, Get_ServerSql_ConnectionInfoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_System_Serial2CompletedEventHandler(object sender, Get_System_Serial2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_System_Serial_ByNetCompletedEventHandler(object sender, Get_System_Serial_ByNetCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_UrlsCompletedEventHandler(object sender, Get_UrlsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_VersionListsCompletedEventHandler(object sender, Get_VersionListsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void InActive_SystemCompletedEventHandler(object sender, InActive_SystemCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void InActive_System_ByNetCompletedEventHandler(object sender, InActive_System_ByNetCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void InsUp_Tbl_DbConnection_FromBradetoCompletedEventHandler(object sender, InsUp_Tbl_DbConnection_FromBradetoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Ins_SMS_PersonInfo_Line_FromBradetoSMSCompletedEventHandler(object sender, Ins_SMS_PersonInfo_Line_FromBradetoSMSCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Insert_BradetoNews_PacksCompletedEventHandler(object sender, Insert_BradetoNews_PacksCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MethodReultType {
        
        /// <remarks/>
        CutomerInforMation = 0,
        
        /// <remarks/>
        OnlineFactor = 1,
        
        /// <remarks/>
        OnlineMenu = 2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void BrabevelCheckDeviceCompletedEventHandler(object sender, BrabevelCheckDeviceCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void BrabevelCheckDevice_NewCompletedEventHandler(object sender, BrabevelCheckDevice_NewCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ProgramCodes {
        
        /// <remarks/>
        Bradeto = 0,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void ReasonUnistallCompletedEventHandler(object sender, ReasonUnistallCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SMSAccount_ChargeCompletedEventHandler(object sender, SMSAccount_ChargeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SaveCustomerMessage_FromBradetoFreeCompletedEventHandler(object sender, SaveCustomerMessage_FromBradetoFreeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendFactorToServerCompletedEventHandler(object sender, SendFactorToServerCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendProductMenu_FromBradetoCompletedEventHandler(object sender, SendProductMenu_FromBradetoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendSMSCompletedEventHandler(object sender, SendSMSCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendSMS_SMSLineRequest_UrlCompletedEventHandler(object sender, SendSMS_SMSLineRequest_UrlCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendSMS_SMSLineRequest_Url_NewCompletedEventHandler(object sender, SendSMS_SMSLineRequest_Url_NewCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SystemTypes {
        
        /// <remarks/>
        Bradeto_Server = 0,
        
        /// <remarks/>
        Bradeto_NetClient = 1,
        
        /// <remarks/>
        Bradeto_OrderApp = 2,
        
        /// <remarks/>
        Bradeto_InternalClient = 3,
        
        /// <remarks/>
        Bradeto_PaymentKioskApp = 4,
        
        /// <remarks/>
        Bradeto_NetClient_InternalClient = 5,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Update_CustomerInfoCompletedEventHandler(object sender, Update_CustomerInfoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum UrlNames {
        
        /// <remarks/>
        Portal_Customers = 0,
        
        /// <remarks/>
        Educational_Video = 1,
        
        /// <remarks/>
        Bradeto_StepByStep = 2,
        
        /// <remarks/>
        Bradeto_FAQ = 3,
        
        /// <remarks/>
        Bradeto_ChangeLog = 4,
        
        /// <remarks/>
        Bradeto_Remote_SecureDesk = 5,
        
        /// <remarks/>
        Bradeto_UploadFile = 6,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum WinApps {
        
        /// <remarks/>
        Bradeto = 0,
        
        /// <remarks/>
        BradetoUpdater = 1,
        
        /// <remarks/>
        BradetoSetup = 2,
        
        /// <remarks/>
        BradetoConvertor = 3,
    }
}
#pragma warning restore 1591

namespace SelveTor.BradetoCustomerWebRefrence2 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_MenuOnline_FactorsCompletedEventHandler(object sender, Get_MenuOnline_FactorsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendFactorToServerCompletedEventHandler(object sender, SendFactorToServerCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_OnlineShopApi_ForPackNumberCompletedEventHandler(object sender, Check_OnlineShopApi_ForPackNumberCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetRemoteFileCompletedEventHandler(object sender, GetRemoteFileCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_System_Serial_ByNetCompletedEventHandler(object sender, Get_System_Serial_ByNetCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Active_System_ByNetCompletedEventHandler(object sender, Active_System_ByNetCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void InActive_System_ByNetCompletedEventHandler(object sender, InActive_System_ByNetCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_System_State_Final2CompletedEventHandler(object sender, Check_System_State_Final2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_ActivationSerialCompletedEventHandler(object sender, Get_ActivationSerialCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_ActivateSerial_BySystemCode2CompletedEventHandler(object sender, Get_ActivateSerial_BySystemCode2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_UrlsCompletedEventHandler(object sender, Get_UrlsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void ReasonUnistallCompletedEventHandler(object sender, ReasonUnistallCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Connect_To_WebServiceCompletedEventHandler(object sender, Connect_To_WebServiceCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendSMSCompletedEventHandler(object sender, SendSMSCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetDeviceCodeByMacAddressCompletedEventHandler(object sender, GetDeviceCodeByMacAddressCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void CheckPackSystem_GetInfoCompletedEventHandler(object sender, CheckPackSystem_GetInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_SystemStatus_GetInfoCompletedEventHandler(object sender, Check_SystemStatus_GetInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_System_Serial2CompletedEventHandler(object sender, Get_System_Serial2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_CountOfItems_ForPackNumberCompletedEventHandler(object sender, Get_CountOfItems_ForPackNumberCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_AllowUpdate_ForBradetoPacksCompletedEventHandler(object sender, Check_AllowUpdate_ForBradetoPacksCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void BrabevelCheckDeviceCompletedEventHandler(object sender, BrabevelCheckDeviceCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_Allow_Run_WinAppCompletedEventHandler(object sender, Check_Allow_Run_WinAppCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void BradetoSendRequestSupportCompletedEventHandler(object sender, BradetoSendRequestSupportCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void CheckAndSave_CustomerInfoCompletedEventHandler(object sender, CheckAndSave_CustomerInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetMoadian_AllserviceStuffCompletedEventHandler(object sender, GetMoadian_AllserviceStuffCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_PackNumber_SupportDateCompletedEventHandler(object sender, Check_PackNumber_SupportDateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_Pack_CountDay_SupportCompletedEventHandler(object sender, Get_Pack_CountDay_SupportCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Close_AccYear_FromBradetoCompletedEventHandler(object sender, Close_AccYear_FromBradetoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_SupportTeam_PasswordCompletedEventHandler(object sender, Check_SupportTeam_PasswordCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void FillCustomerInformationCompletedEventHandler(object sender, FillCustomerInformationCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void CheckPackSystem_ForFreeCompletedEventHandler(object sender, CheckPackSystem_ForFreeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SaveCustomerMessage_FromBradetoFreeCompletedEventHandler(object sender, SaveCustomerMessage_FromBradetoFreeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetSendDateToCustomerInformationCompletedEventHandler(object sender, GetSendDateToCustomerInformationCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_KnowWays_FromBradetoCompletedEventHandler(object sender, Get_KnowWays_FromBradetoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_PosInfo_FromBradetoCompletedEventHandler(object sender, Get_PosInfo_FromBradetoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Update_CustomerInfoCompletedEventHandler(object sender, Update_CustomerInfoCompletedEventArgs e);
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SystemTypes {
        
        Bradeto_Server,
        
        Bradeto_NetClient,
        
        Bradeto_OrderApp,
        
        Bradeto_InternalClient,
        
        Bradeto_PaymentKioskApp,
        
        Bradeto_NetClient_InternalClient,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void InActive_SystemCompletedEventHandler(object sender, InActive_SystemCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void ForgetPass_FromBradetoAppsCompletedEventHandler(object sender, ForgetPass_FromBradetoAppsCompletedEventArgs e);
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ProgramCodes {
        
        Bradeto,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ForgetPassApps {
        
        Bradeto,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetBradetoOnlineUpdaterFileCompletedEventHandler(object sender, GetBradetoOnlineUpdaterFileCompletedEventArgs e);
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum WinApps {
        
        Bradeto,
        
        BradetoUpdater,
        
        BradetoSetup,
        
        BradetoConvertor,
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum UrlNames {
        
        Portal_Customers,
        
        Educational_Video,
        
        Bradeto_StepByStep,
        
        Bradeto_FAQ,
        
        Bradeto_ChangeLog,
        
        Bradeto_Remote_SecureDesk,
        
        Bradeto_UploadFile,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_VersionListsCompletedEventHandler(object sender, Get_VersionListsCompletedEventArgs e);
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum MethodReultType {
        
        CutomerInforMation,
        
        OnlineFactor,
        
        OnlineMenu,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void GetImageByBarcodeCompletedEventHandler(object sender, GetImageByBarcodeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_ServerSql_ConnectionInfoCompletedEventHandler(object sender, Get_ServerSql_ConnectionInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_HelpUrl_For_BradetoAppFormCompletedEventHandler(object sender, Get_HelpUrl_For_BradetoAppFormCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_New_BradetoNews_ForMeCompletedEventHandler(object sender, Get_New_BradetoNews_ForMeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Insert_BradetoNews_PacksCompletedEventHandler(object sender, Insert_BradetoNews_PacksCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_PortalCustomer_UrlCompletedEventHandler(object sender, Get_PortalCustomer_UrlCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_OnlinePaySupportAmount_UrlCompletedEventHandler(object sender, Get_OnlinePaySupportAmount_UrlCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_SMSAccount_CreditCompletedEventHandler(object sender, Get_SMSAccount_CreditCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SMSAccount_ChargeCompletedEventHandler(object sender, SMSAccount_ChargeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Charge_AccountCompletedEventHandler(object sender, Charge_AccountCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Change_Password_SMSAccountCompletedEventHandler(object sender, Change_Password_SMSAccountCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_SMSAccountInfoCompletedEventHandler(object sender, Get_SMSAccountInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Ins_SMS_PersonInfo_Line_FromBradetoSMSCompletedEventHandler(object sender, Ins_SMS_PersonInfo_Line_FromBradetoSMSCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_SMSLineRequest_UrlCompletedEventHandler(object sender, Get_SMSLineRequest_UrlCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_PackSMSAccountInfoCompletedEventHandler(object sender, Check_PackSMSAccountInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_ProductForPersonCompletedEventHandler(object sender, Check_ProductForPersonCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendSMS_SMSLineRequest_UrlCompletedEventHandler(object sender, SendSMS_SMSLineRequest_UrlCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendProductMenu_FromBradetoCompletedEventHandler(object sender, SendProductMenu_FromBradetoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void InsUp_Tbl_DbConnection_FromBradetoCompletedEventHandler(object sender, InsUp_Tbl_DbConnection_FromBradetoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_PackSMSAccountInfo_NewCompletedEventHandler(object sender, Check_PackSMSAccountInfo_NewCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void BrabevelCheckDevice_NewCompletedEventHandler(object sender, BrabevelCheckDevice_NewCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_SMSLineRequest_Url_NewCompletedEventHandler(object sender, Get_SMSLineRequest_Url_NewCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void SendSMS_SMSLineRequest_Url_NewCompletedEventHandler(object sender, SendSMS_SMSLineRequest_Url_NewCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Get_OnlineHelpVideo_UrlCompletedEventHandler(object sender, Get_OnlineHelpVideo_UrlCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Error_RunScripts_BradetoCompletedEventHandler(object sender, Error_RunScripts_BradetoCompletedEventArgs e);
}

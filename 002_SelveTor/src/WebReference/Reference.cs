namespace SelveTor.WebReference {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_OnlineShopApi_ForPackNumberCompletedEventHandler(object sender, Check_OnlineShopApi_ForPackNumberCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Active_System_ByNetCompletedEventHandler(object sender, Active_System_ByNetCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_System_State_Final2CompletedEventHandler(object sender, Check_System_State_Final2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void BradetoSendRequestSupportCompletedEventHandler(object sender, BradetoSendRequestSupportCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Change_Password_SMSAccountCompletedEventHandler(object sender, Change_Password_SMSAccountCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Charge_AccountCompletedEventHandler(object sender, Charge_AccountCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void CheckAndSave_CustomerInfoCompletedEventHandler(object sender, CheckAndSave_CustomerInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void CheckPackSystem_ForFreeCompletedEventHandler(object sender, CheckPackSystem_ForFreeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void CheckPackSystem_GetInfoCompletedEventHandler(object sender, CheckPackSystem_GetInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_AllowUpdate_ForBradetoPacksCompletedEventHandler(object sender, Check_AllowUpdate_ForBradetoPacksCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_Allow_Run_WinAppCompletedEventHandler(object sender, Check_Allow_Run_WinAppCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_PackNumber_SupportDateCompletedEventHandler(object sender, Check_PackNumber_SupportDateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_PackSMSAccountInfoCompletedEventHandler(object sender, Check_PackSMSAccountInfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_PackSMSAccountInfo_NewCompletedEventHandler(object sender, Check_PackSMSAccountInfo_NewCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_ProductForPersonCompletedEventHandler(object sender, Check_ProductForPersonCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_SupportTeam_PasswordCompletedEventHandler(object sender, Check_SupportTeam_PasswordCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    public delegate void Check_SystemStatus_GetInfoCompletedEventHandler(object sender, Check_SystemStatus_GetInfoCompletedEventArgs e);
}

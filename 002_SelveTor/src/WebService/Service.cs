#pragma warning disable 1591

namespace SelveTor.WebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9221.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://microsoft.com/webservices/")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Service() {
            this.Url = "http://" + SelveTor.Classes.Params.WebServiceURL + "/";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/AddProductLabelToPrintList", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddProductLabelToPrintListResult AddProductLabelToPrintList(ProductLabelPrintInfo Info, bool Update) {
            object[] results = this.Invoke("AddProductLabelToPrintList", new object[] {
                        Info,
                        Update});
            return ((AddProductLabelToPrintListResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Allow_OpenFactor_ForUser", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Allow_OpenFactor_ForUser(int Mode, string FactorIds, string UserId, int ChangeType) {
            object[] results = this.Invoke("Allow_OpenFactor_ForUser", new object[] {
                        Mode,
                        FactorIds,
                        UserId,
                        ChangeType});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/AndroidErrorLog", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AndroidErrorLog(string Part, string Message, string Stack) {
            this.Invoke("AndroidErrorLog", new object[] {
                        Part,
                        Message,
                        Stack});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/AndroidKnowWays", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KnowWaysClass[] AndroidKnowWays() {
            object[] results = this.Invoke("AndroidKnowWays", new object[0]);
            return ((KnowWaysClass[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/AssignFactorsToTable", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AssignFactorsToTable(string FactorIds, string UserId, string TableId, string PeopleCount) {
            object[] results = this.Invoke("AssignFactorsToTable", new object[] {
                        FactorIds,
                        UserId,
                        TableId,
                        PeopleCount});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Change_FactorTable", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Change_FactorTable(string FactorId, string UserId, string TableId, string PeopleCount) {
            object[] results = this.Invoke("Change_FactorTable", new object[] {
                        FactorId,
                        UserId,
                        TableId,
                        PeopleCount});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/CheckActive", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> CheckActive(string PackNumber, string SoftwareVersion, string SystemCode, int UserId, string Model, string IP, int AppVersion, ref string Error) {
            object[] results = this.Invoke("CheckActive", new object[] {
                        PackNumber,
                        SoftwareVersion,
                        SystemCode,
                        UserId,
                        Model,
                        IP,
                        AppVersion,
                        Error});
            Error = ((string)(results[1]));
            return ((System.Nullable<bool>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/CheckCompatibelVersion", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckCompatibelVersion(string Version) {
            object[] results = this.Invoke("CheckCompatibelVersion", new object[] {
                        Version});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/CheckProductCountBeforSaveFactor_IsOk", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckProductCountBeforSaveFactor_IsOk(FactorItem_Items[] Items, Factor_Items Factor, ref string Message) {
            object[] results = this.Invoke("CheckProductCountBeforSaveFactor_IsOk", new object[] {
                        Items,
                        Factor,
                        Message});
            Message = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Check_And_Save_Serial", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Check_And_Save_Serial(string SystemCode, string Serial, string Model, ref string ProgramName) {
            object[] results = this.Invoke("Check_And_Save_Serial", new object[] {
                        SystemCode,
                        Serial,
                        Model,
                        ProgramName});
            ProgramName = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Check_Coupon_Info", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Check_Coupon_Info(string CustomerId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<decimal> Total, string Code, int CouponType, ref decimal CouponAmount, ref string CouponNumber, ref string ErrorResult) {
            object[] results = this.Invoke("Check_Coupon_Info", new object[] {
                        CustomerId,
                        Total,
                        Code,
                        CouponType,
                        CouponAmount,
                        CouponNumber,
                        ErrorResult});
            CouponAmount = ((decimal)(results[1]));
            CouponNumber = ((string)(results[2]));
            ErrorResult = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Check_Need_Active", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Check_Need_Active(string AppId, ref string[] Info) {
            object[] results = this.Invoke("Check_Need_Active", new object[] {
                        AppId,
                        Info});
            Info = ((string[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Check_ReservationTable", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Check_ReservationTable(string TableId) {
            object[] results = this.Invoke("Check_ReservationTable", new object[] {
                        TableId});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Check_Table_AfterSelect_InAndroid", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckTableInvoiceAfterSelect Check_Table_AfterSelect_InAndroid(string TableId) {
            object[] results = this.Invoke("Check_Table_AfterSelect_InAndroid", new object[] {
                        TableId});
            return ((CheckTableInvoiceAfterSelect)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/CloseFactor", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> CloseFactor(int Mode, string FactorId, string UserId) {
            object[] results = this.Invoke("CloseFactor", new object[] {
                        Mode,
                        FactorId,
                        UserId});
            return ((System.Nullable<bool>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Connect_To_WebService", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Connect_To_WebService() {
            object[] results = this.Invoke("Connect_To_WebService", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/CouponItemInfo_ByNumber", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CouponItemInfo CouponItemInfo_ByNumber(string Number) {
            object[] results = this.Invoke("CouponItemInfo_ByNumber", new object[] {
                        Number});
            return ((CouponItemInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/FactorList_Items", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AndroidFactorList[] FactorList_Items(long FactorNumber, string FactorType, string Status) {
            object[] results = this.Invoke("FactorList_Items", new object[] {
                        FactorNumber,
                        FactorType,
                        Status});
            return ((AndroidFactorList[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/GetAndroidOrderUsers", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AndroidOrderUsers[] GetAndroidOrderUsers() {
            object[] results = this.Invoke("GetAndroidOrderUsers", new object[0]);
            return ((AndroidOrderUsers[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/GetPriceCheckerStartParameters", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetPriceCheckerStartParams GetPriceCheckerStartParameters() {
            object[] results = this.Invoke("GetPriceCheckerStartParameters", new object[0]);
            return ((GetPriceCheckerStartParams)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/GetTableInvoiceInfoAfterSelectInAndroid", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CheckTableInvoiceAfterSelect[] GetTableInvoiceInfoAfterSelectInAndroid(string TableId, string Mode) {
            object[] results = this.Invoke("GetTableInvoiceInfoAfterSelectInAndroid", new object[] {
                        TableId,
                        Mode});
            return ((CheckTableInvoiceAfterSelect[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Get_AndroidAppSettings", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get_AndroidAppSettings() {
            object[] results = this.Invoke("Get_AndroidAppSettings", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Get_FactorImage_Path", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get_FactorImage_Path(string FactorId, ref int ErrorType) {
            object[] results = this.Invoke("Get_FactorImage_Path", new object[] {
                        FactorId,
                        ErrorType});
            ErrorType = ((int)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Get_FactorInfo", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FactorInfo_Items[] Get_FactorInfo(string FactorId, string UserId, int OpenUserMessage) {
            object[] results = this.Invoke("Get_FactorInfo", new object[] {
                        FactorId,
                        UserId,
                        OpenUserMessage});
            return ((FactorInfo_Items[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Get_FactorItems", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FactorItem_Items[] Get_FactorItems(string FactorId) {
            object[] results = this.Invoke("Get_FactorItems", new object[] {
                        FactorId});
            return ((FactorItem_Items[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Get_Factor_ItemBytes", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FactorInfo_ForPrint Get_Factor_ItemBytes(string FactorId, ref string ErrorMessage) {
            object[] results = this.Invoke("Get_Factor_ItemBytes", new object[] {
                        FactorId,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((FactorInfo_ForPrint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Get_Settings", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Setting_Items Get_Settings(string Id) {
            object[] results = this.Invoke("Get_Settings", new object[] {
                        Id});
            return ((Setting_Items)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Get_Table_Factors", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TableFactors[] Get_Table_Factors() {
            object[] results = this.Invoke("Get_Table_Factors", new object[0]);
            return ((TableFactors[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/InActiveSystem", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InActiveSystem(string PackNumber, string SystemCode) {
            object[] results = this.Invoke("InActiveSystem", new object[] {
                        PackNumber,
                        SystemCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/InsUp_CustomerInfo", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InsUp_CustomerInfo(string CustomerId, string Name, string Mobile, string Address) {
            object[] results = this.Invoke("InsUp_CustomerInfo", new object[] {
                        CustomerId,
                        Name,
                        Mobile,
                        Address});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Leave_Factor", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Leave_Factor(string UserId, string FactorId) {
            object[] results = this.Invoke("Leave_Factor", new object[] {
                        UserId,
                        FactorId});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Login_User", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginUserResponse Login_User(LoginRequest Request) {
            object[] results = this.Invoke("Login_User", new object[] {
                        Request});
            return ((LoginUserResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Pr_Select_Customers_ByPhones", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CustomerSimalarItems[] Pr_Select_Customers_ByPhones(string Mobile) {
            object[] results = this.Invoke("Pr_Select_Customers_ByPhones", new object[] {
                        Mobile});
            return ((CustomerSimalarItems[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Pr_Select_Product_ForStoreHandling", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProductForStoreHandling[] Pr_Select_Product_ForStoreHandling(string StorageId) {
            object[] results = this.Invoke("Pr_Select_Product_ForStoreHandling", new object[] {
                        StorageId});
            return ((ProductForStoreHandling[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Pr_Select_Storages", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Storage_Items[] Pr_Select_Storages() {
            object[] results = this.Invoke("Pr_Select_Storages", new object[0]);
            return ((Storage_Items[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Pr_Up_Product_ByAndroid", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Pr_Up_Product_ByAndroid(string ProductId, string Name, string SellPrice, string WithDiscount, string DiscountPercent, string OldPrice) {
            object[] results = this.Invoke("Pr_Up_Product_ByAndroid", new object[] {
                        ProductId,
                        Name,
                        SellPrice,
                        WithDiscount,
                        DiscountPercent,
                        OldPrice});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Save_Factor", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Save_Factor(Factor_Items Factor, FactorItem_Items[] Items, FactorPayment_Items[] Payments, CouponNumbers[] Coupons) {
            object[] results = this.Invoke("Save_Factor", new object[] {
                        Factor,
                        Items,
                        Payments,
                        Coupons});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Save_Factor_Payments", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Save_Factor_Payments(FactorPayment_Items[] Payments, string FactorId) {
            object[] results = this.Invoke("Save_Factor_Payments", new object[] {
                        Payments,
                        FactorId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Save_Factor_Payments_Multi", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Save_Factor_Payments_Multi(FactorPayment_Items[] Payments, string FactorIds) {
            object[] results = this.Invoke("Save_Factor_Payments_Multi", new object[] {
                        Payments,
                        FactorIds});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/SearchPersonByName", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PersonSearchResult[] SearchPersonByName(string Name, string Mobile) {
            object[] results = this.Invoke("SearchPersonByName", new object[] {
                        Name,
                        Mobile});
            return ((PersonSearchResult[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Select_Person_LastFactorItems", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FactorItems_ForReport[] Select_Person_LastFactorItems(string CustomerId) {
            object[] results = this.Invoke("Select_Person_LastFactorItems", new object[] {
                        CustomerId});
            return ((FactorItems_ForReport[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/Send_ProductsHandeling_To_Bradeto", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Send_ProductsHandeling_To_Bradeto(ProductForStoreHandling[] Items, UsersStoreHandling Header) {
            object[] results = this.Invoke("Send_ProductsHandeling_To_Bradeto", new object[] {
                        Items,
                        Header});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://microsoft.com/webservices/productsManagements", RequestNamespace="http://microsoft.com/webservices/", ResponseNamespace="http://microsoft.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProvidersProductsManagement[] productsManagements(string Search, string Barcode) {
            object[] results = this.Invoke("productsManagements", new object[] {
                        Search,
                        Barcode});
            return ((ProvidersProductsManagement[])(results[0]));
        }
    }
}

#pragma warning restore 1591

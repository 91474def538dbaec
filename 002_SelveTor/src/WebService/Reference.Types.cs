namespace SelveTor.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class Setting_Items {
        
        private float taxPrecentField;
        
        private long taxAmountField;
        
        private float servicePrecentField;
        
        private long serviceAmountField;
        
        private float salesmanPrecentField;
        
        private long salesmanAmountField;
        
        private string salesmanPriorityField;
        
        private float deliveryPrecentField;
        
        private long deliveryAmountField;
        
        private float discountPrecentField;
        
        private long discountAmountField;
        
        private string discountPriorityField;
        
        private int discountForItemsField;
        
        private int roundFinalField;
        
        private long roundFinal_BaseAmountField;
        
        private string taxCalculateTypeField;
        
        private int serviceCalculateTypeField;
        
        private int discountCalculateTypeField;
        
        public float TaxPrecent {
            get {
                return this.taxPrecentField;
            }
            set {
                this.taxPrecentField = value;
            }
        }
        
        public long TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        public float ServicePrecent {
            get {
                return this.servicePrecentField;
            }
            set {
                this.servicePrecentField = value;
            }
        }
        
        public long ServiceAmount {
            get {
                return this.serviceAmountField;
            }
            set {
                this.serviceAmountField = value;
            }
        }
        
        public float SalesmanPrecent {
            get {
                return this.salesmanPrecentField;
            }
            set {
                this.salesmanPrecentField = value;
            }
        }
        
        public long SalesmanAmount {
            get {
                return this.salesmanAmountField;
            }
            set {
                this.salesmanAmountField = value;
            }
        }
        
        public string SalesmanPriority {
            get {
                return this.salesmanPriorityField;
            }
            set {
                this.salesmanPriorityField = value;
            }
        }
        
        public float DeliveryPrecent {
            get {
                return this.deliveryPrecentField;
            }
            set {
                this.deliveryPrecentField = value;
            }
        }
        
        public long DeliveryAmount {
            get {
                return this.deliveryAmountField;
            }
            set {
                this.deliveryAmountField = value;
            }
        }
        
        public float DiscountPrecent {
            get {
                return this.discountPrecentField;
            }
            set {
                this.discountPrecentField = value;
            }
        }
        
        public long DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        public string DiscountPriority {
            get {
                return this.discountPriorityField;
            }
            set {
                this.discountPriorityField = value;
            }
        }
        
        public int DiscountForItems {
            get {
                return this.discountForItemsField;
            }
            set {
                this.discountForItemsField = value;
            }
        }
        
        public int RoundFinal {
            get {
                return this.roundFinalField;
            }
            set {
                this.roundFinalField = value;
            }
        }
        
        public long RoundFinal_BaseAmount {
            get {
                return this.roundFinal_BaseAmountField;
            }
            set {
                this.roundFinal_BaseAmountField = value;
            }
        }
        
        public string TaxCalculateType {
            get {
                return this.taxCalculateTypeField;
            }
            set {
                this.taxCalculateTypeField = value;
            }
        }
        
        public int ServiceCalculateType {
            get {
                return this.serviceCalculateTypeField;
            }
            set {
                this.serviceCalculateTypeField = value;
            }
        }
        
        public int DiscountCalculateType {
            get {
                return this.discountCalculateTypeField;
            }
            set {
                this.discountCalculateTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class Customer_Items {
        
        private string idField;
        
        private string numberField;
        
        private string fullNameField;
        
        private string phoneField;
        
        private string addressField;
        
        private string discountPrecentField;
        
        private string discountAmountField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string DiscountPrecent {
            get {
                return this.discountPrecentField;
            }
            set {
                this.discountPrecentField = value;
            }
        }
        
        public string DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class MenuItem_Items {
        
        private string productIdField;
        
        private string titleField;
        
        private byte[] imageContentField;
        
        public string ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ImageContent {
            get {
                return this.imageContentField;
            }
            set {
                this.imageContentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class MenuGroup_Items {
        
        private string idField;
        
        private string titleField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class TableFactors {
        
        private string factorIdField;
        
        private string factorNumberField;
        
        private string customerNameField;
        
        private string timeMinuteField;
        
        private string tableIdField;
        
        private string factorStatusField;
        
        private string hour_MinuteField;
        
        private System.DateTime dateField;
        
        public string FactorId {
            get {
                return this.factorIdField;
            }
            set {
                this.factorIdField = value;
            }
        }
        
        public string FactorNumber {
            get {
                return this.factorNumberField;
            }
            set {
                this.factorNumberField = value;
            }
        }
        
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        public string TimeMinute {
            get {
                return this.timeMinuteField;
            }
            set {
                this.timeMinuteField = value;
            }
        }
        
        public string TableId {
            get {
                return this.tableIdField;
            }
            set {
                this.tableIdField = value;
            }
        }
        
        public string FactorStatus {
            get {
                return this.factorStatusField;
            }
            set {
                this.factorStatusField = value;
            }
        }
        
        public string Hour_Minute {
            get {
                return this.hour_MinuteField;
            }
            set {
                this.hour_MinuteField = value;
            }
        }
        
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class Table_Items {
        
        private string idField;
        
        private string numberField;
        
        private string nameField;
        
        private string factorIdField;
        
        private string factorNumberField;
        
        private string customerNameField;
        
        private string timeMinuteField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string FactorId {
            get {
                return this.factorIdField;
            }
            set {
                this.factorIdField = value;
            }
        }
        
        public string FactorNumber {
            get {
                return this.factorNumberField;
            }
            set {
                this.factorNumberField = value;
            }
        }
        
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        public string TimeMinute {
            get {
                return this.timeMinuteField;
            }
            set {
                this.timeMinuteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class Hall_Items {
        
        private string idField;
        
        private string nameField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class ColumnsInfo {
        
        private int tableColumnsIdField;
        
        private int userIdField;
        
        private int tableIdField;
        
        private string columnNamesField;
        
        public int TableColumnsId {
            get {
                return this.tableColumnsIdField;
            }
            set {
                this.tableColumnsIdField = value;
            }
        }
        
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public int TableId {
            get {
                return this.tableIdField;
            }
            set {
                this.tableIdField = value;
            }
        }
        
        public string ColumnNames {
            get {
                return this.columnNamesField;
            }
            set {
                this.columnNamesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class CC_Settings {
        
        private string idField;
        
        private int cCTypeField;
        
        private int grantTypeField;
        
        private int resetGrantsAfterField;
        
        private float resetGrantField;
        
        private bool sendToServerField;
        
        private int cardTypeField;
        
        private int openReadCardFormField;
        
        private int grantToMoneyField;
        
        private System.Nullable<System.DateTime> startDateField;
        
        private string customerBehavior_BackCustomerField;
        
        private string customerBehavior_LoyaltyField;
        
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int CCType {
            get {
                return this.cCTypeField;
            }
            set {
                this.cCTypeField = value;
            }
        }
        
        public int GrantType {
            get {
                return this.grantTypeField;
            }
            set {
                this.grantTypeField = value;
            }
        }
        
        public int ResetGrantsAfter {
            get {
                return this.resetGrantsAfterField;
            }
            set {
                this.resetGrantsAfterField = value;
            }
        }
        
        public float ResetGrant {
            get {
                return this.resetGrantField;
            }
            set {
                this.resetGrantField = value;
            }
        }
        
        public bool SendToServer {
            get {
                return this.sendToServerField;
            }
            set {
                this.sendToServerField = value;
            }
        }
        
        public int CardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        public int OpenReadCardForm {
            get {
                return this.openReadCardFormField;
            }
            set {
                this.openReadCardFormField = value;
            }
        }
        
        public int GrantToMoney {
            get {
                return this.grantToMoneyField;
            }
            set {
                this.grantToMoneyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public string CustomerBehavior_BackCustomer {
            get {
                return this.customerBehavior_BackCustomerField;
            }
            set {
                this.customerBehavior_BackCustomerField = value;
            }
        }
        
        public string CustomerBehavior_Loyalty {
            get {
                return this.customerBehavior_LoyaltyField;
            }
            set {
                this.customerBehavior_LoyaltyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class TableItems {
        
        private long idField;
        
        private int numberField;
        
        private string tableNameField;
        
        private long hallIdField;
        
        private string hallNameField;
        
        public long Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string TableName {
            get {
                return this.tableNameField;
            }
            set {
                this.tableNameField = value;
            }
        }
        
        public long HallId {
            get {
                return this.hallIdField;
            }
            set {
                this.hallIdField = value;
            }
        }
        
        public string HallName {
            get {
                return this.hallNameField;
            }
            set {
                this.hallNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class ProductItems {
        
        private long productIdField;
        
        private string productNameField;
        
        private long groupIdField;
        
        private string groupNameField;
        
        private long priceField;
        
        private int discountField;
        
        private float discountPrecentField;
        
        private int salesmanField;
        
        private float salesmanPrecentField;
        
        private long salesmanAmountField;
        
        private long groupIndexField;
        
        private long itemPageField;
        
        private long itemIndexField;
        
        private float taxPrecentField;
        
        private float packagingCostPrecentField;
        
        private long packagingCostAmountField;
        
        private int unitTypeField;
        
        private decimal invoicesaleslimitField;
        
        private string barcodeField;
        
        public long ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        public long GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        public long Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        public int Discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        public float DiscountPrecent {
            get {
                return this.discountPrecentField;
            }
            set {
                this.discountPrecentField = value;
            }
        }
        
        public int Salesman {
            get {
                return this.salesmanField;
            }
            set {
                this.salesmanField = value;
            }
        }
        
        public float SalesmanPrecent {
            get {
                return this.salesmanPrecentField;
            }
            set {
                this.salesmanPrecentField = value;
            }
        }
        
        public long SalesmanAmount {
            get {
                return this.salesmanAmountField;
            }
            set {
                this.salesmanAmountField = value;
            }
        }
        
        public long GroupIndex {
            get {
                return this.groupIndexField;
            }
            set {
                this.groupIndexField = value;
            }
        }
        
        public long ItemPage {
            get {
                return this.itemPageField;
            }
            set {
                this.itemPageField = value;
            }
        }
        
        public long ItemIndex {
            get {
                return this.itemIndexField;
            }
            set {
                this.itemIndexField = value;
            }
        }
        
        public float TaxPrecent {
            get {
                return this.taxPrecentField;
            }
            set {
                this.taxPrecentField = value;
            }
        }
        
        public float PackagingCostPrecent {
            get {
                return this.packagingCostPrecentField;
            }
            set {
                this.packagingCostPrecentField = value;
            }
        }
        
        public long PackagingCostAmount {
            get {
                return this.packagingCostAmountField;
            }
            set {
                this.packagingCostAmountField = value;
            }
        }
        
        public int UnitType {
            get {
                return this.unitTypeField;
            }
            set {
                this.unitTypeField = value;
            }
        }
        
        public decimal Invoicesaleslimit {
            get {
                return this.invoicesaleslimitField;
            }
            set {
                this.invoicesaleslimitField = value;
            }
        }
        
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class LoginUserResponse {
        
        private int resultCodeField;
        
        private string errorMessageField;
        
        private string userIdResultField;
        
        private string usernameField;
        
        private string userStorageIdField;
        
        private string android_AccessLevelField;
        
        private string packnumberField;
        
        private string shopNameField;
        
        private ProductItems[] productItemsField;
        
        private TableItems[] tableItemsField;
        
        private ProductCustom[] productCustomsField;
        
        private CC_Settings cC_SettingsField;
        
        private ColumnsInfo[] userColumnsField;
        
        public int ResultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }
        
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        public string UserIdResult {
            get {
                return this.userIdResultField;
            }
            set {
                this.userIdResultField = value;
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string UserStorageId {
            get {
                return this.userStorageIdField;
            }
            set {
                this.userStorageIdField = value;
            }
        }
        
        public string Android_AccessLevel {
            get {
                return this.android_AccessLevelField;
            }
            set {
                this.android_AccessLevelField = value;
            }
        }
        
        public string Packnumber {
            get {
                return this.packnumberField;
            }
            set {
                this.packnumberField = value;
            }
        }
        
        public string ShopName {
            get {
                return this.shopNameField;
            }
            set {
                this.shopNameField = value;
            }
        }
        
        public ProductItems[] ProductItems {
            get {
                return this.productItemsField;
            }
            set {
                this.productItemsField = value;
            }
        }
        
        public TableItems[] TableItems {
            get {
                return this.tableItemsField;
            }
            set {
                this.tableItemsField = value;
            }
        }
        
        public ProductCustom[] ProductCustoms {
            get {
                return this.productCustomsField;
            }
            set {
                this.productCustomsField = value;
            }
        }
        
        public CC_Settings CC_Settings {
            get {
                return this.cC_SettingsField;
            }
            set {
                this.cC_SettingsField = value;
            }
        }
        
        public ColumnsInfo[] UserColumns {
            get {
                return this.userColumnsField;
            }
            set {
                this.userColumnsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class LoginRequest {
        
        private string passwordField;
        
        private string userIdSelectedField;
        
        private System.DateTime androidDateTimeField;
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string UserIdSelected {
            get {
                return this.userIdSelectedField;
            }
            set {
                this.userIdSelectedField = value;
            }
        }
        
        public System.DateTime AndroidDateTime {
            get {
                return this.androidDateTimeField;
            }
            set {
                this.androidDateTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class AddProductLabelToPrintListResult {
        
        private int resIdField;
        
        private string errorField;
        
        public int resId {
            get {
                return this.resIdField;
            }
            set {
                this.resIdField = value;
            }
        }
        
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class ProductLabelPrintInfo {
        
        private long productIdField;
        
        private string productNameField;
        
        private string productNameDetailField;
        
        private string productUnitField;
        
        private string productGroupField;
        
        private long productPriceField;
        
        private double discountPrecentField;
        
        private string persianCreaditDateField;
        
        private string persianExpireDateField;
        
        private long discountAmountField;
        
        private long finalPriceField;
        
        private string barcodeField;
        
        private int printCountField;
        
        private string productName2Field;
        
        private string productCommentField;
        
        private string shopNameField;
        
        private string info1Field;
        
        private string info2Field;
        
        public long ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        public string ProductNameDetail {
            get {
                return this.productNameDetailField;
            }
            set {
                this.productNameDetailField = value;
            }
        }
        
        public string ProductUnit {
            get {
                return this.productUnitField;
            }
            set {
                this.productUnitField = value;
            }
        }
        
        public string ProductGroup {
            get {
                return this.productGroupField;
            }
            set {
                this.productGroupField = value;
            }
        }
        
        public long ProductPrice {
            get {
                return this.productPriceField;
            }
            set {
                this.productPriceField = value;
            }
        }
        
        public double DiscountPrecent {
            get {
                return this.discountPrecentField;
            }
            set {
                this.discountPrecentField = value;
            }
        }
        
        public string PersianCreaditDate {
            get {
                return this.persianCreaditDateField;
            }
            set {
                this.persianCreaditDateField = value;
            }
        }
        
        public string PersianExpireDate {
            get {
                return this.persianExpireDateField;
            }
            set {
                this.persianExpireDateField = value;
            }
        }
        
        public long DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        public long FinalPrice {
            get {
                return this.finalPriceField;
            }
            set {
                this.finalPriceField = value;
            }
        }
        
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        public int PrintCount {
            get {
                return this.printCountField;
            }
            set {
                this.printCountField = value;
            }
        }
        
        public string ProductName2 {
            get {
                return this.productName2Field;
            }
            set {
                this.productName2Field = value;
            }
        }
        
        public string ProductComment {
            get {
                return this.productCommentField;
            }
            set {
                this.productCommentField = value;
            }
        }
        
        public string ShopName {
            get {
                return this.shopNameField;
            }
            set {
                this.shopNameField = value;
            }
        }
        
        public string Info1 {
            get {
                return this.info1Field;
            }
            set {
                this.info1Field = value;
            }
        }
        
        public string Info2 {
            get {
                return this.info2Field;
            }
            set {
                this.info2Field = value;
            }
        }
    }
}

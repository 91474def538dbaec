namespace SelveTor.WebService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class FactorInfo_ForPrint {
        
        private string factorIdField;
        
        private byte[] factorNumberField;
        
        private byte[] factorUsernameField;
        
        private byte[] factorCustomerNameField;
        
        private byte[] factorDateField;
        
        private byte[] factorTypeField;
        
        private byte[] factorPepoleCountField;
        
        private byte[] factorTotalAmountField;
        
        private byte[] factorServiceAmountField;
        
        private byte[] factorDriverAmountField;
        
        private byte[] factorDiscountAmountField;
        
        private byte[] factorTaxAmountField;
        
        private byte[] factorFinalAmountField;
        
        private byte[] factorCommentField;
        
        private string factorBarcodeField;
        
        private FactorItems_ForPrint[] factorItemsField;
        
        private byte[] reportTitleField;
        
        private byte[] reportItemsLine1Field;
        
        private byte[] reportItemsLine2Field;
        
        private byte[] reportPoemField;
        
        private byte[] reportCommentField;
        
        private byte[] shop_NameField;
        
        private byte[] shop_PhoneField;
        
        private byte[] shop_AddressField;

        /// <remarks/>
        public string FactorId {
            get {
                return this.factorIdField;
            }
            set {
                this.factorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorNumber {
            get {
                return this.factorNumberField;
            }
            set {
                this.factorNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorUsername {
            get {
                return this.factorUsernameField;
            }
            set {
                this.factorUsernameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorCustomerName {
            get {
                return this.factorCustomerNameField;
            }
            set {
                this.factorCustomerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorDate {
            get {
                return this.factorDateField;
            }
            set {
                this.factorDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorType {
            get {
                return this.factorTypeField;
            }
            set {
                this.factorTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorPepoleCount {
            get {
                return this.factorPepoleCountField;
            }
            set {
                this.factorPepoleCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorTotalAmount {
            get {
                return this.factorTotalAmountField;
            }
            set {
                this.factorTotalAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorServiceAmount {
            get {
                return this.factorServiceAmountField;
            }
            set {
                this.factorServiceAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorDriverAmount {
            get {
                return this.factorDriverAmountField;
            }
            set {
                this.factorDriverAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorDiscountAmount {
            get {
                return this.factorDiscountAmountField;
            }
            set {
                this.factorDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorTaxAmount {
            get {
                return this.factorTaxAmountField;
            }
            set {
                this.factorTaxAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorFinalAmount {
            get {
                return this.factorFinalAmountField;
            }
            set {
                this.factorFinalAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] FactorComment {
            get {
                return this.factorCommentField;
            }
            set {
                this.factorCommentField = value;
            }
        }
        
        /// <remarks/>
        public string FactorBarcode {
            get {
                return this.factorBarcodeField;
            }
            set {
                this.factorBarcodeField = value;
            }
        }
        
        /// <remarks/>
        public FactorItems_ForPrint[] FactorItems {
            get {
                return this.factorItemsField;
            }
            set {
                this.factorItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReportTitle {
            get {
                return this.reportTitleField;
            }
            set {
                this.reportTitleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReportItemsLine1 {
            get {
                return this.reportItemsLine1Field;
            }
            set {
                this.reportItemsLine1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReportItemsLine2 {
            get {
                return this.reportItemsLine2Field;
            }
            set {
                this.reportItemsLine2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReportPoem {
            get {
                return this.reportPoemField;
            }
            set {
                this.reportPoemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ReportComment {
            get {
                return this.reportCommentField;
            }
            set {
                this.reportCommentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Shop_Name {
            get {
                return this.shop_NameField;
            }
            set {
                this.shop_NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Shop_Phone {
            get {
                return this.shop_PhoneField;
            }
            set {
                this.shop_PhoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Shop_Address {
            get {
                return this.shop_AddressField;
            }
            set {
                this.shop_AddressField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class PersonItems {
        
        private long idField;
        
        private string numberField;
        
        private string fNameField;
        
        private string lNameField;
        
        private string companyNameField;
        
        private string addressField;
        
        private string phoneField;
        
        private string mobileField;
        
        private long groupIdField;
        
        private string groupNameField;
        
        private float discountPrecentField;
        
        private long discountAmountField;
        
        private int salesmanField;
        
        private long salesmanIdField;
        
        private float salesmanPrecentField;
        
        private long salesmanAmountField;

        /// <remarks/>
        public long Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        /// <remarks/>
        public string FName {
            get {
                return this.fNameField;
            }
            set {
                this.fNameField = value;
            }
        }
        
        /// <remarks/>
        public string LName {
            get {
                return this.lNameField;
            }
            set {
                this.lNameField = value;
            }
        }
        
        /// <remarks/>
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        /// <remarks/>
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public string Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        /// <remarks/>
        public long GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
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
        public long DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        /// <remarks/>
        public int Salesman {
            get {
                return this.salesmanField;
            }
            set {
                this.salesmanField = value;
            }
        }
        
        /// <remarks/>
        public long SalesmanId {
            get {
                return this.salesmanIdField;
            }
            set {
                this.salesmanIdField = value;
            }
        }
        
        /// <remarks/>
        public float SalesmanPrecent {
            get {
                return this.salesmanPrecentField;
            }
            set {
                this.salesmanPrecentField = value;
            }
        }
        
        /// <remarks/>
        public long SalesmanAmount {
            get {
                return this.salesmanAmountField;
            }
            set {
                this.salesmanAmountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class FactorInfo_Items {
        
        private string factorIdField;
        
        private string factorNumberField;
        
        private string factorCommentField;
        
        private string customerIdField;
        
        private string customerNumberField;
        
        private string customerNameField;
        
        private string customerPhoneField;
        
        private string customerAddressField;
        
        private string numberPepoleField;
        
        private string t_soldTo3Field;
        
        private string t_orderNotesField;
        
        private string t_paymentMethodField;
        
        private string t_driverField;
        
        private string taxAmountField;
        
        private string driverAmountField;
        
        private string salesmanIdField;
        
        private string salesmanPrecentField;
        
        private string salesmanAmountField;
        
        private string discountPrecentField;
        
        private string discountAmountField;
        
        private string servicePrecentField;
        
        private string serviceAmountField;
        
        private string factorTypeField;
        
        private string customerDiscountPrecentField;
        
        private string customerDiscountAmountField;
        
        private string customerSalesmanAmountField;
        
        private string customerSalesmanPrecentField;
        
        private string factorSalesmanAmountField;
        
        private string totalSalesmanAmountField;
        
        private string finalAmountField;
        
        private string t_discountField;
        
        private string payAmountsField;
        
        private decimal taxPrecentField;
        
        private decimal discountPrecentForItemsField;
        
        private decimal roundDiscountAmountField;
        
        private decimal tax_AmountField;
        
        private string knowWayIdField;
        
        private string knowWayTextField;
        
        private decimal remainGrantField;

        /// <remarks/>
        public string FactorId {
            get {
                return this.factorIdField;
            }
            set {
                this.factorIdField = value;
            }
        }
        
        /// <remarks/>
        public string FactorNumber {
            get {
                return this.factorNumberField;
            }
            set {
                this.factorNumberField = value;
            }
        }
        
        /// <remarks/>
        public string FactorComment {
            get {
                return this.factorCommentField;
            }
            set {
                this.factorCommentField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerNumber {
            get {
                return this.customerNumberField;
            }
            set {
                this.customerNumberField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerPhone {
            get {
                return this.customerPhoneField;
            }
            set {
                this.customerPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerAddress {
            get {
                return this.customerAddressField;
            }
            set {
                this.customerAddressField = value;
            }
        }
        
        /// <remarks/>
        public string NumberPepole {
            get {
                return this.numberPepoleField;
            }
            set {
                this.numberPepoleField = value;
            }
        }
        
        /// <remarks/>
        public string t_soldTo3 {
            get {
                return this.t_soldTo3Field;
            }
            set {
                this.t_soldTo3Field = value;
            }
        }
        
        /// <remarks/>
        public string t_orderNotes {
            get {
                return this.t_orderNotesField;
            }
            set {
                this.t_orderNotesField = value;
            }
        }
        
        /// <remarks/>
        public string t_paymentMethod {
            get {
                return this.t_paymentMethodField;
            }
            set {
                this.t_paymentMethodField = value;
            }
        }
        
        /// <remarks/>
        public string t_driver {
            get {
                return this.t_driverField;
            }
            set {
                this.t_driverField = value;
            }
        }
        
        /// <remarks/>
        public string TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        /// <remarks/>
        public string DriverAmount {
            get {
                return this.driverAmountField;
            }
            set {
                this.driverAmountField = value;
            }
        }
        
        /// <remarks/>
        public string SalesmanId {
            get {
                return this.salesmanIdField;
            }
            set {
                this.salesmanIdField = value;
            }
        }
        
        /// <remarks/>
        public string SalesmanPrecent {
            get {
                return this.salesmanPrecentField;
            }
            set {
                this.salesmanPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string SalesmanAmount {
            get {
                return this.salesmanAmountField;
            }
            set {
                this.salesmanAmountField = value;
            }
        }
        
        /// <remarks/>
        public string DiscountPrecent {
            get {
                return this.discountPrecentField;
            }
            set {
                this.discountPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        /// <remarks/>
        public string ServicePrecent {
            get {
                return this.servicePrecentField;
            }
            set {
                this.servicePrecentField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceAmount {
            get {
                return this.serviceAmountField;
            }
            set {
                this.serviceAmountField = value;
            }
        }
        
        /// <remarks/>
        public string FactorType {
            get {
                return this.factorTypeField;
            }
            set {
                this.factorTypeField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerDiscountPrecent {
            get {
                return this.customerDiscountPrecentField;
            }
            set {
                this.customerDiscountPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerDiscountAmount {
            get {
                return this.customerDiscountAmountField;
            }
            set {
                this.customerDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerSalesmanAmount {
            get {
                return this.customerSalesmanAmountField;
            }
            set {
                this.customerSalesmanAmountField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerSalesmanPrecent {
            get {
                return this.customerSalesmanPrecentField;
            }
            set {
                this.customerSalesmanPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string FactorSalesmanAmount {
            get {
                return this.factorSalesmanAmountField;
            }
            set {
                this.factorSalesmanAmountField = value;
            }
        }
        
        /// <remarks/>
        public string TotalSalesmanAmount {
            get {
                return this.totalSalesmanAmountField;
            }
            set {
                this.totalSalesmanAmountField = value;
            }
        }
        
        /// <remarks/>
        public string FinalAmount {
            get {
                return this.finalAmountField;
            }
            set {
                this.finalAmountField = value;
            }
        }
        
        /// <remarks/>
        public string t_discount {
            get {
                return this.t_discountField;
            }
            set {
                this.t_discountField = value;
            }
        }
        
        /// <remarks/>
        public string PayAmounts {
            get {
                return this.payAmountsField;
            }
            set {
                this.payAmountsField = value;
            }
        }
        
        /// <remarks/>
        public decimal TaxPrecent {
            get {
                return this.taxPrecentField;
            }
            set {
                this.taxPrecentField = value;
            }
        }
        
        /// <remarks/>
        public decimal DiscountPrecentForItems {
            get {
                return this.discountPrecentForItemsField;
            }
            set {
                this.discountPrecentForItemsField = value;
            }
        }
        
        /// <remarks/>
        public decimal RoundDiscountAmount {
            get {
                return this.roundDiscountAmountField;
            }
            set {
                this.roundDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal Tax_Amount {
            get {
                return this.tax_AmountField;
            }
            set {
                this.tax_AmountField = value;
            }
        }
        
        /// <remarks/>
        public string KnowWayId {
            get {
                return this.knowWayIdField;
            }
            set {
                this.knowWayIdField = value;
            }
        }
        
        /// <remarks/>
        public string KnowWayText {
            get {
                return this.knowWayTextField;
            }
            set {
                this.knowWayTextField = value;
            }
        }
        
        /// <remarks/>
        public decimal RemainGrant {
            get {
                return this.remainGrantField;
            }
            set {
                this.remainGrantField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class CouponNumbers {
        
        private string couponNumberField;
        
        private string finalAmountField;

        /// <remarks/>
        public string CouponNumber {
            get {
                return this.couponNumberField;
            }
            set {
                this.couponNumberField = value;
            }
        }
        
        /// <remarks/>
        public string FinalAmount {
            get {
                return this.finalAmountField;
            }
            set {
                this.finalAmountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class FactorPayment_Items {
        
        private string idField;
        
        private string orderIdField;
        
        private string amountField;
        
        private System.DateTime dateField;
        
        private string methodField;
        
        private string cashDrawerField;
        
        private string userIdField;
        
        private string commentField;
        
        private string posPayCommentField;
        
        private string posDeviceModelField;
        
        private string terminalIdDeviceField;

        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        /// <remarks/>
        public string Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        public string Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }
        
        /// <remarks/>
        public string CashDrawer {
            get {
                return this.cashDrawerField;
            }
            set {
                this.cashDrawerField = value;
            }
        }
        
        /// <remarks/>
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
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
        public string PosPayComment {
            get {
                return this.posPayCommentField;
            }
            set {
                this.posPayCommentField = value;
            }
        }
        
        /// <remarks/>
        public string PosDeviceModel {
            get {
                return this.posDeviceModelField;
            }
            set {
                this.posDeviceModelField = value;
            }
        }
        
        /// <remarks/>
        public string TerminalIdDevice {
            get {
                return this.terminalIdDeviceField;
            }
            set {
                this.terminalIdDeviceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class Factor_Items {
        
        private string idField;
        
        private string customerIdField;
        
        private string customerNameField;
        
        private string userIdField;
        
        private string userNameField;
        
        private string soldTo1Field;
        
        private string soldTo2Field;
        
        private string soldTo3Field;
        
        private string deliverTo1Field;
        
        private string deliverTo2Field;
        
        private string deliverTo3Field;
        
        private string tableNumberField;
        
        private string paymentMethodField;
        
        private string gstField;
        
        private string discountField;
        
        private string finalAmountField;
        
        private string payAmountField;
        
        private string changeField;
        
        private System.DateTime dateField;
        
        private int isPrintedField;
        
        private int fromMobileField;
        
        private int showField;
        
        private string peykIdField;
        
        private string numberPepoleField;
        
        private string taxAmountField;
        
        private string driverAmountField;
        
        private string salesmanIdField;
        
        private string salesmanPrecentField;
        
        private string salesmanAmountField;
        
        private string discountPrecentField;
        
        private string discountAmountField;
        
        private string servicePrecentField;
        
        private string serviceAmountField;
        
        private string factorTypeField;
        
        private string customerDiscountPrecentField;
        
        private string customerDiscountAmountField;
        
        private string customerSalesmanAmountField;
        
        private string customerSalesmanPrecentField;
        
        private string factorSalesmanAmountField;
        
        private string totalSalesmanAmountField;
        
        private decimal taxPrecentField;
        
        private decimal tax_AmountField;
        
        private decimal totalServiceAmountField;
        
        private decimal roundDiscountAmountField;
        
        private decimal discountPrecentForItemsField;

        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        /// <remarks/>
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string SoldTo1 {
            get {
                return this.soldTo1Field;
            }
            set {
                this.soldTo1Field = value;
            }
        }
        
        /// <remarks/>
        public string SoldTo2 {
            get {
                return this.soldTo2Field;
            }
            set {
                this.soldTo2Field = value;
            }
        }
        
        /// <remarks/>
        public string SoldTo3 {
            get {
                return this.soldTo3Field;
            }
            set {
                this.soldTo3Field = value;
            }
        }
        
        /// <remarks/>
        public string DeliverTo1 {
            get {
                return this.deliverTo1Field;
            }
            set {
                this.deliverTo1Field = value;
            }
        }
        
        /// <remarks/>
        public string DeliverTo2 {
            get {
                return this.deliverTo2Field;
            }
            set {
                this.deliverTo2Field = value;
            }
        }
        
        /// <remarks/>
        public string DeliverTo3 {
            get {
                return this.deliverTo3Field;
            }
            set {
                this.deliverTo3Field = value;
            }
        }
        
        /// <remarks/>
        public string TableNumber {
            get {
                return this.tableNumberField;
            }
            set {
                this.tableNumberField = value;
            }
        }
        
        /// <remarks/>
        public string PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }
        
        /// <remarks/>
        public string Gst {
            get {
                return this.gstField;
            }
            set {
                this.gstField = value;
            }
        }
        
        /// <remarks/>
        public string Discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        /// <remarks/>
        public string FinalAmount {
            get {
                return this.finalAmountField;
            }
            set {
                this.finalAmountField = value;
            }
        }
        
        /// <remarks/>
        public string PayAmount {
            get {
                return this.payAmountField;
            }
            set {
                this.payAmountField = value;
            }
        }
        
        /// <remarks/>
        public string Change {
            get {
                return this.changeField;
            }
            set {
                this.changeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        public int IsPrinted {
            get {
                return this.isPrintedField;
            }
            set {
                this.isPrintedField = value;
            }
        }
        
        /// <remarks/>
        public int FromMobile {
            get {
                return this.fromMobileField;
            }
            set {
                this.fromMobileField = value;
            }
        }
        
        /// <remarks/>
        public int Show {
            get {
                return this.showField;
            }
            set {
                this.showField = value;
            }
        }
        
        /// <remarks/>
        public string PeykId {
            get {
                return this.peykIdField;
            }
            set {
                this.peykIdField = value;
            }
        }
        
        /// <remarks/>
        public string NumberPepole {
            get {
                return this.numberPepoleField;
            }
            set {
                this.numberPepoleField = value;
            }
        }
        
        /// <remarks/>
        public string TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        /// <remarks/>
        public string DriverAmount {
            get {
                return this.driverAmountField;
            }
            set {
                this.driverAmountField = value;
            }
        }
        
        /// <remarks/>
        public string SalesmanId {
            get {
                return this.salesmanIdField;
            }
            set {
                this.salesmanIdField = value;
            }
        }
        
        /// <remarks/>
        public string SalesmanPrecent {
            get {
                return this.salesmanPrecentField;
            }
            set {
                this.salesmanPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string SalesmanAmount {
            get {
                return this.salesmanAmountField;
            }
            set {
                this.salesmanAmountField = value;
            }
        }
        
        /// <remarks/>
        public string DiscountPrecent {
            get {
                return this.discountPrecentField;
            }
            set {
                this.discountPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        /// <remarks/>
        public string ServicePrecent {
            get {
                return this.servicePrecentField;
            }
            set {
                this.servicePrecentField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceAmount {
            get {
                return this.serviceAmountField;
            }
            set {
                this.serviceAmountField = value;
            }
        }
        
        /// <remarks/>
        public string FactorType {
            get {
                return this.factorTypeField;
            }
            set {
                this.factorTypeField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerDiscountPrecent {
            get {
                return this.customerDiscountPrecentField;
            }
            set {
                this.customerDiscountPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerDiscountAmount {
            get {
                return this.customerDiscountAmountField;
            }
            set {
                this.customerDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerSalesmanAmount {
            get {
                return this.customerSalesmanAmountField;
            }
            set {
                this.customerSalesmanAmountField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerSalesmanPrecent {
            get {
                return this.customerSalesmanPrecentField;
            }
            set {
                this.customerSalesmanPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string FactorSalesmanAmount {
            get {
                return this.factorSalesmanAmountField;
            }
            set {
                this.factorSalesmanAmountField = value;
            }
        }
        
        /// <remarks/>
        public string TotalSalesmanAmount {
            get {
                return this.totalSalesmanAmountField;
            }
            set {
                this.totalSalesmanAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal TaxPrecent {
            get {
                return this.taxPrecentField;
            }
            set {
                this.taxPrecentField = value;
            }
        }
        
        /// <remarks/>
        public decimal Tax_Amount {
            get {
                return this.tax_AmountField;
            }
            set {
                this.tax_AmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalServiceAmount {
            get {
                return this.totalServiceAmountField;
            }
            set {
                this.totalServiceAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal RoundDiscountAmount {
            get {
                return this.roundDiscountAmountField;
            }
            set {
                this.roundDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal DiscountPrecentForItems {
            get {
                return this.discountPrecentForItemsField;
            }
            set {
                this.discountPrecentForItemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9221.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://microsoft.com/webservices/")]
    public class FactorItem_Items {
        
        private string idField;
        
        private string factorIdField;
        
        private string productIdField;
        
        private string productNameField;
        
        private string groupIdField;
        
        private string groupNameField;
        
        private string countField;
        
        private string amtaField;
        
        private string coprField;
        
        private string taxField;
        
        private string onePriceField;
        
        private string discountPrecentField;
        
        private string salesmanPrecentField;
        
        private string salesmanAmountField;
        
        private string itemCommentField;
        
        private string storageIdField;
        
        private string packagingCostPrecentField;
        
        private string packagingCostAmountField;
        
        private int unitTypeField;

        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string FactorId {
            get {
                return this.factorIdField;
            }
            set {
                this.factorIdField = value;
            }
        }
        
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
        public string GroupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        /// <remarks/>
        public string Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        public string Amta {
            get {
                return this.amtaField;
            }
            set {
                this.amtaField = value;
            }
        }
        
        /// <remarks/>
        public string Copr {
            get {
                return this.coprField;
            }
            set {
                this.coprField = value;
            }
        }
        
        /// <remarks/>
        public string Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <remarks/>
        public string OnePrice {
            get {
                return this.onePriceField;
            }
            set {
                this.onePriceField = value;
            }
        }
        
        /// <remarks/>
        public string DiscountPrecent {
            get {
                return this.discountPrecentField;
            }
            set {
                this.discountPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string SalesmanPrecent {
            get {
                return this.salesmanPrecentField;
            }
            set {
                this.salesmanPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string SalesmanAmount {
            get {
                return this.salesmanAmountField;
            }
            set {
                this.salesmanAmountField = value;
            }
        }
        
        /// <remarks/>
        public string ItemComment {
            get {
                return this.itemCommentField;
            }
            set {
                this.itemCommentField = value;
            }
        }
        
        /// <remarks/>
        public string StorageId {
            get {
                return this.storageIdField;
            }
            set {
                this.storageIdField = value;
            }
        }
        
        /// <remarks/>
        public string PackagingCostPrecent {
            get {
                return this.packagingCostPrecentField;
            }
            set {
                this.packagingCostPrecentField = value;
            }
        }
        
        /// <remarks/>
        public string PackagingCostAmount {
            get {
                return this.packagingCostAmountField;
            }
            set {
                this.packagingCostAmountField = value;
            }
        }
        
        /// <remarks/>
        public int UnitType {
            get {
                return this.unitTypeField;
            }
            set {
                this.unitTypeField = value;
            }
        }
    }
}

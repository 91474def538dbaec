using System.Collections.Generic;

namespace SelveTor.Novin
{
    /// <summary>
    /// درخواست پرداخت به کارتخوان نوین (JSON در Extra "Data")، یک حساب
    /// </summary>
    public class PosNovin_Params1
    {
        public string AndroidPosMessageHeader { get; set; }
        public string ECRType { get; set; }
        public string Amount { get; set; }
        public string TransactionType { get; set; }
        public string ReceiptType { get; set; }
    }

    /// <summary>
    /// درخواست پرداخت تسهیمی به کارتخوان نوین: مبلغ هر حساب در AdditionalData
    /// </summary>
    public class PosNovin_Params2
    {
        public string AndroidPosMessageHeader { get; set; }
        public string ECRType { get; set; }
        public string Amount { get; set; }
        public string TransactionType { get; set; }
        public string ReceiptType { get; set; }
        public List<Addit_Items> AdditionalData { get; set; }
    }

    /// <summary>
    /// پاسخ کارتخوان نوین (JSON در Extra "Result")
    /// </summary>
    public class PosNovin_ResultParams
    {
        public string Status { get; set; }
        public string TerminalID { get; set; }
        public string Description { get; set; }
    }
}

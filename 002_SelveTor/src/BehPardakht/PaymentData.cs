/*
 * Payment request data with defaults: version "1.0.0", transaction type "PURCHASE", amount held as
 * text, and both the print and save-detail flags off.
 */
namespace SelveTor.BehPardakht
{
    public class PaymentData
    {
        public string versionName { get; set; } = "1.0.0";

        public string sessionId { get; set; }

        public int applicationId { get; set; }

        public string transactionType { get; set; } = "PURCHASE";

        public string totalAmount { get; set; }

        public bool printPaymentDetails { get; set; } = false;

        public bool saveDetail { get; set; } = false;
        
    }
}

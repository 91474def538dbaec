/*
 * Payment result fields, with the same session and application id fields as PaymentData. Also
 * holds the result code and description, amounts and the transaction date and time as strings, a
 * numeric retrieval number and a text reference id, the masked card number, BIN, terminal id, the
 * acquirer message and an array of extra strings.
 */
namespace SelveTor.BehPardakht
{
    public class PaymentResult
    {
        public string versionName { get; set; }

        public string sessionId { get; set; }

        public int applicationId { get; set; }

        public string acquirerDiscountAmount { get; set; }

        public string transactionAmount { get; set; }

        public int resultCode { get; set; }

        public string resultDescription { get; set; }

        public long retrievalReferencedNumber { get; set; }

        public string referenceID { get; set; }

        public string dateOfTransaction { get; set; }

        public string timeOfTransaction { get; set; }

        public string maskedCardNumber { get; set; }

        public string BIN { get; set; }

        public string terminalID { get; set; }

        public string acquirerMessage { get; set; }

        public string[] extras { get; set; }
       

    }
}

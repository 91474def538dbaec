/*
 * Holds the string keys used as intent extra names in the Parsian card-reader exchange, plus the
 * Sale transaction type. It also has a Response object whose short fields hold the values read
 * back from the reply broadcast.
 */
namespace SelveTor.ParsianDeviceSettingClass
{
    /// <summary>
    /// Extra keys of the PEC (Parsian) cpsdk intents.
    /// </summary>
    public static class TAGS
    {
        public const string CompanyName = "CompanyName";
        public const string NumOfBitMap = "NumOfBitMap";
        public const string AM = "AM";
        public const string SC = "SC";
    }

    public static class TransactionType
    {
        public const string transactionType = "transactionType";
        /// <summary>
        /// The class holds both a key name (transactionType) and a value (Sale) for it.
        /// </summary>
        public const string Sale = "Sale";
    }

    /// <summary>
    /// Extra keys of the "com.pec.ThirdCompany" answer broadcast, and the values read from it.
    /// </summary>
    public class Response
    {
        public const string Error = "Error";
        public const string TimeOut = "TimeOut";
        public const string SwipeCard = "SwipeCard";
        public const string BarCodeStatus = "BarCodeStatus";
        public const string CheckPaper = "CheckPaper";
        public const string PrintStatus = "PrintStatus";
        public const string MifareResult = "MifareResult";
        public const string ResponseCode = "ResponseCode";
        public const string GetInfo = "GetInfo";
        /// <summary>
        /// The string here is "PositionInfo", not the constant's own name, so code must use the
        /// constant and not spell out the member name.
        /// </summary>
        public const string GetPositionInfo = "PositionInfo";

        public string ER;
        public string TO;
        public string SC;
        public string BR;
        public string CP;
        public string PS;
        public string MI;
        public string RS;
        /// <summary>
        /// GI and PO hold arrays of strings. Every other field holds a single string.
        /// </summary>
        public string[] GI;
        public string[] PO;
    }
}

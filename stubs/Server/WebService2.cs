// Stand-in for the vendor's activation web service (WebService2, http://tempuri.org/): activation by internet is always refused.
using System.Web.Services;
using System.Xml.Serialization;

namespace SelveTor.Server
{
    [XmlType(Namespace = "http://tempuri.org/")]
    public enum ProgramCodes { Bradeto }

    [XmlType(Namespace = "http://tempuri.org/")]
    public enum SystemTypes { Bradeto_Server, Bradeto_NetClient, Bradeto_OrderApp, Bradeto_InternalClient, Bradeto_PaymentKioskApp, Bradeto_NetClient_InternalClient }

    [XmlType(Namespace = "http://tempuri.org/")]
    public class ActivationMethodResult
    {
        public int ResId;
        public string ResMessage;
        public string ActivationSerial;
    }

    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(Name = "WebService2Soap", ConformsTo = WsiProfiles.None)]
    public class WebService2 : System.Web.Services.WebService
    {
        [WebMethod]
        public ActivationMethodResult Get_ActivationSerial(string EncodedKey, ProgramCodes ProgramCode, string PackNumber, string CustomerCode, string DBName, SystemTypes SystemType, string Model, string SystemCode, string MacAddress, int AppVersion, string Reserved1, string Reserved2)
        {
            return new ActivationMethodResult { ResId = -1, ResMessage = "فعال‌سازی اینترنتی برای این بسته (" + PackNumber + ") امکان‌پذیر نیست. لطفاً با پشتیبانی تماس بگیرید.", ActivationSerial = "" };
        }
    }
}

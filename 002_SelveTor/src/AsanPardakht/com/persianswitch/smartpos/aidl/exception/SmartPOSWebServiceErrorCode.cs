/*
 * Named codes in the 5000 range; 5004 and 5005 have no name, so casting them gives unnamed values.
 */
namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl.exception
{
    public enum SmartPOSWebServiceErrorCode
    {
        GENERAL_WEBSERVICE_FAILURE_ERROR = 5000,
        NO_NETWORK_ERROR = 5001,
        CONNECTION_TIMEOUT_ERROR = 5002,
        SSL_CONFIGURATION_ERROR = 5003,
        HTTP_BAD_REQUEST_ERROR = 5006,
        UNKNOWN_FAILURE_ERROR = 5007,
    }
}

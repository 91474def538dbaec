/*
 * Sparse codes from 181 to 2001; casting other integers yields values with no name.
 */
namespace SelveTor.BehPardakht
{
    internal enum ReasonCodeAndErrorCode
    {
        SendFailed = 1029,
        ConnectFailed = 1036,
        InputDataFormatError = 2000,
        CancelByUser = 181,
        Timeout = 2001,
    }
}

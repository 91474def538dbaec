/*
 * Three transaction kinds numbered from zero; PURCHASE is the default value.
 */
namespace SelveTor.BehPardakht
{
    public enum TransactionType
    {
        PURCHASE = 0,
        PAYMENT = 1,
        MULTIPAYMENT = 2,
    }
}

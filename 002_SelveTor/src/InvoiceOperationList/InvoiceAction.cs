/*
 * Invoice actions numbered zero to five; an unset value reads as Reprint.
 */
namespace SelveTor.InvoiceOperationList
{
    public enum InvoiceAction
    {
        Reprint = 0,
        Edit = 1,
        PayFactor = 2,
        ChangeTable = 3,
        LeaveTable = 4,
        showFactorDetails = 5,
    }
}

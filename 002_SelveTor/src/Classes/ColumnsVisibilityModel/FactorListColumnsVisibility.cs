/*
 * On/off flags for the columns of a factor list row. Every flag defaults to true, so a new
 * instance shows every column. FactorListItems_Adapter reads these flags each time it binds a row.
 */
namespace SelveTor.Classes.ColumnsVisibilityModel
{
    class FactorListColumnsVisibility
    {
        public bool ShowFactorNumber { get; set; } = true;
        public bool ShowCustomerName { get; set; } = true;
        public bool ShowFinalAmount { get; set; } = true;
        public bool ShowFactorType { get; set; } = true;
        public bool ShowPersianDateTime { get; set; } = true;
        public bool ShowTableNumber { get; set; } = true;
        public bool ShowTotalPrice { get; set; } = true;
        public bool ShowDiscountAmount { get; set; } = true;
        public bool ShowTaxAmount { get; set; } = true;
        public bool ShowUserName { get; set; } = true;
        public bool ShowRemaining { get; set; } = true;
    }
}

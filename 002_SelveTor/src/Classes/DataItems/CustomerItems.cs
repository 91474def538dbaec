/*
 * Holds one customer's record as plain settable properties with no logic or validation. Most
 * values, including both discount fields, are kept as text, while the group and salesman
 * identifiers, percent and amount are numeric.
 */
namespace SelveTor.Classes.DataItems
{
    public class CustomerItems
    {
        public string Id { get; set; }
        public string Number { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        /// <summary>
        /// Because this is stored as text, it must be parsed before any arithmetic.
        /// </summary>
        public string DiscountPrecent { get; set; }
        public string DiscountAmount { get; set; }
        public string CompanyName { get; set; }
        public long GroupId { get; set; }
        public string GroupName { get; set; }
        public int Salesman { get; set; }
        public long SalesmanId { get; set; }
        public float SalesmanPrecent { get; set; }
        public long SalesmanAmount { get; set; }
        public string RemainGrants { set; get; }
    }
}

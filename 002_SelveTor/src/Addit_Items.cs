namespace SelveTor
{
    /// <summary>
    /// این کلاس ساختار اطلاعات اضافات را تعیین می کند
    /// </summary>
    public class Addit_Items
    {
        /// <summary>
        /// Index and AccountAmount are both kept as strings, not numbers.
        /// </summary>
        public string Index { get; set; }
        public string AccountAmount { get; set; }

    }
}

/*
 * One product's data with no logic: its group, Int64 price, float stock and discount, a float
 * SelectedCount, optional image bytes, a Product_HasProductCustom flag and an int UnitType.
 */
using System;

namespace SelveTor.Classes.DataItems
{
    public class ProductItems
    {
        public Int64 Id { get; set; }
        public Int64 GroupId { get; set; }
        public string GroupName { get; set; }
        public string ProductName { get; set; }
        public Int64 Price { get; set; }
        public float RemainCount { get; set; }
        public float DiscountPrecent { get; set; }
        public float SelectedCount { get; set; }
        public byte[] Image { get; set; }
        public bool Product_HasProductCustom { get; set; }
        public int UnitType { get; set; }
    }
}

/*
 * Plain data holders with no logic: a product line on a factor, its custom options, a product
 * group, and a price-checker lookup result. Every member is a settable auto-property, so reference
 * members such as Image and ProductsCustom stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace SelveTor.Classes.DataItems
{
    public class FactorProductItems
    {
        public Int64 Id { get; set; }
        public Int64 GroupId { get; set; }
        public string GroupName { get; set; }
        public Int64 ProductId { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// Count, RemainCount and OldCount are float, so fractional quantities can be held;
        /// UnitType is stored alongside as a plain int.
        /// </summary>
        public float Count { get; set; }
        /// <summary>
        /// Price and TotalPrice are whole Int64 values, while the percentage fields are float.
        /// </summary>
        public Int64 Price { get; set; }
        public Int64 TotalPrice { get; set; }
        public float RemainCount { get; set; }
        public float DiscountPrecent { get; set; }
        public string StorageId { get; set; }
        public string ItemComment { get; set; }
        public byte[] Image { get; set; }
        public float OldCount { get; set; }
        public float TaxPrecent { get; set; }
        public float PackagingCostPrecent { get; set; }
        public Int64 PackagingCostAmount { get; set; }
        /// <summary>
        /// Not initialised, so this list is null unless the caller assigns one.
        /// </summary>
        public List<ProductCustom> ProductsCustom { get; set; }
        public int UnitType { get; set; }

    }
    /// <summary>
    /// Its Id, ProductId and Price are strings here, unlike the Int64 Id and Price of
    /// FactorProductItems.
    /// </summary>
    public class ProductCustom
    {
        public string Id { get; set; }
        public string ProductId { get; set; }
        public string ProductItemname { get; set; }
        public string Price { get; set; }
        public int ProductCustomCount { get; set; }
    }
    public class GroupProductItems
    {
        public Int64 Id { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
    }
    /// <summary>
    /// Prices come as strings and the image as raw bytes, next to a float DiscountPercent and an
    /// int ProductImageDemo.
    /// </summary>
    public class PriceCheckerGetInfoProducts
    {
        public string ProductsName { get; set; }
        public string PriceOnProducts { get; set; }
        public float DiscountPercent { get; set; }
        public string PriceOnShop { get; set; }
        public string ProductsCode { get; set; }
        public string ProductsDescription { get; set; }
        public byte[] ProductsImage { get; set; }
        public string Barcode { get; set; }
        public int ProductImageDemo { get; set; }
    }
}

// Stand-in for the back office's receipt report: the printable text of a factor (Get_Factor_ItemBytes) and its PNG image (Get_FactorImage_Path).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using SelveTor.WebService;

namespace SelveTor.Server
{
    public static class Receipt
    {
        // Text bytes go to the printer as UTF-8.
        static byte[] B(string s) { return s == null ? null : Encoding.UTF8.GetBytes(s); }

        static string Date(Factor f) { return "تاریخ: " + Store.PersianDate(f.Date) + " " + f.Date.ToString("HH:mm"); }
        static string Type(Factor f) { return "نوع: " + Store.TypeText(f) + (f.People != "0" && f.People != "" ? " - " + f.People + " نفر" : ""); }
        static string ItemLine(FactorItem_Items i) { return Store.Num(Store.D(i.Count)) + " × " + Store.Money(Store.D(i.OnePrice)) + " = " + Store.Money(Store.D(i.Count) * Store.D(i.OnePrice)); }
        static string Amount(string title, decimal v) { return v == 0 ? null : title + ": " + Store.Money(v); }
        static string Text(string s) { return string.IsNullOrWhiteSpace(s) ? null : s; }

        public static FactorInfo_ForPrint ForPrint(Factor f)
        {
            var u = Store.User(f.UserId);
            return new FactorInfo_ForPrint
            {
                FactorId = f.Id.ToString(),
                ReportTitle = B(Store.Setting("ReceiptTitle")),
                Shop_Name = B(Text(Store.Setting("ShopName"))),
                Shop_Phone = B(Text(Store.Setting("ShopPhone"))),
                Shop_Address = B(Text(Store.Setting("ShopAddress"))),
                FactorNumber = B("شماره فاکتور: " + f.Number),
                FactorDate = B(Date(f)),
                FactorCustomerName = B("مشتری: " + f.CustomerName),
                FactorUsername = B("کاربر: " + (u == null ? "" : u.Name)),
                FactorType = B(Type(f)),
                FactorPepoleCount = B("تعداد نفرات: " + f.People),
                ReportItemsLine1 = B("شرح کالا"),
                ReportItemsLine2 = B("تعداد × فی = مبلغ"),
                FactorItems = f.Items.Select(i => new FactorItems_ForPrint { ProductName = B(i.ProductName), ProductPrice = ItemLine(i) }).ToArray(),
                FactorTotalAmount = B("جمع کل: " + Store.Money(f.Total)),
                FactorServiceAmount = B(Amount("خدمات", f.Service + f.Packaging)),
                FactorDriverAmount = B(Amount("هزینه ارسال", f.Delivery)),
                FactorDiscountAmount = B(Amount("تخفیف", f.ItemDiscount + f.Discount + f.RoundDiscount)),
                FactorTaxAmount = B(Amount("مالیات", f.Tax)),
                FactorFinalAmount = B("قابل پرداخت: " + Store.Money(f.Final)),
                FactorComment = B(Text(f.Header.DeliverTo1)),
                ReportPoem = B(Text(Store.Setting("ReceiptPoem"))),
                ReportComment = B(Text(Store.Setting("ReceiptComment"))),
                FactorBarcode = f.Number.ToString()
            };
        }

        // Draws the receipt (384 px wide, the printers' width) into <site>/receipts and returns its path relative to the site.
        public static string Image(Factor f)
        {
            var p = ForPrint(f);
            var lines = new List<KeyValuePair<string, bool>>();
            Action<byte[], bool> add = (b, big) => { if (b != null) lines.Add(new KeyValuePair<string, bool>(Encoding.UTF8.GetString(b), big)); };
            add(p.ReportTitle, true); add(p.Shop_Name, true);
            add(p.FactorNumber, false); add(p.FactorDate, false); add(p.FactorCustomerName, false); add(p.FactorType, false);
            add(B("--------------------------------"), false);
            foreach (var i in p.FactorItems) { add(i.ProductName, false); add(B(i.ProductPrice), false); }
            add(B("--------------------------------"), false);
            add(p.FactorTotalAmount, false); add(p.FactorServiceAmount, false); add(p.FactorDriverAmount, false);
            add(p.FactorDiscountAmount, false); add(p.FactorTaxAmount, false); add(p.FactorFinalAmount, true);
            add(B(Amount("پرداخت شده", f.Paid)), false); add(B(f.Paid > 0 ? "مانده: " + Store.Money(f.Remain) : null), false);
            add(p.FactorComment, false); add(p.ReportPoem, false); add(p.ReportComment, false);
            add(p.Shop_Phone, false); add(p.Shop_Address, false);

            const int width = 384;
            int height = 20 + lines.Sum(l => l.Value ? 34 : 26);
            string rel = "receipts/factor-" + f.Id + ".png";
            using (var bmp = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bmp))
            using (var small = new Font("DejaVu Sans", 14, GraphicsUnit.Pixel))
            using (var big = new Font("DejaVu Sans", 20, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var fmt = new StringFormat(StringFormatFlags.DirectionRightToLeft) { Alignment = StringAlignment.Near })
            {
                g.Clear(Color.White);
                float y = 10;
                foreach (var l in lines)
                {
                    float h = l.Value ? 34 : 26;
                    fmt.Alignment = l.Value ? StringAlignment.Center : StringAlignment.Near;
                    g.DrawString(l.Key, l.Value ? big : small, Brushes.Black, new RectangleF(8, y, width - 16, h), fmt);
                    y += h;
                }
                bmp.Save(Path.Combine(Store.SiteRoot, rel), ImageFormat.Png);
            }
            return rel;
        }
    }
}

/*
 * Builds an in-memory demo product catalog. AddProducts declares parallel arrays and copies
 * element i of each into one DP_ProductsManagementItemsDemo, which it appends to the shared static
 * itemsDemos list. The list lives on the class, so each call appends another ten items, and
 * calling it twice yields duplicates. DemoItemsClass separately carries demo shop settings as
 * plain properties with no behavior.
 */
using System.Collections.Generic;
using SelveTor1;

namespace SelveTor.Classes.Demo
{
    public class DemoItemsClass
    {
        public byte[] Logo { set; get; }
        public byte[] PriceChecker { get; set; }
        public string ShopName { set; get; }
        public double Timer { set; get; }
    }
    public class DP_ProductsManagementItemsDemo
    {

        public string ProductId { get; set; }
        public string ProductName { get; set; }
        public float DiscountPrecent { get; set; }
        public int ImageData { get; set; }
        public string Comment { get; set; }
        public string Barcode { get; set; }
        public string SellPrice { get; set; }
        public string FinalPrice { get; set; }
    }
    public class ProductsFunc
    {
        /// <summary>
        /// Static, so every ProductsFunc instance fills and reads this same list.
        /// </summary>
        public static List<DP_ProductsManagementItemsDemo> itemsDemos = new List<DP_ProductsManagementItemsDemo>();
        public void AddProducts()
        {
            string[] productName ={"دستمال کاغذی سافتلن","دوغ نعنایی عالیس","نوشابه کوکاکولا","چیپس چی توز"
                ,"کنسرو ماهی  تحفه","سیگار بهمن","صابون گلنار","حشره کش تار مار","لازانیا زر ماکارون"
            ,"ماکارونی صدفی سوپی"
            };
            // Barcodes are strings, so a leading zero such as the one in the sixth entry is kept.
            string[] barCode ={"6261375900096","6260167810117","8855044004987","9501100014122","6260340700624","0236120120400038"
            ,"6261101313039","6260718800017","6260532821113","6260532812913"
            };

            string[] productId ={"10","20","30","40","50","60","70","80","90","100"
            };
            string[] sellPrice ={"9000","13000","15000","9000","26000","15000","25000","15500","12500"
                ,"7500"
            };
            // Each entry equals sellPrice reduced by discountPercent. For example, 9000 at 2%
            // gives 9000 × 0.98 = 8820, and 13000 at 3% gives 12610. The value is stored, not
            // computed, so changing a price or percent means editing this array too.
            string[] finalPrice ={"8820","12610","13500","8550","24960","14700","23250","15500","12000"
                ,"7350"
            };
            float[] discountPercent ={2,3,10,5,4,2,7,0,4
                ,2
            };
            // The first five entries are mipmap resource ids. The last five are 0 rather than a
            // resource id.
            int[] imageData ={Resource.Mipmap.softlen,Resource.Mipmap.doogh,Resource.Mipmap.cocacola,Resource.Mipmap.chips
                ,Resource.Mipmap.k_mahi,
             0,0,0,0,
             0
            };
            string[] comment ={"کارخانه دستمال کاغذی سافتلن ارزنده ترین محصول "
            ,"دوغ گاز دار تجربه یک حس متفاوت",
                "نوشابه را کوکاکولا بنوش",
                "این همان حس متفاوت است",
                "تهیه شده از تازه ترین ماهی ها",
                "سیگار بهمن، حس ریه ای سالم",
                "حالتو عوض کن",
                "بدون بو و فوری",
                "تهیه شده با آرد سمولینا",
                "مناسب برای تهیه سوپ های خوش مزه"
            };

            // Bounded by productName.Length, so every other array needs at least that many
            // elements, or indexing throws IndexOutOfRangeException.
            for (int i = 0; i < productName.Length; i++)
            {
                DP_ProductsManagementItemsDemo item = new DP_ProductsManagementItemsDemo();
                item.ProductName = productName[i];
                item.SellPrice = sellPrice[i];
                item.DiscountPrecent = discountPercent[i];
                item.FinalPrice = finalPrice[i];
                item.ProductId = productId[i];
                item.Comment = comment[i];
                item.ImageData = imageData[i];
                item.Barcode = barCode[i];

                itemsDemos.Add(item);
            }
        }
    }
}

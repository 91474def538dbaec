using Android.App;
using Android.Graphics;
using Android.Widget;
using SelveTor.Classes;

namespace SelveTor.PriceCheck
{
    /// <summary>
    /// Price-checker result with the product's picture; otherwise the same as the simple screen.
    /// </summary>
    [Activity(Label = "SelveTor", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.NoTitle", NoHistory = false)]
    public class PriceCheckerPictureBase : PriceCheckerSimpleBase
    {
        protected override int LayoutId { get { return Resource.Layout.PriceCheckerPictureBase; } }

        /// <summary>
        /// Server products carry the image bytes; demo products a picture resource id.
        /// </summary>
        protected override void Fill_Image(Classes.DataItems.PriceCheckerGetInfoProducts Info)
        {
            ImageView imgProduct = FindViewById<ImageView>(Resource.Id.imgProduct);
            if (Info.ProductsImage != null)
                imgProduct.SetImageBitmap(BitmapFactory.DecodeByteArray(Info.ProductsImage, 0, Info.ProductsImage.Length));
            else if (Info.ProductImageDemo != 0)
                imgProduct.SetImageResource(Info.ProductImageDemo);
        }
    }
}

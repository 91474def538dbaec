/*
 * Supplies a printable view to the payment SDK's print API: it inflates the printlogo layout and
 * puts the bitmap from Print.Get_FactorImage for the current Params.FactorId into its image view.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Zcs.Sdk.Print;
using Java.Lang;
using System;
using SelveTor.Classes;

namespace SelveTor
{
    public class FanAvaPrintImage : Java.Lang.Object, Com.Altadex.Sdk.Rahpos.Rahyab.Api.IPrintableData
    {
        /// <summary>
        /// The view is returned even when the image could not be loaded. In that case a toast is
        /// shown and the image view keeps whatever the layout defines.
        /// </summary>
        public View ToView(Context context)
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            View log = inflater.Inflate(Resource.Layout.printlogo, null);
            ImageView logoImageView = (ImageView)log.FindViewById(Resource.Id.printimgLogo);
            Show_Logo(logoImageView);
            return log;
        }


        Java.IO.File Get_Bradeto_Directory()
        {
            Java.IO.File loc;
            // Uses a Bradeto folder under the public Pictures directory when external storage is
            // mounted, otherwise the app cache directory. It creates the folder if missing.
            if (Android.OS.Environment.ExternalStorageState == Android.OS.Environment.MediaMounted)
                loc = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(
                    Android.OS.Environment.DirectoryPictures) + "/Bradeto");
            else
                loc = Android.App.Application.Context.CacheDir;

            if (!loc.Exists()) loc.Mkdirs();
            return loc;
        }


        #region Show Logo
        void Show_Logo(ImageView imgLogo)
        {
            try
            {
                Bitmap bitmap = Classes.Print.Get_FactorImage(Params.FactorId);
                // A null bitmap is treated as a failed fetch, not an exception.
                if (bitmap != null)
                {
                    imgLogo.SetImageBitmap(bitmap);
                }
                else
                {
                    Toast.MakeText(Android.App.Application.Context, "دریافت تصویر فاکتور با خطا مواجه شد.", ToastLength.Long).Show();
                }
            }
            catch (System.Exception ex)
            {

                Toast.MakeText(Android.App.Application.Context, ex.Message, ToastLength.Long).Show();
            }


        }

        #endregion
    }
}

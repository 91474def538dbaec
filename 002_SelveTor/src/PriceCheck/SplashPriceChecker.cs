using System;
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Widget;
using SelveTor.Classes;

namespace SelveTor.PriceCheck
{
    /// <summary>
    /// Start screen of the price-checker kiosk: shows the shop's logo and name from
    /// Params.checkerStartParams and waits for a barcode typed by the scanner (ending in a new
    /// line), then PublicFuncs.OpenLayout opens the matching result screen.
    /// </summary>
    [Activity(Label = "SelveTor", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.NoTitle", NoHistory = false)]
    public class SplashPriceChecker : Activity
    {
        EditText txtBarcode = null;
        TextView txtHelp = null;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SplashPriceChecker);

            try
            {
                ImageView imgLogo = FindViewById<ImageView>(Resource.Id.imgLogo);
                ImageView imgPriceChecker = FindViewById<ImageView>(Resource.Id.imgPriceChecker);
                TextView txtShopName = FindViewById<TextView>(Resource.Id.txtShopName);
                txtHelp = FindViewById<TextView>(Resource.Id.txtHelp);
                txtBarcode = FindViewById<EditText>(Resource.Id.txtBarcode);

                // The demo start has no parameters from the server, so the defaults of the layout
                // stay.
                var StartParams = Params.checkerStartParams;
                if (StartParams != null)
                {
                    txtShopName.Text = StartParams.ShopName;
                    if (StartParams.Logo != null)
                        imgLogo.SetImageBitmap(BitmapFactory.DecodeByteArray(StartParams.Logo, 0, StartParams.Logo.Length));
                    if (StartParams.PriceChecker != null)
                        imgPriceChecker.SetImageBitmap(BitmapFactory.DecodeByteArray(StartParams.PriceChecker, 0, StartParams.PriceChecker.Length));
                }

                List<ControlsForFont> lst = new List<ControlsForFont>();
                lst.Add(new ControlsForFont { Control = txtShopName, FontName = 1, FontStyle = 1 });
                lst.Add(new ControlsForFont { Control = txtHelp, FontName = 0, FontStyle = 0 });
                PublicFuncs.SetFontsAndStyle(lst);

                txtBarcode.TextChanged += TxtBarcode_TextChanged;
            }
            catch (Exception ex)
            {
                ErrorLog.SaveErrorLogOnServer(ex.Message, "SplashPriceChecker", this, ex);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            PublicFuncs.HideNavigationBarButton(Window);
            txtBarcode.RequestFocus();
        }

        /// <summary>
        /// The scanner types the code followed by Enter; only then is it looked up.
        /// </summary>
        private void TxtBarcode_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!txtBarcode.Text.EndsWith("\n")) return;

            string Message = "";
            int Result = PublicFuncs.OpenLayout(txtBarcode.Text, this, ref Message);
            txtHelp.Text = Result == -1 ? Message : "لطفا بارکد کالا را اسکن نمایید.";
            txtBarcode.Text = "";
        }
    }
}

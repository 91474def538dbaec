/*
 * Shows the product held in Params.infoProducts: name, code and barcode, list and shop prices with
 * separators and the money unit, the discount and the description. OnCreate looks up views by id
 * in the layout from LayoutId, fills them, then calls Fill_Image, which does nothing here and is
 * meant for subclasses. A timer then closes the screen. OnDestroy clears the last scanned barcode.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using SelveTor.Classes;

namespace SelveTor.PriceCheck
{
    /// <summary>
    /// Price-checker result without a picture: shows Params.infoProducts and goes back to the
    /// kiosk start after the shop's timer or on the back button.
    /// </summary>
    [Activity(Label = "SelveTor", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/Theme.NoTitle", NoHistory = false)]
    public class PriceCheckerSimpleBase : Activity
    {
        /// <summary>
        /// An overriding layout must contain every id looked up below. If one is missing,
        /// FindViewById returns null, the text assignment throws, and the exception ends up in the
        /// catch.
        /// </summary>
        protected virtual int LayoutId { get { return Resource.Layout.PriceCheckerSimpleBase; } }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(LayoutId);

            try
            {
                TextView txtProductName = FindViewById<TextView>(Resource.Id.txtProductName);
                TextView txtProductCode = FindViewById<TextView>(Resource.Id.txtProductCode);
                TextView txtPrice = FindViewById<TextView>(Resource.Id.txtPrice);
                TextView txtDiscountPercent = FindViewById<TextView>(Resource.Id.txtDiscountPercent);
                TextView txtFinalPrice = FindViewById<TextView>(Resource.Id.txtFinalPrice);
                TextView txtDescription = FindViewById<TextView>(Resource.Id.txtDescription);
                Button btnBack = FindViewById<Button>(Resource.Id.btnBack);

                // Params.infoProducts has to be set before this screen starts. If it is null, the
                // first property access throws and is only logged.
                var Info = Params.infoProducts;
                // The leading space separates the unit from the number. For example, a separated
                // price "12,500" is shown as "12,500" followed by a space and the unit.
                string Unit = " " + PublicFuncs.GetStrMonyUnit();
                txtProductName.Text = Info.ProductsName;
                txtProductCode.Text = "کد کالا: " + Info.ProductsCode + "   بارکد: " + Info.Barcode;
                txtPrice.Text = PublicFuncs.Money_separator(Info.PriceOnProducts) + Unit;
                txtDiscountPercent.Text = Info.DiscountPercent + " %";
                txtFinalPrice.Text = PublicFuncs.Money_separator(Info.PriceOnShop) + Unit;
                txtDescription.Text = Info.ProductsDescription;
                // Called after the texts are set. Subclasses override it to show a picture.
                Fill_Image(Info);

                btnBack.Click += (s, e) => Finish();

                List<ControlsForFont> lst = new List<ControlsForFont>();
                lst.Add(new ControlsForFont { Control = txtProductName, FontName = 1, FontStyle = 1 });
                lst.Add(new ControlsForFont { Control = txtProductCode, FontName = 0, FontStyle = 0 });
                lst.Add(new ControlsForFont { Control = txtPrice, FontName = 0, FontStyle = 0 });
                lst.Add(new ControlsForFont { Control = txtDiscountPercent, FontName = 0, FontStyle = 0 });
                lst.Add(new ControlsForFont { Control = txtFinalPrice, FontName = 1, FontStyle = 1 });
                lst.Add(new ControlsForFont { Control = txtDescription, FontName = 0, FontStyle = 0 });
                lst.Add(new ControlsForFont { Control = btnBack, FontName = 1, FontStyle = 0 });
                PublicFuncs.SetFontsAndStyle(lst);
            }
            catch (Exception ex)
            {
                // A failure part-way leaves the remaining views unfilled, but the screen still
                // stays open. The auto-close timer below lies outside the try, so it is always
                // scheduled.
                ErrorLog.SaveErrorLogOnServer(ex.Message, this.GetType().Name, this, ex);
            }

            // The shop's timer is in seconds; the demo start has none, so 10 seconds are used.
            double Timer = Params.checkerStartParams != null && Params.checkerStartParams.Timer > 0 ? Params.checkerStartParams.Timer : 10;
            // Seconds become milliseconds, so a Timer of 2.5 gives 2500 ms. If the back button has
            // already finished the screen, IsFinishing is true and Finish is not called again.
            new Handler().PostDelayed(() => { if (!IsFinishing) Finish(); }, (long)(Timer * 1000));
        }

        protected virtual void Fill_Image(Classes.DataItems.PriceCheckerGetInfoProducts Info)
        {
        }

        protected override void OnResume()
        {
            base.OnResume();
            // This runs on every resume, not only at create, so the navigation bar is hidden again
            // after the screen comes back to the front.
            PublicFuncs.HideNavigationBarButton(Window);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Back at the start the same barcode may be scanned again.
            PublicFuncs.LastBarcode = "";
        }
    }
}

/*
 * Binds an invoice's line items to list rows that show name, unit price, count, image and a total
 * that adds the cost of any extras found for that product in Params.lstFactorItems. Each row's
 * buttons and labels carry the product id in their Tag, and the click handlers find the item in
 * the adapter's own list by that id rather than by position. Count changes go through
 * PublicFuncs.Add_Product_ToFactor (increase, decrease, delete) or, from the quantity dialog
 * opened by tapping the image, through PublicFuncs.HandleProductCountChange. After a change, the
 * host's sums are recalculated when it is a FactorActivity, and the rows are redrawn. The view
 * fields are reassigned by every GetView call, so outside it they point at the controls of the
 * most recently bound row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.Views;
using Android.Widget;
using SelveTor;
using Android.OS;
using SelveTor.Classes.DataItems;
using SelveTor.NovinPos_Classes;
using SelveTor.TableReservation;

namespace SelveTor.Classes.Adapters
{
    /// <summary>
    /// Implements the quantity listener so the PepoleCountModal opened from a row image can report
    /// the entered count back through OnQuantityEntered.
    /// </summary>
    internal class FactorItemAdapter : BaseAdapter<FactorProductItems>, PepoleCountModal.IOnQuantityEnteredListener
    {
        Activity Activity;
        /// <summary>
        /// A separate list made by ToList at construction, so adding or removing items in the
        /// source afterwards does not change Count.
        /// </summary>
        List<FactorProductItems> lstList;
        TextView lblProductCustom, lblDelete, txtTotalPrice, txtProductCount;
        ImageView imgProductImage;
        private bool ProductHasProductCustom = false;

        public FactorItemAdapter(Activity _context, IEnumerable<FactorProductItems> _list)
            : base()
        {
            Activity = _context;
            lstList = _list.ToList();
        }
        public override int Count
        {
            get
            {
                return lstList.Count;
            }
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override FactorProductItems this[int index]
        {
            get
            {
                return lstList[index];
            }
        }

        /// <summary>
        /// Returns the cost of a product's extras for its whole quantity: the sum of each extra's
        /// Price times its ProductCustomCount, multiplied by the item's Count in
        /// Params.lstFactorItems. For example, extras of 5000 x 2 and 3000 x 1 give 13000, and a
        /// Count of 1.5 makes it 19500. The result is truncated to a whole number and floored at 0.
        /// An id of "0" or "" returns 0 at once, and any exception returns 0 after a toast.
        /// </summary>
        private long CheckProductCustomToCalcultePrice(string ProId)
        {
            long Price = 0;
            long PriceProductCustom = 0;
            try
            {
                if (ProId == "0" || ProId == "")
                {
                    Price = 0;
                    return Price;
                }

                // If several entries share the id, each one with a non-empty extras list
                // overwrites Price, so the last such entry wins. A product with no match or no
                // extras gives 0.
                for (int i = 0; i < Params.lstFactorItems.Count; i++)
                {
                    if (Params.lstFactorItems[i].ProductId.ToString() == ProId)
                    {
                        if (Params.lstFactorItems[i].ProductsCustom != null)
                        {
                            for (int j = 0; j < Params.lstFactorItems[i].ProductsCustom.Count; j++)
                            {

                                // The first pass sums every extra, and the break ends this loop;
                                // the outer j loop repeats the same result.
                                foreach (var pc in Params.lstFactorItems[i].ProductsCustom)
                                {
                                    PriceProductCustom = Params.lstFactorItems[i].ProductsCustom.Sum(c => SafeParser.ParseLongSafe(c.Price.ToString(), 0) * c.ProductCustomCount);
                                    // Count is parsed through its string form as a float, with 0.0
                                    // passed as the default, so fractional counts scale the price.
                                    decimal resultPice = PriceProductCustom * (decimal)SafeParser.ParseFloatSafe(Params.lstFactorItems[i].Count.ToString(), 0.0f);

                                    Price = (long)resultPice;
                                    if (Price < 0) Price = 0;
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
                Price = 0;
                Toast.MakeText(Android.App.Application.Context, "محاسبه قیمت مخلفات با خطا مواجه شد.", ToastLength.Long).Show();
                return Price;
            }

            return Price;
        }
        /// <summary>
        /// Reuses convertView when one is given, so every control's content must be set on each
        /// call or it keeps the previous row's values.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view;

            FactorProductItems item = this[position];
            if (convertView == null)
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ctrl_factor_item, parent, false);
            else
                view = convertView;

            Button btnIncCount = view.FindViewById<Button>(Resource.Id.btnIncCount_Factors);
            Button btnDecCount = view.FindViewById<Button>(Resource.Id.btnDecCount_Factors);
            lblProductCustom = view.FindViewById<TextView>(Resource.Id.lblProductCustom);
            lblDelete = view.FindViewById<TextView>(Resource.Id.lblDelete_factor);
            txtProductCount = view.FindViewById<TextView>(Resource.Id.text_factors_itemCount);
            imgProductImage = view.FindViewById<ImageView>(Resource.Id.image_Factor_item);


            // UnitType 0 shows the count as a whole number, truncating 2.7 to 2. UnitType 1 shows
            // it as a decimal and allows decimal input. Any other value leaves the text as it was.
            if (item != null && item.UnitType == 0)
            {
                txtProductCount.Text = ((long)item.Count).ToString();
            }
            else if (item != null && item.UnitType == 1)
            {
                txtProductCount.InputType = Android.Text.InputTypes.NumberFlagDecimal;
                txtProductCount.Text = ((decimal)item.Count).ToString();
            }
            // A null Tag means the view was just inflated and has no handlers yet. The Tag
            // assignment below then marks it, so a recycled view is not given a second handler on
            // later calls.
            if (btnIncCount.Tag == null)
                btnIncCount.Click += btnIncCount_Click;
            if (btnDecCount.Tag == null)
                btnDecCount.Click += btnDecCount_Click;
            if (lblProductCustom.Tag == null)
                lblProductCustom.Click += LblProductCustom_Click;
            if (lblDelete.Tag == null)
                lblDelete.Click += LblDelete_Click;
            // The product id stored here is what the click handlers use to find the item. On a
            // recycled view it also replaces the previous row's id.
            imgProductImage.Tag = lblDelete.Tag = btnIncCount.Tag = btnDecCount.Tag = item.ProductId;


            TextView lblProductName = view.FindViewById<TextView>(Resource.Id.lblProductNameInFactors);
            TextView lblPrice = view.FindViewById<TextView>(Resource.Id.lblPriceInFactors);
            txtTotalPrice = view.FindViewById<TextView>(Resource.Id.textViewTotalPrice);

            List<ControlsForFont> lstControlFont = new List<ControlsForFont>();
            lstControlFont.Add(new ControlsForFont() { Control = lblProductName, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = lblPrice, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = txtTotalPrice, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = txtProductCount, FontName = 0, FontStyle = 0 });
            lstControlFont.Add(new ControlsForFont() { Control = lblProductCustom, FontName = 0, FontStyle = 1 });
            lstControlFont.Add(new ControlsForFont() { Control = lblDelete, FontName = 0, FontStyle = 1 });
            PublicFuncs.SetFontsAndStyle(lstControlFont);


            // Removing before adding keeps exactly one image handler on a reused view without
            // relying on its Tag.
            imgProductImage.Click -= ImgProductImage_Click;
            imgProductImage.Click += ImgProductImage_Click;

            lblProductName.Text = item.ProductName;
            lblPrice.Text = string.Format("{0:N0}", item.Price);
            // The total adds the extras' cost for the product's full quantity to the item's own
            // TotalPrice.
            txtTotalPrice.Text = string.Format("{0:N0}", item.TotalPrice + CheckProductCustomToCalcultePrice(item.ProductId.ToString()));
            txtProductCount.Tag = item.ProductId;


            // An exception while decoding the stored bytes falls back to the placeholder image, as
            // does a missing image.
            if (item.Image != null)
            {
                try
                {
                    Bitmap bitmap = BitmapFactory.DecodeByteArray(item.Image, 0, item.Image.Length);
                    imgProductImage.SetImageBitmap(bitmap);
                }
                catch (Exception)
                {
                    imgProductImage.SetImageResource(Resource.Drawable.no_photo);
                }
            }
            else
                imgProductImage.SetImageResource(Resource.Drawable.no_photo);

            // This font is applied after SetFontsAndStyle, so it replaces whatever typeface that
            // call gave the price, total and count views. The asset is loaded again on each
            // GetView call.
            Typeface tf = Typeface.CreateFromAsset(Application.Context.Assets, "Fonts/BYekan.ttf");

            lblPrice.SetTypeface(tf, TypefaceStyle.Normal);
            txtTotalPrice.SetTypeface(tf, TypefaceStyle.Normal);
            txtProductCount.SetTypeface(tf, TypefaceStyle.Normal);

            // When the access check passes, the image is made Invisible. It keeps its space in the
            // layout but no longer takes taps, so the quantity dialog cannot be opened from it.
            if (PublicFuncs.Check_UserAccessLevel(11))
                imgProductImage.Visibility = Android.Views.ViewStates.Invisible;
            //این بلاک کد برای نمایش لیست مخلفات کاال می باشد
            if (FactorsOperations.Check_ProductHasPrductCustom(item.ProductId.ToString()))
            {
                // The Tag carries the product id as a string for the extras dialog, while rows
                // without extras get "0" and a Gone label. Setting the Tag in both branches also
                // marks the label as already wired when the view is recycled.
                lblProductCustom.Visibility = Android.Views.ViewStates.Visible;
                lblProductCustom.Text = "مخلفات";
                lblProductCustom.Tag = item.ProductId.ToString();
            }
            else
            {
                lblProductCustom.Visibility = Android.Views.ViewStates.Gone;
                lblProductCustom.Tag = "0";
            }

            return view;
        }
        /// <summary>
        /// Opens the quantity dialog for the tapped row's product, passing this adapter as listener
        /// so the entered value comes back through OnQuantityEntered.
        /// </summary>
        private void ImgProductImage_Click(object sender, EventArgs e)
        {
            ImageView imgSender = sender as ImageView;
            if (imgSender != null && imgSender.Tag != null)
            {
                FragmentTransaction transaction = Activity.FragmentManager.BeginTransaction();
                FactorProductItems vFactorProductItem = lstList.FirstOrDefault(p => p.ProductId.ToString() == imgSender.Tag.ToString());
                if (vFactorProductItem != null)
                {
                    PepoleCountModal NumberModalDialog = new PepoleCountModal(Activity, PepoleCountModal.ModalType.ItemQuantity, vFactorProductItem, null, this);
                    NumberModalDialog.Show(transaction, "dialog fragment");
                }
            }
        }
        /// <summary>
        /// Removes a product from the invoice by adding its current Count negated, so a Count of 3
        /// is sent as -3. A productCode that is not a number makes Convert.ToInt64 throw, which
        /// ends in the error toast.
        /// </summary>
        void DeleteItem(string productCode)
        {
            try
            {
                FactorProductItems vFactorProductItem = lstList.Where(p => (p.ProductId == (Convert.ToInt64(productCode)))).FirstOrDefault();
                if (vFactorProductItem != null)
                {
                    FactorActivity ActivityFactor = Activity as FactorActivity;
                    PublicFuncs.Add_Product_ToFactor(vFactorProductItem.ProductId, vFactorProductItem.Count * -1, null, Activity);
                    if (ActivityFactor != null)
                        ActivityFactor.Calculate_Sum_Amounts();
                    // Redraws the rows from item data after the shared invoice has changed.
                    this.NotifyDataSetChanged();
                    if (ProductHasProductCustom)
                        lblProductCustom.Visibility = Android.Views.ViewStates.Visible;
                    else
                        lblProductCustom.Visibility = Android.Views.ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                Toast.MakeText(Android.App.Application.Context, "حذف آیتم انتخاب شده با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Asks for confirmation before deleting. The product id is read from the Tag now and
        /// captured by the Yes handler, so the delete acts on this product even if the view is
        /// recycled while the dialog is open.
        /// </summary>
        private void LblDelete_Click(object sender, EventArgs e)
        {
            TextView lblDeleteSender = sender as TextView;
            if (lblDeleteSender != null && lblDeleteSender.Tag != null)
            {
                string productCode = lblDeleteSender.Tag.ToString();
                Dictionary<string, EventHandler<DialogClickEventArgs>> lstButtons = new Dictionary<string, EventHandler<DialogClickEventArgs>>();
                lstButtons.Add("بله", (object a, DialogClickEventArgs b) => DeleteItem(productCode));
                // No is given no handler, so choosing it runs no code here.
                lstButtons.Add("خیر", null);
                PublicFuncs.Builder(Activity, null, "آیا برای حذف آیتم انتخاب شده، مطمئن هستید؟",
                    PublicFuncs.BuilderDialogType.question, lstButtons);
            }
        }

        /// <summary>
        /// Opens the extras dialog for the product whose id is in the label's Tag.
        /// </summary>
        [Obsolete]
        private void LblProductCustom_Click(object sender, EventArgs e)
        {
            TextView lblProductCustomSender = sender as TextView;

            var transaction = Activity.FragmentManager.BeginTransaction();
            ProductCustom.ProductCustomList dialog = new ProductCustom.ProductCustomList();
            dialog.ProductIdSelectedForShowProCustom = lblProductCustomSender.Tag.ToString();
            dialog.Show(transaction, "dialog fragment");
        }


        /// <summary>
        /// Adds one unit of the row's product, recalculates the host's sums when it is a
        /// FactorActivity, then redraws the rows.
        /// </summary>
        private void btnIncCount_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null && btn.Tag != null)
            {
                FactorProductItems vFactorProductItem = lstList.Where(p => p.ProductId == Convert.ToInt64(btn.Tag.ToString())).FirstOrDefault();
                if (vFactorProductItem != null)
                {
                    FactorActivity ActivityFactor = Activity as FactorActivity;
                    PublicFuncs.Add_Product_ToFactor(vFactorProductItem.ProductId, 1, null, Activity);
                    if (ActivityFactor != null)
                        ActivityFactor.Calculate_Sum_Amounts();
                    this.NotifyDataSetChanged();
                    if (ProductHasProductCustom)
                        lblProductCustom.Visibility = Android.Views.ViewStates.Visible;
                    else
                        lblProductCustom.Visibility = Android.Views.ViewStates.Gone;
                }
            }
        }
        /// <summary>
        /// Removes one unit by adding -1. Unlike the increment, it passes null instead of the
        /// Activity to Add_Product_ToFactor.
        /// </summary>
        private void btnDecCount_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null && btn.Tag != null)
            {
                FactorProductItems vFactorProductItem = lstList.Where(p => p.ProductId == Convert.ToInt64(btn.Tag.ToString())).FirstOrDefault();
                if (vFactorProductItem != null)
                {
                    PublicFuncs.Add_Product_ToFactor(vFactorProductItem.ProductId, -1, null, null);
                    FactorActivity ActivityFactor = Activity as FactorActivity;
                    if (ActivityFactor != null)
                        ActivityFactor.Calculate_Sum_Amounts();
                    this.NotifyDataSetChanged();
                    if (ProductHasProductCustom)
                        lblProductCustom.Visibility = Android.Views.ViewStates.Visible;
                    else
                        lblProductCustom.Visibility = Android.Views.ViewStates.Gone;
                }
            }
        }
        /// <summary>
        /// Callback from the quantity dialog. txtProductCount is the count view of whichever row
        /// was bound last. The sums and rows are refreshed only when HandleProductCountChange
        /// accepts the new quantity. A productId that is not a number makes Convert.ToInt64 throw
        /// out of this method.
        /// </summary>
        public void OnQuantityEntered(string quantity, string productId)
        {
            txtProductCount.Text = quantity;

            FactorProductItems vFactorProductItem = lstList.Where(p => p.ProductId == Convert.ToInt64(productId)).FirstOrDefault();
            if (vFactorProductItem != null)
            {
                if (PublicFuncs.HandleProductCountChange(productId, quantity, Activity))
                {
                    FactorActivity ActivityFactor = Activity as FactorActivity;
                    if (ActivityFactor != null)
                        ActivityFactor.Calculate_Sum_Amounts();
                    this.NotifyDataSetChanged();
                }
            }
        }
    }
}

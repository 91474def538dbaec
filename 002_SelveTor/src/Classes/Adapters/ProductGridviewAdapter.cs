/*
 * Binds product cards in a grid and lets the user change how many of each product is on the
 * current factor. GetView refreshes each item's SelectedCount from
 * PublicFuncs.Get_Factor_ProductCount and stores the product id as text in every clickable view's
 * Tag. The click handlers read that Tag back to find the item. Plus and minus clicks go through
 * ChangeFactorCount, which uses the injected addToFactor delegate or falls back to
 * PublicFuncs.Add_Product_ToFactor, then refreshes the grid. The image click opens a quantity
 * dialog that calls back into OnQuantityEntered. Access levels 56 and 34 are read once in the
 * constructor and select the layout and styling.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using SelveTor.ProductCustom;
using SelveTor.Classes.DataItems;
using Android.Graphics;
using Android.Support.V7.App;
using static SelveTor.PepoleCountModal;

namespace SelveTor.Classes.Adapters
{
    class ProductGridviewAdapter : BaseAdapter<ProductItems>, IOnQuantityEnteredListener
    {
        ActionBarActivity context;
        List<ProductItems> lstList;
        Activity Activity;
        /// <summary>
        /// These view fields are overwritten on every GetView call, so they hold the widgets of the
        /// row bound most recently, not those of any particular product. SetStatusAsProductCustom
        /// and OnQuantityEntered both work on these fields.
        /// </summary>
        public View view;
        TextView lblProductCustom;
        LinearLayout layCount;
        TextView txtFoodCnt;
        TextView txtProductCode;
        /// <summary>
        /// Captured from the first freshly inflated row that has a count view. It is reused to
        /// restore the count's text color when access 56 is on and the count drops to zero.
        /// </summary>
        ColorStateList _defaultFoodCntColors;

        // helpers
        private readonly bool _hasAccess56;
        /// <summary>
        /// Both access flags are read once in the constructor, so a change in the user's access
        /// level takes effect only when a new adapter is built.
        /// </summary>
        private readonly bool _hasAccess34;
        private readonly int _itemLayoutId;
        /// <summary>
        /// Optional handler taking productId, delta and image and returning success. When it is
        /// null, ChangeFactorCount calls PublicFuncs.Add_Product_ToFactor with the activity
        /// instead.
        /// </summary>
        private readonly Func<long, float, byte[], bool> _addToFactor;

        public ProductGridviewAdapter(ActionBarActivity _context, IEnumerable<ProductItems> _list, Activity activity, Func<long, float, byte[], bool> addToFactor = null)
        {
            this.context = _context;
            this.lstList = _list.ToList();
            this.Activity = activity;

            _hasAccess56 = PublicFuncs.Check_UserAccessLevel(56, false);
            _hasAccess34 = PublicFuncs.Check_UserAccessLevel(34, false);
            // ResolveItemLayout reads the access flags, so they must be assigned before this call.
            _itemLayoutId = ResolveItemLayout();
            _addToFactor = addToFactor;
        }

        /// <summary>
        /// Access 56 takes precedence over 34. A user with both gets the image freeze layout; a
        /// user with neither gets the default custom layout.
        /// </summary>
        private int ResolveItemLayout()
        {
            if (_hasAccess56)
            {
                return Resource.Layout.Item_Gridview_Products_Custome_Freeze;
            }

            if (_hasAccess34)
            {
                return Resource.Layout.Item_Gridview_ProductsWithoutImage_Custom_Freeze;
            }

            return Resource.Layout.Item_Gridview_Products_Custome;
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

        public override ProductItems this[int index]
        {
            get { return lstList[index]; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = lstList[position];

            if (convertView == null)
            {
                // Inflating with attachToRoot false lets the grid add the view itself while still
                // using the parent's layout params.
                view = LayoutInflater.From(parent.Context).Inflate(_itemLayoutId, parent, false);
            }
            else
            {
                view = convertView;
            }

            layCount = view.FindViewById<LinearLayout>(Resource.Id.layCount);
            var lytPlus = view.FindViewById<LinearLayout>(Resource.Id.lytPlus);
            var lytMinus = view.FindViewById<LinearLayout>(Resource.Id.lytMinus);
            lblProductCustom = view.FindViewById<TextView>(Resource.Id.lblProductCustom);

            var imgMinus = view.FindViewById<ImageView>(Resource.Id.imgMinus);
            var imgPlus = view.FindViewById<ImageView>(Resource.Id.imgPlus);
            var imgHeart = view.FindViewById<ImageView>(Resource.Id.imgHeart);
            txtFoodCnt = view.FindViewById<TextView>(Resource.Id.txtFoodCnt);
            // Only a freshly inflated row is sampled, so the stored colors are the layout's
            // defaults rather than a red color left over from an earlier bind.
            if (convertView == null && txtFoodCnt != null && _defaultFoodCntColors == null)
                _defaultFoodCntColors = txtFoodCnt.TextColors;

            var txtProductName = view.FindViewById<TextView>(Resource.Id.txtProductName);
            var txtPrice = view.FindViewById<TextView>(Resource.Id.txtPrice);

            if (_hasAccess56)
            {
                // txtProductCode is assigned only under access 56; otherwise it stays null and the
                // product code line below is skipped.
                txtProductCode = view.FindViewById<TextView>(Resource.Id.transactiondate);
            }

            // Hidden first so a recycled row never shows its previous product's label;
            // SetStatusAsProductCustom shows it again when needed.
            if (lblProductCustom != null)
                lblProductCustom.Visibility = ViewStates.Gone;

            // اتصال رویدادها فقط یک بار
            if (lytPlus != null && lytPlus.Tag == null)
            {
                // A null Tag marks a freshly inflated view. Once the Tags below hold the product
                // id, a recycled view skips these subscriptions, so each handler is attached at
                // most once per view.
                lytPlus.Click += lytPlus_Click;
            }
            if (lytMinus != null && lytMinus.Tag == null)
            {
                lytMinus.Click += lytMinus_Click;
            }
            if (imgMinus != null && imgMinus.Tag == null)
            {
                imgMinus.Click += imgMinus_Click;
            }
            if (imgPlus != null && imgPlus.Tag == null)
            {
                imgPlus.Click += imgPlus_Click;
            }
            if (lblProductCustom != null && lblProductCustom.Tag == null)
            {
                lblProductCustom.Click += LblProductCustom_Click;
            }
            if (imgHeart != null && imgHeart.Tag == null)
            {
                imgHeart.Click += ImgProductImage_Click;
            }

            // بروزرسانی تگ‌ها (اگر نیاز)
            string productIdString = item.Id.ToString();
            // Tags are overwritten on every bind so a recycled view's handlers act on the product
            // now shown. For example, Id 105 becomes "105", and lytPlus_Click parses it back to
            // 105.
            if (imgPlus != null) imgPlus.Tag = productIdString;
            if (lytPlus != null) lytPlus.Tag = productIdString;
            if (imgMinus != null) imgMinus.Tag = productIdString;
            if (lytMinus != null) lytMinus.Tag = productIdString;
            if (lblProductCustom != null) lblProductCustom.Tag = productIdString;
            if (imgHeart != null) imgHeart.Tag = productIdString;

            // ============ به‌روزرسانی SelectedCount قبل از نمایش ============
            item.SelectedCount = PublicFuncs.Get_Factor_ProductCount(item.Id);

            if (txtFoodCnt != null)
            {
                txtFoodCnt.Text = item.SelectedCount.ToString();

                // رنگ‌دهی کارت روی المان مناسب (برای دسترسی جدید روی txtFoodCnt)
                if (layCount != null)
                {
                    // For a count of 3, access 56 turns the number red; without it, the count box
                    // background turns red. A count of 0 restores a transparent background and the
                    // default text color, or the purple box without access 56.
                    if (item.SelectedCount > 0)
                    {
                        if (_hasAccess56)
                            txtFoodCnt.SetTextColor(Android.Graphics.Color.Red);
                        else
                            layCount.SetBackgroundColor(Android.Graphics.Color.Red);
                    }
                    else
                    {
                        if (_hasAccess56)
                        {
                            txtFoodCnt.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            if (_defaultFoodCntColors != null)
                                txtFoodCnt.SetTextColor(_defaultFoodCntColors);
                        }
                        else
                            layCount.SetBackgroundColor(Android.Graphics.Color.ParseColor("#6a1b9a"));
                    }
                }
            }

            if (txtProductName != null)
                txtProductName.Text = item.ProductName;

            if (txtPrice != null)
            {
                // Under access 56 the price gets the money unit prefix before the separated
                // amount; otherwise only the separated amount is shown.
                if (_hasAccess56)
                    txtPrice.Text = PublicFuncs.GetStrMonyUnit() + " " + PublicFuncs.Money_separator(item.Price.ToString());
                else
                    txtPrice.Text = PublicFuncs.Money_separator(item.Price.ToString());
            }

            if (txtProductCode != null && _hasAccess56)
                txtProductCode.Text = "کد کالا: " + productIdString;

            // تنظیم تصویر پیش‌فرض
            if (imgHeart != null)
                imgHeart.SetImageResource(Resource.Drawable.Item_Default_Image);

            // وضعیت ProductCustom
            if (lblProductCustom != null)
                SetStatusAsProductCustom(item.Product_HasProductCustom, item.SelectedCount, item.Id);
            // ============ پایان به‌روزرسانی ============

            // اعمال فونت‌ها
            List<ControlsForFont> controlsForFonts = new List<ControlsForFont>();

            if (txtProductName != null)
                controlsForFonts.Add(new ControlsForFont() { Control = txtProductName, FontName = FontNames.FanumLight, FontStyle = FontStyles.normal });
            if (txtFoodCnt != null)
                controlsForFonts.Add(new ControlsForFont() { Control = txtFoodCnt, FontName = FontNames.FanumLight, FontStyle = FontStyles.bold });
            if (txtPrice != null)
                controlsForFonts.Add(new ControlsForFont() { Control = txtPrice, FontName = FontNames.FanumLight, FontStyle = FontStyles.bold });
            if (lblProductCustom != null)
                controlsForFonts.Add(new ControlsForFont() { Control = lblProductCustom, FontName = FontNames.IranSansMedium, FontStyle = FontStyles.bold });

            PublicFuncs.SetFontsAndStyle(controlsForFonts);

            return view;
        }

        /// <summary>
        /// Opens the quantity dialog for the tapped product and passes this adapter as the
        /// listener, so the entered value returns through OnQuantityEntered. The lookup compares
        /// ids as text, matching the Tag format.
        /// </summary>
        private void ImgProductImage_Click(object sender, EventArgs e)
        {
            var imageView = sender as ImageView;
            if (imageView == null || imageView.Tag == null)
                return;

            string productId = imageView.Tag.ToString();
            var item = lstList.FirstOrDefault(p => p.Id.ToString() == productId);
            if (item != null)
            {
                var FragmentTransaction = Activity.FragmentManager.BeginTransaction();
                var PepoleCountDialog = new PepoleCountModal(Activity, PepoleCountModal.ModalType.ItemQuantity, null, item, this); // نمایش فقط تعداد آیتم
                PepoleCountDialog.Show(FragmentTransaction, "dialog fragment");
            }
        }

        [Obsolete]
        void LblProductCustom_Click(object sender, EventArgs e)
        {
            // lbl.Tag is the product id string set in GetView, or "0" after
            // SetStatusAsProductCustom hid the label; the dialog receives that value as the
            // product to show.
            var lbl = sender as TextView;
            var FragmentTransaction = Activity.FragmentManager.BeginTransaction();
            var ProductCustomDialog = new ProductCustomList();
            ProductCustomDialog.ProductIdSelectedForShowProCustom = lbl.Tag.ToString();
            ProductCustomDialog.Show(FragmentTransaction, "dialog fragment");
        }

        /// <summary>
        /// Works on the lblProductCustom field, which is the label of the row GetView is binding;
        /// ProductId is not read. The label shows only when the product has custom options and
        /// Count is above 0. For example, Count 2 shows it and Count 0 keeps it hidden.
        /// </summary>
        void SetStatusAsProductCustom(bool Product_HasProductCustom, float Count, long ProductId)
        {
            if (Product_HasProductCustom && Count > 0)
            {
                lblProductCustom.Visibility = ViewStates.Visible;

                // Without access 56 the label gets a yellow background and fixed text; with it,
                // the layout's own look and text are kept.
                if (!_hasAccess56)
                {
                    lblProductCustom.SetBackgroundColor(Color.ParseColor("#ebe834"));
                    lblProductCustom.Text = "مخلفات";
                }

                lblProductCustom.Gravity = GravityFlags.Center;
            }
            else
            {
                // When called from GetView the label was already set Gone, so this branch changes
                // nothing there and the Tag keeps the product id.
                if (lblProductCustom.Visibility == ViewStates.Visible)
                {
                    lblProductCustom.Visibility = ViewStates.Gone;
                    lblProductCustom.Tag = "0";
                }
            }
        }

        void lytPlus_Click(object sender, EventArgs e)
        {
            var ll = sender as LinearLayout;
            // A null Tag means no product is bound; Convert.ToInt64 on the Tag text recovers the
            // id.
            if (ll?.Tag == null) return;

            var item = lstList.FirstOrDefault(p => p.Id == System.Convert.ToInt64(ll.Tag.ToString()));
            if (item == null) return;

            // An increment passes the product image along with the delta.
            ChangeFactorCount(item, +1, item.Image);
        }

        // متد ChangeFactorCount
        private bool ChangeFactorCount(ProductItems item, float delta, byte[] imageForPlus = null)
        {
            if (item == null) return false;

            bool ok = _addToFactor != null
                        ? _addToFactor(item.Id, delta, imageForPlus)
                        : PublicFuncs.Add_Product_ToFactor(item.Id, delta, imageForPlus, context);

            if (!ok)
                return false;

            // به‌روزرسانی فوری UI
            item.SelectedCount = PublicFuncs.Get_Factor_ProductCount(item.Id);
            // Re-runs GetView for visible rows, which re-reads counts and recolors the count
            // views.
            NotifyDataSetChanged();

            return true;
        }

        void lytMinus_Click(object sender, EventArgs e)
        {
            var ll = sender as LinearLayout;
            if (ll?.Tag == null) return;

            var item = lstList.FirstOrDefault(p => p.Id == System.Convert.ToInt64(ll.Tag.ToString()));
            if (item == null || item.SelectedCount <= 0) return; // جلوگیری از عدد منفی در UI

            // A decrement passes no image.
            ChangeFactorCount(item, -1, null);
        }

        void imgPlus_Click(object sender, EventArgs e)
        {
            var img = sender as ImageView;
            if (img?.Tag == null) return;

            var item = lstList.FirstOrDefault(p => p.Id == System.Convert.ToInt64(img.Tag.ToString()));
            if (item == null) return;

            ChangeFactorCount(item, +1, item.Image);
        }

        void imgMinus_Click(object sender, EventArgs e)
        {
            var img = sender as ImageView;
            if (img?.Tag == null) return;

            var item = lstList.FirstOrDefault(p => p.Id == System.Convert.ToInt64(img.Tag.ToString()));
            if (item == null || item.SelectedCount <= 0) return; // جلوگیری از عدد منفی در UI

            ChangeFactorCount(item, -1, null);
        }

        void HideKeyboard(View view)
        {
            var inputMethodManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(view.WindowToken, 0);
        }

        /// <summary>
        /// Callback from the quantity dialog, with quantity and productId as text; productId must
        /// parse as a long or Convert.ToInt64 throws. The count text is written first to the
        /// txtFoodCnt field, the row bound most recently. When HandleProductCountChange succeeds
        /// and the host is a FactorActivity, its totals are recalculated before the grid refreshes.
        /// </summary>
        public void OnQuantityEntered(string quantity, string productId)
        {
            // ست کردن مقدار جدید در UI تعداد
            txtFoodCnt.Text = quantity;

            // یافتن آیتم محصول و به‌روزرسانی مبلغ
            var item = lstList.Where(p => p.Id == System.Convert.ToInt64(productId)).FirstOrDefault();
            if (item != null)
            {
                bool ok = PublicFuncs.HandleProductCountChange(productId, quantity, Activity);

                if (ok)
                {
                    var factor = Activity as FactorActivity;
                    if (factor != null)
                        factor.Calculate_Sum_Amounts();

                    NotifyDataSetChanged();
                }
            }
        }
    }
}

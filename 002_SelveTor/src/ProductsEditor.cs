/*
 * Edits one product's name, sell price, discount and old price in a dialog, then sends the edit to
 * a web service. OnCreateView binds the layout controls, fills them from InFo_Product_For_Edit,
 * attaches comma-formatting number watchers and the focus, check and spinner handlers, then
 * computes the price after discount. When the discount amount or percent field loses focus,
 * Calculate_DiscontAmounts derives the other one, and Calculate_Final_Price derives the final
 * price from the sell price and the percent. InFo_Product_For_Edit must be set before the view is
 * created. productsManagement receives the saved values through Set_Count, then the dialog
 * dismisses and raises DismissEvent.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Globalization;
using System.Collections.Generic;
using SelveTor.WebService;
using SelveTor.Classes;
using System;

namespace SelveTor
{


    /// <summary>
    /// Each editable money field has its own NumberTextWatcher. Code that writes those fields goes
    /// through SetTextWithNoWatcher, so the watcher does not react to the write.
    /// </summary>
    public class ProductsEditor : DialogFragment
    {
        private EditText txtProductsName = null;
        private EditText txtSellPrice = null;
        private EditText txtDiscountPercent = null;
        private EditText txtDiscountAmount = null;
        /// <summary>
        /// Old price field. It is enabled only while CheckBoxOldPrice is checked, and it holds "0"
        /// otherwise.
        /// </summary>
        private EditText txtoldPice = null;
        //---------
        private CheckBox CheckBoxOldPrice = null;
        //-----------
        private TextView txtSellPriceAfterDiscount = null;
        //--------------------------
        private Spinner drpDiscount = null;
        //=========================
        private Button btnCancel = null;
        private Button btnSave = null;
        //============ lable ---------------
        TextView TV1 = null;
        TextView TV2 = null;
        TextView TV3 = null;
        TextView TV4 = null;
        TextView TV5 = null;
        TextView TV6 = null;
        TextView TV7 = null;
        TextView TV8 = null;
        //---------
        List<ControlsForFont> forFonts = null;

        //watchers (to remove before dispose)
        private Classes.NumberTextWatcher _oldPrice;
        /// <summary>
        /// The watchers are kept in fields so they can be detached around programmatic writes and
        /// removed again in OnDestroyView.
        /// </summary>
        private Classes.NumberTextWatcher _sellPrice;
        private Classes.NumberTextWatcher _discountAmount;
        //------------
        public event EventHandler DismissEvent;

        /// <summary>
        /// Read without a null check in OnCreateView, so it must be assigned before the dialog is
        /// shown.
        /// </summary>
        public ProvidersProductsManagement InFo_Product_For_Edit;
        /// <summary>
        /// Receives the edited values through Set_Count after the web service reports success.
        /// </summary>
        public ProductsManagement productsManagement;
        //=============

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // Called before base.OnActivityCreated, which puts the view into the dialog. A window
            // feature has to be requested before the dialog's content is set.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }


        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater,
           Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // attachToRoot is false because the dialog, not the container, hosts the inflated
            // view.
            Android.Views.View view = inflater.Inflate(Resource.Layout.ProductEditFrag, container, false);
            //------------
            txtProductsName = view.FindViewById<EditText>(Resource.Id.txtProductsName);
            txtSellPrice = view.FindViewById<EditText>(Resource.Id.txtSellPrice);
            txtDiscountPercent = view.FindViewById<EditText>(Resource.Id.txtDiscount);
            txtDiscountAmount = view.FindViewById<EditText>(Resource.Id.txtDiscountAmount);
            txtSellPriceAfterDiscount = view.FindViewById<TextView>(Resource.Id.txtSellPriceAfterDiscount);

            txtoldPice = view.FindViewById<EditText>(Resource.Id.txtoldPice);
            CheckBoxOldPrice = view.FindViewById<CheckBox>(Resource.Id.CheckBoxOldPrice);

            //----------
            drpDiscount = view.FindViewById<Spinner>(Resource.Id.drpDiscount);
            //-------
            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            btnSave = view.FindViewById<Button>(Resource.Id.btnSave);
            //===============
            TV1 = view.FindViewById<TextView>(Resource.Id.TV1);
            TV2 = view.FindViewById<TextView>(Resource.Id.TV2);
            TV3 = view.FindViewById<TextView>(Resource.Id.TV3);
            TV4 = view.FindViewById<TextView>(Resource.Id.TV4);
            TV5 = view.FindViewById<TextView>(Resource.Id.TV5);
            TV6 = view.FindViewById<TextView>(Resource.Id.TV6);
            TV7 = view.FindViewById<TextView>(Resource.Id.TV7);
            TV8 = view.FindViewById<TextView>(Resource.Id.TV8);
            //============
            txtProductsName.Text = InFo_Product_For_Edit.ProductName;
            // The product id rides on the name field's Tag. Save reads it from there for both the
            // web service call and Set_Count.
            txtProductsName.Tag = InFo_Product_For_Edit.ProductId;
            txtDiscountPercent.Text = InFo_Product_For_Edit.DiscountPrecent.ToString();
            // Spinner position 0 means no discount and 1 means with discount. Validation, Save and
            // DrpDiscount_ItemSelected all rely on this mapping.
            drpDiscount.SetSelection(InFo_Product_For_Edit.WithDiscount ? 1 : 0);
            //----------
            txtSellPrice.SetRawInputType(Android.Text.InputTypes.ClassNumber);
            txtDiscountAmount.SetRawInputType(Android.Text.InputTypes.ClassNumber);
            txtoldPice.SetRawInputType(Android.Text.InputTypes.ClassNumber);
            txtDiscountPercent.SetRawInputType(Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal);
            //======= max length for money with separators ------------
            Classes.PublicFuncs.ApplyMaxLengthTo(txtSellPrice, 19);
            Classes.PublicFuncs.ApplyMaxLengthTo(txtDiscountAmount, 19);
            Classes.PublicFuncs.ApplyMaxLengthTo(txtoldPice, 19);

            // Create and attach numeric watchers
            _sellPrice = new NumberTextWatcher(txtSellPrice, /*integerOnly:*/true) { EnableCommaFormatting = true };
            _discountAmount = new NumberTextWatcher(txtDiscountAmount, /*integerOnly:*/true) { EnableCommaFormatting = true };
            _oldPrice = new NumberTextWatcher(txtoldPice, /*integerOnly:*/true) { EnableCommaFormatting = true };

            txtSellPrice.AddTextChangedListener(_sellPrice);
            txtDiscountAmount.AddTextChangedListener(_discountAmount);
            txtoldPice.AddTextChangedListener(_oldPrice);

            // Apply values without triggering watchers (use helper defined below)
            SetTextWithNoWatcher(txtSellPrice, _sellPrice, InFo_Product_For_Edit.SellPrice);
            SetTextWithNoWatcher(txtDiscountAmount, _discountAmount, InFo_Product_For_Edit.DisAmount);

            // old price: enable editing only when an old price exists
            decimal tmpOld;
            // An old price that is missing, unparsable or zero leaves the checkbox unchecked and
            // the field disabled at "0". For example, "" or "0" takes this branch, and "150000"
            // takes the else branch.
            if (!decimal.TryParse(InFo_Product_For_Edit.SellPrice2, out tmpOld) || tmpOld == 0)
            {
                CheckBoxOldPrice.Checked = false;
                txtoldPice.Enabled = false;
                SetTextWithNoWatcher(txtoldPice, _oldPrice, "0");
            }
            else
            {
                CheckBoxOldPrice.Checked = true;
                txtoldPice.Enabled = true;
                SetTextWithNoWatcher(txtoldPice, _oldPrice, InFo_Product_For_Edit.SellPrice2);
            }
            //---------
            btnCancel.Click += BtnCancel_Click;
            btnSave.Click += BtnSave_Click;
            //---------------
            drpDiscount.ItemSelected += DrpDiscount_ItemSelected;
            //----------
            txtDiscountPercent.FocusChange += TxtDiscountPercent_FocusChange;
            txtDiscountAmount.FocusChange += TxtDiscountAmount_FocusChange;
            txtSellPrice.FocusChange += TxtSellPrice_FocusChange;
            txtoldPice.FocusChange += TxtoldPice_FocusChange;
            //-----
            CheckBoxOldPrice.CheckedChange += CheckBoxOldPrice_CheckedChange;
            //------------------
            FontStyle();
            //-----------
            Calculate_Final_Price();
            //max lenght on editetext
            Classes.PublicFuncs.ApplyMaxLengthTo(txtSellPrice, 19);
            // A typed percent is capped at three characters, for example "100" or "9.5". A derived percent may be longer.
            Classes.PublicFuncs.ApplyMaxLengthTo(txtDiscountPercent, 3);
            Classes.PublicFuncs.ApplyMaxLengthTo(txtDiscountAmount, 19);
            //-------
            return view;
        }

        /// <summary>
        /// Runs for both Cancel and a successful Save, since both call Dismiss. Listeners are
        /// notified after the base dismissal.
        /// </summary>
        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// تنظیم متن کنترول EditText به صورت امن (بدون فعال شدن TextWatcher)
        /// </summary>
        /// <param name="et">کنترول EditText مورد نظر</param>
        /// <param name="watcher">TextWatcher مربوطه که باید موقتاً حذف شود</param>
        /// <param name="raw">عدد خام (بدون جداکننده) که باید روی کنترل قرار بگیرد. اگر خالی یا نامعتبر باشد، مقدار "0" گذاشته می‌شود.</param>
        private void SetTextWithNoWatcher(EditText et, Android.Text.ITextWatcher watcher, string raw)
        {
            // When no watcher is given, the raw text is written as is, without separator
            // formatting.
            if (et == null || watcher == null)
            {
                // اگر تنها می‌خواهند متن را بدون حذف watcher تنظیم کنند:
                et.Text = raw;
                return;
            }
            // Without the watcher detached, the formatted write would be handled by the watcher as
            // user input. The watcher is reattached so later typing is still formatted.
            et.RemoveTextChangedListener(watcher);
            et.Text = Classes.PublicFuncs.Money_separator(string.IsNullOrWhiteSpace(raw) ? "0" : raw);
            et.AddTextChangedListener(watcher);
        }

        /// <summary>
        /// Android runs input filters on SetText too, so the three-character length filter would
        /// cut a derived percent. The filters are saved, cleared for the write, and restored
        /// afterwards.
        /// </summary>
        private void SetPercentTextUnfiltered(string text)
        {
            Android.Text.IInputFilter[] filters = txtDiscountPercent.GetFilters();
            txtDiscountPercent.SetFilters(new Android.Text.IInputFilter[0]);
            txtDiscountPercent.Text = text;
            txtDiscountPercent.SetFilters(filters);
        }

        private void TxtoldPice_FocusChange(object sender, View.FocusChangeEventArgs e) { txtItems_Focuse_Change(sender, e); }

        /// <summary>
        /// Checking the box seeds the old price with the current price after discount and moves
        /// focus there. Unchecking resets it to "0", disables it and moves focus back to the sell
        /// price.
        /// </summary>
        private void CheckBoxOldPrice_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (CheckBoxOldPrice.Checked)
            {
                txtoldPice.Enabled = true;

                // write the text via helper without triggering the watcher
                SetTextWithNoWatcher(txtoldPice, _oldPrice, txtSellPriceAfterDiscount.Text);
                txtoldPice.RequestFocus();
            }
            else
            {
                txtoldPice.Enabled = false;

                SetTextWithNoWatcher(txtoldPice, _oldPrice, "0");
                txtSellPrice.RequestFocus();
            }
        }

        private void TxtSellPrice_FocusChange(object sender, View.FocusChangeEventArgs e) { txtItems_Focuse_Change(sender, e); }

        /// <summary>
        /// Shared focus handler for the four numeric fields. It acts only when a field loses focus.
        /// It normalises an empty or zero value, recomputes the counterpart discount value where
        /// one applies, and then refreshes the final price.
        /// </summary>
        private void txtItems_Focuse_Change(object sender, EventArgs e)
        {
            EditText i = sender as EditText;
            if (i.Id == txtDiscountAmount.Id)
            {
                // Gaining focus returns early, so the recalculation happens only when the user
                // leaves the field.
                if (txtDiscountAmount.HasFocus) return;

                // An empty or zero amount clears both discount fields. Otherwise the percent is
                // derived from the amount.
                if (string.IsNullOrEmpty(txtDiscountAmount.Text) || txtDiscountAmount.Text == "0")
                {
                    // set content without triggering watchers
                    SetTextWithNoWatcher(txtDiscountAmount, _discountAmount, "0");
                    txtDiscountPercent.Text = "0";
                }
                else Calculate_DiscontAmounts(true);
            }
            else if (i.Id == txtDiscountPercent.Id)
            {
                // Same rule for the percent. An empty or zero percent clears both fields;
                // otherwise the amount is derived from the percent.
                if (txtDiscountPercent.HasFocus) return;
                if (string.IsNullOrEmpty(txtDiscountPercent.Text) || txtDiscountPercent.Text == "0")
                {
                    SetTextWithNoWatcher(txtDiscountAmount, _discountAmount, "0");
                    txtDiscountPercent.Text = "0";
                }
                else Calculate_DiscontAmounts(false);
            }

            else if (i.Id == txtSellPrice.Id)
            {
                if (txtSellPrice.HasFocus) return;
                // An empty or zero sell price clears both discount values. These writes go through
                // the amount watcher rather than the helper.
                if (string.IsNullOrEmpty(txtSellPrice.Text) || txtSellPrice.Text == "0")
                    txtDiscountAmount.Text = txtDiscountPercent.Text = "0";
            }

            else if (i.Id == txtoldPice.Id)
            {
                if (txtoldPice.HasFocus) return;
                // An emptied old price is restored to "0" so Save never sends an empty value.
                if (string.IsNullOrEmpty(txtoldPice.Text))
                    txtoldPice.Text = "0";
            }
            //---------------
            Calculate_Final_Price();
        }

        private void TxtDiscountAmount_FocusChange(object sender, View.FocusChangeEventArgs e) { txtItems_Focuse_Change(sender, e); }
        private void TxtDiscountPercent_FocusChange(object sender, View.FocusChangeEventArgs e) { txtItems_Focuse_Change(sender, e); }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // When another field holds focus, moving focus to the sell price fires that field's
            // focus-loss handler first. This recomputes the dependent values before Save reads
            // them.
            txtSellPrice.RequestFocus();
            Save();
        }

        public override void OnDestroyView()
        {
            // ensure watchers are removed (works even if some views null-checked)
            try
            {
                // The null-conditional calls and the empty catch let teardown continue even when a
                // view or watcher was never set.
                txtSellPrice?.RemoveTextChangedListener(_sellPrice);
                txtDiscountAmount?.RemoveTextChangedListener(_discountAmount);
                txtoldPice?.RemoveTextChangedListener(_oldPrice);
            }
            catch { }

            base.OnDestroyView();
        }

        private void DrpDiscount_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {

            // The spinner's displayed selection is its first child view. That view is given the
            // app font each time an item is selected.
            TextView tv = (((ViewGroup)e.Parent).GetChildAt(0) as TextView);
            if (tv != null)
            {

                forFonts = new List<ControlsForFont>() {
                new ControlsForFont(){ Control = tv,FontName =FontsInApp.IranSans,FontStyle=TypeFaces.Medium}
                 };

                Classes.PublicFuncs.SetFontsAndStyle(forFonts);
            }

            // "No discount" disables both discount fields and zeroes them. Choosing "with
            // discount" only re-enables them and keeps the current values.
            if (drpDiscount.SelectedItemPosition == 0)
            {
                txtDiscountAmount.Enabled = false;
                txtDiscountPercent.Enabled = false;

                SetTextWithNoWatcher(txtDiscountAmount, _discountAmount, "0");
                txtDiscountPercent.Text = "0";

            }
            else
            {
                txtDiscountAmount.Enabled = true;
                txtDiscountPercent.Enabled = true;
            }
            //-------------
            Calculate_Final_Price();


        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Keeps the discount amount and percent consistent. When Amount_Discount is true, the
        /// percent is derived from the amount; otherwise the amount is derived from the percent.
        /// AutoCal picks the direction itself: from the amount, unless the percent is nonzero and
        /// the amount is zero. For example, a sell price of 200,000 with an amount of 50,000 gives
        /// 50000/200000*100 = 25%. A percent of 12.5 on 80,000 gives an amount of 10,000.
        /// </summary>
        private void Calculate_DiscontAmounts(bool Amount_Discount, bool AutoCal = false)
        {
            

            // Empty fields are filled with "0" first so the parsing below sees a number.
            if (string.IsNullOrEmpty(txtSellPrice.Text)) txtSellPrice.Text = "0";
            if (string.IsNullOrEmpty(txtDiscountAmount.Text)) txtDiscountAmount.Text = "0";
            if (string.IsNullOrEmpty(txtDiscountPercent.Text)) txtDiscountPercent.Text = "0";

            long SellPrice;
            float optionally;
            float discountPercent;
            try
            {
                // Commas are stripped from the money fields only, since the percent field carries
                // no separators. Any parse failure returns and leaves every field unchanged.
                SellPrice = Convert.ToInt64(txtSellPrice.Text.Replace(",", ""), CultureInfo.InvariantCulture);
                optionally = float.Parse(txtDiscountAmount.Text.Replace(",", ""), NumberStyles.Float, CultureInfo.InvariantCulture);
                discountPercent = float.Parse(txtDiscountPercent.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            catch { return; }

            
            try
            {
                if (AutoCal)
                {
                    Amount_Discount = true;
                    if (discountPercent != 0 && optionally == 0) Amount_Discount = false;
                }

                if (Amount_Discount)
                {
                    // A zero sell price sets the percent to "0" instead of dividing by zero.
                    if (SellPrice == 0) { txtDiscountPercent.Text = "0"; return; }
                    discountPercent = (optionally / SellPrice) * 100;
                    try { float.Parse(discountPercent.ToString()); }
                    catch { txtDiscountAmount.Text = "0"; discountPercent = 0; }
                    // The percent is written in invariant form through the unfiltered helper, so a
                    // value such as "33.333332" is kept whole.
                    SetPercentTextUnfiltered(discountPercent.ToString(CultureInfo.InvariantCulture));
                    txtDiscountAmount.Text = Classes.PublicFuncs.Money_separator(txtDiscountAmount.Text);

                }
                else
                {
                    // Math.Round without a mode rounds halves to even. For example, 25 at 10%
                    // gives 2.5, which becomes 2 here, while Calculate_Final_Price rounds the same
                    // case away from zero to 3.
                    decimal Am_tmp = (decimal)SellPrice * (decimal)discountPercent / 100;
                    Am_tmp = Math.Round(Am_tmp, 0);
                    txtDiscountAmount.Text = Classes.PublicFuncs.Money_separator(Am_tmp.ToString());
                }
            }
            catch { }

        }

        /// <summary>
        /// The final price is sell price minus round(sell price × percent / 100), floored at zero.
        /// It reads the percent field, not the amount field. For example, 1,200,000 at 15% gives a
        /// discount of 180,000 and a final price of 1,020,000, and a percent of 150 gives 0.
        /// </summary>
        private void Calculate_Final_Price()
        {

            if (string.IsNullOrWhiteSpace(txtSellPrice.Text)) SetTextWithNoWatcher(txtSellPrice, _sellPrice, "0");
            if (string.IsNullOrWhiteSpace(txtDiscountPercent.Text)) txtDiscountPercent.Text = "0";

            var clean = txtSellPrice.Text.Replace(",", "");
            long sellPrice = 0;
            // A sell price that does not parse stays 0, and the write below then replaces the
            // field text with "0".
            long.TryParse(clean, out sellPrice);

            float discountPercent = 0;
            float.TryParse(txtDiscountPercent.Text, System.Globalization.NumberStyles.Float,
                            System.Globalization.CultureInfo.InvariantCulture, out discountPercent);

            decimal discountAmount = Math.Round((decimal)sellPrice * (decimal)discountPercent / 100m, 0, MidpointRounding.AwayFromZero);
            long finalPrice = Math.Max(0, sellPrice - (long)discountAmount);

            // Rewrites the sell price as the parsed integer, which normalises its separators
            // through the helper.
            SetTextWithNoWatcher(txtSellPrice, _sellPrice, sellPrice.ToString(System.Globalization.CultureInfo.InvariantCulture));
            txtSellPriceAfterDiscount.Text = Classes.PublicFuncs.Money_separator(finalPrice.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }


        #region Validation
        /// <summary>
        /// Returns false and shows a toast for the first missing value. An empty sell price or
        /// discount field is also reset to "0". The discount fields are checked only when spinner
        /// position 1 (with discount) is selected.
        /// </summary>
        private bool Validation()
        {
           

            if (string.IsNullOrEmpty(txtProductsName.Text))
            {
                Toast.MakeText(Context, "لطفا نام کالا را وارد نمایید ", ToastLength.Long).Show();
                return false;
            }
            if (string.IsNullOrEmpty(txtSellPrice.Text))
            {
                txtSellPrice.Text = "0";
                Toast.MakeText(Context, "لطفا قیمت کالا وارد نمایید", ToastLength.Long).Show();
                return false;
            }
            if (string.IsNullOrEmpty(txtDiscountPercent.Text) && drpDiscount.SelectedItemPosition == 1)
            {
                txtDiscountPercent.Text = "0";
                Toast.MakeText(Context, "لطفا درصد تخفیف محصول را وارد نمایید", ToastLength.Long).Show();
                return false;
            }
            if (string.IsNullOrEmpty(txtDiscountAmount.Text) && drpDiscount.SelectedItemPosition == 1)
            {
                txtDiscountAmount.Text = "0";
                Toast.MakeText(Context, "لطفا مبلغ تخفیف محصول را وارد نمایید", ToastLength.Short).Show();
                return false;
            }


            return true;
        }
        #endregion

        #region Save

        /// <summary>
        /// Sends the product id, the name, the sell price without commas, the spinner position as
        /// the discount flag, the percent, and the old price without commas. A response of "1"
        /// updates the list and closes the dialog. A response of "0" shows an error toast. Any
        /// other response leaves the dialog open with no message.
        /// </summary>
        private void Save()
        {
            if (Validation())
            {
                try
                {
                    string resp = Classes.MyService.WebServiceInstance.Pr_Up_Product_ByAndroid(
                    txtProductsName.Tag.ToString(), txtProductsName.Text,
                            txtSellPrice.Text.ToString().Replace(",", "")
                            , drpDiscount.SelectedItemPosition.ToString()
                            , string.IsNullOrEmpty(txtDiscountPercent.Text) ? "0" : txtDiscountPercent.Text.ToString()
                            , txtoldPice.Text.Replace(",", "")
                            );

                    if (resp == "1")
                    {
                        // The final price is recomputed before Set_Count, so
                        // txtSellPriceAfterDiscount holds the value derived from the saved fields.
                        // The remaining arguments are passed with their separators.
                        Calculate_Final_Price();
                        productsManagement.Set_Count(txtProductsName.Text.Trim(), txtProductsName.Tag.ToString()
                            , (drpDiscount.SelectedItemPosition == 0 ? false : true)
                            , txtSellPriceAfterDiscount.Text, txtDiscountAmount.Text
                            , float.Parse(txtDiscountPercent.Text), txtSellPrice.Text, txtoldPice.Text
                            );
                        Dismiss();
                    }
                    else if (resp == "0")
                    {
                        Toast.MakeText(Context, "ویرایش کالا با خطا مواجه شد", ToastLength.Long).Show();
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception from the service call or from the update is shown in a toast,
                    // and the dialog stays open.
                    Toast.MakeText(this.Activity, "ذخیره تغیرات با خطا مواجه شد\r\n" + ex.Message, ToastLength.Long).Show();
                }
            }
        }
        #endregion

        #region FontStyle
        /// <summary>
        /// Applies the app font to the labels, inputs and buttons in one SetFontsAndStyle call. The
        /// price after discount uses the default font, and the buttons are bold.
        /// </summary>
        private void FontStyle()
        {
            // This local list shadows the forFonts field, which only DrpDiscount_ItemSelected
            // assigns.
            List<ControlsForFont> forFonts = new List<ControlsForFont>();
            forFonts.Add(new ControlsForFont() { Control = TV2, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = TV3, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = TV4, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = TV5, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = TV6, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = TV7, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = TV8, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = txtProductsName, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = txtSellPrice, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = txtDiscountPercent, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = txtoldPice, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = txtDiscountAmount, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = txtSellPriceAfterDiscount, FontName = FontsInApp.Default, FontStyle = TypeFaces.Medium });
            forFonts.Add(new ControlsForFont() { Control = btnCancel, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Bold });
            forFonts.Add(new ControlsForFont() { Control = btnSave, FontName = FontsInApp.IranSans, FontStyle = TypeFaces.Bold });
            //----------
            Classes.PublicFuncs.SetFontsAndStyle(forFonts);
        }

        #endregion
    }
}

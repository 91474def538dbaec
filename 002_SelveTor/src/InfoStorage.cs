/*
 * A dialog for entering the counted stock of one product. The caller must set productsInfo and
 * StrogeActivity before the view is created, because OnCreateView fills the labels from
 * productsInfo. The plus and minus buttons step the count by one. OK rounds the count to five
 * decimals, writes it to StoreHandling_Products and tells StrogeActivity the new value. Cancel
 * only dismisses and asks StrogeActivity to refill its grid. Closing raises DismissEvent, and both
 * creating and destroying the dialog clear Params.TableClicked.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using SelveTor.Classes;
using SelveTor.Database;

namespace SelveTor
{
    [ObsoleteAttribute]
    public class InfoStorage : DialogFragment
    {
        #region Views

        Button btnPluse = null,
                  btnNegative = null,
         btnOk = null,
         btnCancel = null;


        EditText txtCount = null;

        TextView lblProductName = null;
        TextView lblSalesPrice = null;
        TextView lblBuyPrice = null;
        TextView lblRemainCount = null;

        private TextView TV1 = null;
        private TextView TV2 = null;
        private TextView TV3 = null;
        private TextView TV4 = null;
        private TextView TV5 = null;
        #endregion

        #region Variables

        /// <summary>
        /// Product being counted. It is read in OnCreateView and in saveHandeling, so it must be
        /// assigned before the dialog is shown.
        /// </summary>
        public WebService.ProductForStoreHandling productsInfo = null;

        /// <summary>
        /// The screen that opened this dialog. It receives the saved count through Set_Count, or a
        /// FillGrid call on cancel.
        /// </summary>
        public StrogeActivity StrogeActivity = null;
        /// <summary>
        /// Raised from OnDismiss on every dismissal, whether from OK, Cancel or the dialog being
        /// closed by other means.
        /// </summary>
        public event EventHandler DismissEvent;
        #endregion
        #region Events

        #endregion

        #region Methods
        #region Override
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            // Keeps the soft keyboard visible while the dialog is shown, so the count can be typed
            // straight away.
            Dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            base.OnActivityCreated(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.InfoStore, container, false);

            #region  Assign Variables

            btnPluse = view.FindViewById<Button>(Resource.Id.btnPluse);
            btnNegative = view.FindViewById<Button>(Resource.Id.btnNegative);
            btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            lblProductName = view.FindViewById<TextView>(Resource.Id.lblProductName);
            lblSalesPrice = view.FindViewById<TextView>(Resource.Id.lblSalesPrice);
            lblBuyPrice = view.FindViewById<TextView>(Resource.Id.lblBuyPrice);
            lblRemainCount = view.FindViewById<TextView>(Resource.Id.lblRemainCount);
            txtCount = view.FindViewById<EditText>(Resource.Id.txtCount);

            this.TV1 = view.FindViewById<TextView>(Resource.Id.TV1);
            this.TV2 = view.FindViewById<TextView>(Resource.Id.TV2);
            this.TV3 = view.FindViewById<TextView>(Resource.Id.TV3);
            this.TV4 = view.FindViewById<TextView>(Resource.Id.TV4);
            this.TV5 = view.FindViewById<TextView>(Resource.Id.TV5);

            #endregion

            #region Set font & style
            List<ControlsForFont> lstControls = new List<ControlsForFont>();
            lstControls.Add(new ControlsForFont() { Control = this.TV1, FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = this.TV2, FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = this.TV3, FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = this.TV4, FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = this.TV5, FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = btnOk, FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Bold });
            lstControls.Add(new ControlsForFont() { Control = btnCancel, FontName = (int)Classes.Fonts.Dana, FontStyle = (int)Classes.FontTypes.Bold });
            lstControls.Add(new ControlsForFont() { Control = txtCount, FontName = (int)Classes.Fonts.Samim, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = lblSalesPrice, FontName = (int)Classes.Fonts.Samim, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = lblBuyPrice, FontName = (int)Classes.Fonts.Samim, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = lblRemainCount, FontName = (int)Classes.Fonts.Samim, FontStyle = (int)Classes.FontTypes.Normal });
            lstControls.Add(new ControlsForFont() { Control = lblProductName, FontName = (int)Classes.Fonts.Samim, FontStyle = (int)Classes.FontTypes.Normal });
            PublicFuncs.SetFontsAndStyle(lstControls);

            #endregion

            #region Events Handling

            btnCancel.Click += BtnCancel_Click;
            btnPluse.Click += BtnPluse_Click;
            btnNegative.Click += BtnNegative_Click;
            btnOk.Click += BtnOk_Click;

            #endregion


            lblProductName.Text = productsInfo.t_product;
            lblRemainCount.Text = productsInfo.SystemCount;
            // A StoreCount of "-1" is shown as 0. Any other stored value is shown as it is.
            txtCount.Text = productsInfo.StoreCount == "-1" ? "0" : productsInfo.StoreCount;

            // Prices are masked with asterisks unless the user passes the matching access check.
            // The sale price and the last purchase price each have their own check.
            if (!PublicFuncs.Check_UserAccessLevel((int)Classes.VariableAccessLevel.Show_Price3_MyOrder, false)) lblSalesPrice.Text = "******";
            else lblSalesPrice.Text = PublicFuncs.Money_separator(productsInfo.t_ExTax_s);

            if (!PublicFuncs.Check_UserAccessLevel((int)Classes.VariableAccessLevel.Access_Show_LastPurchasePrice, false)) lblBuyPrice.Text = "******";
            else lblBuyPrice.Text = PublicFuncs.Money_separator(productsInfo.LastPurchasePrice);

            // Cleared on creation and again in OnDestroy, so the flag is false while the dialog is
            // open and after it closes.
            Params.TableClicked = false;
            return view;
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Private


        #region Events Handlings

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // An empty field, or one holding only a dot or a comma, is rejected before any parsing
            // is tried.
            if (txtCount.Text == "" || txtCount.Text == "." || txtCount.Text == ",")
            {
                Toast.MakeText(Context, "لطفا  تعداد را وارد نمایید.", ToastLength.Long).Show();
                return;
            }
            else
            {
                string TxtValue = txtCount.Text;
                if (TxtValue.StartsWith(".")) txtCount.Text = "0." + TxtValue.Replace(".", "");
                if (TxtValue.EndsWith("."))
                    txtCount.Text = TxtValue.Replace(".", "");

                // The typed value is converted to decimal, formatted with five decimals and parsed
                // back as float. For example 2.1234567 becomes "2.12346" and then 2.12346. The
                // field then holds this value when it is saved.
                txtCount.Text = float.Parse(string.Format("{0:0.00000}", Convert.ToDecimal(TxtValue))).ToString();
                saveHandeling();
            }

        }
        #endregion


        /// <summary>
        /// ذخیره اطلاعات در دیتابس
        /// </summary>
        private void saveHandeling()
        {
            //Update.
            string Error = "", sqlCmd = "";
            // The count is passed through PublicFuncs.MakeEnglishNumbers and stored as a quoted
            // value in StoreCount for the row whose t_productID matches the product.
            sqlCmd = "UPDATE StoreHandling_Products SET StoreCount=('" + PublicFuncs.MakeEnglishNumbers(txtCount.Text) + "')" +
                " " +
                " Where t_productID=" + productsInfo.t_productID;

            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(sqlCmd, ref Error);

            // Success is judged by whether the error text stayed empty, not by the call's return
            // value.
            if (!string.IsNullOrEmpty(Error))
            {
                Toast.MakeText(Context, "ذخیره اطلاعات با خطا مواجه شد r\n" + Error, ToastLength.Long).Show();
            }
            else
            {
                // The dialog is dismissed first, and then StrogeActivity gets the saved count for
                // this product ID.
                Dismiss();
                this.StrogeActivity.Set_Count(productsInfo.t_productID, txtCount.Text);
            }
        }
        #endregion
        private void BtnNegative_Click(object sender, EventArgs e)
        {
            // Text that does not parse as a float is reset to 0 before stepping.
            if (!float.TryParse(txtCount.Text, out _)) txtCount.Text = "0";
            // The value is lowered only when it is at least 1, so it never goes below zero. For
            // example 0.5 stays 0.5 and 3 becomes 2.
            if (float.Parse(txtCount.Text) >=1 ) txtCount.Text = (float.Parse(txtCount.Text) - 1).ToString();
        }

        private void BtnPluse_Click(object sender, EventArgs e)
        {
            if (!float.TryParse(txtCount.Text, out _)) txtCount.Text = "0";
            // Adds one to the current value, so an empty field becomes 1.
            txtCount.Text = (float.Parse(txtCount.Text) + 1).ToString();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
            // Nothing is saved on cancel. The parent screen refills its grid from its own data.
            this.StrogeActivity.FillGrid();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            Params.TableClicked = false;
        }

        #endregion
    }
}

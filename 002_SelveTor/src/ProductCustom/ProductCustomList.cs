/*
 * Shows, in a dialog without a title bar, the custom items stored in Params.DtListProductCustoms
 * for one product. On save, it moves the entries collected in Params.lstProductCustom into the
 * items of Params.lstFactorItems. OnCreateView inflates the layout, sets fonts on the header and
 * buttons, wires both buttons and fills the list from the shared table, filtered by
 * ProductIdSelectedForShowProCustom. Params.lstProductCustom is shared state: the dialog reads it
 * only when Save is pressed and empties it whenever the dialog is dismissed, so only what it holds
 * at that moment reaches the factor items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using SelveTor.Classes;
using SelveTor.Classes.Adapters;
using SelveTor.Classes.DataItems;
using SelveTor.WebService;

using Newtonsoft.Json;

namespace SelveTor.ProductCustom
{
    [Obsolete]
    public class ProductCustomList: Android.App.DialogFragment
    {
        /// <summary>
        /// The product id that FillListView filters on. It is read only while the view is being
        /// created, so it has to be set before the dialog's view is built; a null value is treated
        /// as an empty id.
        /// </summary>
        public string ProductIdSelectedForShowProCustom = "0";

        /// controls
        private ListView lvsProductCustom;
        private TextView ProsuctCustomHeader;
        private Button btnCancel;
        private Button btnSave;

        /// webservice
        private List<SelveTor.WebService.ProductCustom> ProductCustom;
        #region OnCreate

        [Obsolete]
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // The no-title feature has to be requested before base.OnActivityCreated, because the
            // base DialogFragment sets the dialog's content view there and Android rejects feature
            // requests once content has been added.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        #endregion

        /// <summary>
        ///  صفحه مخلفات کالا لود شده است کنترل ها را مقداردهی می کنیم
        /// </summary>
        [Obsolete]
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The view is not attached here because the fragment returns it and the dialog hosts
            // it.
            View view = inflater.Inflate(Resource.Layout.ProductCustomList, container, false);

            ProsuctCustomHeader = view.FindViewById<TextView>(Resource.Id.txtHeaderCustomList);
            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancle);
            btnSave = view.FindViewById<Button>(Resource.Id.btnRegister);

            // If looking up the list, setting fonts or filling the list fails, an error dialog is
            // shown and the view is still returned, so the dialog opens, possibly with an empty
            // list or with buttons that are not wired.
            try
            {
                lvsProductCustom = view.FindViewById<ListView>(Resource.Id.lstCustomList);

                List<ControlsForFont> fonts = new List<ControlsForFont>();

                fonts.Add(new ControlsForFont
                {
                    Control = ProsuctCustomHeader,
                    FontName = (int)TypeFont.IranSansMoble,
                    FontStyle = (int)TypeStyle.Meduim,
                });

                fonts.Add(new ControlsForFont
                {
                    Control = btnCancel,
                    FontName = (int)TypeFont.IranSansMoble,
                    FontStyle = (int)TypeStyle.regular,
                });

                fonts.Add(new ControlsForFont
                {
                    Control = btnSave,
                    FontName = (int)TypeFont.IranSansMoble,
                    FontStyle = (int)TypeStyle.regular,
                });

                PublicFuncs.SetFontsAndStyle(fonts);

                // Save copies the collected entries into the factor items, and Cancel discards
                // them.
                btnCancel.Click += BtnCancel_Click;
                btnSave.Click += BtnSave_Click;

                FillListView();
            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(null, this, "خطای پیش بینی نشده ای اتفاق افتاده است.\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "خطا");
            }

            return view;
        }


        /// <summary>
        ///     برای نمایش مخلفات کالا کنترل لیست ویو را پر می کنیم
        /// </summary>
        private void FillListView()
        {

            /// این جدول موقت برای بارگذاری مخلفات کالا و نمایش در لیست ویو استفاده می شود
            DataTable dt = new DataTable();

            // All columns are strings; the price stays raw here and is formatted only when the
            // display list is built.
            dt.Columns.Add("Id", typeof(string));
            dt.Columns.Add("ProductId", typeof(string));
            dt.Columns.Add("price", typeof(string));
            dt.Columns.Add("ItemName", typeof(string));


            /// خواندن مخلفات کالا بر اساس شناسه کالایی که فاکتور به آن تعلق دارد.
            DataRow[] foundRows;
            // Single quotes in the id are doubled so that it stays a literal inside the filter
            // expression: an id of 12 gives ProductId='12', and an id of a'b gives
            // ProductId='a''b'.
            foundRows = Params.DtListProductCustoms.Select("ProductId='" + (ProductIdSelectedForShowProCustom ?? "").Replace("'", "''") + "'");

            try
            {
                for (int i = 0; i < foundRows.Length; i++)
                {
                    DataRow dr = foundRows[i];
                    DataRow drow = dt.NewRow();

                    drow["Id"] = dr["Id"].ToString();
                    drow["ProductId"] = dr["ProductId"].ToString();
                    drow["price"] = dr["price"].ToString();
                    drow["ItemName"] = dr["ItemName"].ToString();

                    dt.Rows.Add(drow);
                }


                if (dt == null)
                {
                    PublicFuncs.Builder(null, this, "خواندن اطلاعات مخلفات کالا با خطا مواجه شد.", PublicFuncs.BuilderDialogType.Error, null, true, "");
                    return;
                }

                ProductCustom = new List<SelveTor.WebService.ProductCustom>();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The price is read as "Price" although the column was added as "price";
                    // DataTable column lookup falls back to a case-insensitive match, so both
                    // names refer to the same column. Money_separator formats the value only for
                    // display.
                    var c = new SelveTor.WebService.ProductCustom
                    {
                        Id = dt.Rows[i]["Id"].ToString(),
                        ItemName = dt.Rows[i]["ItemName"].ToString(),
                        price = dt.Rows[i]["Price"].ToString().Money_separator(),
                        ProductId = dt.Rows[i]["ProductId"].ToString(),
                    };
                    ProductCustom.Add(c);
                }

                // When no rows match, no adapter is set, so the list view stays empty on a freshly
                // inflated view.
                if (ProductCustom.Count > 0)
                {
                    var adapter = new ProductCustomAdapter(this, ProductCustom);

                    lvsProductCustom.Adapter = adapter;
                    adapter.NotifyDataSetChanged();
                }
            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(null, this, "خواندن اطلاعات مخلفات کالا با خطا مواجه شد\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "");
            }
        }

      
        /// <summary>
        ///     با دسترسی به عناصر آبجکت فاکتور که حاوی کالا ها می باشد در این متد مخلفات 
        ///     ثبت شده در لیست موقت کلاس پارامز را به شی که فاکتور هست منتقل می کنیم
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // When nothing has been collected, the factor items are left untouched and the
                // dialog simply closes.
                if (Params.lstProductCustom == null || Params.lstProductCustom.Count==0)
                {
                    Dismiss();
                    return;
                }
                /// حلقه تکرار در لیست فاکتور کالاها

                for (int i = 0; i < Params.lstFactorItems.Count; i++)
                {
                    // Ids are compared as strings, so the ProductId values in the temporary list
                    // must use the same text form as ProductId.ToString() produces here.
                    string productId = Params.lstFactorItems[i].ProductId.ToString();

                    // Every factor item's custom list is rebuilt, not only the selected product's,
                    // so items with no matching entries end up empty. Example: items for products
                    // 5 and 7, with two collected entries for product 5, leave item 5 with two
                    // entries and item 7 with none.
                    if (Params.lstFactorItems[i].ProductsCustom == null) Params.lstFactorItems[i].ProductsCustom = new List<Classes.DataItems.ProductCustom>();
                    /// تمامی آیتم های فاکتور مخلفات کالا ها پاک می کنیم

                    Params.lstFactorItems[i].ProductsCustom.Clear();

                    /// در لیست موقت مخلفات کالا برای هر کالا میگردیم وهر جا راشناسه کالا بود به 

                  /// فاکتور آیتمس کالای آن اضافه می کنیم

                    for (int j = 0; j < Params.lstProductCustom.Count; j++)
                    {
                        if (productId == Params.lstProductCustom[j].ProductId)
                        {
                            // Each match becomes a new Classes.DataItems.ProductCustom carrying
                            // the same five values, so the factor item holds its own objects
                            // rather than the temporary list's.
                            Classes.DataItems.ProductCustom temp = new Classes.DataItems.ProductCustom
                            {
                                Id = Params.lstProductCustom[j].Id,
                                ProductId = Params.lstProductCustom[j].ProductId,
                                Price = Params.lstProductCustom[j].Price,
                                ProductItemname = Params.lstProductCustom[j].ProductItemname,
                                ProductCustomCount = Params.lstProductCustom[j].ProductCustomCount
                            };

                            Params.lstFactorItems[i].ProductsCustom.Add(temp);
                        }
                    }
                }
                // Dismiss runs OnDismiss, which empties the temporary list only after its entries
                // have been copied above.
                Dismiss();
            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(null, this, "ثبت مخلفات با خطا مواجه شد.\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error, null, true, "");
            }
        }


        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Clearing here and again in OnDismiss does no harm, since both calls are
            // null-guarded; nothing collected is copied to the factor items.
            if (Params.lstProductCustom != null) Params.lstProductCustom.Clear();

            Dismiss();
        }

        /// <summary>
        /// بستن صفحه
        /// </summary>
        public override void OnDismiss(IDialogInterface dialog)
        {
            // This runs however the dialog closes, including the back button or a touch outside
            // it, so collected entries do not carry over to the next time the dialog is shown.
            base.OnDismiss(dialog);

            if (Params.lstProductCustom != null)
                Params.lstProductCustom.Clear();
        }
    }
}

/*
 * Shows the items of one invoice in a dialog. NewInstance stores the invoice id and number as JSON
 * in the fragment arguments, and OnCreate reads them back. OnCreateView inflates the layout, sets
 * fonts and calls Fill_Factor_Info. That method fetches the items from the web service and
 * rebuilds the shared Params.lstFactorItems from them. It then binds the list and recomputes
 * AmountParams.SellDiscountAmount from the invoice totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SelveTor.Adapters;
using SelveTor.Classes;
using SelveTor.Classes.Adapters;
using SelveTor.Classes.DataItems;
using Java.Lang;
using Javax.Crypto.Interfaces;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using ZXing;
using static Android.Views.View;

namespace SelveTor.DetailsInvoiceItems
{
    public class DetailsInvoiceItems : DialogFragment
    {
        /// <summary>
        /// lvList is assigned in OnCreateView before Fill_Factor_Info binds its adapter.
        /// </summary>
        ListView lvList;
        Button btnCancel;
        DetailsInvoiceItemsArgs _args;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // _args is null when there are no arguments, and OnCreateView dereferences it, so the
            // fragment must be created through NewInstance.
            _args = DetailsInvoiceItemsArgs.FromBundle(Arguments); 
        }

        /// <summary>
        /// Keeping the arguments in the bundle lets Android restore them when it recreates the
        /// fragment.
        /// </summary>
        public static DetailsInvoiceItems NewInstance(DetailsInvoiceItemsArgs args)
        {
            var frag = new DetailsInvoiceItems();
            frag.Arguments = args.ToBundle();
            return frag;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.details_invoiceitems_layout, container, false);

            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txt_DetailsInvoiceItemsTitle);
            TextView txtSubTitle = view.FindViewById<TextView>(Resource.Id.txt_DetailsInvoiceItemsSubTitle);
            TextView txt_ShoppingInvoice_ColItemCount = view.FindViewById<TextView>(Resource.Id.txt_ShoppingInvoice_ColItemCount);
            TextView txt_ShoppingInvoice_ColFinalPrice = view.FindViewById<TextView>(Resource.Id.txt_ShoppingInvoice_ColFinalPrice);
            lvList = view.FindViewById<ListView>(Resource.Id.lst_ShoppingInvoice);
            LinearLayout ll_ShoppingInvoice_ColumnTitleHeader = view.FindViewById<LinearLayout>(Resource.Id.ll_DetailsInvoiceItemsColumnTitleHeader);
            btnCancel = view.FindViewById<Button>(Resource.Id.btn_ShoppingInvoice_Cancel);
            btnCancel.Click += BtnCancel_Click;


            // Every control gets the regular style of the same font, except the cancel button,
            // which is bold.
            List<ControlsForFont> lstControls = new List<ControlsForFont>();
            lstControls.Add(new ControlsForFont()
            {
                Control = txtTitle,
                FontName = FontNames.iransansmobile,
                FontStyle = FontStyles.regular
            });
            lstControls.Add(new ControlsForFont()
            {
                Control = txtSubTitle,
                FontName = FontNames.iransansmobile,
                FontStyle = FontStyles.regular
            });
            lstControls.Add(new ControlsForFont()
            {
                Control = txt_ShoppingInvoice_ColItemCount,
                FontName = FontNames.iransansmobile,
                FontStyle = FontStyles.regular
            });
            lstControls.Add(new ControlsForFont()
            {
                Control = txt_ShoppingInvoice_ColFinalPrice,
                FontName = FontNames.iransansmobile,
                FontStyle = FontStyles.regular
            });
            lstControls.Add(new ControlsForFont()
            {
                Control = btnCancel,
                FontName = FontNames.iransansmobile,
                FontStyle = FontStyles.bold
            });
            PublicFuncs.SetFontsAndStyle(lstControls);

            // Runs after lvList is found, because the method binds its adapter.
            Fill_Factor_Info(_args.FactorId);

            // Adds " : " and the number unless it is "0", so number 123 gives the subtitle plus "
            // : 123".
            txtSubTitle.Text += _args.FactorNumber != "0" ? " : " + _args.FactorNumber : "";

            return view;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Fills the shared item list for the invoice, shows it, and derives the sell discount. Any
        /// failure shows an error dialog and leaves the discount unchanged.
        /// </summary>
        private void Fill_Factor_Info(string FactorId)
        {
            SelveTor.WebService.FactorItem_Items[] Item_Items = null;

            try
            {
           
                // A thrown exception leaves Item_Items null, so the user sees the toast and then
                // the error dialog below.
                Item_Items = MyService.WebServiceInstance.Get_FactorItems(FactorId);
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(this.Context, "Error in fill Fill_Factor_Info.\r\n" + ex.Message, ToastLength.Long).Show();
            }

            // On failure the shared list is left untouched.
            if (Item_Items == null)
            {
                MyService.WebServiceInstance.AndroidErrorLog("Fill_Factor_Info", "Factor Items Is Null", "");
                PublicFuncs.Builder(null, this, "دریافت آیتم های فاکتور با خطا مواجه شد.", PublicFuncs.BuilderDialogType.Error);
                return;
            }

            // The item list is shared, so previous contents are replaced by this invoice's items.
            PublicFuncs.Create_ParamsInstance();
            Params.lstFactorItems.Clear();

            foreach (SelveTor.WebService.FactorItem_Items Item in Item_Items)
            {
                try
                {
                // Each number is parsed with 0 as the fallback. TotalPrice is count times unit
                // price cut to a whole number, for example 1.5 × 333 = 499.5 gives 499.
                FactorProductItems facProductItems = new FactorProductItems()
                {
                    Id = SafeParser.ParseLongSafe(Item.Id, 0),
                    GroupId = SafeParser.ParseLongSafe(Item.GroupId, 0),
                    GroupName = Item.GroupName,
                    ProductId = SafeParser.ParseLongSafe(Item.ProductId, 0),
                    ProductName = Item.ProductName,
                    Count = SafeParser.ParseFloatSafe(Item.Count, 0, true),
                    Price = SafeParser.ParseLongSafe(Item.OnePrice, 0),
                    TotalPrice = (long)((decimal)SafeParser.ParseFloatSafe(Item.Count, 0, true) * SafeParser.ParseLongSafe(Item.OnePrice, 0)),
                    RemainCount = 0,
                    DiscountPrecent = SafeParser.ParseFloatSafe(Item.DiscountPrecent, 0, true),
                    StorageId = Item.StorageId,
                    ItemComment = Item.ItemComment,
                    TaxPrecent = SafeParser.ParseFloatSafe(Item.Tax, 0, true),
                    PackagingCostPrecent = SafeParser.ParseFloatSafe(Item.PackagingCostPrecent, 0, true),
                    PackagingCostAmount = SafeParser.ParseLongSafe(Item.PackagingCostAmount, 0)
                };

                Params.lstFactorItems.Add(facProductItems);
                }
                catch (System.Exception ex)
                {
                        MyService.WebServiceInstance.AndroidErrorLog("Fill_Factor_Info - Exception", ex.Message, "");
                        PublicFuncs.Builder(null, this, "نمایش ایتم های فاکتور با خطا مواجه شد.\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error);
                    // One bad item stops the loop: items added earlier remain in the shared list,
                    // but the adapter is not bound and the discount is not recomputed.
                    return;
                }
            }



            FactorProductItemsAdapter itemsAdapter = new FactorProductItemsAdapter(this.Context, Params.lstFactorItems);
            lvList.Adapter = itemsAdapter;
            itemsAdapter.NotifyDataSetChanged();

            // Example: a total of 100000, with DiscountPrecent 5 and CustomerDiscountPrecent 2,
            // gives 7000. Adding DiscountAmount 1000 gives 8000. With item discounts of 2000 and a
            // FactorTotalDiscountAmount of 15000, SellDiscountAmount becomes 5000.
            long factorTotalAmount = PublicFuncs.Get_Factor_Total_Amount();
            long totalDiscountAndCustomerDiscountAmount = AmountParams.DiscountAmount
                + AmountParams.CustomerDiscountAmount
                + (long)((factorTotalAmount * (AmountParams.DiscountPrecent + AmountParams.CustomerDiscountPrecent)) / 100d);
            long sellDicountAmount = PublicFuncs.Get_Factor_Total_Discount();

            // The sell discount is the part of the invoice's total discount not explained by item,
            // invoice or customer discounts; it can become negative.
            AmountParams.SellDiscountAmount = Convert.ToInt64(Params.FactorTotalDiscountAmount) - (sellDicountAmount + totalDiscountAndCustomerDiscountAmount);
        }


    }

    /// <summary>
    /// Carries the invoice id and number to the dialog as JSON stored in one bundle string under
    /// KEY_ARGS.
    /// </summary>
    public class DetailsInvoiceItemsArgs
    {
        private const string KEY_ARGS = "DetailsInvoiceItemsArgs.Json";
        public string FactorId { get; set; }
        public string FactorNumber { get; set; }

        /// <summary>
        /// Both properties have public setters, which Json.NET can use for values that no
        /// constructor parameter takes by name, such as FactorId here.
        /// </summary>
        [JsonConstructor]
        public DetailsInvoiceItemsArgs(string facId, string factorNumber)
        {
            FactorId = facId;
            FactorNumber = factorNumber;
        }

        public Bundle ToBundle()
        {
            var bundle = new Bundle();
            var json = JsonConvert.SerializeObject(this);
            bundle.PutString(KEY_ARGS, json);
            return bundle;
        }

        /// <summary>
        /// Returns null when the bundle is null or holds no JSON under the key.
        /// </summary>
        public static DetailsInvoiceItemsArgs FromBundle(Bundle bundle)
        {
            if (bundle == null) return null;

            var json = bundle.GetString(KEY_ARGS);
            return string.IsNullOrEmpty(json)
                ? null
                : JsonConvert.DeserializeObject<DetailsInvoiceItemsArgs>(json);
        }
    }
}

/*
 * Shows the extras available for a product as rows with a count-times-price label and add and
 * remove buttons, and keeps the chosen counts in the shared Params.lstProductCustom. The
 * constructor rebuilds that shared list from the extras already on the invoice items in
 * Params.lstFactorItems, copying each one into a new object. Adding and removing look the extra up
 * by Id in the Params.DtListProductCustoms table, change the matching entry's count, and redraw
 * the rows. Each row's label reads its count back from the shared list by extra Id, and the
 * buttons carry that Id in their Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using SelveTor;
using SelveTor.Classes.DataItems;
using SelveTor.WebService;

namespace SelveTor.Classes.Adapters
{
    class ProductCustomAdapter : BaseAdapter<WebService.ProductCustom>
    {
        DialogFragment context;
        List<WebService.ProductCustom> lstList;
        Button btnRemoveProductCustom, btnAddProductCustom;
        TextView lblProductCustome, lblProductCustomePrice;
        View view;

        public ProductCustomAdapter(DialogFragment context, IEnumerable<WebService.ProductCustom> _list)
            : base()
        {
            this.context = context;
            // lstList holds the extras to show; their chosen counts are kept separately in
            // Params.lstProductCustom.
            lstList = _list.ToList();
            // FillItems clears the shared list and fills it again from the invoice's extras each
            // time an adapter is made.
            FillItems();
        }

        public override WebService.ProductCustom this[int index]
        {
            get
            {
                return lstList[index];
            }
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Entries are new objects, so count changes made through this adapter do not touch the
        /// ProductsCustom lists on the invoice items. Items with null extras are skipped. An extra
        /// that appears under two invoice items produces two entries with the same Id.
        /// </summary>
        void FillItems()
        {
            if (Params.lstProductCustom == null)
                Params.lstProductCustom = new List<Classes.DataItems.ProductCustom>();
            else
                Params.lstProductCustom.Clear();

            for (int i = 0; i < Params.lstFactorItems.Count; i++)
            {
                if (Params.lstFactorItems[i].ProductsCustom == null)
                    continue;
                for (int j = 0; j < Params.lstFactorItems[i].ProductsCustom.Count; j++)
                {
                    Classes.DataItems.ProductCustom productCustom = new Classes.DataItems.ProductCustom()
                    {
                        Id = Params.lstFactorItems[i].ProductsCustom[j].Id,
                        ProductItemname = Params.lstFactorItems[i].ProductsCustom[j].ProductItemname,
                        Price = Params.lstFactorItems[i].ProductsCustom[j].Price,
                        ProductId = Params.lstFactorItems[i].ProductsCustom[j].ProductId,
                        ProductCustomCount = Params.lstFactorItems[i].ProductsCustom[j].ProductCustomCount
                    };
                    Params.lstProductCustom.Add(productCustom);
                }
            }
        }
        /// <summary>
        /// Every call reassigns the shared control fields. Any exception while binding shows an
        /// error dialog, and the view is still returned.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {


            if (convertView == null)
                view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ctrl_productcustom_item, parent, false);
            else
                view = convertView;

            try
            {
                WebService.ProductCustom item = this[position];
                btnRemoveProductCustom = view.FindViewById<Button>(Resource.Id.btnRemoveProductCustom);
                btnAddProductCustom = view.FindViewById<Button>(Resource.Id.btnAddProductCustom);
                lblProductCustome = view.FindViewById<TextView>(Resource.Id.lblProductCustome);
                lblProductCustomePrice = view.FindViewById<TextView>(Resource.Id.lblProductCustomePrice);

                List<ControlsForFont> lstControlFont = new List<ControlsForFont>();
                lstControlFont.Add(new ControlsForFont() { Control = btnRemoveProductCustom, FontName = 1, FontStyle = 1 });
                lstControlFont.Add(new ControlsForFont() { Control = btnAddProductCustom, FontName = 1, FontStyle = 1 });
                lstControlFont.Add(new ControlsForFont() { Control = lblProductCustome, FontName = 0, FontStyle = 1 });
                lstControlFont.Add(new ControlsForFont() { Control = lblProductCustomePrice, FontName = 0, FontStyle = 1 });
                PublicFuncs.SetFontsAndStyle(lstControlFont);

                // Handlers are attached only to freshly inflated buttons, whose Tag is still null.
                // The Tag assignment below marks them, so recycled buttons keep a single handler.
                if (btnRemoveProductCustom.Tag == null)
                    btnRemoveProductCustom.Click += BtnRemoveProductCustom_Click;
                if (btnAddProductCustom.Tag == null)
                    btnAddProductCustom.Click += BtnAddProductCustom_Click;

                // Shows the chosen count before the unit price, e.g. "2 * 5000"; an extra not yet
                // chosen shows 0.
                lblProductCustomePrice.Text = SetCountProductCustom(item.Id).ToString() + " * " + item.price;

                lblProductCustome.Text = item.ItemName;
                // The extra's Id in these Tags is what the add and remove handlers pass on.
                btnAddProductCustom.Tag = item.Id;
                btnRemoveProductCustom.Tag = item.Id;
                lblProductCustome.Tag = item.Id;
            }

            catch (Exception ex)
            {
                PublicFuncs.Builder(null, context, "خطای پیش بینی نشده ای رخ داده است\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error);
            }
            return view;
        }
        /// <summary>
        /// Adds one of an extra to the shared counts. The extra's row in DtListProductCustoms gives
        /// its product id, and the change is made only if that product is on the invoice. An
        /// existing entry with the same Id goes up by one; otherwise a new entry starts at 1. No
        /// matching row gives a toast, and a product id that long.Parse rejects ends in the error
        /// toast.
        /// </summary>
        void AddProductCustomToFactorItem(string ProductCustomId)
        {
            try
            {
                // Single quotes in the id are doubled so the DataTable filter treats them as part
                // of the value rather than the end of the string.
                var list = Params.DtListProductCustoms.Select("Id = '" + (ProductCustomId ?? "").Replace("'", "''") + "'");
                if (list != null && list.Length > 0)
                {
                    string proId = list[0]["ProductId"].ToString();
                    if (Params.lstProductCustom == null)
                        Params.lstProductCustom = new List<Classes.DataItems.ProductCustom>();

                    for (int i = 0; i < Params.lstFactorItems.Count; i++)
                    {
                        if (Params.lstFactorItems[i].ProductId == long.Parse(proId))
                        {
                            // count starts at 0, so ++count gives a new entry a count of 1.
                            int count = 0;
                            Classes.DataItems.ProductCustom productCustom = new Classes.DataItems.ProductCustom()
                            {
                                Id = ProductCustomId,
                                Price = list[0]["price"].ToString(),
                                ProductId = proId,
                                ProductItemname = list[0]["ItemName"].ToString(),
                                ProductCustomCount = ++count,
                            };
                            bool exists = false;

                            // Only the first entry with this Id is raised, which is also the one
                            // SetCountProductCustom reads.
                            for (int j = 0; j < Params.lstProductCustom.Count; j++)
                            {
                                if (Params.lstProductCustom[j].Id == ProductCustomId)
                                {
                                    Params.lstProductCustom[j].ProductCustomCount++;
                                    exists = true;
                                    break;
                                }
                            }
                            if (!exists)
                                Params.lstProductCustom.Add(productCustom);
                            // Stops after the first invoice item with this product, so a product
                            // listed twice still gets one increment.
                            break;
                        }
                    }
                    // Redraws the rows so the count label shows the new value.
                    this.NotifyDataSetChanged();
                }
                else
                {
                    Toast.MakeText(Android.App.Application.Context, "اضافه کردن مخلفات کالا به فاکتور با خطا مواجه شد.", ToastLength.Long).Show();
                }
            }
            catch (Exception)
            {
                Toast.MakeText(Android.App.Application.Context, "اضافه کردن آیتم مخلفات با خطا مواجه شد.", ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Returns the count of the first entry whose Id equals ProductId, or 0 when the list is
        /// empty or has no such entry. GetView passes an extra's Id here.
        /// </summary>
        int SetCountProductCustom(string ProductId)
        {
            int count = 0;
            if (Params.lstProductCustom == null || Params.lstProductCustom.Count == 0)
            {
                return 0;
            }
            try
            {
                for (int i = 0; i < Params.lstProductCustom.Count; i++)
                {
                    if (ProductId == Params.lstProductCustom[i].Id)
                    {
                        count = Params.lstProductCustom[i].ProductCustomCount;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                PublicFuncs.Builder(null, context, "خطا در خواندن تعداد مخلفات انتخاب شده\r\n" + ex.Message, PublicFuncs.BuilderDialogType.Error);
                return count;
            }
            return count;
        }
        /// <summary>
        /// Lowers the count of an extra by one; an unknown extra is not added.
        /// </summary>
        void RemoveProductCustom(string ProductCustomIds)
        {
            try
            {
                if (Params.lstProductCustom == null)
                    Params.lstProductCustom = new List<Classes.DataItems.ProductCustom>();
                // The same quote doubling as when adding keeps the id a literal inside the filter.
                var list = Params.DtListProductCustoms.Select("Id='" + (ProductCustomIds ?? "").Replace("'", "''") + "'");
                if (list != null || list.Length > 0)
                {
                    string proId = list[0]["ProductId"].ToString();
                    int count = 0;
                    bool exists = false;
                    // Searches the shared counts by extra Id only; unlike adding, it does not
                    // check that the product is on the invoice.
                    for (int j = 0; j < Params.lstProductCustom.Count; j++)
                    {
                        if (Params.lstProductCustom[j].Id == ProductCustomIds)
                        {
                            int c = Params.lstProductCustom[j].ProductCustomCount;
                            // The count is lowered only while above 0, so it never becomes negative.
                            if (c > 0)
                                Params.lstProductCustom[j].ProductCustomCount--;

                            exists = true;
                            break;
                        }
                    }

                    Classes.DataItems.ProductCustom productCustom = new Classes.DataItems.ProductCustom()
                    {
                        Id = ProductCustomIds,
                        Price = list[0]["price"].ToString(),
                        ProductId = proId,
                        ProductItemname = list[0]["ItemName"].ToString(),
                        ProductCustomCount = --count,
                    };

                    if (!exists && productCustom.ProductCustomCount > 0)
                        Params.lstProductCustom.Add(productCustom);
                }
                // Redraws the rows even when no entry changed.
                this.NotifyDataSetChanged();
            }
            catch (Exception)
            {
                Toast.MakeText(Android.App.Application.Context, "حذف آیتم مخلفات با خطا مواجه شد.", ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// The Tag holds the extra's Id, set in GetView.
        /// </summary>
        private void BtnAddProductCustom_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            AddProductCustomToFactorItem(btn.Tag.ToString());
        }
        private void BtnRemoveProductCustom_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            RemoveProductCustom(btn.Tag.ToString());
        }
        public override int Count
        {
            get
            {
                return lstList.Count;
            }
        }
    }
}

/*
 * Fills a storage spinner from the web service when the view is created and preselects
 * Params.UserStorageId. OK downloads that storage's products, rebuilds the local count tables
 * through Create_StoreHandling_Tables and opens StrogeActivity only if every step succeeded. Any
 * failure shows a toast and leaves the dialog open for another try. Each rebuild starts from
 * dropped tables. However the dialog closes, OnDismiss clears Params.TableClicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Mono.Data.Sqlite;
using SelveTor.Classes;
using SelveTor.Database;
using SelveTor.WebService;

namespace SelveTor
{
    /// <summary>
    /// Starts a stock count: the user picks a storage, its products are downloaded into the local
    /// tables StoreHandling (header) and StoreHandling_Products, then StrogeActivity opens.
    /// </summary>
    public class UserWarehouse : DialogFragment
    {
        Spinner spStorages = null;
        EditText txtComment = null;
        /// <summary>
        /// Parallel to the spinner items. It stays null when loading throws and is null or empty
        /// when nothing comes back, and in each of these cases OK returns at once.
        /// </summary>
        Storage_Items[] Storages = null;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.UserWarehouse, container, false);
            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txtTitle);
            spStorages = view.FindViewById<Spinner>(Resource.Id.spStorages);
            txtComment = view.FindViewById<EditText>(Resource.Id.txtComment);
            Button btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            Button btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);

            btnOk.Click += BtnOk_Click;
            btnCancel.Click += BtnCancel_Click;

            List<ControlsForFont> lst = new List<ControlsForFont>();
            lst.Add(new ControlsForFont { Control = txtTitle, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = txtComment, FontName = 0, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = btnOk, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = btnCancel, FontName = 1, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lst);

            FillStorages();
            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        void FillStorages()
        {
            try
            {
                // A synchronous call on the UI thread while the view is being created.
                Storages = MyService.WebServiceInstance.Pr_Select_Storages();
                if (Storages == null || Storages.Length == 0)
                {
                    Toast.MakeText(Activity, "انباری در نرم افزار باران تعریف نشده است.", ToastLength.Long).Show();
                    return;
                }
                var adapter = new ArrayAdapter<string>(Activity, Resource.Layout.spinnerItem, Storages.Select(x => x.Name).ToList());
                adapter.SetDropDownViewResource(Resource.Layout.support_simple_spinner_dropdown_item);
                spStorages.Adapter = adapter;
                // The user's own storage is offered first.
                int Index = Array.FindIndex(Storages, x => x.Id == Params.UserStorageId);
                // FindIndex gives -1 when the user's storage is not in the list, and the spinner
                // then stays on its first item.
                if (Index >= 0) spStorages.SetSelection(Index);
            }
            catch (Exception ex)
            {
                Toast.MakeText(Activity, "دریافت لیست انبارها با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Long).Show();
            }
        }

        void BtnOk_Click(object sender, EventArgs e)
        {
            if (Storages == null || Storages.Length == 0) return;
            // Valid because the adapter was built from Storages in the same order.
            string StorageId = Storages[spStorages.SelectedItemPosition].Id;

            ProductForStoreHandling[] Products = null;
            try
            {
                Products = MyService.WebServiceInstance.Pr_Select_Product_ForStoreHandling(StorageId);
            }
            catch (Exception ex)
            {
                Toast.MakeText(Activity, "دریافت کالاهای انبار\r\n" + Params.ErrorInConnectToServer + "\r\n" + ex.Message, ToastLength.Long).Show();
                return;
            }
            // An empty array passes this check. The tables are then created with the header row
            // and no product rows, because the batch loop never runs.
            if (Products == null)
            {
                Toast.MakeText(Activity, "دریافت کالاهای انبار با خطا مواجه شد.", ToastLength.Long).Show();
                return;
            }

            // On failure the dialog stays open, and a retry drops and rebuilds both tables.
            if (!Create_StoreHandling_Tables(StorageId, Products)) return;

            Activity.StartActivity(new Intent(Activity, typeof(StrogeActivity)));
            Dismiss();
        }

        void BtnCancel_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // MoveDataActivity blocks a second open until a screen clears this flag.
            Params.TableClicked = false;
        }

        /// <summary>
        /// Recreates both tables. Every product starts uncounted (StoreCount -1).
        /// </summary>
        bool Create_StoreHandling_Tables(string StorageId, ProductForStoreHandling[] Products)
        {
            string Message = "";
            // The results of the drops are not checked. Any count data left in these tables from
            // an earlier session is discarded here.
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt("DROP TABLE IF EXISTS StoreHandling", ref Message);
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt("DROP TABLE IF EXISTS StoreHandling_Products", ref Message);

            Message = "";
            // The && chain stops at the first failing statement, so Result is false and later
            // statements are not run. The header always gets Id 1, the current local time
            // formatted as yyyy/MM/dd HH:mm, Params.UserId, the chosen storage and the comment
            // text.
            bool Result = DBExecuteCommand.DbInstance.Run_Script_Without_Resualt("CREATE TABLE StoreHandling (Id INTEGER PRIMARY KEY, SaveDate TEXT, SaveUser TEXT, StorageId TEXT, Comment TEXT)", ref Message)
                && DBExecuteCommand.DbInstance.Run_Script_Without_Resualt("CREATE TABLE StoreHandling_Products (t_productID INTEGER, t_product TEXT, t_barcode TEXT, t_ExTax_s TEXT, StoreCount REAL, SystemCount REAL," +
                                                                         " DifferenceCount TEXT, ItemComment TEXT, OnePrice TEXT, LastPurchasePrice TEXT)", ref Message)
                && DBExecuteCommand.DbInstance.Run_Script_Without_Resualt("Insert Into StoreHandling VALUES (1, @SaveDate, @SaveUser, @StorageId, @Comment)", ref Message,
                                                                         new SqliteParameter("@SaveDate", DateTime.Now.ToString("yyyy/MM/dd HH:mm")), new SqliteParameter("@SaveUser", Params.UserId),
                                                                         new SqliteParameter("@StorageId", StorageId), new SqliteParameter("@Comment", txtComment.Text));

            // One INSERT (one commit) per 100 products rather than one per product; 9 parameters a row keep
            // each statement under SQLite's limit of 999.
            for (int First = 0; Result && First < Products.Length; First += 100)
            {
                // Rows and Parameters are rebuilt for each batch, so parameter numbering restarts
                // at @p0 in every statement.
                var Rows = new List<string>();
                var Parameters = new List<SqliteParameter>();
                foreach (var item in Products.Skip(First).Take(100))
                {
                    // Nine values in table column order, without StoreCount. They are bound as
                    // strings, and SQLite's REAL affinity converts numeric text stored into
                    // SystemCount.
                    string[] Values = { item.t_productID, item.t_product, item.t_barcode, item.t_ExTax_s, item.SystemCount, item.DifferenceCount, item.ItemComment, item.OnePrice, item.LastPurchasePrice };
                    // Numbering continues from Parameters.Count, so names are unique within the
                    // batch. The first product gets @p0 to @p8, the second @p9 to @p17, and the
                    // hundredth @p891 to @p899.
                    string[] Names = Values.Select((Value, i) => "@p" + (Parameters.Count + i)).ToArray();
                    Parameters.AddRange(Values.Select((Value, i) => new SqliteParameter(Names[i], Value)));
                    // The literal -1 is placed fifth, as StoreCount, between the first four names
                    // and the other five. Each row then has all ten columns, for example (@p0,
                    // @p1, @p2, @p3, -1, @p4, @p5, @p6, @p7, @p8).
                    Rows.Add("(" + string.Join(", ", Names.Take(4)) + ", -1, " + string.Join(", ", Names.Skip(4)) + ")");
                }
                // One statement per batch: 250 products give batches of 100, 100 and 50, so three
                // inserts. A false result ends the loop through its condition.
                Result = DBExecuteCommand.DbInstance.Run_Script_Without_Resualt("Insert Into StoreHandling_Products VALUES " + string.Join(",", Rows), ref Message, Parameters.ToArray());
            }

            // Message carries the text from whichever statement failed.
            if (!Result)
                Toast.MakeText(Activity, "ایجاد جداول انبارگردانی با خطا مواجه شد.\r\n" + Message, ToastLength.Long).Show();
            return Result;
        }
    }
}

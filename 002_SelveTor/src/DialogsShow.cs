/*
 * Three dialog fragments, each filled with data before it is shown and each dismissing itself when
 * done. PersonList filters a caller-supplied customer list and writes the chosen customer into the
 * static Params fields and the calling FactorActivity. KnowWays loads rows from the local database
 * and writes the picked Id and text into BillActivity_Instance. MenuHandeling sends counted
 * products with a header row from the local database through the web service, then drops the local
 * tables and reopens MoveDataActivity. Callers must set lstPerson and FactorActivity,
 * BillActivity_Instance, or List before the view is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;
using SelveTor.Classes.Adapters;
using SelveTor.WebService;
using SelveTor.Database;
using Activity = Android.App.Activity;
using static SelveTor.Resource;

namespace SelveTor
{
	/// <summary>
	/// Customer picker. OnCreateView binds lstPerson at once and Click writes into
	/// FactorActivity.txtCustomerName, so the caller must assign both before the dialog is shown.
	/// </summary>
	[Obsolete]
	public class PersonList:DialogFragment
	{
		TextView TV1 = null;
		TextView TVName = null;
		TextView TVFamily = null;
		TextView TVMobile = null;
		Button btnSearch = null;
		EditText txtSearch = null;
		Button btnCancel = null;
		ListView Local_lstPerson = null;
		/// <summary>
		/// Full list supplied by the caller; it is only read here, never changed.
		/// </summary>
		public List<PersonSearchResult> lstPerson = null;
		/// <summary>
		/// Rows currently bound to the ListView. Click indexes into this list, so a row position
		/// maps to the filtered result rather than to the full list.
		/// </summary>
		List<PersonSearchResult> lstShown = null;

        public FactorActivity FactorActivity { get; set; }
        /// <summary>
        /// Controls must be found before FillItems runs, because FillItems binds the adapter to
        /// Local_lstPerson; the keyboard is requested last, after the list is filled.
        /// </summary>
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			View view = inflater.Inflate(Resource.Layout.LayoutPersonList, container, false);
			TV1 = view.FindViewById<TextView> (Resource.Id.TV1);
			TVName = view.FindViewById<TextView> (Resource.Id.TVName);
			TVFamily = view.FindViewById<TextView> (Resource.Id.TVFamily);
			TVMobile = view.FindViewById<TextView> (Resource.Id.TVMobile);
			btnSearch = view.FindViewById<Button> (Resource.Id.BtnSearch);
			btnCancel = view.FindViewById<Button> (Resource.Id.BtnCancel);
			txtSearch = view.FindViewById<EditText> (Resource.Id.txtSearch);
			Local_lstPerson = view.FindViewById<ListView> (Resource.Id.lstIndexFinalList);
            // Each control is registered with FontName 1 and FontStyle 0, and the whole set is
            // applied in one SetFontsAndStyle call.
            List<ControlsForFont> lst = new List<ControlsForFont>();
            lst.Add(new ControlsForFont { Control = TV1, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = TVName, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = TVFamily, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = TVMobile, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = btnCancel, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = btnSearch, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = txtSearch, FontName = 1, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lst);
            btnCancel.Click += BtnCancel_Click; ;
			btnSearch.Click += BtnSearch_Click;
			Local_lstPerson.ItemClick += Local_lstPerson_ItemClick;
			FillItems();
			ShowSoftKeyboard(this.Activity , view);
			return view;
		}
		void BtnSearch_Click(object sender, EventArgs e)
		{
			try
			{
				// Text is trimmed and lowercased so matching ignores case; empty text restores the
				// full list through FillItems, which also resets lstShown.
				string searchText = txtSearch.Text.Trim().ToLower();
				if (string.IsNullOrEmpty(searchText))
				{
					FillItems();
					return;
				}
				// Null or empty fields are skipped before ToLower is called on them. Name and
				// Family are matched against the raw search text, while Mobile is matched against
				// the text after MakeEnglishNumbers. Example: "ab" keeps an entry whose Name is
				// "Abc" or whose Family contains "ab".
				List<PersonSearchResult> Response = (from p in lstPerson
													where (
														   (!string.IsNullOrEmpty(p.Name) && p.Name.ToLower().Contains(searchText)) ||
														   (!string.IsNullOrEmpty(p.Family) && p.Family.ToLower().Contains(searchText)) ||
														   (!string.IsNullOrEmpty(p.Mobile) && p.Mobile.ToLower().Contains(searchText.MakeEnglishNumbers())) 												
														   )
													select p).ToList();
				PersonsList_Adapter ObjAdapter = new PersonsList_Adapter(this, Response);
				Local_lstPerson.Adapter = ObjAdapter;
				// lstShown is updated together with the adapter, so a later row click resolves
				// against the filtered entries.
				lstShown = Response;
				ObjAdapter.NotifyDataSetChanged();
			}
			catch (Exception ex)
			{
				// A failure is logged through the web service and shown as a toast; the list keeps
				// its previous content.
				MyService.WebServiceInstance.AndroidErrorLog("BtnSearch_Click", ex.Message, ex.StackTrace);
				Toast.MakeText(Activity, "Error in BtnSearch_Click.\r\n" + ex.Message, ToastLength.Long).Show();
			}
			
		}
		/// <summary>
		/// Focuses the search box and selects its text at once, while the keyboard calls run on a
		/// Handler 300 ms later: ShowSoftInput is forced first, then ToggleSoftInput.
		/// </summary>
		public void ShowSoftKeyboard(Activity activity, View view)
		{
			txtSearch.RequestFocus();
			txtSearch.SelectAll();
			view.RequestFocus();
			new Handler().PostDelayed(() =>
			{
				var inputMethodManager = (Android.Views.InputMethods.InputMethodManager)activity.GetSystemService(Context.InputMethodService);
				inputMethodManager.ShowSoftInput(view, Android.Views.InputMethods.ShowFlags.Forced);
				inputMethodManager.ToggleSoftInput(Android.Views.InputMethods.ShowFlags.Forced, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
			}, 300);
		}
		void Local_lstPerson_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			Click(e.Position);
		}
		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			// The no-title feature is requested before base.OnActivityCreated, because Android
			// accepts window features only before the dialog's content is set.
			Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
			base.OnActivityCreated(savedInstanceState);
		}
		void BtnCancel_Click(object sender, EventArgs e)
		{
			this.Dismiss();
		}
		/// <summary>
		/// Falls back to the full list when lstShown is null. Example: after a search leaves three
		/// matches, position 1 is the second match, not the second person overall. The chosen entry
		/// is copied into Params, a toast is shown, and the dialog dismisses itself.
		/// </summary>
		void Click(int Index)
		{
			List<PersonSearchResult> lstPerson = lstShown ?? this.lstPerson;
			Params.CustomerId = lstPerson[Index].CustomerId;
            Params.CustomerNumber = lstPerson[Index].CustomerNumber;
			Params.CustomerName = lstPerson[Index].Name;
			Params.CustomerPhone = lstPerson[Index].Mobile;
			Params.CustomerAddress = lstPerson[Index].Address;
			Params.CustomerDiscountAmount = lstPerson[Index].DiscountAmount;
			Params.CustomerDiscountPrecent = lstPerson[Index].DiscountPrecent;
			Params.RemainGrant = lstPerson[Index].RemainGrant;

            // The visible customer name joins Name and Family with a space, while
            // Params.CustomerName receives only Name.
            this.FactorActivity.txtCustomerName.Text = lstPerson[Index].Name + " " + lstPerson[Index].Family;

			Toast.MakeText(this.Activity, " اطلاعات شخص با موفقیت دریافت شد.", ToastLength.Long).Show();
			BtnCancel_Click(null, null);
		}
		/// <summary>
		/// Binds the full list and points lstShown at it, so row clicks index the same list the
		/// adapter shows; errors are logged and shown as a toast.
		/// </summary>
		void FillItems()
		{
			try
			{
				PersonsList_Adapter ObjAdapter = new PersonsList_Adapter(this, lstPerson);
				Local_lstPerson.Adapter = ObjAdapter;
				lstShown = lstPerson;
				ObjAdapter.NotifyDataSetChanged();
			}
			catch (Exception ex)
			{
				MyService.WebServiceInstance.AndroidErrorLog("FillItems", ex.Message, ex.StackTrace);
				Toast.MakeText(this.Activity, "Error in FillItems.\r\n" +ex.Message, ToastLength.Long).Show();
			}
		}

	}
	/// <summary>
	/// Picker for KnowWaysClass rows. A pick writes the Id into KnowWay_Id[0] and the text into
	/// KnowWay_Id[1] of BillActivity_Instance, and relabels its btnAddKnowWay. The caller must set
	/// BillActivity_Instance.
	/// </summary>
	[Obsolete]
	public class KnowWays:DialogFragment
	{
		TextView TV1 = null;
		Button btnCancel = null;
		ListView lstKnowWays = null;
		public BillActivity BillActivity_Instance = null;
		/// <summary>
		/// Built in database row order and bound in that order to the adapter, so an adapter
		/// position indexes this list directly.
		/// </summary>
		List<KnowWaysClass> lstknowWays = null;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			View view = inflater.Inflate(Resource.Layout.LayoutKnowWays, container, false);
			TV1 = view.FindViewById<TextView> (Resource.Id.TV1);
			btnCancel = view.FindViewById<Button> (Resource.Id.cancel);
			lstKnowWays = view.FindViewById<ListView> (Resource.Id.lstKnowWays);
		    List<ControlsForFont> lst = new List<ControlsForFont>();
            lst.Add(new ControlsForFont { Control = TV1, FontName = 0, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = btnCancel, FontName = 1, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lst);

            
			btnCancel.Click += BtnCancel_Click; ;
			lstKnowWays.ItemClick += LstKnowWays_ItemClick;
			FillItems();
			return view;
		}
		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
			base.OnActivityCreated(savedInstanceState);
		}
		/// <summary>
		/// An empty Id is stored as "0" and empty text as "". The button label is updated in every
		/// case, but the dialog stays open when Id is empty.
		/// </summary>
		void LstKnowWays_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			string Id = "";
			string WayText = "";
			Click(e.Position , ref Id , ref WayText );
			BillActivity_Instance.KnowWay_Id[0] = !string.IsNullOrEmpty(Id) ? Id : "0";
			BillActivity_Instance.KnowWay_Id[1] = !string.IsNullOrEmpty(WayText) ? WayText : "";
			BillActivity_Instance.btnAddKnowWay.Text = " طریقه آشنایی : " +  BillActivity_Instance.KnowWay_Id[1];
			
			if(!string.IsNullOrEmpty(Id))
				this.Dismiss();
		}
		void BtnCancel_Click(object sender, EventArgs e)
		{
			this.Dismiss();
		}
		/// <summary>
		/// Returns the row's values through ref parameters; Index comes straight from the clicked
		/// adapter position.
		/// </summary>
		void Click(int Index , ref string Id , ref string WayText)
		{
			WayText = lstknowWays[Index].WayText;
			Id = lstknowWays[Index].Id;
		}
		/// <summary>
		/// A null table or zero rows raises an exception that the catch below turns into a toast,
		/// leaving the list empty. Each row's Id and WayText columns are converted with ToString.
		/// </summary>
		void FillItems()
		{
			try
			{
				
				string Message = "";
				lstknowWays = new List<KnowWaysClass>();
				System.Data.DataTable ObjResult = DBExecuteCommand.DbInstance.Get_KnowWays(ref Message);
				if (ObjResult == null)
				{
					throw new Exception("Error in fill KnowWays.\r\nDtList Is Null");
				}
				if (ObjResult.Rows.Count == 0)
				{
					throw new Exception("طریقه آشنایی در نرم افزار باران تعریف نشده است");
				}

				for (int i = 0; i < ObjResult.Rows.Count; i++)
				{
					KnowWaysClass Obj = new KnowWaysClass();
					Obj.Id = ObjResult.Rows[i]["Id"].ToString();
					Obj.WayText = ObjResult.Rows[i]["WayText"].ToString();
					lstknowWays.Add(Obj);
				}

				KnowWaysAdapters ObjAdapter = new KnowWaysAdapters(Activity, lstknowWays);
				lstKnowWays.Adapter = ObjAdapter;
				ObjAdapter.NotifyDataSetChanged();
			}
			catch (Exception ex)
			{
				Toast.MakeText(this.Activity, ex.Message, ToastLength.Long).Show();
			}
		}

	}
    /// <summary>
    /// Menu with three actions: send counted products, clear the local store-handling tables, or
    /// cancel. The caller must assign List before Send is pressed.
    /// </summary>
    public class MenuHandeling:DialogFragment
    {
        Button btn_Save_Products = null;
        Button btnCancel = null;
        Button btn_Clean_List = null;
        /// <summary>
        /// In StoreCount the string "-1" marks a product that was not counted; only other entries
        /// are sent.
        /// </summary>
        public List<ProductForStoreHandling> List = null;
        ProgressBar progressBar1 = null;
        TextView TV1 = null;
        TextView TV_Watie = null;
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.LayoutAdd, container, false);
            btn_Save_Products = view.FindViewById<Button>(Resource.Id.btnAdd);
            btn_Clean_List = view.FindViewById<Button>(Resource.Id.btn_Clean);
            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            TV1 = view.FindViewById<TextView>(Resource.Id.tv1);
            TV_Watie = view.FindViewById<TextView>(Resource.Id.TV_Wait);

            btn_Clean_List.Click += Btn_Clean_List_Click;
            btn_Save_Products.Click += BtnSend_To_Bradeto_Click;
            btnCancel.Click += BtnCancel_Click; ;
            progressBar1 = view.FindViewById<ProgressBar>(Resource.Id.progressBar1);
            // The progress bar and wait text stay hidden until Send is pressed.
            progressBar1.Visibility = ViewStates.Invisible;
            TV_Watie.Visibility = ViewStates.Invisible;
            List<ControlsForFont> lst = new List<ControlsForFont>();
            lst.Add(new ControlsForFont { Control = btn_Save_Products, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = btn_Clean_List, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = btnCancel, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = TV1, FontName = 1, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lst);
            return view;
        }
        void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Dismiss();
        }
        /// <summary>
        /// Reads the header table first; a null or empty result shows a toast with the database
        /// Message and stops. Counted products are then copied into an array and sent with a header
        /// built from the first row.
        /// </summary>
        void BtnSend_To_Bradeto_Click(object sender, EventArgs e)
        {
            string Message = "";
            TV_Watie.Visibility = ViewStates.Visible;
            Set_ProgressText("لطفا منتظر بمانید.");
            System.Data.DataTable dtResult = DBExecuteCommand.DbInstance.Get_StoreHandelingInfo(ref Message);
            if (dtResult == null || (dtResult.Rows.Count == 0))
            {
                Toast.MakeText(Context, "دریافت اطلاعات انبارگردانی با خطا مواجه شد.\r\n" + Message, ToastLength.Long).Show();
                return;
            }
            else
            {
                // Example: StoreCount values "3", "-1", "0" give Count 2 and ZeroCount 1; "0"
                // counts as counted, since only "-1" is excluded.
                int Count = 0;
                int ZeroCount = 0;
                foreach (ProductForStoreHandling obj in List)
                {
                    if (obj.StoreCount != "-1")
                        Count++;
                    if (obj.StoreCount == "-1")
                        ZeroCount++;

                }
                // Also true for an empty List, where 0 equals 0, so nothing is sent and only the
                // message is shown.
                if (ZeroCount == List.Count)
                {
                    Set_ProgressText("کالای انبارگردانی شده ای برای انتقال به نرم افزار باران وجود ندارد.");
                    return;
                }
                progressBar1.Visibility = ViewStates.Visible;
                Set_ProgressText("درحال انتقال کالاها به سرور.");
                // The array is sized to Count, and the second loop uses the same filter, so every
                // slot is filled exactly once.
                ProductForStoreHandling[] products = new ProductForStoreHandling[Count];
                int i = 0;
                foreach (ProductForStoreHandling obj in List)
                {
                    if (obj.StoreCount != "-1")
                    {
                        products[i] = obj;
                        i++;
                    }
                }

                // Only the first row of the header table is used; all its fields are read as
                // strings, and Id is converted to int.
                UsersStoreHandling ObjHeader = new UsersStoreHandling();
                ObjHeader.Id = Convert.ToInt32(dtResult.Rows[0]["Id"].ToString());
                ObjHeader.SaveDate = dtResult.Rows[0]["SaveDate"].ToString();
                ObjHeader.SaveUser = dtResult.Rows[0]["SaveUser"].ToString();
                ObjHeader.StorageId = dtResult.Rows[0]["StorageId"].ToString();
                ObjHeader.Comment = dtResult.Rows[0]["Comment"].ToString();
                try
                {
                    string ResultSave = MyService.WebServiceInstance.Send_ProductsHandeling_To_Bradeto(products, ObjHeader);
                    // An empty or null reply means success and triggers the clear-and-close step;
                    // any other text is shown to the user as a toast.
                    if (string.IsNullOrEmpty(ResultSave))
                        Btn_Clean_List_Click(null, null);
                    else
                        Toast.MakeText(Context, ResultSave, ToastLength.Long).Show();
                    
                }
                catch (Exception ex)
                {
                    Toast.MakeText(Context, "انتقال اطلاعات انبارگردانی به سرور با خطا مواجه شد.\r\n" + ex.Message, ToastLength.Long).Show();
                }

            }
        }
        /// <summary>
        /// Text changes are posted through RunOnUiThread, so callers on any thread can update the
        /// wait label.
        /// </summary>
        void Set_ProgressText(string Value)
        {
            this.Activity.RunOnUiThread(() =>
            {
                TV_Watie.Text = Value;
            });
        }
        /// <summary>
        /// Drops both store-handling tables; IF EXISTS lets the drop pass when a table is already
        /// gone. Message is reused by both calls and not checked before Close.
        /// </summary>
        void Btn_Clean_List_Click(object sender, EventArgs e)
        {
            string Message = "";
            string query = "DROP TABLE IF EXISTS StoreHandling";
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(query , ref Message);
            query = "DROP TABLE IF EXISTS StoreHandling_Products";
            DBExecuteCommand.DbInstance.Run_Script_Without_Resualt(query, ref Message);
		    Close();
        }
        /// <summary>
        /// Starts MoveDataActivity with ClearTop, so if an instance is already in the back stack,
        /// the activities above it are finished. The host activity is then finished as well.
        /// </summary>
        void Close()
        {
            Intent ObjIntent = new Intent(Activity, typeof(MoveDataActivity));
            ObjIntent.SetFlags(ActivityFlags.ClearTop);
            this.StartActivity(ObjIntent);
            this.Activity.Finish();
        }
    }
}

/*
 * Builds the dialog, applies fonts, then fills the user spinner from the web service while the
 * view is created. The OK handler reads the spinner position back into the same Users array, so
 * sign-in only works after that load has succeeded. A failed Login clears the PIN and keeps the
 * dialog open. A successful one starts ProductsManagement and closes the dialog. Cancel only
 * closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;

namespace SelveTor
{
    /// <summary>
    /// Asks for a user and PIN before products management when no user is signed in, signs in
    /// through PublicFuncs.Login and then opens ProductsManagement.
    /// </summary>
    public class UserLogin : DialogFragment
    {
        Spinner Sp_Users = null;
        EditText txtPassword = null;
        /// <summary>
        /// Same order as the spinner items. It stays null when loading throws, and is null or empty
        /// when nothing comes back; in both cases OK does nothing.
        /// </summary>
        WebService.AndroidOrderUsers[] Users = null;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.UserLogin, container, false);
            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txtTitle);
            Sp_Users = view.FindViewById<Spinner>(Resource.Id.Sp_Users);
            txtPassword = view.FindViewById<EditText>(Resource.Id.txtPassword);
            Button btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            Button btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);

            btnOk.Click += BtnOk_Click;
            btnCancel.Click += (s, e) => Dismiss();

            List<ControlsForFont> lst = new List<ControlsForFont>();
            lst.Add(new ControlsForFont { Control = txtTitle, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = txtPassword, FontName = 0, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = btnOk, FontName = 1, FontStyle = 0 });
            lst.Add(new ControlsForFont { Control = btnCancel, FontName = 1, FontStyle = 0 });
            PublicFuncs.SetFontsAndStyle(lst);

            FillUsers();
            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // Must come before base.OnActivityCreated, which gives the dialog its content view;
            // Android throws if a window feature is requested after content is set.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        /// <summary>
        /// Same list as the sign-in screen; spinner positions match the Users array.
        /// </summary>
        void FillUsers()
        {
            try
            {
                // A synchronous call made on the UI thread during OnCreateView, so the dialog
                // appears only after it returns.
                Users = MyService.WebServiceInstance.GetAndroidOrderUsers();
                if (Users == null || Users.Length == 0)
                {
                    Toast.MakeText(Activity, "خطا در خواندن اطلاعات کاربران.", ToastLength.Short).Show();
                    return;
                }
                // Built from Users in array order, so spinner position N is Users[N].
                var adapter = new ArrayAdapter<string>(Activity, Resource.Layout.spinnerItem, Users.Select(x => x.Name).ToList());
                adapter.SetDropDownViewResource(Resource.Layout.support_simple_spinner_dropdown_item);
                Sp_Users.Adapter = adapter;
            }
            catch (Exception ex)
            {
                MyService.WebServiceInstance.AndroidErrorLog("UserLogin-FillUsers", ex.Message, ex.StackTrace);
                Toast.MakeText(Activity, Params.ErrorInConnectToServer + "\r\n" + ex.Message, ToastLength.Short).Show();
            }
        }

        void BtnOk_Click(object sender, EventArgs e)
        {
            if (Users == null || Users.Length == 0) return;
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                Toast.MakeText(Activity, "رمز کاربری انتخاب شده را وارد نمایید.", ToastLength.Long).Show();
                return;
            }

            // The typed PIN passes through PublicFuncs.MakeEnglishNumbers before Login. The user
            // Id comes from the Users entry at the selected spinner position.
            if (!PublicFuncs.Login(PublicFuncs.MakeEnglishNumbers(txtPassword.Text), Activity, Users[Sp_Users.SelectedItemPosition].Id))
            {
                // The dialog stays open with an empty PIN so the user can try again.
                txtPassword.Text = "";
                return;
            }

            Activity.StartActivity(new Intent(Activity, typeof(ProductsManagement)));
            Dismiss();
        }
    }
}

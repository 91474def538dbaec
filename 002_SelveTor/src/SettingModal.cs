/*
 * Lets the user edit the web service address, prefilled from Params.WebServiceURL. OK normalizes
 * the text, stores it in Params.WebServiceURL and checks the connection. Only when
 * MyService.Check_Connect_WebService returns true is the address written to Config.txt,
 * MoveSetting run, Params.Show_Setting_Modal cleared and the dialog dismissed. DialogDismissed is
 * raised from OnDismiss so the host can react.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SelveTor.Classes;
using System.Collections.Generic;
using System.IO;
using System;

namespace SelveTor
{
    /// <summary>
    /// صفحه تنظیمات
    /// </summary>
    [Obsolete]
    public class SettingModal : DialogFragment
    {
        #region var
        EditText txtWebServiceAddress = null;
        Button btnOk = null, btnCancel = null;
        TextView txtTitle = null;
                
        // safer event handling using appropriate delegate type:
        public event EventHandler DialogDismissed;
        #endregion

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            View view = inflater.Inflate(Resource.Layout.SettingModal, container, false);

            txtWebServiceAddress = view.FindViewById<EditText>(Resource.Id.txtWebServiceAddress);
            btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
            btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
            txtTitle = view.FindViewById<TextView>(Resource.Id.TVTitle2);
            
            txtWebServiceAddress.Text = Params.WebServiceURL;                        

            #region Set Custom Font & Style
            
            List<ControlsForFont> forFonts = new List<ControlsForFont>();
            forFonts.Add(new ControlsForFont() { Control = txtTitle, FontName = FontsName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Bold });
            forFonts.Add(new ControlsForFont() { Control = btnOk, FontName = FontsName.BYekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            forFonts.Add(new ControlsForFont() { Control = btnCancel, FontName = FontsName.BYekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            forFonts.Add(new ControlsForFont() { Control = txtWebServiceAddress, FontName = FontsName.Yekan, FontStyle = (int)Android.Graphics.TypefaceStyle.Normal });
            PublicFuncs.SetFontsAndStyle(forFonts);

            #endregion

            btnOk.Click += btnOk_Click;
            btnCancel.Click += btnCancel_Click;

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            // RequestFeature has to come before base.OnActivityCreated, which sets the dialog's
            // content, because Android throws if a feature is requested after content is added.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            base.OnActivityCreated(savedInstanceState);
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);

            // call event's delegate method:
            DialogDismissed?.Invoke(this, System.EventArgs.Empty);
        }

        void btnOk_Click(object sender, System.EventArgs e)
        {
            // MakeEnglishNumbers converts the digits, and then every "http" and every "/" anywhere
            // in the text is removed, so "srv:8080/" becomes "srv:8080".
            txtWebServiceAddress.Text = PublicFuncs.MakeEnglishNumbers(txtWebServiceAddress.Text);
            txtWebServiceAddress.Text = txtWebServiceAddress.Text.Replace("http","").Replace("/", "");
            // The value is applied before the check. If the check returns false it stays in
            // Params.WebServiceURL, but it is not saved and the dialog stays open.
            Params.WebServiceURL = txtWebServiceAddress.Text;


            if (MyService.Check_Connect_WebService(null, this))
            {
                //ذخیره آدرس سرویس در فایل برای دفعات بعد
                try
                {
                    // The plain address goes to Config.txt in the MyDocuments folder. A write
                    // error is swallowed, so the dialog still closes.
                    string UserFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                    string targetFile = System.IO.Path.Combine(UserFolder, "Config.txt");

                    File.WriteAllText(targetFile, Params.WebServiceURL);
                }
                catch { }

                string ErrMsg = "";
                // MoveSetting receives the key "SettingModal" and may return a message through
                // ErrMsg.
                PublicFuncs.MoveSetting("SettingModal", ref ErrMsg);

                Params.Show_Setting_Modal = false;
                this.Dismiss();
            }
        }
        
        void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Calls OnDismiss directly, which runs the base handling and raises DialogDismissed.
            OnDismiss(this.Dialog);
        }

    }
}

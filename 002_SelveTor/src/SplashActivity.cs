/*
 * Entry activity that decides where the app starts. In demo mode it loads demo products and opens
 * the price-checker splash. Otherwise it reads the web service address from Config.txt and tests
 * the connection, and only a successful connection skips the setting modal. It then asks the
 * service whether activation is needed and fills the pack, customer, system and database values in
 * Params. Finally it checks the device language and opens LoginActivity, or shows a language
 * prompt and stops there.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Provider;
using System.IO;
using System.Collections.Generic;

using Android.Views.InputMethods;
using static Android.Views.View;
using SelveTor.Classes;

namespace SelveTor
{
    /// <summary>
    /// NoHistory keeps the splash out of the back stack, so Back from the next screen does not
    /// return here.
    /// </summary>
    [Activity(Theme = "@style/Theme.Splash" ,Icon = "@drawable/icon", MainLauncher = true, NoHistory= true
       , ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (!Params.DemoType)
            {
                bool ExistFileConfig = false;
                try
                {
                    string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string filename = System.IO.Path.Combine(path, "Config.txt");
                    using (StreamReader sr = new StreamReader(filename))
                    {
                        string ipAddress = sr.ReadToEnd();
                        if (!string.IsNullOrEmpty(ipAddress))
                        {
                            // Every "http" and "/" is removed from the file text before it is
                            // stored as the service address.
                            ipAddress = ipAddress.Replace("http", "").Replace("/", "");
                            Params.WebServiceURL = ipAddress;
                            ExistFileConfig = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.SaveErrorLogOnServer(ex.Message, "SplashActivity in OnCreate", null, ex);
                }

                // The setting modal is flagged by default and cleared only when a config was read
                // and Check_Connect_WebService succeeds.
                Params.Show_Setting_Modal = true;
                if (ExistFileConfig)
                {
                    if (MyService.Check_Connect_WebService(this, null, false))
                        Params.Show_Setting_Modal = false;
                }
                Params.Show_Serial_Modal = false;
                if (!Params.Show_Setting_Modal)
                {
                    bool status1 = false;

                    try
                    {
                        // Check_Need_Active fills this four-slot array by reference, in order:
                        // pack number, customer code, system code and database name.
                        string[] serials = new string[4];
                        status1 = MyService.WebServiceInstance.Check_Need_Active(AppIdProvider.GetOrCreateAppId(), ref serials);
                        Params.PackNumber = serials[0];
                        Params.CustomerCode = serials[1];
                        Params.SystemCode = serials[2];
                        Params.DBName = serials[3];
                    }
                    catch (Exception ex2)
                    {
                        MyService.WebServiceInstance.AndroidErrorLog("SplashActivity in Check_Need_Active", ex2.Message, ex2.StackTrace);
                    }

                    // If the call threw, status1 is still false, so a failed check also flags the
                    // serial modal and marks the system inactive.
                    if (!status1)
                    {
                        Params.Show_Serial_Modal = true;
                        Params.System_Active = false;
                    }
                    else
                        Params.System_Active = true;
                }

                if (Check_Language())
                {
                    if (!Params.Show_Setting_Modal)
                    {
                        // Settings are moved only when the service was reachable. A non-empty
                        // result string is shown to the user.
                        string resultMoveFile = "";
                        PublicFuncs.MoveSetting("splash", ref resultMoveFile);
                        if (!string.IsNullOrEmpty(resultMoveFile)) Toast.MakeText(ApplicationContext, resultMoveFile, ToastLength.Long).Show();
                    }

                    Intent viewIntent = new Intent(ApplicationContext, typeof(LoginActivity));
                    StartActivity(viewIntent);
                }
            }
            else
            {
                Classes.Demo.ProductsFunc PF = new Classes.Demo.ProductsFunc();
                PF.AddProducts();

                Intent viewIntent = new Intent(this, typeof(PriceCheck.SplashPriceChecker));
                StartActivity(viewIntent);
            }
        }

        private void ShowMessageLanguage()
        {
            // The first button ends the process; the second opens system settings and then ends
            // the process.
            Dictionary<string, EventHandler<DialogClickEventArgs>> lstButtons = new Dictionary<string, EventHandler<DialogClickEventArgs>>();
            lstButtons.Add("متوجه شدم", SystemExit);
            lstButtons.Add("تغییر زبان", changeLanguage);

            PublicFuncs.Builder(this, null, "لطفا زبان دستگاه خود را به انگلیسی (en-US) تغییر دهید"
                , PublicFuncs.BuilderDialogType.question, lstButtons, false);
        }

        /// <summary>
        /// Converts the Java locale to a .NET culture name, for example "fa_IR" becomes "fa-IR". A
        /// Persian locale, or any locale that cannot be converted, shows the language prompt and
        /// returns false, which blocks navigation to login.
        /// </summary>
        private bool Check_Language()
        {
            try
            {
                var culturen = System.Globalization.CultureInfo
                    .GetCultureInfo(Java.Util.Locale.Default.ToString().Replace('_', '-')).ToString();
                if (culturen == "fa-IR")
                {
                    ShowMessageLanguage();
                    return false;
                }
            }
            catch (Exception)
            {
                ShowMessageLanguage();
                return false;
            }
            return true;
        }

        private void SystemExit(object sender, EventArgs e)
        {
            System.Environment.Exit(0);
        }

        private void changeLanguage(object sender, EventArgs e)
        {
            Intent myIntent = new Intent(Settings.ActionSettings);
            StartActivity(myIntent);
            System.Environment.Exit(0);
        }
        

        /// <summary>
        /// Opens this app's details page in system settings, then exits the process. NewTask is
        /// needed because the activity is started from the application context rather than from an
        /// activity.
        /// </summary>
        public static void OpenSettingPermission(object sender, EventArgs e)
        {
            Intent appDetailsIntent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings,
                Android.Net.Uri.Parse("package:" + Android.App.Application.Context.PackageName));
            appDetailsIntent.AddFlags(ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(appDetailsIntent);
            System.Environment.Exit(0);
        }
        
    }
}

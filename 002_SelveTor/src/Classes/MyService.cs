/*
 * Keeps one shared web service client and checks that the server can be reached before other work
 * starts. Check_Connect_WebService points the client at Params.WebServiceURL and runs the connect
 * call on a background task with a 15-second limit. Unless CheckForceConnection is set, it then
 * reads the installed version name into Params.SoftwareVersion and asks the server whether that
 * version is compatible, this time with a 10-second limit. Every failure shows an error dialog
 * through Builder and returns false, so callers only need to test the boolean.
 */
using Android.App;
using System;
using System.Collections.Generic;
using Android.Content;
using static SelveTor.Classes.PublicFuncs;

namespace SelveTor.Classes
{
    public class MyService
    {
        private static WebService.Service webServiceInstance = null;
        /// <summary>
        /// Creates the client lazily on first access, and every later caller gets the same
        /// instance. The Url that Check_Connect_WebService sets therefore applies to all other
        /// calls made through this property.
        /// </summary>
        public static WebService.Service WebServiceInstance
        {
            get
            {
                if (webServiceInstance == null)
                {
                    webServiceInstance = new WebService.Service();
                }

                return webServiceInstance;
            }
        }

        public static bool Check_Connect_WebService(Activity activity = null, DialogFragment dialog = null, bool CheckForceConnection=false)
        {
            try
            {
                WebServiceInstance.Url = "http://" + Params.WebServiceURL + "/";

                var Running = System.Threading.Tasks.Task.Run(() =>
                {
                    return WebServiceInstance.Connect_To_WebService();
                });
                // A timed-out task is not cancelled, so it keeps running in the background after
                // false is returned. If the task faulted, Wait throws an AggregateException, and
                // the catch below handles it.
                if (Running.Wait(TimeSpan.FromSeconds(15)) == false)
                {
                    Builder(activity, dialog, "متأسفانه ارتباط با وب سرویس برقرار نشد. لطفاً مجدداً اقدام کنید.", BuilderDialogType.Error);
                    return false;
                }
                string Result = Running.Result;
                // The server sends "-1" to report a database failure. Any other value counts as a
                // successful connection.
                if (Result == "-1")
                {
                    Builder(activity, dialog, "ارتباط وب سرویس با بانک اطلاعاتی با خطا مواجه شد.", BuilderDialogType.Error);
                    return false;
                }
                else
                {
                    // A true CheckForceConnection skips the version check, so only reachability is
                    // tested.
                    if (CheckForceConnection == false)
                    {
                        Params.SoftwareVersion = Application.Context.ApplicationContext
                        .PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionName;

                        var CheckAndroidVersion = System.Threading.Tasks.Task.Run(() =>
                        {
                            return WebServiceInstance.CheckCompatibelVersion(Params.SoftwareVersion);
                        });
                        if (CheckAndroidVersion.Wait(TimeSpan.FromSeconds(10)) == false)
                        {
                            Builder(activity, dialog, "مشکلی در چک کردن نسخه نرم‌افزار پیش آمد. لطفاً مجدداً تلاش نمایید.", BuilderDialogType.Error);
                            return false;
                        }

                        string CheckAndroidVersionResult = CheckAndroidVersion.Result;
                        // These error dialogs offer only an exit button. Choosing it ends the
                        // process through SystemExit.
                        Dictionary<string, EventHandler<Android.Content.DialogClickEventArgs>> buttons = new Dictionary<string, EventHandler<Android.Content.DialogClickEventArgs>>();
                        buttons.Add("خروج از نرم‌افزار", SystemExit);
                        if (CheckAndroidVersionResult == "-1")
                        {
                            Builder(activity, dialog, "خطا در چک کردن نسخه‌ی سفارشگیر با نرم‌افزار به وجود آمده است. لطفا با تیم پشتیبانی تماس بگیرید", BuilderDialogType.Error, buttons, false);
                            return false;
                        }
                        else if (CheckAndroidVersionResult == "-2")
                        {
                            Builder(activity, dialog, "خطای پیش بینی نشده ای رخ داده است. لطفا با تیم پشتیبانی تماس بگیرید", BuilderDialogType.Error, buttons, false);
                            return false;
                        }
                        else if (!string.IsNullOrEmpty(CheckAndroidVersionResult) && CheckAndroidVersionResult != "-1" && CheckAndroidVersionResult != "-2"){
                            Builder(activity, dialog, CheckAndroidVersionResult, BuilderDialogType.Error, buttons, false);
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex) {
                // The stack trace is added to the dialog text, so the user sees it as well.
                Builder(activity, dialog, "امکان اتصال به وب سرویس وجود ندارد.\r\nلطفا آدرس وب سرویس صحیح وارد نمائید." + "\r\n" + ex.StackTrace, BuilderDialogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Handler for the exit button above. It ends the process with exit code 0.
        /// </summary>
        private static void SystemExit(object sender, System.EventArgs e)
        {
            System.Environment.Exit(0);
        }
    }
}

/*
 * Receives the outcome of a print request and turns it into UI feedback on the bill screen. The
 * bill screen builds the receiver with a handler and itself, then calls Cast to get a plain
 * ResultReceiver it can pass to the printing side. When that side reports back, OnReceiveResult
 * reads the status fields from the bundle and clears the activity's wait flag. It then shows a
 * toast on the UI thread and closes the activity through Close_AfterSave. Every step writes a
 * numbered log entry through the shared web service.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SelveTor.Classes;
using SelveTor.Classes.SQL;
using Newtonsoft.Json;
using System;
using System.Data.SqlTypes;
using Android.Bluetooth;
using Android.Graphics;
using Android.Provider;
using Android.Views;
using ZXing.Mobile;
using Android.Content.PM;
using Environment = Android.OS.Environment;
using BarCodeActivity = ZXing.Mobile.MobileBarcodeScanner;
using AndroidBarcodeIntentResult = Android.App.Result;

namespace SelveTor
{
    /// <summary>
    /// Holds the activity only weakly, so a result that arrives after the activity is gone is
    /// logged and dropped.
    /// </summary>
    public class SadadPrintResultReceiver : ResultReceiver
    {
        // ❗ WeakReference جلوی memory leak را می‌گیرد
        private readonly WeakReference<BillActivity> _owner;

        /// <summary>
        /// The handler decides which thread OnReceiveResult runs on; without one, results arrive on
        /// a binder thread.
        /// </summary>
        public SadadPrintResultReceiver(Handler handler, BillActivity owner) : base(handler)
        {
            MyService.WebServiceInstance.AndroidErrorLog("sadad - 33", "SadadPrintResultReceiver", "CTOR START");

            _owner = new WeakReference<BillActivity>(owner);

            MyService.WebServiceInstance.AndroidErrorLog("sadad - 34", "SadadPrintResultReceiver", "CTOR END");
        }
        public ResultReceiver Cast()
        {
            MyService.WebServiceInstance.AndroidErrorLog(
                "sadad - 35",
                "SadadPrintResultReceiver.Cast",
                "Cast START"
            );

            // Round-trips this receiver through a Parcel so the object sent out is a base
            // ResultReceiver wrapping the same binder. The receiving process then never needs this
            // subclass type, and results sent to it still come back to this instance's
            // OnReceiveResult.
            var parcel = Android.OS.Parcel.Obtain();
            this.WriteToParcel(parcel, ParcelableWriteFlags.None);
            // Rewinds to the start, because writing left the position at the end and reading from
            // there would find no data.
            parcel.SetDataPosition(0);

            MyService.WebServiceInstance.AndroidErrorLog(
                "sadad - 36",
                "SadadPrintResultReceiver.Cast",
                "Cast MIDDLE | Parcel prepared"
            );

            var receiverForSending = (ResultReceiver)ResultReceiver.Creator.CreateFromParcel(parcel);
            // The parcel is returned to the pool only after CreateFromParcel has read everything
            // from it.
            parcel.Recycle();

            MyService.WebServiceInstance.AndroidErrorLog(
                "sadad - 37",
                "SadadPrintResultReceiver.Cast",
                "Cast END"
            );
            return receiverForSending;
        }
        protected override void OnReceiveResult(int resultCode, Bundle resultData)
        {
            MyService.WebServiceInstance.AndroidErrorLog(
                "sadad - 38",
                "OnReceiveResult",
                $"START | resultCode: {resultCode} | bundleIsNull: {resultData == null}"
            );
            try
            {
                // A null bundle gives empty strings and false here instead of throwing, so the
                // failure branch below still runs with its default message.
                string status = resultData?.GetString("status") ?? "";
                // printOk is logged but does not pick the branch; only resultCode does.
                bool printOk = resultData?.GetBoolean("Print_state") ?? false;
                string message = resultData?.GetString("message") ?? "";

                MyService.WebServiceInstance.AndroidErrorLog(
                    "sadad - 39",
                    "OnReceiveResult",
                    $"PARSED | status: {status} | printOk: {printOk} | message: {message}"
                );

                BillActivity act;
                if (!_owner.TryGetTarget(out act) || act == null)
                {
                    // توجه: در این حالت نتیجه چاپ گم می‌شود، فقط یک بار لاگ کن و برگرد
                    MyService.WebServiceInstance.AndroidErrorLog(
                        "sadad - 40",
                        "OnReceiveResult",
                        "Owner (BillActivity) is NULL or GC'ed | RETURN"
                    );
                    return;
                }
                else
                {
                    MyService.WebServiceInstance.AndroidErrorLog(
                        "sadad - 41",
                        "OnReceiveResult",
                        "Owner FOUND, set _waitForSadadPrintCallback = false and RunOnUiThread"
                    );

                    // Cleared before posting to the UI thread, so the activity stops waiting even
                    // if the UI block runs later.
                    act._waitForSadadPrintCallback = false;

                    MyService.WebServiceInstance.AndroidErrorLog(
                        "sadad - 42",
                        "OnReceiveResult",
                        "_waitForSadadPrintCallback set to FALSE"
                    );

                    // Toasts and Close_AfterSave touch views, so they must run on the UI thread
                    // whatever thread delivered the result.
                    act.RunOnUiThread(() =>
                    {
                        MyService.WebServiceInstance.AndroidErrorLog(
                            "sadad - 43",
                            "OnReceiveResult",
                            $"INSIDE UI THREAD | resultCode: {resultCode} | printOk: {printOk}"
                        );

                        // Only result code 2 counts as success. Any other code, for example 0 or
                        // 1, takes the failure branch.
                        if (resultCode == 2)
                        {
                            MyService.WebServiceInstance.AndroidErrorLog(
                                "sadad - 44",
                                "OnReceiveResult",
                                "SUCCESS BRANCH | Print OK | status: " + status + " | message: " + message
                            );

                            Toast.MakeText(act, "چاپ با موفقیت انجام شد.", ToastLength.Short).Show();

                            act.Close_AfterSave(true);
                            MyService.WebServiceInstance.AndroidErrorLog(
                                "sadad - 45",
                                "OnReceiveResult",
                                "SUCCESS BRANCH | Close_AfterSave(true) CALLED"
                            );
                        }
                        else
                        {
                            MyService.WebServiceInstance.AndroidErrorLog(
                                "sadad - 46",
                                "OnReceiveResult",
                                "FAIL BRANCH | status: " + status + " | message: " + message
                            );

                            // Picks the first non-empty text. For example, message "" and status
                            // "E12" shows "E12", and both empty shows the built-in failure text.
                            var errText = !string.IsNullOrEmpty(message) ? message : (!string.IsNullOrEmpty(status) ? status : "چاپ ناموفق بود.");
                            // Uses the application context, unlike the success toast, which uses
                            // the activity.
                            Toast.MakeText(Android.App.Application.Context, errText, ToastLength.Long).Show();

                            // The activity is closed with true on failure as well, so a failed
                            // print still ends the bill screen just as success does.
                            act.Close_AfterSave(true);
                            MyService.WebServiceInstance.AndroidErrorLog(
                                "sadad - 47",
                                "OnReceiveResult",
                                "FAIL BRANCH | Close_AfterSave(true) CALLED"
                            );
                        }

                        MyService.WebServiceInstance.AndroidErrorLog(
                            "sadad - 48",
                            "OnReceiveResult",
                            "END OF UI THREAD BLOCK"
                        );
                    });

                }
            }
            catch (Exception ex)
            {
                MyService.WebServiceInstance.AndroidErrorLog(
                    "sadad - 49",
                    "OnReceiveResult",
                    "EXCEPTION: " + ex
                );
                // Rethrows after logging, so the error is still raised to whatever invoked the
                // callback.
                throw;
            }

            // Logged once the result has been handed to the UI thread, which may be before the UI
            // block itself has run.
            MyService.WebServiceInstance.AndroidErrorLog(
                "sadad - 50",
                "OnReceiveResult",
                "END"
            );
        }
    }
}

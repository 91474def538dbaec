/*
 * Handles the result broadcast of a card payment and saves a bitmap to external storage. OnReceive
 * copies the intent's extras into a Response, then uses the error and response-code fields either
 * to finish whichever of Params.MyBill or Params.MyFactorPayment is set, or to build an error
 * message. Every path leaves its outcome in ResMessage, which is shown as a long toast only when
 * it is non-empty. saveFile is independent of the receiver and reports any exception as a toast.
 */
using System;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Provider;
using SelveTor.ParsianDeviceSettingClass;
using SelveTor.Classes;
using SelveTor.WebService;
using Android.OS;
using System.IO;

namespace SelveTor
{
    public class ParsianSetting : BroadcastReceiver
    {
        public bool result = false;
        /// <summary>
        /// Overwritten on every receive, either by the error extra or by the catch block, so an
        /// earlier message is never shown again.
        /// </summary>
        string ResMessage = "";
        public override void OnReceive(Context context, Intent intent)
        {

            try
            {
                Response objResponse = new Response();
                objResponse.ER = intent.GetStringExtra(Response.Error);
                objResponse.TO = intent.GetStringExtra(Response.TimeOut);
                objResponse.SC = intent.GetStringExtra(Response.SwipeCard);
                objResponse.BR = intent.GetStringExtra(Response.BarCodeStatus);
                objResponse.CP = intent.GetStringExtra(Response.CheckPaper);
                objResponse.PS = intent.GetStringExtra(Response.PrintStatus);
                objResponse.MI = intent.GetStringExtra(Response.MifareResult);
                objResponse.RS = intent.GetStringExtra(Response.ResponseCode);
                objResponse.GI = intent.GetStringArrayExtra(Response.GetInfo);
                objResponse.PO = intent.GetStringArrayExtra(Response.GetPositionInfo);

                ResMessage = objResponse.ER;
                // An empty error extra lets the response code decide; if the code is also null or
                // empty, ResMessage stays empty and no toast appears.
                if (string.IsNullOrEmpty(ResMessage))
                {
                    if (!string.IsNullOrEmpty(objResponse.RS))
                    {
                        // Code 00 is the only case that saves anything; every other code,
                        // including the catch-all branch, only builds a message.
                        if (objResponse.RS == "00")
                        {
                            // MyBill is checked first, so if both are set only the bill is saved.
                            // Closing happens only when saving returns true, and a failed save
                            // adds no message here.
                            if(Params.MyBill != null)
                            {
                                if (Params.MyBill.Save_Final_Factor())
                                    Params.MyBill.Close_AfterSave(Params.MyBill.PrintFactor);
                            }
                            else if (Params.MyFactorPayment != null)
                            {
                                if (Params.MyFactorPayment.Save_Payments())
                                    Params.MyFactorPayment.CloseActivity();
                            }
                            else
                                ResMessage = "خطا در بازگشت به نرم افزار باران";
                        }
                        else if (objResponse.RS == "-1" && objResponse.TO.ToLower() != "timeout")
                            ResMessage = "زمان انجام تراکنش به پایان رسید." + objResponse.TO;
                        else if (objResponse.RS == "51")
                            ResMessage = "موجودی کافی نیست.";
                        else if (objResponse.RS == "05")
                            ResMessage = "فرآیند پرداخت توسط کاربر لغو شد.";
                        else if (objResponse.RS == "55")
                            ResMessage = "رمز کارت اشتباه است.";
                        else
                            ResMessage = "خطا در پرداخت به دلیل نامشخص با کد " + objResponse.RS;
                    }

                }
                else
                    ResMessage = "پرداخت با خطا مواجه شد." + ResMessage;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by the save or close calls, replaces the
                // message, so the user still sees it.
                ResMessage = "پرداخت با خطا مواجه شد.\r\n" + ex.Message;
            }
            // Uses the application context instead of the receiver's context.
            if (!string.IsNullOrEmpty(ResMessage))
                Android.Widget.Toast.MakeText(Android.App.Application.Context, ResMessage, ToastLength.Long).Show();
        }

    }
    public class ParsianPrintClass
    {
        /// <summary>
        /// Writes the bitmap to a file in the root of external storage, skipping the write when
        /// that file already exists.
        /// </summary>
        public static void saveFile(Android.Graphics.Bitmap bitmap)
        {
            try
            {
                string path = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
                Java.IO.File direct = new Java.IO.File(path);
                if (!direct.Exists())
                    direct.Mkdirs();

                long time = 0;
                // With time fixed at 0, the path always ends in pic0.bmp, so once a call has
                // created that file, every later call writes nothing.
                String pathFileFromPic = path + "/pic" + time + ".bmp";
                direct = new Java.IO.File(pathFileFromPic);

                if (!direct.Exists())
                {
                    if (direct.CreateNewFile())
                    {
                        Java.IO.FileOutputStream ObjJavaFileOutputStream = new Java.IO.FileOutputStream(pathFileFromPic);
                        FileStream outStream = new FileStream(pathFileFromPic, FileMode.Open);
                        // The bitmap goes through the .NET FileStream as PNG; PNG is lossless, so
                        // the quality value 100 has no effect.
                        bitmap.Compress(Bitmap.CompressFormat.Png, 100, outStream);
                        outStream.Close();
                        ObjJavaFileOutputStream.Flush();
                        ObjJavaFileOutputStream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures surface only as a toast with the exception message; the caller gets no
                // result to check.
                Toast.MakeText(Android.App.Application.Context, ex.Message.ToString(), ToastLength.Long).Show();
            }
        }
    }


}

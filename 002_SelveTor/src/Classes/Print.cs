/*
 * Prints an invoice (factor) on one of several printer types. PrintFactor reads Params.PrintType
 * and either writes the invoice fields as text over Bluetooth or downloads a server-rendered
 * invoice image and sends it in 120-row strips. The two Novin methods use the same image lookup
 * through Get_FactorImage but print with device printer managers held in static fields. Those
 * fields must be assigned before the Novin methods are called. Failures are reported through
 * toasts, Builder dialogs or Params.ErrorMessage, depending on the method, and are not thrown to
 * callers.
 */
using System;
using Android.Device;
using Android.Graphics;
using Android.Widget;
using Com.Pos.Sdk.Printer;
using Com.Pos.Sdk.Printer.Models;
using Com.RT_Printer.BluetoothPrinter.BLUETOOTH;
using Java.Lang;
using Nullpointer.Thermal.Printer;
using System.Net;

namespace SelveTor.Classes
{
    public class Print
    {
        /// <summary>
        /// This class never creates it. It must be assigned before PrintFactor_ByNovinPos is
        /// called.
        /// </summary>
        public static PrinterManager mPrinterManager;
        /// <summary>
        /// This class never creates it. It must be assigned before PrintFactor_ByNovinP3 is called.
        /// </summary>
        public static POIPrinterManager P3PrinterManager;
        /// <summary>
        /// Returns without output for an empty or "0" id, or when printing is turned off in Params.
        /// Errors in either branch end in a toast rather than an exception.
        /// </summary>
        public static void PrintFactor(string FactorId, Android.Content.Context Parent)
        {
            if (string.IsNullOrEmpty(FactorId) || FactorId == "0")
                return;

            if (Params.PrinterStatus == false)
                return;

            if (Params.PrintType == 0)
            {
                try
                {
                    string ErrorMessage = "";
                    // On failure the call returns null and fills ErrorMessage through the ref
                    // argument, which is then shown as a short toast.
                    WebService.FactorInfo_ForPrint Factor = MyService.WebServiceInstance.Get_Factor_ItemBytes(FactorId, ref ErrorMessage);
                    if (Factor == null)
                    {
                        Toast.MakeText(Parent, ErrorMessage, ToastLength.Short).Show();
                        return;
                    }
                    BluetoothPrintDriver.Begin();
                    BluetoothPrintDriver.SetAlignMode(Convert.ToSByte(1));
                    // The argument to SetFontEnlarge switches between 1 for headings and totals
                    // and 0 for body lines, and it is set again before each block.
                    BluetoothPrintDriver.SetFontEnlarge(Convert.ToSByte(1));
                    // ReportTitle, FactorNumber, FactorDate, FactorCustomerName, FactorType, the
                    // item lines and the total and final amounts are written without a null check.
                    // If the server leaves one null, printing stops partway through and the catch
                    // shows the error in a toast.
                    BluetoothPrintDriver.BT_Write(Factor.ReportTitle, Factor.ReportTitle.Length);
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.SetFontEnlarge(Convert.ToSByte(1));
                    // Optional fields such as shop name, service, driver, discount, tax, comment,
                    // poem and report comment are null-checked and skipped when absent.
                    if (Factor.Shop_Name != null)
                    {
                        BluetoothPrintDriver.BT_Write(Factor.Shop_Name, Factor.Shop_Name.Length);
                        BluetoothPrintDriver.LF();
                    }
                    BluetoothPrintDriver.SetFontEnlarge(Convert.ToSByte(0));
                    BluetoothPrintDriver.BT_Write("--------------------------------");
                    BluetoothPrintDriver.SetAlignMode(Convert.ToSByte(1));
                    BluetoothPrintDriver.SetFontEnlarge(Convert.ToSByte(0));
                    BluetoothPrintDriver.BT_Write(Factor.FactorNumber, Factor.FactorNumber.Length);
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.BT_Write(Factor.FactorDate, Factor.FactorDate.Length);
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.BT_Write(Factor.FactorCustomerName, Factor.FactorCustomerName.Length);
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.BT_Write(Factor.FactorType, Factor.FactorType.Length);
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.SetFontEnlarge(Convert.ToSByte(1));
                    BluetoothPrintDriver.BT_Write("--------------------------------");
                    BluetoothPrintDriver.SetAlignMode(Convert.ToSByte(1));
                    BluetoothPrintDriver.SetFontEnlarge(Convert.ToSByte(0));
                    BluetoothPrintDriver.BT_Write(Factor.ReportItemsLine1, Factor.ReportItemsLine1.Length);
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.BT_Write(Factor.ReportItemsLine2, Factor.ReportItemsLine2.Length);
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.BT_Write("--------------------------------");
                    // Each item takes two lines, the name and then the price, followed by a
                    // separator. The price uses the single-argument BT_Write overload.
                    foreach (var item in Factor.FactorItems)
                    {
                        BluetoothPrintDriver.BT_Write(item.ProductName, item.ProductName.Length);
                        BluetoothPrintDriver.LF();
                        BluetoothPrintDriver.BT_Write(item.ProductPrice);
                        BluetoothPrintDriver.LF();
                        BluetoothPrintDriver.BT_Write("--------------------------------");
                    }
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.BT_Write(Factor.FactorTotalAmount, Factor.FactorTotalAmount.Length);
                    BluetoothPrintDriver.LF();
                    if (Factor.FactorServiceAmount != null)
                    {
                        BluetoothPrintDriver.BT_Write(Factor.FactorServiceAmount, Factor.FactorServiceAmount.Length);
                        BluetoothPrintDriver.LF();
                    }
                    if (Factor.FactorDriverAmount != null)
                    {
                        BluetoothPrintDriver.BT_Write(Factor.FactorDriverAmount, Factor.FactorDriverAmount.Length);
                        BluetoothPrintDriver.LF();
                    }
                    if (Factor.FactorDiscountAmount != null)
                    {
                        BluetoothPrintDriver.BT_Write(Factor.FactorDiscountAmount, Factor.FactorDiscountAmount.Length);
                        BluetoothPrintDriver.LF();
                    }
                    if (Factor.FactorTaxAmount != null)
                    {
                        BluetoothPrintDriver.BT_Write(Factor.FactorTaxAmount, Factor.FactorTaxAmount.Length);
                        BluetoothPrintDriver.LF();
                    }
                    BluetoothPrintDriver.SetFontEnlarge(Convert.ToSByte(1));
                    BluetoothPrintDriver.BT_Write(Factor.FactorFinalAmount, Factor.FactorFinalAmount.Length);
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.BT_Write("--------------------------------");
                    BluetoothPrintDriver.LF();
                    if (Factor.FactorComment != null)
                    {
                        BluetoothPrintDriver.SetFontEnlarge(Convert.ToSByte(1));
                        BluetoothPrintDriver.BT_Write(Factor.FactorComment, Factor.FactorComment.Length);
                        BluetoothPrintDriver.LF();
                        BluetoothPrintDriver.BT_Write("--------------------------------");
                        BluetoothPrintDriver.LF();
                    }
                    BluetoothPrintDriver.SetFontEnlarge(Convert.ToSByte(0));
                    if (Factor.ReportPoem != null) {
                        BluetoothPrintDriver.BT_Write(Factor.ReportPoem, Factor.ReportPoem.Length);
                        BluetoothPrintDriver.LF();
                    }
                    // The barcode is printed only when it is non-empty. A null or empty string
                    // skips it.
                    if (string.IsNullOrEmpty(Factor.FactorBarcode) == false)
                    {
                        BluetoothPrintDriver.AddCodePrint(8, Factor.FactorBarcode);
                        BluetoothPrintDriver.LF();
                    }
                    if (Factor.ReportComment != null)
                    {
                        BluetoothPrintDriver.BT_Write(Factor.ReportComment, Factor.ReportComment.Length);
                        BluetoothPrintDriver.LF();
                    }
                    // A raw 0x0A byte plus LF and CR leave blank feed after the last printed line.
                    BluetoothPrintDriver.BT_Write(new byte[] { 0x0A });
                    BluetoothPrintDriver.LF();
                    BluetoothPrintDriver.CR();
                }
                catch (System.Exception e)
                {
                    Toast.MakeText(Parent, "چاپ فاکتور نوع 1 با خطا مواجه شد." + "\r\n" + e.Message, ToastLength.Long).Show();
                }
            }
            else if (Params.PrintType == 1)
            {
                int ErrorType = 0;
                string FactorImagePath = "";
                try
                {
                    // A failed lookup ends the method here with a toast, so nothing is sent to the
                    // printer.
                    FactorImagePath = MyService.WebServiceInstance.Get_FactorImage_Path(FactorId, ref ErrorType);
                }
                catch (System.Exception e)
                {
                    Toast.MakeText(Parent, "تصویر فاکتور برای چاپ" + "\r\n" + Params.ErrorInConnectToServer + "\r\n" + e.Message, ToastLength.Long).Show();
                    return;
                }
                // ErrorType 1 is the only success value. Any other value is shown as a bare number
                // in a toast.
                if (ErrorType != 1){
                    Toast.MakeText(Parent, ErrorType.ToString(), ToastLength.Long).Show();
                    return;
                }
                else
                {
                    Bitmap FactorImageBitmap = GetImageBitmapFromUrl("http://" + Params.WebServiceURL + "/" + FactorImagePath);
                    if (FactorImageBitmap == null)
                    {
                        Toast.MakeText(Parent, "دریافت فایل فاکتور با خطا مواجه شد.", ToastLength.Long).Show();
                        return;
                    }

                    // Only the width is forced to 384 and the height is kept, so the aspect ratio
                    // changes unless the source is already 384 wide. For example, 576x1000 becomes
                    // 384x1000.
                    Bitmap newFactorImageBitmap = Bitmap.CreateScaledBitmap(FactorImageBitmap, 384, FactorImageBitmap.Height, false);

                    int height = newFactorImageBitmap.Height;
                    int width = newFactorImageBitmap.Width;
                    // Integer division happens before the value is stored in the double, so loops
                    // counts whole 120-row bands. A height of 250 gives 2, and a height of 100
                    // gives 0.
                    double loops = height / 120;

                    if (loops < 1)
                    {
                        // An image shorter than 120 rows is sent in one call.
                        BluetoothPrintDriver.PrintParameterSet(Utils.DecodeBitmap(Bitmap.CreateBitmap(newFactorImageBitmap, 0, 0, width, height)));
                    }
                    else
                    {
                        try
                        {
                            int amountLoops = (int)loops;
                            // Runs one pass per full band plus a final pass for the remainder. For
                            // a height of 250, rows 0-119 and 120-239 are sent, then i == 2 sends
                            // the 10 rows at 240-249. For a height of 240 the remainder is 0, so
                            // the final pass sends nothing.
                            for (int i = 0; i <= amountLoops; i++)
                            {
                                if (i == amountLoops)
                                {
                                    int detail = height - amountLoops * 120;
                                    if (detail > 0)
                                    {
                                        BluetoothPrintDriver.PrintParameterSet(Utils.DecodeBitmap(Bitmap.CreateBitmap(newFactorImageBitmap, 0, amountLoops * 120, width, detail)));
                                    }

                                    break;
                                }
                                else
                                {
                                    BluetoothPrintDriver.PrintParameterSet(Utils.DecodeBitmap(Bitmap.CreateBitmap(newFactorImageBitmap, 0, i * 120, width, 120)));
                                }
                            }
                        }
                        catch (Java.Lang.Exception e)
                        {
                            Toast.MakeText(Parent, "چاپ فاکتور نوع 2 با خطا مواجه شد." + "\r\n" + e.Message, ToastLength.Long).Show();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null instead of throwing. Any download exception is swallowed, an empty response
        /// yields null, and BitmapFactory also returns null for bytes it cannot decode.
        /// </summary>
        private static Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            try
            {
                using (var webClient = new WebClient())
                {
                    var imageBytes = webClient.DownloadData(url);
                    if (imageBytes != null && imageBytes.Length > 0)
                    {
                        imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                    }
                }
            }
            catch { }

            return imageBitmap;
        }

        /// <summary>
        /// Uses the same lookup and download as the image branch of PrintFactor, but shows no UI.
        /// It stores the failure text in Params.ErrorMessage and returns null, so callers display
        /// their own message. On success the bitmap is 384 pixels wide with its original height.
        /// </summary>
        public static Bitmap Get_FactorImage(string FactorId)
        {
            int ErrorType = 0;
            string FactorImagePath = "";
            try
            {
                FactorImagePath = MyService.WebServiceInstance.Get_FactorImage_Path(FactorId, ref ErrorType);
            }
            catch (System.Exception e)
            {
                Params.ErrorMessage = "تصویر فاکتور برای چاپ" + "\r\n" + Params.ErrorInConnectToServer + "\r\n" + e.Message;
                return null;
            }
            if (ErrorType != 1)
            {
                Params.ErrorMessage = ErrorType.ToString();
                return null;
            }
            else
            {
                Bitmap FactorImageBitmap = GetImageBitmapFromUrl("http://" + Params.WebServiceURL + "/" + FactorImagePath);
                if (FactorImageBitmap == null)
                {
                    Params.ErrorMessage = "دریافت فایل فاکتور با خطا مواجه شد.";
                    return null;
                }

                return Bitmap.CreateScaledBitmap(FactorImageBitmap, 384, FactorImageBitmap.Height, false);
            }
        }

        /// <summary>
        /// Returns true only when PrintPage reports 0. A not-ready printer, a missing image or a
        /// Java exception shows a dialog and returns false.
        /// </summary>
        public static bool PrintFactor_ByNovinPos(string FactorId, Android.App.Activity Parent)
        {
            int printStatus = -1;
            try
            {
                // A status of 0 means the printer is ready. Any other value is shown in the dialog
                // as a number.
                int result = mPrinterManager.Status;
                if (result != 0)
                {
                    PublicFuncs.Builder(Parent, null, "چاپگر دستگاه جهت چاپ فاکتور آماده نمی باشد." + "\r\n" + result.ToString() + "\r\n" + Params.ErrorInDevicePos, PublicFuncs.BuilderDialogType.Error);
                    return false;
                }
                // The page width of 384 matches the width of the bitmap from Get_FactorImage,
                // which is drawn at the top-left corner.
                mPrinterManager.SetupPage(384, -1);
                mPrinterManager.ClearPage();
                Bitmap FactorImageBitmap = Get_FactorImage(FactorId);
                if (FactorImageBitmap == null)
                {
                    PublicFuncs.Builder(Parent, null, "دریافت تصویر فاکتور با خطا مواجه شد." + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error);
                    return false;
                }
                mPrinterManager.DrawBitmap(FactorImageBitmap, 0, 0);
                // The page status is captured before PaperFeed and Close, which run whatever the
                // status is.
                printStatus = mPrinterManager.PrintPage(0);
                mPrinterManager.PaperFeed(5);
                mPrinterManager.Close();
            }
            catch (Java.Lang.Exception e)
            {
                PublicFuncs.Builder(Parent, null, "چاپ فاکتور با خطا مواجه شد." + "\r\n" + e.Message + "\r\n" + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error);
                return false;
            }
            if (printStatus == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The printer is opened before its state is read, and a state other than 0 stops the job
        /// with a dialog. BeginPrint takes a listener and this method returns right after it, so
        /// the caller gets no print result here.
        /// </summary>
        public static void PrintFactor_ByNovinP3(string FactorId, Android.App.Activity Parent)
        {
            try
            {
                P3PrinterManager.Open();
                int result = P3PrinterManager.PrinterState;
                if (result != 0)
                {
                    PublicFuncs.Builder(Parent, null, "چاپگر دستگاه جهت چاپ فاکتور آماده نمی باشد." + "\r\n" + result.ToString() + "\r\n" + Params.ErrorInDevicePos, PublicFuncs.BuilderDialogType.Error);
                    return;
                }
                P3PrinterManager.SetPrintGray(2000);
                P3PrinterManager.SetLineSpace(5);
                // The image is fetched only after the printer has been opened and configured, so a
                // download failure leaves the printer open.
                Bitmap FactorImageBitmap = Get_FactorImage(FactorId);
                if (FactorImageBitmap == null)
                {
                    PublicFuncs.Builder(Parent, null, "دریافت تصویر فاکتور با خطا مواجه شد." + Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error);
                    return;
                }
                P3PrinterManager.AddPrintLine(new BitmapPrintLine(FactorImageBitmap, 1));
                Novin_P3.NovinPosP3 printerListener = new Novin_P3.NovinPosP3();
                P3PrinterManager.BeginPrint(printerListener);
            }
            catch (Java.Lang.Exception e)
            {
                PublicFuncs.Builder(Parent, null, "چاپ فاکتور با خطا مواجه شد." + "\r\n" + e.Message+"\r\n"+ Params.ErrorInBradetoOrder, PublicFuncs.BuilderDialogType.Error);
            }
        }
    }
}

// Stands in for the card terminals' payment apps (FanAva/Rahyab SDK, Novin PNA, Negin pmdinterface, Parsian cpsdk, Sadad apos,
// Pasargad androidpos, Saman Kish smartpos, Asan Pardakht smartpos service, BehPardakht merchant) and registers them, the printers
// (Printers.cs) and a bonded Bluetooth printer in the host. Each approves the amount it is asked for and answers in its own
// format; a test's own `Terminals.DeclineNext = true` has the next payment declined (insufficient funds).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidHost;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Devices
{
    public static class Terminals
    {
        // Set by a test: the next payment request is declined, whatever terminal gets it.
        public static bool DeclineNext;
        // What the simulated terminal is: its terminal number (numeric, Saman Kish sends it as int) and merchant.
        public static string TerminalId = "21000123";
        public static string MerchantId = "810000012345678";
        public static string PosSerial = "POS0000123";
        public static string MaskedPan = "603799******1234";
        // The accounts the Novin (PNA) terminal is set up with; its transaction type 10 lists them.
        public static List<NovinAccount> NovinAccounts = new List<NovinAccount>
        {
            new NovinAccount { Index = "1", Caption = "حساب اصلی", IBAN = "IR010000000000000000000001", BankName = "بانک نمونه", AccountName = "فروشگاه" },
            new NovinAccount { Index = "2", Caption = "حساب دوم", IBAN = "IR020000000000000000000002", BankName = "بانک نمونه", AccountName = "فروشگاه" },
        };

        public class NovinAccount
        {
            public string Index { get; set; }
            public string Caption { get; set; }
            public string IBAN { get; set; }
            public string BankName { get; set; }
            public string AccountName { get; set; }
        }

        const string AsanPardakhtPackage = "com.persianswitch.smartpos.service", AsanPardakhtPayment = "com.persianswitch.smartpos.service.PaymentActivity";
        static int trace = 100000;

        static bool registered;

        // Called once by the host program and by tests (bonded devices would be listed twice otherwise).
        public static void Register()
        {
            if (registered)
                return;
            registered = true;
            Host.RegisterJavaClass(RahyabSdkManager());
            Host.RegisterActivity("ir.co.pna.pos.view.cart.IAPCActivity", Novin);
            Host.RegisterActivity("ir.parsmobiledesign.pmdinterface", Negin);
            Host.RegisterActivity("com.pec.smartpos.cpsdk", Parsian);
            Host.RegisterActivity("ir.sadadpsp.apos.TXN", Sadad);
            Host.RegisterActivity("com.fanap.androidpos.TpActivity", Pasargad);
            Host.RegisterActivity("com.fanap.androidpos.TpSettingsActivity", (caller, request, reply) => Result.Canceled);
            Host.RegisterActivity("ir.sep.android.smartpos/ir.sep.android.smartpos.ThirdPartyActivity", SamanKish);
            Host.RegisterService("com.persianswitch.smartpos.coreservice.ApplicationService", intent => new AsanPardakhtPosService());
            Host.RegisterActivity(AsanPardakhtPackage + "/" + AsanPardakhtPayment, AsanPardakht);
            Host.RegisterActivity("com.bpmellat.merchant", BehPardakht);
            Printers.Register();
            Host.RegisterBondedDevice("RPP02N", "00:11:22:33:44:55");
        }

        static bool Decline()
        {
            bool decline = DeclineNext;
            DeclineNext = false;
            return decline;
        }

        static bool ValidAmount(string text, out long amount)
        {
            return long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out amount) && amount > 0;
        }

        /// <summary>
        /// Whether a payment is approved depends only on the amount text and the DeclineNext flag.
        /// A real terminal reads a card and gets authorization from the bank, but this stub does
        /// neither. An invalid amount short-circuits before Decline runs, so in that case
        /// DeclineNext stays set for the next request.
        /// </summary>
        static bool Approve(string terminal, string amountText, out string why)
        {
            long amount;
            why = !ValidAmount(amountText, out amount) ? "invalid amount" : Decline() ? "insufficient funds" : null;
            Host.Log(terminal + ": " + (why == null ? "approved " : "declined (" + why + ") ") + amountText + " rial");
            return why == null;
        }

        static string NextTrace()
        {
            return Interlocked.Increment(ref trace).ToString(CultureInfo.InvariantCulture);
        }

        static JObject Json(string text)
        {
            try { return JObject.Parse(text ?? ""); }
            catch (JsonException) { return null; }
        }

        // 1 FanAva / Rahyab: the SDK's purchase answers through PaymentCallback on the UI thread; print is in Printers.
        static JavaClass RahyabSdkManager()
        {
            var cls = new JavaClass("com/altadex/sdk/rahpos/rahyab/api/SDKManager", "java/lang/Thread");
            SDKManager sdk = null;
            cls.Methods["getInstance(Landroid/content/Context;)Lcom/altadex/sdk/rahpos/rahyab/api/SDKManager;"] = (self, args) =>
            {
                if (sdk == null)
                {
                    IntPtr sdkClass = JNIEnv.FindClass(cls.JniName), init = JNIEnv.GetMethodID(sdkClass, "<init>", "()V");
                    IntPtr instance = JNIEnv.StartCreateInstance(sdkClass, init);
                    JNIEnv.FinishCreateInstance(instance, sdkClass, init);
                    sdk = Java.Lang.Object.GetObject<SDKManager>(instance, JniHandleOwnership.TransferLocalRef);
                    Printers.RahyabContext = (Context)args[0];
                }
                return sdk;
            };
            cls.Methods["purchase(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/altadex/sdk/rahpos/rahyab/api/PaymentCallback;)V"] = (self, args) =>
            {
                string reserveNumber = (string)args[1], amount = (string)args[2], why;
                var callback = (IPaymentCallback)args[3];
                bool approved = Approve("FanAva", amount, out why);
                // The trace and reference numbers are made up locally rather than issued by a bank
                // switch. The trace comes from a process-wide counter that starts at 100000 and is
                // incremented atomically, so the first payment gets 100001. The reference number
                // is today's date as yyMMdd followed by that trace.
                string traceNumber = NextTrace(), rrn = DateTime.Now.ToString("yyMMdd") + traceNumber;
                var persian = new PersianCalendar();
                DateTime now = DateTime.Now;
                string date = string.Format("{0:0000}/{1:00}/{2:00}", persian.GetYear(now), persian.GetMonth(now), persian.GetDayOfMonth(now)), time = now.ToString("HH:mm:ss");
                Host.RunOnUi(() =>
                {
                    if (why == "invalid amount")
                        callback.OnPaymentInitializationFailed(reserveNumber, "");
                    else if (!approved)
                        callback.OnPaymentFailed(51, "Insufficient funds", TerminalId, MerchantId, PosSerial, reserveNumber, traceNumber, rrn, rrn, amount, date, time, MaskedPan);
                    else
                        callback.OnPaymentSucceed(TerminalId, MerchantId, PosSerial, reserveNumber, traceNumber, rrn, rrn, amount, date, time, MaskedPan);
                });
                return null;
            };
            Printers.AddRahyabPrint(cls);
            return cls;
        }

        // 2 / 9 Novin (PNA): JSON in extra "Data"; answers RESULT_OK with JSON in extra "Result".
        static Result Novin(Context caller, Intent request, Intent reply)
        {
            JObject data = Json(request.GetStringExtra("Data"));
            string type = (string)data?["TransactionType"], amount = (string)data?["Amount"], why;
            object answer;
            if (data == null || (string)data["AndroidPosMessageHeader"] != "@@PNA@@")
                answer = new { Status = "Failed", Description = "Invalid message" };
            else if (type == "10")
                answer = new { Status = "OK", AndroidPosMessageHeader = "@@PNA@@", AdditionalData = NovinAccounts };
            else if (type != "00" && type != "04")
                answer = new { Status = "Failed", Description = "Unsupported transaction type " + type };
            else if (type == "04" && !SharesMatch(data["AdditionalData"] as JArray, amount))
                answer = new { Status = "Failed", Description = "Account shares do not match the amount" };
            else if (!Approve("Novin", amount, out why))
                answer = new { Status = "Failed", Description = why };
            else
                answer = new { Status = "OK", Description = "Approved", TerminalID = TerminalId };
            reply.PutExtra("Result", JsonConvert.SerializeObject(answer));
            return Result.Ok;
        }

        static bool SharesMatch(JArray shares, string amount)
        {
            long total;
            if (shares == null || !ValidAmount(amount, out total))
                return false;
            long sum = 0, share;
            foreach (var item in shares)
            {
                if (!NovinAccounts.Any(a => a.Index == (string)item["Index"]) || !long.TryParse((string)item["AccountAmount"], out share))
                    return false;
                sum += share;
            }
            return sum == total;
        }

        // 3 Negin (pmdinterface): launched by package; "Purchase" answers with raw result code 0 = paid, -3 = error;
        // "Print" prints the PNG in "imageToPrint".
        static Result Negin(Context caller, Intent request, Intent reply)
        {
            string action = request.GetStringExtra("action"), why;
            reply.PutExtra("action", action);
            if (action == "Print")
                return Paper.Image("negin", request.GetByteArrayExtra("imageToPrint")) ? 0 : (Result)(-3);
            if (action != "Purchase")
                why = "Unknown action " + action;
            else if (Approve("Negin", request.GetStringExtra("amount"), out why))
            {
                reply.PutExtra("terminalNo", TerminalId);
                return 0;
            }
            reply.PutExtra("errorDescription", why);
            return (Result)(-3);
        }

        // 4 Parsian (cpsdk): started without a result; answers by broadcast "com.pec.ThirdCompany" ("ResponseCode" 00 = paid).
        static Result Parsian(Context caller, Intent request, Intent reply)
        {
            var response = new Intent("com.pec.ThirdCompany");
            string why;
            if (request.GetStringExtra("transactionType") != "Sale")
                response.PutExtra("Error", "Unsupported transaction type");
            else if (Approve("Parsian", request.GetStringExtra("AM"), out why))
                response.PutExtra("ResponseCode", "00");
            else if (why == "invalid amount")
                response.PutExtra("Error", "Invalid amount");
            else
                response.PutExtra("ResponseCode", "51");
            caller.SendBroadcast(response);
            return Result.Ok;
        }

        // 5 / 10 Sadad (apos TXN): extra "result" succeed / txn_failed / invalid_parameter / txn_not_support, "terminal_id".
        static Result Sadad(Context caller, Intent request, Intent reply)
        {
            string why;
            if (request.GetIntExtra("type", 0) != 3)
                reply.PutExtra("result", "txn_not_support");
            else if (Approve("Sadad", request.GetStringExtra("amount"), out why))
            {
                reply.PutExtra("result", "succeed");
                reply.PutExtra("terminal_id", TerminalId);
                return Result.Ok;
            }
            else
                reply.PutExtra("result", why == "invalid amount" ? "invalid_parameter" : "txn_failed");
            return Result.Canceled;
        }

        // 6 Pasargad (androidpos TpActivity): Bundle "DATA" {AMOUNT} in, Bundle "DATA" {STATUS} out.
        static Result Pasargad(Context caller, Intent request, Intent reply)
        {
            Bundle data = request.GetBundleExtra("DATA"), answer = new Bundle();
            string why;
            answer.PutBoolean("STATUS", Approve("Pasargad", data?.GetString("AMOUNT"), out why));
            reply.PutExtra("DATA", answer);
            return Result.Ok;
        }

        // 7 Saman Kish (SEP ThirdPartyActivity): int "State" 0 = paid (30 format error, 51 insufficient funds), int "TerminalId".
        static Result SamanKish(Context caller, Intent request, Intent reply)
        {
            string why;
            if (request.GetIntExtra("TransType", 0) != 1)
                reply.PutExtra("State", 30);
            else if (Approve("SamanKish", request.GetStringExtra("Amount"), out why))
            {
                reply.PutExtra("State", 0);
                reply.PutExtra("TerminalId", int.Parse(TerminalId));
            }
            else
                reply.PutExtra("State", why == "invalid amount" ? 30 : 51);
            return Result.Ok;
        }

        // 8 Asan Pardakht: the payment screen behind the PendingIntent of IPosService.startTransaction; hostRequest JSON {am,...}
        // in, "status_code" 0 = paid (10004 invalid data, 11002 failed) and "status_message" out.
        static Result AsanPardakht(Context caller, Intent request, Intent reply)
        {
            JObject host = Json(request.GetStringExtra("hostRequest"));
            string why;
            int status = host == null || request.GetIntExtra("transactionCode", 0) != 1502 ? 10004
                : Approve("AsanPardakht", (string)host["am"], out why) ? 0 : why == "invalid amount" ? 10004 : 11002;
            reply.PutExtra("status_code", status);
            if (status != 0)
                reply.PutExtra("status_message", status == 10004 ? "Invalid transaction data" : "Transaction failed");
            return Result.Ok;
        }

        // Service side of the app's AIDL IPosService (descriptor com.persianswitch.smartpos.aidl.IPosService): startTransaction (1)
        // and bitmapPrint (13), the two calls the app makes.
        class AsanPardakhtPosService : Binder
        {
            const string Descriptor = "com.persianswitch.smartpos.aidl.IPosService";

            protected override bool OnTransact(int code, Parcel data, Parcel reply, [GeneratedEnum] TransactionFlags flags)
            {
                switch (code)
                {
                    case BinderConsts.FirstCallTransaction + 0:
                        data.EnforceInterface(Descriptor);
                        int transactionCode = data.ReadInt();
                        string hostRequest = data.ReadString();
                        data.ReadString();
                        data.ReadInt();
                        data.ReadString();
                        var payment = new Intent();
                        payment.SetClassName(AsanPardakhtPackage, AsanPardakhtPayment);
                        payment.PutExtra("transactionCode", transactionCode);
                        payment.PutExtra("hostRequest", hostRequest);
                        PendingIntent pending = PendingIntent.GetActivity(Application.Context, 0, payment, PendingIntentFlags.UpdateCurrent);
                        reply.WriteNoException();
                        reply.WriteInt(1);
                        pending.WriteToParcel(reply, ParcelableWriteFlags.ReturnValue);
                        return true;
                    case BinderConsts.FirstCallTransaction + 12:
                        data.EnforceInterface(Descriptor);
                        data.ReadString();
                        var bitmap = data.ReadInt() != 0 ? (Android.Graphics.Bitmap)Android.Graphics.Bitmap.Creator.CreateFromParcel(data) : null;
                        data.ReadInt();
                        data.ReadStrongBinder();
                        Paper.Image("asanpardakht", bitmap);
                        reply.WriteNoException();
                        return true;
                }
                return base.OnTransact(code, data, reply, flags);
            }
        }

        // 11 BehPardakht (com.bpmellat.merchant): PaymentData JSON in, PaymentResult JSON out (resultCode 0 = paid, 2000 input
        // data format error, 51 insufficient funds).
        static Result BehPardakht(Context caller, Intent request, Intent reply)
        {
            JObject data = Json(request.GetStringExtra("PaymentData"));
            string why = "invalid data";
            bool approved = data != null && (string)data["transactionType"] == "PURCHASE" && Approve("BehPardakht", (string)data["totalAmount"], out why);
            var result = new JObject
            {
                ["versionName"] = data?["versionName"],
                ["sessionId"] = data?["sessionId"],
                ["resultCode"] = approved ? 0 : why == "insufficient funds" ? 51 : 2000,
                ["resultDescription"] = approved ? "Approved" : why,
            };
            if (approved)
            {
                string traceNumber = NextTrace();
                result["transactionAmount"] = data["totalAmount"];
                result["retrievalReferencedNumber"] = long.Parse(DateTime.Now.ToString("yyMMdd") + traceNumber.PadLeft(6, '0')); // twelve digits
                result["terminalID"] = TerminalId;
                result["maskedCardNumber"] = MaskedPan;
            }
            reply.PutExtra("PaymentResult", result.ToString(Formatting.None));
            return Result.Ok;
        }
    }
}

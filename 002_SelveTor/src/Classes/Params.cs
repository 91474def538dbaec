/*
 * Process-wide static store that activities and helpers read and write directly: the logged-in
 * user, server address, the order (factor) being built, printer and card-reader settings, and
 * user-facing messages. Nothing here is synchronised or saved, so the values last only as long as
 * the process. Reset_Factor_Info restores the per-order fields to the same defaults they are
 * declared with. Any change to a default must therefore be made in both places.
 */
using System.Collections.Generic;
using SelveTor.Classes.DataItems;
using Android.App;

namespace SelveTor.Classes
{
    public static class Params
    {
        /// <summary>
        /// Not initialised here, so it stays null until some code assigns it.
        /// </summary>
        public static List<DataItems.ProductCustom> lstProductCustom;
        public static WebService.ColumnsInfo[] UserColumns { get; set; }
        #region TemporaryInformation
        public static string UserId = null;
        public static string Username = null;
        public static string UserStorageId = null;
        public static string BankId = "0";
        /// <summary>
        /// Flag string read one character at a time, with positions given by the AccessLevel enum.
        /// The default is twelve '0' characters.
        /// </summary>
        public static string UserAccessLevel = "000000000000";

        public static string MoneyUnit = "0";
        public static string PackNumber = "";
        public static string MackAddress = "";

        /// <summary>
        /// Display labels for the three order kinds, kept as text rather than codes.
        /// </summary>
        public static string FactorType_Takeaway = "بیرون بر";
        public static string FactorType_Delivery = "پیک";
        public static string FactorType_Hall = "میزآزاد";
        public static string ShopName = "";
        #endregion

        #region HallVariable
        /// <summary>
        /// Starts at -1, which can never be a list index, until a hall position is stored.
        /// </summary>
        public static int LastHallIndex = -1;
        #endregion

        #region AppNavigation
        public static ProductActivity ProductActivityInstance = null;
        public static DataItems.HallItems SelectedHall = null;
        public static DataItems.TableItems SelectedTable = null;
        public static bool Show_Setting_Modal = false;
        #endregion

        public static bool System_Active = false;
        public static bool Show_Serial_Modal = false;

        #region DevicePermission
        /// <summary>
        /// Start With S
        /// </summary>
        public static string SystemCode = "";
        #endregion

        public static string WebServiceURL = "127.0.0.1";
        /// <summary>
        /// Empty until Check_Connect_WebService fills it with the installed package's version name.
        /// </summary>
        public static string SoftwareVersion = "";

        #region ProductParams
        public static bool ReLoadPersonInfo = true;

        /// <summary>
        /// آیتم های موجود در فاکتور
        /// </summary>
        public static List<FactorProductItems> lstFactorItems = null;

        /// <summary>
        /// لیست تنوع هائی که وزن یا تعداد بستگی به کاربر دارد
        /// </summary>
        public static System.Data.DataTable DtListProductCustoms = null;
        #endregion

        public static WebService.CC_Settings CC_Settings = null;
        /// <summary>
        ///  TRUE فعال
        /// </summary>
        public static bool Check_Active_Device = false;
        #region FactorInfo
        /// <summary>
        /// Order fields are kept as strings, with "0" or an empty string as the unset value. Their
        /// defaults are repeated in Reset_Factor_Info.
        /// </summary>
        public static string FactorId = "0";
        public static string FactorIds = "0-";
        public static string FactorNumber = "0";
        public static string FactorComment = "";
        public static string CustomerId = "1000";
        public static string CustomerNumber = "1";
        public static string CustomerName = "";
        public static string CustomerPhone = "";
        public static string CustomerAddress = "";
        public static string CustomerDiscountPrecent = "0";
        public static string CustomerDiscountAmount = "0";
        public static string NumberPepole = "0";
        public static string t_soldTo3 = "0";
        public static string t_orderNotes = "0";
        public static string t_paymentMethod = "";
        public static string t_driver = "0";
        public static string SalesmanId = "0";
        public static string SalesmanPrecent = "0";
        public static string SalesmanAmount = "0";
        public static string FactorType = "2";
        public static string CustomerSalesmanAmount = "0";
        public static string CustomerSalesmanPrecent = "0";
        public static string FactorSalesmanAmount = "0";
        public static string TotalSalesmanAmount = "0";
        public static string FactorTotalDiscountAmount = "0";
        /// <summary>
        /// The only decimal in this group. Reset_Factor_Info sets it back to 0.
        /// </summary>
        public static decimal RemainGrant = 0;
        #endregion

        public static bool Show_KnowWays = false;
        public static string KnowWayId = "0";
        public static string KnowWayText = "";

        /// <summary>
        /// Read by the static initialiser the first time Params is touched, so Application.Context
        /// must already be available. If this lookup throws, the exception surfaces as a
        /// TypeInitializationException on first use of any member of Params.
        /// </summary>
        public static string AppVersion = Application.Context.ApplicationContext
                        .PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionName;

        #region Is_BlueTooth_Android_POS
        public static string AndroidSettingText = "";
        /// <summary>
        /// Print.PrintFactor returns without printing while this is false.
        /// </summary>
        public static bool PrinterStatus = false;
        /// <summary>
        /// Selects the Print.PrintFactor path: 0 writes text lines over Bluetooth, 1 prints the
        /// server-made invoice image. Any other value prints nothing.
        /// </summary>
        public static int PrintType = 0;
        public static string PrinterAddress = "";
        public static string DBName = "";
        public static string CustomerCode = "";
        public static string systemSerail = "";
        #endregion

        #region NovinPosSettings
        public static int UsedAndroidPos_Type = 0;
        public static int UsedAndroidPos_Receipt = 1;
        #endregion

        #region Message
        /// <summary>
        /// Get_FactorImage writes its failure reason here instead of returning it, so read it right
        /// after a null result.
        /// </summary>
        public static string ErrorMessage = "";
        public static string ErrorCallSupportTeam = "خطای پیش بینی نشده ای رخ داده است. لطفا با تیم پشتیبانی تماس بگیرید.";
        public static string ErrorInConnectToServer = "ارتباط با سرور برقرار نشد.";
        public static string ErrorInDevicePos = "لطفا برای رفع مشکل با تیم پشتیبانی دستگاه کارتخوان تماس بگیرید.";
        public static string ErrorInBradetoOrder = "لطفا برای رفع مشکل با تیم پشتیبانی گروه نرم افزاری نمونه تماس بگیرید.";
        #endregion

        #region PriceChecker
        public static WebService.GetPriceCheckerStartParams checkerStartParams = null;
        public static DataItems.PriceCheckerGetInfoProducts infoProducts = null;
        #endregion

        public static decimal CostPackagingAmount = 0;
        public static bool DemoType = false;

        #region BasketItem Params
        public static BillActivity MyBill = null;
        public static FactorPaymentActivity MyFactorPayment = null;
        #endregion

        #region Bank Variable Integration
        public static bool ParsianRegister = false;
        public static bool TableClicked = false;
        /// <summary>
        /// Service handles stay null until the matching payment service connection assigns them.
        /// </summary>
        public static Ir.Sep.Android.Service.IProxy proxy = null;
        public static Com.Persianswitch.Smartpos.Aidl.IPosService AsanPardakhtPos = null;
        #endregion

        /// <summary>
        /// Starts empty, and Reset_Factor_Info does not clear it.
        /// </summary>
        public static List<string> FactorId_SelectedToAddTable = new List<string>();
        /// <summary>
        /// -1 matches none of the StartAs or StartActivityModes values, so it means no special
        /// start mode has been chosen.
        /// </summary>
        public static int StartActivityAs = -1;

        #region Pasargad Version83
        public static Android.OS.Messenger Pasargad_RequestMessenger;
        public static Android.OS.Messenger Pasargad_ResponseMessenger;
        /// <summary>
        /// Tracks whether the Pasargad service connection is bound. The two messengers above carry
        /// its requests and replies.
        /// </summary>
        public static bool Pasargad_Bound;
        #endregion

        /// <summary>
        /// مقادیر StartActivityAs؛ ReturenActivity با 0 به میزها و با 1 به صفحه اصلی برمی گردد
        /// </summary>
        public enum StartAs { TableActivity = 0 }
        public enum StartActivityModes { FactorsListToTable = 1 }
        /// <summary>
        /// همان شماره های UsedAndroidPos_Type (DevicePosList)
        /// </summary>
        public enum AndroidPosAppType { Pasargad = 6, SamanKish = 7, AsanPardakhtPos = 8 }
        /// <summary>
        /// شماره خانه در UserAccessLevel
        /// </summary>
        public enum AccessLevel { Change_FactorTable = 2, Remove_Assign_FactorToTabl = 25 }
        /// <summary>
        /// Integer codes used in place of enums for font choice and weight.
        /// </summary>
        public static class FontNames { public const int Samim = 0, Neda = 1; }
        public static class FontStyles { public const int Normal = 0, Bold = 1; }

        /// <summary>
        /// Clears the current order so a new one can start: the selected table, the item list and
        /// every field in the FactorInfo region except FactorIds. User, device, printer and
        /// FactorId_SelectedToAddTable values are left untouched. SelectedTable and lstFactorItems
        /// are cleared before PublicFuncs.Create_ParamsInstance runs, and the string fields are
        /// reset after it.
        /// </summary>
        public static void Reset_Factor_Info()
        {
            ReLoadPersonInfo = true;
            SelectedTable = null;
            lstFactorItems = null;
            PublicFuncs.Create_ParamsInstance();
            FactorId = "0";
            FactorNumber = "0";
            FactorComment = "";
            CustomerId = "1000";
            CustomerNumber = "1";
            CustomerName = "";
            CustomerPhone = "";
            CustomerAddress = "";
            CustomerDiscountPrecent = "0";
            CustomerDiscountAmount = "0";
            NumberPepole = "0";
            t_soldTo3 = "0";
            t_orderNotes = "0";
            t_paymentMethod = "";
            t_driver = "0";
            SalesmanId = "0";
            SalesmanPrecent = "0";
            SalesmanAmount = "0";
            FactorType = "2";
            CustomerSalesmanAmount = "0";
            CustomerSalesmanPrecent = "0";
            FactorSalesmanAmount = "0";
            TotalSalesmanAmount = "0";
            FactorTotalDiscountAmount = "0";
            RemainGrant = 0;
        }
    }
}

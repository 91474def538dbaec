// Stand-in for the shop's back-office ASMX web service (Baran/Bradeto), the server side of the app's proxy SelveTor.WebService.Service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using SelveTor.WebService;

namespace SelveTor.Server
{
    [WebService(Namespace = "http://microsoft.com/webservices/")]
    [WebServiceBinding(Name = "ServiceSoap", ConformsTo = WsiProfiles.None)]
    public class Service : System.Web.Services.WebService
    {
        const string LicenceRefused = "این دستگاه فعال نشده است. برای فعال‌سازی نرم‌افزار با پشتیبانی تماس بگیرید.";

        // ---- connection, version, licence ----
        [WebMethod]
        public string Connect_To_WebService()
        {
            return Store.Products == null ? "-1" : "1";
        }

        [WebMethod]
        public string CheckCompatibelVersion(string Version)
        {
            var min = Store.Setting("MinAppVersion");
            System.Version have, need;
            if (!System.Version.TryParse(Fix(Version), out have) || !System.Version.TryParse(Fix(min), out need))
                return "-1";
            if (have < need)
                return "نسخه نرم‌افزار سفارشگیر (" + Version + ") با نرم‌افزار باران سازگار نیست. حداقل نسخه لازم " + min + " است. لطفاً نرم‌افزار را به‌روزرسانی کنید.";
            return "";
        }

        static string Fix(string v)
        {
            v = (v ?? "").Trim();
            return v.Contains(".") ? v : v + ".0";
        }

        [WebMethod]
        public bool Check_Need_Active(string AppId, ref string[] Info)
        {
            Info = new[] { Store.Setting("PackNumber"), Store.Setting("CustomerCode"), Store.Setting("SystemCode"), Store.Setting("DBName") };
            return false;
        }

        [WebMethod]
        public int Check_And_Save_Serial(string SystemCode, string Serial, string Model, ref string ProgramName)
        {
            return 0;
        }

        [WebMethod]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public bool? CheckActive(string PackNumber, string SoftwareVersion, string SystemCode, int UserId, string Model, string IP, int AppVersion, ref string Error)
        {
            Error = LicenceRefused;
            return false;
        }

        [WebMethod]
        public string InActiveSystem(string PackNumber, string SystemCode)
        {
            return "";
        }

        [WebMethod]
        public void AndroidErrorLog(string Part, string Message, string Stack)
        {
            try
            {
                Store.ErrorLog.Add(DateTime.Now.ToString("s") + " " + Part + ": " + Message);
                Console.WriteLine("[errorlog] " + Part + ": " + Message);
            }
            catch { }
        }

        // ---- login, settings, master data ----
        [WebMethod]
        public AndroidOrderUsers[] GetAndroidOrderUsers()
        {
            return Store.Users.Select(u => new AndroidOrderUsers { Id = u.Id, Name = u.Name }).ToArray();
        }

        [WebMethod]
        public LoginUserResponse Login_User(LoginRequest Request)
        {
            var u = Request == null ? null : Store.User(Request.UserIdSelected);
            if (u == null)
                return new LoginUserResponse { ResultCode = -1, ErrorMessage = "کاربر انتخاب شده یافت نشد." };
            if (Store.Norm(Request.Password) != u.Pin)
                return new LoginUserResponse { ResultCode = 0 };
            return new LoginUserResponse
            {
                // -3: the device clock is more than 10 minutes off the server's.
                ResultCode = Math.Abs((Request.AndroidDateTime - DateTime.Now).TotalMinutes) > 10 ? -3 : 1,
                UserIdResult = u.Id,
                Username = u.Name,
                UserStorageId = u.StorageId,
                Android_AccessLevel = u.Access,
                Packnumber = Store.Setting("PackNumber"),
                ShopName = Store.Setting("ShopName"),
                CC_Settings = Store.CCSettings,
                UserColumns = Store.Columns.Where(c => c.UserId.ToString() == u.Id).ToArray(),
                ProductCustoms = Store.ProductCustoms.ToArray(),
                TableItems = Store.Tables.Select(t => new TableItems
                {
                    Id = t.Id, Number = t.Number, TableName = t.Name, HallId = t.HallId,
                    HallName = Store.Halls.Where(h => h.Id == t.HallId).Select(h => h.Name).FirstOrDefault() ?? ""
                }).ToArray(),
                ProductItems = Store.Products.Select(p => new ProductItems
                {
                    ProductId = p.Id, ProductName = p.Name, GroupId = p.GroupId, GroupName = Store.Group(p.GroupId), Price = p.Price,
                    Discount = p.Discount, DiscountPrecent = p.DiscountPrecent,
                    GroupIndex = Store.Groups.Where(g => g.Id == p.GroupId).Select(g => g.Index).FirstOrDefault(),
                    ItemPage = p.ItemPage, ItemIndex = p.ItemIndex, TaxPrecent = p.TaxPrecent, PackagingCostPrecent = p.PackagingCostPrecent,
                    PackagingCostAmount = p.PackagingCostAmount, UnitType = p.UnitType, Invoicesaleslimit = p.SalesLimit, Barcode = p.Barcode
                }).ToArray()
            };
        }

        [WebMethod]
        public Setting_Items Get_Settings(string Id)
        {
            return Store.AmountSettings;
        }

        [WebMethod]
        public string Get_AndroidAppSettings()
        {
            return "-#0#%BankId=" + Store.Setting("BankId") + "%MoneyUnit=" + Store.Setting("MoneyUnit") + "%FactorType_Takeaway=" + Store.Setting("FactorType_Takeaway")
                + "%FactorType_Delivery=" + Store.Setting("FactorType_Delivery") + "%FactorType_Hall=" + Store.Setting("FactorType_Hall");
        }

        [WebMethod]
        public KnowWaysClass[] AndroidKnowWays()
        {
            return Store.KnowWays.ToArray();
        }

        [WebMethod]
        public GetPriceCheckerStartParams GetPriceCheckerStartParameters()
        {
            return new GetPriceCheckerStartParams
            {
                Logo = Image(Store.Setting("Logo")),
                PriceChecker = Image(Store.Setting("PriceCheckerImage")),
                ShopName = Store.Setting("ShopName"),
                Timer = double.Parse(Store.Setting("PriceCheckerTimer"), System.Globalization.CultureInfo.InvariantCulture)
            };
        }

        static byte[] Image(string file)
        {
            return string.IsNullOrEmpty(file) ? null : File.ReadAllBytes(Path.Combine(Store.DataDir, file));
        }

        // ---- tables and factors ----
        [WebMethod]
        public TableFactors[] Get_Table_Factors()
        {
            return Store.Factors.Where(Store.OnTable).Select(f => new TableFactors
            {
                FactorId = f.Id.ToString(), FactorNumber = f.Number.ToString(), CustomerName = f.CustomerName, TableId = f.TableId,
                FactorStatus = f.Paid < f.Final ? "1" : "2", Date = f.Date, Hour_Minute = (DateTime.Now - f.Date).ToString(@"hh\:mm"),
                TimeMinute = ((int)(DateTime.Now - f.Date).TotalMinutes).ToString()
            }).ToArray();
        }

        [WebMethod]
        public CheckTableInvoiceAfterSelect Check_Table_AfterSelect_InAndroid(string TableId)
        {
            var f = Store.Factors.FirstOrDefault(x => Store.OnTable(x) && x.TableId == (TableId ?? "").Trim());
            return f == null ? null : new CheckTableInvoiceAfterSelect { FactorId = f.Id.ToString(), FactorNumber = f.Number.ToString() };
        }

        [WebMethod]
        public string Check_ReservationTable(string TableId)
        {
            var r = Store.Reservations.FirstOrDefault(x => x.TableId.ToString() == (TableId ?? "").Trim());
            return r == null ? "" : "این میز برای «" + r.Note + "» رزرو شده است. آیا ادامه می‌دهید؟";
        }

        [WebMethod]
        public CheckTableInvoiceAfterSelect[] GetTableInvoiceInfoAfterSelectInAndroid(string TableId, string Mode)
        {
            return Store.Factors.Where(f => Store.OnTable(f) && f.TableId == (TableId ?? "").Trim() && (Mode != "pay" || f.Remain > 0))
                .Select(f => new CheckTableInvoiceAfterSelect { FactorId = f.Id.ToString(), FactorNumber = f.Number.ToString(), TotalToPayAmounts = f.Remain, CustomerFullName = f.CustomerName })
                .ToArray();
        }

        // "" = allowed. ChangeType 0 (edit): a factor opened by another user gives a question; other changes are refused then.
        [WebMethod]
        public string Allow_OpenFactor_ForUser(int Mode, string FactorIds, string UserId, int ChangeType)
        {
            var ids = Store.Ids(FactorIds);
            if (ids.Count == 0) return "فاکتوری انتخاب نشده است.";
            foreach (int id in ids)
            {
                var f = Store.Factor(id);
                if (f == null) return "فاکتور " + id + " یافت نشد.";
                if (f.OpenedBy != "" && f.OpenedBy != UserId)
                {
                    var u = Store.User(f.OpenedBy);
                    string who = "فاکتور شماره " + f.Number + " هم‌اکنون توسط کاربر «" + (u == null ? f.OpenedBy : u.Name) + "» باز شده است.";
                    return ChangeType == 0 ? who + " آیا مایل به ادامه هستید؟" : who + " امکان انجام این عملیات وجود ندارد.";
                }
            }
            return "";
        }

        // One row per id ("12-15" gives two). A UserId other than "0" marks the factor as opened by that user (edit).
        [WebMethod]
        public FactorInfo_Items[] Get_FactorInfo(string FactorId, string UserId, int OpenUserMessage)
        {
            var list = new List<FactorInfo_Items>();
            foreach (int id in Store.Ids(FactorId))
            {
                var f = Store.Factor(id);
                if (f == null) return null;
                if (!string.IsNullOrEmpty(UserId) && UserId != "0") f.OpenedBy = UserId;
                var h = f.Header;
                var c = Store.Customer(f.CustomerId);
                list.Add(new FactorInfo_Items
                {
                    FactorId = f.Id.ToString(), FactorNumber = f.Number.ToString(), FactorComment = h.DeliverTo1 ?? "",
                    CustomerId = f.CustomerId, CustomerNumber = c.Number, CustomerName = f.CustomerName, CustomerPhone = string.IsNullOrEmpty(h.SoldTo1) ? c.Mobile : h.SoldTo1, CustomerAddress = string.IsNullOrEmpty(h.SoldTo2) ? c.Address : h.SoldTo2,
                    NumberPepole = f.People, t_soldTo3 = h.SoldTo3 ?? "0", t_orderNotes = "0", t_paymentMethod = h.PaymentMethod ?? "", t_driver = h.PeykId ?? "0",
                    TaxAmount = Store.Num(f.Tax), DriverAmount = f.Delivery.ToString(),
                    SalesmanId = h.SalesmanId ?? "0", SalesmanPrecent = Store.Num(Store.D(h.SalesmanPrecent)), SalesmanAmount = Store.L(Store.D(h.SalesmanAmount)).ToString(),
                    DiscountPrecent = Store.Num(Store.D(h.DiscountPrecent)), DiscountAmount = Store.L(Store.D(h.DiscountAmount)).ToString(),
                    ServicePrecent = Store.Num(Store.D(h.ServicePrecent)), ServiceAmount = Store.L(Store.D(h.ServiceAmount)).ToString(),
                    FactorType = f.Type.ToString(),
                    CustomerDiscountPrecent = Store.Num(Store.D(h.CustomerDiscountPrecent)), CustomerDiscountAmount = Store.L(Store.D(h.CustomerDiscountAmount)).ToString(),
                    CustomerSalesmanAmount = h.CustomerSalesmanAmount ?? "0", CustomerSalesmanPrecent = h.CustomerSalesmanPrecent ?? "0",
                    FactorSalesmanAmount = h.FactorSalesmanAmount ?? "0", TotalSalesmanAmount = h.TotalSalesmanAmount ?? "0",
                    FinalAmount = f.Final.ToString(), t_discount = (f.ItemDiscount + f.Discount).ToString(), PayAmounts = f.Paid.ToString(),
                    TaxPrecent = h.TaxPrecent, DiscountPrecentForItems = h.DiscountPrecentForItems, RoundDiscountAmount = f.RoundDiscount, Tax_Amount = f.Tax,
                    KnowWayId = string.IsNullOrEmpty(h.DeliverTo2) ? "0" : h.DeliverTo2, KnowWayText = h.DeliverTo3 ?? "", RemainGrant = c.Grant
                });
            }
            return list.Count == 0 ? null : list.ToArray();
        }

        [WebMethod]
        public FactorItem_Items[] Get_FactorItems(string FactorId)
        {
            var f = Store.Factor(FactorId);
            return f == null ? null : f.Items.ToArray();
        }

        [WebMethod]
        public string Save_Factor(Factor_Items Factor, FactorItem_Items[] Items, FactorPayment_Items[] Payments, CouponNumbers[] Coupons)
        {
            return Store.SaveFactor(Factor, Items, Payments, Coupons);
        }

        [WebMethod]
        [return: System.Xml.Serialization.XmlElement(IsNullable = true)]
        public bool? CloseFactor(int Mode, string FactorId, string UserId)
        {
            var f = Store.Factor(FactorId);
            if (f == null) return false;
            if (f.OpenedBy == UserId) f.OpenedBy = "";
            return true;
        }

        // The customers leave the table: only settled factors may leave; they drop out of the table lists.
        [WebMethod]
        public string Leave_Factor(string UserId, string FactorId)
        {
            var list = Store.Ids(FactorId).Select(Store.Factor).ToList();
            if (list.Count == 0 || list.Contains(null)) return "فاکتور انتخاب شده یافت نشد.";
            foreach (var f in list)
            {
                if (!Store.OnTable(f)) return "فاکتور شماره " + f.Number + " روی میز نیست.";
                if (f.Remain > 0) return "فاکتور شماره " + f.Number + " تسویه نشده است. ابتدا فاکتور را تسویه کنید.";
            }
            foreach (var f in list) { f.Left = true; f.OpenedBy = ""; }
            return "";
        }

        [WebMethod]
        public bool Change_FactorTable(string FactorId, string UserId, string TableId, string PeopleCount)
        {
            return AssignFactorsToTable(FactorId, UserId, TableId, PeopleCount);
        }

        [WebMethod]
        public bool AssignFactorsToTable(string FactorIds, string UserId, string TableId, string PeopleCount)
        {
            var list = Store.Ids(FactorIds).Select(Store.Factor).ToList();
            var t = Store.Table(TableId);
            if (t == null || list.Count == 0 || list.Contains(null)) return false;
            foreach (var f in list)
            {
                f.Type = 2;
                f.TableId = t.Id.ToString();
                f.Header.FactorType = "2";
                f.Header.TableNumber = f.TableId;
                f.Left = false;
                if (!string.IsNullOrWhiteSpace(PeopleCount)) f.People = PeopleCount.Trim();
            }
            return true;
        }

        // Count = the quantity the line would hold; what this factor already holds is available to it.
        [WebMethod]
        public bool CheckProductCountBeforSaveFactor_IsOk(FactorItem_Items[] Items, Factor_Items Factor, ref string Message)
        {
            var f = Factor == null ? null : Store.Factor(Factor.Id);
            foreach (var i in Items ?? new FactorItem_Items[0])
            {
                var p = Store.Product(i.ProductId);
                if (p == null) { Message = "کالای " + i.ProductId + " یافت نشد."; return false; }
                decimal held = f == null ? 0 : f.Items.Where(x => x.ProductId == i.ProductId).Sum(x => Store.D(x.Count));
                if (Store.D(i.Count) > p.Stock + held)
                {
                    Message = "موجودی کالای «" + p.Name + "» کافی نیست.\r\nموجودی: " + Store.Num(p.Stock + held);
                    return false;
                }
            }
            Message = "";
            return true;
        }

        // FactorNumber 0 = any; FactorType "-1" = all; Status "-1" all, "0" settled, "1" unsettled. TableId "0" = no table.
        [WebMethod]
        public AndroidFactorList[] FactorList_Items(long FactorNumber, string FactorType, string Status)
        {
            return Store.Factors
                .Where(f => (FactorNumber == 0 || f.Number == FactorNumber) && (FactorType == "-1" || f.Type.ToString() == FactorType)
                    && (Status == "-1" || (Status == "0") == (f.Remain <= 0)))
                .OrderByDescending(f => f.Id)
                .Select(f =>
                {
                    var t = Store.Table(f.TableId);
                    var u = Store.User(f.UserId);
                    return new AndroidFactorList
                    {
                        Id = f.Id.ToString(), FactorNumber = f.Number.ToString(), CustomerFullName = f.CustomerName, FactorType = f.Type.ToString(),
                        FactorTypeText = Store.TypeText(f), RemainAccount = f.Remain.ToString(), TableId = f.TableId == "" ? "0" : f.TableId, TableNumber = t == null ? 0 : t.Number,
                        TableStatus = Store.OnTable(f) ? 1 : 0, FinalAmount = f.Final.ToString(), TotalAmount = f.Total, TaxAmount = f.Tax,
                        DiscountAmount = f.ItemDiscount + f.Discount, UserId = (long)Store.D(f.UserId), UserName = u == null ? "" : u.Name,
                        PersianDateTime = Store.PersianDate(f.Date) + " " + f.Date.ToString("HH:mm")
                    };
                }).ToArray();
        }

        [WebMethod]
        public FactorInfo_ForPrint Get_Factor_ItemBytes(string FactorId, ref string ErrorMessage)
        {
            var f = Store.Factor(FactorId);
            if (f == null) { ErrorMessage = "فاکتور " + FactorId + " یافت نشد."; return null; }
            return Receipt.ForPrint(f);
        }

        // ErrorType 1 = the image was made; it is served at the returned path.
        [WebMethod]
        public string Get_FactorImage_Path(string FactorId, ref int ErrorType)
        {
            var f = Store.Factor(FactorId);
            if (f == null) { ErrorType = -1; return ""; }
            ErrorType = 1;
            return Receipt.Image(f);
        }

        // ---- payments, coupons, customers ----
        [WebMethod]
        public bool Save_Factor_Payments(FactorPayment_Items[] Payments, string FactorId)
        {
            var f = Store.Factor(FactorId);
            if (f == null || Payments == null || Payments.Any(p => p == null || Store.D(p.Amount) <= 0)) return false;
            Store.AddPayments(f, Payments);
            return true;
        }

        // Each row's amount is spread over the factors in order, each up to its remainder; what is left goes to the last one.
        [WebMethod]
        public bool Save_Factor_Payments_Multi(FactorPayment_Items[] Payments, string FactorIds)
        {
            var list = Store.Ids(FactorIds).Select(Store.Factor).ToList();
            if (list.Count == 0 || list.Contains(null) || Payments == null || Payments.Any(p => p == null || Store.D(p.Amount) <= 0)) return false;
            foreach (var p in Payments)
            {
                long left = Store.L(Store.D(p.Amount));
                for (int i = 0; i < list.Count && left > 0; i++)
                {
                    long part = i == list.Count - 1 ? left : Math.Min(left, Math.Max(0, list[i].Remain));
                    if (part <= 0) continue;
                    Store.AddPayments(list[i], new[] { new FactorPayment_Items { Amount = part.ToString(), Method = p.Method, CashDrawer = p.CashDrawer, UserId = p.UserId, Comment = p.Comment, PosDeviceModel = p.PosDeviceModel, TerminalIdDevice = p.TerminalIdDevice } });
                    left -= part;
                }
            }
            return true;
        }

        // Discount code: CouponAmount < 100 is a percent, otherwise an amount.
        [WebMethod]
        public bool Check_Coupon_Info(string CustomerId, [System.Xml.Serialization.XmlElement(IsNullable = true)] decimal? Total, string Code, int CouponType, ref decimal CouponAmount, ref string CouponNumber, ref string ErrorResult)
        {
            var c = Store.Coupons.FirstOrDefault(x => x.Type == CouponType && string.Equals(x.Number, Store.Norm(Code), StringComparison.OrdinalIgnoreCase));
            string err = Refusal(c, "کد تخفیف");
            if (err == null && c.PersonId != 0 && c.PersonId.ToString() != CustomerId) err = "این کد تخفیف متعلق به مشتری دیگری است.";
            if (err != null) { ErrorResult = err; return false; }
            CouponAmount = c.Amount;
            CouponNumber = c.Number;
            ErrorResult = "";
            return true;
        }

        static string Refusal(Coupon c, string what)
        {
            if (c == null) return what + " وارد شده معتبر نیست.";
            if (c.UsedDate != default(DateTime)) return "این " + what + " قبلاً استفاده شده است.";
            if ((c.Start != default(DateTime) && DateTime.Now < c.Start) || (c.End != default(DateTime) && DateTime.Now > c.End)) return "مهلت استفاده از این " + what + " به پایان رسیده یا هنوز آغاز نشده است.";
            return null;
        }

        // Gift voucher (bon): ResId 1 = usable; Id goes back in the Coupon payment's CashDrawer.
        [WebMethod]
        public CouponItemInfo CouponItemInfo_ByNumber(string Number)
        {
            var c = Store.Coupons.FirstOrDefault(x => x.Type == 2 && string.Equals(x.Number, Store.Norm(Number), StringComparison.OrdinalIgnoreCase));
            string err = Refusal(c, "بن خرید");
            if (err != null) return new CouponItemInfo { ResId = c == null ? 0 : -1, ResMessage = err };
            var p = Store.Customer(c.PersonId.ToString());
            return new CouponItemInfo
            {
                Id = c.Id, CouponId = c.Id, CouponAmount = c.Amount, Number = c.Number, CouponNumber = c.Number, CouponType = c.Type,
                StartDate = c.Start == default(DateTime) ? (DateTime?)null : c.Start, EndDate = c.End == default(DateTime) ? (DateTime?)null : c.End,
                PersonId = c.PersonId == 0 ? (int?)null : c.PersonId, PersonName = p == null ? "" : p.FullName, PersonCode = p == null ? "" : p.Number,
                PersonPhone = p == null ? "" : p.Mobile, UsedAmount = 0, ResId = 1, ResMessage = ""
            };
        }

        static CustomerSimalarItems Similar(Customer c)
        {
            return new CustomerSimalarItems
            {
                t_customerID = c.Id.ToString(), CustomerNumber = c.Number, t_name = c.FName, t_surname = c.LName, t_mobile = c.Mobile, t_phone = c.Phone,
                t_country = c.Address, DiscountPrecent = Store.Num(c.DiscountPrecent), DiscountAmount = c.DiscountAmount.ToString(), RemainGrants = Store.Num(c.Grant)
            };
        }

        static IEnumerable<Customer> ByMobile(string mobile)
        {
            string m = Store.Mobile(mobile);
            return Store.Customers.Where(c => c.Id != 1000 && m != "" && (Store.Mobile(c.Mobile) == m || Store.Mobile(c.Phone) == m));
        }

        [WebMethod]
        public CustomerSimalarItems[] Pr_Select_Customers_ByPhones(string Mobile)
        {
            return ByMobile(Mobile).Select(Similar).ToArray();
        }

        // CustomerId "1000" (or "0") = a new customer. Returns the id; "-1" = not found. Several customers may share a mobile.
        [WebMethod]
        public string InsUp_CustomerInfo(string CustomerId, string Name, string Mobile, string Address)
        {
            Customer c;
            if (CustomerId == "1000" || CustomerId == "0" || string.IsNullOrEmpty(CustomerId))
            {
                long id = Store.Customers.Max(x => x.Id) + 1;
                c = new Customer { Id = id, Number = id.ToString() };
                Store.Customers.Add(c);
            }
            else
            {
                c = Store.Customer(CustomerId);
                if (c == null) return "-1";
            }
            string name = (Name ?? "").Trim();
            int sp = name.IndexOf(' ');
            c.FName = sp < 0 ? name : name.Substring(0, sp);
            c.LName = sp < 0 ? "" : name.Substring(sp + 1).Trim();
            c.Mobile = "0" + Store.Mobile(Mobile);
            c.Address = Address ?? "";
            return c.Id.ToString();
        }

        [WebMethod]
        public PersonSearchResult[] SearchPersonByName(string Name, string Mobile)
        {
            string n = Store.Norm(Name);
            var found = !string.IsNullOrEmpty(Mobile) ? ByMobile(Mobile)
                : Store.Customers.Where(c => c.Id != 1000 && n != "" && Store.Norm(c.FullName).Contains(n));
            return found.Select(c => new PersonSearchResult
            {
                Name = c.FName, Family = c.LName, CustomerId = c.Id.ToString(), CustomerNumber = c.Number, Mobile = c.Mobile, Phone = c.Phone, Address = c.Address,
                DiscountPrecent = Store.Num(c.DiscountPrecent), DiscountAmount = c.DiscountAmount.ToString(), RemainGrant = c.Grant
            }).ToArray();
        }

        [WebMethod]
        public FactorItems_ForReport[] Select_Person_LastFactorItems(string CustomerId)
        {
            var c = Store.Customer(CustomerId);
            if (c == null) return null;
            return Store.Factors.Where(f => f.CustomerId == c.Id.ToString()).OrderByDescending(f => f.Id).SelectMany(f => f.Items.Select(i =>
            {
                decimal total = Store.D(i.Count) * Store.D(i.OnePrice), disc = total * Store.D(i.DiscountPrecent) / 100;
                return new FactorItems_ForReport
                {
                    FactorId = f.Id.ToString(), FactorDate = f.Date, PersianFactorDate = Store.PersianDate(f.Date), PersianFactorTime = f.Date.ToString("HH:mm"),
                    FactorNumber = f.Number.ToString(), ProductName = i.ProductName, ProductCount = i.Count, OnePrice = i.OnePrice, TotalPrice = Store.L(total).ToString(),
                    DiscountPrecent = Store.Num(Store.D(i.DiscountPrecent)), DiscountAmount = Store.L(disc).ToString(), FinalPrice = Store.L(total - disc).ToString(),
                    RemainGrant = Store.Num(c.Grant)
                };
            })).Take(50).ToArray();
        }

        // ---- products, labels, stock counts ----
        // Barcode matches exactly; Search matches a product code or a part of the name.
        [WebMethod]
        public ProvidersProductsManagement[] productsManagements(string Search, string Barcode)
        {
            string s = Store.Norm(Search), b = Store.Norm(Barcode);
            return Store.Products.Where(p => (b != "" && p.Barcode == b) || (s != "" && (p.Id.ToString() == s || Store.Norm(p.Name).Contains(s) || Store.Norm(p.Name2).Contains(s))))
                .Select(p => new ProvidersProductsManagement
                {
                    ProductId = p.Id.ToString(), ProductName = p.Name, RemainCount = Store.Num(p.Stock), SellPrice = p.Price.ToString(), WithDiscount = p.Discount == 1,
                    DiscountPrecent = p.Discount == 1 ? p.DiscountPrecent : 0, DisAmount = (p.Price - p.FinalPrice).ToString(), FinalPrice = p.FinalPrice.ToString(),
                    ImageData = Image(p.Image), Comment = p.Comment, Barcode = p.Barcode, SellPrice2 = p.Price2.ToString(), ProductGroupId = p.GroupId.ToString(),
                    ProductName2 = p.Name2, ProductUnit = p.Unit, ProductGroup = Store.Group(p.GroupId), ProductComment = p.Comment,
                    PersianExpireDate = p.Expire, PersianCreatedDate = p.Created
                }).ToArray();
        }

        [WebMethod]
        public string Pr_Up_Product_ByAndroid(string ProductId, string Name, string SellPrice, string WithDiscount, string DiscountPercent, string OldPrice)
        {
            var p = Store.Product(ProductId);
            decimal price = Store.D(SellPrice), percent = Store.D(DiscountPercent);
            if (p == null || string.IsNullOrWhiteSpace(Name) || price <= 0 || percent < 0 || percent > 100) return "0";
            p.Name = Name.Trim().Replace('ی', 'ي'); // stored as the app searches names, as the seed is
            p.Price = Store.L(price);
            p.Discount = WithDiscount == "1" ? 1 : 0;
            p.DiscountPrecent = (float)percent;
            p.Price2 = Store.L(Store.D(OldPrice));
            return "1";
        }

        // resId 1 = queued; -101 = the product is already queued (Error holds the question; Update=true replaces it).
        [WebMethod]
        public AddProductLabelToPrintListResult AddProductLabelToPrintList(ProductLabelPrintInfo Info, bool Update)
        {
            if (Info == null || Store.Product(Info.ProductId.ToString()) == null)
                return new AddProductLabelToPrintListResult { resId = 0, Error = "کالای انتخاب شده یافت نشد." };
            if (Store.Labels.ContainsKey(Info.ProductId) && !Update)
                return new AddProductLabelToPrintListResult { resId = -101, Error = "این کالا قبلاً به لیست چاپ اتیکت اضافه شده است. آیا اطلاعات آن به‌روزرسانی شود؟" };
            Store.Labels[Info.ProductId] = Info;
            return new AddProductLabelToPrintListResult { resId = 1, Error = "" };
        }

        [WebMethod]
        public Storage_Items[] Pr_Select_Storages()
        {
            return Store.Storages.Select(s => new Storage_Items { Id = s.Id, Name = s.Name }).ToArray();
        }

        // The products kept in a storage, with their stock as the system count, for a stock count; t_barcode lists the barcodes each followed by "-".
        [WebMethod]
        public ProductForStoreHandling[] Pr_Select_Product_ForStoreHandling(string StorageId)
        {
            return Store.Products.Where(p => p.StorageId == StorageId)
                .Select(p => new ProductForStoreHandling
                {
                    t_productID = p.Id.ToString(), t_product = p.Name, t_barcode = p.Barcode + "-", t_ExTax_s = p.FinalPrice.ToString(),
                    StoreCount = "0", SystemCount = Store.Num(p.Stock), DifferenceCount = "0", ItemComment = "",
                    OnePrice = p.FinalPrice.ToString(), LastPurchasePrice = p.LastPurchasePrice.ToString()
                }).ToArray();
        }

        // A stock count sets each counted product's stock to StoreCount.
        [WebMethod]
        public string Send_ProductsHandeling_To_Bradeto(ProductForStoreHandling[] Items, UsersStoreHandling Header)
        {
            if (Header == null || !Store.Storages.Any(s => s.Id == Header.StorageId)) return "انبار انبارگردانی یافت نشد.";
            if (Items == null || Items.Length == 0) return "کالایی برای ثبت انبارگردانی ارسال نشده است.";
            foreach (var i in Items)
                if (i == null || Store.Product(i.t_productID) == null) return "کالای " + (i == null ? "" : i.t_product) + " یافت نشد.";
            foreach (var i in Items)
                Store.Product(i.t_productID).Stock = Store.D(i.StoreCount);
            Store.StockCounts.Add(new KeyValuePair<UsersStoreHandling, ProductForStoreHandling[]>(Header, Items));
            return "";
        }
    }
}

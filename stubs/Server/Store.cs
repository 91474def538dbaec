// Stand-in for the back-office database (Baran/Bradeto): an in-memory store seeded from the data file, kept for the life of the process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SelveTor.WebService;

namespace SelveTor.Server
{
    public class User { public string Id, Name, Pin, Access, StorageId = "1"; }
    public class Hall { public long Id; public string Name; }
    public class Table { public long Id; public int Number; public string Name; public long HallId; }
    public class Group { public long Id; public string Name; public long Index; }
    public class Storage { public string Id, Name; }
    public class Reservation { public long TableId; public string Note; }

    public class Product
    {
        public long Id, GroupId, Price, Price2, ItemPage, ItemIndex, PackagingCostAmount, LastPurchasePrice;
        public string Name, Name2 = "", Unit = "", Barcode = "", Comment = "", Image = "", Created = "", Expire = "", StorageId = "1";
        public int Discount, UnitType;
        public float DiscountPrecent, TaxPrecent, PackagingCostPrecent;
        public decimal SalesLimit = -1, Stock;
        public long FinalPrice { get { return Discount == 1 ? Price - (long)Math.Round(Price * (decimal)DiscountPrecent / 100, MidpointRounding.AwayFromZero) : Price; } }
    }

    public class Customer
    {
        public long Id;
        public string Number = "", FName = "", LName = "", Mobile = "", Phone = "", Address = "";
        public float DiscountPrecent;
        public long DiscountAmount;
        public decimal Grant;
        public string FullName { get { return (FName + " " + LName).Trim(); } }
    }

    // Type 1 = discount code (Amount < 100 is a percent), 2 = gift voucher (bon).
    public class Coupon
    {
        public int Id, Type, PersonId, FactorId, UsedUserId;
        public string Number;
        public decimal Amount, UsedAmount;
        public DateTime Start, End, UsedDate;
    }

    public class Payment
    {
        public int FactorId;
        public long Amount;
        public DateTime Date;
        public string Method, CashDrawer, UserId, Comment, PosDeviceModel, TerminalId;
    }

    public class Factor
    {
        public int Id, Type;
        public long Number;
        public string TableId = "", CustomerId = "1000", CustomerName = "", UserId = "0", People = "0", OpenedBy = "";
        public DateTime Date;
        public bool Left;
        public Factor_Items Header;
        public List<FactorItem_Items> Items = new List<FactorItem_Items>();
        public long Total, ItemDiscount, Discount, CouponDiscount, Service, Delivery, Packaging, Final;
        public decimal Tax, RoundDiscount;
        public long Paid { get { return Store.Payments.Where(p => p.FactorId == Id).Sum(p => p.Amount); } }
        public long Remain { get { return Final - Paid; } }
    }

    public static class Store
    {
        public static Dictionary<string, string> Settings;
        public static Setting_Items AmountSettings;
        public static CC_Settings CCSettings;
        public static List<User> Users;
        public static List<ColumnsInfo> Columns;
        public static List<KnowWaysClass> KnowWays;
        public static List<Hall> Halls;
        public static List<Table> Tables;
        public static List<Group> Groups;
        public static List<Product> Products;
        public static List<ProductCustom> ProductCustoms;
        public static List<Customer> Customers;
        public static List<Coupon> Coupons;
        public static List<Storage> Storages;
        public static List<Reservation> Reservations;
        public static List<Factor> Factors = new List<Factor>();
        public static List<Payment> Payments = new List<Payment>();
        public static Dictionary<long, ProductLabelPrintInfo> Labels = new Dictionary<long, ProductLabelPrintInfo>();
        public static List<KeyValuePair<UsersStoreHandling, ProductForStoreHandling[]>> StockCounts = new List<KeyValuePair<UsersStoreHandling, ProductForStoreHandling[]>>();
        public static List<string> ErrorLog = new List<string>();
        public static string DataDir, SiteRoot;
        static int nextFactorId = 1;
        static long nextFactorNumber;

        public static string Setting(string key) { string v; return Settings.TryGetValue(key, out v) ? v : ""; }

        public static void Load(string dataFile, string siteRoot)
        {
            var x = XDocument.Load(dataFile).Root;
            DataDir = Path.GetDirectoryName(dataFile);
            SiteRoot = siteRoot;
            Settings = x.Element("Settings").Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
            AmountSettings = Read<Setting_Items>(x.Element("AmountSettings"));
            CCSettings = Read<CC_Settings>(x.Element("CCSettings"));
            Users = All<User>(x, "User");
            Columns = All<ColumnsInfo>(x, "Column");
            KnowWays = All<KnowWaysClass>(x, "KnowWay");
            Halls = All<Hall>(x, "Hall");
            Tables = All<Table>(x, "Table");
            Groups = All<Group>(x, "Group");
            Products = All<Product>(x, "Product");
            ProductCustoms = All<ProductCustom>(x, "ProductCustom");
            Customers = All<Customer>(x, "Customer");
            Coupons = All<Coupon>(x, "Coupon");
            Storages = All<Storage>(x, "Storage");
            Reservations = All<Reservation>(x, "Reservation");
            nextFactorNumber = long.Parse(Setting("FirstFactorNumber"));
            // Seeded orders go through the same save as the app's orders.
            foreach (var e in x.Elements("Factor"))
            {
                var h = Read<Factor_Items>(e);
                h.Id = "0";
                var items = e.Elements("Item").Select(i => Item(Read<FactorItem_Items>(i))).ToArray();
                var pays = e.Elements("Payment").Select(p => Read<FactorPayment_Items>(p)).ToArray();
                string id = SaveFactor(h, items, pays, null);
                if (long.Parse(id) <= 0) throw new InvalidDataException("seeded factor not saved: " + id);
            }
        }

        static List<T> All<T>(XElement x, string name) where T : new() { return x.Elements(name).Select(Read<T>).ToList(); }

        // Sets the fields/properties named by the element's attributes.
        static T Read<T>(XElement e) where T : new()
        {
            var o = new T();
            foreach (var a in e.Attributes())
            {
                var f = typeof(T).GetField(a.Name.LocalName);
                var p = typeof(T).GetProperty(a.Name.LocalName);
                if (f == null && p == null) throw new InvalidDataException(e.Name + " has no " + a.Name);
                Type t = f != null ? f.FieldType : p.PropertyType;
                t = Nullable.GetUnderlyingType(t) ?? t;
                object v = t == typeof(bool) ? (object)(a.Value == "1" || a.Value == "true")
                    : t == typeof(DateTime) ? DateTime.Parse(a.Value, CultureInfo.InvariantCulture)
                    : Convert.ChangeType(a.Value, t, CultureInfo.InvariantCulture);
                if (f != null) f.SetValue(o, v); else p.SetValue(o, v, null);
            }
            return o;
        }

        // A seeded line names only the product and count; the rest comes from the product as the app fills it.
        static FactorItem_Items Item(FactorItem_Items i)
        {
            var p = Product(i.ProductId);
            if (p == null) return i;
            i.ProductName = p.Name;
            i.GroupId = p.GroupId.ToString();
            i.GroupName = Group(p.GroupId);
            i.OnePrice = p.Price.ToString();
            i.DiscountPrecent = Num(p.Discount == 1 ? p.DiscountPrecent : 0);
            i.Tax = Num(p.TaxPrecent);
            i.PackagingCostAmount = p.PackagingCostAmount.ToString();
            i.PackagingCostPrecent = Num(p.PackagingCostPrecent);
            i.StorageId = p.StorageId;
            i.UnitType = p.UnitType;
            return i;
        }

        // ---- lookups and formats ----
        public static decimal D(string s)
        {
            decimal d;
            return decimal.TryParse((s ?? "").Replace(",", "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
        }
        public static long L(decimal d) { return (long)Math.Round(d, MidpointRounding.AwayFromZero); }
        public static string Num(decimal d) { return d.ToString("0.##", CultureInfo.InvariantCulture); }
        public static string Num(float f) { return Num((decimal)f); }
        public static string Money(decimal d) { return L(d).ToString("#,0", CultureInfo.InvariantCulture); }
        public static string PersianDate(DateTime d)
        {
            var pc = new PersianCalendar();
            return pc.GetYear(d).ToString("0000") + "/" + pc.GetMonth(d).ToString("00") + "/" + pc.GetDayOfMonth(d).ToString("00");
        }
        // Persian and Arabic forms of ی and ک, and Persian digits, compare equal.
        public static string Norm(string s)
        {
            s = (s ?? "").Trim().Replace('ي', 'ی').Replace('ك', 'ک');
            for (int i = 0; i < 10; i++) s = s.Replace((char)('۰' + i), (char)('0' + i));
            return s;
        }
        // Mobile numbers compare without leading 0 / 98 / +98.
        public static string Mobile(string s)
        {
            s = Norm(s).TrimStart('+');
            while (s.StartsWith("98") && s.Length > 10) s = s.Substring(2);
            return s.TrimStart('0');
        }
        public static List<int> Ids(string ids)
        {
            var l = new List<int>();
            foreach (var s in (ids ?? "").Split(new[] { '-', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i;
                if (int.TryParse(s.Trim(), out i)) l.Add(i);
            }
            return l;
        }

        public static Product Product(string id) { return Products.FirstOrDefault(p => p.Id.ToString() == (id ?? "").Trim()); }
        public static string Group(long id) { var g = Groups.FirstOrDefault(x => x.Id == id); return g == null ? "" : g.Name; }
        public static Customer Customer(string id) { return Customers.FirstOrDefault(c => c.Id.ToString() == (id ?? "").Trim()); }
        public static User User(string id) { return Users.FirstOrDefault(u => u.Id == (id ?? "").Trim()); }
        public static Factor Factor(string id) { return Factors.FirstOrDefault(f => f.Id.ToString() == (id ?? "").Trim()); }
        public static Factor Factor(int id) { return Factors.FirstOrDefault(f => f.Id == id); }
        public static Table Table(string id) { return Tables.FirstOrDefault(t => t.Id.ToString() == (id ?? "").Trim()); }
        public static bool OnTable(Factor f) { return f.Type == 2 && f.TableId != "" && !f.Left; }

        public static string TypeText(Factor f)
        {
            switch (f.Type)
            {
                case 0: return Setting("FactorType_Takeaway");
                case 1: return Setting("FactorType_Hall");
                case 2: var t = Table(f.TableId); return t == null ? "میز" : t.Name;
                default: return Setting("FactorType_Delivery");
            }
        }

        // ---- orders ----
        // Saves a new factor (Id empty/"0") or replaces the items of an open one; returns its Id, or "0"/negative when not saved.
        public static string SaveFactor(Factor_Items h, FactorItem_Items[] items, FactorPayment_Items[] pays, CouponNumbers[] coupons)
        {
            if (h == null || items == null || items.Length == 0 || items.Any(i => i == null || Product(i.ProductId) == null || Store.D(i.Count) <= 0))
                return "0";
            int type;
            int.TryParse(h.FactorType, out type);
            if (type == 2 && Table(h.TableNumber) == null) return "-3";
            Factor f;
            if (string.IsNullOrEmpty(h.Id) || h.Id == "0")
            {
                f = new Factor { Id = nextFactorId++, Number = nextFactorNumber++, Date = DateTime.Now, UserId = h.UserId ?? "0" };
                Factors.Add(f);
            }
            else
            {
                f = Factor(h.Id);
                if (f == null) return "-1";
                if (f.Paid >= f.Final) return "-2";
                foreach (var old in f.Items) Product(old.ProductId).Stock += D(old.Count);
            }

            f.Header = h;
            f.OpenedBy = "";
            f.Type = type;
            f.TableId = type == 2 ? h.TableNumber.Trim() : "";
            f.Left = false;
            f.CustomerId = string.IsNullOrEmpty(h.CustomerId) || Customer(h.CustomerId) == null ? "1000" : h.CustomerId;
            f.CustomerName = !string.IsNullOrWhiteSpace(h.CustomerName) ? h.CustomerName.Trim() : Customer(f.CustomerId).FullName;
            f.People = string.IsNullOrEmpty(h.NumberPepole) ? "0" : h.NumberPepole;
            f.Items = items.ToList();
            for (int i = 0; i < f.Items.Count; i++)
            {
                f.Items[i].Id = (i + 1).ToString();
                f.Items[i].FactorId = f.Id.ToString();
                Product(f.Items[i].ProductId).Stock -= D(f.Items[i].Count);
            }
            if (coupons != null)
            {
                f.CouponDiscount = 0;
                foreach (var c in coupons)
                {
                    var cp = Coupons.FirstOrDefault(x => x.Type == 1 && x.Number == (c.CouponNumber ?? "").Trim());
                    if (cp == null) continue;
                    cp.UsedAmount = D(c.FinalAmount);
                    cp.UsedDate = DateTime.Now;
                    cp.FactorId = f.Id;
                    cp.UsedUserId = (int)D(f.UserId);
                    f.CouponDiscount += L(D(c.FinalAmount));
                }
            }
            Compute(f);
            if (pays != null && pays.Length > 0)
                AddPayments(f, pays);
            return f.Id.ToString();
        }

        // Totals of a factor, worked out as the app's bill screen does (BillActivity.Fill_Amounts):
        // line = count x price; total = sum(line); item discount = sum(line x item %);
        // product tax = sum(round((line - line x item %) x tax %)); packaging = sum(round(count x (fixed + price x %)));
        // invoice discount = fixed + customer fixed + total x (discount % + customer discount %);
        // sell discount (manual amount, discount codes) = the header's Discount less the discounts above, or the codes' amounts when Discount is empty;
        // service = fixed + total x service %; delivery = DriverAmount;
        // final = total - discounts + service + delivery + tax + packaging, less final % RoundFinal_BaseAmount when RoundFinal is 1.
        public static void Compute(Factor f)
        {
            var h = f.Header;
            decimal total = 0, itemDisc = 0, tax = 0, pack = 0;
            foreach (var i in f.Items)
            {
                decimal c = D(i.Count), p = D(i.OnePrice), line = Math.Truncate(c * p), d = line * D(i.DiscountPrecent) / 100;
                total += line;
                itemDisc += d;
                tax += Math.Round((line - d) * D(i.Tax) / 100, MidpointRounding.AwayFromZero);
                pack += Math.Round(c * (D(i.PackagingCostAmount) + p * D(i.PackagingCostPrecent) / 100), MidpointRounding.AwayFromZero);
            }
            f.Total = (long)total;
            f.ItemDiscount = (long)itemDisc;
            long invoiceDisc = L(D(h.DiscountAmount)) + L(D(h.CustomerDiscountAmount)) + (long)(f.Total * (D(h.DiscountPrecent) + D(h.CustomerDiscountPrecent)) / 100);
            long sell = string.IsNullOrEmpty(h.Discount) ? f.CouponDiscount : Math.Max(0, L(D(h.Discount)) - f.ItemDiscount - invoiceDisc - (long)h.RoundDiscountAmount);
            f.Discount = invoiceDisc + sell;
            f.Service = L(D(h.ServiceAmount)) + (long)(f.Total * D(h.ServicePrecent) / 100);
            f.Delivery = L(D(h.DriverAmount));
            f.Tax = tax;
            f.Packaging = (long)pack;
            long final = f.Total - f.ItemDiscount - f.Discount + f.Service + f.Delivery + (long)f.Tax + f.Packaging;
            f.RoundDiscount = 0;
            if (AmountSettings.RoundFinal == 1 && AmountSettings.RoundFinal_BaseAmount > 0 && final > 0)
                f.RoundDiscount = final % AmountSettings.RoundFinal_BaseAmount;
            f.Final = Math.Max(0, final - (long)f.RoundDiscount);
        }

        // Records payment rows for one factor. Coupon rows mark the vouchers in CashDrawer used; club rows spend the customer's points (amount / GrantToMoney).
        public static void AddPayments(Factor f, FactorPayment_Items[] pays)
        {
            foreach (var p in pays)
            {
                long amount = L(D(p.Amount));
                Payments.Add(new Payment
                {
                    FactorId = f.Id, Amount = amount, Date = DateTime.Now, Method = p.Method, CashDrawer = p.CashDrawer,
                    UserId = p.UserId, Comment = p.Comment, PosDeviceModel = p.PosDeviceModel, TerminalId = p.TerminalIdDevice
                });
                Console.WriteLine("payment: factor " + f.Number + " " + p.Method + " " + amount + " " + p.PosDeviceModel + " " + p.TerminalIdDevice);
                if (p.Method == "Coupon")
                    foreach (int id in Ids(p.CashDrawer))
                    {
                        var c = Coupons.FirstOrDefault(x => x.Id == id);
                        if (c == null) continue;
                        c.UsedAmount = Math.Min(c.Amount, amount);
                        c.UsedDate = DateTime.Now;
                        c.FactorId = f.Id;
                        c.UsedUserId = (int)D(p.UserId);
                    }
                if (p.Method == "CustomerClubGrant")
                {
                    var cu = Customer(f.CustomerId);
                    if (cu != null) cu.Grant -= CCSettings.GrantToMoney > 0 ? (decimal)amount / CCSettings.GrantToMoney : amount;
                }
            }
        }
    }
}

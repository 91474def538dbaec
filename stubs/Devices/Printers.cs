// Stands in for the terminals' printers: the Java SDK classes behind bindings 001 (Rahyab SDKManager print), 003
// (com.pos.sdk.printer POIPrinterManager, Novin P3) and 004 (android.device.PrinterManager, Novin), and the terminal apps'
// print services (Pasargad, Saman Kish, Sadad, Parsian, BehPardakht); each puts what it prints on the paper (Paper.cs).
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidHost;
using Com.Altadex.Sdk.Rahpos.Rahyab.Api;
using Com.Pos.Sdk.Printer;

namespace Devices
{
    static class Printers
    {
        const int PaperWidth = 384;

        public static void Register()
        {
            Host.RegisterJavaClass(UrovoPrinterManager());
            Host.RegisterJavaClass(PoiPrinterManager());
            Host.RegisterJavaClass(new JavaClass("com/pos/sdk/printer/models/PrintLine"));
            var bitmapLine = new JavaClass("com/pos/sdk/printer/models/BitmapPrintLine", "com/pos/sdk/printer/models/PrintLine");
            bitmapLine.Methods["<init>(Landroid/graphics/Bitmap;I)V"] = (self, args) =>
            {
                self.Fields["bitmap"] = args[0];
                self.Fields["position"] = args[1];
                return null;
            };
            Host.RegisterJavaClass(bitmapLine);

            Host.RegisterService("com.fanap.androidpos/com.fanap.androidpos.thirdparty.BitmapPrintService", intent => new Messenger(new PasargadPrintService()).Binder);
            Host.RegisterService("ir.sep.android.smartpos/ir.sep.android.Service.Proxy", intent => new SamanKishProxy());
            Host.RegisterService("ir.sadadpsp.apos.services.PRINT", intent =>
            {
                bool printed = Paper.Image("sadad", intent.GetByteArrayExtra("ir.sadadpsp.apos.services.print.DATA"));
                // a caller that hands a ResultReceiver gets the print state back: 2 = printed
                var receiver = (ResultReceiver)intent.GetParcelableExtra("ir.sadadpsp.apos.services.print.RECEIVER");
                if (receiver != null)
                {
                    var state = new Bundle();
                    state.PutString("status", printed ? "ok" : "failed");
                    state.PutBoolean("Print_state", printed);
                    receiver.Send(printed ? 2 : 3, state);
                }
                return null;
            });
            Host.RegisterActivity("ir.sadadpsp.apos.services.PRINT", (caller, request, reply) =>
                Paper.Image("sadad", request.GetByteArrayExtra("ir.sadadpsp.apos.services.print.DATA")) ? Result.Ok : Result.Canceled);
            Host.RegisterService("com.pec.smartpos/com.pec.smartpos.cpsdk.PecService", ParsianPecService);
            Host.RegisterActivity("com.bpmellat.merchant.print", (caller, request, reply) =>
                Paper.Image("behpardakht", Convert.FromBase64String(request.GetStringExtra("PrintBase64") ?? "")) ? Result.Ok : Result.Canceled);
        }

        // 1 FanAva / Rahyab: print(PrintableData, DataCallback) asks the app for its view (toView) and prints it at once.
        public static Context RahyabContext;

        public static void AddRahyabPrint(JavaClass cls)
        {
            cls.Methods["getPrinterStatus()I"] = (self, args) => 1;
            cls.Methods["closePrinter()V"] = (self, args) => null;
            cls.Methods["print(Lcom/altadex/sdk/rahpos/rahyab/api/PrintableData;Lcom/altadex/sdk/rahpos/rahyab/api/DataCallback;)I"] = (self, args) =>
            {
                View view = ((IPrintableData)args[0]).ToView(RahyabContext);
                return Paper.Image("fanava", Render(view)) ? 0 : -1;
            };
        }

        static Bitmap Render(View view)
        {
            view.Measure(View.MeasureSpec.MakeMeasureSpec(PaperWidth, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            view.Layout(0, 0, view.MeasuredWidth, view.MeasuredHeight);
            Bitmap bitmap = Bitmap.CreateBitmap(view.MeasuredWidth, Math.Max(1, view.MeasuredHeight), Bitmap.Config.Argb8888);
            view.Draw(new Canvas(bitmap));
            return bitmap;
        }

        class Placed
        {
            public System.Drawing.Bitmap Image;
            public int X, Y;
        }

        static System.Drawing.Bitmap Compose(List<Placed> items, int width, int height)
        {
            if (height < 0)
                foreach (var item in items)
                    height = Math.Max(height, item.Y + item.Image.Height);
            var page = new System.Drawing.Bitmap(width, Math.Max(1, height));
            using (var g = System.Drawing.Graphics.FromImage(page))
            {
                g.Clear(System.Drawing.Color.White);
                foreach (var item in items)
                    g.DrawImage(item.Image, item.X, item.Y, item.Image.Width, item.Image.Height);
            }
            return page;
        }

        // 2 Novin: android.device.PrinterManager draws on a page (setupPage/drawBitmap) and prints it with printPage.
        static JavaClass UrovoPrinterManager()
        {
            var cls = new JavaClass("android/device/PrinterManager");
            cls.Methods["<init>()V"] = (self, args) => null;
            cls.Methods["getStatus()I"] = (self, args) => 0;
            cls.Methods["setupPage(II)I"] = (self, args) =>
            {
                self.Fields["width"] = (int)args[0] > 0 ? (int)args[0] : PaperWidth;
                self.Fields["height"] = args[1];
                self.Fields["page"] = new List<Placed>();
                return 0;
            };
            cls.Methods["clearPage()I"] = (self, args) =>
            {
                (self.Fields["page"] as List<Placed>)?.Clear();
                return 0;
            };
            cls.Methods["drawBitmap(Landroid/graphics/Bitmap;II)I"] = (self, args) =>
            {
                var page = self.Fields.ContainsKey("page") ? (List<Placed>)self.Fields["page"] : null;
                if (page == null || args[0] == null)
                    return -1;
                page.Add(new Placed { Image = Paper.ToGdi((Bitmap)args[0]), X = (int)args[1], Y = (int)args[2] });
                return 0;
            };
            cls.Methods["printPage(I)I"] = (self, args) =>
            {
                var page = self.Fields.ContainsKey("page") ? (List<Placed>)self.Fields["page"] : null;
                if (page == null)
                    return -1;
                using (var image = Compose(page, (int)self.Fields["width"], (int)self.Fields["height"]))
                    Paper.Image("novin", image);
                return 0;
            };
            // paperFeed does nothing in this stub, while the terminal's PrinterManager advances
            // the paper by the given amount. Here only printPage puts anything on paper.
            cls.Methods["paperFeed(I)V"] = (self, args) => null;
            cls.Methods["close()I"] = (self, args) => 0;
            return cls;
        }

        // 9 Novin P3: com.pos.sdk.printer.POIPrinterManager collects print lines and prints them on beginPrint, telling the
        // listener onStart, then onFinish (onError when the printer was not opened).
        static JavaClass PoiPrinterManager()
        {
            var cls = new JavaClass("com/pos/sdk/printer/POIPrinterManager");
            cls.Methods["<init>(Landroid/content/Context;)V"] = (self, args) =>
            {
                self.Fields["open"] = false;
                self.Fields["lineSpace"] = 0;
                self.Fields["lines"] = new List<JavaInstance>();
                return null;
            };
            cls.Methods["open()V"] = (self, args) => { self.Fields["open"] = true; return null; };
            cls.Methods["getPrinterState()I"] = (self, args) => (bool)self.Fields["open"] ? 0 : -1;
            // The gray level is ignored in this stub, while on the terminal it sets the print
            // density.
            cls.Methods["setPrintGray(I)V"] = (self, args) => null;
            cls.Methods["setLineSpace(I)V"] = (self, args) => { self.Fields["lineSpace"] = args[0]; return null; };
            cls.Methods["addPrintLine(Lcom/pos/sdk/printer/models/PrintLine;)V"] = (self, args) =>
            {
                ((List<JavaInstance>)self.Fields["lines"]).Add(Instance(args[0]));
                return null;
            };
            cls.Methods["beginPrint(Lcom/pos/sdk/printer/POIPrinterManager$IPrinterListener;)V"] = (self, args) =>
            {
                var listener = (POIPrinterManager.IPrinterListener)args[0];
                var lines = (List<JavaInstance>)self.Fields["lines"];
                var items = new List<Placed>();
                int y = 0, space = (int)self.Fields["lineSpace"];
                foreach (var line in lines)
                {
                    if (!(line.Fields.ContainsKey("bitmap") && line.Fields["bitmap"] is Bitmap bitmap))
                        continue;
                    var image = Paper.ToGdi(bitmap);
                    int position = (int)line.Fields["position"];
                    int x = position == 1 ? (PaperWidth - image.Width) / 2 : position == 2 ? PaperWidth - image.Width : 0;
                    items.Add(new Placed { Image = image, X = Math.Max(0, x), Y = y });
                    y += image.Height + space;
                }
                lines.Clear();
                bool open = (bool)self.Fields["open"];
                Host.RunOnUi(() =>
                {
                    if (!open)
                    {
                        listener.OnError(-1, "printer is not open");
                        return;
                    }
                    listener.OnStart();
                    using (var page = Compose(items, PaperWidth, -1))
                        Paper.Image("novinp3", page);
                    listener.OnFinish();
                });
                return null;
            };
            return cls;
        }

        // A Java object handed over by the binding: the simulated instance itself.
        static JavaInstance Instance(object javaObject)
        {
            return (JavaInstance)javaObject;
        }

        // 6 Pasargad: the BitmapPrintService's messenger prints the Bitmap of each What=1 message.
        class PasargadPrintService : Handler
        {
            public override void HandleMessage(Message msg)
            {
                if (msg.What == 1)
                    Paper.Image("pasargad", msg.Obj as Bitmap);
            }
        }

        // 7 Saman Kish: service side of the app's AIDL ir.sep.android.Service.IProxy, PrintByBitmap (4): 0 = printed.
        class SamanKishProxy : Binder
        {
            const string Descriptor = "ir.sep.android.Service.IProxy";

            protected override bool OnTransact(int code, Parcel data, Parcel reply, [GeneratedEnum] TransactionFlags flags)
            {
                if (code != 4)
                    return base.OnTransact(code, data, reply, flags);
                data.EnforceInterface(Descriptor);
                var bitmap = data.ReadInt() != 0 ? (Bitmap)Bitmap.Creator.CreateFromParcel(data) : null;
                bool printed = Paper.Image("samankish", bitmap);
                reply.WriteNoException();
                reply.WriteInt(printed ? 0 : 1);
                return true;
            }
        }

        // 4 Parsian: PecService prints the NumOfBitMap pictures the app saved as <external storage>/pic<i>.bmp.
        static IBinder ParsianPecService(Intent intent)
        {
            if (intent.GetStringExtra("printType") != "receiptBitMap")
                return null;
            string folder = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
            for (int i = 0; i < intent.GetIntExtra("NumOfBitMap", 0); i++)
            {
                string file = System.IO.Path.Combine(folder, "pic" + i + ".bmp");
                if (File.Exists(file))
                    Paper.Image("parsian", File.ReadAllBytes(file));
                else
                    Host.Log("parsian: nothing printed, no " + file);
            }
            return null;
        }
    }
}

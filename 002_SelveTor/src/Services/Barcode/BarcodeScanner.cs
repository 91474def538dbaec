/*
 * Runs one camera barcode scan at a time with a custom overlay and passes the decoded text to a
 * callback. Quick and try-harder option sets are built once in the constructor. A scan first uses
 * the quick set; if that returns nothing, a second scan runs with the harder set, and a toast
 * appears if both fail. Both sets share a resolution selector that prefers 1280x720.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using ZXing;
using ZXing.Mobile;

namespace SelveTor.Services.Barcode
{
    public class BarcodeScanner
    {
        private readonly MobileBarcodeScanner _scanner;
        private readonly MobileBarcodeScanningOptions _fastOptions;
        private readonly MobileBarcodeScanningOptions _hardOptions;
        /// <summary>
        /// Blocks a second scan while one is running; cleared in finally so an exception still
        /// frees it.
        /// </summary>
        private bool _isScanning;

        public BarcodeScanner()
        {
            _scanner = new MobileBarcodeScanner
            {
                TopText = "دوربین را بر روی بارکد قرار دهید",
                BottomText = "بارکد به صورت خودکار شناسایی می‌شود",
                CameraUnsupportedMessage = "دستگاه شما از دوربین پشتیبانی نمی‌کند.",
                UseCustomOverlay = true
            };

            _fastOptions = BuildOptions(false);
            _hardOptions = BuildOptions(true);
        }

        private View BuildOverlay(Activity activity)
        {
            var root = new RelativeLayout(activity) { LayoutParameters = new RelativeLayout.LayoutParams(-1, -1) };

            var frame = new ImageView(activity);
            frame.SetImageResource(Resource.Drawable.bg_rounded1);
            // The frame is a square 70% of the screen width, so a 1080 px wide screen gives 756
            // px.
            var size = (int)(activity.Resources.DisplayMetrics.WidthPixels * 0.7f);
            var layout = new RelativeLayout.LayoutParams(size, size);
            layout.AddRule(LayoutRules.CenterInParent);
            frame.LayoutParameters = layout;

            var text = new TextView(activity)
            {
                Text = "بارکد را داخل کادر قرار دهید",
                Gravity = GravityFlags.Center
            };
            text.SetTextColor(Color.White);
            // -1 fills the parent's width and -2 wraps the text's height.
            var textLayout = new RelativeLayout.LayoutParams(-1, -2);
            textLayout.AddRule(LayoutRules.AlignParentTop);
            textLayout.TopMargin = 40;
            text.LayoutParameters = textLayout;

            root.AddView(text);
            root.AddView(frame);
            return root;
        }

        private MobileBarcodeScanningOptions BuildOptions(bool tryHarder)
        {
            // Only these four linear formats are decoded, with frames analysed every 120 ms from
            // the start; TryHarder is the only setting that differs between the two sets.
            var options = new MobileBarcodeScanningOptions
            {
                PureBarcode = false,
                AutoRotate = false,
                TryHarder = tryHarder,
                DisableAutofocus = false, // فوکوس خودکار فعال
                UseNativeScanning = true,
                InitialDelayBeforeAnalyzingFrames = 0,
                DelayBetweenAnalyzingFrames = 120,
                PossibleFormats = new System.Collections.Generic.List<BarcodeFormat>
                {
                    BarcodeFormat.CODE_128,
                    BarcodeFormat.EAN_13,
                    BarcodeFormat.EAN_8,
                    BarcodeFormat.CODE_39,
                }
            };
            options.CameraResolutionSelector = SelectResolution;
            return options;
        }

        private static CameraResolution SelectResolution(System.Collections.Generic.List<CameraResolution> available)
        {
            var preferred = available.FirstOrDefault(x => x.Width == 1280 && x.Height == 720);
            if (preferred != null) return preferred;
            // Otherwise picks the size whose pixel count is closest to 921600, which is 1280 times
            // 720; an empty list yields null.
            return available.OrderBy(x => System.Math.Abs((x.Width * x.Height) - 921600)).FirstOrDefault();
        }

        public void ScanBarcode(Activity activity, System.Action<string> onBarcodeScanned)
        {
            // Starts the async scan without awaiting it, so this returns before scanning finishes.
            ScanBarcodeAsync(activity, onBarcodeScanned);
        }

        public async Task ScanBarcodeAsync(Activity activity, System.Action<string> onBarcodeScanned)
        {
            if (_isScanning) return;
            _isScanning = true;
            try
            {
                // A new overlay is built for every scan, tied to the calling activity.
                _scanner.CustomOverlay = BuildOverlay(activity);
                var result = await _scanner.Scan(activity, _fastOptions);
                // A null result from the quick pass opens a second, slower scan with the
                // try-harder options.
                if (result == null)
                    result = await _scanner.Scan(activity, _hardOptions);

                if (result != null)
                    onBarcodeScanned?.Invoke(result.Text);
                else
                    Toast.MakeText(activity, "بارکدی شناسایی نشد", ToastLength.Short).Show();
            }
            finally
            {
                _isScanning = false;
            }
        }
    }
}

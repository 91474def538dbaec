// Stands in for ZXing.Net.Mobile (ZXing.Mobile): the "camera" is the picture file named by host setting `camera`, decoded with
// the real ZXing.Net reader; no picture means the user closed the camera screen (null result).
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using AndroidHost;

namespace ZXing.Mobile
{
    public delegate CameraResolution CameraResolutionSelectorDelegate(List<CameraResolution> availableResolutions);

    public class CameraResolution
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class MobileBarcodeScanningOptions
    {
        public bool? PureBarcode { get; set; }
        public bool? AutoRotate { get; set; }
        public bool? TryHarder { get; set; }
        public bool DisableAutofocus { get; set; }
        public bool UseNativeScanning { get; set; }
        /// <summary>
        /// The frame delays are ignored here, because only one picture is decoded; ZXing.Net.Mobile
        /// waits these times between the camera frames it analyses.
        /// </summary>
        public int InitialDelayBeforeAnalyzingFrames { get; set; }
        public int DelayBetweenAnalyzingFrames { get; set; }
        public List<BarcodeFormat> PossibleFormats { get; set; }
        public CameraResolutionSelectorDelegate CameraResolutionSelector { get; set; }
    }

    public class MobileBarcodeScanner
    {
        /// <summary>
        /// These are only stored and never shown, unlike ZXing.Net.Mobile, which puts the texts or
        /// the custom overlay on its camera screen.
        /// </summary>
        public string TopText { get; set; }
        public string BottomText { get; set; }
        public string CameraUnsupportedMessage { get; set; }
        public bool UseCustomOverlay { get; set; }
        public View CustomOverlay { get; set; }

        public Task<Result> Scan(Context context, MobileBarcodeScanningOptions options)
        {
            options = options ?? new MobileBarcodeScanningOptions();
            string picture = Host.Setting("camera");
            if (string.IsNullOrEmpty(picture) || !File.Exists(picture))
            {
                Host.Log("scanner: no camera picture, scan cancelled");
                return Task.FromResult<Result>(null);
            }
            using (var frame = new System.Drawing.Bitmap(picture))
            {
                // The camera offers the picture's own size as its only resolution.
                options.CameraResolutionSelector?.Invoke(new List<CameraResolution> { new CameraResolution { Width = frame.Width, Height = frame.Height } });
                var reader = new BarcodeReader { AutoRotate = options.AutoRotate ?? false };
                reader.Options.TryHarder = options.TryHarder ?? false;
                reader.Options.PureBarcode = options.PureBarcode ?? false;
                reader.Options.PossibleFormats = options.PossibleFormats;
                Result result = reader.Decode(frame);
                Host.Log(result == null ? "scanner: no barcode found in " + picture : "scanner: read " + result.BarcodeFormat + " " + result.Text);
                return Task.FromResult(result);
            }
        }
    }
}

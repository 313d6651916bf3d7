// Stand-in for ZXing.Net.Mobile (camera barcode scanning, a device): a scan covers the screen as the scanner's
// activity would (the current activity pauses and resumes) and returns the next barcode the device was given, or null.
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Android.App;

namespace ZXing
{
    public class Result
    {
        public Result(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
    }

    public class MobileBarcodeScanner
    {
        /// <summary>What the camera will see next, as the device gives it.</summary>
        public static ConcurrentQueue<string> NextBarcodes { get; } = new ConcurrentQueue<string>();

        public static void Initialize(Application app)
        {
        }

        /// <summary>
        /// The options are ignored in this stub; the real scanner applies them to the scan.
        /// </summary>
        public Task<Result> Scan(MobileBarcodeScanningOptions options = null)
        {
            var screen = Activity.Current;
            screen?.Pause();
            var text = NextBarcodes.TryDequeue(out var next) ? next : null;
            screen?.Resume();
            return Task.FromResult(text == null ? null : new Result(text));
        }
    }
}

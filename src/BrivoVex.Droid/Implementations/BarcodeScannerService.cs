/*
 * Scans one barcode with the ZXing mobile scanner and returns its text plus
 * Common.FieldTerminator, or null when nothing was read. If waitForReady is set, it first waits
 * for ReadyForResult or the time limit.
 */
using System.Threading.Tasks;
using BrivoVex.Core;
using BrivoVex.Core.Interfaces;
using ZXing.Mobile;

namespace BrivoVex.Droid.Implementations
{
    public class BarcodeScannerService : IBarcodeScannerService
    {
        private TaskCompletionSource<bool> _readyForResult = new TaskCompletionSource<bool>();

        public void ReadyForResult()
        {
            _readyForResult.TrySetResult(true);
        }

        public async Task<string> ScanBarcodeAsync(bool waitForReady = false, short maxWaitTimeMilliseconds = 3000)
        {
            // Replaced on every scan so that a ReadyForResult call from an earlier scan cannot cut
            // this wait short.
            _readyForResult = new TaskCompletionSource<bool>();

            var result = await new MobileBarcodeScanner().Scan(new MobileBarcodeScanningOptions());

            if (waitForReady)
            {
                // the scanned text goes to the screen once it is back in front, or after the wait limit
                await Task.WhenAny(_readyForResult.Task, Task.Delay(maxWaitTimeMilliseconds));
            }

            return result?.Text == null ? null : result.Text + Common.FieldTerminator;
        }
    }
}

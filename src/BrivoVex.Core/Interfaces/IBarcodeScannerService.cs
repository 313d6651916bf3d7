/*
 * Declares barcode scanning, whose optional wait is capped at 3000 milliseconds by default.
 */
using System.Threading.Tasks;

namespace BrivoVex.Core.Interfaces
{
    public interface IBarcodeScannerService
    {
        void ReadyForResult();
        Task<string> ScanBarcodeAsync(bool waitForReady = false, short maxWaitTimeMilliseconds = 3000);
    }
}

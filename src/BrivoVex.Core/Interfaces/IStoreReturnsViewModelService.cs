/*
 * Declares the store returns screen's operations: creating a container, navigating to container
 * lookup, and barcode scanning with the same defaults as IBarcodeScannerService. It also covers an
 * existence check by barcode, the return-from location, alerts, and checks on the preferred and
 * return-from location ids.
 */
using System.Threading.Tasks;
using BrivoVex.Core.Models;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IStoreReturnsViewModelService
    {
        Task CreateContainerAsync(ContainerViewModelParms parms);
        Task NavigateToContainerLookupAsync(ContainerViewModelParms parms);
        void Ready();
        Task<string> ScanBarcodeAsync(bool waitForReady = false, short maxWaitTimeMilliseconds = 3000);
        Task<bool> ContainerExistsAsync(string barcode);
        Task<CompanyLocationWithAddress> GetReturnFromLocationAsync();
        Task AlertAsync(string message);
        long PreferredLocationId();
        bool HasPreferredLocationId();
        bool HasReturnFromLocationId();
    }
}

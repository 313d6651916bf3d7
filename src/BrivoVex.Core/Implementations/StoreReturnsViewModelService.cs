/*
 * Drives the store returns screen: creating or opening a container, barcode scanning, and picking
 * the location a return comes from. Server calls go through CtApiRequest with the logger, dialogs
 * and connectivity service. All of them use the preferred location of the vendor, and
 * PreferredLocationId reports 0 when none is set. A container that already exists is opened
 * directly. Otherwise it is created first and then opened. The service keeps one piece of state, a
 * flag that records whether the last location pick returned a location.
 */
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Common;
using BrivoVex.Core.ViewModels.Containers;
using System.Linq;
using System.Threading.Tasks;

namespace BrivoVex.Core.Implementations
{
    public class StoreReturnsViewModelService : IStoreReturnsViewModelService
    {
        private readonly IUserDialogs _userDialogs;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly ILocationsService _locationsService;
        private readonly INavigationWrapperService _navigationService;
        private readonly IWarehousingInventoryApiClient _inventoryApiClient;
        private readonly IBarcodeScannerService _barcodeService;
        /// <summary>
        /// Set only by GetReturnFromLocationAsync and read by HasReturnFromLocationId.
        /// </summary>
        private bool _hasReturnFromLocation;

        public StoreReturnsViewModelService(IUserDialogs userDialogs, ICtMobileLogger<StoreReturnsViewModel> logger, INavigationWrapperService navigationService, ILocationsService locationsService, INetworkConnectivityService connectivityService, IWarehousingInventoryApiClient inventoryApiClient, IBarcodeScannerService barcodeService)
        {
            _userDialogs = userDialogs;
            _logger = logger;
            _locationsService = locationsService;
            _connectivityService = connectivityService;
            _navigationService = navigationService;
            _inventoryApiClient = inventoryApiClient;
            _barcodeService = barcodeService;
        }

        /// <summary>
        /// Opens the lookup screen for an existing container, or creates the container at the
        /// preferred location and then opens it. The method stops without acting when
        /// PreferredLocationId returns 0.
        /// </summary>
        public async Task CreateContainerAsync(ContainerViewModelParms parms)
        {
            var locationId = PreferredLocationId();

            bool exists = await ContainerExistsAsync(parms.ContainerNumber);
            if (locationId == 0)
                return;

            // An existing number skips creation, so a second scan of the same barcode opens the
            // container instead of trying to create it again.
            if (exists)
            {
                await NavigateToContainerLookupAsync(parms);
                return;
            }

            var model = new WarehousingCreateContainerModel
            {
                ContainerNumber = parms.ContainerNumber,
                CompanyLocationId = locationId
            };

            var createResult = await new CtApiRequest<StringResponseWrapper>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Creating container...")
                .WithErrorMessage("An error occurred while creating the container.")
                .SendAsync(()=> {
                    return _inventoryApiClient.WarehousingInventory_CreateContainerAsync(locationId, "1.0-mobile", model);
                });

            // On failure only the first error message is shown, and the user stays on this screen.
            if (createResult.IsError == true)
            {
                await _userDialogs.AlertAsync(createResult.ErrorMessages.FirstOrDefault());
                return;
            }

            await NavigateToContainerLookupAsync(parms);
        }

        public async Task NavigateToContainerLookupAsync(ContainerViewModelParms parms)
        {
            await _navigationService.Navigate<ContainerLookupViewModel, ContainerViewModelParms>(parms);
        }

        /// <summary>
        /// Passes through to the scanner service, which must be ready before ScanBarcodeAsync is
        /// asked to wait for readiness.
        /// </summary>
        public void Ready()
        {
            _barcodeService.ReadyForResult();
        }

        /// <summary>
        /// The maxWaitTimeMilliseconds parameter is a short, so it can't exceed 32767 ms. The
        /// default is 3000.
        /// </summary>
        public async Task<string> ScanBarcodeAsync(bool waitForReady = false, short maxWaitTimeMilliseconds = 3000)
        {
            return await _barcodeService.ScanBarcodeAsync(waitForReady, maxWaitTimeMilliseconds);
        }

        /// <summary>
        /// The check is scoped to the current preferred location, read again when the request runs.
        /// </summary>
        public async Task<bool> ContainerExistsAsync(string barcode)
        {
            return await new CtApiRequest<bool>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Creating container...")
                .WithErrorMessage("An error occurred while creating the container.")
                .SendAsync(() =>
                {
                    return _inventoryApiClient.WarehousingInventory_CheckIfContainerExistsAsync(PreferredLocationId(), barcode);
                });
        }

        /// <summary>
        /// Opens the location picker for the preferred location and returns the chosen location, or
        /// null if none comes back. The flag is cleared first, so a cancelled pick leaves
        /// HasReturnFromLocationId false even after an earlier success.
        /// </summary>
        public async Task<CompanyLocationWithAddress> GetReturnFromLocationAsync()
        {
            _hasReturnFromLocation = false;
            var locationId = _locationsService.GetVendorsPreferredLocation().Id;

            var location = await _navigationService.Navigate<SelectWarehouseAssociatedLocationViewModel, SelectWarehouseAssociatedLocationModel, CompanyLocationWithAddress>(
                new SelectWarehouseAssociatedLocationModel()
                {
                    CompanyLocationId = locationId,
                    AllowNoneOption = false,
                    NoneOptionText = "Remove Destination"
                });

            if(location == null)
            {
                return null;
            }

            // A returned Id of -1 is cleared to null before the location reaches the caller.
            if(location.Id.HasValue && location.Id.Value == -1)
            {
                location.Id = null;
            }
            _hasReturnFromLocation = true;
            return location;
        }

        public async Task AlertAsync(string message)
        {
            await _userDialogs.AlertAsync(message);
        }

        /// <summary>
        /// Yields 0 when there is no preferred location. CreateContainerAsync relies on that value
        /// to stop early.
        /// </summary>
        public long PreferredLocationId()
        { 
            return _locationsService.GetVendorsPreferredLocation()?.Id ?? 0;
        }

        /// <summary>
        /// This asks the locations service whether a location is selected, not whether
        /// PreferredLocationId is non-zero.
        /// </summary>
        public bool HasPreferredLocationId()
        {
            return _locationsService.HasLocationSelected();
        }

        public bool HasReturnFromLocationId()
        {
            return _hasReturnFromLocation;
        }
    }
}

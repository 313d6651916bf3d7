/*
 * Wraps two warehousing API calls, a slot lookup by barcode and a move of a container into a slot,
 * each inside a CtApiRequest set up with the injected logger, user dialogs, connectivity service
 * and its own loading and error message. The API call is handed to SendAsync as a lambda, so it
 * runs only when the request object invokes it, and the caller gets the API's response wrapper
 * type back. Both methods pass every barcode or container string through TrimFieldTerminator and
 * send the same "1.0-mobile" version literal.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Implementations
{
    public class ContainerMoveContainerViewModelService : IContainerMoveContainerViewModelService
    {
        private readonly IWarehousingZonesApiClient _zonesApiClient;
        private readonly IWarehousingInventoryApiClient _inventoryApiClient;
        private readonly IUserDialogs _userDialogs;
        /// <summary>
        /// The constructor asks for the logger typed to this class, but it is stored as the
        /// non-generic interface.
        /// </summary>
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;

        public ContainerMoveContainerViewModelService(IWarehousingZonesApiClient zonesApiClient,
            IWarehousingInventoryApiClient inventoryApiClient,
            IUserDialogs userDialogs,
            ICtMobileLogger<ContainerMoveContainerViewModelService> logger,
            INetworkConnectivityService connectivityService)
        {
            _zonesApiClient = zonesApiClient;
            _inventoryApiClient = inventoryApiClient;
            _userDialogs = userDialogs;
            _logger = logger;
            _connectivityService = connectivityService;
        }

        public Task<WarehouseSlotResponseWrapper> GetSlotAsync(long vendorLocationId, string slotBarcode)
        {
            return new CtApiRequest<WarehouseSlotResponseWrapper>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Getting slot...")
                .WithErrorMessage("An error occurred while getting the slot")
                .SendAsync(() => _zonesApiClient.WarehousingZones_GetSlotByBarcodeAsync(vendorLocationId, slotBarcode.TrimFieldTerminator(), "1.0-mobile"));
        }

        /// <summary>
        /// The container number and the slot barcode are both trimmed, while the location id goes
        /// through unchanged.
        /// </summary>
        public Task<ResponseWrapper> MoveContainerAsync(long vendorLocationId, string containerNumber, string slotBarcode)
        {
            return new CtApiRequest<ResponseWrapper>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Moving container...")
                .WithErrorMessage("An error occurred while moving the container.")
                .SendAsync(() => _inventoryApiClient.WarehousingInventory_MoveContainerAsync(vendorLocationId, containerNumber.TrimFieldTerminator(), slotBarcode.TrimFieldTerminator(), "1.0-mobile"));
        }
    }
}

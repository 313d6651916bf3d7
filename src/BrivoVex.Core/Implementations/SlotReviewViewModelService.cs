/*
 * Looks up the containers held in a scanned slot and opens the lookup screen for one chosen by the
 * user. A barcode is queried only once it is complete. The query runs through a CtApiRequest,
 * which gets the logger, the dialogs and the connectivity service, so the user sees a loading
 * message and an error message during the call. The preferred location of the vendor scopes the
 * search.
 */
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Containers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BrivoVex.Core.Implementations
{
    public class SlotReviewViewModelService : ISlotReviewViewModelService
    {
        private readonly IContainerService _containerService;
        private readonly IUserDialogs _userDialogs;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly ILocationsService _locationsService;
        private readonly INavigationWrapperService _navigationService;

        public SlotReviewViewModelService(IContainerService containerService, IUserDialogs userDialogs, ICtMobileLogger<SlotReviewViewModel> logger, INavigationWrapperService navigationService, ILocationsService locationsService, INetworkConnectivityService connectivityService)
        {
            _containerService = containerService;
            _userDialogs = userDialogs;
            _logger = logger;
            _locationsService = locationsService;
            _connectivityService = connectivityService;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Returns null without calling the server when the barcode is empty or does not yet pass
        /// Common.EndsWithFieldTerminator, so callers must treat null as "nothing to show".
        /// </summary>
        public async Task<IEnumerable<OrderContainerViewModel>> GetContainersBySlotBarcodeAsync(string slotBarcode)
        {
            if (!string.IsNullOrEmpty(slotBarcode) && Common.EndsWithFieldTerminator(slotBarcode))
            {
                // This reads Id straight off the preferred location, so a preferred location must
                // be set before a complete barcode arrives.
                var locationId = _locationsService.GetVendorsPreferredLocation().Id;
                var pagedResponse = await new CtApiRequest<OrderContainerViewModelPagedResponse>()
                    .WithLogger(_logger)
                    .WithUserDialog(_userDialogs)
                    .WithNetworkConnectivityService(_connectivityService)
                    .WithLoadingMessage("Searching for containers")
                    .WithErrorMessage("An error occurred while getting container for slot.")
                    .SendAsync(()=> {
                        return _containerService.GetContainersBySlotBarcodeAsync(locationId, slotBarcode);
                    }).ConfigureAwait(false);

                // A null paged response, or one with no Data, also yields null.
                return pagedResponse?.Data;
            }
            return null;
        }

        /// <summary>
        /// Only the container number goes to the lookup screen, and container must be non-null.
        /// </summary>
        public Task OnContainerSelectedAsync(OrderContainerViewModel container)
        {
            ContainerViewModelParms parms = new ContainerViewModelParms
            {
                ContainerNumber = container.Container
            };
            
            return _navigationService.Navigate<ContainerLookupViewModel, ContainerViewModelParms>(parms);
        }

        public void ShowSlotNotFoundMessage(string slot)
        {
            // The alert task is not awaited, so the method returns while the alert is still on
            // screen.
            _userDialogs.AlertAsync("No LPN Containers were found in the scanned slot:  " + slot);
        }
    }
}

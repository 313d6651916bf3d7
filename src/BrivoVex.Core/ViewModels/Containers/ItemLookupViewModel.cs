/*
 * Searches items at the container's company location by a scanned or typed value, and closes
 * returning the item the user picks. A change to ScannedSearchValue starts a search only when the
 * value ends with a field terminator; the results replace Items and DidSearch is raised. The
 * change handler is attached in Initialize and removed in ViewDestroy. A camera scan writes into
 * the same field, so it takes the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using static BrivoVex.Core.Common;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using MvvmCross.Plugin.FieldBinding;

namespace BrivoVex.Core.ViewModels.Containers
{
    public class ItemLookupViewModel : BaseViewModel<OrderContainerViewModelWithPickLists, OrderItem>
    {
        public readonly INCString ScannedSearchValue = new NCString();
        public readonly INC<OrderContainerViewModelWithPickLists> Container = new NC<OrderContainerViewModelWithPickLists>();
        public readonly INCList<OrderItem> Items = new NCList<OrderItem>();

        private readonly ILocationsService _locationsService;
        private readonly IUserDialogs _userDialogs;
        private readonly IBarcodeScannerService _barcodeService;
        private readonly INavigationWrapperService _navigationService;
        private readonly IWarehousingInventoryApiClient _inventoryClient;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;

        /// <summary>
        /// Raised with null event args after each search that passes the blank check, including
        /// when the request returns no items.
        /// </summary>
        public EventHandler DidSearch;

        public ItemLookupViewModel(
            ILocationsService locationsService,
            IUserDialogs userDialogs,
            IBarcodeScannerService barcodeService,
            INavigationWrapperService navigationService,
            IWarehousingInventoryApiClient inventoryClient,
            ICtMobileLogger<ItemLookupViewModel> logger,
            INetworkConnectivityService connectivityService)
        {
            _locationsService = locationsService;
            _userDialogs = userDialogs;
	        _barcodeService = barcodeService;
	        _navigationService = navigationService;
            _inventoryClient = inventoryClient;
            _logger = logger;
			_connectivityService = connectivityService;
		}

        public override void ViewAppeared()
        {
	        // Runs every time the view appears, so the scanner is ready again after returning from
	        // another screen.
	        _barcodeService.ReadyForResult();
		}

        public override Task<bool> CanNavigate()
        {
	        return Task.FromResult(_locationsService.HasLocationSelected());
        }

		public override async Task Initialize()
        {
            // Paired with the removal in ViewDestroy; without that removal, repeated setups would
            // run each search more than once.
            ScannedSearchValue.Changed += OnSearchValueScannedAsync;
            await base.Initialize();
		}

        public override void Prepare(OrderContainerViewModelWithPickLists container)
        {
            Container.Value = container;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            ScannedSearchValue.Changed -= OnSearchValueScannedAsync;
        }

        /// <summary>
        /// An async void event handler: the caller cannot await it or observe its exceptions.
        /// </summary>
        public async void OnSearchValueScannedAsync(object sender = null, EventArgs e = null)
        {
            await SetSearchValueAsync();
        }

        public async Task SetSearchValueAsync()
        {
			var containerNumber = ScannedSearchValue.Value;

			// Waiting for the terminator keeps partly typed or partly scanned values from starting
			// a search.
			if (containerNumber != null && containerNumber.EndsWithFieldTerminator())
            {
                // Trim removes the terminator and surrounding whitespace before the value is sent.
                await SearchItemsAsync(containerNumber.Trim()).ConfigureAwait(false);
				// Writes the value back without trailing newlines so the field shows the plain
				// text. This assignment can raise Changed again and goes back through the
				// terminator check above.
				ScannedSearchValue.Value = containerNumber.TrimEnd('\n');
			}
        }

        public async Task SearchItemsAsync(string searchValue)
        {
            if (string.IsNullOrWhiteSpace(searchValue))
                return;

            // Falls back to location 0 when no container, or no inner container, was passed to
            // Prepare.
            var locationId = Container.Value?.Container?.CompanyLocationId ?? 0;
            // Items is replaced by the list the request returns. A failed request also assigns to
            // Items whatever the wrapper returns.
            Items.Value = await new CtApiRequest<List<OrderItem>>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Searching items...")
                .WithErrorMessage("An error occurred while searching for items")
                .SendAsync(async () => (await _inventoryClient.WarehousingInventory_SearchItemsAsync(locationId, searchValue, 25)).ToList());

			DidSearch?.Invoke(this, null);
        }

        public Task SelectItemAsync(OrderItem item)
        {
            // Closes this screen and returns the chosen item to the screen that opened it.
            return _navigationService.Close(this, item);
        }

        public async Task ScanWithCameraAsync()
		{
			// Assigning the scan result to the field raises Changed, so camera scans are handled
			// exactly like keyboard scans.
			ScannedSearchValue.Value = await _barcodeService.ScanBarcodeAsync(true);
		}
	}
}

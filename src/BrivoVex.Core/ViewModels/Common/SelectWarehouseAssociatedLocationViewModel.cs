/*
 * A location picker. Prepare stores the company location, its type, the referring page and the
 * none-option settings. Initialize loads the associated locations, using a container-specific
 * endpoint when the referring page is "container", then hooks search-text changes to a
 * case-insensitive name filter. Choosing an entry closes the screen and returns that location;
 * choosing none returns a location with Id -1. ViewDestroy removes the search hook.
 */
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using MvvmCross.Commands;
using MvvmCross.Plugin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BrivoVex.Core.ViewModels.Common
{
    public class SelectWarehouseAssociatedLocationViewModel
        : BaseViewModel<SelectWarehouseAssociatedLocationModel, CompanyLocationWithAddress>
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly IWarehousingInventoryApiClient _inventoryClient;
        private readonly IUserDialogs _userDialogs;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly ICtMobileLogger<SelectWarehouseAssociatedLocationViewModel> _logger;

        public SelectWarehouseAssociatedLocationViewModel(
            INavigationWrapperService navigationService,
            IWarehousingInventoryApiClient inventoryClient,
            IUserDialogs userDialogs,
            INetworkConnectivityService connectivityService,
            ICtMobileLogger<SelectWarehouseAssociatedLocationViewModel> logger)
        {
            _navigationService = navigationService;
            _inventoryClient = inventoryClient;
            _userDialogs = userDialogs;
            _connectivityService = connectivityService;
            _logger = logger;
        }

        public readonly FieldBinding.INC<long> CompanyLocationId = new FieldBinding.NC<long>();

        public readonly FieldBinding.INC<int> CompanyLocationTypeId = new FieldBinding.NC<int>();

        public readonly FieldBinding.INC<string> ReferringPage = new FieldBinding.NC<string>();

        public readonly FieldBinding.INC<bool> AllowNoneOption = new FieldBinding.NC<bool>(false);

        public readonly FieldBinding.INCString NoneOptionText = new FieldBinding.NCString();

        public readonly FieldBinding.INCList<CompanyLocationWithAddress> Locations = new FieldBinding.NCList<CompanyLocationWithAddress>();

        /// <summary>
        /// This list starts empty, so the view has a list to bind to before the load finishes.
        /// </summary>
        public readonly FieldBinding.INCList<CompanyLocationWithAddress> FilteredLocations = new FieldBinding.NCList<CompanyLocationWithAddress>(new List<CompanyLocationWithAddress>());

        public readonly FieldBinding.INC<string> SearchText = new FieldBinding.NC<string>();

        public readonly FieldBinding.INC<bool> SearchComplete = new FieldBinding.NC<bool>(false);

        public override void Prepare(SelectWarehouseAssociatedLocationModel parameter)
        {
            CompanyLocationId.Value = parameter.CompanyLocationId;
            CompanyLocationTypeId.Value = parameter.CompanyLocationTypeId;
            ReferringPage.Value = parameter.ReferringPage;
            AllowNoneOption.Value = parameter.AllowNoneOption;
            NoneOptionText.Value = parameter.NoneOptionText;
            base.RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Raised only after filtering with non-empty search text.
        /// </summary>
        public event EventHandler SearchTextChanged;

        /// <summary>
        /// This overload matches the event-handler signature so it can be attached to
        /// SearchText.Changed. The call inside it resolves to the parameterless protected overload,
        /// so it does not recurse.
        /// </summary>
        public void FilterLocations(object sender = null, EventArgs e = null)
        {
            FilterLocations();
        }

        protected void FilterLocations()
        {
            if (string.IsNullOrEmpty(SearchText.Value))
            {
                // An empty search shows the full loaded list.
                FilteredLocations.Value = Locations.Value;
            }
            else
            {
                FilteredLocations.Value = Locations.Value
                .Where(x => x.LocationName.ToLower().Contains(SearchText.Value.ToLower())).ToList();
                SearchTextChanged?.Invoke(this, null);
            }
        }

        public override async Task Initialize()
        {
            // Only the exact value "container" picks the container endpoint; any other value, null
            // included, uses the general one.
            if (ReferringPage.Value == "container")
            {
                Locations.Value = (await new CtApiRequest<IEnumerable<CompanyLocationWithAddress>>()
                    .WithLogger(_logger)
                    .WithUserDialog(_userDialogs)
                    .WithNetworkConnectivityService(_connectivityService)
                    .WithLoadingMessage("Getting associated locations...")
                    .WithErrorMessage("An error occurred while getting the associated locations.")
                    .SendAsync(async () => await _inventoryClient.WarehousingInventory_GetWarehouseAssociatedLocationsForContainersAsync(CompanyLocationId.Value, CompanyLocationTypeId.Value)))
                    ?.ToList() ?? new List<CompanyLocationWithAddress>();
            }
            else
            {
                Locations.Value = (await new CtApiRequest<IEnumerable<CompanyLocationWithAddress>>()
                    .WithLogger(_logger)
                    .WithUserDialog(_userDialogs)
                    .WithNetworkConnectivityService(_connectivityService)
                    .WithLoadingMessage("Getting associated locations...")
                    .WithErrorMessage("An error occurred while getting the associated locations.")
                    .SendAsync(async () => await _inventoryClient.WarehousingInventory_GetWarehouseAssociatedLocationsAsync(CompanyLocationId.Value, CompanyLocationTypeId.Value)))
                    ?.ToList() ?? new List<CompanyLocationWithAddress>();
            }
            
            // Set once the load attempt is over, whether or not locations came back.
            SearchComplete.Value = true;

            // The hook is attached only after the load, so search changes never filter an unloaded
            // list; ViewDestroy removes it.
            SearchText.Changed += FilterLocations;

            await base.Initialize();

            // Fills FilteredLocations for the first time, using the current search text.
            FilterLocations();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            SearchText.Changed -= FilterLocations;
        }

        private Task CloseAsync(CompanyLocationWithAddress model)
        {
            return _navigationService.Close(this, model);
        }

        public Task SelectLocationAsync(CompanyLocationWithAddress entity)
        {
            return CloseAsync(entity);
        }

        public Task SelectNoneOptionAsync()
        {
            // Id -1 tells the caller that the none option was chosen instead of a real location.
            return CloseAsync(new CompanyLocationWithAddress() { Id = -1 });
        }


        public override Task<bool> CanNavigate()
        {
            // No precondition guards this screen.
            return Task.FromResult(true);
        }
    }
}

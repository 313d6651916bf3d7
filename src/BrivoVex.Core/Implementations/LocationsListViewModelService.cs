/*
 * Backs location selection: it lists the vendor's distinct company locations as CompanyLocationDto
 * objects. When one is chosen, it saves that location as the vendor's preferred location and then
 * navigates to the menu landing screen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Menu;

namespace BrivoVex.Core.Implementations
{
    public class LocationsListViewModelService : ILocationsListViewModelService
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly IVendorLocationsApiClient _vendorLocationsApiClient;
        private readonly ILocationsService _locationsService;

        public LocationsListViewModelService(ILocationsService locationsService,
            IVendorLocationsApiClient vendorLocationsApiClient, 
            INavigationWrapperService navigationService)
        {
            _locationsService = locationsService;
            _vendorLocationsApiClient = vendorLocationsApiClient;
            _navigationService = navigationService;
        }

        public async Task<IEnumerable<CompanyLocationDto>> GetLocationsAsync()
        {
            var companyLocations = await _vendorLocationsApiClient.VendorLocations_GetDistinctCompanyLocationsAsync();
            // Each API entity is wrapped in its own CompanyLocationDto, one per returned location,
            // keeping the API's order.
            var locations = companyLocations
                .Select(x => new CompanyLocationDto(entity:x))
                .AsArray();
            return locations;
        }

        public async Task OnLocationSelectedAsync(CompanyLocationDto location)
        {
            // The save is awaited before navigating, so the preferred location is stored by the
            // time MenuLandingViewModel opens; services such as ContainerService read it back
            // through GetVendorsPreferredLocation.
            await _locationsService.SetVendorsPreferredLocationAsync(location);
            await _navigationService.Navigate<MenuLandingViewModel>();
        }
    }
}

/*
 * Keeps the user's chosen company location in persistent storage under one fixed key. When a new
 * location is chosen, it loads that location's feature flags from the API, hands them to the flags
 * provider, announces the choice on the messenger, and only then stores it.
 */
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.Models.Messages;
using MvvmCross.Plugin.Messenger;

namespace BrivoVex.Core.Implementations
{
    public class LocationsService : ILocationsService
    {
        /// <summary>
        /// Storage key shared by the getter and the setter; changing it leaves any location saved
        /// under the old key unreadable.
        /// </summary>
        private const string LocationSettingsKey = @"ct_user_location";
        private readonly IPersistentStorageService _persistentStorageService;
        private readonly IFeatureFlagsApiClient _featureFlagsApiClient;
        private readonly IFeatureFlagsProviderService _featureFlagsProviderService;
        private readonly IMvxMessenger _messenger;

        public LocationsService(IPersistentStorageService persistentStorageService,
            IFeatureFlagsApiClient featureFlagsApiClient,
            IFeatureFlagsProviderService featureFlagsProviderService,
            IMvxMessenger messenger)
        {
            _persistentStorageService = persistentStorageService;
            _featureFlagsApiClient = featureFlagsApiClient;
            _featureFlagsProviderService = featureFlagsProviderService;
            _messenger = messenger;
        }

        public CompanyLocationDto GetVendorsPreferredLocation()
        {
            // Returns whatever storage yields for the key; the menu button text treats a null
            // result as no location chosen.
            var location = _persistentStorageService.Get<CompanyLocationDto>(LocationSettingsKey);

            return location;
        }

        public async Task SetVendorsPreferredLocationAsync(CompanyLocationDto location)
        {
            // location must be non-null. If the flags request throws, the method stops here, so
            // the flags, the published message and the stored location all stay unchanged.
            var featureFlagsResponse = await _featureFlagsApiClient.FeatureFlags_GetAllByLocationAsync(location.Id);
            _featureFlagsProviderService.SetFeatureFlags(featureFlagsResponse);
            _messenger.Publish(new LocationSelectedMessage(location, this));

            _persistentStorageService.Set(LocationSettingsKey, location);
        }
    }
}

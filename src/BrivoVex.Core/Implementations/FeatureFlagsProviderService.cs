/*
 * Stores feature flags under the single storage key ct_feature_flags and reads them back as
 * FeatureFlags. SetFeatureFlags accepts any object, so what is stored must be readable as
 * FeatureFlags by the storage service for GetFeatureFlags to return it.
 */
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Implementations
{
    public class FeatureFlagsProviderService : IFeatureFlagsProviderService
    {

        private const string FeatureFlagsKey = "ct_feature_flags";
        private readonly IPersistentStorageService _persistentStorageService;
      

        public FeatureFlagsProviderService(IPersistentStorageService persistentStorageService)
        {
            _persistentStorageService = persistentStorageService;
          

        }

        public FeatureFlags GetFeatureFlags()
        {
            return _persistentStorageService.Get<FeatureFlags>(FeatureFlagsKey);
        }

        public void SetFeatureFlags(object flags)
        {
            _persistentStorageService.Set(FeatureFlagsKey, flags);
        }

    }
}

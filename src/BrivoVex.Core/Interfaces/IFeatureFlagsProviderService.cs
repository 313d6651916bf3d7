/*
 * Declares reading feature flags and setting them from an untyped object.
 */
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Interfaces
{
    public interface IFeatureFlagsProviderService
    {
        FeatureFlags GetFeatureFlags();
        void SetFeatureFlags(object flags);
    }
}

namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IFeatureFlagsApiClient
    {
        /// <summary>Get feature flags</summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        [System.Obsolete]
        System.Threading.Tasks.Task<object> FeatureFlags_GetAsync(string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get all feature flags for a location</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<object> FeatureFlags_GetAllByLocationAsync(long? companyLocationId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

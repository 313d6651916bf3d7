/*
 * Groups the base URL, a development flag, and the token-provider, token-expiry and
 * network-connectivity services into one contract.
 */
using JalreRo.Mobile.Api.Client.Interfaces;

namespace JalreRo.Mobile.Api.Client.Interfaces
{
    public interface IApiConfigurationService
    {
        string BaseUrl { get; }
        bool IsDev { get; }
        IAuthTokenProviderService AuthTokenProvider { get; }
        IAuthTokenExpiredHandlerService TokenExpiredHandlerService { get; }
        INetworkConnectivityService NetworkConnectivityService { get; }
    }
}

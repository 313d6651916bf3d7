/*
 * Adapts JalreRoConfig and three auth and network services into the IApiConfigurationService that
 * App hands to every API client factory.
 */
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Implementations
{
    public class ApiConfigurationService : IApiConfigurationService
    {
        private readonly JalreRoConfig _config;

        public ApiConfigurationService(JalreRoConfig config,
            IAuthTokenProviderService authTokenProvider,
            IAuthTokenExpiredHandlerService tokenExpiredHandlerService,
            INetworkConnectivityService networkConnectivityService)
        {
            _config = config;
            AuthTokenProvider = authTokenProvider;
            TokenExpiredHandlerService = tokenExpiredHandlerService;
            NetworkConnectivityService = networkConnectivityService;
        }

        /// <summary>
        /// Read from the config on each access, so later changes to the config show through.
        /// </summary>
        public string BaseUrl => _config.ApiEndpoint;
        public bool IsDev => _config.IsDev;
        public IAuthTokenProviderService AuthTokenProvider { get; }
        public IAuthTokenExpiredHandlerService TokenExpiredHandlerService { get; }
        public INetworkConnectivityService NetworkConnectivityService { get; }
    }
}

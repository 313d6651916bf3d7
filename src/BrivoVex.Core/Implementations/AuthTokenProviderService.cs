/*
 * Supplies the API clients with whatever token AuthService last stored, reading persistent storage
 * on every request.
 */
using System.Threading;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;

namespace BrivoVex.Core.Implementations
{
    public class AuthTokenProviderService : IAuthTokenProviderService
    {
        private readonly IPersistentStorageService _persistentStorageService;

        public AuthTokenProviderService(IPersistentStorageService persistentStorageService)
        {
            _persistentStorageService = persistentStorageService;
        }

        public Task<OAuthToken> GetTokenAsync(CancellationToken cancellationToken)
        {
            // Completes synchronously, and the result is null when no token is stored or it has
            // been removed.
            return Task.FromResult(_persistentStorageService.Get<OAuthToken>(AuthService.TokenKey));
        }
    }
}

/*
 * Reacts to an expired token by deleting the stored token, the same entry AuthService writes.
 */
using System.Threading;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;

namespace BrivoVex.Core.Implementations
{
    public class AuthTokenExpiredHandlerService : IAuthTokenExpiredHandlerService
    {
        private readonly IPersistentStorageService _persistentStorageService;

        public AuthTokenExpiredHandlerService(IPersistentStorageService persistentStorageService)
        {
            _persistentStorageService = persistentStorageService;
        }

        public Task OnTokenExpiredAsync(CancellationToken cancellationToken)
        {
            // Once removed, IsUserLoggedIn returns false and the token provider yields null.
            _persistentStorageService.Remove(AuthService.TokenKey);
            return Task.CompletedTask;
        }
    }
}

/*
 * Declares login that returns an OAuth token, logout, a logged-in check, permission retrieval and
 * cancellable settings loading.
 */
using System.Threading;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IAuthService
    {
        Task<OAuthToken> LoginAsync(string userName, string password, CancellationToken cancellationToken);
        Task LogoutAsync();
        bool IsUserLoggedIn();
        Task<Response> GetPermissions();
        Task LoadSettingsAsync(CancellationToken cancellationToken);
    }
}

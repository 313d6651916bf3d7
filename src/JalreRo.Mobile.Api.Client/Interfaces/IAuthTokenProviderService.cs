/*
 * Declares one cancellable asynchronous method that returns an OAuthToken.
 */
using System.Threading;
using System.Threading.Tasks;

namespace JalreRo.Mobile.Api.Client.Interfaces
{
    public interface IAuthTokenProviderService
    {
        Task<OAuthToken> GetTokenAsync(CancellationToken cancellationToken);
    }
}

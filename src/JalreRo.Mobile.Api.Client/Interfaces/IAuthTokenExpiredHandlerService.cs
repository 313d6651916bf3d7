/*
 * Declares one cancellable asynchronous method to handle an expired auth token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace JalreRo.Mobile.Api.Client.Interfaces
{
    public interface IAuthTokenExpiredHandlerService
    {
        Task OnTokenExpiredAsync(CancellationToken cancellationToken);
    }
}

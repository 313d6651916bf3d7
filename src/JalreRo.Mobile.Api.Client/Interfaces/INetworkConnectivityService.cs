/*
 * Declares a synchronous check that reports whether network access is available.
 */
namespace JalreRo.Mobile.Api.Client.Interfaces
{
    public interface INetworkConnectivityService
    {
        bool HasNetworkAccess();
    }
}

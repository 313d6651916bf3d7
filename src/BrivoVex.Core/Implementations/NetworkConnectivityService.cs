/*
 * Reports network reachability through the Connectivity plugin. It assumes a connection on
 * platforms the plugin does not support and reports none when reading the state throws.
 */
using JalreRo.Mobile.Api.Client.Interfaces;

namespace BrivoVex.Core.Implementations
{
    public class NetworkConnectivityService : INetworkConnectivityService
    {
        public bool HasNetworkAccess()
        {
            if (!Plugin.Connectivity.CrossConnectivity.IsSupported)
                return true;

            using (var connectivity = Plugin.Connectivity.CrossConnectivity.Current)
            {
                try
                {
                    return connectivity.IsConnected;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}

// Stand-in for Xam.Plugin.Connectivity: IsConnected is true while one of the machine's network interfaces is up.
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity : IDisposable
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    public static class CrossConnectivity
    {
        public static bool IsSupported => true;

        /// <summary>
        /// Each read builds a new instance, whereas the plugin's Current returns one shared
        /// instance.
        /// </summary>
        public static IConnectivity Current => new NetworkConnectivity();

        class NetworkConnectivity : IConnectivity
        {
            public bool IsConnected => NetworkInterface.GetAllNetworkInterfaces().Any(x => x.OperationalStatus == OperationalStatus.Up);

            public void Dispose()
            {
            }
        }
    }
}

/*
 * Sets up the MvvmCross container when the app starts, then names LoginViewModel as the first
 * screen. Fixed objects (config, messenger hub, memory cache) are registered as ready instances.
 * Every creatable class whose name ends in "Service" is registered under its interfaces, and each
 * API client gets a factory. The factories resolve IApiConfigurationService only when a client is
 * first asked for, so registration order inside Initialize does not matter to them.
 */
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Implementations;
using BrivoVex.Core.Implementations.SignalR;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Interfaces.SignalR;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Login;
using Microsoft.Extensions.Caching.Memory;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace BrivoVex.Core
{
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            var ioc = Mvx.IoCProvider;
            // A concrete instance shared by ApiConfigurationService and AuthService, which both
            // take JalreRoConfig in their constructors.
            ioc.RegisterSingleton(new JalreRoConfig());
            ioc.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            ioc.RegisterSingleton<IMemoryCache>(new MemoryCache(new MemoryCacheOptions()));
            // Open generic mapping: asking for ICtMobileLogger<X> builds a CtMobileLogger<X>, a
            // new one on each resolve.
            ioc.RegisterType(typeof(ICtMobileLogger<>), typeof(CtMobileLogger<>));
            ioc.RegisterType<IWarehousingHubClient, WarehousingHubClient>();

            // Each matching class is built on first resolve and then shared, with its constructor
            // arguments resolved from this same container; the AuthService and token services
            // below are found this way.
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            RegisterApiClient<IFeatureFlagsApiClient>();
            RegisterApiClient<IMeApiClient>();
            RegisterApiClient<IMobileAppVersionRequiredApiClient>();
            RegisterApiClient<IOrderContainersApiClient>();
            RegisterApiClient<IOrdersApiClient>();
            RegisterApiClient<IOutboundShipmentApiClient>();
            RegisterApiClient<IOutboundShipmentsApiClient>();
            RegisterApiClient<IVendorLocationsApiClient>();
            RegisterApiClient<IWarehousingChaseListApiClient>();
            RegisterApiClient<IWarehousingInventoryApiClient>();
            RegisterApiClient<IWarehousingLoadsApiClient>();
            RegisterApiClient<IWarehousingOutboundShipmentsApiClient>();
            RegisterApiClient<IWarehousingPickListApiClient>();
            RegisterApiClient<IWarehousingReceiveShipmentApiClient>();
            RegisterApiClient<IWarehousingZonesApiClient>();
            RegisterApiClient<IWorkingDaysApiClient>();
            RegisterApiClient<IPermissionsApiClient>();
            RegisterApiClient<ICompanyLocationScheduledLoadsApiClient>();

            RegisterAppStart<LoginViewModel>();
        }

        private static void RegisterApiClient<TClient>() where TClient : class
        {
            // MvvmCross calls this factory once, on first resolve, and keeps the client; the
            // configuration service is looked up at that moment.
            Mvx.IoCProvider.RegisterSingleton(() => ApiClient.Create<TClient>(Mvx.IoCProvider.Resolve<IApiConfigurationService>()));
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using BrivoVex.Core;
using BrivoVex.Core.ViewModels.Locations;
using BrivoVex.Core.ViewModels.Login;
using JalreRoApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using MvvmCross;
using MvvmCross.Core;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrivoVex.Tests
{
    public class CoreAppTests : IAsyncLifetime
    {
        WebApplication _api;
        readonly StringWriter _screen = new StringWriter();
        MvxDefaultViewPresenter _presenter;

        public async Task InitializeAsync()
        {
            var data = Path.Combine(Path.GetTempPath(), "brivovex-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            _api = Program.Build(Array.Empty<string>());
            _api.Urls.Add("http://127.0.0.1:0");
            await _api.StartAsync();
            var address = _api.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            Environment.SetEnvironmentVariable("JALRERO_API_ENDPOINT", address);

            new MvxSetup().Initialize(new App());
            Mvx.IoCProvider.RegisterSingleton<IUserDialogs>(new UserDialogsImpl(new StringReader(""), _screen));
            _presenter = (MvxDefaultViewPresenter)Mvx.IoCProvider.Resolve<IMvxViewPresenter>();
            await Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
        }

        public async Task DisposeAsync()
        {
            await _api.StopAsync();
        }

        [Fact]
        public async Task Login_with_the_seeded_administrator_lands_on_the_locations_list()
        {
            var login = Assert.IsType<LoginViewModel>(_presenter.Shown.Last());
            login.UserName.Value = "admin";
            login.Password.Value = "admin-pass";

            await login.LoginAsync(CancellationToken.None);

            var locations = Assert.IsType<LocationsListViewModel>(_presenter.Shown.Last());
            await locations.LoadListTask.Task;
            Assert.Contains(locations.Locations.Value, x => x.LocationName == "JalreRo DC Harbourside");
        }

        [Fact]
        public async Task Login_with_a_wrong_password_alerts_and_stays()
        {
            var login = Assert.IsType<LoginViewModel>(_presenter.Shown.Last());
            login.UserName.Value = "admin";
            login.Password.Value = "wrong";

            await login.LoginAsync(CancellationToken.None);

            Assert.Contains("Invalid Username Or Password", _screen.ToString());
            Assert.IsType<LoginViewModel>(_presenter.Shown.Last());
        }
    }
}

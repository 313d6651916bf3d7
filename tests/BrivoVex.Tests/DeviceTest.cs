using System;
using System.IO;
using System.Linq;
using System.Threading;
using Acr.UserDialogs;
using AndroidDevice;
using JalreRoApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrivoVex.Tests
{
    /// <summary>Each test: the API stand-in on a free loopback port, an empty device storage, the device started and played as a user would.</summary>
    public abstract class DeviceTest : IDisposable
    {
        /// <summary>
        /// Static, so every test in this run shares one folder, while the GUID keeps it apart from
        /// other runs.
        /// </summary>
        static readonly string Storage = Path.Combine(Path.GetTempPath(), "brivovex-tests-" + Guid.NewGuid().ToString("N"));
        readonly SynchronizationContext _testContext = SynchronizationContext.Current;
        readonly TextWriter _console = Console.Out;
        readonly WebApplication _api;

        protected DeviceTest()
        {
            // Tests share process-wide state (environment, Console.Out, the current activity),
            // which is why parallel tests are turned off for the assembly.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Storage);
            // Only the databases are deleted, so each test starts empty while a second Start in
            // the same test keeps what was stored.
            if (Directory.Exists(Storage))
                foreach (var file in Directory.GetFiles(Storage, "*.db", SearchOption.AllDirectories))
                    File.Delete(file);
            _api = JalreRoApi.Program.Build(Array.Empty<string>());
            // Port 0 lets the system choose a free port.
            _api.Urls.Add("http://127.0.0.1:0");
            _api.StartAsync().GetAwaiter().GetResult();
            State = _api.Services.GetRequiredService<ApiState>();
            // The bound address is known only after StartAsync, so it must be read afterwards.
            Environment.SetEnvironmentVariable("JALRERO_API_ENDPOINT", _api.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First());
            // Set last, so Output gets only what the device writes, not the API's startup lines.
            Console.SetOut(Output);
        }

        protected ApiState State { get; }
        protected StringWriter Output { get; } = new StringWriter();
        protected Device Device { get; private set; }

        /// <summary>Starts (or restarts) the app; a confirm dialog takes its answer from the answers given, a line each.</summary>
        protected void Start(string answers = "")
        {
            // A confirm dialog reads one line of the answers; the dialogs write to Output as well.
            UserDialogs.Instance = new UserDialogsImpl(new StringReader(answers), Output);
            Device = new Device();
            Device.Start();
        }

        /// <summary>
        /// Fails unless the top view model is exactly of type T.
        /// </summary>
        protected T Shown<T>() => Assert.IsType<T>(Device.TopViewModel);

        protected void LogIn(string userName, string password)
        {
            Device.Type("UserName", userName);
            Device.Type("Password", password);
            Device.Tap("LoginAsync");
        }

        protected void LogInAt(string userName, string password, string location)
        {
            LogIn(userName, password);
            Device.Type("SearchText", location);
            Device.Tap("LocationSelectedAsync", "FilteredLocations", "0");
        }

        /// <summary>What someone else does on the JalreRo API meanwhile (a route called with a token of the administrator's).</summary>
        protected void CallApi(string routeAndQuery, string jsonBody = "")
        {
            // Locked because the API serves requests on other threads.
            lock (State)
                State.Sessions["other-user"] = new Session { User = State.Data.Users[0], Expires = DateTimeOffset.UtcNow.AddHours(1) };
            using var client = new System.Net.Http.HttpClient();
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", "other-user");
            var response = client.PostAsync(Environment.GetEnvironmentVariable("JALRERO_API_ENDPOINT") + "/api/" + routeAndQuery,
                new System.Net.Http.StringContent(jsonBody, System.Text.Encoding.UTF8, "application/json")).GetAwaiter().GetResult();
            Assert.True(response.IsSuccessStatusCode);
        }

        /// <summary>Lets the device take in what reaches it (a hub message) until the condition holds, five seconds at most.</summary>
        protected void WaitFor(Func<bool> condition)
        {
            // 50 rounds of 100 ms give the five seconds; the final assert reports a condition
            // still false.
            for (var i = 0; i < 50 && !condition(); i++)
            {
                Device.Idle();
                Thread.Sleep(100);
            }
            Assert.True(condition());
        }

        /// <summary>Taps the menu item with that title on the menu screen.</summary>
        protected void Open(string title)
        {
            var groups = Shown<BrivoVex.Core.ViewModels.Menu.MenuLandingViewModel>().MenuItemGroups.Value.ToList();
            // An unknown title gives index -1, so the lookup below throws.
            var group = groups.FindIndex(x => x.Any(y => y.Title == title));
            Device.Tap("OnMenuItemClickAsync", "MenuItemGroups", $"{group}/{groups[group].FindIndex(x => x.Title == title)}");
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            // Put back in case the device replaced the context.
            SynchronizationContext.SetSynchronizationContext(_testContext);
            // Stopping the API frees its port before the next test.
            _api.StopAsync().GetAwaiter().GetResult();
        }
    }
}

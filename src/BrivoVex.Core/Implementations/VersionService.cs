/*
 * Checks whether the installed app meets the server's required version and starts an update if it
 * doesn't. It also detects the first run after an install or upgrade. The required version is
 * fetched through CtApiRequest under the first dot-separated segment of the assembly name. It is
 * compared by version string first and then by build number. AppHasUpdated keeps the last seen
 * "version_build" string in persistent storage.
 */
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace BrivoVex.Core.Implementations
{
    public class VersionService : IVersionService
    {
        private readonly IMobileAppVersionRequiredApiClient _client;
        private readonly IUserDialogs _userDialogs;
        private readonly JalreRoConfig _config;
        private readonly IAppVersion _appVersion;
        private readonly ICtMobileLogger<VersionService> _logger;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly IPersistentStorageService _storageService;
        /// <summary>
        /// Storage key for the last seen version string, for example "1.4_10".
        /// </summary>
        private const string AppVersionKey = "APP_VERSION";

        public VersionService(IMobileAppVersionRequiredApiClient client, IAppVersion appVersion, IUserDialogs userDialogs, JalreRoConfig config, ICtMobileLogger<VersionService> logger, INetworkConnectivityService connectivityService, IPersistentStorageService storageService)
        {
            _client = client;
            _userDialogs = userDialogs;
            _config = config;
            _logger = logger;
            _appVersion = appVersion;
            _connectivityService = connectivityService;
            _storageService = storageService;
        }

        /// <summary>
        /// In dev builds the check is skipped and reports false unless DebugUpgradeCheck is on.
        /// </summary>
        public Task<bool> UpdateAppIfNeededAsync()
        {
            if (_config.IsDev && !_config.DebugUpgradeCheck)
                return Task.FromResult(false);

            return DoUpdateAppIfNeededAsync();
        }

        /// <summary>
        /// Returns true when the stored value differs from the current one, including the first run
        /// when nothing is stored. It then saves the current value, so a second call in the same
        /// install returns false.
        /// </summary>
        public bool AppHasUpdated()
        {
            var currentVersion = $"{_appVersion.GetVersion()}_{_appVersion.GetBuild()}";
            var cachedVersion = _storageService.Get<string>(AppVersionKey);
            var hasUpdated = cachedVersion != currentVersion;
            if (hasUpdated)
            {
                _storageService.Set<string>(AppVersionKey, currentVersion);
            }
            return hasUpdated;
        }

        private async Task<bool> DoUpdateAppIfNeededAsync()
        {
            var required = await GetRequiredVersionAsync();

            // When no required version comes back, the app is treated as current and no update
            // starts.
            if (required != null)
            {
                var currentVersion = _appVersion.GetVersion();
                var currentBuild = _appVersion.GetBuild();

                // An update is forced when the version is older, or when it is equal but the build
                // is lower. Example: version 1.4 build 10 against required 1.4 build 12 updates,
                // while 1.5 build 3 against 1.4 build 12 does not.
                if (!VersionIsSameOrNewer(currentVersion, required.Version) || (currentVersion == required.Version && currentBuild < required.Build))
                {
                    await _userDialogs.AlertAsync("Please update to a current version of JalreRo.");
                    _appVersion.UpdateApp();
                    // True means an update was started after the user closed the alert.
                    return true;
                }
            }

            return false;
        }

        private Task<MobileAppVersion> GetRequiredVersionAsync()
        {
            var appName = Assembly.GetExecutingAssembly().FullName.Split('.');

            return new CtApiRequest<MobileAppVersion>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithErrorMessage("Unable to get required version number.")
                .SendAsync(() => _client.MobileAppVersionRequired_GetRequiredVersionAsync(appName[0], "1.0-mobile"));
        }

        /// <summary>
        /// Equal strings count as same or newer. When both strings parse as System.Version, the
        /// parsed values are compared, so "2.10" counts as newer than "2.9".
        /// </summary>
        private bool VersionIsSameOrNewer(string version, string required)
        {
            if (version == required)
                return true;

            if (System.Version.TryParse(version, out var parsedVersion) && System.Version.TryParse(required, out var parsedRequired))
                return parsedVersion >= parsedRequired;
            
            // When either string fails to parse, for example a single number such as "3", the
            // strings are compared as text in descending order. The version counts as same or
            // newer if it sorts first.
            var first = new[] { version, required }.OrderByDescending((x) => x).First();
            return version == first;
        }
    }
}

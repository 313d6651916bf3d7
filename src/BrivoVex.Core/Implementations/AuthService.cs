/*
 * Logs a user in with a password grant and keeps the token in persistent storage for its lifetime.
 * It then loads the user and permissions and announces the login with UserLoggedInMessage. Logout
 * removes both stored entries and drops the cached permissions. The token key is shared with the
 * token provider and expiry handler, which read and remove the same entry.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.Models.Messages;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;

namespace BrivoVex.Core.Implementations
{
    public class AuthService : IAuthService
    {
        public const string TokenKey = "ct_auth_token";
        private const string UserInfoKey = "ct_user_info";
        /// <summary>
        /// One static client serves every instance and call.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();

        private readonly JalreRoConfig _config;
        private readonly IPersistentStorageService _persistentStorageService;
        private readonly IMeApiClient _meApiClient;
        private readonly IPermissionsApiClient _permissionsApiClient;
        private readonly IMvxMessenger _messenger;
        private Response _permissions;

        public AuthService(JalreRoConfig config,
            IPersistentStorageService persistentStorageService,
            IMeApiClient meApiClient,
            IPermissionsApiClient permissionsApiClient,
            IMvxMessenger messenger)
        {
            _config = config;
            _persistentStorageService = persistentStorageService;
            _meApiClient = meApiClient;
            _permissionsApiClient = permissionsApiClient;
            _messenger = messenger;
        }

        /// <summary>
        /// Posts a form to the endpoint's /token path. A non-success status throws ApiException
        /// carrying the status code and response body. The token is stored for ExpiresIn seconds,
        /// where a missing value gives a zero lifetime. Settings are loaded before the token is
        /// returned.
        /// </summary>
        public async Task<OAuthToken> LoginAsync(string userName, string password, CancellationToken cancellationToken)
        {
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", userName },
                { "password", password }
            });
            // ConfigureAwait(false) keeps the continuations off the caller's synchronization
            // context.
            var response = await HttpClient.PostAsync($"{_config.ApiEndpoint}/token", form, cancellationToken).ConfigureAwait(false);
            var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                throw new ApiException("Could not log in", (int)response.StatusCode, content, null);
            }

            var token = JsonConvert.DeserializeObject<OAuthToken>(content);
            _persistentStorageService.Set(TokenKey, token, TimeSpan.FromSeconds(token.ExpiresIn.GetValueOrDefault()));
            await LoadSettingsAsync(cancellationToken).ConfigureAwait(false);
            return token;
        }

        public Task LogoutAsync()
        {
            _persistentStorageService.Remove(TokenKey);
            _persistentStorageService.Remove(UserInfoKey);
            _permissions = null;
            return Task.CompletedTask;
        }

        /// <summary>
        /// True only while storage still returns a token, so this follows the stored expiry and the
        /// expiry handler's removal.
        /// </summary>
        public bool IsUserLoggedIn() => _persistentStorageService.Get<OAuthToken>(TokenKey) != null;

        public async Task<Response> GetPermissions()
        {
            // The first call checks four permissions and caches the response. Later calls reuse it
            // until LogoutAsync or LoadSettingsAsync clears it.
            return _permissions ??= await _permissionsApiClient.Permissions_CheckAsync(new[]
            {
                Permissions.Warehousing,
                Permissions.CanUseContainerLookup,
                Permissions.CanAdjustInventory,
                Permissions.CanConfirmAudit
            }, "1.0-mobile").ConfigureAwait(false);
        }

        public async Task LoadSettingsAsync(CancellationToken cancellationToken)
        {
            var user = await _meApiClient.Me_GetAsync("1.0-mobile", cancellationToken).ConfigureAwait(false);
            // Stored without an expiry, unlike the token.
            _persistentStorageService.Set(UserInfoKey, user);
            // Clearing first forces a fresh permission check for the user just loaded.
            _permissions = null;
            await GetPermissions().ConfigureAwait(false);
            // Published after permissions are cached, so subscribers calling GetPermissions get
            // the cached result.
            _messenger.Publish(new UserLoggedInMessage(this, user));
        }
    }
}

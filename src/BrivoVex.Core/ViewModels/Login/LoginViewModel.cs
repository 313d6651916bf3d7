/*
 * Signs a user in with a name and password. When a token comes back, it logs the user and moves to
 * the locations list. The fields start from configured defaults. LoginAsync first runs the rules
 * added in AddValidationRules, then sends the request through a wrapper that shows a loading
 * message and maps errors to dialogs.
 */
using System.Threading;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Locations;
using MvvmCross.Commands;
using MvvmCross.Plugin.FieldBinding;
using Acr.UserDialogs;
using MvvmValidation;

namespace BrivoVex.Core.ViewModels.Login
{
    public class LoginViewModel : BaseViewModel
    {
        readonly IAuthService _authService;
		readonly INavigationWrapperService _navService;
        readonly IUserDialogs _userDialogs;
        readonly ICtMobileLogger _log;
        readonly INetworkConnectivityService _connectivityService;

        public readonly INC<string> UserName;
        public readonly INC<string> Password;

        public LoginViewModel(
			IAuthService authService, 
			INavigationWrapperService navService,
            IUserDialogs userDialogs,
            JalreRoConfig ctConfig,
            ICtMobileLogger<LoginViewModel> logger,
            INetworkConnectivityService connectivityService)
        {
            _authService = authService;
			_navService = navService;
            _userDialogs = userDialogs;
            _log = logger;
            _connectivityService = connectivityService;

            // Null or whitespace-only configured defaults start as empty strings, which the
            // required-field rules reject until the user types.
            UserName = new NC<string>(string.IsNullOrWhiteSpace(ctConfig.DefaultUserName) ? string.Empty : ctConfig.DefaultUserName);
            Password = new NC<string>(string.IsNullOrWhiteSpace(ctConfig.DefaultPassword) ? string.Empty : ctConfig.DefaultPassword);
        }

        public async Task LoginAsync(CancellationToken cancellationToken)
        {			
			// Validate runs the rules from AddValidationRules; if any fails, nothing is sent.
			if (!Validate())
			{
				return;
			}

            // An HTTP 400 shows the invalid-credentials text instead of the generic error. The
            // username is trimmed before sending; the password is sent exactly as typed.
            await new CtApiRequest<OAuthToken>()
                .WithLoadingMessage("Logging In...")
                .WithErrorMessage("Could not log in")
                .WithLogger(_log)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .OnHttpError(400, "Invalid Username Or Password")
                .OnSuccess(async token =>
                {
                    // A null token skips logging and navigation, leaving the user on this screen.
                    if (token != null)
                    {
                        _log.Info("Login", new System.Collections.Generic.Dictionary<string, object>
                        {
                            { "UserName", UserName.Value }
                        });
                        // Tags later log entries with this username.
                        _log.SetUserId(UserName.Value);
						await _navService.Navigate<LocationsListViewModel>(cancellationToken).ConfigureAwait(false);
                    }
                })
				.SendAsync(() => _authService.LoginAsync(UserName.Value.ToString().Trim(), Password.Value, cancellationToken))
				.ConfigureAwait(false);				
		}

		protected override void AddValidationRules(ValidationHelper validator)
		{
			validator.AddRule(nameof(UserName), () =>
			{
				// IsNullOrEmpty lets a whitespace-only value pass this rule.
				return RuleResult.Assert(!string.IsNullOrEmpty(UserName.Value), "Username is required");
			});

			validator.AddRule(nameof(Password), () =>
			{
				return RuleResult.Assert(!string.IsNullOrEmpty(Password.Value), "Password is required");
			});
		}

		public override Task<bool> CanNavigate()
		{
			return Task.FromResult(true);
		}
    }
}

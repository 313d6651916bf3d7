/*
 * Backs the app's main container and navigation menu. It builds menu groups only for a logged-in
 * user, routes login, logout and menu selections through the navigation wrapper, and closes the
 * menu by publishing a message. It also supplies the saved location's name and the user's info for
 * display, and after an app update it reloads auth settings before opening the menu landing page.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.Models.Messages;
using BrivoVex.Core.ViewModels.Login;
using BrivoVex.Core.ViewModels.Menu;
using MvvmCross.Plugin.Messenger;

namespace BrivoVex.Core.Implementations
{
    public class MainContainerViewModelService : IMainContainerViewModelService
    {
        private readonly IMenuItemsProviderService _menuItemsProviderService;
        private readonly INavigationWrapperService _navService;
        private readonly IMvxMessenger _messenger;
        private readonly IAuthService _authService;
        private readonly ILocationsService _locationsService;
        private readonly IUserInfoProviderService _userInfoProviderService;
        private readonly IVersionService _versionService;

        public MainContainerViewModelService(IMenuItemsProviderService menuItemsProviderService,
            INavigationWrapperService navService,
            IMvxMessenger messenger,
            IAuthService authService,
            ILocationsService locationsService,
            IUserInfoProviderService userInfoProviderService,
            IVersionService versionService)
        {
            _menuItemsProviderService = menuItemsProviderService;
            _navService = navService;
            _messenger = messenger;
            _authService = authService;
            _locationsService = locationsService;
            _userInfoProviderService = userInfoProviderService;
            _versionService = versionService;
        }

        /// <summary>
        /// Returns an empty list when logged out without calling the provider, so the provider's
        /// null result for that case is never reached here.
        /// </summary>
        public async Task<List<MenuItemGroup>> GetMenuGroupsAsync() =>
            _authService.IsUserLoggedIn() ? (await _menuItemsProviderService.GetItemsAsync()).AsList() : new List<MenuItemGroup>();

        public async Task OnAuthButtonClickAsync()
        {
            // The logged-out message is published before LogoutAsync is awaited. When no one is
            // logged in, the button only opens the login screen.
            if (_authService.IsUserLoggedIn())
            {
                _messenger.Publish(new UserLoggedOutMessage(this));
                await _authService.LogoutAsync();
            }

            await _navService.Navigate<LoginViewModel>();
            _messenger.Publish(new CloseNavigationMenuMessage(this));
        }

        public async Task GoToViewAsync(MenuItem item)
        {
            // A null item, or an item without a view model type, does nothing, and the menu stays
            // open.
            if (item?.ViewModelType == null)
                return;

            await _navService.Navigate(item.ViewModelType);
            _messenger.Publish(new CloseNavigationMenuMessage(this));
        }

        public bool IsUserLoggedIn() => _authService.IsUserLoggedIn();

        public async Task CheckIfAppUpdatedAsync(CancellationToken cancellationToken)
        {
            // Runs only when the version check reports an update and a user is logged in. Settings
            // finish loading before the landing page is opened.
            if (!_versionService.AppHasUpdated() || !IsUserLoggedIn())
                return;

            await _authService.LoadSettingsAsync(cancellationToken);
            await _navService.Navigate<MenuLandingViewModel>();
        }

        public string GetSelectedLocationButtonText()
        {
            var location = _locationsService.GetVendorsPreferredLocation();

            // With no saved location, the button shows the fixed prompt text instead of a name.
            return location != null ? location.LocationName : @"Select Location";
        }

        public Task OnSelectLocationButtonClickAsync()
        {
            // Unlike the other handlers, this one publishes the menu-close message before
            // navigation starts rather than after it completes.
            _messenger.Publish(new CloseNavigationMenuMessage(this));
            return _navService.Navigate<ViewModels.Locations.LocationsListViewModel>();
        }

        public MeViewModel GetUserInfo() => _userInfoProviderService.GetUserInfo();
    }
}

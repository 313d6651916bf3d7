/*
 * Supplies the menu landing page with the same permission-based menu groups as the main container
 * and navigates to a chosen item, without publishing any menu-close message.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Implementations
{
    public class MenuLandingViewModelService : IMenuLandingViewModelService
    {
        private readonly IMenuItemsProviderService _menuItemsProviderService;
        private readonly INavigationWrapperService _navService;
        private readonly IAuthService _authService;

        public MenuLandingViewModelService(IMenuItemsProviderService menuItemsProviderService,
            INavigationWrapperService navService,
            IAuthService authService)
        {
            _menuItemsProviderService = menuItemsProviderService;
            _navService = navService;
            _authService = authService;
        }

        /// <summary>
        /// Returns an empty list when logged out instead of asking the provider, which would return
        /// null.
        /// </summary>
        public async Task<List<MenuItemGroup>> GetMenuGroupsAsync() =>
            _authService.IsUserLoggedIn() ? (await _menuItemsProviderService.GetItemsAsync()).AsList() : new List<MenuItemGroup>();

        public async Task GoToViewAsync(MenuItem item)
        {
            // Items lacking a view model type are ignored.
            if (item?.ViewModelType == null)
                return;

            await _navService.Navigate(item.ViewModelType);
        }

        public bool IsUserLoggedIn() => _authService.IsUserLoggedIn();
    }
}

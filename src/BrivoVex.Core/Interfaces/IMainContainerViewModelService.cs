/*
 * Declares what the main container screen needs: menu groups, navigation to a menu item, the auth
 * button, login state and a cancellable app-update check. It also covers the location button's
 * text and action, and the current user's info.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BrivoVex.Core.Models;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IMainContainerViewModelService
    {
        Task<List<MenuItemGroup>> GetMenuGroupsAsync();
        Task OnAuthButtonClickAsync();
        Task GoToViewAsync(MenuItem item);
        bool IsUserLoggedIn();
        Task CheckIfAppUpdatedAsync(CancellationToken cancellationToken);
        string GetSelectedLocationButtonText();
        Task OnSelectLocationButtonClickAsync();
        MeViewModel GetUserInfo();
    }
}

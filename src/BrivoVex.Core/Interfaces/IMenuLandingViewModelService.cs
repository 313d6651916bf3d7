/*
 * Declares the menu groups, navigation to a chosen item and the login check for the menu landing
 * screen.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Interfaces
{
    public interface IMenuLandingViewModelService
    {
        Task<List<MenuItemGroup>> GetMenuGroupsAsync();
        Task GoToViewAsync(MenuItem item);
        bool IsUserLoggedIn();
    }
}

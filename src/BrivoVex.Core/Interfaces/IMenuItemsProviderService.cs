/*
 * Declares asynchronous retrieval of the menu's item groups for display.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Interfaces
{
    public interface IMenuItemsProviderService
    {
        Task<IEnumerable<MenuItemGroup>> GetItemsAsync();
    }
}

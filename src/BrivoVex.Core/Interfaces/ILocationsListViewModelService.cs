/*
 * Declares fetching the selectable company locations and handling the choice of one of them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Interfaces
{
    public interface ILocationsListViewModelService
    {
        Task<IEnumerable<CompanyLocationDto>> GetLocationsAsync();
        Task OnLocationSelectedAsync(CompanyLocationDto location);
    }
}

/*
 * Declares reading the vendor's preferred location synchronously and storing a new one
 * asynchronously.
 */
using System.Threading.Tasks;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Interfaces
{
    public interface ILocationsService
    {
        CompanyLocationDto GetVendorsPreferredLocation();
        Task SetVendorsPreferredLocationAsync(CompanyLocationDto location);
    }
}

/*
 * Declares paged retrieval of the loads bound for one destination location id.
 */
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface ILoadsService
    {
        Task<CompanyLoadWMSSimplifiedPagedResponse> GetLoadsForDestinationId(long destinationLocationId, int pageNumber, int pageSize);
    }
}

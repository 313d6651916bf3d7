/*
 * Returns one page of loads that can be assigned to a WMS outbound shipment for a destination
 * location. It forwards the destination id, page number and page size unchanged to the warehousing
 * loads API client and returns its paged response as is.
 */
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;

namespace BrivoVex.Core.Implementations
{
    public class LoadsService : ILoadsService
    {
        private readonly IWarehousingLoadsApiClient _loadsApiClient;
        private readonly INavigationWrapperService _navigationService;

        public LoadsService(IWarehousingLoadsApiClient loadsApiClient, INavigationWrapperService navigationService)
        {
            _loadsApiClient = loadsApiClient;
            _navigationService = navigationService;
        }

        public async Task<CompanyLoadWMSSimplifiedPagedResponse> GetLoadsForDestinationId(long destinationLocationId, int pageNumber, int pageSize)
        {
            return await _loadsApiClient.WarehousingLoads_GetLoadsAvailableToBeAssignedToWMSOutboundShipmentAsync(destinationLocationId: destinationLocationId, pageNumber: pageNumber, pageSize: pageSize);
        }
    }
}

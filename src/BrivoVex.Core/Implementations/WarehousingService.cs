/*
 * Passes pick list queries and actions straight to the pick list API client, adding the
 * "1.0-mobile" api_version to each call and returning the client's task without awaiting it. Only
 * two calls reshape their arguments on the way: the list query's destination filter, and the match
 * call's pick list id and location.
 */
using System;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;

namespace BrivoVex.Core.Implementations
{
    public class WarehousingService : IWarehousingService
    {
        private readonly IWarehousingPickListApiClient _pickListApiClient;

        public WarehousingService(IWarehousingPickListApiClient pickListApiClient)
        {
            _pickListApiClient = pickListApiClient;
        }

        public Task<PickListPagedResponse> GetPickListsAsync(long companyLocationId, int pageNumber, int pageSize, bool mobileOrdering, bool hidePastCompletedPickLists, long destinationLocationId, DateTimeOffset? dueDate)
        {
            return _pickListApiClient.WarehousingPickList_GetPickListsAsync(
                companyLocationId,
                destinationLocationId: destinationLocationId > 0 ? destinationLocationId : (long?)null,
                dueDate: dueDate,
                pageNumber: pageNumber,
                pageSize: pageSize,
                mobileOrdering: mobileOrdering,
                hidePastCompletedPickLists: hidePastCompletedPickLists,
                api_version: "1.0-mobile");
        }

        public Task<PickListFilterOptionsModel> GetPickListsFilterOptionsAsync(long companyLocationId, bool mobileOrdering, bool hidePastCompletedPickLists)
        {
            return _pickListApiClient.WarehousingPickList_GetPickListFilterOptionsAsync(
                companyLocationId,
                mobileOrdering: mobileOrdering,
                hidePastCompletedPickLists: hidePastCompletedPickLists,
                api_version: "1.0-mobile");
        }

        public Task<PickList> GetPickListByIdAsync(long companyLocationId, long pickListId)
        {
            return _pickListApiClient.WarehousingPickList_GetPickListByIdAsync(companyLocationId, pickListId, api_version: "1.0-mobile");
        }

        public Task MatchPickListAsync(long companyLocationId, PickList pickList)
        {
            // This call takes the pick list id first and the location as a string. A pick list
            // whose Id is null sends 0.
            return _pickListApiClient.WarehousingPickList_MatchPickListAsync(pickList.Id.GetValueOrDefault(), companyLocationId.ToString(), api_version: "1.0-mobile");
        }

        public Task<PickListResponseWrapper> PickFullPalletAsync(long companyLocationId, long pickListId, long orderContainerId)
        {
            // The arguments go positionally, in the order this method receives them, followed by
            // the version literal.
            return _pickListApiClient.WarehousingPickList_PickFullPalletAsync(companyLocationId, pickListId, orderContainerId, "1.0-mobile");
        }
    }
}

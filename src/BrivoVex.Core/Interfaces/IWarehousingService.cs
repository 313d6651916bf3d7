/*
 * Declares pick list paging and filter options, lookup by id, matching and full-pallet picking. In
 * WarehousingService, a destinationLocationId of 0 or less is sent as null, and a null due date
 * passes through unchanged.
 */
using System;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IWarehousingService
    {
        Task<PickListPagedResponse> GetPickListsAsync(long companyLocationId, int pageNumber, int pageSize, bool mobileOrdering, bool hidePastCompletedPickLists, long destinationLocationId, DateTimeOffset? dueDate);
        Task<PickListFilterOptionsModel> GetPickListsFilterOptionsAsync(long companyLocationId, bool mobileOrdering, bool hidePastCompletedPickLists);
        Task<PickList> GetPickListByIdAsync(long companyLocationId, long pickListId);
        Task MatchPickListAsync(long companyLocationId, PickList pickList);
        Task<PickListResponseWrapper> PickFullPalletAsync(long companyLocationId, long pickListId, long orderContainerId);
    }
}

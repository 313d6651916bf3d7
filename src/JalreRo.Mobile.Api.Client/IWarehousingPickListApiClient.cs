namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IWarehousingPickListApiClient
    {
        /// <summary>Get Pick Lists for company location, warehouse and destination, due date</summary>
        /// <param name="destinationLocationId" na=""></param>
        /// <param name="dueDate" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <param name="start" na=""></param>
        /// <param name="end" na=""></param>
        /// <param name="pickListStatusIds" na=""></param>
        /// <param name="search" na=""></param>
        /// <param name="export" na=""></param>
        /// <param name="mobileOrdering" na=""></param>
        /// <param name="hidePastCompletedPickLists" na=""></param>
        /// <param name="noSort" na=""></param>
        /// <param name="documentVersion" na=""></param>
        /// <param name="isRfc" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<PickListPagedResponse> WarehousingPickList_GetPickListsAsync(long companyLocationId, long? warehouseLocationId = null, long? destinationLocationId = null, System.DateTimeOffset? dueDate = null, int? pageNumber = null, int? pageSize = null, System.DateTimeOffset? start = null, System.DateTimeOffset? end = null, System.Collections.Generic.IEnumerable<PickListStatus> pickListStatusIds = null, string search = null, bool? export = null, bool? mobileOrdering = null, bool? hidePastCompletedPickLists = null, bool? noSort = null, long? documentVersion = null, bool? isRfc = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get Pick List filter option models based on the provided filters</summary>
        /// <param name="destinationLocationId" na=""></param>
        /// <param name="dueDate" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <param name="start" na=""></param>
        /// <param name="end" na=""></param>
        /// <param name="pickListStatusIds" na=""></param>
        /// <param name="search" na=""></param>
        /// <param name="export" na=""></param>
        /// <param name="mobileOrdering" na=""></param>
        /// <param name="hidePastCompletedPickLists" na=""></param>
        /// <param name="noSort" na=""></param>
        /// <param name="documentVersion" na=""></param>
        /// <param name="isRfc" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<PickListFilterOptionsModel> WarehousingPickList_GetPickListFilterOptionsAsync(long companyLocationId, long? warehouseLocationId = null, long? destinationLocationId = null, System.DateTimeOffset? dueDate = null, int? pageNumber = null, int? pageSize = null, System.DateTimeOffset? start = null, System.DateTimeOffset? end = null, System.Collections.Generic.IEnumerable<PickListStatus> pickListStatusIds = null, string search = null, bool? export = null, bool? mobileOrdering = null, bool? hidePastCompletedPickLists = null, bool? noSort = null, long? documentVersion = null, bool? isRfc = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>[No longer in use] Match Pick Lists in warehouse by store location id + week date</summary>
        /// <param name="storeLocationId" na=""></param>
        /// <param name="weekDate" na=""></param>
        /// <param name="force" na=""></param>
        /// <param name="doUnassignLines" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        [System.Obsolete]
        System.Threading.Tasks.Task WarehousingPickList_MatchPickListsAsync(long companyLocationId, long? storeLocationId = null, System.DateTimeOffset? weekDate = null, bool? force = null, bool? doUnassignLines = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Match Pick List in warehouse by pick list id</summary>
        /// <param name="pickListId" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="force" na=""></param>
        /// <param name="doUnassignLines" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task WarehousingPickList_MatchPickListAsync(long pickListId, string companyLocationId, bool? force = null, bool? doUnassignLines = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Unassign flooring groups from pick lists</summary>
        /// <param name="pickListId" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task WarehousingPickList_UnassignPickListsAsync(long pickListId, string companyLocationId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Pick a pick list item to container</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="pickListId" na=""></param>
        /// <param name="pickListItemId" na=""></param>
        /// <param name="pickListItemOrderId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingPickList_PickItemToContainerAsync(long companyLocationId, long pickListId, long pickListItemId, long pickListItemOrderId, string api_version = null, ContainerQuantity body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Set OrderContainer to NotFound</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="pickListId" na=""></param>
        /// <param name="pickListItemId" na=""></param>
        /// <param name="pickListItemOrderId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingPickList_SetOrderNotFoundAsync(long companyLocationId, long pickListId, long pickListItemId, long pickListItemOrderId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Pick Full Pallet to Pick List</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="pickListId" na=""></param>
        /// <param name="orderContainerId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<PickListResponseWrapper> WarehousingPickList_PickFullPalletAsync(long companyLocationId, long pickListId, long orderContainerId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get Pick List By Id</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="pickListId" na=""></param>
        /// <param name="export" na=""></param>
        /// <param name="exportTimeZone" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<PickList> WarehousingPickList_GetPickListByIdAsync(long companyLocationId, long pickListId, bool? export = null, string exportTimeZone = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Update Pick List Status and/or Due Date by Id</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="pickListId" na=""></param>
        /// <param name="body" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<PickList> WarehousingPickList_UpdatePickListStatusAndDueDateAsync(long companyLocationId, long pickListId, string api_version = null, WarehousingUpdatePickListModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Reset locations test data</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="locationNumber" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task WarehousingPickList_ResetTestDataAsync(string companyLocationId, string locationNumber = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Switch pick list order container</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<PickListItemOrderResponseWrapper> WarehousingPickList_SwitchPickListOrderLpnAsync(long companyLocationId, string api_version = null, WarehousingSwitchPickListOrderLpnModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IWarehousingChaseListApiClient
    {
        /// <summary>Get Chase Lists for company location and warehouse</summary>
        /// <param name="warehouseLocationId" na=""></param>
        /// <param name="destinationLocationId" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <param name="start" na=""></param>
        /// <param name="end" na=""></param>
        /// <param name="search" na=""></param>
        /// <param name="statusIds" na=""></param>
        /// <param name="warehouseLocationIds" na=""></param>
        /// <param name="export" na=""></param>
        /// <param name="documentVersion" na=""></param>
        /// <param name="assignedPickListId" na=""></param>
        /// <param name="itemId" na=""></param>
        /// <param name="pickListId" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ChaseListItemPagedResponse> WarehousingChaseList_GetChaseListsAsync(long companyLocationId, long? warehouseLocationId = null, long? destinationLocationId = null, int? pageNumber = null, int? pageSize = null, System.DateTimeOffset? start = null, System.DateTimeOffset? end = null, string search = null, ChaseListSortType? sortType = null, System.Collections.Generic.IEnumerable<ChaseListItemStatus> statusIds = null, System.Collections.Generic.IEnumerable<long> warehouseLocationIds = null, bool? export = null, long? documentVersion = null, long? assignedPickListId = null, long? itemId = null, long? pickListId = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Updates chase list items, primarily by completing them.
        /// </summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingChaseList_UpdateChaseListItemsAsync(string companyLocationId, string api_version = null, System.Collections.Generic.IEnumerable<ChaseListItem> body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IOrderContainersApiClient
    {
        /// <summary>Get containers for a location</summary>
        /// <param name="companyLocationIdPath" na=""></param>
        /// <param name="isOpen" na=""></param>
        /// <param name="dispositionTypes" na=""></param>
        /// <param name="excludeDispositionTypes" na=""></param>
        /// <param name="start" na=""></param>
        /// <param name="end" na=""></param>
        /// <param name="jalreRoId" na=""></param>
        /// <param name="companyLoadId" na=""></param>
        /// <param name="container" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <param name="itemId" na=""></param>
        /// <param name="filterDateType" na=""></param>
        /// <param name="status" na=""></param>
        /// <param name="type" na=""></param>
        /// <param name="inInventory" na=""></param>
        /// <param name="topLevelCategoryId" na=""></param>
        /// <param name="isIncludeStatusHistory" na=""></param>
        /// <param name="companyLocationIdQuery" na=""></param>
        /// <param name="isGetIntendedDestination" na=""></param>
        /// <param name="isGetWarehouseSlot" na=""></param>
        /// <param name="slotBarcode" na=""></param>
        /// <param name="isGetShipmentProfiles" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<OrderContainerViewModelPagedResponse> OrderContainers_GetContainersForLocationAsync(string companyLocationIdPath, bool? isOpen = null, System.Collections.Generic.IEnumerable<int> dispositionTypes = null, System.Collections.Generic.IEnumerable<int> excludeDispositionTypes = null, System.DateTimeOffset? start = null, System.DateTimeOffset? end = null, string jalreRoId = null, long? companyLoadId = null, string container = null, int? pageNumber = null, int? pageSize = null, long? itemId = null, OrderContainerRequestFilterDateType? filterDateType = null, System.Collections.Generic.IEnumerable<OrderContainerStatus> status = null, System.Collections.Generic.IEnumerable<OrderContainerType> type = null, bool? inInventory = null, int? topLevelCategoryId = null, bool? isIncludeStatusHistory = null, long? companyLocationIdQuery = null, bool? isGetIntendedDestination = null, bool? isGetWarehouseSlot = null, string slotBarcode = null, bool? isGetShipmentProfiles = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get container by ID</summary>
        /// <param name="containerId" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="isGetIntendedDestination" na=""></param>
        /// <param name="isGetShipmentProfiles" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<OrderContainerViewModelWithHistory> OrderContainers_GetContainerByIdAsync(long containerId, string companyLocationId, bool? isGetIntendedDestination = null, bool? isGetShipmentProfiles = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

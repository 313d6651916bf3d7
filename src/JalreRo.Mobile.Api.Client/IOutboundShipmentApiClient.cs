namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IOutboundShipmentApiClient
    {
        /// <summary>
        /// Upserts outbound shipment containers
        /// </summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationRouteId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<OutboundShipmentContainerMergeResultResponseWrapper> OutboundShipment_PutAsync(string companyLocationRouteId, string api_version = null, OutboundShipmentContainer body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get container in outbound shipment</summary>
        /// <param name="start" na=""></param>
        /// <param name="end" na=""></param>
        /// <param name="trailerShippedStartDate" na=""></param>
        /// <param name="container" na=""></param>
        /// <param name="inInventory" na=""></param>
        /// <param name="companyLoadId" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="liquidatorIds" na=""></param>
        /// <param name="statuses" na=""></param>
        /// <param name="search" na=""></param>
        /// <param name="dwellExport" na=""></param>
        /// <param name="export" na=""></param>
        /// <param name="isIncludeStatusHistory" na=""></param>
        /// <param name="filterDateType" na=""></param>
        /// <param name="isGetShipmentProfiles" na=""></param>
        /// <param name="canManageContainerSoldValues" na=""></param>
        /// <param name="shipmentCenterFilterType" na=""></param>
        /// <param name="isOnTheClock" na=""></param>
        /// <param name="isClaimed" na=""></param>
        /// <param name="shipmentCenterOrdering" na=""></param>
        /// <param name="clientTimeZone" na=""></param>
        /// <param name="isGamification" na=""></param>
        /// <param name="openContainerLiquidatorId" na=""></param>
        /// <param name="isShipmentCenterExport" na=""></param>
        /// <param name="isClaimShipments" na=""></param>
        /// <param name="fileName" na=""></param>
        /// <param name="shipmentProfileName" na=""></param>
        /// <param name="dispositions" na=""></param>
        /// <param name="orderContainerTypes" na=""></param>
        /// <param name="isGetWarehouseSlot" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<OutboundShipmentContainerPagedResponse> OutboundShipment_GetAsync(string companyLocationRouteId, System.DateTimeOffset? start = null, System.DateTimeOffset? end = null, System.DateTimeOffset? trailerShippedStartDate = null, string container = null, bool? inInventory = null, long? companyLoadId = null, long? companyLocationId = null, System.Collections.Generic.IEnumerable<long> liquidatorIds = null, System.Collections.Generic.IEnumerable<OrderContainerStatus> statuses = null, string search = null, bool? dwellExport = null, bool? export = null, bool? isIncludeStatusHistory = null, OrderContainerRequestFilterDateType? filterDateType = null, bool? isGetShipmentProfiles = null, bool? canManageContainerSoldValues = null, ShipmentCenterFilterType? shipmentCenterFilterType = null, bool? isOnTheClock = null, bool? isClaimed = null, bool? shipmentCenterOrdering = null, string clientTimeZone = null, bool? isGamification = null, long? openContainerLiquidatorId = null, bool? isShipmentCenterExport = null, bool? isClaimShipments = null, string fileName = null, string shipmentProfileName = null, System.Collections.Generic.IEnumerable<int> dispositions = null, System.Collections.Generic.IEnumerable<OrderContainerType> orderContainerTypes = null, bool? isGetWarehouseSlot = null, int? pageNumber = null, int? pageSize = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get container in outbound shipment by ID</summary>
        /// <param name="id" na=""></param>
        /// <param name="companyLocationRouteId" na=""></param>
        /// <param name="export" na=""></param>
        /// <param name="manifest" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<OutboundShipmentContainerViewModel> OutboundShipment_GetByIdAsync(long id, string companyLocationRouteId, bool? export = null, bool? manifest = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Deletes outbound shipment container By Id
        /// </summary>
        /// <param name="id" na=""></param>
        /// <param name="companyLocationRouteId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task OutboundShipment_DeleteAsync(long id, string companyLocationRouteId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Delete line in outbound shipment container
        /// </summary>
        /// <param name="id">Outbound shipment id</param>
        /// <param name="orderContainerId" na=""></param>
        /// <param name="companyLocationRouteId" na=""></param>
        /// <param name="inventoryContainerId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task OutboundShipment_DeleteLineAsync(long id, long orderContainerId, string companyLocationRouteId, long? inventoryContainerId = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get history of outbound shipment container by ID</summary>
        /// <param name="id" na=""></param>
        /// <param name="companyLocationRouteId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ChangeEventExtended>> OutboundShipment_GetHistoryAsync(long id, string companyLocationRouteId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Complete outbound shipment</summary>
        /// <param name="id">Outbound shipment id</param>
        /// <param name="companyLocationRouteId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task OutboundShipment_CompleteShipmentAsync(long id, string companyLocationRouteId, string api_version = null, CompleteShipmentRequest body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

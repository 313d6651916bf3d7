namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IWarehousingOutboundShipmentsApiClient
    {
        /// <summary>
        /// Get paginated list of outbound shipments that are still pending pick list orders
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<OutboundShipmentContainerWithContainersPagedResponse> WarehousingOutboundShipments_GetOpenWarehousingOutboundShipmentsByWarehouseLocationIdAsync(long companyLocationId, int? pageNumber = null, int? pageSize = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Returns a simplified list of open warehousing outbound shipments
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<WarehousingOutboundShipmentSimplifiedPagedResponse> WarehousingOutboundShipments_GetOpenSimplifiedWarehousingOutboundShipmentsByWarehouseLocationIdAsync(long companyLocationId, int? pageNumber = null, int? pageSize = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Puts a container on the warehousing outbound shipment
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="outboundShipmentId" na=""></param>
        /// <param name="containerName" na=""></param>
        /// <param name="destinationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingOutboundShipments_PutContainerOnWarehousingOutboundShipmentAsync(long companyLocationId, long outboundShipmentId, string containerName, long? destinationId = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Removes a container from the warehousing outbound shipment
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="outboundShipmentId" na=""></param>
        /// <param name="containerName" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingOutboundShipments_RemoveContainerFromWarehousingOutboundShipmentAsync(long companyLocationId, long outboundShipmentId, string containerName, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Returns a warehousing outbound shipment by Id
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="outboundShipmentIdPath" na=""></param>
        /// <param name="outboundShipmentIdQuery" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<OutboundShipmentContainerWithContainers> WarehousingOutboundShipments_GetWarehousingOutboundShipmentByIdAsync(long companyLocationId, string outboundShipmentIdPath, long? outboundShipmentIdQuery = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Returns a simplified warehousing outbound shipment by Id
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="outboundShipmentIdPath" na=""></param>
        /// <param name="outboundShipmentIdQuery" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<WarehousingOutboundShipmentSimplified> WarehousingOutboundShipments_GetSimplifiedWarehousingOutboundShipmentByIdAsync(long companyLocationId, string outboundShipmentIdPath, long? outboundShipmentIdQuery = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Deletes a warehousing outbound shipment by id</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="outboundShipmentId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingOutboundShipments_DeleteWarehousingOutboundShipmentAsync(long companyLocationId, long outboundShipmentId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Completes a warehouse outbound shipment by setting the completed date appropriately
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="body" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingOutboundShipments_CompleteWarehousingOutboundShipmentAsync(long companyLocationId, string api_version = null, CompleteWarehousingOutboundShipmentRequestViewModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Completes a warehouse outbound shipment by setting the completed date appropriately
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="loadId" na=""></param>
        /// <param name="body" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingOutboundShipments_CompleteAndAssignLoadToIndirectDestinationWarehousingOutboundShipmentAsync(long companyLocationId, long? loadId, string api_version = null, CompleteWarehousingOutboundShipmentRequestViewModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// (Legacy name, kept for mobile backwards-compatibility) Completes a warehouse outbound shipment by setting the completed date appropriately
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="loadId" na=""></param>
        /// <param name="body" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        [System.Obsolete]
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingOutboundShipments_CompleteAndAssignLoadToNonStoreDestinationWarehousingOutboundShipmentAsync(long companyLocationId, long? loadId, string api_version = null, CompleteWarehousingOutboundShipmentRequestViewModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IOutboundShipmentsApiClient
    {

        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task OutboundShipments_OptionsAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// get outbound shipments using search and filter criteria paging
        /// </summary>
        /// <param name="location"></param>
        /// <param name="profileName"></param>
        /// <param name="shipmentContainerId"></param>
        /// <param name="search"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task OutboundShipments_GetOutboundShipmentsPagedAndFilteredAsync(string location = null, string profileName = null, long? shipmentContainerId = null, string search = null, int? pageNumber = null, int? pageSize = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// get outbound shipment for an order container
        /// </summary>
        /// <param name="orderContainerId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task OutboundShipments_GetOutboundShipmentAsync(long? orderContainerId, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// get outbound shipment counts by filter for open shipments
        /// </summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task OutboundShipments_GetOutboundShipmentFiltersAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Send Shipment Inquiry</summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task OutboundShipments_SendShipmentInquiryAsync(OutboundShipmentInquiry body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

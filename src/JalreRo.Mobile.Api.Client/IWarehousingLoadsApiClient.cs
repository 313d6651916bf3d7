namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IWarehousingLoadsApiClient
    {
        /// <summary>Get paginated list of loads available to be assigned to outbound shipment</summary>
        /// <param name="destinationLocationId" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<CompanyLoadWMSSimplifiedPagedResponse> WarehousingLoads_GetLoadsAvailableToBeAssignedToWMSOutboundShipmentAsync(long destinationLocationId, int? pageNumber = null, int? pageSize = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IVendorLocationsApiClient
    {
        /// <summary>Get Company locations that associated with vendor's purchaseOrders</summary>
        /// <param name="active" na=""></param>
        /// <param name="usesWarehousing" na=""></param>
        /// <param name="usesReceiving" na=""></param>
        /// <param name="locationTypeIds" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CompanyLocationWithAddressAndHasVendorIntegrations>> VendorLocations_GetDistinctCompanyLocationsAsync(bool? active = null, bool? usesWarehousing = null, bool? usesReceiving = null, System.Collections.Generic.IEnumerable<int> locationTypeIds = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IWarehousingZonesApiClient
    {
        /// <summary>
        /// Gets the active zone matching the barcode at the given company location
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="barcode" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<WarehouseSlotResponseWrapper> WarehousingZones_GetSlotByBarcodeAsync(long companyLocationId, string barcode, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Gets the number of zeros needed for LPNS</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<int> WarehousingZones_GetSlotZeroPadCountAsync(string companyLocationId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

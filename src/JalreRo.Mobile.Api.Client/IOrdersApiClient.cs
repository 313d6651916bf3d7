namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IOrdersApiClient
    {
        /// <summary>
        /// Delete orders by Id
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="orderIds" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_DeleteOrdersAsync(string companyLocationId, System.Collections.Generic.IEnumerable<long> orderIds = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Upserts purchase order
        /// </summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_PutPurchaseOrderAsync(string companyLocationId, string api_version = null, OrderViewModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Merge orders</summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_MergeOrdersAsync(string companyLocationId, string api_version = null, System.Collections.Generic.IEnumerable<OrderViewModel> body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Delete containers by id
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="containerIds" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_DeleteContainersAsync(string companyLocationId, System.Collections.Generic.IEnumerable<long> containerIds = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Merges containers
        /// </summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="doDeleteLines" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<OrderContainerViewModel>> Orders_MergeContainersAsync(string companyLocationId, bool? doDeleteLines = null, string api_version = null, System.Collections.Generic.IEnumerable<OrderContainerViewModel> body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Delete lines by id
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="lineIds" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_DeleteLinesAsync(string companyLocationId, System.Collections.Generic.IEnumerable<long> lineIds = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Merge lines</summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<OrderLineViewModel>> Orders_MergeLinesAsync(string companyLocationId, string api_version = null, System.Collections.Generic.IEnumerable<OrderLineViewModel> body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Merges files
        /// </summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<OrderFileViewModel>> Orders_MergeFilesAsync(string companyLocationId, string api_version = null, System.Collections.Generic.IEnumerable<OrderFileViewModel> body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Delete container file by id
        /// </summary>
        /// <param name="id" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_DeleteContainerFileAsync(long id, string companyLocationId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Change Container Status
        /// </summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_ChangeContainerStatusAsync(string companyLocationId, string api_version = null, OrderContainerStatusChangeViewModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Change Container Liquidators
        /// </summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_ChangeContainerLiquidatorsAsync(string companyLocationId, string api_version = null, OrderContainerLiquidatorChangeViewModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Build purchase order from containers</summary>
        /// <param name="body" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_BuildPurchaseOrderFromContainersAsync(string companyLocationId, string api_version = null, System.Collections.Generic.IEnumerable<long> body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>
        /// Get Container Status
        /// </summary>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Orders_GetContainerStatusAsync(string companyLocationId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

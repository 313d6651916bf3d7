namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]

    public interface IWarehousingInventoryApiClient
    {
        /// <summary>Move container to a new location</summary>
        /// <param name="containerNumber" na=""></param>
        /// <param name="barcode" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingInventory_MoveContainerAsync(long companyLocationId, string containerNumber, string barcode, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Adjust inventory</summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingInventory_AdjustInventoryAsync(long companyLocationId, string api_version = null, WarehousingAdjustInventoryModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Check if container exists</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="containerNumber" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<bool> WarehousingInventory_CheckIfContainerExistsAsync(long companyLocationId, string containerNumber = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Create a new container</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<StringResponseWrapper> WarehousingInventory_CreateContainerAsync(long companyLocationId, string api_version = null, WarehousingCreateContainerModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Delete container by id</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="containerId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task WarehousingInventory_DeleteContainerAsync(long companyLocationId, long containerId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Create a new line</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingInventory_CreateLineAsync(long companyLocationId, string api_version = null, WarehousingCreateLineModel body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Search for items</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="search" na=""></param>
        /// <param name="limit" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<OrderItem>> WarehousingInventory_SearchItemsAsync(long companyLocationId, string search = null, int? limit = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Assigns a destination to a container</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="containerId" na=""></param>
        /// <param name="body" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingInventory_AssignContainerDestinationAsync(long companyLocationId, long containerId, string api_version = null, long? body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Update pallet position</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="containerId" na=""></param>
        /// <param name="body" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingInventory_UpdatePalletPositionsAsync(long companyLocationId, long containerId, string api_version = null, double? body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get all warehouse store locations</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CompanyLocationWithAddress>> WarehousingInventory_GetWarehouseAssociatedStoresAsync(long companyLocationId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get all warehouse associated locations</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CompanyLocationWithAddress>> WarehousingInventory_GetWarehouseAssociatedLocationsAllAsync(long companyLocationId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get all warehouse associated locations based on location type</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="companyLocationTypeId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CompanyLocationWithAddress>> WarehousingInventory_GetWarehouseAssociatedLocationsAsync(long companyLocationId, int companyLocationTypeId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get all warehouse associated locations based on location type for containers</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="companyLocationTypeId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CompanyLocationWithAddress>> WarehousingInventory_GetWarehouseAssociatedLocationsForContainersAsync(long companyLocationId, long companyLocationTypeId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Add audit confirmation container</summary>
        /// <param name="companyLocationId" na=""></param>
        /// <param name="containerId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingInventory_AddAuditConfirmationAsync(long companyLocationId, long containerId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

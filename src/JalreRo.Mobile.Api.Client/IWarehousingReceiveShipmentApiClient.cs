namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IWarehousingReceiveShipmentApiClient
    {
        /// <summary>Upserts ASN Shipment</summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Guid> WarehousingReceiveShipment_MergeAsnAsync(string companyLocationId, string api_version = null, System.Collections.Generic.IEnumerable<ASNLine> body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get ASN shipments</summary>
        /// <param name="id" na=""></param>
        /// <param name="supplierBarcode" na=""></param>
        /// <param name="pONumber" na=""></param>
        /// <param name="storeNumber" na=""></param>
        /// <param name="loadNumber" na=""></param>
        /// <param name="itemNumber" na=""></param>
        /// <param name="componentPallet" na=""></param>
        /// <param name="orderNumber" na=""></param>
        /// <param name="supplierName" na=""></param>
        /// <param name="documentVersion" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<WarehousingReceivedShipmentPagedResponse> WarehousingReceiveShipment_GetAsnAsync(long companyLocationId, System.Guid? id = null, string supplierBarcode = null, string pONumber = null, string storeNumber = null, string loadNumber = null, string itemNumber = null, string componentPallet = null, string orderNumber = null, string supplierName = null, long? documentVersion = null, int? pageNumber = null, int? pageSize = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Upserts Asn shipment for warehousing receiving/inventory</summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Guid> WarehousingReceiveShipment_MergeReceivedShipmentAsync(string companyLocationId, string api_version = null, WarehousingReceivedShipment body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get paginated list of warehousing shipments at the location</summary>
        /// <param name="warehouseLocationId" na=""></param>
        /// <param name="orderNumber" na=""></param>
        /// <param name="supplierBarcode" na=""></param>
        /// <param name="pRONumber" na=""></param>
        /// <param name="wMTLoadId" na=""></param>
        /// <param name="search" na=""></param>
        /// <param name="export" na=""></param>
        /// <param name="noSort" na=""></param>
        /// <param name="documentVersion" na=""></param>
        /// <param name="pageNumber" na=""></param>
        /// <param name="pageSize" na=""></param>
        /// <param name="status" na=""></param>
        /// <param name="startDate" na=""></param>
        /// <param name="endDate" na=""></param>
        /// <param name="hideCompletedShipments" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<WarehousingReceivedShipmentPagedResponse> WarehousingReceiveShipment_GetReceivedShipmentsAsync(long companyLocationId, long? warehouseLocationId = null, string orderNumber = null, string supplierBarcode = null, string pRONumber = null, string wMTLoadId = null, string search = null, bool? export = null, bool? noSort = null, long? documentVersion = null, int? pageNumber = null, int? pageSize = null, ReceivedShipmentStatus? status = null, System.DateTimeOffset? startDate = null, System.DateTimeOffset? endDate = null, bool? hideCompletedShipments = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Delete warehousing received shipment</summary>
        /// <param name="id" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task WarehousingReceiveShipment_DeleteReceivedShipmentAsync(System.Guid id, string companyLocationId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get warehousing received shipment by guid</summary>
        /// <param name="id" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<WarehousingReceivedShipment> WarehousingReceiveShipment_GetReceivedShipmentByGuidAsync(System.Guid id, string companyLocationId, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Update ReceivedShipment - Version Tracking</summary>
        /// <param name="body" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<WarehousingReceivedShipment> WarehousingReceiveShipment_UpdateReceivedShipmentVersionAsync(System.Guid id, string companyLocationId, string api_version = null, System.Collections.Generic.IEnumerable<Operation> body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Receive a pallet from a supplier barcode</summary>
        /// <param name="id" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingReceiveShipment_ReceivePalletFromSupplierBarcodeAsync(System.Guid id, string companyLocationId, string api_version = null, ReceivedPallet body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Receives the rest of the pallets on the supplier barcode recevied shipment</summary>
        /// <param name="id" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingReceiveShipment_ReceivePalletsFromSupplierBarcodeAsync(System.Guid id, string companyLocationId, string api_version = null, string body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Assigns a container and destination to pallet</summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ResponseWrapper> WarehousingReceiveShipment_AssignContainerToPalletAsync(string supplierBarcode, string companyLocationId, string api_version = null, long? body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Update audit pallet quantity</summary>
        /// <param name="id" na=""></param>
        /// <param name="supplierBarcode" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task WarehousingReceiveShipment_UpdateAuditQuantityFromSupplierBarcodeAsync(System.Guid id, string supplierBarcode, string companyLocationId, string api_version = null, ReceivedItem body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Update damage item quantity</summary>
        /// <param name="id" na=""></param>
        /// <param name="supplierBarcode" na=""></param>
        /// <param name="companyLocationId" na=""></param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task WarehousingReceiveShipment_UpdateDamageQuantityFromSupplierBarcodeAsync(System.Guid id, string supplierBarcode, string companyLocationId, string api_version = null, ReceivedItem body = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

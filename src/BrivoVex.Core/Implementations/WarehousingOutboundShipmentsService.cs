/*
 * Wraps the warehousing and outbound shipment API clients for outbound shipment screens: listing
 * open shipments, creating one, adding and removing containers, fetching, deleting and completing
 * shipments. It also navigates to the scan screen. Unlike the other services here, it calls the
 * clients directly without CtApiRequest, so the caller sees failures and must handle them.
 */
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Shipments;
using System.Threading.Tasks;

namespace BrivoVex.Core.Implementations
{
    public class WarehousingOutboundShipmentsService : IWarehousingOutboundShipmentsService
    {
        private readonly IWarehousingOutboundShipmentsApiClient _warehousingOutboundShipmentsApiClient;
        private readonly IOutboundShipmentApiClient _outboundShipmentApiClient;
        private readonly INavigationWrapperService _navigationService;

        public WarehousingOutboundShipmentsService(IWarehousingOutboundShipmentsApiClient warehousingOutboundShipmentsApiClient, IOutboundShipmentApiClient outboundShipmentApiClient, INavigationWrapperService navigationService)
        {
            _warehousingOutboundShipmentsApiClient = warehousingOutboundShipmentsApiClient;
            _outboundShipmentApiClient = outboundShipmentApiClient;
            _navigationService = navigationService;
        }
        /// <summary>
        /// Results are paged by pageNumber and pageSize, as the warehouse location's open shipments
        /// come back in simplified form.
        /// </summary>
        public async Task<WarehousingOutboundShipmentSimplifiedPagedResponse> GetOpenSimplifiedWarehousingOutboundShipmentsByWarehouseLocationIdAsync(long locationId, int pageNumber, int pageSize)
        {
            return await _warehousingOutboundShipmentsApiClient.WarehousingOutboundShipments_GetOpenSimplifiedWarehousingOutboundShipmentsByWarehouseLocationIdAsync(locationId, pageNumber, pageSize);
        }

        /// <summary>
        /// Builds a new open WMS shipment container at the warehouse and sends it through the
        /// outbound shipment PUT. The trailer is sent with Id 0 and only the given trailer number.
        /// The container name is sent empty, and the destination comes from destination.Id, so
        /// destination must be non-null.
        /// </summary>
        public async Task<OutboundShipmentContainerMergeResultResponseWrapper> CreateNewOutboundShipmentAsync(AddOutboundShipmentViewModel view, long warehouseId, string trailerNumber, CompanyLocationDto destination)
        {
            var trailer = new Trailer
            {
                TrailerNumber = trailerNumber,
                Id = 0
            };

            var createOutboundShipmentModel = new OutboundShipmentContainer
            {
                CompanyLocationId = warehouseId,
                OutboundTrailer = trailer,
                Description = "WMS Outbound Shipment",
                Container = "",
                OrderContainerType = OrderContainerType.WmsShipment,
                Status = OrderContainerStatus.WmsShipmentOpen,
                IntendedDestinationId = destination.Id
            };

            // This endpoint takes the warehouse id as a string, so it is converted here.
            return await _outboundShipmentApiClient.OutboundShipment_PutAsync(warehouseId.ToString(), "1.0-mobile", createOutboundShipmentModel);
        }

        public Task GoToScanToOutboundShipmentView(WarehousingOutboundShipmentModel createdContainer)
        {
            return _navigationService.Navigate<ScanToOutboundShipmentViewModel, WarehousingOutboundShipmentModel>(createdContainer);
        }

        /// <summary>
        /// The shipment's Container.ContainerId must have a value, because .Value throws
        /// InvalidOperationException when it is null. Its Destination must also be set, since its
        /// Id is sent as the target.
        /// </summary>
        public async Task<ResponseWrapper> AddContainerToOutboundShipmentAsync(long warehouseId, WarehousingOutboundShipmentModel outboundShipment, string containerName)
        {
            return await _warehousingOutboundShipmentsApiClient.WarehousingOutboundShipments_PutContainerOnWarehousingOutboundShipmentAsync(warehouseId, outboundShipment.Container.ContainerId.Value, containerName, outboundShipment.Destination.Id);
        }
        public async Task<ResponseWrapper> RemoveContainerFromOutboundShipmentAsync(long warehouseId, long outboundShipmentId, string containerName)
        { 
            return await _warehousingOutboundShipmentsApiClient.WarehousingOutboundShipments_RemoveContainerFromWarehousingOutboundShipmentAsync(warehouseId, outboundShipmentId, containerName);
        }

        public async Task<WarehousingOutboundShipmentSimplified> GetSimplifiedOutboundShipmentById(long warehouseId, long outboundShipmentId)
        {
            // The shipment id is sent twice, once as a string and once as a number, matching the
            // two parameters this client method takes.
            return await _warehousingOutboundShipmentsApiClient.WarehousingOutboundShipments_GetSimplifiedWarehousingOutboundShipmentByIdAsync(warehouseId, outboundShipmentId.ToString(), outboundShipmentId).ConfigureAwait(false);
        }

        public async Task DeleteOutboundShipmentAsync(long warehouseId, long outboundShipmentId)
        {
            await _warehousingOutboundShipmentsApiClient.WarehousingOutboundShipments_DeleteWarehousingOutboundShipmentAsync(warehouseId, outboundShipmentId).ConfigureAwait(false);
        }

        public async Task CompleteAndAssignLoadToIndirectDestinationWarehousingOutboundShipmentAsync(long companyLocationId, long loadId, long outboundShipmentId, CompleteWarehousingOutboundShipmentRequestViewModel model)
        {
            // The load is assigned with companyLocationId, loadId and model, and null is sent in
            // the third position.
            await _warehousingOutboundShipmentsApiClient.WarehousingOutboundShipments_CompleteAndAssignLoadToIndirectDestinationWarehousingOutboundShipmentAsync(companyLocationId, loadId, null, model);
        }
    }
}

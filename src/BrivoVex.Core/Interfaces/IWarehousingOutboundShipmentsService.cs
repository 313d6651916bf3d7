/*
 * Declares outbound shipment operations keyed by warehouse id. They cover paging open shipments,
 * creating one from the add view model with a trailer number and destination, and navigating to
 * the scan view. They also cover adding and removing containers by name, fetching one simplified
 * shipment, deleting a shipment and completing it with a load assignment.
 */
using System.Threading.Tasks;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Shipments;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IWarehousingOutboundShipmentsService
    {
        Task<WarehousingOutboundShipmentSimplifiedPagedResponse> GetOpenSimplifiedWarehousingOutboundShipmentsByWarehouseLocationIdAsync(long locationId, int pageNumber, int pageSize);
        /// <summary>
        /// AddOutboundShipmentViewModel calls this with itself, the preferred location's id, the
        /// trimmed trailer number and its chosen destination.
        /// </summary>
        Task<OutboundShipmentContainerMergeResultResponseWrapper> CreateNewOutboundShipmentAsync(AddOutboundShipmentViewModel view, long warehouseId, string trailerNumber, CompanyLocationDto destination);
        Task GoToScanToOutboundShipmentView(WarehousingOutboundShipmentModel createdContainer);
        Task<ResponseWrapper> AddContainerToOutboundShipmentAsync(long warehouseId, WarehousingOutboundShipmentModel outboundShipment, string containerName);
        Task<ResponseWrapper> RemoveContainerFromOutboundShipmentAsync(long warehouseId, long outboundShipmentId, string containerName);
        Task<WarehousingOutboundShipmentSimplified> GetSimplifiedOutboundShipmentById(long warehouseId, long outboundShipmentId);
        Task DeleteOutboundShipmentAsync(long warehouseId, long outboundShipmentId);
        Task CompleteAndAssignLoadToIndirectDestinationWarehousingOutboundShipmentAsync(long companyLocationId, long loadId, long outboundShipmentId, CompleteWarehousingOutboundShipmentRequestViewModel model);
    }
}

/*
 * Declares paged retrieval of received shipments for one warehouse, by page number and page size.
 */
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IWarehousingReceiveShipmentsService
    {
        Task<WarehousingReceivedShipmentPagedResponse> GetReceivedShipmentsAsync(long warehouseId, int pageNumber, int pageSize);
    }
}

/*
 * Declares container lookups by slot barcode or by container number, and item add and edit calls
 * that return a ValidationResult. It also declares a shipment lookup by id and route string, and
 * setting a container's pallet position count.
 */
using System.Threading.Tasks;
using BrivoVex.Core.Models;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IContainerService
    {
        Task<OrderContainerViewModelPagedResponse> GetContainersBySlotBarcodeAsync(long companyLocationId, string slotBarcode);
        Task<OrderContainerViewModelWithPickLists> GetContainerAsync(long locationId, string containerNumber);
        Task<ValidationResult> AddItemToContainerAsync(string container, PickListItemQuantity item);
        Task<ValidationResult> EditContainerItemAsync(PickListItemQuantity item);
        Task<OutboundShipmentContainerViewModel> GetShipmentByIdAsync(long id, string companyLocationRouteId);
        Task<ValidationResult> EditContainerPalletPositionsAsync(long containerId, int palletPositions);
    }
}

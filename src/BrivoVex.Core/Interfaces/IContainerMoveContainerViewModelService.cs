/*
 * Declares a slot lookup by barcode and a container move into a slot, both implemented by
 * ContainerMoveContainerViewModelService with loading and error messages.
 */
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IContainerMoveContainerViewModelService
    {
        Task<WarehouseSlotResponseWrapper> GetSlotAsync(long vendorLocationId, string slotBarcode);
        Task<ResponseWrapper> MoveContainerAsync(long vendorLocationId, string containerNumber, string slotBarcode);
    }
}

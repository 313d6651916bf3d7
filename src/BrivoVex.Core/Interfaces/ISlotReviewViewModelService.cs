/*
 * Declares a container lookup by slot barcode, handling a selected container and showing a
 * not-found message for a slot.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface ISlotReviewViewModelService
    {
        Task<IEnumerable<OrderContainerViewModel>> GetContainersBySlotBarcodeAsync(string slotBarcode);
        Task OnContainerSelectedAsync(OrderContainerViewModel container);
        void ShowSlotNotFoundMessage(string slot);
    }
}

/*
 * Declares a lookup of order containers by a slot or container string, and switching an order to
 * another container.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BrivoVex.Core.Models;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IAlternatePickService
    {
        Task<IEnumerable<OrderContainerViewModel>> GetContainersBySlotOrContainerNumberAsync(long companyLocationId, string slotOrContainer);
        Task<PickListItemOrderResponseWrapper> SwitchContainerAsync(OrderModel order, long orderContainerId);
    }
}

/*
 * Finds containers for an alternate pick from one scanned text, trying it as a slot barcode before
 * trying it as a container number. It can also move a pick list order onto another container at
 * the vendor's preferred location.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Implementations
{
    public class AlternatePickService : IAlternatePickService
    {
        private readonly IOrderContainersApiClient _containersApiClient;
        private readonly IWarehousingPickListApiClient _pickListApiClient;
        private readonly ILocationsService _locationsService;

        public AlternatePickService(IOrderContainersApiClient containersApiClient,
            IWarehousingPickListApiClient pickListApiClient,
            ILocationsService locationsService)
        {
            _containersApiClient = containersApiClient;
            _pickListApiClient = pickListApiClient;
            _locationsService = locationsService;
        }

        /// <summary>
        /// Both queries ask for in-inventory containers and only page 1 of up to 100 rows. The
        /// second query runs only when the first returns no rows, so text that matches no slot
        /// costs two calls. If the second result has null Data, the method returns an empty
        /// sequence rather than null.
        /// </summary>
        public async Task<IEnumerable<OrderContainerViewModel>> GetContainersBySlotOrContainerNumberAsync(long companyLocationId, string slotOrContainer)
        {
            var bySlot = await _containersApiClient.OrderContainers_GetContainersForLocationAsync(
                companyLocationIdPath: companyLocationId.ToString(),
                slotBarcode: slotOrContainer,
                inInventory: true,
                pageNumber: 1,
                pageSize: 100);
            if (bySlot.Data?.Any() == true)
            {
                return bySlot.Data;
            }

            var byContainer = await _containersApiClient.OrderContainers_GetContainersForLocationAsync(
                companyLocationIdPath: companyLocationId.ToString(),
                container: slotOrContainer,
                inInventory: true,
                pageNumber: 1,
                pageSize: 100);
            return byContainer.Data ?? Enumerable.Empty<OrderContainerViewModel>();
        }

        public Task<PickListItemOrderResponseWrapper> SwitchContainerAsync(OrderModel order, long orderContainerId)
        {
            // A preferred location must already be selected, since its Id is read directly;
            // HasLocationSelected can check this first.
            return _pickListApiClient.WarehousingPickList_SwitchPickListOrderLpnAsync(
                _locationsService.GetVendorsPreferredLocation().Id,
                "1.0-mobile",
                new WarehousingSwitchPickListOrderLpnModel
                {
                    PickListItemOrderId = order.Order.PickListItemOrderId,
                    OrderContainerId = orderContainerId
                });
        }
    }
}

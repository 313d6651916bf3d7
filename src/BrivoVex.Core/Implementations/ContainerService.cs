/*
 * Wraps the mobile API clients for order containers, pick lists, warehouse inventory and outbound
 * shipments, and turns their responses into the models and ValidationResult values the app uses.
 * The container lookup finds a container by number, then fetches each pick list its lines
 * reference and joins them back to those lines. Writes run against the vendor's preferred location
 * from ILocationsService and send the "1.0-mobile" API version. They turn both error responses and
 * ApiException failures into ValidationResult.Error instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Implementations
{
    public class ContainerService : IContainerService
    {
        private readonly IOrderContainersApiClient _containersApiClient;
        private readonly IOutboundShipmentApiClient _shipmentClient;
        private readonly IWarehousingPickListApiClient _warehousingApiClient;
        private readonly IWarehousingInventoryApiClient _warehousingInventoryApiClient;
        private readonly ILocationsService _locationsService;
        private readonly ICtMobileLogger _logger;
        public ContainerService(
            IOrderContainersApiClient containersApiClient
            , IOutboundShipmentApiClient shipmentClient
            , IWarehousingPickListApiClient warehousingApiClient
            , IWarehousingInventoryApiClient warehousingInventoryApiClient
            , ILocationsService locationsService
            , ICtMobileLogger<ContainerService> logger)
        {
            _containersApiClient = containersApiClient;
            _shipmentClient = shipmentClient;
            _warehousingApiClient = warehousingApiClient;
            _warehousingInventoryApiClient = warehousingInventoryApiClient;
            _locationsService = locationsService;
            _logger = logger;
        }

        /// <summary>
        /// Passes the barcode through Common.TrimFieldTerminator and uses it as the slot filter. It
        /// requests page 1 with a page size of 32767 so the matching containers come back in a
        /// single call rather than over several pages.
        /// </summary>
        public async Task<OrderContainerViewModelPagedResponse> GetContainersBySlotBarcodeAsync(long companyLocationId, string slotBarcode)
        {
            var locationId = companyLocationId.ToString();
            var slotNumber = Common.TrimFieldTerminator(slotBarcode);
            var response = await _containersApiClient.OrderContainers_GetContainersForLocationAsync(
               companyLocationIdPath: locationId
               , slotBarcode: slotNumber
               , pageNumber: 1
               , pageSize: 32767
           );
            //Filter the code above to only return the orderContainers where Lines >0 as these are the containers that needs to be picked
            var data = response.Data.Where(q => q.Lines.Count > 0).ToList();
            // The same response object is returned with only Data replaced by the filtered list,
            // and its other fields stay as the API returned them.
            response.Data = data;
            return response;
        }

        /// <summary>
        /// Looks up in-inventory WMS containers at the location by container number, takes the
        /// first match, and returns null when none is found. For a found container, it loads the
        /// pick lists its lines reference and pairs each line with its pick list and pick-list
        /// item.
        /// </summary>
        public async Task<OrderContainerViewModelWithPickLists> GetContainerAsync(long locationId, string containerNumber)
        {
            var container = (
                await _containersApiClient.OrderContainers_GetContainersForLocationAsync(
                    companyLocationIdPath: locationId.ToString()
                    , inInventory: true
                    , pageNumber: 1
                    , pageSize: int.MaxValue
                    , container: containerNumber
                    , type: new[] { OrderContainerType.Wms }

                )).Data?.FirstOrDefault();

            if (container is null)
                return null;

            // A null PickListId compares false against zero, so lines without a pick list drop
            // out. Distinct means each pick list is requested once: lines with PickListId 5, 5, 7
            // and null yield [5, 7] and two API calls.
            var pickListIds = (container.Lines ?? Enumerable.Empty<OrderLineViewModel>())
                .Where(x => x.PickListId > 0)
                .Select(x => x.PickListId.Value)
                .Distinct()
                .ToArray();

            var pickLists = new List<PickList>();
            // Pick lists are fetched one after another; a null result is skipped, so lines
            // pointing at it get no PickList.
            foreach (var pickListId in pickListIds)
            {
                var pickList = await _warehousingApiClient.WarehousingPickList_GetPickListByIdAsync(
                   locationId
                    , pickListId
                );

                if (pickList != null)
                    pickLists.Add(pickList);
            }

            // Gives one entry per container line, in order. PickList is the loaded pick list whose
            // Id equals the line's PickListId. PickListLineItem is that pick list's first item
            // whose OrderItemId equals the line's item id, and either is null when nothing
            // matches.
            var linesWithPickLists = (container.Lines ?? Enumerable.Empty<OrderLineViewModel>())
                .Select(line => new { line, pickList = pickLists.FirstOrDefault(y => y.Id == line.PickListId) })
                .Select(x => new { x.line, x.pickList, pickListLineItem = x.pickList?.Items?.FirstOrDefault(y => y.OrderItemId == x.line?.Item?.Item?.Id) })
                .Select(x => new OrderLineViewModelWithPickList
                {
                    Line = x.line
                    , PickList = x.pickList
                    , PickListLineItem = x.pickListLineItem
                    , IntendedDestinationFormattedAddress = x.line?.IntendedDestination?.LocationName
                }).ToArray();
            return new OrderContainerViewModelWithPickLists { Container = container, LinesWithPickLists = linesWithPickLists };
        }

        /// <summary>
        /// Delegates with isTotal false, using the container argument as the destination.
        /// </summary>
        public Task<ValidationResult> AddItemToContainerAsync(string container, PickListItemQuantity item)
        {
            return PickItemToContainerAsync(container, item, false);
        }

        /// <summary>
        /// Delegates with isTotal true and reads the destination container from the item itself.
        /// </summary>
        public Task<ValidationResult> EditContainerItemAsync(PickListItemQuantity item)
        {
            return PickItemToContainerAsync(item.Container, item, true);
        }

        /// <summary>
        /// Posts a ContainerQuantity carrying the container, QuantityPicking and isTotal against
        /// the pick list, pick-list item and order the item identifies. Any missing ID is sent as 0
        /// through the ?? default fallbacks.
        /// </summary>
        private async Task<ValidationResult> PickItemToContainerAsync(string container, PickListItemQuantity item, bool isTotal)
        {
            try
            {
                var locationId = _locationsService.GetVendorsPreferredLocation().Id;
                var result = await _warehousingApiClient.WarehousingPickList_PickItemToContainerAsync(
                    companyLocationId: locationId,
                    pickListId: item.PickList.Id ?? default,
                    pickListItemId: item.Item.PickListItemId ?? default,
                    pickListItemOrderId: item.Order.PickListItemOrderId ?? default,
                    api_version: "1.0-mobile",
                    body: new ContainerQuantity()
                    {
                        Container = container,
                        Quantity = item.QuantityPicking,
                        IsTotal = isTotal
                    }
                );
                // Comparing to true makes a null IsError count as success; all error messages are
                // joined into one newline-separated string.
                if (result.IsError == true)
                {
                    return ValidationResult.Error(string.Join(Environment.NewLine, result.ErrorMessages));
                }

                return ValidationResult.Valid();
            }
            catch (ApiException ex)
            {
                // Only ApiException is caught and logged with the request details, and other
                // exceptions reach the caller. The returned message is fixed and leaves out the
                // exception text.
                _logger.Error("Pick Item to Container Failed", ex, new Dictionary<string, object>()
                {
                    {"service", nameof(ContainerService)}
                    ,{"method", nameof(AddItemToContainerAsync)}
                    ,{"container", container}
                    ,{"item", item?.Item?.Item?.Name ?? ""}
                    ,{"pickListId", $"{item?.PickList?.Id}"}
                    ,{"quantity", $"{item?.QuantityPicking}"}
                    ,{"pickListItemId", $"{item?.Item?.PickListItemId}"}
                    ,{"isTotal", $"{isTotal}"}
                });
                return ValidationResult.Error("Scan to container failed");
            }
        }

        public Task<OutboundShipmentContainerViewModel> GetShipmentByIdAsync(long id, string companyLocationRouteId)
        {
            // Passes straight through to the shipment client with no error handling.
            return _shipmentClient.OutboundShipment_GetByIdAsync(id, companyLocationRouteId);
        }

        /// <summary>
        /// Sends the new pallet-position count for the container at the preferred location. Errors
        /// are handled as on the pick path: error responses become their joined messages, and
        /// ApiException is logged and becomes a fixed message.
        /// </summary>
        public async Task<ValidationResult> EditContainerPalletPositionsAsync(long containerId, int palletPositions)
        {
            try
            {
                var locationId = _locationsService.GetVendorsPreferredLocation().Id;
                var result = await _warehousingInventoryApiClient.WarehousingInventory_UpdatePalletPositionsAsync(
                    companyLocationId: locationId,
                    containerId: containerId,
                    api_version: "1.0-mobile",
                    body: palletPositions
                );
                return result.IsError == true
                    ? ValidationResult.Error(string.Join(Environment.NewLine, result.ErrorMessages))
                    : ValidationResult.Valid();
            }
            catch (ApiException ex)
            {
                _logger.Error("Update Container Pallet Positions Failed", ex, new Dictionary<string, object>()
                {
                    {"service", nameof(ContainerService)}
                    ,{"method", nameof(EditContainerPalletPositionsAsync)}
                    ,{"containerId", containerId}
                    ,{"palletPositions", $"{palletPositions}"}
                });
                return ValidationResult.Error("Update Container Pallet Positions Failed");
            }
        }
    }
}

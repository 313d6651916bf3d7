/*
 * Lets the user pick an order from an alternate container. A scanned slot or container number is
 * looked up at the vendor's preferred location, each container returned is checked against the
 * order, and the results are split into valid and invalid lists. Prepare stores the order,
 * Initialize subscribes to ScannedValue changes, and ViewDestroy unsubscribes, so scans are
 * handled only between those calls. Choosing a container asks the alternate pick service to switch
 * the order to it, and the view closes with the service's response as its result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Base;
using MvvmCross.Plugin.FieldBinding;
using Serilog;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.ViewModels.PickLists
{
    public class AlternatePickViewModel : BaseViewModel<OrderModel, PickListItemOrderResponseWrapper>
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IAlternatePickService _alternatePickService;
        private readonly IBarcodeScannerService _barcodeService;

        /// <summary>
        /// Set in Prepare. ValidateContainer reads its Order, Item and DestinationLocationId, so it
        /// must be set before any scan is handled.
        /// </summary>
        public readonly INC<OrderModel> Order = new NC<OrderModel>();
        public readonly INCList<OrderContainerViewModelWithMessage> ValidContainers = new NCList<OrderContainerViewModelWithMessage>(new List<OrderContainerViewModelWithMessage>());
        public readonly INCList<OrderContainerViewModelWithMessage> InvalidContainers = new NCList<OrderContainerViewModelWithMessage>(new List<OrderContainerViewModelWithMessage>());
        public readonly INCString ScannedValue = new NCString();
        public readonly INC<bool> HasContainers = new NC<bool>(false);
        public readonly INCString Message = new NCString();

        public AlternatePickViewModel(
            INavigationWrapperService navigationService,
            ILocationsService locationsService,
            IAlternatePickService alternatePickService,
            IBarcodeScannerService barcodeService)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _alternatePickService = alternatePickService;
            _barcodeService = barcodeService;
        }

        public override void Prepare(OrderModel order)
        {
            Order.Value = order;
        }

        public override async Task Initialize()
        {
            // Every change to the scanned text, whether typed or from the camera, runs a lookup
            // attempt.
            ScannedValue.Changed += OnContainerScannedAsync;
            
            await base.Initialize();
        }
        
        public override void ViewDestroy(bool viewFinishing = true)
        {
            ScannedValue.Changed -= OnContainerScannedAsync;
        }

        Task CloseAsync(PickListItemOrderResponseWrapper model) 
            => _navigationService.Close<PickListItemOrderResponseWrapper>(this, model);

        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
        }
        
        public async void OnContainerScannedAsync(object sender = null, EventArgs e = null)
        {
            await GetContainersAsync();
        }

        public async Task ScanWithCameraAsync()
        {
            // The camera result goes through ScannedValue, so it follows the same Changed path as
            // a manual scan.
            ScannedValue.Value = await _barcodeService.ScanBarcodeAsync(true, 3000);
        }

        public async Task ContainerSelectedAsync(OrderContainerViewModelWithMessage orderContainer)
        {
            // A null selection, or one without a container, is sent as container id 0.
            var response = await _alternatePickService.SwitchContainerAsync(Order.Value, orderContainer?.Container?.Id ?? 0);
            await CloseAsync(response);
        }

        public async Task GetContainersAsync()
        {
            var scannedValue = ScannedValue.Value;
            // Input is ignored until the scanned text ends with the field terminator, so partial
            // scanner input does not start a lookup.
            if (scannedValue == null || !scannedValue.EndsWithFieldTerminator()) 
                return;

            var trimmed = scannedValue.Trim();
            ScannedValue.Value = trimmed;
            if (string.IsNullOrWhiteSpace(trimmed))
                return;
            
            // Reset things
            ScannedValue.Value = null;
            Message.Value = null;
            ValidContainers.Value = new List<OrderContainerViewModelWithMessage>();
            InvalidContainers.Value = new List<OrderContainerViewModelWithMessage>();
            
            var preferredLocation = _locationsService.GetVendorsPreferredLocation();
            // The terminator is removed only for the request. The whitespace-trimmed text is what
            // gets tested above.
            var containers = await _alternatePickService.GetContainersBySlotOrContainerNumberAsync(preferredLocation.Id, trimmed.TrimFieldTerminator());
            // Invalid containers are kept too, so InvalidContainers can show why each one was
            // rejected.
            var containersWithMessages = containers.Select(ValidateContainer).ToList();
            
            HasContainers.Value = containersWithMessages.Any();
            if (HasContainers.Value)
            {
                ValidContainers.Value = containersWithMessages.Where(x => x.IsValid).ToList();
                InvalidContainers.Value = containersWithMessages.Where(x => !x.IsValid).ToList();
            }
            else
            {
                Message.Value = "No containers found.";
            }
        }

        /// <summary>
        /// Runs the checks in order and returns at the first failure, with IsValid false and that
        /// check's message. Only a container that passes all five checks gets IsValid,
        /// IsFullPalletPick and LineQuantity set. PickQuantity falls back to 0 when the order has
        /// no expected quantity. In that case the quantity comparisons below are false, so those
        /// two checks pass.
        /// </summary>
        private OrderContainerViewModelWithMessage ValidateContainer(OrderContainerViewModel container)
        {
            var message = new OrderContainerViewModelWithMessage
            {
                Container = container,
                IsValid = false,
                Message = null,
                PickQuantity = Order.Value.Order.QuantityExpected ?? 0,
                IsFullPalletPick = false,
                ItemDescription = Order.Value.Item.Item.Description,
                LineQuantity = 0
            };
            
            if (!container.OrderContainerStatus.In(new OrderContainerStatus?[] { OrderContainerStatus.WmsPutaway, OrderContainerStatus.WmsReplenishment })) { message.Message = "The selected container is not in a put away or replenishment slot";
                return message;
            }

            var lines = container.Lines.Where(x => x.Item.Id == Order.Value.Item.OrderItemId);
            if (!lines.Any())
            {
                message.Message = "The selected container does not contain the correct item";
                return message;
            }
            
            // Example: with 10 expected and matching lines of 6 and 6, the total is 12 and this
            // check passes. If only the 6-unit line has neither a pick list nor a pick list item,
            // the next check fails because 6 is less than 10.
            var totalQuantity = lines.Sum(item => item.Quantity);
            if (totalQuantity < Order.Value.Order.QuantityExpected)
            {
                message.Message = "The selected container does not have enough qty to satisfy the pick";
                return message;
            }
            
            // Keeps the matching lines that have no pick list and no pick list item. Only their
            // quantity counts toward the expected amount.
            var containerLinesAllocatedToOtherPicks = lines.Where(x => x.PickListId == null && x.PickListItemId == null);
            var allocatedQuantity = containerLinesAllocatedToOtherPicks.Sum(item => item.Quantity);
            if (allocatedQuantity < Order.Value.Order.QuantityExpected)
            {
                message.Message = "The container's qty is allocated to other picks and cannot be used";
                return message;
            }

            // Keeps those lines whose intended destination is unset or equals the order's
            // destination location.
            var linesDestinedForOtherLocation = containerLinesAllocatedToOtherPicks.Where(x =>
                (x.IntendedDestinationId != null && x.IntendedDestinationId == Order.Value.DestinationLocationId) || 
                x.IntendedDestinationId == null);
            if (!linesDestinedForOtherLocation.Any())
            {
                message.Message = "The selected container is assigned to a different store";
                return message;
            }
            
            message.IsValid = true;

            // Counts every line in the container, not just the matching item. A single line whose
            // quantity equals the expected quantity marks a full pallet pick.
            message.IsFullPalletPick = container.Lines.Count() == 1 && container.Lines.First().Quantity == Order.Value.Order.QuantityExpected;
            // Uses the quantity of the first line that passed the destination filter. That line
            // exists because the check above would have returned otherwise.
            message.LineQuantity = (long) linesDestinedForOtherLocation.First().Quantity;
            
            return message;
        }
    }
}

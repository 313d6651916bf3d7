/*
 * Looks up a warehouse container by a scanned or passed-in number and shows its slot, status,
 * staged shipment, pallet positions and last audit. It also lets permitted users change line
 * quantities, add items, assign or remove a destination, edit pallet positions and confirm an
 * audit. Prepare can seed the container number and return details before Initialize runs.
 * Initialize loads permissions and the pallet-position flag, subscribes to scan changes and does
 * the first fetch. A scan that ends in a field terminator copies the number to
 * CurrentContainerNumber and reloads. Quantity edits, item additions, destination changes and
 * audit confirmations call the inventory API through CtApiRequest, then refresh every bound field
 * with GetContainerAsync.
 */
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace BrivoVex.Core.ViewModels.Containers
{
    public class ContainerLookupViewModel : BaseViewModel<ContainerViewModelParms>
    {
        private readonly IAuthService _authService;
        private readonly IContainerService _containerService;
        private readonly ILocationsService _locationsService;
        private readonly Acr.UserDialogs.IUserDialogs _userDialogs;
        private readonly IBarcodeScannerService _barcodeService;
        private readonly INavigationWrapperService _navigationService;
        private readonly IWarehousingInventoryApiClient _inventoryApiClient;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly IFeatureFlagsProviderService _featureFlagsService;
        /// <summary>
        /// Set only in Prepare when a non-blank container number was passed. When present, its
        /// ReturnedFromLocationId and ReturnType are copied into the adjust and create-line
        /// requests.
        /// </summary>
        private ContainerViewModelParms _containerLookupViewModelParms;

        /// <summary>
        /// Starts false and is filled from permissions in Initialize. It gates EditLineAsync and
        /// AddItemAsync, and it is one of the conditions for CanAssignDestination.
        /// </summary>
        public readonly MvvmCross.Plugin.FieldBinding.INC<bool> CanAdjustInventory = new MvvmCross.Plugin.FieldBinding.NC<bool>(false);
        /// <summary>
        /// Recomputed on every GetContainerAsync from permission, container status and slot
        /// destination.
        /// </summary>
        public readonly MvvmCross.Plugin.FieldBinding.INC<bool> CanAssignDestination = new MvvmCross.Plugin.FieldBinding.NC<bool>(false);
        /// <summary>
        /// Holds the alert text that AssignDestinationAsync shows when assignment is refused. It is
        /// null whenever assignment is allowed or no container was loaded.
        /// </summary>
        public readonly MvvmCross.Plugin.FieldBinding.INCString AssignDestinationErrorReason = new MvvmCross.Plugin.FieldBinding.NCString();
        /// <summary>
        /// Input field for scanner or keyboard entry; its Changed event drives the lookup, and it
        /// is cleared once a value is accepted.
        /// </summary>
        public readonly MvvmCross.Plugin.FieldBinding.INCString ScannedContainerNumber = new MvvmCross.Plugin.FieldBinding.NCString();
        /// <summary>
        /// The number GetContainerAsync actually queries; a blank value skips the API call.
        /// </summary>
        public readonly MvvmCross.Plugin.FieldBinding.INCString CurrentContainerNumber = new MvvmCross.Plugin.FieldBinding.NCString();
        public readonly MvvmCross.Plugin.FieldBinding.INCString StagedShipmentNumber = new MvvmCross.Plugin.FieldBinding.NCString();
        public readonly MvvmCross.Plugin.FieldBinding.INCString Zone = new MvvmCross.Plugin.FieldBinding.NCString();
        public readonly MvvmCross.Plugin.FieldBinding.INCString Slot = new MvvmCross.Plugin.FieldBinding.NCString();
        public readonly MvvmCross.Plugin.FieldBinding.INCString Status = new MvvmCross.Plugin.FieldBinding.NCString();
        public readonly MvvmCross.Plugin.FieldBinding.INCString ReturnedFromLocationName = new MvvmCross.Plugin.FieldBinding.NCString();
        public readonly MvvmCross.Plugin.FieldBinding.INCString ReturnType = new MvvmCross.Plugin.FieldBinding.NCString();
        /// <summary>
        /// Seeded by Prepare, overwritten by each lookup, and changed locally by
        /// ConfirmPalletPositionsAsync without any API call.
        /// </summary>
        public readonly MvvmCross.Plugin.FieldBinding.INC<int?> PalletPositions = new MvvmCross.Plugin.FieldBinding.NC<int?>();
        public readonly MvvmCross.Plugin.FieldBinding.INC<bool> HasReturnType = new MvvmCross.Plugin.FieldBinding.NC<bool>();
        public readonly MvvmCross.Plugin.FieldBinding.INC<bool> HasReturnedFromLocation = new MvvmCross.Plugin.FieldBinding.NC<bool>();
        /// <summary>
        /// This flag and the two below are derived together in GetContainerAsync; for a blank
        /// number all three are false.
        /// </summary>
        public readonly MvvmCross.Plugin.FieldBinding.INC<bool> ContainerIsScanned = new MvvmCross.Plugin.FieldBinding.NC<bool>();
        public readonly MvvmCross.Plugin.FieldBinding.INC<bool> ContainerIsFound = new MvvmCross.Plugin.FieldBinding.NC<bool>();
        public readonly MvvmCross.Plugin.FieldBinding.INC<bool> ContainerIsNotFound = new MvvmCross.Plugin.FieldBinding.NC<bool>();
        public readonly MvvmCross.Plugin.FieldBinding.INC<bool> PalletPositionsRequired = new MvvmCross.Plugin.FieldBinding.NC<bool>();
        public readonly MvvmCross.Plugin.FieldBinding.INC<OrderContainerViewModelWithPickLists> CurrentContainer = new MvvmCross.Plugin.FieldBinding.NC<OrderContainerViewModelWithPickLists>();
        public readonly MvvmCross.Plugin.FieldBinding.INC<bool> CanConfirmAudit = new MvvmCross.Plugin.FieldBinding.NC<bool>(false);
        /// <summary>
        /// Shows the last audit as the local date and time followed by the user's email name in
        /// parentheses.
        /// </summary>
        public readonly MvvmCross.Plugin.FieldBinding.INCString AuditInfo = new MvvmCross.Plugin.FieldBinding.NCString();

        public ContainerLookupViewModel(IAuthService authService,
            ILocationsService locationsService,
            IContainerService containerService,
            Acr.UserDialogs.IUserDialogs userDialogs,
            IBarcodeScannerService barcodeService,
            INavigationWrapperService navigationService,
            IWarehousingInventoryApiClient inventoryApiClient,
            ICtMobileLogger<ContainerLookupViewModel> logger,
            INetworkConnectivityService connectivityService,
            IFeatureFlagsProviderService featureFlagsService)
        {
            _authService = authService;
            _locationsService = locationsService;
            _containerService = containerService;
            _userDialogs = userDialogs;
            _barcodeService = barcodeService;
            _navigationService = navigationService;
            _inventoryApiClient = inventoryApiClient;
            _logger = logger;
            _connectivityService = connectivityService;
            _featureFlagsService = featureFlagsService;
        }

        /// <summary>
        /// Raised at the end of every GetContainerAsync, including when no container was found or
        /// no number was entered.
        /// </summary>
        public event EventHandler ContainerChanged;
        /// <summary>
        /// Raised on every return path of AssignDestinationAsync, whether assignment was refused,
        /// cancelled, rejected by the server or completed.
        /// </summary>
        public event EventHandler AssignDestinationCompleted;

        public override void ViewAppeared()
        {
            // Re-arms the scanner service each time the view appears.
            _barcodeService.ReadyForResult();
        }

        public override Task<bool> CanNavigate()
        {
            // Navigation is allowed only while Common.HasLocationSelected reports a location for
            // the locations service.
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
        }

        /// <summary>
        /// Runs before Initialize. A blank container number leaves every field at its default, so
        /// the screen opens empty. HasReturnType becomes true whenever a number is passed,
        /// regardless of the ReturnType value.
        /// </summary>
        public override void Prepare(ContainerViewModelParms parms)
        {
            if (!string.IsNullOrWhiteSpace(parms.ContainerNumber))
            {
                _containerLookupViewModelParms = parms;
                // Initialize has not yet subscribed to Changed, so this assignment starts no
                // lookup; the first fetch uses CurrentContainerNumber from Initialize.
                ScannedContainerNumber.Value = parms.ContainerNumber;
                CurrentContainerNumber.Value = parms.ContainerNumber;
                ReturnType.Value = parms.ReturnType.ToString();
                HasReturnType.Value = true;
                PalletPositions.Value = parms.PalletPositions;
                if(!string.IsNullOrWhiteSpace(parms.ReturnedFromLocationName))
                {
                    ReturnedFromLocationName.Value = parms.ReturnedFromLocationName;
                    HasReturnedFromLocation.Value = true;
                }
            }
        }

        public override async Task Initialize()
        {
            // Subscribed before the first fetch and removed again in ViewDestroy.
            ScannedContainerNumber.Changed += OnContainerScannedAsync;
            // Permission flags that come back null count as false.
            CanAdjustInventory.Value = (await _authService.GetPermissions()).CanAdjustInventory.GetValueOrDefault();
            CanConfirmAudit.Value = (await _authService.GetPermissions()).CanConfirmAudit.GetValueOrDefault();
            PalletPositionsRequired.Value = _featureFlagsService.GetFeatureFlags().WarehousingPalletPositions;
            // Without a prepared number this only resets the display, because GetContainerAsync
            // skips the API for a blank number.
            await GetContainerAsync();
            await base.Initialize();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            ScannedContainerNumber.Changed -= OnContainerScannedAsync;
        }

        /// <summary>
        /// Declared async void so it can be attached to the Changed event; it only forwards to
        /// SetCurrentContainerAsync.
        /// </summary>
        public async void OnContainerScannedAsync(object sender = null, EventArgs e = null)
        {
            await SetCurrentContainerAsync();
        }

        public async Task SetCurrentContainerAsync()
        {
            // Partial input is ignored until Common.EndsWithFieldTerminator accepts the value, so
            // only a complete scan or entry triggers a lookup.
            if (ScannedContainerNumber.Value != null && BrivoVex.Core.Common.EndsWithFieldTerminator(ScannedContainerNumber.Value))
            {

                var containerNumber = ScannedContainerNumber.Value.Trim();

                // Return details from Prepare describe only the container passed in, so they are
                // hidden once another number is scanned.
                HasReturnType.Value = false;
                HasReturnedFromLocation.Value = false;
                // Clearing readies the field for the next scan; this assignment itself raises
                // Changed again.
                ScannedContainerNumber.Value = "";
                CurrentContainerNumber.Value = containerNumber;
                // GetContainerAsync leaves AuditInfo untouched when nothing is found, so clearing
                // it here stops the previous container's audit text from lingering.
                AuditInfo.Value = "";
                await GetContainerAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Loads the container for CurrentContainerNumber at the preferred location and copies its
        /// details into the bound fields. It derives the scanned, found and not-found flags and the
        /// destination-assignment permission and reason, then raises ContainerChanged.
        /// </summary>
        public async Task GetContainerAsync()
        {
            var containerNumber = CurrentContainerNumber.Value;
            // The location supplies both the id for the query and the time zone used for the audit
            // date.
            var location = _locationsService.GetVendorsPreferredLocation();
            var locationId = location.Id;
            using (_userDialogs.Loading("Getting container..."))
            {
                var noContainerNumber = string.IsNullOrWhiteSpace(containerNumber);
                // A blank number yields a null container without calling the service.
                var container = noContainerNumber ? null : await new CtApiRequest<OrderContainerViewModelWithPickLists>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Searching for container")
                .WithErrorMessage("An error occurred while getting the container.")
                .SendAsync(() => _containerService.GetContainerAsync(locationId, containerNumber)).ConfigureAwait(false);
                // The details are filled only when the wrapper holds an inner Container; a wrapper
                // without one still counts as found further down.
                if (container?.Container != null)
                {
                    StagedShipmentNumber.Value = container.Container.OutboundShipmentContainer?.OutboundShippingNumber;
                    Zone.Value = container.Container?.WarehouseSlot?.Zone?.Name;
                    Slot.Value = container.Container?.WarehouseSlot?.Barcode;
                    Status.Value = container.Container.OrderContainerStatusDescription;
                    PalletPositions.Value = (int?)container.Container?.PalletPositions;

                    //set audit
                    var auditDate = container.Container.LastAuditDate;
                    var auditUser = container.Container.LastAuditUser;

                    // Audit text is built only when both the date and the user are present;
                    // otherwise it is blanked.
                    if (auditDate.HasValue && auditUser != null)
                    {
                        // Converts the date to the location's IANA time zone and formats it as
                        // two-digit month and day, a four-digit year and a 12-hour clock with
                        // AM/PM.
                        var auditdateString = BrivoVex.Core.Common.ToAnotherTimezone(auditDate, location.TimeZone.IanaTimeZoneId).Value.ToString("MM/dd/yyyy hh:mm tt");
                        var auditemail = auditUser.Email;
                        // Keeps the part before the first "@". For example, an "@" at index 5
                        // keeps the first five characters, while an "@" at index 0 or no "@" at
                        // all (-1) keeps the whole email.
                        var indexOfEmail = auditUser.Email.IndexOf("@");
                        if (indexOfEmail > 0)
                        {
                            auditemail = auditemail.Substring(0, indexOfEmail);
                        }

                        AuditInfo.Value = $"{auditdateString} ({auditemail})";
                    }
                    else
                    {
                        AuditInfo.Value = $"";
                    }

                }
                else
                {
                    // Clears the details for a missing container; AuditInfo is not reset here and
                    // relies on SetCurrentContainerAsync.
                    Zone.Value = null;
                    Slot.Value = null;
                    Status.Value = null;
                    StagedShipmentNumber.Value = null;
                    PalletPositions.Value = null;
                }

                CurrentContainer.Value = container;
                // Worked cases: a blank number gives false, false, false; a number with a null
                // result gives true, false, true; a number with a result gives true, true, false.
                ContainerIsScanned.Value = !noContainerNumber;
                ContainerIsFound.Value = !noContainerNumber && container != null;
                ContainerIsNotFound.Value = !noContainerNumber && container == null;
                // Assignment needs the adjust permission, a loaded inner container, a status of
                // WmsReceived, WmsPutaway or WmsReplenishment, and no destination id on the slot.
                // A container with no slot counts as having no destination.
                CanAssignDestination.Value = CanAdjustInventory.Value
                        && container != null
                        && container.Container != null
                        && BrivoVex.Core.Common.In(container.Container.OrderContainerStatus, OrderContainerStatus.WmsReceived, OrderContainerStatus.WmsPutaway, OrderContainerStatus.WmsReplenishment)
                        && !(container.Container.WarehouseSlot?.DestinationLocationId).HasValue;

                // A reason is set only when a container was loaded. A status outside the three
                // allowed ones gives the status message; otherwise the slot-destination message is
                // used.
                if (!CanAssignDestination.Value && container != null && container.Container != null)
                {
                    string reason;
                    if (!BrivoVex.Core.Common.In(container.Container.OrderContainerStatus, OrderContainerStatus.WmsReceived, OrderContainerStatus.WmsPutaway, OrderContainerStatus.WmsReplenishment))
                    {
                        reason = "The container must be in a received, replenishment or put away status in order to assign a new destination.";
                    }
                    else
                    {
                        reason = $"The container is put away in slot {container.Container.WarehouseSlot?.Barcode} which is assigned to store {container.Container.WarehouseSlot?.DestinationLocation?.LocationName}. The destination cannot be changed.";
                    }

                    AssignDestinationErrorReason.Value = reason;
                }
                else
                {
                    AssignDestinationErrorReason.Value = null;
                }
            }

            // Raised after the using block, so the loading dialog is already dismissed when
            // listeners react.
            ContainerChanged?.Invoke(this, null);
        }

        /// <summary>
        /// Opens the quantity editor for one line and sends the confirmed quantity as an inventory
        /// adjustment. It then reloads the container. It does nothing without the adjust
        /// permission, and it stops if the editor returns null or unconfirmed.
        /// </summary>
        public async Task EditLineAsync(OrderLineViewModelWithPickList line)
        {
            if (!CanAdjustInventory.Value)
            {
                return;
            }

            var locationId = _locationsService.GetVendorsPreferredLocation().Id;
            // The line quantity is cast to int, so any fractional part is dropped before editing.
            var itemModel = new EditItemQuantityModel { Item = line.Line.Item.Item, Quantity = (int)line.Line.Quantity };
            var adjustedModel = await _navigationService.Navigate<EditItemQuantityViewModel, EditItemQuantityModel, EditItemQuantityModel>(itemModel);
            if (adjustedModel == null || !adjustedModel.Confirmed)
            {
                return;
            }

            var model = new WarehousingAdjustInventoryModel
            {
                OrderLineId = line.Line.Id,
                OrderContainerId = line.Line.ContainerId,
                Quantity = adjustedModel.Quantity,
            };

            // Return details are attached only when the screen was opened through Prepare with a
            // container number.
            if(_containerLookupViewModelParms != null)
            {
                model.ReturnedFromLocationId = _containerLookupViewModelParms.ReturnedFromLocationId;
                model.ReturnType = _containerLookupViewModelParms.ReturnType;
            }

            // The response is not inspected; CtApiRequest is configured with the error message,
            // and the container is reloaded either way.
            await new CtApiRequest<ResponseWrapper>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Changing container quantity...")
                .WithErrorMessage("An error occurred while editing the quantity")
                .SendAsync(() => _inventoryApiClient.WarehousingInventory_AdjustInventoryAsync(locationId, "1.0-mobile", model));

            await GetContainerAsync();
        }

        /// <summary>
        /// Picks an item through ItemLookupViewModel, which receives the current container. It then
        /// edits a quantity that starts at 0 and creates a new line on the container. Cancelling
        /// either step returns without a request.
        /// </summary>
        public async Task AddItemAsync()
        {
            if (!CanAdjustInventory.Value)
            {
                return;
            }

            var locationId = _locationsService.GetVendorsPreferredLocation().Id;
            var addedItem = await _navigationService.Navigate<ItemLookupViewModel, OrderContainerViewModelWithPickLists, OrderItem>(CurrentContainer.Value);
            if (addedItem == null)
            {
                return;
            }

            var itemModel = new EditItemQuantityModel { Item = addedItem, Quantity = 0 };
            var adjustedModel = await _navigationService.Navigate<EditItemQuantityViewModel, EditItemQuantityModel, EditItemQuantityModel>(itemModel);
            if (adjustedModel == null || !adjustedModel.Confirmed)
            {
                return;
            }

            var model = new WarehousingCreateLineModel
            {
                OrderContainerId = CurrentContainer.Value.Container.Id,
                OrderItemId = addedItem.Id,
                Quantity = adjustedModel.Quantity,
                Description = addedItem.Description,
                IntendedDestinationId = CurrentContainer.Value.LinesWithPickLists?.FirstOrDefault()?.Line?.IntendedDestinationId
            };

            if (_containerLookupViewModelParms != null)
            {
                model.ReturnedFromLocationId = _containerLookupViewModelParms.ReturnedFromLocationId;
                model.ReturnType = _containerLookupViewModelParms.ReturnType;
            }

            await new CtApiRequest<ResponseWrapper>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Adding item to container...")
                .WithErrorMessage("An error occurred while adding the item")
                .SendAsync(async () => await _inventoryApiClient.WarehousingInventory_CreateLineAsync(locationId, "1.0-mobile", model));

            await GetContainerAsync();
        }

        /// <summary>
        /// Lets the user pick an associated location, or the Remove Destination option, and sends
        /// it as the container's destination. It then reloads the container.
        /// </summary>
        public async Task AssignDestinationAsync()
        {
            if (!CanAssignDestination.Value)
            {
                // When assignment is not allowed, the user sees the reason computed by
                // GetContainerAsync and no request is sent.
                await _userDialogs.AlertAsync(AssignDestinationErrorReason.Value);
                AssignDestinationCompleted?.Invoke(this, null);
                return;
            }

            var locationId = _locationsService.GetVendorsPreferredLocation().Id;
            var locationTypeId = _locationsService.GetVendorsPreferredLocation().LocationTypeId;
            var selectedLocationModel = new SelectWarehouseAssociatedLocationModel
            {
                CompanyLocationId = locationId,
                CompanyLocationTypeId = locationTypeId,
                ReferringPage = "container",
                AllowNoneOption = true,
                NoneOptionText = "Remove Destination"
            };

            var selectedLocation = await _navigationService.Navigate<BrivoVex.Core.ViewModels.Common.SelectWarehouseAssociatedLocationViewModel, SelectWarehouseAssociatedLocationModel, CompanyLocationWithAddress>(selectedLocationModel);
            long? storeLocationId = null;
            // A null selection, a null id or an id of 0 is treated as a cancellation.
            if (selectedLocation == null || selectedLocation.Id == null || selectedLocation.Id == 0)
            {
                AssignDestinationCompleted?.Invoke(this, null);
                return;
            }
            // An id of -1 is sent as a null store id; any other id is sent as is.
            storeLocationId = selectedLocation.Id == -1 ? (long?)null : selectedLocation.Id;

            var response = await new CtApiRequest<ResponseWrapper>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Assigning destination...")
                .WithErrorMessage("An error occurred while assigning the destination.")
                .SendAsync(async () => await _inventoryApiClient.WarehousingInventory_AssignContainerDestinationAsync(locationId, CurrentContainer.Value.Container.Id.GetValueOrDefault(), "1.0-mobile", storeLocationId));
            // A null IsError counts as success; on an error only the first error message is shown.
            if (response.IsError.GetValueOrDefault())
            {
                await _userDialogs.AlertAsync(response.ErrorMessages.FirstOrDefault());
                AssignDestinationCompleted?.Invoke(this, null);
                return;
            }

            await GetContainerAsync();
            AssignDestinationCompleted?.Invoke(this, null);
        }

        /// <summary>
        /// Opens the pallet-position editor with the current value and Confirmed set to false. Only
        /// an update that comes back confirmed is written to PalletPositions. No API call is made
        /// here.
        /// </summary>
        public async Task ConfirmPalletPositionsAsync()
        {
            var model = new BrivoVex.Core.Models.ContainerPalletPositionsModel
            {
                Container = CurrentContainerNumber.Value,
                ContainerId  = CurrentContainer.Value.Container.Id,
                PalletPositions = PalletPositions.Value,
                Confirmed = false
            };

            var updatedModel = await _navigationService.Navigate<
            BrivoVex.Core.ViewModels.Common.EditPalletPositionsViewModel, 
            BrivoVex.Core.Models.ContainerPalletPositionsModel, 
            BrivoVex.Core.Models.ContainerPalletPositionsModel>(model);

            if (updatedModel == null || !updatedModel.Confirmed)
            {
                return;
            }

            PalletPositions.Value = updatedModel.PalletPositions;

        }

        /// <summary>
        /// Asks the user to confirm the audit and, on confirmation, records it for the current
        /// container. On success it reloads so AuditInfo shows the new audit; on an error it shows
        /// the first error message. It does nothing without the confirm-audit permission.
        /// </summary>
        public async Task ConfirmAuditAsync(OrderLineViewModelWithPickList line)
        {
            if (!CanConfirmAudit.Value)
            {
                return;
            }

            var confirmaudit = await _userDialogs.ConfirmAsync("Please confirm that all items and item quantities are correct on this container", 
                    "Confirm Audit", 
                    "Confirm", 
                    "Cancel");
            
            var locationId = _locationsService.GetVendorsPreferredLocation().Id;

            if (confirmaudit)
            {
                var response = await new CtApiRequest<ResponseWrapper>()
                    .WithLogger(_logger)
                    .WithUserDialog(_userDialogs)
                    .WithNetworkConnectivityService(_connectivityService)
                    .WithLoadingMessage("Assigning audit information...")
                    .WithErrorMessage("An error occurred while assigning the audit information.")
                    .SendAsync(async () => await _inventoryApiClient.WarehousingInventory_AddAuditConfirmationAsync(locationId, CurrentContainer.Value.Container.Id.GetValueOrDefault()));
                
                if (response.IsError.GetValueOrDefault())
                {
                    await _userDialogs.AlertAsync(response.ErrorMessages.FirstOrDefault());
                }
                else
                {

                    await GetContainerAsync();
                }

            }
        }

        public async Task ScanWithCameraAsync()
        {
            // The scanned text goes through the same Changed path as typed input, so a lookup
            // happens only if the result ends in a field terminator.
            ScannedContainerNumber.Value = await _barcodeService.ScanBarcodeAsync(true, 3000);
        }


        /// <summary>
        /// Uses the same location check as CanNavigate.
        /// </summary>
        public bool HasDestinationLocation()
        {
            return BrivoVex.Core.Common.HasLocationSelected(_locationsService);
        }
    }
}

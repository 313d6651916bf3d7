/*
 * Runs a screen where containers are scanned or typed into an outbound shipment, which is then
 * completed or deleted. Prepare fills the row list from the incoming model. Initialize hooks the
 * name field to the add flow, requires a preferred location, connects the hub client and asks for
 * a destination when none is set. Adds and removes go to the service, and the local rows are
 * rebuilt only when the hub reports an update for this shipment's ContainerId. The hub is
 * disconnected while the complete screen is open and reconnected if the user comes back without
 * completing.
 */
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Implementations.SignalR;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Interfaces.SignalR;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Common;
using BrivoVex.Core.ViewModels.Locations;
using MvvmCross.Commands;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace BrivoVex.Core.ViewModels.Shipments
{
    public class ScanToOutboundShipmentViewModel : BaseViewModel<WarehousingOutboundShipmentModel>
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IWarehousingOutboundShipmentsService _warehousingOutboundShipmentsService;
        private readonly IBarcodeScannerService _barcodeService;
        private readonly IUserDialogs _userDialogs;
        private readonly IWarehousingHubClient _warehousingHubClient;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;

        /// <summary>
        /// Cache for SelectedLocationId; stays null until a lookup finds a preferred location.
        /// </summary>
        private long? _selectedLocationId;
        /// <summary>
        /// Set in Initialize and reused to reconnect the hub after the complete screen returns.
        /// </summary>
        private CompanyLocationDto CurrentLocation;

        /// <summary>
        /// Raised when the destination picker closes, whether or not a destination was chosen.
        /// </summary>
        public event EventHandler AssignDestinationCompleted;
        /// <summary>
        /// Raised at the end of AddContainerToShipmentAsync, including when the server reported an
        /// error or the name was ignored; only the early return for a blank trimmed name skips it.
        /// </summary>
        public event EventHandler ContainerCreated;
        public MvxNotifyTask LoadContainersTask { get; private set; }

        public long SelectedLocationId
        {
            // The lookup repeats on every read while it keeps returning null, and the property
            // yields 0 in that case; once an Id is found it is cached for the life of the view
            // model.
            get => (_selectedLocationId ??= _locationsService.GetVendorsPreferredLocation()?.Id).GetValueOrDefault();
        }
        public readonly INC<WarehousingOutboundShipmentModel> Container = new NC<WarehousingOutboundShipmentModel>(new WarehousingOutboundShipmentModel());
        /// <summary>
        /// Initialize subscribes the add flow to Changed, so the assignments this class makes
        /// itself (trimmed value, resets to "") also re-enter AddContainerToShipmentAsync.
        /// </summary>
        public readonly INC<string> AddContainerName = new NC<string>();
        public readonly INC<bool> IsLoadingContainers = new NC<bool>();
        public readonly INC<bool> OutboundShipmentContainerUpdated = new NC<bool>(false);
        public readonly INC<bool> IsInitialized = new NC<bool>(false);
        public readonly INC<string> CompleteOrDeleteShipmentText = new NC<string>();
        /// <summary>
        /// True when the shipment has no container rows, which turns the action button into a
        /// delete.
        /// </summary>
        public readonly INC<bool> IsDeleteShipment = new NC<bool>(false);
        public readonly INC<Color> CompleteOrDeleteShipmentColor = new NC<Color>();
        /// <summary>
        /// Rows are rebuilt from server data; adding or removing a container does not touch this
        /// list directly.
        /// </summary>
        public readonly INCList<OrderContainerRowViewModel> CurrentOutboundShipmentContainers = new NCList<OrderContainerRowViewModel>(new List<OrderContainerRowViewModel>());

        public ScanToOutboundShipmentViewModel(
            INavigationWrapperService navigationService,
            ILocationsService locationsService,
            IWarehousingOutboundShipmentsService warehousingOutboundShipmentsService,
            IBarcodeScannerService barcodeService,
            IUserDialogs userDialogs,
            IWarehousingHubClient warehousingHubClient,
            ICtMobileLogger<ScanToOutboundShipmentViewModel> logger,
            INetworkConnectivityService connectivityService)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _warehousingOutboundShipmentsService = warehousingOutboundShipmentsService;
            _barcodeService = barcodeService;
            _userDialogs = userDialogs;
            _logger = logger;
            _warehousingHubClient = warehousingHubClient;
            _connectivityService = connectivityService;
        }

        /// <summary>
        /// The scanned text lands in AddContainerName, whose Changed event starts the add flow.
        /// </summary>
        public async Task ScanWithCameraAsync() =>
                    AddContainerName.Value = await _barcodeService.ScanBarcodeAsync(true, 3000);

        /// <summary>
        /// async void matches the EventHandler signature, so the raiser of Changed does not await
        /// the add.
        /// </summary>
        public async void OnContainerScannedAsync(object sender = null, EventArgs e = null)
        {
            await AddContainerToShipmentAsync();
        }

        public override async Task Initialize()
        {
            // Subscribed before the location check, so the handler is attached even when the
            // method navigates away.
            AddContainerName.Changed += OnContainerScannedAsync;

            var location = _locationsService.GetVendorsPreferredLocation();

            // With no preferred location the user is sent to pick one, and the hub connection,
            // destination prompt and base initialisation are skipped, so IsInitialized stays
            // false.
            if (location == null)
            {
                await _navigationService.Navigate<LocationsListViewModel>();
                return;
            }

            CurrentLocation = location;
            await ConnectWarehousingHubClientAsync(CurrentLocation);

            // A destination Id of 0 or a missing name counts as unassigned and opens the picker.
            if (Container.Value.Destination.Id == 0 || Container.Value.Destination.LocationName == null)
            {
                await AssignDestinationAsync();
            }
            await base.Initialize();
            IsInitialized.Value = true;
        }

        public async Task ConnectWarehousingHubClientAsync(CompanyLocationDto location)
        {
            try
            {
                // The handlers are assigned, not added, so each reconnect replaces them instead of
                // stacking duplicates; they are set before ConnectAsync so that the first messages
                // after connecting are handled.
                _warehousingHubClient.OutboundShipmentUpdated = async message =>
                {
                    await HandleOutboundShipmentUpdatedAsync(message);
                };

                _warehousingHubClient.OutboundShipmentRemoved = async message =>
                {
                    await HandleOutboundShipmentRemovedAsync(message);
                };

                await _warehousingHubClient
                    .ConnectAsync(location.Id)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // The failure is logged and shown but not rethrown, so initialisation goes on
                // without live updates.
                _logger.Error("An error occurred. Outbound shipment may not update in real time.", ex);
                _userDialogs.Alert("An error occurred. Outbound shipment may not update in real time.");
            }
        }

        public async Task DisconnectWarehousingHubClientAsync()
        {
            await _warehousingHubClient.DisconnectAsync();
        }

        public async Task AssignDestinationAsync()
        {
            // Relies on a preferred location existing, which Initialize checks before calling
            // this.
            long containerIdentification = _locationsService.GetVendorsPreferredLocation().Id;
            int companyLocationTypeId = _locationsService.GetVendorsPreferredLocation().LocationTypeId;
            var selectWarehouseAssociatedLocationModel = new SelectWarehouseAssociatedLocationModel
            {
                CompanyLocationId = containerIdentification,
                CompanyLocationTypeId = companyLocationTypeId,
                AllowNoneOption = false
            };

            // A null result or an Id of -1 means nothing was chosen, and the current destination
            // is kept.
            var navigationResult = await _navigationService.Navigate<SelectWarehouseAssociatedLocationViewModel, SelectWarehouseAssociatedLocationModel, CompanyLocationWithAddress>(selectWarehouseAssociatedLocationModel);

            if (navigationResult is not null && navigationResult.Id != -1)
            {
                Container.Value.Destination = new CompanyLocationDto(navigationResult);
                AssignDestinationCompleted?.Invoke(this, null);
                return;
            }
            AssignDestinationCompleted?.Invoke(this, null);
        }

        /// <summary>
        /// Rows are appended to whatever the list already holds, not replacing it.
        /// </summary>
        public override void Prepare(WarehousingOutboundShipmentModel container)
        {
            if (container != null)
            {
                Container.Value = container;

                // Example: a model with three rows yields three row view models, IsDeleteShipment
                // false and a "Complete Shipment" button; with no rows it becomes "Delete
                // Shipment".
                if ((container.ContainerRows != null && container.ContainerRows?.Count() > 0))
                {
                    foreach (var containerRow in container.ContainerRows.ToList())
                    {
                        var currentContainerRows = new OrderContainerRowViewModel(containerRow)
                        {
                            RemoveContainerAction = RemoveContainerActionCallAsync
                        };

                        CurrentOutboundShipmentContainers.Value.Add(currentContainerRows);
                    }

                    IsDeleteShipment.Value = false;
                }
                else
                {
                    IsDeleteShipment.Value = true;
                }

                SetCompleteOrDeleteButtonTextAndColor(IsDeleteShipment.Value);
            }
        }

        /// <summary>
        /// Messages for other shipments are ignored; for this one the simplified shipment is
        /// refetched and the whole view state rebuilt from it.
        /// </summary>
        public async Task HandleOutboundShipmentUpdatedAsync(OutboundShipmentUpdatedMessage message)
        {
            if (message.OutboundShipmentId == Container.Value.Container.ContainerId)
            {
                using (_userDialogs.Loading("Reloading containers..."))
                {
                    // ConfigureAwait(false) lets the rebuild below run off the captured context.
                    var updatedOutboundShipment = await _warehousingOutboundShipmentsService.GetSimplifiedOutboundShipmentById(SelectedLocationId, message.OutboundShipmentId).ConfigureAwait(false);

                    if (updatedOutboundShipment != null)
                    {
                        ReplaceOutboundShipmentContainersListIfExists(updatedOutboundShipment);
                    }
                }
            }
        }

        /// <summary>
        /// Closes the screen when the hub reports this shipment removed.
        /// </summary>
        public async Task HandleOutboundShipmentRemovedAsync(OutboundShipmentUpdatedMessage message)
        {
            if (message.OutboundShipmentId == Container.Value.Container.ContainerId)
            {
                await _navigationService.Close(this);
            }
        }

        /// <summary>
        /// The delete path does not close the screen itself; HandleOutboundShipmentRemovedAsync
        /// does that when a matching removal message arrives.
        /// </summary>
        public async Task CompleteOrDeleteShipmentAsync() 
        {
            if (IsDeleteShipment.Value)
            {
                var confirmDelete = await _userDialogs.ConfirmAsync("Are you sure you want to delete the shipment?", "Delete Shipment", "Confirm", "Cancel");

                if (confirmDelete)
                {
                    await _warehousingOutboundShipmentsService.DeleteOutboundShipmentAsync(SelectedLocationId, Container.Value.Container.ContainerId.Value);
                }

                return;
            }

            // The hub stays disconnected while the complete screen is open.
            await DisconnectWarehousingHubClientAsync();

            var complete = await _navigationService.Navigate<CompleteShipmentViewModel, WarehousingOutboundShipmentModel, ReturnToViewModel>(Container.Value);

            // Any other result, null included, means the user came back without completing, so the
            // connection and handlers are set up again for CurrentLocation.
            if (complete != null && complete.ViewType == ReturnToView.CompleteShipmentViewModel)
            {
                await _navigationService.Close(this);
                return;
            }

            await ConnectWarehousingHubClientAsync(CurrentLocation);
        }
    
        public void ReplaceOutboundShipmentContainersListIfExists(WarehousingOutboundShipmentSimplified updatedOutboundShipment)
        {
            // The list is emptied first and filled only after the new rows are built, so bindings
            // see an empty list in between.
            CurrentOutboundShipmentContainers.Value = new List<OrderContainerRowViewModel>();

            // Rows come from the model built from the server response, not from the previous
            // Container.
            var updatedWarehousingOutboundShipmentModel = new WarehousingOutboundShipmentModel(updatedOutboundShipment);

            var updatedContainerRows = updatedWarehousingOutboundShipmentModel.ContainerRows?.ToList();
            var updatedContainerList = new List<OrderContainerRowViewModel>();

            if (updatedContainerRows != null && updatedContainerRows.Any())
            {
                foreach(var row in updatedContainerRows)
                {
                    var currentContainerRows = new OrderContainerRowViewModel(row)
                    {
                        RemoveContainerAction = RemoveContainerActionCallAsync
                    };

                    updatedContainerList.Add(currentContainerRows);
                }

                IsDeleteShipment.Value = false;
            }
            else
            {
                IsDeleteShipment.Value = true;
            }

            // The button follows the same rule as in Prepare: no rows means delete.
            SetCompleteOrDeleteButtonTextAndColor(IsDeleteShipment.Value);

            CurrentOutboundShipmentContainers.Value = updatedContainerList;
            Container.Value = updatedWarehousingOutboundShipmentModel;
            // This reset raises Changed and re-enters the add flow.
            AddContainerName.Value = "";
        }

        public void SetCompleteOrDeleteButtonTextAndColor(bool checkValue)
        {
            CompleteOrDeleteShipmentText.Value = checkValue ? "Delete Shipment" : "Complete Shipment";
            // RGB values give a red delete button and a green complete button.
            CompleteOrDeleteShipmentColor.Value = checkValue ? Color.FromArgb(159, 46, 46) : Color.FromArgb(53, 124, 14);
        }

        /// <summary>
        /// Only acts once the value ends with a field terminator, so partial typing or scanner
        /// input is ignored. The trimmed value is written back before sending, and the send lambda
        /// reads AddContainerName.Value, which then holds the trimmed name. On success the list is
        /// left unchanged here and is refreshed by the hub update.
        /// </summary>
        public async Task AddContainerToShipmentAsync()
        {
            var containerName = AddContainerName.Value;
            if (containerName != null && containerName.EndsWithFieldTerminator())
            {
                var trimmedValue = containerName.Trim();
                AddContainerName.Value = trimmedValue;

                if (string.IsNullOrWhiteSpace(trimmedValue))
                {
                    return;
                }

                // CtApiRequest handles the connectivity check, loading message, logging and
                // generic error alert around the service call.
                var serverResponse = await new CtApiRequest<ResponseWrapper>()
                    .WithLogger(_logger)
                    .WithUserDialog(_userDialogs)
                    .WithNetworkConnectivityService(_connectivityService)
                    .WithLoadingMessage("Adding container to shipment")
                    .WithErrorMessage("An error occurred while trying to add the container.")
                    .SendAsync(() => _warehousingOutboundShipmentsService.AddContainerToOutboundShipmentAsync(SelectedLocationId, Container.Value, AddContainerName.Value));

                // IsError is compared with true, so a null flag counts as success.
                if (serverResponse.IsError == true)
                {
                    // Only the first server error message is shown, and the field is cleared so
                    // the next scan starts fresh.
                    await _userDialogs.AlertAsync(serverResponse.ErrorMessages.FirstOrDefault());
                    AddContainerName.Value = "";
                }
            }

            ContainerCreated?.Invoke(this, null);
        }

        /// <summary>
        /// async void fits the Action&lt;OrderContainerRowViewModel&gt; callback given to each row.
        /// </summary>
        public async void RemoveContainerActionCallAsync(OrderContainerRowViewModel containerRow)
        {
            await RemoveContainerFromShipmentAsync(containerRow);
        }

        public async Task RemoveContainerFromShipmentAsync(OrderContainerRowViewModel containerRow)
        {
            if(await _userDialogs.ConfirmAsync($"Remove container {containerRow.OrderContainerLine.Container} from the shipment?", "Remove Container", "Confirm", "Cancel"))
            {
                // Unlike adding, this uses the shipment's own CompanyLocationId rather than
                // SelectedLocationId, and the container is identified by its name.
                var serverResponse = await new CtApiRequest<ResponseWrapper>()
                    .WithLogger(_logger)
                    .WithUserDialog(_userDialogs)
                    .WithNetworkConnectivityService(_connectivityService)
                    .WithLoadingMessage("Removing container from shipment")
                    .WithErrorMessage("An error occurred while trying to remove the container.")
                    .SendAsync(() => _warehousingOutboundShipmentsService.RemoveContainerFromOutboundShipmentAsync(Container.Value.Container.CompanyLocationId, Container.Value.Container.ContainerId.Value, containerRow.OrderContainerLine.Container));

                if (serverResponse.IsError == true)
                {
                    await _userDialogs.AlertAsync(serverResponse.ErrorMessages.FirstOrDefault());
                }
            }
        }

        /// <summary>
        /// Navigation to this screen is allowed only when Common.HasLocationSelected reports a
        /// location.
        /// </summary>
        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));   
        }
        
        public MvxCommand<OrderContainerRowViewModel> ContainerRowClicked
        {
            // A new command is built on every read, and it only writes the selected container to
            // the console.
            get => new MvxCommand<OrderContainerRowViewModel>(selectedList =>
            {
                Console.WriteLine("OrderContainerItemViewModel: " + selectedList.OrderContainerLine.Container + " selected. ");
            });
        }

        /// <summary>
        /// Wraps one OrderContainer for the list and sends its remove request back through
        /// RemoveContainerAction, which both construction sites in this class set.
        /// </summary>
        public class OrderContainerRowViewModel : MvxNotifyPropertyChanged
        {
            public OrderContainer OrderContainerLine { get; set; }
            public Action<OrderContainerRowViewModel> RemoveContainerAction;

            public OrderContainerRowViewModel(OrderContainer containerRow)
            {
                OrderContainerLine = containerRow;
            }

            void RemoveContainer()
            {
                RemoveContainerAction.Invoke(this);
            }

            public IMvxCommand RemoveCommand
            {
                get
                {
                    // The command parameter is ignored; it always removes the row that owns the
                    // command.
                    return new MvxCommand<OrderContainerRowViewModel>(item =>
                    {
                        RemoveContainer();
                    });
                }
            }
        }
    }
}

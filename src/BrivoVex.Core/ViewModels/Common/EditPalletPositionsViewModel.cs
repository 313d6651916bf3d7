/*
 * Edits the pallet-position count of one container. Prepare copies the incoming container number,
 * id and count and sets the quantity bounds to 1..10. Initialize then looks up the container by
 * number at the vendor's preferred location when no id came in, and cancels if nothing is found.
 * Confirm validates the quantity, sends the update and closes with Confirmed true. Cancel closes
 * with Confirmed false.
 */
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using MvvmCross.Plugin;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace BrivoVex.Core.ViewModels.Common
{
    public class EditPalletPositionsViewModel
        : BaseViewModel<ContainerPalletPositionsModel, ContainerPalletPositionsModel>
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IContainerService _containerService;
        private readonly IUserDialogs _userDialogs;
        private readonly ICtMobileLogger<EditPalletPositionsViewModel> _logger;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly IWarehousingInventoryApiClient _inventoryClient;

        public readonly FieldBinding.INC<int?> PalletPositions = new FieldBinding.NC<int?>();

        public readonly FieldBinding.INC<string> Container = new FieldBinding.NC<string>();

        public readonly FieldBinding.INC<long?> ContainerId = new FieldBinding.NC<long?>();

        /// <summary>
        /// This nested component holds the edited count and its bounds; Prepare and the lookup
        /// write into it directly.
        /// </summary>
        public readonly QuantityComponentViewModel QuantityComponentViewModel = new QuantityComponentViewModel();

        public EditPalletPositionsViewModel(
            INavigationWrapperService navigationService,
            ILocationsService locationsService,
            IContainerService containerService,
            IUserDialogs userDialogs,
            ICtMobileLogger<EditPalletPositionsViewModel> logger,
            INetworkConnectivityService connectivityService,
            IWarehousingInventoryApiClient warehousingInventoryApiClient)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _containerService = containerService;
            _userDialogs = userDialogs;
            _logger = logger;
            _connectivityService = connectivityService;
            _inventoryClient = warehousingInventoryApiClient;
        }

        public override async Task Initialize()
        {
            // The lookup runs only when Prepare supplied no id; the lookup is what fills in
            // ContainerId.
            if(!ContainerId.Value.HasValue) 
            { 
                await GetContainerPalletPositionsAsync();
            }

            await base.Initialize();
        }

        public override void Prepare(ContainerPalletPositionsModel model)
        {
            Container.Value = model.Container;
            ContainerId.Value = model?.ContainerId;
            // A model with no pallet count starts at 1, the minimum allowed.
            QuantityComponentViewModel.CurrentQuantity.Value = model?.PalletPositions ?? 1;
            QuantityComponentViewModel.MinimumQuantity.Value = 1;
            QuantityComponentViewModel.MaximumQuantity.Value = 10;
            RaiseAllPropertiesChanged();
        }

        public Task CancelAsync()
        {
            // On cancel the caller gets back only the container number, with no pallet count.
            return CloseAsync(new ContainerPalletPositionsModel() { Container = Container.Value, Confirmed = false }, CancellationToken.None);
        }

        private Task CloseAsync(ContainerPalletPositionsModel model, CancellationToken token)
        {
            return _navigationService.Close(this, model, token);
        }

        /// <summary>
        /// The outer task finishes after validation and the service call; the inner task is the
        /// close navigation, or an already completed task when the screen stays open. Callers must
        /// await both to wait for the close.
        /// </summary>
        public async Task<Task> ConfirmQuantityAsync()
        {

            // A missing id is sent to the service as 0.
            var containerId = ContainerId.Value ?? 0;

            var quantityValid = QuantityComponentViewModel.Validate();

            // If validation fails, nothing is sent and the screen stays open.
            if (!quantityValid)
            {
               return Task.CompletedTask;
            };

            var result = await new CtApiRequest<ValidationResult>()
               .WithLogger(_logger)
               .WithUserDialog(_userDialogs)
               .WithNetworkConnectivityService(_connectivityService)
               .WithLoadingMessage("Updating pallet positions...")
               .WithErrorMessage("An error occurred updating pallet positions.")
               .SendAsync(() => _containerService.EditContainerPalletPositionsAsync(containerId, QuantityComponentViewModel.CurrentQuantity.Value));

            // A null result leaves the screen open, with no further message from this method.
            if (result == null)
            {
               return Task.CompletedTask;
            }

            if (!result.IsValid)
            {
               // The server's validation message is shown, and the user can adjust the quantity
               // and retry.
               await _userDialogs.AlertAsync(result.ErrorMessage);
               return Task.CompletedTask;
            }

            // Closes with the new count and Confirmed true so the caller can apply it.
            return CloseAsync(new ContainerPalletPositionsModel() { Container = Container.Value, PalletPositions = QuantityComponentViewModel.CurrentQuantity.Value, Confirmed = true }, CancellationToken.None);

        }

        public async Task GetContainerPalletPositionsAsync()
        {
            var containerNumber = Container.Value;
            var locationId = _locationsService.GetVendorsPreferredLocation().Id;

            // A blank container number skips the request, and that leads to the cancel branch
            // below.
            var container = string.IsNullOrWhiteSpace(containerNumber) ? null :
                await new CtApiRequest<OrderContainerViewModelWithPickLists>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Searching for container")
                .WithErrorMessage("An error occurred while getting the container.")
                .SendAsync(() => _containerService.GetContainerAsync(locationId, containerNumber)).ConfigureAwait(false);

            if (container?.Container != null)
            {
                ContainerId.Value = container.Container?.Id;
                // A container with no count falls back to 1, the same default Prepare uses.
                QuantityComponentViewModel.CurrentQuantity.Value = (int)(container.Container?.PalletPositions ?? 1);
            }
            else
            {
                // If no container is found, the screen closes as if the user had cancelled.
                await CancelAsync();
            }
        }

        public override Task<bool> CanNavigate()
        {
            // Navigation is allowed only when a location is selected.
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
        }

    }
}

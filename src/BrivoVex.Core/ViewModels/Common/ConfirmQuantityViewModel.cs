/*
 * Lets the user confirm how many units of a pick list item to pick, either for a new pick that
 * still needs a container or for changing the quantity already held in a container. Prepare
 * derives the current, minimum and maximum values of the quantity component from the order.
 * SaveAsync validates that component and copies the pick data with the chosen quantity into a new
 * object. With no container it opens a container scan and closes with the scanned container; with
 * a container it sends an edit request and closes only if the server's result is valid.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client.Interfaces;
using static BrivoVex.Core.Common;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.PickLists;
using MvvmCross.Plugin.FieldBinding;

namespace BrivoVex.Core.ViewModels.Common
{
    public class ConfirmQuantityViewModel : BaseViewModel<PickListItemQuantity, PickListItemQuantity>
    {
        public readonly INC<PickListItemQuantity> PickListItemQuantity = new NC<PickListItemQuantity>();
        public readonly QuantityComponentViewModel QuantityComponentViewModel = new QuantityComponentViewModel();

        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IContainerService _containerService;
        private readonly IUserDialogs _userDialogs;
        private readonly ICtMobileLogger<ConfirmQuantityViewModel> _logger;
        private readonly INetworkConnectivityService _connectivityService;

        public ConfirmQuantityViewModel(
            INavigationWrapperService navigationService,
            ILocationsService locationsService,
            IContainerService containerService,
            IUserDialogs userDialogs,
            ICtMobileLogger<ConfirmQuantityViewModel> logger,
            INetworkConnectivityService connectivityService)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _containerService = containerService;
            _userDialogs = userDialogs;
            _logger = logger;
            _connectivityService = connectivityService;
        }

        public string ItemName => PickListItemQuantity.Value?.Item?.Item?.Name;
        public string ItemDescription => PickListItemQuantity.Value?.Item?.Item?.Description;
        public string Container => PickListItemQuantity.Value?.Container ?? "";
        public int RequiredQuantity => PickListItemQuantity.Value?.Order?.QuantityExpected ?? 0;
        /// <summary>
        /// In edit mode the amount already in this container is subtracted from the order's picked
        /// total, so it counts as pickable again. Example: picked 8, this container holds 3, so
        /// PickedQuantity is 5; with no container it is simply 8.
        /// </summary>
        public int PickedQuantity =>  (PickListItemQuantity.Value?.Order?.QuantityPicked ?? 0) - (IsEditContainer ? PickListItemQuantity.Value?.QuantityPicking ?? 0 : 0);
        /// <summary>
        /// Edit mode is chosen only by a non-blank container; Container turns null into "" so this
        /// never sees null.
        /// </summary>
        public bool IsEditContainer => !string.IsNullOrWhiteSpace(Container);

        public override void Prepare(PickListItemQuantity parameter)
        {
            // Without an order nothing is set, so the display properties fall back to null, "" and
            // 0, and the quantity component keeps its previous values.
            if (parameter == null || parameter.Order == null)
                return;

            if (string.IsNullOrWhiteSpace(parameter.Container))
            {
                // For a new pick the quantity defaults to what is still outstanding, e.g. expected
                // 10, picked 4 gives 6. In edit mode the container's own quantity is kept.
                parameter.QuantityPicking = parameter.Order.QuantityExpected.GetValueOrDefault() -
                                            parameter.Order.QuantityPicked.GetValueOrDefault();
            }

            // Must be assigned before the next lines, because IsEditContainer and PickedQuantity
            // read this value.
            PickListItemQuantity.Value = parameter;

            QuantityComponentViewModel.CurrentQuantity.Value = parameter.QuantityPicking;
            // Edit mode allows 0, which empties the container; a new pick must take at least 1.
            QuantityComponentViewModel.MinimumQuantity.Value = IsEditContainer ? 0 : 1;
            // New pick: expected 10, picked 4 gives a maximum of 6, the outstanding amount. Edit:
            // expected 10, picked 8, container 3 gives 10 - 5 = 5, the container's 3 plus the 2
            // outstanding.
            QuantityComponentViewModel.MaximumQuantity.Value = parameter.Order.QuantityExpected.GetValueOrDefault() - PickedQuantity;

            // The computed properties raise no notifications of their own, so the view is
            // refreshed in one pass here.
            RaiseAllPropertiesChanged();
        }

        public Task CancelAsync()
        {
            // Closing with a null model tells the caller that nothing was confirmed.
            return CloseAsync(null, CancellationToken.None);
        }

        private Task CloseAsync(PickListItemQuantity model, CancellationToken token)
        {
            return _navigationService.Close(this, model, token);
        }

        public Task SaveAsync()
        {
            if (!QuantityComponentViewModel.Validate())
                return Task.CompletedTask;

            // A new object is built so the parameter given to Prepare is not modified if the user
            // backs out of the next step.
            var entity = new PickListItemQuantity
            {
                PickList = PickListItemQuantity.Value?.PickList,
                Item = PickListItemQuantity.Value?.Item,
                Order = PickListItemQuantity.Value?.Order,
                Container = PickListItemQuantity.Value?.Container,
                QuantityPicking = QuantityComponentViewModel.CurrentQuantity.Value
            };

            return IsEditContainer ? UpdateContainerAsync(entity, CancellationToken.None) : SelectContainerAsync(entity, CancellationToken.None);
        }

        public async Task SelectContainerAsync(PickListItemQuantity entity, CancellationToken cancellationToken)
        {
            // A null or blank scan result means the scan screen was left without a container, and
            // this screen stays open.
            var scannedContainer = await _navigationService.Navigate<ScanContainerViewModel, PickListItemQuantity, string>(entity, null, cancellationToken).ConfigureAwait(false);

            if (!string.IsNullOrWhiteSpace(scannedContainer))
            {
                entity.Container = scannedContainer;
                 await CloseAsync(entity, cancellationToken).ConfigureAwait(false);
            }
        }

        public Task UpdateContainerAsync(PickListItemQuantity entity, CancellationToken cancellationToken)
        {
            // Validates again because this method is public and can be called directly, not only
            // from SaveAsync.
            if (!QuantityComponentViewModel.Validate())
                return Task.CompletedTask;

            // The request wrapper sends EditContainerItemAsync with logging, dialogs, a
            // connectivity check and a loading message, and passes its result to the OnSuccess
            // handler.
            return new CtApiRequest<ValidationResult>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Changing container quantity...")
                .OnSuccess(async result =>
                {
                    if (result.IsValid)
                    {
                        await CloseAsync(entity, CancellationToken.None).ConfigureAwait(false);
                    }
                    else
                    {
                        // An invalid result keeps this screen open and shows the server's message,
                        // so the user can choose another quantity.
                        await _userDialogs.AlertAsync(result.ErrorMessage).ConfigureAwait(false);
                    }
                })
                .SendAsync(() => _containerService.EditContainerItemAsync(entity));
        }

        public override Task<bool> CanNavigate()
        {
	        // Navigation here is allowed only while a location is selected.
	        return Task.FromResult(_locationsService.HasLocationSelected());
        }
    }
}

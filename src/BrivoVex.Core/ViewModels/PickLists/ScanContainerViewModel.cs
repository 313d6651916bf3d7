/*
 * Drives a screen where the user scans or types a container barcode for one pick-list item
 * quantity and then confirms it. Prepare stores the incoming item quantity, and each Changed event
 * from Container strips a trailing field terminator and sets HasScannedContainerNumber when a
 * non-blank value remains. Confirming sends the container and item quantity to the container
 * service. On success it closes with the container string; on failure it alerts and clears the
 * field. Cancelling closes with null, and navigation here needs a selected location.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client.Interfaces;
using static BrivoVex.Core.Common;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using Microsoft.AspNetCore.SignalR.Client;
using MvvmCross.Plugin.Color;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.ViewModels;
using MvvmCross.Commands;
using Serilog;
using ILogger = Serilog.ILogger;

namespace BrivoVex.Core.ViewModels.PickLists
{
    public class ScanContainerViewModel : BaseViewModel<PickListItemQuantity, string>
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IUserDialogs _userDialogs;
        public readonly INC<PickListItemQuantity> PickListItemQuantity = new NC<PickListItemQuantity>();
        private readonly IContainerService _containerService;
        private readonly ICtMobileLogger _logger;
        public readonly INC<string> Container = new NC<string>();
        public readonly INC<bool> HasScannedContainerNumber = new NC<bool>(false);
        private readonly IBarcodeScannerService _barcodeService;
        private readonly INetworkConnectivityService _connectivityService;

        public string ItemName => PickListItemQuantity.Value?.Item?.Item?.Name;

        public string ItemDescription => PickListItemQuantity.Value?.Item.Item.Description;

        public int QuantityRequired => PickListItemQuantity.Value?.Item.Quantity ?? 0;

        public int QuantityAlreadyPicked => PickListItemQuantity.Value?.Item.QuantityPicked ?? 0;

        public int QuantityPicking => PickListItemQuantity.Value?.QuantityPicking ?? 0;


        public ScanContainerViewModel(INavigationWrapperService navigationService,
            IContainerService containerService,
            ILocationsService locationsService, IUserDialogs userDialogs, ICtMobileLogger<ScanContainerViewModel> logger, IBarcodeScannerService barcodeService, INetworkConnectivityService connectivityService)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _userDialogs = userDialogs;
            _logger = logger;
            _containerService = containerService;
            // Because the handler is attached here, the assignments in OnRescan, the failure path
            // and camera scans all pass through it.
            Container.Changed += ContainerScannedAsync;
            _barcodeService = barcodeService;
            _connectivityService = connectivityService;
        }
        public override void Prepare(PickListItemQuantity parameter)
        {
            // A null parameter leaves PickListItemQuantity unset, so the quantity properties read
            // 0.
            if(parameter == null) return;
            PickListItemQuantity.Value = parameter;
            // The read-only properties derive from PickListItemQuantity, so all of them are
            // re-raised after it is set.
            RaiseAllPropertiesChanged();
        }

        private void ContainerScannedAsync(object sender, EventArgs args)
        {
            if (Container.Value.EndsWithFieldTerminator())
            {
                Container.Value = Container.Value.TrimFieldTerminator();
            }

            // For example, a value of only spaces leaves the flag false.
            HasScannedContainerNumber.Value = !string.IsNullOrWhiteSpace(Container.Value);
        }

        public void OnRescan()
        {
            Container.Value = "";
            HasScannedContainerNumber.Value = false;
        }
        

        public async Task OnBarcodeConfirmedAsync()
        {
            // The flag is cleared before sending and is set again only by a later non-blank value
            // on Container.
            HasScannedContainerNumber.Value = false;

            // Trimming means " C12 " is sent as "C12", and a missing value is sent as "".
            string container = (Container?.Value ?? "").Trim();

            await new CtApiRequest<ValidationResult>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Adding item to container...")
                .OnSuccess(async result =>
                {
                    if (result.IsValid)
                    {
                        // The trimmed container becomes the navigation result for the caller.
                        await CloseAsync(container).ConfigureAwait(false);
                        return;
                    }

                    await _userDialogs.AlertAsync(result.ErrorMessage);
                    // Clearing lets the user scan again, and the change handler sets the flag back
                    // to false.
                    Container.Value = string.Empty;
                })
                .SendAsync(() => _containerService.AddItemToContainerAsync(container, PickListItemQuantity.Value)).ConfigureAwait(false);
        }

        public async Task ScanWithCameraAsync()
        {
            // The result is assigned through Container, so camera scans get the same terminator
            // trimming and flag update.
            Container.Value = await _barcodeService.ScanBarcodeAsync(true, 3000);
        }

        public Task CancelAsync()
        {
			// A null result tells the caller no container was confirmed.
			return CloseAsync(null);
        }

        private Task CloseAsync(string container)
        {
			return this._navigationService.Close(this, container, CancellationToken.None);
        }
        public override void ViewAppeared()
        {
            _barcodeService.ReadyForResult();
        }

        public override Task<bool> CanNavigate()
        {
            // Navigation is allowed only when the locations service reports a selected location.
            return Task.FromResult(_locationsService.HasLocationSelected());
        }
    }
}

/*
 * Moves a scanned container into a scanned slot at the user's preferred vendor location.
 * Initialize subscribes to the two scanned text fields. When a value ends with the field
 * terminator, it is trimmed into a matching Current field and acted on. A slot scan triggers a
 * lookup that sets SlotIsValid and the slot's container status. A container scan then triggers the
 * move, which may first require a pallet-positions confirmation screen. Success or failure of a
 * move resets all slot and container state, so each move needs a fresh slot scan. ViewDestroy
 * drops the subscriptions.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Common;
using MvvmCross.Plugin.FieldBinding;

namespace BrivoVex.Core.ViewModels.Containers
{
    public class ContainerMoveContainerViewModel : BaseViewModel
    {
        private readonly ILocationsService _locationsService;
        private readonly IUserDialogs _userDialogs;
        private readonly IContainerMoveContainerViewModelService _viewModelService;
        private readonly IBarcodeScannerService _barcodeService;
        private readonly INavigationWrapperService _navigationService;
        private readonly IFeatureFlagsProviderService _featureFlagsService;

        public event EventHandler GetSlotFinished;
        public event EventHandler MoveContainerFinished;

        public readonly INCString ScannedSlotBarcode = new NCString();
        public readonly INCString ScannedContainerNumber = new NCString();
        public readonly INC<bool> RequirePalletPositions = new NC<bool>();
        public readonly INCString CurrentSlotBarcode = new NCString();
        public readonly INCString CurrentSlotDestination = new NCString();
        public readonly INCString CurrentContainerNumber = new NCString();
        public readonly INC<OrderContainerStatus?> CurrentSlotOrderContainerStatusId = new NC<OrderContainerStatus?>();
        public readonly INCString SuccessMessage = new NCString();
        public readonly INC<bool> SlotIsValid = new NC<bool>();

        public ContainerMoveContainerViewModel(
            ILocationsService locationsService,
            IUserDialogs userDialogs,
            IContainerMoveContainerViewModelService viewModelService,
            IBarcodeScannerService barcodeService,
            INavigationWrapperService navigationService,
            IFeatureFlagsProviderService featureFlagsService)
        {
            _locationsService = locationsService;
            _userDialogs = userDialogs;
            _viewModelService = viewModelService;
            _barcodeService = barcodeService;
            _navigationService = navigationService;
            _featureFlagsService = featureFlagsService;
        }

        public override void ViewAppeared()
        {
            _barcodeService.ReadyForResult();
        }

        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(_locationsService.HasLocationSelected());
        }

        public override async Task Initialize()
        {
            // These subscriptions are the only path from bound or camera text to the lookup and
            // move, so scans before Initialize are ignored.
            ScannedSlotBarcode.Changed += OnSlotScannedAsync;
            ScannedContainerNumber.Changed += OnContainerScannedAsync;
            // The flag is read once here, so a later change to it takes effect only on the next
            // Initialize.
            RequirePalletPositions.Value = _featureFlagsService.GetFeatureFlags().WarehousingPalletPositions;
            await base.Initialize();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            ScannedContainerNumber.Changed -= OnContainerScannedAsync;
            ScannedSlotBarcode.Changed -= OnSlotScannedAsync;
        }

        /// <summary>
        /// The handler is async void to match EventHandler, so the raiser gets control back at the
        /// first await and cannot observe the outcome.
        /// </summary>
        public async void OnContainerScannedAsync(object sender = null, EventArgs e = null)
        {
            await ContainerUpdatedAsync();
        }

        public async void OnSlotScannedAsync(object sender = null, EventArgs e = null)
        {
            await SlotUpdatedAsync();
        }

        public async Task SlotUpdatedAsync()
        {
            // A terminated value marks a finished scan. Writing the trimmed value back raises
            // Changed again. If the terminator was trimmed off, that second pass reaches the
            // else-if, finds the value equal to CurrentSlotBarcode and non-empty, and changes
            // nothing.
            if (ScannedSlotBarcode.Value.EndsWithFieldTerminator())
            {
                CurrentSlotBarcode.Value = ScannedSlotBarcode.Value.Trim();
                ScannedSlotBarcode.Value = CurrentSlotBarcode.Value;
                await GetSlotAsync();
            }
            else if (ScannedSlotBarcode.Value.Trim() != CurrentSlotBarcode.Value || ScannedSlotBarcode.Value.Length == 0)
            {
                // Any edit that diverges from the accepted barcode invalidates the slot, so a move
                // cannot use a stale one. For example, with CurrentSlotBarcode "A1", typing "A12"
                // lands here.
                CurrentSlotBarcode.Value = string.Empty;
                SlotIsValid.Value = false;
            }
        }

        public async Task ContainerUpdatedAsync()
        {
            if (ScannedContainerNumber.Value.EndsWithFieldTerminator())
            {
                CurrentContainerNumber.Value = ScannedContainerNumber.Value.Trim();
                ScannedContainerNumber.Value = CurrentContainerNumber.Value;

                // Confirmation is needed only when pallet positions are required and the slot
                // status is DirectToDoor. For example, with the flag on and a null status, null !=
                // DirectToDoor is true, so the move runs directly.
                var processMove = !RequirePalletPositions.Value || CurrentSlotOrderContainerStatusId.Value != OrderContainerStatus.DirectToDoor;
                // The confirmation screen is shown only when processMove is false. A decline
                // clears the scanned field so the container must be rescanned, while
                // CurrentContainerNumber keeps its value.
                processMove = processMove ? processMove : await ConfirmPalletPositionsAsync();
                if (processMove)
                    await MoveContainerAsync();
                else
                    ScannedContainerNumber.Value = string.Empty;
            }
            else if (ScannedContainerNumber.Value.Trim() != CurrentContainerNumber.Value || ScannedContainerNumber.Value.Length == 0)
            {
                // Unlike the slot branch, this leaves slot validity untouched, so the user can
                // rescan a container against the same slot.
                CurrentContainerNumber.Value = string.Empty;
            }
        }

        public async Task GetSlotAsync()
        {
            // With no barcode, nothing is looked up and GetSlotFinished is not raised.
            if (!string.IsNullOrWhiteSpace(CurrentSlotBarcode.Value))
            {
                var vendorLocationId = _locationsService.GetVendorsPreferredLocation().Id;
                var response = await _viewModelService.GetSlotAsync(vendorLocationId, CurrentSlotBarcode.Value);

                // A null response is treated as success. SlotIsValid then becomes false because
                // the lifted comparison null > 0 yields false.
                if (response?.IsError == true)
                {
                    await _userDialogs.AlertAsync(response.ErrorMessages.NullCheck().FirstOrDefault() ?? "An error occurred while getting the slot");
                    CurrentSlotBarcode.Value = string.Empty;
                    SlotIsValid.Value = false;
                    CurrentSlotDestination.Value = string.Empty;
                }
                else
                {
                    SlotIsValid.Value = response?.Result.Id > 0;
                    if (!string.IsNullOrWhiteSpace(response?.Result.DestinationLocation?.LocationName))
                    {
                        CurrentSlotDestination.Value = "Destination: " + response.Result.DestinationLocation.LocationName;
                    }
                    else
                    {
                        CurrentSlotDestination.Value = string.Empty;
                    }
                }

                // On error or a null response this becomes null, which ContainerUpdatedAsync
                // treats as "not DirectToDoor".
                CurrentSlotOrderContainerStatusId.Value = response?.Result?.OrderContainerStatus;
                ScannedSlotBarcode.Value = CurrentSlotBarcode.Value;
                SuccessMessage.Value = string.Empty;
                // Raised after both failed and successful lookups.
                GetSlotFinished?.Invoke(this, null);
            }
        }

        public async Task<bool> ConfirmPalletPositionsAsync()
        {
            var palletPositions = new ContainerPalletPositionsModel
            {
                Container = CurrentContainerNumber.Value,
                Confirmed = false
            };

            // The call waits for the edit screen to close. A null result counts as not confirmed.
            var result = await _navigationService.Navigate<EditPalletPositionsViewModel, ContainerPalletPositionsModel, ContainerPalletPositionsModel>(palletPositions);

            return result?.Confirmed ?? false;
        }

        public async Task MoveContainerAsync()
        {
            // This returns before the reset below, so the scanned container stays in place after
            // the alert.
            if (!SlotIsValid.Value)
            {
                await _userDialogs.AlertAsync("You must scan a slot first.");
                return;
            }
            var vendorLocationId = _locationsService.GetVendorsPreferredLocation().Id;
            var response = await _viewModelService.MoveContainerAsync(vendorLocationId, CurrentContainerNumber.Value, CurrentSlotBarcode.Value);

            if (response?.IsError == true)
            {
                await _userDialogs.AlertAsync(response.ErrorMessages.NullCheck().FirstOrDefault() ?? "An error occurred while moving the container.");
            }
            else
            {
                SuccessMessage.Value = $"Container {CurrentContainerNumber.Value} has been moved.";
            }
            // The reset runs after success and after an error. Clearing the Scanned fields raises
            // Changed, which takes the empty-length branches and clears the Current values again.
            // SuccessMessage survives until the next slot lookup clears it.
            CurrentContainerNumber.Value = string.Empty;
            ScannedContainerNumber.Value = string.Empty;
            SlotIsValid.Value = false;
            CurrentSlotBarcode.Value = string.Empty;
            CurrentSlotDestination.Value = string.Empty;
            ScannedSlotBarcode.Value = string.Empty;
            MoveContainerFinished?.Invoke(this, null);
        }

        public async Task ScanSlotWithCameraAsync()
        {
            // The camera result goes through the same Changed handler as typed input, so it is
            // acted on only if it ends with the field terminator.
            ScannedSlotBarcode.Value = await _barcodeService.ScanBarcodeAsync(true, 3000);
        }

        public async Task ScanContainerWithCameraAsync()
        {
            ScannedContainerNumber.Value = await _barcodeService.ScanBarcodeAsync(true, 3000);
        }
    }
}

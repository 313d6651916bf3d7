/*
 * Looks up the containers stored in a slot by its scanned barcode and lists them. Lookup, the
 * not-found message and the handling of a selected container are all left to the service. Scans
 * arrive through changes to ScannedSlotBarcode, attached in Initialize and removed in ViewDestroy,
 * and camera results are written into the same field.
 */
using JalreRo.Mobile.Api.Client;
using static BrivoVex.Core.Common;
using BrivoVex.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Plugin.FieldBinding;

namespace BrivoVex.Core.ViewModels.Containers
{
    public class SlotReviewViewModel : BaseViewModel
    {
		private readonly IBarcodeScannerService _barcodeService;
        private readonly ISlotReviewViewModelService _slotReviewViewModelService;

		public readonly INCList<OrderContainerViewModel> Containers = new NCList<OrderContainerViewModel>(new List<OrderContainerViewModel>());
        public readonly INCString ScannedSlotBarcode = new NCString();
        public readonly INCString ScannedSlotBarcodeMessage = new NCString();
        public readonly INC<bool> HasContainers = new NC<bool>(false);

        public SlotReviewViewModel(ISlotReviewViewModelService slotReviewViewModelService, IBarcodeScannerService barcodeService)
        {
            _slotReviewViewModelService = slotReviewViewModelService;
            _barcodeService = barcodeService;
        }

		public override Task<bool> CanNavigate()
		{
			return Task.FromResult(true);
		}

		public override async Task Initialize()
        {
            ScannedSlotBarcode.Changed += OnContainerScannedAsync;
            await base.Initialize();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            ScannedSlotBarcode.Changed -= OnContainerScannedAsync;
        }

        public async void OnContainerScannedAsync(object sender = null, EventArgs e = null)
        {
            await GetContainersAsync();
        }

		public async Task ScanWithCameraAsync()
		{
			ScannedSlotBarcode.Value = await _barcodeService.ScanBarcodeAsync(true);
		}

		public async Task GetContainersAsync()
        {
            var barcode = ScannedSlotBarcode.Value;

            // Only a value ending with the field terminator counts as a finished scan.
            if (barcode != null && barcode.EndsWithFieldTerminator())
            {
	            var trimmed = barcode.Trim();
	            // Each assignment to ScannedSlotBarcode in this method can raise Changed and
	            // re-enter it; a re-entered call acts only on a value that still ends with the
	            // terminator.
	            ScannedSlotBarcode.Value = trimmed;

				if (string.IsNullOrWhiteSpace(trimmed))
		            return;

				// Clears the input and the previous results before the lookup, so a stale list is
				// not shown next to a new scan.
				ScannedSlotBarcode.Value = null;
				Containers.Value = null;
				ScannedSlotBarcodeMessage.Value = null;

				// The untrimmed barcode is passed to the service, while the message below shows
				// the trimmed one.
				var containers = await _slotReviewViewModelService.GetContainersBySlotBarcodeAsync(barcode);

				// A null result and an empty result both count as no containers.
				HasContainers.Value = containers != null && containers.Any();

				if (HasContainers.Value)
				{
					// The list is copied once; Count() on the next line enumerates the service's
					// sequence again.
					Containers.Value = containers.ToList();
					ScannedSlotBarcodeMessage.Value = $"Showing {containers.Count()} LPN Containers for Slot: {trimmed}";
				}
				else
				{
					// In this case Containers stays null from the earlier reset.
					_slotReviewViewModelService.ShowSlotNotFoundMessage(barcode);
				}
            }
        }

        public Task ContainerSelectedAsync(OrderContainerViewModel orderContainer)
        {
            return _slotReviewViewModelService.OnContainerSelectedAsync(orderContainer);
        }
	}
}

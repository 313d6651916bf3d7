/*
 * Records a store return. The user chooses an item condition and the location the goods came from,
 * scans a container number, and then confirms to create the container through the service.
 * CanSubmit is recalculated after a location is chosen and after a scan, and requires a scanned
 * number, a condition other than NONE and a chosen location. Scans arrive through changes to
 * ScannedContainerNumber, attached in Initialize and removed in ViewDestroy.
 */
using JalreRo.Mobile.Api.Client;
using static BrivoVex.Core.Common;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Plugin.FieldBinding;

namespace BrivoVex.Core.ViewModels.Containers
{
	public class StoreReturnsViewModel : BaseViewModel
	{
		private readonly IStoreReturnsViewModelService _storeReturnsViewModelService;

		/// <summary>
		/// A plain field with no change notification, set from the view; NONE is treated below as
		/// no condition chosen.
		/// </summary>
		public ReturnType SelectedItemCondition;
		public readonly INCString ScannedContainerNumber = new NCString();
		public readonly INC<bool> HasScannedContainerNumber = new NC<bool>(false);
		public readonly INCString SelectedLocationButtonText = new NCString(string.Empty);
		public readonly INC<bool> CanSubmit = new NC<bool>(false);
		public readonly INC<CompanyLocationWithAddress> ReturnedFromLocation = new NC<CompanyLocationWithAddress>();
		/// <summary>
		/// Only DAMAGED and GOODCONDITION are offered, so NONE cannot be picked from this list.
		/// </summary>
		public NCList<ReturnType> ItemConditions = new NCList<ReturnType>(new List<ReturnType> { ReturnType.DAMAGED, ReturnType.GOODCONDITION });

		public StoreReturnsViewModel(IStoreReturnsViewModelService storeReturnsViewModelService)
		{
			_storeReturnsViewModelService = storeReturnsViewModelService;
		}

		public override Task<bool> CanNavigate()
		{
			// The screen opens if the service reports a preferred location id or a return-from
			// location has already been chosen.
			return Task.FromResult(HasPreferredLocation() || HasReturnedFromLocation());
		}

		public override void ViewAppeared()
		{
			_storeReturnsViewModelService.Ready();
		}

		public override async Task Initialize()
        {
            ScannedContainerNumber.Changed += OnContainerScannedAsync;
            await base.Initialize();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            ScannedContainerNumber.Changed -= OnContainerScannedAsync;
            base.ViewDestroy(viewFinishing);
        }

		public bool HasReturnedFromLocation()
		{
			return ReturnedFromLocation.Value != null;
		}

		public bool HasPreferredLocation()
		{
			return _storeReturnsViewModelService.HasPreferredLocationId();
		}

		public async Task GetReturnFromLocationAsync()
		{
			CompanyLocationWithAddress data = await _storeReturnsViewModelService.GetReturnFromLocationAsync();
			if (data == null)
			{
				// A null result asks again, by recursion, until the service returns a location;
				// one with Id -1 ends the prompt and keeps the current selection.
				await GetReturnFromLocationAsync();
				return;
			}
			if (data.Id == -1) return;

			ReturnedFromLocation.Value = data;
			SelectedLocationButtonText.Value = GetSelectedLocationButtonText();
			// Choosing a location can enable submission only if a number was already scanned and a
			// condition chosen.
			CanSubmit.Value = HasScannedContainerNumber.Value && SelectedItemCondition != ReturnType.NONE;
		}

		public string GetSelectedLocationButtonText()
		{
			var returnedFromLocation = ReturnedFromLocation.Value;
			if (HasReturnedFromLocation())
			{
				// Builds a multi-line label such as "Name\n Street\n City , State Zip"; missing
				// address parts become empty text.
				return returnedFromLocation.LocationName +
					   "\n " +
					   returnedFromLocation.Address?.StreetAddress +
					   "\n " +
					   returnedFromLocation?.Address?.City + " , " +
					   returnedFromLocation?.Address?.State + " " +
					  returnedFromLocation?.Address?.Zip;
			}
			return "Select Return From Location";
		}

		public async void OnContainerScannedAsync(object sender = null, EventArgs e = null)
		{
			// Calls the Task-returning overload below; the handler cannot be awaited, so its
			// exceptions go unobserved by the event source.
			await OnContainerScannedAsync(sender);
		}

		public async Task ScanWithCameraAsync()
		{
			ScannedContainerNumber.Value = await _storeReturnsViewModelService.ScanBarcodeAsync(false);
		}

		public async Task OnContainerScannedAsync(object sender)
		{
			var barcode = ScannedContainerNumber.Value;

			if (barcode != null && barcode.EndsWithFieldTerminator())
			{
				// Strips the terminator before the blank check, so a scan that is only a
				// terminator is ignored.
				barcode = barcode.TrimFieldTerminator();

				if (string.IsNullOrWhiteSpace(barcode))
					return;

				// They need to choose an item condition
				if (SelectedItemCondition == ReturnType.NONE)
				{
					// Returning here leaves HasScannedContainerNumber and CanSubmit at their
					// previous values.
					await _storeReturnsViewModelService.AlertAsync("You must choose a return type");
					return;
				}

				// Past the blank check this is always true; CanSubmit also needs a chosen
				// location.
				HasScannedContainerNumber.Value = !string.IsNullOrEmpty(barcode);
				CanSubmit.Value = !string.IsNullOrEmpty(barcode) && SelectedItemCondition != ReturnType.NONE && HasReturnedFromLocation();
			}
		}

		public async Task OnBarcodeConfirmedAsync()
        {
	        // Reads the field again at confirm time and strips the terminator, as the scan handler
	        // does.
	        var barcode = ScannedContainerNumber.Value.TrimFieldTerminator();

			// Need to select a location before proceeding
	        if (!HasReturnedFromLocation())
	        {
		        await _storeReturnsViewModelService.AlertAsync("You must select a store");
		        return;
	        }

			// The location id and name come from the location checked just above; the item
			// condition is passed as it stands.
			await _storeReturnsViewModelService.CreateContainerAsync(new ContainerViewModelParms
			{
				ContainerNumber = barcode,
				ReturnType = SelectedItemCondition,
				ReturnedFromLocationId = ReturnedFromLocation.Value?.Id,
				ReturnedFromLocationName = ReturnedFromLocation.Value?.LocationName
			});
		}
	}
}

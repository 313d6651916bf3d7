/*
 * Lets a user enter or scan a container number at the vendor's preferred location, check it
 * against the server and then create it. Typed or scanned text lands in ScannedContainerNumber,
 * whose Changed handler (hooked in Initialize, unhooked in ViewDestroy) acts only once the text
 * ends with a field terminator. It then trims the text, asks the server whether the container
 * exists and sets CanCreateContainer. CreateContainerAsync posts the number and clears both bound
 * fields whatever the outcome. On success it opens the lookup screen with the number the server
 * returns. ContainerChanged and ContainerCreated let the view react after each step.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.ViewModels;

namespace BrivoVex.Core.ViewModels.Containers
{
    public class AddNewContainerViewModel : BaseViewModel
    {
        private readonly ILocationsService _locationsService;
        private readonly IUserDialogs _userDialogs;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly IBarcodeScannerService _barcodeService;
        private readonly IWarehousingInventoryApiClient _inventoryClient;
        private readonly ICtMobileLogger _logger;
        private readonly INavigationWrapperService _navigationService;

        /// <summary>
        /// Bound to the view; values from the input field and from the camera both pass through its
        /// Changed event.
        /// </summary>
        public readonly INCString ScannedContainerNumber = new NCString();
        /// <summary>
        /// Becomes true only after a completed scan passes the duplicate check; set back to false
        /// after a duplicate and after every create attempt.
        /// </summary>
        public readonly INC<bool> CanCreateContainer = new NC<bool>(false);

        public event EventHandler ContainerChanged;
        public event EventHandler ContainerCreated;

        public AddNewContainerViewModel(
            ILocationsService locationsService,
            IUserDialogs userDialogs,            
            IBarcodeScannerService barcodeService,
            IWarehousingInventoryApiClient inventoryClient,
            ICtMobileLogger<AddNewContainerViewModel> logger,
            INavigationWrapperService navigationService,
            INetworkConnectivityService connectivityService)
        {
            _locationsService = locationsService;
            _userDialogs = userDialogs;
            _barcodeService = barcodeService;
            _inventoryClient = inventoryClient;
            _logger = logger;
            _navigationService = navigationService;
            _connectivityService = connectivityService;
        }

		/// <summary>
		/// Navigation here needs a selected location, because both server calls use the preferred
		/// location's id.
		/// </summary>
		public override Task<bool> CanNavigate()
		{
			return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
		}

		public override void ViewAppeared()
		{
			// Readies the barcode service for a result each time the view appears.
			_barcodeService.ReadyForResult();
		}

		public override async Task Initialize()
        {
            // Subscribing here and unsubscribing in ViewDestroy ties the handler to the view's
            // lifetime.
            ScannedContainerNumber.Changed += OnContainerScannedAsync;
            await base.Initialize();            
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            ScannedContainerNumber.Changed -= OnContainerScannedAsync;
        }

        /// <summary>
        /// Event-handler signature that forwards to the Task-returning overload below.
        /// </summary>
        public async void OnContainerScannedAsync(object sender = null, EventArgs e = null)
        {           
            await OnContainerScannedAsync();
        }

        public async Task OnContainerScannedAsync()
        {
            string containerNumber = ScannedContainerNumber.Value;
            // Partial input that does not yet end with the terminator is ignored, so the server
            // check runs once per completed entry.
            if (containerNumber != null && BrivoVex.Core.Common.EndsWithFieldTerminator(containerNumber))
            {       
                string trimmedContainerNumber = containerNumber.Trim();
                // Writing the trimmed value back to the bound field raises Changed again with that
                // value.
                ScannedContainerNumber.Value = trimmedContainerNumber;

                // If nothing remains after trimming, no server call is made and CanCreateContainer
                // keeps its previous value.
                if (string.IsNullOrWhiteSpace(trimmedContainerNumber))
                {
                    return;
                }

                var dupExists = await CheckIfContainerExistsAsync();

                // On a duplicate, the user is alerted, creation is disabled and the field is
                // emptied so a new scan can start.
                if (dupExists)
                {
                    await _userDialogs.AlertAsync("The container is already in JalreRo.");
                    CanCreateContainer.Value = false;
                    ScannedContainerNumber.Value = "";
                }
                else
                {
                    CanCreateContainer.Value = true;
                }

                // Raised after either branch, but not for ignored or blank input.
                ContainerChanged?.Invoke(this, null);
            }          
        }

		public async Task CreateContainerAsync()
		{			
			// Falls back to 0 when there is no preferred location; the same id goes both in the
			// request route and in the body.
			var locationId = _locationsService.GetVendorsPreferredLocation()?.Id ?? 0;

			var result = await new CtApiRequest<StringResponseWrapper>()
				.WithLogger(_logger)
				.WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
				.WithLoadingMessage("Creating container...")
				.WithErrorMessage("An error occurred while creating the container.")
                .SendAsync(() => _inventoryClient.WarehousingInventory_CreateContainerAsync(locationId, "1.0-mobile", new WarehousingCreateContainerModel
                {
                    ContainerNumber = ScannedContainerNumber.Value,
                    CompanyLocationId = locationId
				}, default));

			// Cleared before the outcome is inspected, so even a failed create needs a fresh scan.
			CanCreateContainer.Value = false;
            ScannedContainerNumber.Value = null;

			// A null IsError counts as success. On error, the first message is shown, or null if
			// the list is empty.
			if (result.IsError.GetValueOrDefault())
			{
                await _userDialogs.AlertAsync(result.ErrorMessages.FirstOrDefault());
            }
			else
			{                
                // The lookup screen gets the container number string returned by the server, not
                // the scanned text.
                var parms = new ContainerViewModelParms
                {
                    ContainerNumber = result.Result
                };

                await _navigationService.Navigate<ContainerLookupViewModel, BrivoVex.Core.Models.ContainerViewModelParms>(parms);
            }

            // Raised on both success and error.
            ContainerCreated?.Invoke(this, null);
        }

        public async Task ScanWithCameraAsync()
        {
            // Assigning the result raises Changed, so camera scans go through the same terminator
            // check and duplicate lookup.
            ScannedContainerNumber.Value = await _barcodeService.ScanBarcodeAsync();
        }

        /// <summary>
        /// Resolves to true when the server reports that the number already exists at the preferred
        /// location.
        /// </summary>
        private Task<bool> CheckIfContainerExistsAsync()
        {
            return new CtApiRequest<bool>()
                .WithLogger(_logger)
				.WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
				.WithLoadingMessage("Creating container...")
				.WithErrorMessage("An error occurred while creating the container.")
				.SendAsync(() => _inventoryClient.WarehousingInventory_CheckIfContainerExistsAsync(_locationsService.GetVendorsPreferredLocation().Id, ScannedContainerNumber.Value, null, default));
        }
    }
}

/*
 * Collects a trailer number and a destination for a new outbound shipment, creates it, then hands
 * off to the scan-to-shipment view. SelectDestinationAsync opens the associated-location picker
 * seeded from the preferred location and stores any real choice in Destination.
 * CreateOutboundShipmentAsync validates and sends the create request, stopping on any failure. It
 * then fetches the created shipment, closes this view and opens the scan view with it. Navigation
 * to this screen is allowed only when the locations service reports a selected location.
 */
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Common;
using MvvmCross.Plugin.FieldBinding;
using MvvmValidation;

namespace BrivoVex.Core.ViewModels.Shipments
{
    public class AddOutboundShipmentViewModel : BaseViewModel
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IWarehousingOutboundShipmentsService _warehousingOutboundShipmentsService;
        private readonly IUserDialogs _userDialogs;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;

        /// <summary>
        /// These are field-bound values from the MvvmCross field-binding plugin, so bindings
        /// observe changes to Value. The trailer number starts as an empty string and Destination
        /// starts as null.
        /// </summary>
        public readonly INC<string> TrailerNumber = new NC<string>(string.Empty);
        public readonly INC<CompanyLocationDto> Destination = new NC<CompanyLocationDto>();

        public AddOutboundShipmentViewModel(
            INavigationWrapperService navigationService,
            ILocationsService locationsService,
            IWarehousingOutboundShipmentsService warehousingOutboundShipmentsService,
            IUserDialogs userDialogs,
            ICtMobileLogger<AddOutboundShipmentViewModel> logger,
            INetworkConnectivityService connectivityService)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _warehousingOutboundShipmentsService = warehousingOutboundShipmentsService;
            _userDialogs = userDialogs;
            _logger = logger;
            _connectivityService = connectivityService;
        }

        public async Task SelectDestinationAsync()
        {
            // Id and LocationTypeId are read without a null check, so a preferred location must
            // already be set.
            var location = _locationsService.GetVendorsPreferredLocation();
            var selectWarehouseAssociatedLocationModel = new SelectWarehouseAssociatedLocationModel
            {
                CompanyLocationId = location.Id,
                CompanyLocationTypeId = location.LocationTypeId,
                AllowNoneOption = false
            };

            var navigationResult = await _navigationService.Navigate<SelectWarehouseAssociatedLocationViewModel, SelectWarehouseAssociatedLocationModel, CompanyLocationWithAddress>(selectWarehouseAssociatedLocationModel);

            // A null result, or one whose Id is -1, leaves the previous Destination in place.
            if (navigationResult is not null && navigationResult.Id != -1)
            {
                Destination.Value = new CompanyLocationDto(navigationResult);
            }
        }

        public async Task CreateOutboundShipmentAsync()
        {
            if (!Validate())
            {
                return;
            }

            // The warehouse id is the preferred location's id, used both for creation and for the
            // follow-up fetch.
            var warehouseId = _locationsService.GetVendorsPreferredLocation().Id;
            var result = await new CtApiRequest<OutboundShipmentContainerMergeResultResponseWrapper>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Creating outbound shipment...")
                .WithErrorMessage("An error occurred while creating the outbound shipment.")
                .SendAsync(() => _warehousingOutboundShipmentsService.CreateNewOutboundShipmentAsync(this, warehouseId, TrailerNumber.Value.Trim(), Destination.Value));

            if (result == null)
            {
                return;
            }

            // IsError is nullable, so only true counts as an error here, and success also needs a
            // result with an Id. The alert shows the first error message, or the fixed text when
            // the list is null or empty.
            if (result.IsError == true || result.Result?.Id == null)
            {
                await _userDialogs.AlertAsync(result.ErrorMessages?.FirstOrDefault() ?? "An error occurred while creating the outbound shipment.");
                return;
            }

            // If this fetch throws, Close below is never reached and the view stays open.
            var createdShipment = await _warehousingOutboundShipmentsService.GetSimplifiedOutboundShipmentById(warehouseId, result.Result.Id.Value);
            await _navigationService.Close(this);
            await _warehousingOutboundShipmentsService.GoToScanToOutboundShipmentView(new WarehousingOutboundShipmentModel(createdShipment));
        }

        protected override void AddValidationRules(ValidationHelper validator)
        {
            // Only Destination is checked, so an empty trailer number passes and is sent as an
            // empty string. A failure lands in Errors under the key "Destination".
            validator.AddRule(nameof(Destination), () => RuleResult.Assert(Destination.Value != null, "Destination is required"));
        }

        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(_locationsService.HasLocationSelected());
        }
    }
}

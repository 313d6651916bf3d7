/*
 * Lets the user pick a load for the outbound shipment passed in at navigation, or choose no load,
 * and closes with that shipment updated. Loads for the shipment's destination are fetched in
 * pages. A refresh re-requests everything shown so far in one call and replaces the list, while
 * load-more appends the next page. The success callback updates _pageNumber, _total and
 * CanLoadMore, and load-more reads them to decide whether to fetch. Prepare has to run before any
 * fetch, because the request reads the shipment's destination id.
 */
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using static BrivoVex.Core.Common;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Base;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BrivoVex.Core.ViewModels.Shipments
{
    public class AssignShipmentToExistingLoadViewModel : BaseViewModelWithPullToRefresh<WarehousingOutboundShipmentModel, WarehousingOutboundShipmentModel>
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IWarehousingOutboundShipmentsService _warehousingOutboundShipmentsService;
        private readonly IUserDialogs _userDialogs;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly ILoadsService _loadsService;
        public readonly INC<bool> IsLoadingLoads = new NC<bool>(true);
        public readonly INC<bool> IsInitialized = new NC<bool>(false);
        public readonly INC<bool> CanLoadMore = new NC<bool>(false);
        public readonly INCList<WarehousingOutboundShipmentModel> Shipments = new NCList<WarehousingOutboundShipmentModel>(new List<WarehousingOutboundShipmentModel>());
        public readonly INCList<LoadModel> Loads = new NCList<LoadModel>(new List<LoadModel>());
        private int _pageNumber = 1;
        private long? _selectedLocationId;
        private const int PageSize = 25;
        /// <summary>
        /// Caches the preferred location id on first read. If the lookup finds no location, the
        /// field stays null, so the lookup runs again on later reads and the property returns 0.
        /// </summary>
        public long SelectedLocationId => (_selectedLocationId ?? (_selectedLocationId = _locationsService.GetVendorsPreferredLocation()?.Id)).GetValueOrDefault();
        public MvxNotifyTask LoadOutboundShipmentsTask { get; private set; }
        private long? _total = null;
        public WarehousingOutboundShipmentModel OutboundShipmentModel { get; set; }
        public AssignShipmentToExistingLoadViewModel(INavigationWrapperService navigationService, ILocationsService locationsService, IWarehousingOutboundShipmentsService warehousingOutboundShipmentsService, IUserDialogs userDialogs, ICtMobileLogger<AssignShipmentToExistingLoadViewModel> logger, INetworkConnectivityService connectivityService, ILoadsService loadsService)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _warehousingOutboundShipmentsService = warehousingOutboundShipmentsService;
            _userDialogs = userDialogs;
            _logger = logger;
            _connectivityService = connectivityService;
            _loadsService = loadsService;
        }
        public override void Prepare(WarehousingOutboundShipmentModel parameter)
        {
            OutboundShipmentModel = parameter;
        }
        public override async Task ExecuteRefreshCommandAsync()
        {
            IsBusy = true;
            _pageNumber = 1;
            // After the reset this asks for page 1 of 25 items and replaces the list, dropping any
            // appended pages.
            await LoadLoadsAsync(1, _pageNumber * PageSize, false, false);
            IsBusy = false;
        }
        public override async Task Initialize()
        {
            // Wrapping the first fetch in MvxNotifyTask lets the view bind to its progress.
            LoadOutboundShipmentsTask = MvxNotifyTask.Create(async () => await RefreshShipmentsAsync());
            await base.Initialize();
        }
        public override async void ViewAppeared()
        {
            // _total is set only by a fetch's success callback, so the list is fetched again on
            // reappearing only once data has loaded before. On first appearance, the fetch started
            // in Initialize covers it.
            if (_total != null)
            {
                await RefreshShipmentsAsync();
            }
            base.ViewAppeared();
        }
        public Task RefreshShipmentsAsync()
        {
            // Requests everything loaded so far as a single page. For example, after three pages
            // _pageNumber is 3, so page 1 of size 75 replaces the list and keeps its length.
            return LoadLoadsAsync(1, _pageNumber * PageSize, false);
        }
        public Task LoadMoreLoadsAsync()
        {
            // Stops paging past the total and stops a second request from starting while a fetch
            // is running.
            if (!CanLoadMore.Value || IsLoadingLoads.Value)
            {
                return Task.CompletedTask;
            }
            // _pageNumber moves forward only in the success callback, so a failed request leaves
            // it unchanged.
            return LoadLoadsAsync(_pageNumber + 1, PageSize, true);
        }
        public async Task LoadLoadsAsync(int pageNumber, int pageSize, bool append, bool reload = false)
        {
            IsLoadingLoads.Value = true;
            await new CtApiRequest<CompanyLoadWMSSimplifiedPagedResponse>().WithLogger(_logger).WithUserDialog(_userDialogs).WithNetworkConnectivityService(_connectivityService).WithLoadingMessage("Loading loads").WithErrorMessage("Unable to get loads").OnSuccess((result) =>
            {
                if (append)
                {
                    // Only appends move the page counter forward. Refreshes pass page 1 with a
                    // larger size and keep the counter as it is.
                    _pageNumber = pageNumber;
                }
                _total = result?.Total;
                // Example: with Total 60 and _pageNumber 2, 60 > 50, so more can load. At page 3,
                // 60 > 75 is false. A missing total counts as 0 and turns paging off.
                CanLoadMore.Value = (_total ?? 0) > (_pageNumber * PageSize);
                if (!append)
                {
                    Loads.Value = result?.Data?.Select(x => new LoadModel(x))?.ToList() ?? new List<LoadModel>();
                }
                if (append)
                {
                    // An empty or missing page leaves the current list unchanged.
                    if ((result?.Data?.Count ?? 0) > 0)
                    {
                        var loads = Loads.Value.ToList();
                        loads.AddRange(result.Data.Select(y => new LoadModel(y)).ToList());
                        Loads.Value = loads;
                    }
                }
            }).SendAsync(() => _loadsService.GetLoadsForDestinationId(OutboundShipmentModel.Destination.Id, pageNumber, pageSize));
            IsLoadingLoads.Value = false;
        }
        public async Task CompleteWithNoLoadAsync()
        {
            // Setting this to true marks an explicit choice of no load, which differs from the
            // null checked in ViewDisappearing.
            OutboundShipmentModel.AssignedToNoLoad = true;
            OutboundShipmentModel.Load = null;
            await _navigationService.Close(this, OutboundShipmentModel);
        }
        public async Task SelectLoadRowAsync(LoadModel load)
        {
            OutboundShipmentModel.AssignedToNoLoad = false;
            OutboundShipmentModel.Load = load;
            await _navigationService.Close(this, OutboundShipmentModel);
        }
        public override Task<bool> CanNavigate()
        {
            // This screen can be opened only when a location is selected.
            return Task.FromResult(_locationsService.HasLocationSelected());
        }
        public override void ViewDisappearing()
        {
            // The flag stays null when neither completion method ran and the incoming shipment had
            // no value set. In that case the completion source gets null, so a caller awaiting the
            // result is not left waiting.
            if (OutboundShipmentModel.AssignedToNoLoad == null)
            {
                CloseCompletionSource?.TrySetResult(null);
            }
        }
    }
}

/*
 * Lists received shipments for the vendor's preferred location in pages of 25, with
 * pull-to-refresh and load-more. Initialize redirects to the locations list when no location is
 * preferred. Otherwise it stores the location and starts the first load. Refresh and load-more
 * both go through LoadShipmentsAsync. They share the page counter, the total and the loading flag,
 * and on success they either replace or extend the Shipments list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Base;
using BrivoVex.Core.ViewModels.Locations;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.ViewModels;
using Serilog;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client.Interfaces;

namespace BrivoVex.Core.ViewModels.Receiving
{
    public class SelectReceiveShipmentViewModel : BaseViewModelWithPullToRefresh
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IUserDialogs _userDialogs;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly IWarehousingReceiveShipmentsService _receiveShipmentsService;
        
        private const int PageSize = 25;
        
        private CompanyLocationDto _selectedLocation;
        /// <summary>
        /// Total from the last successful response. It is null when the response or its total was
        /// null, and then the comparison in CanLoadMore is false.
        /// </summary>
        private long? _total;
        
        public MvvmCross.ViewModels.MvxNotifyTask LoadShipmentsTask { get; private set; }
        public readonly INCList<WarehousingReceivedShipmentModel> Shipments = new NCList<WarehousingReceivedShipmentModel>(new List<WarehousingReceivedShipmentModel>());
        public readonly INC<bool> IsLoadingShipments = new NC<bool>();
        public readonly INC<bool> CanLoadMore = new NC<bool>();
        public readonly INC<bool> IsInitialized = new NC<bool>(false);
        
        /// <summary>
        /// Highest page loaded so far. Only a successful load-more advances it, and refresh never
        /// resets it.
        /// </summary>
        private int _pageNumber = 1;
        public SelectReceiveShipmentViewModel(INavigationWrapperService navigationService,
            ILocationsService locationsService, IUserDialogs userDialogs,
            ICtMobileLogger<SelectReceiveShipmentViewModel> logger,
            INetworkConnectivityService connectivityService, IWarehousingReceiveShipmentsService receiveShipmentsService)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _userDialogs = userDialogs;
            _logger = logger;
            _connectivityService = connectivityService;
            _receiveShipmentsService = receiveShipmentsService;
        }

        public override async Task Initialize()
        {
            var location = _locationsService.GetVendorsPreferredLocation();

            if (location == null)
            {
                // Returns here without calling base.Initialize, so IsInitialized stays false and
                // no shipments are loaded.
                await _navigationService.Navigate<LocationsListViewModel>();

                return;
            }

            _selectedLocation = location;
            // MvxNotifyTask.Create starts the refresh at once and exposes the task's state for
            // binding.
            LoadShipmentsTask = MvvmCross.ViewModels.MvxNotifyTask.Create(() => RefreshShipmentsAsync());
            
            await base.Initialize();

            IsInitialized.Value = true;
        }
        
        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
        }
        
        public override async Task ExecuteRefreshCommandAsync()
        {
            await RefreshShipmentsAsync();
        }
        
        public Task RefreshShipmentsAsync()
        {
            // Reloads everything shown so far in one request. After two load-mores _pageNumber is
            // 3, so this asks for page 1 with 75 items and the list keeps its length.
            return LoadShipmentsAsync(1, _pageNumber * PageSize, false);
        }
        
        public Task LoadMoreShipmentAsync()
        {
            // Returns a completed task when the last response showed no more items remain.
            if (!CanLoadMore.Value)
            {
                return Task.CompletedTask;
            }

            return LoadShipmentsAsync(_pageNumber + 1, PageSize, true);
        }

        private async Task LoadShipmentsAsync(int pageNumber, int pageSize, bool append)
        {
            // While a load is in progress, any further refresh or load-more call returns without
            // loading.
            if (IsLoadingShipments.Value)
            {
                return;
            }

            IsLoadingShipments.Value = true;
            
            await new CtApiRequest<JalreRo.Mobile.Api.Client.WarehousingReceivedShipmentPagedResponse>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Loading Shipments...")
                .WithErrorMessage("There was an error getting shipments.")
                .OnSuccess(result =>
                {
                    if (append)
                    {
                        // Only the append path advances the page, and only inside this success
                        // callback.
                        _pageNumber = pageNumber;
                    }

                    _total = result?.Total;
                    // Example: a total of 60 after loading page 2 gives 60 > 50, so more can load.
                    // After page 3, 60 > 75 is false.
                    CanLoadMore.Value = _total > _pageNumber * PageSize;
                    
                    if (!append)
                    {
                        // Refresh replaces the list. A response without data gives an empty list.
                        Shipments.Value = result?.Data?.Select(x => new WarehousingReceivedShipmentModel(x)).ToList()
                                          ?? new List<WarehousingReceivedShipmentModel>();
                    }
                    
                    // Appending copies the current list and assigns a new one, so Shipments.Value
                    // is replaced rather than changed in place. An empty page leaves the list as
                    // it was.
                    if (append && result?.Data?.Count > 0)
                    {
                        var list = Shipments.Value.ToList();
                        list.AddRange(result.Data.Select(y => new WarehousingReceivedShipmentModel(y)).ToList());
                        Shipments.Value = list;
                    }
                })
                .SendAsync(() => _receiveShipmentsService.GetReceivedShipmentsAsync(_selectedLocation.Id, pageNumber,
                    pageSize))
                .ConfigureAwait(false);
            
            // Cleared once the request completes, so the next load can start.
            IsLoadingShipments.Value = false;
        }

        public async Task ShipmentSelectedAsync(WarehousingReceivedShipmentModel shipment)
        {
            // Selecting a shipment only writes a line to the console.
            Console.WriteLine("Shipment was selected");
        }

        public async Task ReceiveNewShipmentAsync()
        {
            await _navigationService.Navigate<AssignScheduledLoadViewModel>();
        }
    }
}

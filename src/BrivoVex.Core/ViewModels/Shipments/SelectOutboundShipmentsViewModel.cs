/*
 * Shows the open outbound shipments for the vendor's preferred location as a paged list, and opens
 * a chosen shipment for scanning. Every fetch goes through LoadShipmentsAsync. It either replaces
 * the list from page 1 or appends the next page. Shared paging state (_pageNumber, _total,
 * CanLoadMore) is updated only in the request's success callback. A refresh asks for page 1 with a
 * page size equal to everything loaded so far, so the list keeps its length. Initialize starts the
 * first load, and ViewAppeared reloads once a load has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Base;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.ViewModels;

namespace BrivoVex.Core.ViewModels.Shipments
{
    public class SelectOutboundShipmentsViewModel : BaseViewModelWithPullToRefresh
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IWarehousingOutboundShipmentsService _warehousingOutboundShipmentsService;
        private readonly IUserDialogs _userDialogs;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;
        private long? _selectedLocationId;

        public long SelectedLocationId
        {
            // The location ID is cached after the first non-null lookup. While no preferred
            // location exists, the field stays null, the lookup is repeated on each read, and the
            // property returns 0.
            get => (_selectedLocationId ??= _locationsService.GetVendorsPreferredLocation()?.Id).GetValueOrDefault();
        }

        public MvxNotifyTask LoadOutboundShipmentsTask { get; private set; }
        /// <summary>
        /// Starts as true, so LoadMoreOutboundShipmentsAsync does nothing until the first load has
        /// finished.
        /// </summary>
        public readonly INC<bool> IsLoadingOutboundShipments = new NC<bool>(true);
        public readonly INC<bool> IsInitialized = new NC<bool>(false);
        public readonly INC<bool> CanLoadMore = new NC<bool>(false);
        public readonly INCList<WarehousingOutboundShipmentModel> Shipments = new NCList<WarehousingOutboundShipmentModel>(new List<WarehousingOutboundShipmentModel>());

        /// <summary>
        /// The highest page appended so far. Refreshes use it to decide how many rows to fetch, and
        /// CanLoadMore compares it against the total.
        /// </summary>
        private int _pageNumber = 1;
        private const int PageSize = 25;
        private long? _total;

        public SelectOutboundShipmentsViewModel(
            INavigationWrapperService navigationService,
            ILocationsService locationsService,
            IWarehousingOutboundShipmentsService warehousingOutboundShipmentsService,
            IUserDialogs userDialogs,
            ICtMobileLogger<SelectOutboundShipmentsViewModel> logger,
            INetworkConnectivityService connectivityService)
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _warehousingOutboundShipmentsService = warehousingOutboundShipmentsService;
            _userDialogs = userDialogs;
            _logger = logger;
            _connectivityService = connectivityService;
        }

        public override async Task ExecuteRefreshCommandAsync()
        {
            IsBusy = true;

            // An explicit pull-to-refresh shrinks the list back to the first 25 rows, unlike
            // RefreshShipmentsAsync, which keeps every page already loaded.
            _pageNumber = 1;
            await LoadShipmentsAsync(1, _pageNumber * PageSize, false);

            IsBusy = false;
        }

        public override async Task Initialize()
        {
            LoadOutboundShipmentsTask = MvxNotifyTask.Create(RefreshShipmentsAsync);
            await base.Initialize();
        }

        public override async void ViewAppeared()
        {
            // _total is set only inside a success callback, so a returning view reloads only after
            // the first load has succeeded. The first load itself comes from Initialize.
            if (_total.HasValue)
            {
                await RefreshShipmentsAsync();
            }
            base.ViewAppeared();
        }

        public Task RefreshShipmentsAsync()
        {
            // Fetches all loaded pages as one page. After three pages, for example, this asks for
            // page 1 with a size of 75.
            return LoadShipmentsAsync(1, _pageNumber * PageSize, false);
        }

        public Task LoadMoreOutboundShipmentsAsync()
        {
            if (!CanLoadMore.Value || IsLoadingOutboundShipments.Value)
            {
                return Task.CompletedTask;
            }

            // Asks for the page after the last one appended. The page counter moves only when that
            // request succeeds.
            return LoadShipmentsAsync(_pageNumber + 1, PageSize, true);
        }

        public async Task LoadShipmentsAsync(int pageNumber, int pageSize, bool append, bool reload = false)
        {
            IsLoadingOutboundShipments.Value = true;

            await new CtApiRequest<WarehousingOutboundShipmentSimplifiedPagedResponse>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Loading outbound shipments")
                .WithErrorMessage("Unable to get outbound shipments")
                .OnSuccess(result =>
                {
                    if (append)
                    {
                        // Only appends move the page counter. A replace keeps it, because the
                        // replace fetched _pageNumber * PageSize rows in one page.
                        _pageNumber = pageNumber;
                    }

                    _total = result?.Total;
                    // More pages exist while the total is above the rows covered so far. With a
                    // total of 60, page 2 covers 50, so more can load, while page 3 covers 75, so
                    // it stops.
                    CanLoadMore.Value = (_total ?? 0) > _pageNumber * PageSize;

                    if (!append)
                    {
                        Shipments.Value = result?.Data?.Select(x => new WarehousingOutboundShipmentModel(x)).ToList() ?? new List<WarehousingOutboundShipmentModel>();
                    }

                    if (append)
                    {
                        if (result?.Data?.Count > 0)
                        {
                            // The list is copied and a new one assigned, so the change goes
                            // through the Value setter and is not made in place.
                            var value = Shipments.Value.ToList();
                            value.AddRange(result.Data.Select(y => new WarehousingOutboundShipmentModel(y)).ToList());

                            Shipments.Value = value;
                        }
                    }
                })
                .SendAsync(async () =>
                {
                    return await _warehousingOutboundShipmentsService.GetOpenSimplifiedWarehousingOutboundShipmentsByWarehouseLocationIdAsync(
                        SelectedLocationId,
                        pageNumber,
                        pageSize);
                })
                .ConfigureAwait(false);

            IsLoadingOutboundShipments.Value = false;
        }

        public Task GoToAddNewAsync()
        {
            return _navigationService.Navigate<AddOutboundShipmentViewModel>();
        }

        public async Task SelectShipmentRowAsync(WarehousingOutboundShipmentModel outboundShipment)
        {
            // The row is fetched again by its container ID before navigating, so the scanning
            // screen gets the shipment as the service returns it now, not the cached list entry.
            var warehousingOutboundShipmentModel = new WarehousingOutboundShipmentModel(await _warehousingOutboundShipmentsService
                .GetSimplifiedOutboundShipmentById(
                    SelectedLocationId,
                    outboundShipment.Container.ContainerId.Value)
                .ConfigureAwait(false));

            await _navigationService.Navigate<ScanToOutboundShipmentViewModel, WarehousingOutboundShipmentModel>(warehousingOutboundShipmentModel);
        }

        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
        }
    }
}

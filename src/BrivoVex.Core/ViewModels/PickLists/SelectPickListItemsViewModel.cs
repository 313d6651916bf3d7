/*
 * Displays one pick list's order lines grouped into containers and zones, and drives picking them.
 * Prepare stores the pick list, then SortAndApplyFilters rebuilds ZoneItems through
 * TransformAndSortItems, rebuilds the zone choices and calls ApplyFilters to split them into
 * incomplete and completed lists for the chosen zone. Picks start either from a scan, read through
 * ScanValue.Changed, or from a tapped order routed to OrderSelectedAsync. Both lead to a
 * full-pallet pick or a quantity confirmation, after which the list is refreshed. Hub messages for
 * the same pick list also re-fetch and re-prepare it. Rebuilds share the _updateKey lock, and
 * _saveResult is handed back on close.
 */
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Helpers;
using BrivoVex.Core.Implementations.SignalR;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Interfaces.SignalR;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Common;
using BrivoVex.Core.ViewModels.Locations;
using MvvmCross.Commands;
using MvvmCross.Plugin.FieldBinding;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BrivoVex.Core.ViewModels.PickLists
{
    /// <summary>
    /// View model whose parameter is the pick list to work on and whose result reports whether
    /// anything was saved.
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedVariable")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "UnusedMemberInSuper.Global")]
    public class SelectPickListItemsViewModel : BaseViewModel<PickList, SaveResult>
    {
        #region Services

        private readonly INavigationWrapperService _navigationService;
        private readonly ILocationsService _locationsService;
        private readonly IWarehousingService _warehousingService;
        private readonly IWarehousingHubClient _warehousingHubClient;
        private readonly Acr.UserDialogs.IUserDialogs _userDialogs;
        private readonly ICtMobileLogger _logger;
        private readonly IBarcodeScannerService _barcodeService;
        private readonly INetworkConnectivityService _connectivityService;

        #endregion

        #region Private Variables

        /// <summary>
        /// Lock taken by every rebuild of ZoneItems and the filtered lists, because hub callbacks,
        /// API success handlers and Prepare can all trigger a rebuild.
        /// </summary>
        private readonly object _updateKey = new object();
        /// <summary>
        /// Starts as Cancelled and becomes Saved after a successful full-pallet pick or a confirmed
        /// quantity; CloseAsync hands it to the caller.
        /// </summary>
        private SaveResult _saveResult = SaveResult.Cancelled();

        #endregion

        #region Private Constants

        /// <summary>
        /// First entry of Zones, standing for no zone filter; ApplyFilters treats it the same as a
        /// null filter.
        /// </summary>
        private const string AllZonesName = "Filter by Zone";

        #endregion

        #region Public Variables

        public readonly INC<PickList> PickList = new NC<PickList>();
        /// <summary>
        /// Complete grouped model, with incomplete zones first; the two filtered lists are always
        /// recomputed from it.
        /// </summary>
        public readonly NCList<ZoneModel> ZoneItems = new NCList<ZoneModel>();
        public readonly NCList<ZoneModel> FilteredCompletedZoneItems = new NCList<ZoneModel>();
        public readonly NCList<ZoneModel> FilteredIncompleteZoneItems = new NCList<ZoneModel>();
        /// <summary>
        /// Mirrors whether the current filtered completed list has entries, so the view can hide
        /// that section.
        /// </summary>
        public NC<bool> AreAnyCompletedZoneItems = new NC<bool>(false);
        public readonly NCList<string> Zones = new NCList<string>();
        public readonly INCString FilterZone = new NCString();
        /// <summary>
        /// Raw scanner text; every change runs ValueScannedAsync, which acts only once a terminator
        /// arrives.
        /// </summary>
        public readonly INC<string> ScanValue = new NC<string>();

        #endregion

        #region Commands

        private MvxCommand<string> _zoneSelectedCommand;
        public MvxCommand<string> ZoneSelectedCommand =>
        _zoneSelectedCommand ?? (_zoneSelectedCommand = new MvxCommand<string>(OnZoneSelectedCommand));

        /// <summary>
        /// Also reached from the scan path when the scanned text exactly matches an entry in Zones.
        /// </summary>
        private void OnZoneSelectedCommand(string zone)
        {
            FilterZone.Value = zone;
            ApplyFilters();
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Filters keep ZoneItems' existing order. With the filter set to "A", only zones named "A"
        /// appear, still split into incomplete and completed. A zone name that matches nothing
        /// leaves both lists empty.
        /// </summary>
        private void ApplyFilters()
        {
            if (FilterZone.Value == null || FilterZone.Value == AllZonesName)
            {
                FilteredIncompleteZoneItems.Value = ZoneItems.Value
                    .Where(x => !x.IsComplete)
                    .ToList();

                FilteredCompletedZoneItems.Value = ZoneItems.Value
                    .Where(x => x.IsComplete)
                    .ToList();
            }
            else
            {
                FilteredIncompleteZoneItems.Value = ZoneItems.Value
                    .Where(x => x.Zone == FilterZone.Value && !x.IsComplete)
                    .ToList();

                FilteredCompletedZoneItems.Value = ZoneItems.Value
                    .Where(x => x.Zone == FilterZone.Value && x.IsComplete)
                    .ToList();
            }

            AreAnyCompletedZoneItems.Value = FilteredCompletedZoneItems.Value.Any();
        }

        #endregion

        #region Other Properties

        /// <summary>
        /// Yields 0 when no pick list is loaded or its Id is null.
        /// </summary>
        public long PickListNumber => PickList.Value?.Id ?? 0L;

        public string Destination => PickList.Value?.DestinationLocation?.LocationName;

        public string Department => PickList.Value?.Department;

        public string Category => PickList.Value?.Category;

        /// <summary>
        /// Falls back to the start of today in local time when no pick list is loaded.
        /// </summary>
        public DateTimeOffset DueDate => PickList.Value?.DueDate ?? DateTimeOffset.Now.Date;

        public PickType PickType => PickList.Value?.PickType ?? default(PickType);
        
        #endregion
        
        public SelectPickListItemsViewModel(
            INavigationWrapperService navigationService,
            ILocationsService locationsService,
            IWarehousingService warehousingService,
            IWarehousingHubClient warehousingHubClient,
            Acr.UserDialogs.IUserDialogs userDialogs,
            IBarcodeScannerService barcodeService,
            ICtMobileLogger<SelectPickListItemsViewModel> logger,
            INetworkConnectivityService connectivityService
        )
        {
            _navigationService = navigationService;
            _locationsService = locationsService;
            _warehousingService = warehousingService;
            _userDialogs = userDialogs;
            _logger = logger;
            _barcodeService = barcodeService;
            _connectivityService = connectivityService;
            _warehousingHubClient = warehousingHubClient;
            // Subscribed in the constructor, so scans are handled for the whole life of the view
            // model.
            ScanValue.Changed += ValueScannedAsync;
        }

        public override async Task Initialize()
        {
            // The preferred location supplies the id for the hub connection. Without one, the user
            // is sent to the location list and base initialization is skipped.
            var location = _locationsService.GetVendorsPreferredLocation();

            if (location == null)
            {
                await _navigationService.Navigate<LocationsListViewModel>();
                return;
            }

            try
            {
                // The callback ignores messages for other pick lists. For this one it re-fetches
                // the list and rebuilds through Prepare, which discards a null result.
                _warehousingHubClient.PickListUpdated = new PickListDelegate(async (PickListUpdatedMessage message) =>
                {
                    if (PickListNumber == message.PickListId)
                    {
                        var pickList = await _warehousingService.GetPickListByIdAsync(location.Id, message.PickListId);
                        if (pickList != null) Prepare(pickList);
                    }
                });
                // A failure to connect is only logged, and initialization continues without live
                // updates.
                await _warehousingHubClient.ConnectAsync(location.Id);
            }
            catch (Exception ex)
            {
                _logger.Error($"Could not initialize SelectPickListItemsViewModel", ex);
            }

            await base.Initialize();
        }

        public override async void ViewDestroy(bool viewFinishing = true)
        {
            // Ends the hub connection when the view is torn down.
            await _warehousingHubClient.DisposeAsync();
        }

        /// <summary>
        /// A null pick list is ignored and the current one stays displayed.
        /// </summary>
        public override void Prepare(PickList pickList)
        {
            if (pickList == null) return;
            PickList.Value = pickList;
            SortAndApplyFilters();
        }

        #region Special Methods

        /// <summary>
        /// The rebuild happens under the lock. The property-change notification is raised after the
        /// lock is released, so header properties such as Destination and DueDate refresh too.
        /// </summary>
        private void SortAndApplyFilters()
        {
            lock (_updateKey)
            {
                var pickList = PickList.Value;
                if (pickList == null) return;
                
                ZoneItems.Value = TransformAndSortItems(pickList.Items);

                // Zone names are de-duplicated and sorted after the sentinel. For containers in
                // zones B, A, B this gives "Filter by Zone", "A", "B".
                Zones.Value = new List<string>(
                    new[] { AllZonesName }
                        .Concat(ZoneItems.Value.Select(x => x.Zone).Distinct().OrderBy(x => x))
                );

                ApplyFilters();
            }

            this.RaiseAllPropertiesChanged();
        }

        #endregion

        #region Helper Methods & View Lifecycle

        public override void ViewAppeared()
        {
            // Tells the scanner service the view is ready to receive results again.
            _barcodeService.ReadyForResult();
        }

        #endregion

        #region Commands & Operations

        public async Task ScanWithCameraAsync()
        {
            // The camera result goes into ScanValue, so it takes the same path as a hardware scan.
            ScanValue.Value = await _barcodeService.ScanBarcodeAsync(true, 3000);
        }

        private async Task GoToConfirmQuantityAsync(OrderModel model, CancellationToken cancellationToken)
        {
            // Skips orders already fully picked. With expected 5 and picked 5 it returns. A null
            // picked quantity counts as 0, and a null expected quantity never skips.
            if (model.Order.QuantityPicked.GetValueOrDefault() == model.Order.QuantityExpected &&
                model.Order.QuantityExpected.HasValue)
            {
                return;
            }

            await AddContainerAsync(model, cancellationToken);
        }

        private async Task PickFullContainerAsync(ContainerModel model)
        {
            // The confirmation screen returns a bool, and only true leads to the API call.
            var confirmed = await _navigationService.Navigate<PickFullPalletViewModel, ContainerModel, bool>(model);
            if (confirmed)
            {
                await new CtApiRequest<PickListResponseWrapper>()
                    .WithLogger(_logger)
                    .WithUserDialog(_userDialogs)
                    .WithNetworkConnectivityService(_connectivityService)
                    .WithLoadingMessage("Picking container...")
                    .WithErrorMessage("An error occurred while attempting to pick the container.")
                    .OnSuccess(async (result) =>
                    {
                        // IsError != true also accepts a null IsError.
                        if (result.IsError != true && result.Result != null)
                        {
                            _saveResult = SaveResult.Saved();
                            // A completed pick list closes the screen with Saved. Otherwise the
                            // items are replaced and the containers regrouped under the lock; the
                            // Zones list itself is not rebuilt here.
                            if (result.Result.Status == PickListStatus.Completed ||
                                result.Result.Status == PickListStatus.CompletedBehindSchedule)
                            {
                                await CloseAsync(default(CancellationToken));
                            }
                            else
                            {
                                lock (_updateKey)
                                {
                                    PickList.Value.Items = result.Result.Items;
                                    ZoneItems.Value = TransformAndSortItems(result.Result.Items);
                                    ApplyFilters();
                                }
                            }
                        }
                        else
                        {
                            await _userDialogs.AlertAsync("An error occurred while attempting to pick the container.");
                        }
                    })
                    .SendAsync(
                        () => _warehousingService.PickFullPalletAsync(_locationsService.GetVendorsPreferredLocation().Id,
                            PickList.Value.Id.GetValueOrDefault(), model.Container.Id.GetValueOrDefault())
                    );
            }
        }

        private async Task AddContainerAsync(OrderModel model, CancellationToken cancellationToken)
        {
            // Bundles the pick list, item and order for the quantity confirmation screen.
            var quantity = new PickListItemQuantity
            {
                PickList = PickList.Value,
                Item = model.Item,
                Order = model.Order
            };

            var result =
                await _navigationService
                    .Navigate<ConfirmQuantityViewModel, PickListItemQuantity, PickListItemQuantity>(quantity, null, cancellationToken);

            // A null result means the confirmation was cancelled, so nothing is re-fetched and
            // _saveResult is unchanged.
            if (result != null)
            {
                using (_userDialogs.Loading("Adding item to container..."))
                {
                    // The list is re-fetched only while the order is still part of the current
                    // ZoneItems. The check uses Contains on each container's Orders.
                    if (HasItem(model))
                    {
                        await new CtApiRequest<PickList>()
                            .WithLogger(_logger)
                            .WithUserDialog(_userDialogs)
                            .WithNetworkConnectivityService(_connectivityService)
                            .WithErrorMessage("An error occurred while attempting to get the pick list.")
                            .OnSuccess((PickList pickList) => { Prepare(pickList); })
                            .SendAsync(
                                () => _warehousingService.GetPickListByIdAsync(
                                    _locationsService.GetVendorsPreferredLocation().Id,
                                    PickList.Value.Id.GetValueOrDefault())
                            );
                    }
                }

                // Marked as saved once a quantity is confirmed, whether or not the re-fetch ran.
                _saveResult = SaveResult.Saved();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event-handler signature for ScanValue.Changed. The defaults allow calling it without
        /// arguments.
        /// </summary>
        public async void ValueScannedAsync(object sender = null, EventArgs e = null)
        {
            await ValueScannedAsync();
        }

        private async Task ValueScannedAsync()
        {
            // Input builds up until it ends with the field terminator. The value is then trimmed
            // and ScanValue cleared so the next scan starts empty.
            if (ScanValue.Value.EndsWithFieldTerminator())
            {
                var scannedValue = (ScanValue?.Value ?? "").Trim();
                ScanValue.Value = string.Empty;

                if (string.IsNullOrWhiteSpace(scannedValue)) return;

                // Checked in this order: a known container number starts a pick, then a zone name
                // applies that filter, and anything else raises an alert.
                if (HasContainerNumber(scannedValue))
                {
                    await DoScanContainerAsync(scannedValue);
                }
                else if (Zones.Value.Contains(scannedValue))
                {
                    OnZoneSelectedCommand(scannedValue);
                }
                else
                {
                    await _userDialogs.AlertAsync("Unexpected LPN Scanned");
                }
            }
        }

        public async void OrderSelectedAsync(OrderModel model)
        {
            // Orders the model marks as not pickable are ignored silently.
            if (!model.CanPick)
            {
                return;
            }

            // Option ids 1 and 2 match the cases of the switch below.
            var options = new List<PromptDialogOption>()
            {
                new PromptDialogOption() { Id = 1L, Value = $"Continue with selected LPN: {model.Order.Container.Container}" }
            };

            if (!model.Order.IsFullPalletPick.GetValueOrDefault())
            {
                options.Add(new PromptDialogOption { Id = 2L, Value = "Pick from different LPN" });
            }
            else
            {
                // For full-pallet picks the second option is still shown, but disabled.
                options.Add(new PromptDialogOption { Id = 2L, Value = "Picking from a different LPN is unavailable for full pallet picks", Disabled = true });
            }

            var selection = await _navigationService.Navigate<PromptDialogViewModel, IEnumerable<PromptDialogOption>, long?>(options);
            // A null selection means the dialog was dismissed.
            if (!selection.HasValue) return;

            switch (selection.Value)
            {
                case 1L:
                    // Option 1 picks the whole parent container for full-pallet orders, and
                    // otherwise goes to quantity confirmation for this order.
                    await (model.Order.IsFullPalletPick.GetValueOrDefault() ? PickFullContainerAsync(model.ParentContainer) : GoToConfirmQuantityAsync(model, default(CancellationToken)));
                    break;

                case 2L:
                    await SwitchContainerAsync(model);
                    break;
            }
        }

        public Task CancelAsync()
        {
            return CloseAsync(default(CancellationToken));
        }

        private Task CloseAsync(CancellationToken token)
        {
            // Returns _saveResult to whoever opened this screen.
            return _navigationService.Close(this, _saveResult, token);
        }

        #endregion

        #region Validation

        public override Task<bool> CanNavigate()
        {
            // Navigation here is allowed only while a location is selected.
            return Task.FromResult(_locationsService.HasLocationSelected());
        }

        #endregion

        #region Private Helper Methods

        private async Task DoScanContainerAsync(string value)
        {
            // Takes the first order of the first container, across all zones, whose number equals
            // the scanned value. The branch then uses that order's full-pallet flag.
            var model = ZoneItems.Value.SelectMany(x => x.Containers.Where(y => y.ContainerNumber == value).SelectMany(y => y.Orders))
                .FirstOrDefault();

            if (model.Order.IsFullPalletPick.GetValueOrDefault())
            {
                await PickFullContainerAsync(model.ParentContainer);
            }
            else
            {
                await GoToConfirmQuantityAsync(model, default(CancellationToken));
            }
        }

        private async Task SwitchContainerAsync(OrderModel model)
        {
            var result = await _navigationService
                .Navigate<AlternatePickViewModel, OrderModel, PickListItemOrderResponseWrapper>(
                    model);

            // A null result means the alternate-pick screen was left without a choice.
            if (result == null) return;

            // Each error message is shown on its own line in one alert.
            if (result.IsError == true)
            {
                await _userDialogs.AlertAsync(string.Join("\n", result.ErrorMessages));
            }
            else
            {
                // The order returned by the alternate pick replaces the model's order before
                // quantity confirmation.
                model.Order = result.Result;
                await GoToConfirmQuantityAsync(model, default(CancellationToken));
            }
        }

        /// <summary>
        /// Items without orders are dropped and each order becomes an OrderModel. Orders are
        /// grouped by container number. A container is complete when every order is item-not-found
        /// or has picked at least expected (a null on either side fails that comparison). Null zone
        /// and barcode become "Picked". Containers are sorted by barcode then number, then grouped
        /// by completion and raw zone, with incomplete zones first and then zone name. Example:
        /// orders expected 3 picked 3, and expected 2 item-not-found, make one complete container.
        /// </summary>
        private IList<ZoneModel> TransformAndSortItems(IEnumerable<PickListItem> items)
        {
            return items.Where(x => x.Orders != null && x.Orders.Any()).SelectMany(x => x.Orders.Select(y =>
                    new OrderModel
                    {
                        Order = y,
                        Item = x,
                        DestinationLocationId = PickList.Value.DestinationLocationId,
                        PickListId = PickList.Value.Id
                    }))
                .ToList()
                .GroupBy(x => x.Order.Container.Container)
                .Select(y => new ContainerModel
                {
                    SelectOrderAction = OrderSelectedAsync,
                    ContainerNumber = y.Key,
                    Container = y.First().Order.Container,
                    IsComplete = y.All(z =>
                        z.Order.IsItemNotFound == true || z.Order.QuantityExpected <= z.Order.QuantityPicked),
                    Orders = y.Select((z, i) => { z.Index = i; return z; }),
                    Zone = y.First().Order.Container.Zone ?? "Picked",
                    Barcode = y.First().Order.Container.Barcode ?? "Picked",
                    IsFullPalletPick = y.First().Order.IsFullPalletPick.GetValueOrDefault()
                })
                .Select(x =>
                {
                    // Orders stays a deferred projection. Each enumeration sets every order's
                    // Index and ParentContainer again, so full-pallet picks can reach the
                    // container from any order.
                    x.Orders = x.Orders.Select(y =>
                    {
                        y.ParentContainer = x;
                        return y;
                    });
                    return x;
                })
                .OrderBy(x => x.Barcode)
                .ThenBy(x => x.ContainerNumber)
                .ToList()
                .GroupBy(x => (x.IsComplete, x.Container.Zone))
                .Select(y => new ZoneModel { Zone = y.Key.Zone ?? "Picked", IsComplete = y.Key.IsComplete, Containers = y })
                .OrderBy(x => x.IsComplete)
                .ThenBy(x => x.Zone)
                .ToList();
        }

        /// <summary>
        /// Flattens orders back to their distinct items in Index order and regroups them, so a
        /// regrouping can start from existing zone models.
        /// </summary>
        private IList<ZoneModel> TransformAndSortItems(IEnumerable<ZoneModel> zoneModels)
        {
            return TransformAndSortItems(zoneModels
                .SelectMany(x => x.Containers.SelectMany(y => y.Orders))
                .OrderBy(x => x.Index)
                .Select(x => x.Item)
                .Distinct());
        }

        #region Checking Helpers

        private bool HasItem(OrderModel model)
        {
            // True while the order is still found, by Contains, in any container of the current
            // ZoneItems.
            return ZoneItems.Value.Any(x => x.Containers.Any(y => y.Orders.Contains(model)));
        }

        private bool HasContainerNumber(string value)
        {
            // Matches scanned text exactly against container numbers in every zone, complete or
            // not.
            return ZoneItems.Value.Any(x => x.Containers.Any(y => y.ContainerNumber == value));
        }

        #endregion

        #endregion

    }
}

/*
 * Drives a screen that lists pick lists for the vendor's preferred location, loaded in pages of
 * 25, and keeps that list current from real-time hub messages. Initialize connects the hub client
 * and starts the first load. The first successful load also fetches the filter options, which
 * restores any due-date and location filter saved in persistent storage. Restoring a filter,
 * applying one or resetting one can each start another refresh. The selected filter strings act as
 * shared state that every load and every incoming hub message is matched against, with the
 * placeholder names meaning "no filter".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Implementations.SignalR;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Interfaces.SignalR;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Base;
using BrivoVex.Core.ViewModels.Locations;
using MvvmCross.Commands;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.ViewModels;

namespace BrivoVex.Core.ViewModels.PickLists
{
    public class SelectPickListViewModel : BaseViewModelWithPullToRefresh
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly IWarehousingService _warehousingService;
        private readonly IUserDialogs _userDialogs;
        private readonly IWarehousingHubClient _warehousingHubClient;
        private readonly ILocationsService _locationsService;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;
        private readonly IPersistentStorageService _persistentStorageService;
        /// <summary>
        /// Both placeholder names head the option lists and also act as the "no filter" value. A
        /// selection equal to one of them never counts as applied.
        /// </summary>
        private const string AllDueDatesName = "Filter by Due Date";
        private const string AllLocationsName = "Filter by Location";
        /// <summary>
        /// The same format builds the date options and the saved date value, so a restored value
        /// matches one of the option strings.
        /// </summary>
        private const string DateFormat = "MMM d";

        private MvxCommand<string> _dateFilterSelectedCommand;
        private MvxCommand<string> _locationFilterSelectedCommand;

        private const int PageSize = 25;
        /// <summary>
        /// The number of pages currently shown. It only advances after an appended page loads, and
        /// refreshes reuse it to keep the same number of items on screen.
        /// </summary>
        private int _pageNumber = 1;
        public readonly INCList<PickList> PickLists = new NCList<PickList>(new List<PickList>());
        private CompanyLocationDto _selectedLocation;
        /// <summary>
        /// The server's total count, or null if the response had none. A null total makes
        /// CanLoadMore false.
        /// </summary>
        private long? _total;
        /// <summary>
        /// Holds the id for each location option name, so a selected name can be turned back into
        /// an id for requests and hub matching.
        /// </summary>
        public readonly INCList<LocationIdWithName> LocationFilterKeyValues = new NCList<LocationIdWithName>(new List<LocationIdWithName>());

        public readonly INCList<string> DateFilterOptions = new NCList<string>(new List<string>());
        public readonly INCList<string> LocationFilterOptions = new NCList<string>(new List<string>());
        public readonly INC<bool> IsLoadingPickLists = new NC<bool>();
        public readonly INC<bool> IsLoadingPickFilterOptionsLists = new NC<bool>();
        public readonly INC<bool> IsInitialized = new NC<bool>(false);
        public readonly INC<bool> CanLoadMore = new NC<bool>();
        public readonly INC<bool> HasFilters = new NC<bool>(false);
        public readonly INC<bool> ShowApplyFiltersButton = new NC<bool>(false);
        public readonly INC<bool> PickListsAdded = new NC<bool>(false);
        public readonly INC<bool> ResultsAreFiltered = new NC<bool>(false);

        public INC<string> SelectedDateFilter = new NC<string>();
        public INC<string> SelectedLocationFilter = new NC<string>();
        /// <summary>
        /// Stays false until the filter options have loaded and InitFilters has run. Until then the
        /// filter commands are ignored and every successful load retries fetching the options.
        /// </summary>
        private bool _filtersInitialized;

        public SelectPickListViewModel(INavigationWrapperService navigationService,
            IWarehousingService warehousingService,
            ILocationsService locationsService,
            IUserDialogs userDialogs,
            IWarehousingHubClient warehousingHubClient,
            ICtMobileLogger<SelectPickListItemsViewModel> logger,
            INetworkConnectivityService connectivityService,
            IPersistentStorageService persistentStorageService)
        {
            _navigationService = navigationService;
            _warehousingService = warehousingService;
            _locationsService = locationsService;
            _userDialogs = userDialogs;
            _warehousingHubClient = warehousingHubClient;
            _logger = logger;
            _connectivityService = connectivityService;
            _persistentStorageService = persistentStorageService;
        }

        public MvxCommand<string> DateSelectedCommand => _dateFilterSelectedCommand ?? (_dateFilterSelectedCommand = new MvxCommand<string>(OnDateFilterSelectedCommand));

        public MvxCommand<string> LocationSelectedCommand => _locationFilterSelectedCommand ?? (_locationFilterSelectedCommand = new MvxCommand<string>(OnLocationFilterSelectedCommand));

        public MvxNotifyTask LoadPickListsTask { get; private set; }

        private const string SelectedPickListDateFilterKey = "SelectedPickListDateFilterKey";
        private const string SelectedPickListLocationFilterKey = "SelectedPickListLocationFilterKey";

        /// <summary>
        /// The "date-location" string of the last applied or reset filters. UpdateFilterVisibility
        /// compares the live selection against it.
        /// </summary>
        public string SavedFilterValues { get; set; }

        public override async Task Initialize()
        {
            // With no preferred location, the user is sent to pick one. IsInitialized stays false
            // and no load is started.
            var vendorsDefaultLocation = _locationsService.GetVendorsPreferredLocation();

            if (vendorsDefaultLocation is null)
            {
                await _navigationService.Navigate<LocationsListViewModel>();
                return;
            }

            _selectedLocation = vendorsDefaultLocation;

            try
            {
                _warehousingHubClient.PickListAdded = message =>
                {
                    HandlePickListAdded(message);
                };

                _warehousingHubClient.PickListRemoved = RemovePickListIfExists;

                // Hub messages are only matched against pick lists already on screen. The
                // connection uses the same location id as every warehousing request.
                _warehousingHubClient.PickListUpdated = async id => await HandlePickListUpdatedAsync(id).ConfigureAwait(false);
                await _warehousingHubClient.ConnectAsync(vendorsDefaultLocation.Id).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // A failed connection is reported but does not stop the screen. Pick lists still
                // load and can be refreshed by hand.
                _logger.Error("An error occurred. Pick lists may not update in real time.", ex);
                _userDialogs.Alert("An error occurred. Pick lists may not update in real time.");
            }
            LoadPickListsTask = MvxNotifyTask.Create(RefreshPickListsAsync);
            await base.Initialize();
            IsInitialized.Value = true;
        }

        public override async Task ExecuteRefreshCommandAsync()
        {
            await RefreshPickListsAsync();
        }

        public override async void ViewDestroy(bool viewFinishing = true)
        {
            await _warehousingHubClient.DisposeAsync();
        }

        /// <summary>
        /// Reloads everything shown so far in one request, as page 1 sized to the shown page count.
        /// For example, with three pages loaded it requests page 1 of 75 items, and _pageNumber
        /// stays 3.
        /// </summary>
        public Task RefreshPickListsAsync()
        {
            // Clearing the loading flag first lets a refresh go through even while an earlier load
            // is still running, since LoadPickListsAsync returns early when the flag is set.
            IsLoadingPickLists.Value = false;
            ShowApplyFiltersButton.Value = false;
            PickListsAdded.Value = false;
            return LoadPickListsAsync(1, _pageNumber * PageSize, false);
        }

        /// <summary>
        /// Copies the list, swaps the matching entry and assigns the copy back to Value, so bound
        /// views see one change. Returns false when the id is not on screen, and the list is then
        /// left untouched.
        /// </summary>
        public bool ReplacePickListIfExists(PickList updatedPickList)
        {
            var pickLists = new List<PickList>(PickLists.Value);
            var pickList = pickLists.FirstOrDefault(x => x.Id == updatedPickList.Id);
            if (pickList is null)
            {
                return false;
            }
            var pickListIndex = pickLists.IndexOf(pickList);
            pickLists[pickListIndex] = updatedPickList;
            PickLists.Value = pickLists;
            return true;
        }

        /// <summary>
        /// Updates for pick lists not on screen are ignored. Otherwise the current state is
        /// fetched, and a cancelled list is removed while any other is replaced. A null fetch
        /// result changes nothing.
        /// </summary>
        public async Task HandlePickListUpdatedAsync(PickListUpdatedMessage message)
        {
            if (PickLists.Value.Any(x => x.Id == message.PickListId))
            {
                var pickList = await _warehousingService.GetPickListByIdAsync(_selectedLocation.Id, message.PickListId);
                if (pickList is object)
                {
                    if (pickList.Status == PickListStatus.Cancelled)
                    {
                        RemovePickListIfExists(message);
                    }
                    else if (!ReplacePickListIfExists(pickList))
                    {
                        // If it doesn't exist in the current view, tell the user to refresh
                        HandlePickListAdded(message);
                    }
                }
            }
        }

        /// <summary>
        /// Also wired directly as the hub's removal handler. An id not on screen is a no-op.
        /// </summary>
        public void RemovePickListIfExists(PickListUpdatedMessage message)
        {
            var pickLists = new List<PickList>(PickLists.Value);
            var pickList = pickLists.FirstOrDefault(x => x.Id == message.PickListId);
            if (pickList != null)
            {
                pickLists.Remove(pickList);
                PickLists.Value = pickLists;
            }
        }

        /// <summary>
        /// Asks for the next page of 25 and appends it. When CanLoadMore is false nothing is
        /// requested.
        /// </summary>
        public Task LoadMorePickListsAsync()
        {
            if (!CanLoadMore.Value)
            {
                return Task.CompletedTask;
            }
            return LoadPickListsAsync(_pageNumber + 1, PageSize, true);
        }

        private async Task LoadPickListsAsync(int pageNumber, int pageSize, bool append)
        {
            // Only one load runs at a time. A second call while one is in flight returns at once
            // rather than queueing.
            if (IsLoadingPickLists.Value)
            {
                return;
            }
            IsLoadingPickLists.Value = true;

            // A placeholder or any other unparseable selection comes back as DateTime.MinValue,
            // which is sent as no due-date filter. The location placeholder maps to id 0.
            var dueDateValue = ParseDateValue(SelectedDateFilter.Value);
            DateTimeOffset? dueDate = dueDateValue == DateTime.MinValue ? (DateTimeOffset?)null : dueDateValue;
            var destinationLocationId = GetLocationIdForNameValue(SelectedLocationFilter?.Value);

            await new CtApiRequest<PickListPagedResponse>()
                         .WithLogger(_logger)
                         .WithUserDialog(_userDialogs)
                         .WithNetworkConnectivityService(_connectivityService)
                         .WithLoadingMessage("Loading Pick Lists...")
                         .WithErrorMessage("There was an error getting pick lists.")
                         .OnSuccess(result =>
                         {
                             if (append)
                             {
                                 // _pageNumber only moves on a successful append. A failed
                                 // load-more leaves it as it was, so the same page is asked for
                                 // again next time.
                                 _pageNumber = pageNumber;
                             }
                             _total = result?.Total;
                             // Example: with a total of 60, after page 2 the check is 60 > 50,
                             // which is true. After page 3 it is 60 > 75, which is false, so
                             // loading more stops.
                             CanLoadMore.Value = _total > (_pageNumber * PageSize);

                             if (!append)
                             {
                                 PickLists.Value = result?.Data?.ToList() ?? new List<PickList>();
                             }
                             if (append)
                             {
                                 if (result?.Data?.Count > 0)
                                 {
                                     var newList = new List<PickList>(PickLists.Value);
                                     newList.AddRange(result.Data);
                                     PickLists.Value = newList;
                                 }
                             }
                             if (!_filtersInitialized)
                             {
                                 // Runs without being awaited. The options load's own flag stops
                                 // overlapping option requests while later list loads keep
                                 // retrying until InitFilters succeeds.
                                 LoadPickListsFilterOptionsAsync();
                             }
                         })
                         .SendAsync(() => _warehousingService.GetPickListsAsync(_selectedLocation.Id, pageNumber, pageSize, true, true,
                                                                                destinationLocationId,
                                                                                dueDate?.TrimDate()))
                         .ConfigureAwait(false);
            // Reached after SendAsync completes, whether or not OnSuccess ran.
            IsLoadingPickLists.Value = false;
        }

        public async Task PickListSelectedAsync(PickList pickList)
        {
            // IsAssigned may be null, and null is treated the same as false, so the pick list is
            // matched before it opens.
            if (pickList.IsAssigned != true)
            {
                await _warehousingService.MatchPickListAsync(_selectedLocation.Id, pickList).ConfigureAwait(false);
            }
            var wasSaved = await _navigationService.Navigate<SelectPickListItemsViewModel, PickList, SaveResult>(pickList).ConfigureAwait(false);

            // The list is only reloaded when the items screen reports a save. Backing out without
            // saving keeps the current list.
            if (wasSaved?.WasSaved == true)
            {
                LoadPickListsTask = MvxNotifyTask.Create(RefreshPickListsAsync);
            }
        }

        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
        }

        /// <summary>
        /// Sets the flag that tells the user new pick lists are available to refresh. An id of 0 is
        /// ignored. Each message overwrites the flag with its own match result.
        /// </summary>
        private void HandlePickListAdded(PickListUpdatedMessage message)
        {
            if (message.PickListId == 0)
            {
                return;
            }

            var selectedDueDate = ParseDateValue(SelectedDateFilter?.Value);
            var selectedDestinationLocationId = GetLocationIdForNameValue(SelectedLocationFilter?.Value);

            // Example: with no filters the date is MinValue and the location id is 0, so every
            // message matches. With "Mar 5" selected, only a message with that due date matches.
            var matchesDueDate = selectedDueDate == DateTime.MinValue || message.DueDate.Equals((DateTimeOffset)selectedDueDate);
            var matchesDestination = message.DestinationLocationId.Equals(selectedDestinationLocationId) || selectedDestinationLocationId == 0;

            PickListsAdded.Value = matchesDueDate && matchesDestination;
        }

        private async Task LoadPickListsFilterOptionsAsync()
        {
            if (IsLoadingPickFilterOptionsLists.Value)
            {
                return;
            }
            IsLoadingPickFilterOptionsLists.Value = true;

            await new CtApiRequest<PickListFilterOptionsModel>()
                        .WithLogger(_logger)
                        .WithUserDialog(_userDialogs)
                        .WithNetworkConnectivityService(_connectivityService)
                        .WithErrorMessage("There was an error getting pick list filter options.")
                        .OnSuccess(result =>
                        {
                            // Date labels and location names are built from the same response, and
                            // InitFilters then restores the saved choices against them.
                            DateFilterOptions.Value = GetDateFilterOptions(result.Dates.ToList());
                            LocationFilterOptions.Value = GetLocationFilterOptions(result.Destinations.ToList());
                            InitFilters();
                        })
                        .SendAsync(() => _warehousingService.GetPickListsFilterOptionsAsync(_selectedLocation.Id, true, true)).ConfigureAwait(false);
            IsLoadingPickFilterOptionsLists.Value = false;
        }

        /// <summary>
        /// Reads back both saved filter strings. If either names a real filter, it applies them,
        /// which persists them and reloads. Otherwise it resets to the placeholders. Afterwards the
        /// filter commands respond and loads stop fetching options.
        /// </summary>
        public void InitFilters()
        {
            HasFilters.Value = false;
            ShowApplyFiltersButton.Value = false;
            var dateFilterApplied = false;
            var locationFilterApplied = false;
            if (HasSavedDateFilterValue())
            {
                // A stored value that is missing or empty falls back to the placeholder. A stored
                // placeholder counts as not applied.
                var dateFilterValue = _persistentStorageService.Get<string>(SelectedPickListDateFilterKey) ?? AllDueDatesName;
                SelectedDateFilter.Value = string.IsNullOrEmpty(dateFilterValue)
                                              ? AllDueDatesName
                                              : dateFilterValue;
                dateFilterApplied = dateFilterValue != AllDueDatesName;
            }
            if (HasSavedLocationFilterValue())
            {
                var locationFilterValue = _persistentStorageService.Get<string>(SelectedPickListLocationFilterKey);
                SelectedLocationFilter.Value = string.IsNullOrEmpty(locationFilterValue)
                                                   ? AllLocationsName
                                                   : locationFilterValue;
                locationFilterApplied = locationFilterValue != AllLocationsName;
            }

            if (locationFilterApplied || dateFilterApplied)
            {
                HasFilters.Value = true;
                ApplyFilters();
            }
            else
            {
                ResetFilters();
            }

            _filtersInitialized = true;
        }

        /// <summary>
        /// Snapshots the selection as applied, persists it and starts a reload. Because the
        /// snapshot is taken first, UpdateFilterVisibility sees no difference and leaves the apply
        /// button as is. The refresh then hides it.
        /// </summary>
        public void ApplyFilters()
        {
            SavedFilterValues = GetCurrentFilterValues();
            ResultsAreFiltered.Value = true;
            SaveFiltersToPersistentStorage();
            UpdateFilterVisibility();
            SaveCurrentFilterValues();
            LoadPickListsTask = MvxNotifyTask.Create(RefreshPickListsAsync);
        }

        /// <summary>
        /// A non-empty location string is saved as is, including the placeholder. A parseable date
        /// is saved again in "MMM d" form, and anything else is saved as the due-date placeholder.
        /// </summary>
        private void SaveFiltersToPersistentStorage()
        {
            var locationValue = SelectedLocationFilter?.Value;
            if (!string.IsNullOrEmpty(locationValue))
            {
                _persistentStorageService.Set(SelectedPickListLocationFilterKey, locationValue);
            }

            var dateValue = ParseDateValue(SelectedDateFilter?.Value);
            if (dateValue != DateTime.MinValue)
            {
                _persistentStorageService.Set(SelectedPickListDateFilterKey, dateValue.ToString(DateFormat));
            }
            else
            {
                _persistentStorageService.Set(SelectedPickListDateFilterKey, AllDueDatesName);
            }
        }

        /// <summary>
        /// Only ever raises the apply button, and only when the live selection differs from the
        /// last applied one. Refreshes, resets and InitFilters hide it again.
        /// </summary>
        private void UpdateFilterVisibility()
        {
            var currentFilters = GetCurrentFilterValues();
            if (currentFilters != null && !currentFilters.Equals(SavedFilterValues))
            {
                ShowApplyFiltersButton.Value = true;
            }
            HasFilters.Value = HasFiltersApplied();
        }

        /// <summary>
        /// Clears selections and stored keys. The snapshot then becomes "Filter by Due Date-Filter
        /// by Location", so picking those placeholders later does not show the apply button.
        /// </summary>
        public void ResetFilters()
        {
            SavedFilterValues = null;
            SelectedDateFilter.Value = AllDueDatesName;
            SelectedLocationFilter.Value = AllLocationsName;
            HasFilters.Value = false;
            ShowApplyFiltersButton.Value = false;
            SaveCurrentFilterValues();
            _persistentStorageService.Remove(SelectedPickListDateFilterKey);
            _persistentStorageService.Remove(SelectedPickListLocationFilterKey);

            // The list is reloaded only when filtered results were showing. This way a reset with
            // nothing applied, such as during first setup, avoids a second load.
            if (ResultsAreFiltered?.Value == true)
            {
                ResultsAreFiltered.Value = false;
                LoadPickListsTask = MvxNotifyTask.Create(RefreshPickListsAsync);
            }
        }

        private bool HasFiltersApplied()
        {
            var dateFilter = SelectedDateFilter?.Value;
            var locationFilter = SelectedLocationFilter?.Value;
            var locationApplied = !string.IsNullOrEmpty(locationFilter) && locationFilter != AllLocationsName;
            var dateApplied = !string.IsNullOrEmpty(dateFilter) && dateFilter != AllDueDatesName;

            return locationApplied || dateApplied;
        }

        private bool HasSavedLocationFilterValue()
        {
            var value = _persistentStorageService.Get<string>(SelectedPickListLocationFilterKey);
            return !string.IsNullOrEmpty(value);
        }

        private bool HasSavedDateFilterValue()
        {
            var value = _persistentStorageService.Get<string>(SelectedPickListDateFilterKey);
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Persists the choice right away but does not reload. Results change only through
        /// ApplyFilters.
        /// </summary>
        private void OnDateFilterSelectedCommand(string date)
        {
            if (!_filtersInitialized)
            {
                return;
            }
            SelectedDateFilter.Value = date;
            SaveFiltersToPersistentStorage();
            UpdateFilterVisibility();
        }

        private void OnLocationFilterSelectedCommand(string location)
        {
            if (!_filtersInitialized)
            {
                return;
            }
            SelectedLocationFilter.Value = location;
            SaveFiltersToPersistentStorage();
            UpdateFilterVisibility();
        }

        private long GetLocationIdForNameValue(string nameValue)
        {
            // Matches the option name exactly. When names repeat, the first id wins, and an
            // unknown name or placeholder gives 0, meaning no destination filter.
            var itemFound = LocationFilterKeyValues.Value.FirstOrDefault(x => x.Name.Equals(nameValue));
            return itemFound == null ? 0 : itemFound.Id.Value;
        }

        private DateTime ParseDateValue(string dateTimeOffset)
        {
            // When parsing fails, parsedDate keeps its default value, so the result is
            // DateTime.MinValue. Callers use that as the "no date" sentinel.
            DateTimeOffset.TryParse(dateTimeOffset, out var parsedDate);
            return parsedDate.Date;
        }

        private List<string> GetLocationFilterOptions(List<LocationIdWithName> locations)
        {
            // Stores the names and ids alongside so selected names can be mapped back to ids
            // later.
            LocationFilterKeyValues.Value = locations;
            var filterNames = new List<string> { AllLocationsName };
            filterNames.AddRange(locations.Select(x => x.Name).ToList());
            return filterNames;
        }

        private List<string> GetDateFilterOptions(List<DateTimeOffset> dates)
        {
            var filterNames = new List<string> { AllDueDatesName };
            // The placeholder goes first, followed by one "MMM d" label per date.
            filterNames.AddRange(dates.Select(x => x.TrimDate().ToString(DateFormat)).ToList());
            return filterNames;
        }

        private string GetCurrentFilterValues()
        {
            // Gives a comparison key such as "Mar 5-Filter by Location". Either part can be empty
            // before the selections are set.
            return SelectedDateFilter?.Value + "-" + SelectedLocationFilter?.Value;
        }

        private string SaveCurrentFilterValues()
        {
            return SavedFilterValues = SelectedDateFilter?.Value + "-" + SelectedLocationFilter?.Value;
        }
    }
}

/*
 * Lists scheduled loads for the selected location, filtered either by a date range or by a typed
 * or scanned search term. Initialize builds the date options and subscribes to the search and
 * filter value changes. It then selects the first option, and that change runs the first load. The
 * two filters exclude each other. A search moves the filter back to the "Search by Date" entry,
 * which the filter handler ignores. Choosing a date range clears the search text, which the search
 * handler ignores because it is empty. Both paths end in LoadScheduledLoadsAsync, which replaces
 * ScheduledLoads with the sorted results.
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
using MvvmCross.Plugin.FieldBinding;

namespace BrivoVex.Core.ViewModels.Receiving
{
    public class AssignScheduledLoadViewModel : BaseViewModel
    {
        private readonly INavigationWrapperService _navigationService;
        private readonly IScheduledLoadsService _scheduledLoadsService;
        private readonly IUserDialogs _userDialogs;
        private readonly ILocationsService _locationsService;
        private readonly ICtMobileLogger _logger;
        private readonly INetworkConnectivityService _connectivityService;
        public readonly INCList<SchedulerLoadExtended> ScheduledLoads = new NCList<SchedulerLoadExtended>(new List<SchedulerLoadExtended>());
        public readonly INCList<string> DateFilterOptions = new NCList<string>(new List<string>());
        public readonly INC<bool> IsLoadingScheduledLoads = new NC<bool>();
        public readonly INC<bool> IsLoadingScheduledLoadsFilterOptions = new NC<bool>();
        public readonly INC<bool> IsInitialized = new NC<bool>(false);
        public readonly INC<string> SearchLoad = new NC<string>();
        public INC<string> SelectedDateFilter = new NC<string>();

        public AssignScheduledLoadViewModel(
            INavigationWrapperService navigationService,
            IScheduledLoadsService scheduledLoadsService,
            ILocationsService locationsService,
            IUserDialogs userDialogs,
            ICtMobileLogger<AssignScheduledLoadViewModel> logger,
            INetworkConnectivityService connectivityService)
        {
            _navigationService = navigationService;
            _scheduledLoadsService = scheduledLoadsService;
            _locationsService = locationsService;
            _userDialogs = userDialogs;
            _logger = logger;
            _connectivityService = connectivityService;
        }

        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(BrivoVex.Core.Common.HasLocationSelected(_locationsService));
        }

        public override async Task Initialize()
        {
            // Subscribe before any value is set, so that the SelectedDateFilter assignment at the
            // end of Initialize reaches OnDateFilterChangedAsync and starts the first load.
            SearchLoad.Changed += OnSearchLoadChangedAsync;
            SelectedDateFilter.Changed += OnDateFilterChangedAsync;

            DateFilterOptions.Value = LoadDateFilterOptions();

            await base.Initialize();

            IsInitialized.Value = true;
            // Entry 0 of _dateFilters is the single-date option built from the current time, so
            // the screen opens showing today's loads.
            SelectedDateFilter.Value = _dateFilters[0].FilterText;
        }

        /// <summary>
        /// Stays false until LoadDateFilterOptions has filled _dateFilters, so a filter change
        /// before then does not look up a list that is not yet built.
        /// </summary>
        private bool _filtersInitialized;
        private List<ScheduledLoadsFilterOption> _dateFilters;

        private List<string> LoadDateFilterOptions()
        {
            var now = DateTime.Now;
            // DayOfWeek counts from Sunday as 0, so this moves back to the previous Sunday. On a
            // Wednesday (3) it goes back three days, and endOfWeek is the following Saturday. The
            // time of day is carried over from now.
            var startOfWeek = now.AddDays((int)now.DayOfWeek * -1);
            var endOfWeek = startOfWeek.AddDays(6);
            // These week offsets are relative to the current week, giving two weeks back through
            // two weeks ahead.
            var weeksToLoad = new List<int> { -2, -1, 0, 1, 2 };

            _dateFilters = new List<ScheduledLoadsFilterOption>
            {
                new ScheduledLoadsFilterOption(now)
            };
            // With the single-date option first, _dateFilters ends up with six entries in this
            // order: today, then the five weeks from oldest to newest.
            _dateFilters.AddRange(weeksToLoad.Select(x =>
            {
                return new ScheduledLoadsFilterOption(startOfWeek.AddDays(7 * x), endOfWeek.AddDays(7 * x));
            }).ToList());

            // The placeholder comes first, so the picker list has seven entries and is one longer
            // than _dateFilters. SetDateFilterAsync and SetCurrentSearchLoadAsync both treat this
            // exact text as "no date filter".
            var result = new List<string> { "Search by Date" };
            result.AddRange(_dateFilters.Select(x => x.FilterText));

            _filtersInitialized = true;

            return result;
        }

        private async Task LoadScheduledLoadsAsync(
            DateTimeOffset? start = default(DateTimeOffset?),
            DateTimeOffset? end = default(DateTimeOffset?),
            string search = null,
            int? pageSize = null)
        {
            // Drops a request while another is still running, so a rapid filter change does not
            // send overlapping queries. The later request is ignored, not queued.
            if (IsLoadingScheduledLoads.Value)
            {
                return;
            }

            IsLoadingScheduledLoads.Value = true;

            var response = await new CtApiRequest<SchedulerLoadPagedResponse>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Searching for loads...")
                .WithErrorMessage("An error occured finding loads.")
                .SendAsync(() => _scheduledLoadsService.GetScheduledLoadsAsync(
                    start,
                    end,
                    search,
                    pageSize));

            // Loads that have a ScheduledDate sort first, because true orders before false when
            // descending. They then run newest first, and undated loads go last. A null response
            // or null data gives an empty list instead of keeping the old results.
            ScheduledLoads.Value = response?.Data?.Select(x => new SchedulerLoadExtended(x))
                                       .OrderByDescending(o=>o.ScheduledDate.HasValue)
                                       .ThenByDescending(o=>o.ScheduledDate)
                                       .ToList() ??
                                   new List<SchedulerLoadExtended>();

            IsLoadingScheduledLoads.Value = false;
        }

        private async Task SetDateFilterAsync()
        {
            // Choosing the placeholder does nothing. This is also how SetCurrentSearchLoadAsync
            // switches the filter off without starting a date query.
            if (!_filtersInitialized || SelectedDateFilter.Value == "Search by Date")
            {
                return;
            }

            // Clearing the search text keeps the two filters exclusive. The search handler returns
            // at once on empty text, so this does not start a second query.
            SearchLoad.Value = "";
            var dateRange = _dateFilters.Find(x => x.FilterText == SelectedDateFilter.Value);

            await LoadScheduledLoadsAsync(dateRange.Start, dateRange.End);
        }

        private async Task SetCurrentSearchLoadAsync()
        {
            var search = SearchLoad.Value;
            if (string.IsNullOrWhiteSpace(search))
            {
                return;
            }

            // Put the filter back to the placeholder on any non-blank input, even before the
            // terminator arrives, so the date filter no longer appears applied.
            SelectedDateFilter.Value = "Search by Date";
            // A query is sent only once the text ends with a field terminator. The trimmed text is
            // written back to the field, and the search runs with no date bounds and at most 25
            // results.
            if (search.EndsWithFieldTerminator())
            {
                SearchLoad.Value = search.TrimFieldTerminator();
                await LoadScheduledLoadsAsync(null, null, search.TrimFieldTerminator(), 25);
            }
        }

        public Task LoadSelectedAsync(SchedulerLoadExtended load)
        {
            return null;
        }

        /// <summary>
        /// Event handlers have to match the Changed signature, so they are async void. Their
        /// default parameters also let them be called directly with no arguments.
        /// </summary>
        public async void OnSearchLoadChangedAsync(object sender = null, EventArgs e = null)
        {
            await SetCurrentSearchLoadAsync();
        }

        public async void OnDateFilterChangedAsync(object sender = null, EventArgs e = null)
        {
            await SetDateFilterAsync();
        }
    }
}

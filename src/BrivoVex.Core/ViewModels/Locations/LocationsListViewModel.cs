/*
 * Loads the company locations each time the view model is initialized and shows them filtered by a
 * case-insensitive search text. Initialize starts LoadAsync as a notify task the view can bind to,
 * and hooks SearchText.Changed to refilter. ViewDestroy unhooks it. Locations keeps the full list,
 * and FilteredLocations holds what is displayed. Handling of a chosen location is passed to the
 * service.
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
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.ViewModels;

namespace BrivoVex.Core.ViewModels.Locations
{
    public class LocationsListViewModel : BaseViewModel
    {
        readonly IUserDialogs _userDialogs;
        readonly ILocationsListViewModelService _locationsListViewModelService;
        readonly ICtMobileLogger _logger;
        readonly INetworkConnectivityService _connectivityService;
        public event EventHandler SearchTextChanged;

        /// <summary>
        /// Full server list, never filtered itself; every refilter starts from it.
        /// </summary>
        public readonly INCList<CompanyLocationDto> Locations = new NCList<CompanyLocationDto>(new List<CompanyLocationDto>());
        /// <summary>
        /// Starts true so the view shows a loading state before LoadAsync first runs.
        /// </summary>
        public readonly INC<bool> IsLoadingLocations = new NC<bool>(true);
        public readonly INCList<CompanyLocationDto> FilteredLocations = new NCList<CompanyLocationDto>(new List<CompanyLocationDto>());
        public readonly INC<string> SearchText = new NC<string>();

        public LocationsListViewModel(
            IUserDialogs userDialogs, 
            ILocationsListViewModelService locationsListViewModelService,
            ICtMobileLogger<LocationsListViewModel> logger,
            INetworkConnectivityService connectivityService)
        {
            _userDialogs = userDialogs;
            _locationsListViewModelService = locationsListViewModelService;
            _logger = logger;
            _connectivityService = connectivityService;
        }

        private async Task LoadAsync()
        {
            IsLoadingLocations.Value = true;

            var locationsResult = await new CtApiRequest<IEnumerable<CompanyLocationDto>>()
                .WithLogger(_logger)
                .WithUserDialog(_userDialogs)
                .WithNetworkConnectivityService(_connectivityService)
                .WithLoadingMessage("Loading Locations...")
                .WithErrorMessage("Could not get locations")
                .SendAsync(_locationsListViewModelService.GetLocationsAsync)
                .ConfigureAwait(false);

            // The full list is stored before filtering so later searches can be reapplied to it.
            this.Locations.Value = locationsResult.AsList();
            IsLoadingLocations.Value = false;

            // Applies any search text typed while the list was still loading.
            FilterLocations();
        }

        /// <summary>
        /// Event-handler signature used by SearchText.Changed; forwards to the parameterless
        /// filter.
        /// </summary>
        public void FilterLocations(object sender = null, EventArgs e = null)
        {          
            FilterLocations();
        }

        protected void FilterLocations()
        {
            // An empty or null search shows the full list itself and does not raise
            // SearchTextChanged.
            if (string.IsNullOrEmpty(SearchText.Value))
            {
                FilteredLocations.Value = Locations.Value;
                return;
            }

            // Substring match with both sides lower-cased, so the search "dock" matches "North
            // Dock 2".
            FilteredLocations.Value = Locations.Value.Where(x => x.LocationName.ToLower().Contains(SearchText.Value.ToLower())).ToList();

            SearchTextChanged?.Invoke(this, null);
        }

        /// <summary>
        /// Exposes the load's running, completed or faulted state for binding.
        /// </summary>
        public MvxNotifyTask LoadListTask { get; private set; }
        public override Task Initialize()
        {
            LoadListTask = MvxNotifyTask.Create(LoadAsync);
            SearchText.Changed += this.FilterLocations;

            return base.Initialize();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            SearchText.Changed -= this.FilterLocations;
        }
		 
		/// <summary>
		/// Selection handling lives entirely in the service.
		/// </summary>
		public Task LocationSelectedAsync(CompanyLocationDto location)
		{		   
            return _locationsListViewModelService.OnLocationSelectedAsync(location);
        }

		public override Task<bool> CanNavigate()
		{
			return Task.FromResult(true);
		}
    }
}

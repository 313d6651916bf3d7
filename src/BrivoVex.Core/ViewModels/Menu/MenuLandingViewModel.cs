/*
 * Landing screen that shows menu groups from its service and keeps them current through the
 * messenger. Initialize starts the first load and subscribes to three messages: login and location
 * changes reload the menu, and logout clears it. ViewDestroy removes the subscriptions. A menu
 * click first runs the app-version check and navigates only if that check returns false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.Models.Messages;
using MvvmCross;
using MvvmCross.Plugin.Color;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using BrivoVex.Core.ViewModels.Login;
using BrivoVex.Core.ViewModels.Locations;
using BrivoVex.Core.ViewModels.Containers;

namespace BrivoVex.Core.ViewModels.Menu
{
	public class MenuLandingViewModel : BaseViewModel
	{
		readonly IMenuLandingViewModelService _menuLandingViewModelService;
        readonly IMvxMessenger _messenger;
		readonly IVersionService _versionService;

		/// <summary>
		/// Holding the tokens keeps the subscriptions alive and lets ViewDestroy remove them.
		/// </summary>
		MvxSubscriptionToken _userLoggedInMessageToken;
		MvxSubscriptionToken _userLoggedOutMessageToken;
		MvxSubscriptionToken _locationSelectedToken;

		public MvxNotifyTask LoadNavigationMenuItemsTask { get; private set; }
		public readonly INCList<MenuItemGroup> MenuItemGroups = new NCList<MenuItemGroup>(new List<MenuItemGroup>());

        public MenuLandingViewModel(IMenuLandingViewModelService menuLandingViewModelService, IMvxMessenger messenger, IVersionService versionService)
        {
            _menuLandingViewModelService = menuLandingViewModelService;
            _messenger = messenger;
			_versionService = versionService;
        }

		public override void ViewDestroy(bool viewFinishing = true)
		{
			// The null checks cover ViewDestroy running before Initialize has subscribed.
			if (_userLoggedInMessageToken != null)
				_messenger.Unsubscribe<UserLoggedInMessage>(_userLoggedInMessageToken);
			if (_userLoggedOutMessageToken != null)
				_messenger.Unsubscribe<UserLoggedOutMessage>(_userLoggedOutMessageToken);
			if (_locationSelectedToken != null)
				_messenger.Unsubscribe<LocationSelectedMessage>(_locationSelectedToken);
		}

        public override async Task Initialize()
        {
            await base.Initialize();

			// The first load runs as a notify task the view can bind to.
			LoadNavigationMenuItemsTask = MvxNotifyTask.Create(GetMenuItemsAsync);

			_userLoggedInMessageToken = _messenger.Subscribe<UserLoggedInMessage>(async m =>
			{
				await GetMenuItemsAsync();
			});

			_userLoggedOutMessageToken = _messenger.Subscribe<UserLoggedOutMessage>(m =>
			{
				// Logout replaces the menu with an empty list rather than reloading it.
				MenuItemGroups.Value = new List<MenuItemGroup>();
			});

			// A location change reloads the menu from the service.
			_locationSelectedToken = _messenger.Subscribe<LocationSelectedMessage>(async m =>
			{
				await GetMenuItemsAsync();
			});
        }

		async Task GetMenuItemsAsync()
		{		
			var menuItemGroups = await _menuLandingViewModelService.GetMenuGroupsAsync();
			MenuItemGroups.Value = menuItemGroups;
		}

		public async Task OnMenuItemClickAsync(MenuItem item)
		{			
			// When this returns true, the click does nothing else; navigation happens only when it
			// returns false.
			var isRequired = await _versionService.UpdateAppIfNeededAsync();
			if (!isRequired)
				await _menuLandingViewModelService.GoToViewAsync(item);
		}

		public override Task<bool> CanNavigate()
		{
			return Task.FromResult(true);
		}
    }
}

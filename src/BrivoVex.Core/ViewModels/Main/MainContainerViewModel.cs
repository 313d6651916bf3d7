/*
 * Shell view model holding the navigation menu, the signed-in user's email, the selected
 * location's text and the app version. Initialize awaits an app-update check and reads the current
 * state from the service. It then starts the menu load and subscribes to login, logout and
 * location-selected messages to keep that state current. ViewDestroy removes each subscription
 * whose token was set. Menu, auth and location clicks are passed to the service.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.Models.Messages;
using MvvmCross;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace BrivoVex.Core.ViewModels.Main
{
    public class MainContainerViewModel : BaseViewModel
    {
		readonly IMainContainerViewModelService _mainContainerViewModelService;
		readonly IMvxMessenger _messenger;
        readonly IAppVersion _appVersion;

        /// <summary>
        /// Holding the tokens keeps the messenger subscriptions alive and lets ViewDestroy remove
        /// them.
        /// </summary>
        MvxSubscriptionToken _userLoggedInMessageToken;
        MvxSubscriptionToken _userLoggedOutMessageToken;
		MvxSubscriptionToken _locationSelectedMessageToken;

		public MvxNotifyTask LoadNavigationMenuItemsTask { get; private set; }
		public readonly INCString SignedInUserEmailAddress = new NCString(string.Empty);
		public readonly INCList<MenuItemGroup> MenuItemGroups = new NCList<MenuItemGroup>(new List<MenuItemGroup>());
        public readonly INCString SelectedLocationButtonText = new NCString(string.Empty); 
        public readonly INC<bool> IsUserLoggedIn = new NC<bool>(false);
		public readonly INCString AppVersion = new NCString(string.Empty);
		public MainContainerViewModel(IMainContainerViewModelService mainContainerViewModelService, IMvxMessenger messenger, IAppVersion appVersion)
        {
			_mainContainerViewModelService = mainContainerViewModelService;
			_messenger = messenger;
            _appVersion = appVersion;
        }

		public override void ViewDestroy(bool viewFinishing = true)
		{
			// The null checks cover ViewDestroy running before Initialize has subscribed.
			if (_userLoggedInMessageToken != null)
				_messenger.Unsubscribe<UserLoggedInMessage>(_userLoggedInMessageToken);
			if (_userLoggedOutMessageToken != null)
				_messenger.Unsubscribe<UserLoggedOutMessage>(_userLoggedOutMessageToken);
			if (_locationSelectedMessageToken != null)
				_messenger.Unsubscribe<LocationSelectedMessage>(_locationSelectedMessageToken);
		}

        public override async Task Initialize()
        {
            await base.Initialize();

			// The update check finishes before any user or location state is read.
			await _mainContainerViewModelService.CheckIfAppUpdatedAsync(CancellationToken.None);

			IsUserLoggedIn.Value = _mainContainerViewModelService.IsUserLoggedIn();
			SelectedLocationButtonText.Value = _mainContainerViewModelService.GetSelectedLocationButtonText();
			var user = _mainContainerViewModelService.GetUserInfo();
			// With no user info, the email stays null.
			SignedInUserEmailAddress.Value = user?.EmailAddress;

			// The initial menu load runs as a notify task the view can bind to.
			LoadNavigationMenuItemsTask = MvxNotifyTask.Create(GetMenuItemsAsync);

			_userLoggedInMessageToken = _messenger.Subscribe<UserLoggedInMessage>(async m =>
			{
				// On login, the menu is reloaded first, then the logged-in flag and email are
				// updated from the message.
				await GetMenuItemsAsync();
				IsUserLoggedIn.Value = true;
				SignedInUserEmailAddress.Value = m.User.EmailAddress;
			});

			_userLoggedOutMessageToken = _messenger.Subscribe<UserLoggedOutMessage>(m =>
			{
				IsUserLoggedIn.Value = false;
				// Logout clears the flag and menu but leaves the email and location text as they
				// were.
				MenuItemGroups.Value = new List<MenuItemGroup>();
			});

			_locationSelectedMessageToken = _messenger.Subscribe<LocationSelectedMessage>(m =>
			{
				SelectedLocationButtonText.Value = m.Location.LocationName;
			});

            // Example: a version string of 2.3.1 shows as "Version: 2.3.1".
            AppVersion.Value = $"Version: {_appVersion.GetVersion()}";
        }

		async Task GetMenuItemsAsync()
		{					
			var menuItemGroups = await _mainContainerViewModelService.GetMenuGroupsAsync();
			MenuItemGroups.Value = menuItemGroups;
		}

		public Task OnMenuItemClickAsync(MenuItem item)
		{
			return _mainContainerViewModelService.GoToViewAsync(item);
		}

		public Task OnAuthButtonClickAsync()
		{		
			// The menu is emptied before the service handles the auth button, so stale items are
			// not shown meanwhile.
			MenuItemGroups.Value = new List<MenuItemGroup>();
			return _mainContainerViewModelService.OnAuthButtonClickAsync();
		}

		public Task OnSelectLocationButtonClickAsync()
		{
			return _mainContainerViewModelService.OnSelectLocationButtonClickAsync();
		}

		public override Task<bool> CanNavigate()
		{
			return Task.FromResult(true);
		}
    }
}

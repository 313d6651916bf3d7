/*
 * Activity that hosts the fragment screens presented into main_content, beneath a toolbar and a
 * navigation drawer. OnCreate links the toolbar to a drawer toggle and fills the account spinner
 * from the view model. It also subscribes to messenger messages that close the drawer or rebuild
 * the spinner after a login. OnDestroy removes those subscriptions and the drawer-closed handler.
 * Views and the messenger are fetched lazily through caching properties. Pressing back on the menu
 * landing screen, or with at most one back-stack entry, asks for confirmation before clearing the
 * stack and finishing.
 */
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using BrivoVex.Core.Models.Messages;
using BrivoVex.Core.ViewModels.Main;
using MvvmCross;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Plugin.FieldBinding;
using MvvmCross.Plugin.Messenger;
using ZXing.Mobile;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace BrivoVex.Droid.Views.Main
{
    /// <summary>
    /// The screen is locked to portrait, and the window resizes when the soft keyboard opens.
    /// </summary>
    [Activity(Theme = "@style/CT", ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.AdjustResize)]
    public class MainContainerActivity : BaseActivity<MainContainerViewModel>
    {
        private DrawerLayout _drawerLayout;
        private Toolbar _toolbar;
        private NavigationView _navView;
        private IMvxMessenger _messenger;
        private Spinner _accountSpinner;
        private View _headerView;
        private MvxSubscriptionToken _onCloseDrawerSubscriptionToken;
        private MvxSubscriptionToken _onUserLoggedInSubscriptionToken;
        /// <summary>
        /// Becomes true once the spinner has been filled while a user is logged in. It prevents a
        /// second ItemSelected handler, and lets later non-reconfigure calls only reset the
        /// selection.
        /// </summary>
        private bool _isAccountSpinnerConfigured;

        private MvxActionBarDrawerToggle ActionBarToggle { get; set; }
        private IMvxMessenger Messenger => _messenger ?? (_messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>());
        /// <summary>
        /// Each of these properties looks its view up on first use and caches it. A null result is
        /// not cached, so the lookup runs again on the next access.
        /// </summary>
        private DrawerLayout DrawerLayout => _drawerLayout ?? (_drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout));
        private Toolbar Toolbar => _toolbar ?? (_toolbar = FindViewById<Toolbar>(Resource.Id.toolbar));
        private NavigationView NavigationView => _navView ?? (_navView = FindViewById<NavigationView>(Resource.Id.navigation_view));
        /// <summary>
        /// Null when there is no navigation view. AccountSpinner is then null too, and
        /// ConfigureAccountSpinner returns early.
        /// </summary>
        private View HeaderView => _headerView ?? (_headerView = NavigationView?.GetHeaderView(0));
        private Spinner AccountSpinner => _accountSpinner ?? (_accountSpinner = HeaderView?.FindViewById<Spinner>(Resource.Id.nav_header_account_spinner));

        protected override int ActivityLayoutId => Resource.Layout.activity_drawer_layout;

        protected override void OnDestroy()
        {
            // Subscriptions and the toggle handler are removed before base.OnDestroy so that
            // messages or drawer events do not reach a destroyed activity.
            UnsubscribeFromCloseNavigation();
            UnsubscribeFromUserLoggedIn();

            if (ActionBarToggle != null)
            {
                ActionBarToggle.DrawerClosed -= ActionBarToggleDrawerClosed;
            }
            
            base.OnDestroy();
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The ZXing scanner is initialised with the application before any screen can start a
            // scan.
            MobileBarcodeScanner.Initialize(Application);

            // Without a toolbar no drawer toggle is created, and ActionBarToggle stays null, which
            // OnDestroy checks.
            if (Toolbar != null)
            {
                SetSupportActionBar(Toolbar);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                ActionBarToggle = new MvxActionBarDrawerToggle(this, DrawerLayout, Toolbar, Resource.String.drawer_open, Resource.String.drawer_close);
                // Syncs the hamburger icon with the drawer's current open or closed state.
                ActionBarToggle.SyncState();

                ActionBarToggle.DrawerClosed += ActionBarToggleDrawerClosed;

                DrawerLayout.AddDrawerListener(ActionBarToggle);
            }

            // The first fill uses the signed-in email with reconfigure false. If no one is logged
            // in, the spinner is left unconfigured.
            ConfigureAccountSpinner(ViewModel.SignedInUserEmailAddress.Value, false);

            // Any earlier subscription is dropped before a new one is made, so the handler never
            // runs twice per message.
            UnsubscribeFromCloseNavigation();

            // The token is kept in a field so the subscription can be removed later.
            _onCloseDrawerSubscriptionToken = Messenger.Subscribe<CloseNavigationMenuMessage>(m =>
            {
                DrawerLayout.CloseDrawers();
            });

            UnsubscribeFromUserLoggedIn();

            _onUserLoggedInSubscriptionToken = Messenger.Subscribe<UserLoggedInMessage>(m =>
            {
                // A login passes reconfigure true, so the adapter is rebuilt with the new user's
                // email even if the spinner was already set up.
                ConfigureAccountSpinner(m.User.EmailAddress, true);
            });

            var manager = SupportFragmentManager;

            // When exactly one back-stack entry exists at creation, it is popped at once, leaving
            // the stack empty.
            if (manager.BackStackEntryCount == 1)
            {
                manager.PopBackStackImmediate();
            }
        }

        private void UnsubscribeFromUserLoggedIn()
        {
            if (_onUserLoggedInSubscriptionToken != null)
            {
                Messenger.Unsubscribe<UserLoggedInMessage>(_onUserLoggedInSubscriptionToken);
            }
        }

        private void ConfigureAccountSpinner(string userDisplay, bool reconfigure)
        {
            if (AccountSpinner == null)
            {
                return;
            }

            // On a repeat call without reconfigure, the selection is reset to the user entry so
            // that Logout does not stay selected.
            if (_isAccountSpinnerConfigured && !reconfigure)
            {
                AccountSpinner.SetSelection(0);
                return;
            }

            // Only a logged-in user gets the two-item adapter: their display text, then a Logout
            // entry.
            if (ViewModel.IsUserLoggedIn.Value)
            {
                var adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerDropDownItem);
                adapter.Add(userDisplay);
                adapter.Add("Logout");
                AccountSpinner.Adapter = adapter;
                // The handler is attached only on the first configuration, because rebuilding the
                // adapter keeps the same spinner.
                if (!_isAccountSpinnerConfigured)
                {
                    AccountSpinner.ItemSelected += (sender, args) =>
                    {
                        // Any missing piece gives an empty string, which fails the Logout
                        // comparison.
                        var selectedItem = args?.Parent?.GetItemAtPosition(args.Position)?.ToString() ?? string.Empty;
                        // The match is case-insensitive, so only the Logout entry starts the auth
                        // action.
                        if (selectedItem.Equals("Logout", System.StringComparison.OrdinalIgnoreCase))
                        {
                            ViewModel.OnAuthButtonClickAsync();
                        }
                    };
                }

                _isAccountSpinnerConfigured = true;
            }
        }

        /// <summary>
        /// When the drawer closes, the expandable menu is collapsed so that it reopens with all
        /// groups closed.
        /// </summary>
        private void ActionBarToggleDrawerClosed(object sender, ActionBarDrawerEventArgs e)
        {
            var navigationList = FindViewById<MvxExpandableListView>(Resource.Id.expandable_menu);

            if (navigationList == null)
            {
                return;
            }

            // The count is captured once before the loop, so collapsing groups does not change the
            // number of iterations.
            for (int i = 0, count = navigationList.Count; i < count; i++)
            {
                navigationList.CollapseGroup(i);
            }
        }

        private void UnsubscribeFromCloseNavigation()
        {
            if (_onCloseDrawerSubscriptionToken != null)
            {
                Messenger.Unsubscribe<CloseNavigationMenuMessage>(_onCloseDrawerSubscriptionToken);
            }
        }

        public override async void OnBackPressed()
        {
            var fm = SupportFragmentManager;
            // Only the first fragment in the manager's list is checked for the landing screen
            // type.
            var isLandingPage = fm.Fragments.FirstOrDefault()?.GetType() == typeof(MenuLandingView);

            //This is the only view remaining, is a main sub-view, so back is an application exit.
            if (isLandingPage || fm.BackStackEntryCount <= 1)
            {
                // If the user cancels, nothing else happens and the current screen stays.
                var result = await ConfirmExitApplicationAsync();

                if (result)
                {
                    if (isLandingPage)
                    {
                        // The landing screen first trims the stack to one entry, so the pop below
                        // leaves it empty. For example, three entries become one, then zero.
                        HandleLandingPage_OnBackPressed(fm);
                    }

                    fm.PopBackStackImmediate(); //clear the fragment
                    base.OnBackPressed(); // finish the activity
                }
            }
            else { base.OnBackPressed(); } // Perform the default back button action
        }

        private void HandleLandingPage_OnBackPressed(Android.Support.V4.App.FragmentManager fm)
        {
            // Pops synchronously until one entry remains. With one entry or none, the loop does
            // not run.
            while (fm.BackStackEntryCount > 1)
            {
                fm.PopBackStackImmediate();
            }
        }

        private async Task<bool> ConfirmExitApplicationAsync()
        {
            var messageService = Mvx.IoCProvider.Resolve<IUserDialogs>();
            // ConfirmAsync returns true only when the OK button is chosen.
            var result = await messageService.ConfirmAsync(new ConfirmConfig
            {
                Title = "Exit JalreRo",
                Message = "Are you sure you want to exit the JalreRo App?",
                CancelText = ConfirmConfig.DefaultCancelText,
                OkText = ConfirmConfig.DefaultOkText
            });

            return result;
        }
    }
}

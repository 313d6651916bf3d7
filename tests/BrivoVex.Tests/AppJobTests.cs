using System.Linq;
using BrivoVex.Core.ViewModels.Admin;
using BrivoVex.Core.ViewModels.Containers;
using BrivoVex.Core.ViewModels.Locations;
using BrivoVex.Core.ViewModels.Login;
using BrivoVex.Core.ViewModels.Main;
using BrivoVex.Core.ViewModels.Menu;
using BrivoVex.Core.ViewModels.PickLists;
using JalreRo.Mobile.Api.Client;
using Xunit;

namespace BrivoVex.Tests
{
    /// <summary>Jobs 1-5 and 17-19: start, log in, location, drawer, menu, admin, session expiry, back.</summary>
    public class AppJobTests : DeviceTest
    {
        /// <summary>
        /// This works only while the current activity is an MvvmCross Android view whose view model
        /// is the MainContainerViewModel that holds the drawer. Otherwise one of the two casts
        /// throws.
        /// </summary>
        MainContainerViewModel Drawer => (MainContainerViewModel)((MvvmCross.Platforms.Android.IMvxAndroidView)Android.App.Activity.Current).ViewModel;

        /// <summary>
        /// Each MenuItemGroup is enumerated as its items, so the titles of all groups come out as
        /// one flat array and the asserts ignore which group holds a title.
        /// </summary>
        static string[] Titles(System.Collections.Generic.IEnumerable<BrivoVex.Core.Models.MenuItemGroup> groups) =>
            groups.SelectMany(x => x).Select(x => x.Title).ToArray();

        [Fact]
        public void Start_configures_DataWedge_and_shows_the_login_screen()
        {
            // No answers are given, so this start must not ask a confirm question; the DataWedge
            // setup is checked before anyone logs in.
            Start();

            var output = Output.ToString();
            Assert.Contains("ENABLE_DATAWEDGE=true", output);
            Assert.Contains("CREATE_PROFILE=com.jalrero.brivovex", output);
            Assert.Contains("SET_CONFIG={PROFILE_NAME=com.jalrero.brivovex", output);
            Assert.Contains("SCANNER_INPUT_PLUGIN=DISABLE_PLUGIN", output);
            Shown<LoginViewModel>();
            Assert.Equal("Login", Android.App.Activity.Current.Title);
        }

        [Fact]
        public void Log_in_shows_the_locations_and_the_user_in_the_drawer()
        {
            Start();

            LogIn("admin", "admin-pass");

            var locations = Shown<LocationsListViewModel>();
            // The three locations are compared in order, as the screen lists them after log in and
            // before any location is chosen.
            Assert.Equal(new[] { "JalreRo DC Harbourside", "JalreRo Offsite Storage North", "Brightline Supply Co" }, locations.FilteredLocations.Value.Select(x => x.LocationName));
            // The drawer's email is already set on the locations screen, before a location is
            // chosen.
            Assert.Equal("admin@jalrero.example", Drawer.SignedInUserEmailAddress.Value);
        }

        [Fact]
        public void Log_in_refuses_empty_fields_without_a_request_and_a_wrong_password()
        {
            Start();

            // Tapping with both fields empty gives one error per field, each keyed by the property
            // name.
            Device.Tap("LoginAsync");
            var login = Shown<LoginViewModel>();
            Assert.Equal("Username is required", login.Errors["UserName"]);
            Assert.Equal("Password is required", login.Errors["Password"]);
            // The auth service from the MvvmCross container still reports no logged-in user after
            // the refused attempt.
            Assert.False(MvvmCross.Mvx.IoCProvider.Resolve<BrivoVex.Core.Interfaces.IAuthService>().IsUserLoggedIn());

            LogIn("admin", "wrong");
            Assert.Contains("[Alert] Invalid Username Or Password", Output.ToString());
            Shown<LoginViewModel>();
        }

        [Fact]
        public void Choose_location_filters_keeps_the_choice_and_its_flags_after_a_restart()
        {
            Start();
            LogIn("picker", "picker-pass");
            Device.Type("SearchText", "offsite");
            Assert.Single(Shown<LocationsListViewModel>().FilteredLocations.Value);

            // Tap's third argument is the index in the FilteredLocations collection. After the
            // "offsite" search, index 0 is the only match.
            Device.Tap("LocationSelectedAsync", "FilteredLocations", "0");

            // The picker at the offsite location gets no "Outbound Shipments" item, so the menu
            // depends on the chosen location as well as the user.
            Assert.DoesNotContain("Outbound Shipments", Titles(Shown<MenuLandingViewModel>().MenuItemGroups.Value));
            Assert.Equal("JalreRo Offsite Storage North", Drawer.SelectedLocationButtonText.Value);
            // A second Start builds a new Device, but DeviceTest deletes the .db files only in its
            // constructor. The restart therefore keeps the device storage and the same API, and
            // the chosen location survives.
            Start();
            Assert.Equal("JalreRo Offsite Storage North", Drawer.SelectedLocationButtonText.Value);
        }

        [Fact]
        public void Drawer_follows_permissions_flags_and_role_and_logs_out()
        {
            Start();
            LogInAt("admin", "admin-pass", "Harbourside");
            var admin = Titles(Shown<MenuLandingViewModel>().MenuItemGroups.Value);
            Assert.Contains("Add New Container", admin);
            Assert.Contains("Outbound Shipments", admin);
            Assert.Contains("Receiving", admin);
            Assert.Contains("Debug Info", admin);
            Assert.Equal("Version: 3.2.1", Drawer.AppVersion.Value);

            Device.Tap("Logout");
            Shown<LoginViewModel>();
            // Logout empties the drawer's menu groups, so the next login must build them again
            // from the picker's permissions.
            Assert.Empty(Drawer.MenuItemGroups.Value);
            LogInAt("picker", "picker-pass", "Harbourside");

            var picker = Titles(Shown<MenuLandingViewModel>().MenuItemGroups.Value);
            Assert.DoesNotContain("Add New Container", picker);
            Assert.DoesNotContain("Debug Info", picker);
            Assert.Contains("Containers", picker);
            Assert.Equal("picker@jalrero.example", Drawer.SignedInUserEmailAddress.Value);
            Device.Tap("OnSelectLocationButtonClickAsync");
            Shown<LocationsListViewModel>();

            // after the second log in, Logout still logs out once
            var navigations = 0;
            // The handler is added only after the earlier taps, so the count holds the navigations
            // of the next Logout alone.
            MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Navigation.IMvxNavigationService>().BeforeNavigate += (sender, e) => navigations++;
            Device.Tap("Logout");
            Assert.Equal(1, navigations);
        }

        [Fact]
        public void Menu_tap_opens_the_screen_when_the_app_is_current()
        {
            Start();
            LogInAt("admin", "admin-pass", "Harbourside");

            // "0/3" is group index 0 and item index 3, the same form that Open builds from a
            // title.
            Device.Tap("OnMenuItemClickAsync", "MenuItemGroups", "0/3");

            Shown<ContainerLookupViewModel>();
        }

        [Fact]
        public void Menu_tap_with_an_older_app_alerts_and_opens_the_store_instead()
        {
            Start();
            LogInAt("admin", "admin-pass", "Harbourside");
            // This raises the required version above the app's own 3.2.1, which the drawer showed
            // in the test above, so the version check fails.
            State.Data.RequiredVersions["BrivoVex"] = new MobileAppVersion { Version = "3.3.0", Build = 330 };

            Device.Tap("OnMenuItemClickAsync", "MenuItemGroups", "0/3");

            Assert.Contains("[Alert] Please update to a current version of JalreRo.", Output.ToString());
            Assert.Contains("[StartActivity] android.intent.action.VIEW market://details?id=com.jalrero.brivovex", Output.ToString());
            Shown<MenuLandingViewModel>();
        }

        [Fact]
        public void Admin_screens_show_debug_values_reset_test_data_and_scan_with_the_camera()
        {
            Start();
            LogInAt("admin", "admin-pass", "Harbourside");
            var cancelled = State.Data.PickLists.First(x => x.Id == 3003);
            // The status is changed directly in State so that the reset below has something to
            // undo: after the reset, 3003 is back to New.
            cancelled.Status = PickListStatus.Cancelled;

            // Group 1 holds the admin screens here: item 0 is debug, item 1 is the reset and item
            // 2 is the camera scanner test.
            Device.Tap("OnMenuItemClickAsync", "MenuItemGroups", "1/0");
            var debug = Shown<DebugViewModel>();
            Assert.Contains("3.2.1", debug.DebugValues.Value.Values);
            Device.Back();

            Device.Tap("OnMenuItemClickAsync", "MenuItemGroups", "1/1");
            Device.Tap("ResetTestDataCommand");
            Assert.Contains("[Alert] Test data was reset successfully", Output.ToString());
            Assert.Equal(PickListStatus.New, State.Data.PickLists.Single(x => x.Id == 3003).Status);
            Device.Back();

            Device.Tap("OnMenuItemClickAsync", "MenuItemGroups", "1/2");
            Device.Camera("LPN0001002");
            Device.Tap("ScanWithCameraAsync");
            Assert.Equal("LPN0001002\n", Shown<AdminCameraScannerTestViewModel>().BarcodeResult.Value);
        }

        [Fact]
        public void Session_expiry_logs_out_to_the_login_screen()
        {
            Start();
            LogInAt("admin", "admin-pass", "Harbourside");
            // Emptying the API's sessions invalidates the app's token on the API side. The app
            // finds out only on its next API call, which the menu tap below makes.
            State.Sessions.Clear();

            Device.Tap("OnMenuItemClickAsync", "MenuItemGroups", "0/1");

            Assert.Contains("[Toast] Session Expired! Please log back in!", Output.ToString());
            Shown<LoginViewModel>();
        }

        [Fact]
        public void Back_returns_to_the_menu_and_asks_before_exiting()
        {
            // Two confirm answers: "n" for the first exit question, which keeps the menu, and "y"
            // for the second, which stops the device.
            Start("n\ny\n");
            LogInAt("admin", "admin-pass", "Harbourside");
            Device.Tap("OnMenuItemClickAsync", "MenuItemGroups", "0/1");
            Shown<SelectPickListViewModel>();

            Device.Back();
            Shown<MenuLandingViewModel>();

            Device.Back();
            Assert.Contains("Are you sure you want to exit the JalreRo App?", Output.ToString());
            Shown<MenuLandingViewModel>();
            Device.Back();
            Assert.False(Device.IsRunning);
        }
    }
}

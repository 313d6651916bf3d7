/*
 * Builds the navigation menu from the logged-in user's permissions, the current feature flags and
 * the user's administrator status. GetItemsAsync gathers these three inputs and hands them to a
 * lazy iterator. The iterator yields at most two groups, a warehouse group and an admin group, and
 * numbers every item with one running counter. Nothing is built when no user is logged in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.ViewModels.Admin;
using BrivoVex.Core.ViewModels.Containers;
using BrivoVex.Core.ViewModels.Locations;
using BrivoVex.Core.ViewModels.PickLists;
using BrivoVex.Core.ViewModels.Receiving;
using BrivoVex.Core.ViewModels.Shipments;

namespace BrivoVex.Core.Implementations
{
    public class MenuItemsProviderService : IMenuItemsProviderService
    {
        private readonly IUserInfoProviderService _userInfoProviderService;
        private readonly IAuthService _authService;
        private readonly IFeatureFlagsProviderService _featureFlagsProviderService;

        public MenuItemsProviderService(IAuthService authService,
            IUserInfoProviderService userInfoProviderService,
            IFeatureFlagsProviderService featureFlagsProviderService)
        {
            _authService = authService;
            _userInfoProviderService = userInfoProviderService;
            _featureFlagsProviderService = featureFlagsProviderService;
        }

        public async Task<IEnumerable<MenuItemGroup>> GetItemsAsync()
        {
            // Returns null rather than an empty sequence when logged out; both view model services
            // check login first and return their own empty list.
            if (!_authService.IsUserLoggedIn())
                return null;

            var user = _userInfoProviderService.GetUserInfo();

            var permissions = await _authService.GetPermissions();

            // Missing flags fall back to a default-constructed FeatureFlags, so the flag checks
            // below never see null.
            var flags = _featureFlagsProviderService.GetFeatureFlags() ?? new FeatureFlags();

            // The sequence is lazy: items are built only when a caller enumerates it, and each
            // enumeration restarts both counters at zero.
            return YieldItems(user, permissions, flags);
        }

        private static IEnumerable<MenuItemGroup> YieldItems(MeViewModel user, Response permissions,
            FeatureFlags featureFlags)
        {
            var groupCtr = 0;
            var menuCtr = 0;

            // A null permission value counts as not granted.
            var warehousing = permissions.Warehousing ?? false;
            var containerLookup = permissions.CanUseContainerLookup ?? false;
            var canAdjustInventory = permissions.CanAdjustInventory ?? false;

            // Any one of the three permissions opens the warehouse group. Example: with only
            // CanAdjustInventory set, the group holds Store Returns and Slot Review, plus Outbound
            // Shipments if flagged, because Add New Container also needs container lookup.
            if (new[] {warehousing, containerLookup, canAdjustInventory}.Any(x => x))
            {
                var warehousingMenuItems = new List<MenuItem>();

                if (warehousing)
                {
                    if (featureFlags.WarehousingReceiving)
                        warehousingMenuItems.Add(new MenuItem("Receiving",
                            typeof(SelectReceiveShipmentViewModel), menuCtr++));

                    warehousingMenuItems.Add(new MenuItem("Pick", typeof(SelectPickListViewModel), menuCtr++));
                    warehousingMenuItems.Add(new MenuItem("Move", typeof(ContainerMoveContainerViewModel), menuCtr++));
                }

                if (containerLookup)
                {
                    warehousingMenuItems.Add(new MenuItem("Containers", 
                        typeof(ContainerLookupViewModel), menuCtr++));

                    if (canAdjustInventory)
                        warehousingMenuItems.Add(new MenuItem("Add New Container",
                            typeof(AddNewContainerViewModel), menuCtr++));
                }

                // These two items are added for every user who passed the permission check above,
                // whichever permission that was.
                warehousingMenuItems.Add(new MenuItem("Store Returns", typeof(StoreReturnsViewModel), menuCtr++));
                warehousingMenuItems.Add(new MenuItem("Slot Review", typeof(SlotReviewViewModel), menuCtr++));

                if (featureFlags.WarehousingShipments)
                    warehousingMenuItems.Add(new MenuItem("Outbound Shipments",
                        typeof(SelectOutboundShipmentsViewModel), menuCtr++));

                if (warehousingMenuItems.Any())
                    yield return new MenuItemGroup("Wms", groupCtr++, warehousingMenuItems);
            }

            // menuCtr carries on from the warehouse group. Example: with warehousing only and no
            // flags, Pick is 0, Move 1, Store Returns 2 and Slot Review 3, then the admin items
            // take 4 to 6 in group 1. Without a warehouse group, the admin group and its first
            // item are numbered 0.
            if (user.IsAdministrator())
                yield return new MenuItemGroup("Admin", groupCtr++, new[]
                {
                    new MenuItem("Debug Info", typeof(DebugViewModel), menuCtr++),
                    new MenuItem("Warehousing", typeof(AdminWarehousingViewModel), menuCtr++),
                    new MenuItem("Camera Scanner Test", typeof(AdminCameraScannerTestViewModel), menuCtr++),
                });
        }
    }
}

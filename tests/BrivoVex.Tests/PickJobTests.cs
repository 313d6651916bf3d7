/*
 * These tests cover pick lists and picking. OpenPickLists starts the app, logs in and waits for
 * the list screen to load. CallApi changes pick lists as another user through the API, and WaitFor
 * keeps the device processing until the change it sends through the hub reaches the screen. The
 * results are read from the view models and from State.Data.PickLists.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using BrivoVex.Core.ViewModels.Common;
using BrivoVex.Core.ViewModels.PickLists;
using JalreRo.Mobile.Api.Client;
using Xunit;

namespace BrivoVex.Tests
{
    /// <summary>Jobs 11 and 12: pick lists and picking.</summary>
    public class PickJobTests : DeviceTest
    {
        SelectPickListViewModel OpenPickLists()
        {
            // "y" answers a single confirm question with yes. Admin at Harbourside sees the Pick
            // menu item.
            Start("y\n");
            LogInAt("admin", "admin-pass", "Harbourside");
            Open("Pick");
            var lists = Shown<SelectPickListViewModel>();
            // The list loads in the background, so the test waits, for five seconds at most, until
            // IsInitialized is set before reading PickLists.
            WaitFor(() => lists.IsInitialized.Value);
            return lists;
        }

        /// <summary>
        /// The ids are nullable, which is why the expected arrays below are long?[].
        /// </summary>
        static long?[] Ids(SelectPickListViewModel lists) => lists.PickLists.Value.Select(x => x.Id).ToArray();

        /// <summary>
        /// Single throws if no order, or more than one, across all pick lists has that
        /// PickListItemOrderId.
        /// </summary>
        PickListItemOrder Order(long id) => State.Data.PickLists.SelectMany(x => x.Items).SelectMany(x => x.Orders).Single(x => x.PickListItemOrderId == id);

        [Fact]
        public void Pick_lists_page_filter_keep_their_filters_and_open_an_assigned_list()
        {
            var lists = OpenPickLists();
            // The first page holds 25 lists. Loading more adds one, so 26 lists are visible
            // without filters.
            Assert.Equal(25, lists.PickLists.Value.Count);
            Device.Tap("LoadMorePickListsAsync");
            Assert.Equal(26, lists.PickLists.Value.Count);

            Device.Tap("DateSelectedCommand", "DateFilterOptions", "1");
            Device.Tap("LocationSelectedCommand", "LocationFilterOptions", "2");
            Device.Tap("ApplyFilters");
            // Date option 1 with location option 2 leaves only list 3002.
            Assert.Equal(new long?[] { 3002 }, Ids(lists));
            Device.Back();
            Open("Pick");
            lists = Shown<SelectPickListViewModel>();
            // the kept filters are applied once the filter options, loaded without waiting, arrive
            WaitFor(() => Ids(lists).SequenceEqual(new long?[] { 3002 }));
            Device.Tap("DateSelectedCommand", "DateFilterOptions", "0");
            Device.Tap("ApplyFilters");
            Device.Back();
            Open("Pick");
            lists = Shown<SelectPickListViewModel>();
            // the due date put back to all due dates is not kept
            WaitFor(() => lists.PickLists.Value.Count > 1 && lists.PickLists.Value.All(x => x.DestinationLocationId == 12));
            Device.Tap("ResetFilters");
            // Resetting the filters brings back the first page of 25.
            Assert.Equal(25, lists.PickLists.Value.Count);

            Device.Tap("PickListSelectedAsync", "PickLists", "0");
            Assert.Equal(3001, Shown<SelectPickListItemsViewModel>().PickListNumber);
            // Opening a list from the screen marks it as assigned on the API.
            Assert.True(State.Data.PickLists.Single(x => x.Id == 3001).IsAssigned);
        }

        [Fact]
        public void Pick_lists_follow_the_hub_when_lists_are_cancelled_changed_and_added()
        {
            // a device east of UTC, with no due date filter
            var timeZone = Environment.GetEnvironmentVariable("TZ");
            // TZ is read as the device's local time zone. TimeZoneInfo.ClearCachedData drops the
            // cached zone so the new value takes effect.
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
            TimeZoneInfo.ClearCachedData();
            try
            {
                FollowTheHub();
            }
            finally
            {
                // This runs even when the test fails. If TZ was unset, the null restored here
                // removes it again.
                Environment.SetEnvironmentVariable("TZ", timeZone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        void FollowTheHub()
        {
            var lists = OpenPickLists();
            Assert.Equal(25, lists.PickLists.Value.Count);

            // Another user's session cancels list 3003, and the hub update must drop it from the
            // screen without a reload.
            CallApi("WarehousingPickList/UpdatePickListStatusAndDueDate?companyLocationId=1&pickListId=3003", "{\"status\":\"Cancelled\"}");
            WaitFor(() => !Ids(lists).Contains(3003));

            CallApi("WarehousingPickList/UpdatePickListStatusAndDueDate?companyLocationId=1&pickListId=3001", "{\"status\":\"InProgress\"}");
            // A status change updates the list in place: 3001 stays on the screen with its new
            // status.
            WaitFor(() => lists.PickLists.Value.Single(x => x.Id == 3001).Status == PickListStatus.InProgress);

            CallApi("WarehousingPickList/ResetTestData?companyLocationId=0&locationNumber=1");
            // ResetTestData adds lists, and the screen only sets PickListsAdded rather than
            // showing them.
            WaitFor(() => lists.PickListsAdded.Value);
        }

        [Fact]
        public void Picking_moves_the_quantity_into_the_scanned_container_and_a_full_pallet_completes_the_list()
        {
            var lists = OpenPickLists();
            Device.Tap("PickListSelectedAsync", "PickLists", "1");
            var pick = Shown<SelectPickListItemsViewModel>();
            // List index 1 is 3002, as the end of this test shows, and its items fall into zones C
            // and R.
            Assert.Equal(new[] { "C", "R" }, pick.ZoneItems.Value.Select(x => x.Zone));

            Device.Scan("ScanValue", "C");
            Assert.Equal(new[] { "C" }, pick.FilteredIncompleteZoneItems.Value.Select(x => x.Zone));
            Device.Scan("ScanValue", "LPN0001012");
            Device.Type("CurrentQuantityText", "4");
            Device.Tap("SaveAsync");
            // Only 3 are to be picked for this order, so 4 is refused with a validation error on
            // the quantity field, and nothing is saved.
            Assert.Contains("(error on CurrentQuantityText: Quantity cannot be more than 3.)", Device.Screen());
            Device.Type("CurrentQuantityText", "3");
            Device.Tap("SaveAsync");
            Device.Scan("Container", "TOTE0010");
            Device.Tap("OnBarcodeConfirmedAsync");
            Assert.Equal(3, Order(3212).QuantityPicked);
            // The 3 picked go onto order 3212 and become the single line of container TOTE0010 on
            // the API.
            Assert.Equal(3, State.Container(1, "TOTE0010").Lines.Single().Quantity);
            pick = Shown<SelectPickListItemsViewModel>();
            Assert.Contains(pick.ZoneItems.Value, x => x.Zone == "Picked");

            // an update from the hub after the pick: leaving still refreshes the lists
            var picked = pick.PickList.Value;
            CallApi("WarehousingPickList/UpdatePickListStatusAndDueDate?companyLocationId=1&pickListId=3002", "{\"status\":\"InProgress\"}");
            // The PickList value is replaced when the hub update arrives, so comparing references
            // detects it.
            WaitFor(() => pick.PickList.Value != picked);
            var loads = Regex.Matches(Output.ToString(), "Loading Pick Lists").Count;
            Device.Tap("CancelAsync");
            // Leaving the list loads the pick lists exactly once more, counted by "Loading Pick
            // Lists" in Output.
            Assert.Equal(loads + 1, Regex.Matches(Output.ToString(), "Loading Pick Lists").Count);
            Device.Tap("PickListSelectedAsync", "PickLists", "1");

            Device.Scan("ScanValue", "LPN0001005");
            Device.Tap("OnConfirmPickAsync");
            // The full pallet LPN0001005 completes 3002, which then no longer appears on the list
            // screen.
            Assert.Equal(PickListStatus.Completed, State.Data.PickLists.Single(x => x.Id == 3002).Status);
            Assert.DoesNotContain(3002, Ids(Shown<SelectPickListViewModel>()));
        }

        [Fact]
        public void Picking_refuses_an_unknown_scan_and_a_different_LPN_for_a_full_pallet()
        {
            OpenPickLists();
            Device.Tap("PickListSelectedAsync", "PickLists", "1");

            Device.Scan("ScanValue", "LPN7777777");
            Assert.Contains("[Alert] Unexpected LPN Scanned", Output.ToString());

            // "1/0/0" is three indexes into FilteredIncompleteZoneItems, as the tap path takes
            // them.
            Device.Tap("OrderSelectedAsync", "FilteredIncompleteZoneItems", "1/0/0");
            var options = Shown<PromptDialogViewModel>().Options.Value;
            Assert.Equal("Continue with selected LPN: LPN0001005", options[0].Value);
            // The second option is disabled for this full-pallet order, so only continuing with
            // LPN0001005 is offered.
            Assert.True(options[1].Disabled);
        }

        [Fact]
        public void Alternate_pick_shows_valid_and_invalid_containers_and_switches_the_order()
        {
            OpenPickLists();
            Device.Tap("PickListSelectedAsync", "PickLists", "2");
            Device.Tap("OrderSelectedAsync", "FilteredIncompleteZoneItems", "0/0/0");
            Device.Tap("SelectOptionAsync", "Options", "1");

            Device.Scan("ScannedValue", "A-01-01");
            var alternate = Shown<AlternatePickViewModel>();
            Assert.Equal("LPN0001001", alternate.ValidContainers.Value.Single().Container.Container);
            // Slot A-01-01 has two LPNs. Only LPN0001001 holds the order's item; the other is
            // listed with the reason it is refused.
            Assert.Equal("The selected container does not contain the correct item", alternate.InvalidContainers.Value.Single().Message);

            Device.Scan("ScannedValue", "LPN0001001");
            Device.Tap("ContainerSelectedAsync", "ValidContainers", "0");
            Shown<ConfirmQuantityViewModel>();
            // Order 3311 now refers to container id 1001 on the API, so the alternate pick
            // switched the order's container.
            Assert.Equal(1001, Order(3311).Container.Id);
        }
    }
}

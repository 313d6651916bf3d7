/*
 * These tests cover the container screens. Each test opens one menu item by title through OpenAs,
 * scans, types and taps as a user would, then checks the screen together with the container the
 * API stores. Some tests change State in the middle of a flow, for example removing a container or
 * an address, to make the app meet a failing or unusual case.
 */
using System;
using System.Linq;
using BrivoVex.Core.ViewModels.Common;
using BrivoVex.Core.ViewModels.Containers;
using BrivoVex.Core.ViewModels.Menu;
using JalreRo.Mobile.Api.Client;
using Xunit;

namespace BrivoVex.Tests
{
    /// <summary>Jobs 6-10: container lookup, add new container, move container, slot review, store returns.</summary>
    public class ContainerJobTests : DeviceTest
    {
        /// <summary>
        /// This returns the container the API holds under that number. Store returns expects null
        /// for a number the API does not yet hold.
        /// </summary>
        OrderContainerViewModel Container(string number) => State.Container(1, number);

        void OpenAs(string userName, string password, string menuItem)
        {
            // "y" answers a single confirm question with yes. The DataWedge storage and the API
            // are fresh, because each test gets a new DeviceTest.
            Start("y\n");
            LogInAt(userName, password, "Harbourside");
            Open(menuItem);
        }

        [Fact]
        public void Container_lookup_shows_an_LPN_and_edits_and_adds_its_lines()
        {
            OpenAs("admin", "admin-pass", "Containers");

            Device.Scan("ScannedContainerNumber", "LPN0001002");
            var lookup = Shown<ContainerLookupViewModel>();
            // The four values are compared as one tuple, so a failure shows all of them together.
            Assert.Equal(("A-01-01", "A", "WmsPutaway", 1), (lookup.Slot.Value, lookup.Zone.Value, lookup.Status.Value, lookup.PalletPositions.Value));
            Assert.EndsWith("(picker)", lookup.AuditInfo.Value);

            Device.Tap("EditLineAsync", "CurrentContainer.LinesWithPickLists", "0");
            Device.Type("CurrentQuantityText", "18");
            Device.Tap("ConfirmQuantityAsync");
            // This reads the stored line, not the screen, so it checks that the edit reached the
            // API. LPN0001002 has one line.
            Assert.Equal(18, Container("LPN0001002").Lines.Single().Quantity);

            Device.Tap("AddItemAsync");
            Device.Scan("ScannedSearchValue", "drill");
            Device.Tap("SelectItemAsync", "Items", "0");
            Device.Type("CurrentQuantityText", "5");
            Device.Tap("ConfirmQuantityAsync");
            // The added item comes after the edited line, in the order the screen's lines show it.
            Assert.Equal(new[] { 18.0, 5.0 }, Shown<ContainerLookupViewModel>().CurrentContainer.Value.LinesWithPickLists.Select(x => x.Line.Quantity));
        }

        [Fact]
        public void Container_lookup_assigns_and_removes_a_destination_keeps_pallet_positions_and_confirms_the_audit()
        {
            OpenAs("admin", "admin-pass", "Containers");
            Device.Scan("ScannedContainerNumber", "LPN0001003");

            Device.Tap("AssignDestinationAsync");
            // Index 1 of the location list is the location with id 12, as the stored line's
            // IntendedDestinationId shows.
            Device.Tap("SelectLocationAsync", "FilteredLocations", "1");
            Assert.Equal(12, Container("LPN0001003").Lines.Single().IntendedDestinationId);
            Device.Tap("AssignDestinationAsync");
            // Choosing none clears the destination to null rather than leaving the old one.
            Device.Tap("SelectNoneOptionAsync");
            Assert.Null(Container("LPN0001003").Lines.Single().IntendedDestinationId);

            Device.Tap("ConfirmPalletPositionsAsync");
            Device.Type("CurrentQuantityText", "3");
            Device.Tap("ConfirmQuantityAsync");
            Assert.Equal(3, Container("LPN0001003").PalletPositions);

            Device.Tap("ConfirmAuditAsync");
            Assert.Equal("admin@jalrero.example", Container("LPN0001003").LastAuditUser.Email);
            Assert.EndsWith("(admin)", Shown<ContainerLookupViewModel>().AuditInfo.Value);

            // a pallet positions update that fails keeps the screen open
            Device.Tap("ConfirmPalletPositionsAsync");
            // Removing the container from State after the edit screen has opened makes the API
            // refuse the update. The screen stays on EditPalletPositions, and the earlier value of
            // 3 is untouched.
            State.Data.Containers.Remove(Container("LPN0001003"));
            Device.Type("CurrentQuantityText", "4");
            Device.Tap("ConfirmQuantityAsync");
            Assert.Contains("[Alert] The container was not found.", Output.ToString());
            Shown<EditPalletPositionsViewModel>();
        }

        [Fact]
        public void Container_lookup_refuses_what_the_code_refuses()
        {
            OpenAs("picker", "picker-pass", "Containers");

            Device.Scan("ScannedContainerNumber", "LPN9999999");
            Assert.Contains("(shown: Container not found)", Device.Screen());

            Device.Scan("ScannedContainerNumber", "LPN0001001");
            // For a picker on LPN0001001, Device.Tap throws InvalidOperationException for these
            // three commands. The test takes that as the commands being refused.
            Assert.Throws<InvalidOperationException>(() => Device.Tap("EditLineAsync", "CurrentContainer.LinesWithPickLists", "0"));
            Assert.Throws<InvalidOperationException>(() => Device.Tap("AddItemAsync"));
            Assert.Throws<InvalidOperationException>(() => Device.Tap("ConfirmAuditAsync"));
            // Assigning a destination can still be tapped here, but the app answers with a refusal
            // and the destination stays null.
            Device.Tap("AssignDestinationAsync");
            Assert.Contains("The destination cannot be changed.", Output.ToString());
            Assert.Null(Container("LPN0001001").Lines.First().IntendedDestinationId);
        }

        [Fact]
        public void Assigning_a_destination_is_refused_for_a_slot_tied_to_a_store_and_a_staged_container()
        {
            OpenAs("admin", "admin-pass", "Containers");

            Device.Scan("ScannedContainerNumber", "LPN0001004");
            Device.Tap("AssignDestinationAsync");
            // LPN0004004 is put away in slot B-02-01, and that slot is tied to a store, so the
            // destination stays as it is.
            Assert.Contains("[Alert] The container is put away in slot B-02-01 which is assigned to store Store 0011 Maple Ave. The destination cannot be changed.", Output.ToString());

            Device.Scan("ScannedContainerNumber", "LPN0001007");
            Device.Tap("AssignDestinationAsync");
            Assert.Contains("[Alert] The container must be in a received, replenishment or put away status", Output.ToString());
            // LPN0001007 is in none of the listed statuses, so its existing destination 11 is
            // kept.
            Assert.Equal(11, Container("LPN0001007").Lines.Single().IntendedDestinationId);
        }

        [Fact]
        public void Add_new_container_refuses_a_duplicate_and_opens_a_new_one()
        {
            OpenAs("admin", "admin-pass", "Add New Container");

            Device.Scan("ScannedContainerNumber", "LPN0001002");
            Assert.Contains("[Alert] The container is already in JalreRo.", Output.ToString());
            // After the duplicate alert the scan field is emptied, ready for the next scan.
            Assert.Equal("", Shown<AddNewContainerViewModel>().ScannedContainerNumber.Value);

            Device.Scan("ScannedContainerNumber", "LPN0005555");
            Device.Tap("CreateContainerAsync");
            Assert.Equal("LPN0005555", Shown<ContainerLookupViewModel>().CurrentContainerNumber.Value);
            // A new container starts in WmsReceived status on the API.
            Assert.Equal(OrderContainerStatus.WmsReceived, Container("LPN0005555").OrderContainerStatus);
        }

        [Fact]
        public void Move_container_checks_the_slot_moves_the_LPN_and_asks_pallet_positions_at_the_dock()
        {
            OpenAs("admin", "admin-pass", "Move");

            Device.Scan("ScannedSlotBarcode", "ZZ-99");
            Assert.Contains("[Alert] Slot ZZ-99 was not found.", Output.ToString());

            Device.Scan("ScannedSlotBarcode", "A-01-02");
            // After a valid slot, focus moves to the container field so the next scan goes there.
            Assert.True(Device.Focused("ScannedContainerNumber"));
            Device.Scan("ScannedContainerNumber", "LPN0001006");
            Assert.Equal("Container LPN0001006 has been moved.", Shown<ContainerMoveContainerViewModel>().SuccessMessage.Value);
            // Slot id 102 is what the API stores for A-01-02, and the move also sets WmsPutaway.
            Assert.Equal((102L, OrderContainerStatus.WmsPutaway), (Container("LPN0001006").WarehouseSlotId.Value, Container("LPN0001006").OrderContainerStatus.Value));

            Device.Scan("ScannedSlotBarcode", "DOCK-01");
            // Moving to the dock slot asks for a quantity, the pallet positions, before saving.
            // The stored status becomes DirectToDoor rather than WmsPutaway.
            Device.Scan("ScannedContainerNumber", "LPN0001013");
            Device.Type("CurrentQuantityText", "2");
            Device.Tap("ConfirmQuantityAsync");
            Assert.Equal((2.0, OrderContainerStatus.DirectToDoor), (Container("LPN0001013").PalletPositions.Value, Container("LPN0001013").OrderContainerStatus.Value));
        }

        [Fact]
        public void Slot_review_lists_the_LPNs_of_a_slot_and_opens_one()
        {
            OpenAs("admin", "admin-pass", "Slot Review");

            Device.Scan("ScannedSlotBarcode", "C-03-02");
            Assert.Contains("[Alert] No LPN Containers were found in the scanned slot", Output.ToString());

            Device.Scan("ScannedSlotBarcode", "A-01-01");
            var review = Shown<SlotReviewViewModel>();
            Assert.Equal("Showing 2 LPN Containers for Slot: A-01-01", review.ScannedSlotBarcodeMessage.Value);
            // Index 1 of A-01-01's two containers is LPN0001002, the container whose slot the
            // first test read as A-01-01.
            Device.Tap("ContainerSelectedAsync", "Containers", "1");
            Assert.Equal("LPN0001002", Shown<ContainerLookupViewModel>().CurrentContainerNumber.Value);
        }

        [Fact]
        public void Store_returns_create_a_new_LPN_and_show_it_with_the_return_details()
        {
            OpenAs("admin", "admin-pass", "Store Returns");

            Device.Scan("ScannedContainerNumber", "LPN0004444");
            Assert.Contains("[Alert] You must choose a return type", Output.ToString());
            Assert.Throws<InvalidOperationException>(() => Device.Tap("OnBarcodeConfirmedAsync"));
            Assert.Null(Container("LPN0004444"));
            Device.Tap("SelectedItemCondition", "ItemConditions", "0");
            // The field is emptied before the same LPN is scanned again, now with a return type
            // chosen.
            Device.Type("ScannedContainerNumber", "");
            Device.Scan("ScannedContainerNumber", "LPN0004444");
            // the store chosen after the scan, one without an address
            State.Data.Locations.Single(x => x.Id == 11).Address = null;
            Device.Tap("GetReturnFromLocationAsync");
            // Index 2 of the location list is location 11, "Store 0011 Maple Ave", whose address
            // was just removed.
            Device.Tap("SelectLocationAsync", "FilteredLocations", "2");
            Device.Tap("OnBarcodeConfirmedAsync");

            var lookup = Shown<ContainerLookupViewModel>();
            // Return type DAMAGED comes from item condition index 0.
            Assert.Equal(("LPN0004444", "DAMAGED", "Store 0011 Maple Ave"), (lookup.CurrentContainerNumber.Value, lookup.ReturnType.Value, lookup.ReturnedFromLocationName.Value));
            Assert.NotNull(Container("LPN0004444"));
        }
    }
}

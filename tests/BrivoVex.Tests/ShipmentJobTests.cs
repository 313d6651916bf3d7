/*
 * Tests for the receiving and outbound-shipment screens, driven through a simulated device against
 * a fake server whose data the tests read through State. Each test starts the app, logs in at one
 * location and taps, types or scans by command or property name, then checks the shown view model
 * and the server data. Helpers open the shipment list and make throwaway picture files so a test
 * can follow which image survives.
 */
using System;
using System.IO;
using System.Linq;
using BrivoVex.Core.ViewModels.Receiving;
using BrivoVex.Core.ViewModels.Shipments;
using JalreRoApi;
using Xunit;

namespace BrivoVex.Tests
{
    /// <summary>Jobs 13-16: receiving, outbound shipments, scan to shipment, complete shipment.</summary>
    public class ShipmentJobTests : DeviceTest
    {
        /// <summary>
        /// Looks up the server's copy of an outbound shipment by container id; it returns null once
        /// the shipment is deleted and throws if two share the id.
        /// </summary>
        Shipment ShipmentState(long id) => State.Data.OutboundShipments.SingleOrDefault(x => x.ContainerId == id);

        /// <summary>
        /// Writes plain text into a temporary .jpg under a fresh GUID name, so tests can read the
        /// bytes back as UTF-8 to tell pictures apart.
        /// </summary>
        static string Picture(string text)
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Start must come before login, and login before opening the menu item; answers are handed
        /// to Start as they are.
        /// </summary>
        SelectOutboundShipmentsViewModel OpenShipments(string answers = "")
        {
            Start(answers);
            LogInAt("admin", "admin-pass", "Harbourside");
            Open("Outbound Shipments");
            return Shown<SelectOutboundShipmentsViewModel>();
        }

        [Fact]
        public void Receiving_lists_received_shipments_and_finds_scheduled_loads_by_date_and_search()
        {
            Start();
            LogInAt("admin", "admin-pass", "Harbourside");
            Open("Receiving");
            // The received orders are expected newest number first.
            Assert.Equal(new[] { "PO-55003", "PO-55002", "PO-55001" }, Shown<SelectReceiveShipmentViewModel>().Shipments.Value.Select(x => x.OrderNumber));

            Device.Tap("ReceiveNewShipmentAsync");
            var loads = Shown<AssignScheduledLoadViewModel>();
            Assert.Equal(2, loads.ScheduledLoads.Value.Count);
            // Picks the sixth entry of DateFilterOptions; the next lines check it against the week
            // starting on the coming Sunday.
            Device.Tap("SelectedDateFilter", "DateFilterOptions", "5");
            // DayOfWeek counts from Sunday as 0, so a Wednesday adds 7 - 3 = 4 days and a Sunday
            // adds a full 7, always landing on a later Sunday.
            var nextWeek = DateTime.Today.AddDays(7 - (int)DateTime.Today.DayOfWeek);
            Assert.Equal($"{nextWeek:ddd M/d} - {nextWeek.AddDays(6):ddd M/d}", loads.SelectedDateFilter.Value);
            // The expected loads are taken from the server data for that week, and the next
            // assertion pins that exactly one load matches.
            var expected = State.Data.ScheduledLoads.Where(x => x.ScheduledDate?.Date >= nextWeek && x.ScheduledDate?.Date <= nextWeek.AddDays(6)).Select(x => x.JalreRoId);
            Assert.Equal(expected, loads.ScheduledLoads.Value.Select(x => x.JalreRoId));
            Assert.Equal("JR-70003", expected.Single());
            Device.Scan("SearchLoad", "PB-55121");
            Assert.Equal("JR-70002", loads.ScheduledLoads.Value.Single().JalreRoId);
        }

        [Fact]
        public void Outbound_shipments_are_listed_and_a_new_one_is_added_and_opened_to_scan_to()
        {
            var shipments = OpenShipments();
            Assert.Equal(new[] { "OS0004001", "OS0004002" }, shipments.Shipments.Value.Select(x => x.Container.Container));

            Device.Tap("GoToAddNewAsync");
            Device.Tap("CreateOutboundShipmentAsync");
            // Creating without a destination must fail with the validation text on screen and add
            // no shipment.
            Assert.Contains("(error on Destination.LocationName: Destination is required)", Device.Screen());
            Device.Type("TrailerNumber", "TRL-900");
            Device.Tap("SelectDestinationAsync");
            // The location at index 3 is the one expected to carry id 12 below.
            Device.Tap("SelectLocationAsync", "FilteredLocations", "3");
            Device.Tap("CreateOutboundShipmentAsync");

            var created = State.Data.OutboundShipments.Single(x => x.TrailerNumber == "TRL-900");
            Assert.Equal(12, created.IntendedDestinationId);
            Assert.Equal(created.ContainerId, Shown<ScanToOutboundShipmentViewModel>().Container.Value.Container.ContainerId);
        }

        [Fact]
        public void Scan_to_shipment_adds_refuses_removes_follows_the_hub_and_deletes_an_empty_shipment()
        {
            OpenShipments("y\ny\n");
            Device.Tap("SelectShipmentRowAsync", "Shipments", "0");
            var scan = Shown<ScanToOutboundShipmentViewModel>();

            // One valid scan, one unknown container and one meant for another store; only the
            // first may join the shipment, which already holds LPN0001007.
            Device.Scan("AddContainerName", "LPN0001013");
            Device.Scan("AddContainerName", "LPN0009999");
            Device.Scan("AddContainerName", "LPN0001008");
            Assert.Contains("[Alert] Container LPN0009999 was not found.", Output.ToString());
            Assert.Contains("[Alert] Container LPN0001008 is not intended for Store 0011 Maple Ave.", Output.ToString());
            Assert.Equal(new[] { "LPN0001007", "LPN0001013" }, ShipmentState(4001).Containers.Select(x => x.Container));

            // Index 0 is LPN0001007, so only LPN0001013 should remain.
            Device.Tap("RemoveCommand", "CurrentOutboundShipmentContainers", "0");
            Assert.Equal(new[] { "LPN0001013" }, ShipmentState(4001).Containers.Select(x => x.Container));

            // The container is put back through the API rather than the device, and WaitFor polls
            // until the open scan screen shows it without any tap.
            CallApi("WarehousingOutboundShipments/PutContainerOnWarehousingOutboundShipment?companyLocationId=1&outboundShipmentId=4001&containerName=LPN0001007");
            WaitFor(() => scan.CurrentOutboundShipmentContainers.Value.Count == 2);

            Device.Back();
            Device.Tap("SelectShipmentRowAsync", "Shipments", "1");
            // The second shipment is in delete mode, so the same command deletes it instead of
            // completing it.
            Assert.True(Shown<ScanToOutboundShipmentViewModel>().IsDeleteShipment.Value);
            Device.Tap("CompleteOrDeleteShipmentAsync");
            Assert.Null(ShipmentState(4002));
        }

        [Fact]
        public void Complete_shipment_keeps_seal_and_pictures_and_completes_to_a_store()
        {
            OpenShipments("y\ny\n");
            Device.Tap("SelectShipmentRowAsync", "Shipments", "0");
            Device.Tap("CompleteOrDeleteShipmentAsync");
            Device.Photo(Picture("first"));
            Device.Tap("AddPictureAsync");
            Device.Photo(Picture("second"));
            Device.Tap("AddPictureAsync");
            // Removing index 0 drops the first picture, leaving only the one with text "second".
            Device.Tap("RemovePictureCommand", "Images", "0");
            Device.Type("SealNumber", "SEAL-42");
            var cache = MvvmCross.Mvx.IoCProvider.Resolve<Microsoft.Extensions.Caching.Memory.IMemoryCache>();
            // Polls the memory cache entry for the shipment until the seal number is stored, so
            // leaving and reopening the screen can restore it.
            WaitFor(() => Microsoft.Extensions.Caching.Memory.CacheExtensions.Get<(string, BrivoVex.Core.Models.Picture[], long[])>(cache, "shipment_4001").Item1 == "SEAL-42");

            Device.Back();
            Device.Tap("CompleteOrDeleteShipmentAsync");
            var complete = Shown<CompleteShipmentViewModel>();
            Assert.Equal("SEAL-42", complete.SealNumber.Value);
            // Seal and remaining picture come back from the cache after the round trip.
            Assert.Equal("second", System.Text.Encoding.UTF8.GetString(complete.Images.Single().Bytes));
            Device.Tap("CompleteAsync");

            var shipment = ShipmentState(4001);
            Assert.True(shipment.IsCompleted);
            Assert.Equal("SEAL-42", shipment.SealNumber);
            // The stored file is found by the last path segment of the shipment's file entry.
            Assert.Equal("second", System.Text.Encoding.UTF8.GetString(State.Files[shipment.Files.Single().File.Path.Split('/').Last()]));
            // A completed shipment no longer appears in the list.
            Assert.DoesNotContain("OS0004001", Shown<SelectOutboundShipmentsViewModel>().Shipments.Value.Select(x => x.Container.Container));
        }

        [Fact]
        public void Complete_shipment_to_an_offsite_warehouse_waits_for_a_load_or_no_load()
        {
            OpenShipments("y\n");
            Device.Tap("SelectShipmentRowAsync", "Shipments", "1");
            Device.Scan("AddContainerName", "LPN0001014");
            Device.Tap("CompleteOrDeleteShipmentAsync");
            Device.Photo(Picture("trailer"));
            Device.Tap("AddPictureAsync");
            var complete = Shown<CompleteShipmentViewModel>();
            // Submission stays blocked until a load or the no-load option is chosen.
            Assert.False(complete.CanSubmit.Value);

            Device.Tap("GoToExistingLoads");
            Device.Tap("CompleteWithNoLoadAsync");
            // Choosing no load is enough to enable submit; a load is then picked instead to check
            // the later choice wins.
            Assert.True(complete.CanSubmit.Value);
            Device.Tap("GoToExistingLoads");
            Assert.Equal(new long[] { 6001, 6002 }, Shown<AssignShipmentToExistingLoadViewModel>().Loads.Value.Select(x => x.LoadId));
            Device.Tap("SelectLoadRowAsync", "Loads", "1");
            // Row 1 is load 6002, shown by its JR id.
            Assert.Equal("JR-60002", complete.ShipmentLoadId.Value);
            Device.Tap("CompleteAsync");

            Assert.Equal((true, 6002L), (ShipmentState(4002).IsCompleted, ShipmentState(4002).LoadId.Value));
        }

        [Fact]
        public void Pictures_already_on_a_shipment_are_downloaded_again()
        {
            OpenShipments();
            // A picture is attached on the server before the shipment is opened, with its contents
            // Base64-encoded.
            CallApi("Orders/MergeFiles?companyLocationId=1", "[{\"containerId\":4001,\"file\":{\"name\":\"dock.jpg\",\"fileExtension\":\"jpg\",\"contents\":\"" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("dock door")) + "\"}}]");

            Device.Tap("SelectShipmentRowAsync", "Shipments", "0");
            Device.Tap("CompleteOrDeleteShipmentAsync");

            // Opening completion must fetch that file so its bytes read back as the posted text.
            Assert.Equal("dock door", System.Text.Encoding.UTF8.GetString(Shown<CompleteShipmentViewModel>().Images.Single().Bytes));
        }
    }
}

// Part of the stand-in for the JalreRo REST API: the routes the app calls, each doing its work on the state.
using System;
using System.Collections.Generic;
using System.Linq;
using JalreRo.Mobile.Api.Client;

namespace JalreRoApi
{
    public static class Routes
    {
        static readonly OrderContainerStatus[] OutOfInventory = { OrderContainerStatus.WmsShipped, OrderContainerStatus.WmsRemoved, OrderContainerStatus.Shipped, OrderContainerStatus.Removed };
        static readonly OrderContainerStatus?[] Assignable = { OrderContainerStatus.WmsReceived, OrderContainerStatus.WmsPutaway, OrderContainerStatus.WmsReplenishment };

        public static readonly Dictionary<string, Func<ApiCall, object>> All = new Dictionary<string, Func<ApiCall, object>>
        {
            ["Me/Get"] = c => new MeViewModel { EmailAddress = c.User.EmailAddress, UserGroupType = c.User.UserGroupType },
            ["Permissions/Check"] = c =>
            {
                var asked = c.Enums<Permissions>("permissions").ToList();
                bool? Has(Permissions permission) => asked.Contains(permission) ? c.User.Permissions.Contains(permission) : (bool?)null;
                return new Response
                {
                    Warehousing = Has(Permissions.Warehousing),
                    CanUseContainerLookup = Has(Permissions.CanUseContainerLookup),
                    CanAdjustInventory = Has(Permissions.CanAdjustInventory),
                    CanConfirmAudit = Has(Permissions.CanConfirmAudit)
                };
            },
            ["VendorLocations/GetDistinctCompanyLocations"] = c => c.State.Data.Locations.Where(x => x.LocationTypeId != (int)CompanyLocationType.Store).ToList(),
            ["FeatureFlags/GetAllByLocation"] = c => c.State.Location(c.Long("companyLocationId"))?.FeatureFlags ?? new Dictionary<string, bool>(),
            ["MobileAppVersionRequired/GetRequiredVersion"] = c => c.State.Data.RequiredVersions.TryGetValue(c.Text("mobileAppName") ?? "", out var version) ? version : null,

            // containers, lines, slots
            ["OrderContainers/GetContainersForLocation"] = c =>
            {
                var locationId = long.Parse(c.Text("companyLocationIdPath"));
                var types = c.Enums<OrderContainerType>("type").ToList();
                var slot = c.Text("slotBarcode") == null ? null : c.State.Slot(locationId, c.Text("slotBarcode"));
                var containers = c.State.Data.Containers.Where(x => x.CompanyLocationId == locationId
                    && (c.Text("container") == null || string.Equals(x.Container, c.Text("container").Trim(), StringComparison.OrdinalIgnoreCase))
                    && (c.Text("slotBarcode") == null || (slot != null && x.WarehouseSlotId == slot.Id))
                    && (types.Count == 0 || types.Contains(x.OrderContainerType ?? OrderContainerType.Wms))
                    && (!c.Flag("inInventory") || !OutOfInventory.Contains(x.OrderContainerStatus ?? OrderContainerStatus.Unknown)));
                var page = Page(containers, c, out var total).Select(c.State.Fill).ToList();
                return new OrderContainerViewModelPagedResponse { Data = page, Total = total, Page = c.Int("pageNumber") ?? 1 };
            },
            ["WarehousingInventory/CheckIfContainerExists"] = c => c.State.Container(c.Long("companyLocationId").Value, c.Text("containerNumber")) != null,
            ["WarehousingInventory/CreateContainer"] = c =>
            {
                var model = c.Body<WarehousingCreateContainerModel>();
                var number = model?.ContainerNumber?.Trim();
                if (string.IsNullOrEmpty(number))
                    return Error<StringResponseWrapper>("A container number is required.");
                if (c.State.Container(model.CompanyLocationId, number) != null)
                    return Error<StringResponseWrapper>($"Container {number} already exists.");
                c.State.Data.Containers.Add(new OrderContainerViewModel
                {
                    Id = c.State.NewId(), CompanyLocationId = model.CompanyLocationId, Container = number, Description = "WMS container",
                    OrderContainerType = OrderContainerType.Wms, OrderContainerStatus = OrderContainerStatus.WmsReceived, Lines = new List<OrderLineViewModel>()
                });
                return new StringResponseWrapper { IsError = false, ErrorMessages = new List<string>(), Result = number };
            },
            ["WarehousingInventory/AdjustInventory"] = c =>
            {
                var model = c.Body<WarehousingAdjustInventoryModel>();
                var line = c.State.Container(model.OrderContainerId)?.Lines.FirstOrDefault(x => x.Id == model.OrderLineId);
                if (line == null)
                    return Error<ResponseWrapper>("The line was not found.");
                if (model.Quantity < 0)
                    return Error<ResponseWrapper>("The quantity cannot be negative.");
                line.Quantity = model.Quantity;
                return Ok();
            },
            ["WarehousingInventory/CreateLine"] = c =>
            {
                var model = c.Body<WarehousingCreateLineModel>();
                var container = c.State.Container(model.OrderContainerId);
                var item = c.State.Item(model.OrderItemId);
                if (container == null || item == null)
                    return Error<ResponseWrapper>("The container or the item was not found.");
                container.Lines.Add(new OrderLineViewModel
                {
                    Id = c.State.NewId(), ContainerId = container.Id.Value, Quantity = model.Quantity, Description = model.Description ?? item.Description,
                    IntendedDestinationId = model.IntendedDestinationId, Item = new OrderItemViewModel { Id = item.Id, Item = item }
                });
                return Ok();
            },
            ["WarehousingInventory/AssignContainerDestination"] = c =>
            {
                var container = c.State.Container(c.Long("containerId"));
                if (container == null)
                    return Error<ResponseWrapper>("The container was not found.");
                if (!Assignable.Contains(container.OrderContainerStatus))
                    return Error<ResponseWrapper>("The container must be in a received, replenishment or put away status in order to assign a new destination.");
                var slot = c.State.Data.Slots.FirstOrDefault(x => x.Id == container.WarehouseSlotId);
                if (slot?.DestinationLocationId != null)
                    return Error<ResponseWrapper>($"The container is put away in slot {slot.Barcode} which is assigned to store {c.State.Location(slot.DestinationLocationId)?.LocationName}. The destination cannot be changed.");
                var destinationId = c.Body<long?>();
                foreach (var line in container.Lines)
                    line.IntendedDestinationId = destinationId;
                return Ok();
            },
            ["WarehousingInventory/UpdatePalletPositions"] = c =>
            {
                var container = c.State.Container(c.Long("containerId"));
                if (container == null)
                    return Error<ResponseWrapper>("The container was not found.");
                container.PalletPositions = c.Body<double?>();
                return Ok();
            },
            ["WarehousingInventory/AddAuditConfirmation"] = c =>
            {
                var container = c.State.Container(c.Long("containerId"));
                if (container == null)
                    return Error<ResponseWrapper>("The container was not found.");
                container.LastAuditDate = DateTimeOffset.UtcNow;
                container.LastAuditUser = new ChangeTrackingUser { Email = c.User.EmailAddress };
                container.IsAudited = true;
                return Ok();
            },
            ["WarehousingInventory/SearchItems"] = c =>
            {
                var search = c.Text("search")?.Trim() ?? "";
                return c.State.Data.Items.Where(x => (x.Name + " " + x.Description).Contains(search, StringComparison.OrdinalIgnoreCase)).Take(c.Int("limit") ?? 25).ToList();
            },
            ["WarehousingInventory/GetWarehouseAssociatedLocations"] = c => AssociatedLocations(c).ToList(),
            ["WarehousingInventory/GetWarehouseAssociatedLocationsForContainers"] = c => AssociatedLocations(c).Where(x => x.LocationTypeId == (int)CompanyLocationType.Store).ToList(),
            ["WarehousingZones/GetSlotByBarcode"] = c =>
            {
                var slot = c.State.Slot(c.Long("companyLocationId").Value, c.Text("barcode"));
                if (slot == null)
                    return Error<WarehouseSlotResponseWrapper>($"Slot {c.Text("barcode")?.Trim()} was not found.");
                slot.DestinationLocation = c.State.CompanyLocation(slot.DestinationLocationId);
                return new WarehouseSlotResponseWrapper { IsError = false, ErrorMessages = new List<string>(), Result = slot };
            },
            ["WarehousingInventory/MoveContainer"] = c =>
            {
                var locationId = c.Long("companyLocationId").Value;
                var slot = c.State.Slot(locationId, c.Text("barcode"));
                var container = c.State.Container(locationId, c.Text("containerNumber"));
                if (slot == null)
                    return Error<ResponseWrapper>($"Slot {c.Text("barcode")?.Trim()} was not found.");
                if (container == null)
                    return Error<ResponseWrapper>($"Container {c.Text("containerNumber")?.Trim()} was not found.");
                if (slot.DestinationLocationId != null && container.Lines.Any(x => x.IntendedDestinationId != null && x.IntendedDestinationId != slot.DestinationLocationId))
                    return Error<ResponseWrapper>($"Container {container.Container} is intended for another store than slot {slot.Barcode}.");
                container.WarehouseSlotId = slot.Id;
                container.OrderContainerStatus = slot.OrderContainerStatus ?? OrderContainerStatus.WmsPutaway;
                return Ok();
            },

            // pick lists
            ["WarehousingPickList/GetPickLists"] = c =>
            {
                var dueDate = c.Date("dueDate");
                var lists = ListedPickLists(c).Where(x => (c.Long("destinationLocationId") == null || x.DestinationLocationId == c.Long("destinationLocationId"))
                    && (dueDate == null || x.DueDate?.UtcDateTime.Date == dueDate.Value.UtcDateTime.Date))
                    .OrderBy(x => x.DueDate).ThenBy(x => x.Id);
                var page = Page(lists, c, out var total).Select(c.State.Fill).ToList<PickList>();
                return new PickListPagedResponse { Data = page, Total = total };
            },
            ["WarehousingPickList/GetPickListFilterOptions"] = c =>
            {
                var lists = ListedPickLists(c).ToList();
                return new PickListFilterOptionsModel
                {
                    Dates = lists.Where(x => x.DueDate != null).Select(x => new DateTimeOffset(x.DueDate.Value.UtcDateTime.Date, TimeSpan.Zero)).Distinct().OrderBy(x => x).ToList(),
                    Destinations = lists.Select(x => x.DestinationLocationId).Distinct()
                        .Select(x => new LocationIdWithName { Id = x, Name = c.State.Location(x)?.LocationName }).ToList()
                };
            },
            ["WarehousingPickList/GetPickListById"] = c => FindPickList(c) is PickListState pickList ? c.State.Fill(pickList) : null,
            ["WarehousingPickList/MatchPickList"] = c =>
            {
                var pickList = FindPickList(c);
                if (pickList != null)
                {
                    pickList.IsAssigned = true;
                    if (pickList.Status == PickListStatus.New)
                        pickList.Status = PickListStatus.InProgress;
                    NotifyPickList(c, pickList, "PickListUpdated");
                }
                return null;
            },
            ["WarehousingPickList/UpdatePickListStatusAndDueDate"] = c =>
            {
                var pickList = FindPickList(c);
                var model = c.Body<WarehousingUpdatePickListModel>();
                if (pickList == null || model == null)
                    return null;
                pickList.Status = model.Status ?? pickList.Status;
                pickList.DueDate = model.DueDate ?? pickList.DueDate;
                NotifyPickList(c, pickList, pickList.Status == PickListStatus.Cancelled ? "PickListRemoved" : "PickListUpdated");
                return c.State.Fill(pickList);
            },
            ["WarehousingPickList/PickItemToContainer"] = c =>
            {
                var pickList = FindPickList(c);
                var item = pickList?.Items.FirstOrDefault(x => x.PickListItemId == c.Long("pickListItemId"));
                var order = item?.Orders.FirstOrDefault(x => x.PickListItemOrderId == c.Long("pickListItemOrderId"));
                var model = c.Body<ContainerQuantity>();
                if (order == null || model == null)
                    return Error<ResponseWrapper>("The pick was not found.");
                var target = c.State.Container(pickList.CompanyLocationId, model.Container);
                if (target == null)
                    return Error<ResponseWrapper>($"Container {model.Container?.Trim()} was not found.");
                var picked = order.QuantityPicked ?? 0;
                var quantity = model.IsTotal ? model.Quantity - picked : model.Quantity;
                if (picked + quantity > order.QuantityExpected || picked + quantity < 0)
                    return Error<ResponseWrapper>($"Only {order.QuantityExpected - picked} more can be picked for this order.");
                var source = c.State.Container(order.Container.Id);
                var sourceLine = source?.Lines.FirstOrDefault(x => x.Item.Id == item.OrderItemId && x.PickListId == null);
                if (sourceLine == null || sourceLine.Quantity < quantity)
                    return Error<ResponseWrapper>($"Container {source?.Container} does not hold enough of the item.");
                MoveQuantity(c, sourceLine, target, pickList, item, quantity);
                order.QuantityPicked = picked + quantity;
                UpdateStatus(c, pickList);
                return Ok();
            },
            ["WarehousingPickList/PickFullPallet"] = c =>
            {
                var pickList = FindPickList(c);
                var containerId = c.Long("orderContainerId");
                var orders = pickList?.Items.SelectMany(x => x.Orders.Select(y => (item: x, order: y)))
                    .Where(x => x.order.Container.Id == containerId && x.order.IsFullPalletPick == true && x.order.QuantityPicked < x.order.QuantityExpected).ToList();
                if (orders == null || orders.Count == 0)
                    return Error<PickListResponseWrapper>("There is no full pallet pick left for this container.");
                var container = c.State.Container(containerId);
                foreach (var (item, order) in orders)
                {
                    foreach (var line in container.Lines.Where(x => x.Item.Id == item.OrderItemId))
                    {
                        line.PickListId = pickList.Id;
                        line.PickListItemId = item.PickListItemId;
                        line.IntendedDestinationId = pickList.DestinationLocationId;
                    }
                    order.QuantityPicked = order.QuantityExpected;
                }
                container.OrderContainerStatus = OrderContainerStatus.WmsPicked;
                container.WarehouseSlotId = null;
                UpdateStatus(c, pickList);
                return new PickListResponseWrapper { IsError = false, ErrorMessages = new List<string>(), Result = c.State.Fill(pickList) };
            },
            ["WarehousingPickList/SwitchPickListOrderLpn"] = c =>
            {
                var model = c.Body<WarehousingSwitchPickListOrderLpnModel>();
                var pickList = PickLists(c).FirstOrDefault(x => x.Items.SelectMany(y => y.Orders).Any(y => y.PickListItemOrderId == model?.PickListItemOrderId));
                var order = pickList?.Items.SelectMany(x => x.Orders).First(x => x.PickListItemOrderId == model.PickListItemOrderId);
                var container = c.State.Container(model?.OrderContainerId);
                if (order == null)
                    return Error<PickListItemOrderResponseWrapper>("The pick was not found.");
                if (container == null || container.CompanyLocationId != c.Long("companyLocationId"))
                    return Error<PickListItemOrderResponseWrapper>("The container was not found.");
                if (order.QuantityPicked > 0)
                    return Error<PickListItemOrderResponseWrapper>("Picking has already started from another LPN for this order.");
                order.Container = new PickListOrderContainer { Id = container.Id };
                c.State.Fill(pickList);
                return new PickListItemOrderResponseWrapper { IsError = false, ErrorMessages = new List<string>(), Result = order };
            },
            ["WarehousingPickList/ResetTestData"] = c =>
            {
                if (long.TryParse(c.Text("locationNumber"), out var locationId) && c.State.Location(locationId) != null)
                    foreach (var pickList in c.State.ResetLocation(locationId))
                        NotifyPickList(c, pickList, "PickListAdded");
                return null;
            },

            // outbound shipments and loads
            ["OutboundShipment/Put"] = c =>
            {
                var model = c.Body<OutboundShipmentContainer>();
                if (c.State.Location(model?.IntendedDestinationId) == null)
                    return Error<OutboundShipmentContainerMergeResultResponseWrapper>("A destination is required.");
                var id = c.State.NewId();
                var shipment = new Shipment
                {
                    ContainerId = id, CompanyLocationId = model.CompanyLocationId, Container = "OS" + id, TrailerNumber = model.OutboundTrailer?.TrailerNumber,
                    IntendedDestinationId = model.IntendedDestinationId, Containers = new List<OrderContainer>(), Files = new List<OrderFileViewModel>()
                };
                c.State.Data.OutboundShipments.Add(shipment);
                model.Id = id;
                model.Container = model.OutboundShippingNumber = shipment.Container;
                NotifyShipment(c, shipment, "OutboundShipmentUpdated");
                return new OutboundShipmentContainerMergeResultResponseWrapper { IsError = false, ErrorMessages = new List<string>(), Result = model };
            },
            ["WarehousingOutboundShipments/GetOpenSimplifiedWarehousingOutboundShipmentsByWarehouseLocationId"] = c =>
            {
                var open = c.State.Data.OutboundShipments.Where(x => x.CompanyLocationId == c.Long("companyLocationId") && !x.IsCompleted).OrderBy(x => x.ContainerId);
                var page = Page(open, c, out var total).Select(c.State.Fill).ToList<WarehousingOutboundShipmentSimplified>();
                return new WarehousingOutboundShipmentSimplifiedPagedResponse { Data = page, Total = total };
            },
            ["WarehousingOutboundShipments/GetSimplifiedWarehousingOutboundShipmentById"] = c =>
                FindShipment(c, long.Parse(c.Text("outboundShipmentIdPath"))) is Shipment shipment ? c.State.Fill(shipment) : null,
            ["WarehousingOutboundShipments/PutContainerOnWarehousingOutboundShipment"] = c =>
            {
                var shipment = FindShipment(c, c.Long("outboundShipmentId"));
                var container = c.State.Container(c.Long("companyLocationId").Value, c.Text("containerName"));
                if (shipment == null || shipment.IsCompleted)
                    return Error<ResponseWrapper>("The outbound shipment is not open.");
                if (container == null)
                    return Error<ResponseWrapper>($"Container {c.Text("containerName")?.Trim()} was not found.");
                var current = c.State.ShipmentOf(container);
                if (current != null)
                    return Error<ResponseWrapper>($"Container {container.Container} is already on outbound shipment {current.Container}.");
                var destinationId = c.Long("destinationId") ?? shipment.IntendedDestinationId;
                if (container.Lines.Count == 0 || container.Lines.Any(x => x.IntendedDestinationId != destinationId))
                    return Error<ResponseWrapper>($"Container {container.Container} is not intended for {c.State.Location(destinationId)?.LocationName}.");
                shipment.Containers.Add(new OrderContainer { Container = container.Container });
                shipment.IntendedDestinationId = destinationId;
                container.OrderContainerStatus = OrderContainerStatus.WmsStaged;
                NotifyShipment(c, shipment, "OutboundShipmentUpdated");
                return Ok();
            },
            ["WarehousingOutboundShipments/RemoveContainerFromWarehousingOutboundShipment"] = c =>
            {
                var shipment = FindShipment(c, c.Long("outboundShipmentId"));
                var row = shipment?.Containers.FirstOrDefault(x => string.Equals(x.Container, c.Text("containerName")?.Trim(), StringComparison.OrdinalIgnoreCase));
                if (row == null)
                    return Error<ResponseWrapper>($"Container {c.Text("containerName")?.Trim()} is not on this outbound shipment.");
                shipment.Containers.Remove(row);
                var container = c.State.Container(shipment.CompanyLocationId, row.Container);
                if (container != null)
                    container.OrderContainerStatus = OrderContainerStatus.WmsPicked;
                NotifyShipment(c, shipment, "OutboundShipmentUpdated");
                return Ok();
            },
            ["WarehousingOutboundShipments/DeleteWarehousingOutboundShipment"] = c =>
            {
                var shipment = FindShipment(c, c.Long("outboundShipmentId"));
                if (shipment == null)
                    return Error<ResponseWrapper>("The outbound shipment was not found.");
                if (shipment.Containers.Count > 0)
                    return Error<ResponseWrapper>("Only an empty outbound shipment can be deleted.");
                c.State.Data.OutboundShipments.Remove(shipment);
                NotifyShipment(c, shipment, "OutboundShipmentRemoved");
                return Ok();
            },
            ["WarehousingOutboundShipments/CompleteWarehousingOutboundShipment"] = c => Complete(c, null),
            ["WarehousingOutboundShipments/CompleteAndAssignLoadToIndirectDestinationWarehousingOutboundShipment"] = c => Complete(c, c.Long("loadId")),
            ["Orders/MergeFiles"] = c =>
            {
                var merged = new List<OrderFileViewModel>();
                foreach (var file in c.Body<List<OrderFileViewModel>>() ?? new List<OrderFileViewModel>())
                {
                    var shipment = c.State.Data.OutboundShipments.FirstOrDefault(x => x.ContainerId == file.ContainerId && x.CompanyLocationId.ToString() == c.Text("companyLocationId"));
                    if (shipment == null)
                        continue;
                    var saved = SaveFile(c, shipment, file);
                    shipment.Files.Add(saved);
                    merged.Add(saved);
                    NotifyShipment(c, shipment, "OutboundShipmentUpdated");
                }
                return merged;
            },
            ["WarehousingLoads/GetLoadsAvailableToBeAssignedToWMSOutboundShipment"] = c =>
            {
                var loads = c.State.Data.Loads.Where(x => x.Destination?.Id == c.Long("destinationLocationId")).OrderBy(x => x.Id);
                return new CompanyLoadWMSSimplifiedPagedResponse { Data = Page(loads, c, out var total).ToList(), Total = total };
            },

            // receiving
            ["WarehousingReceiveShipment/GetReceivedShipments"] = c =>
            {
                var shipments = c.State.Data.ReceivedShipments.Where(x => x.CompanyLocationId == c.Long("companyLocationId")).OrderByDescending(x => x.ReceivedDate);
                return new WarehousingReceivedShipmentPagedResponse { Data = Page(shipments, c, out var total).ToList<WarehousingReceivedShipment>(), Total = total };
            },
            ["CompanyLocationScheduledLoads/GetSchedulerLoads"] = c =>
            {
                var search = c.Text("search")?.Trim();
                var start = c.Date("start");
                var end = c.Date("end");
                var loads = c.State.Data.ScheduledLoads.Where(x => x.CompanyLocationId == c.Long("companyLocationId")
                    && (start == null || x.ScheduledDate?.Date >= start.Value.Date) && (end == null || x.ScheduledDate?.Date <= end.Value.Date)
                    && (string.IsNullOrEmpty(search) || new[] { x.JalreRoId, x.BillOfLading, x.TrailerNumber, x.OriginLocationName }
                        .Concat(x.XRefs?.Select(y => y.CrossReference) ?? Enumerable.Empty<string>())
                        .Any(y => y != null && y.Contains(search, StringComparison.OrdinalIgnoreCase))))
                    .OrderBy(x => x.ScheduledDate);
                return new SchedulerLoadPagedResponse { Data = Page(loads, c, out var total).ToList<SchedulerLoad>(), Total = total };
            },
        };

        static IEnumerable<T> Page<T>(IEnumerable<T> source, ApiCall c, out long total)
        {
            var all = source.ToList();
            total = all.Count;
            var size = c.Int("pageSize") ?? 25;
            return all.Skip(((c.Int("pageNumber") ?? 1) - 1) * size).Take(size);
        }

        static T Error<T>(string message) where T : ResponseWrapper, new() => new T { IsError = true, ErrorMessages = new List<string> { message } };

        static ResponseWrapper Ok() => new ResponseWrapper { IsError = false, ErrorMessages = new List<string>() };

        static IEnumerable<PickListState> PickLists(ApiCall c) => c.State.Data.PickLists.Where(x => x.CompanyLocationId == c.Long("companyLocationId"));

        /// <summary>The location's pick lists that are not cancelled, without the completed ones when the caller hides them.</summary>
        static IEnumerable<PickListState> ListedPickLists(ApiCall c) => PickLists(c).Where(x => x.Status != PickListStatus.Cancelled
            && (!c.Flag("hidePastCompletedPickLists") || (x.Status != PickListStatus.Completed && x.Status != PickListStatus.CompletedBehindSchedule)));

        /// <summary>The locations associated with the company location; none when the caller names a location type (not 0) that it is not of.</summary>
        static IEnumerable<Location> AssociatedLocations(ApiCall c) => c.Int("companyLocationTypeId") is int type && type != 0 && c.State.Location(c.Long("companyLocationId"))?.LocationTypeId != type
            ? Enumerable.Empty<Location>() : c.State.Data.Locations.Where(x => x.WarehouseId == c.Long("companyLocationId"));

        static PickListState FindPickList(ApiCall c) =>
            c.State.Data.PickLists.FirstOrDefault(x => x.Id == c.Long("pickListId") && x.CompanyLocationId.ToString() == c.Text("companyLocationId"));

        static Shipment FindShipment(ApiCall c, long? id) =>
            c.State.Data.OutboundShipments.FirstOrDefault(x => x.ContainerId == id && x.CompanyLocationId == c.Long("companyLocationId"));

        static void MoveQuantity(ApiCall c, OrderLineViewModel sourceLine, OrderContainerViewModel target, PickList pickList, PickListItem item, int quantity)
        {
            sourceLine.Quantity -= quantity;
            var targetLine = target.Lines.FirstOrDefault(x => x.PickListItemId == item.PickListItemId);
            if (targetLine == null)
            {
                targetLine = new OrderLineViewModel
                {
                    Id = c.State.NewId(), ContainerId = target.Id.Value, Item = new OrderItemViewModel { Id = item.OrderItemId },
                    PickListId = pickList.Id, PickListItemId = item.PickListItemId, IntendedDestinationId = pickList.DestinationLocationId
                };
                target.Lines.Add(targetLine);
            }
            targetLine.Quantity += quantity;
            target.Lines.Remove(target.Lines.FirstOrDefault(x => x.Quantity <= 0));
            target.OrderContainerStatus = OrderContainerStatus.WmsPicked;
        }

        static void UpdateStatus(ApiCall c, PickListState pickList)
        {
            var orders = pickList.Items.SelectMany(x => x.Orders).ToList();
            pickList.Status = orders.All(x => x.QuantityPicked >= x.QuantityExpected || x.IsItemNotFound == true)
                ? (pickList.DueDate < DateTimeOffset.UtcNow.Date ? PickListStatus.CompletedBehindSchedule : PickListStatus.Completed)
                : PickListStatus.InProgress;
            NotifyPickList(c, pickList, "PickListUpdated");
        }

        static object Complete(ApiCall c, long? loadId)
        {
            var model = c.Body<CompleteWarehousingOutboundShipmentRequestViewModel>();
            var shipment = FindShipment(c, model?.OutboundShipmentId);
            if (shipment == null || shipment.IsCompleted)
                return Error<ResponseWrapper>("The outbound shipment is not open.");
            if (shipment.Containers.Count == 0)
                return Error<ResponseWrapper>("An empty outbound shipment cannot be completed.");
            if (loadId != null && c.State.Data.Loads.All(x => x.Id != loadId))
                return Error<ResponseWrapper>("The load was not found.");
            foreach (var deleted in shipment.Files.Where(x => model.DeleteFileIds?.Contains(x.Id ?? 0) == true).ToList())
                shipment.Files.Remove(deleted);
            foreach (var file in model.Files ?? new List<OrderFileViewModel>())
                shipment.Files.Add(SaveFile(c, shipment, file));
            shipment.SealNumber = model.SealNumber;
            shipment.LoadId = loadId ?? shipment.LoadId;
            shipment.AssignedToNoLoad = loadId == null;
            shipment.IsCompleted = true;
            foreach (var row in shipment.Containers)
            {
                var container = c.State.Container(shipment.CompanyLocationId, row.Container);
                if (container != null)
                    container.OrderContainerStatus = OrderContainerStatus.WmsShipped;
            }
            NotifyShipment(c, shipment, "OutboundShipmentRemoved");
            return Ok();
        }

        /// <summary>Keeps a picture sent with a shipment and gives it the path it is served at.</summary>
        static OrderFileViewModel SaveFile(ApiCall c, Shipment shipment, OrderFileViewModel file)
        {
            var name = c.State.NewId() + "." + (file.File?.FileExtension ?? "jpg");
            c.State.Files[name] = Convert.FromBase64String(file.File?.Contents ?? "");
            return new OrderFileViewModel
            {
                Id = c.State.NewId(), ContainerId = shipment.ContainerId, Container = shipment.Container, IsDefault = file.IsDefault,
                File = new FileViewModel { Name = file.File?.Name, Path = c.BaseUrl + "/files/" + name, ContentType = file.File?.ContentType, FileExtension = file.File?.FileExtension }
            };
        }

        static void NotifyPickList(ApiCall c, PickList pickList, string method) =>
            c.Notify(((PickListState)pickList).CompanyLocationId, method, new { pickListId = pickList.Id, dueDate = pickList.DueDate, destinationLocationId = pickList.DestinationLocationId });

        static void NotifyShipment(ApiCall c, Shipment shipment, string method) =>
            c.Notify(shipment.CompanyLocationId, method, new { outboundShipmentId = shipment.ContainerId });
    }
}

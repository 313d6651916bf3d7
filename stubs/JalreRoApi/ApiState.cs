// Part of the stand-in for the JalreRo REST API: the state it holds in memory, loaded from seed.json at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalreRo.Mobile.Api.Client;
using Newtonsoft.Json;

namespace JalreRoApi
{
    public class User
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string EmailAddress { get; set; }
        public UserGroupType UserGroupType { get; set; }
        public List<Permissions> Permissions { get; set; } = new List<Permissions>();
    }

    public class Location : CompanyLocationWithAddressAndHasVendorIntegrations
    {
        [JsonIgnore] public long? WarehouseId { get; set; }
        [JsonIgnore] public Dictionary<string, bool> FeatureFlags { get; set; } = new Dictionary<string, bool>();
    }

    public class Slot : WarehouseSlot
    {
        [JsonIgnore] public long CompanyLocationId { get; set; }
    }

    public class PickListState : PickList
    {
        [JsonIgnore] public long CompanyLocationId { get; set; }
    }

    public class Shipment : WarehousingOutboundShipmentSimplified
    {
        [JsonIgnore] public long? IntendedDestinationId { get; set; }
        [JsonIgnore] public long? LoadId { get; set; }
        [JsonIgnore] public string SealNumber { get; set; }
        [JsonIgnore] public bool IsCompleted { get; set; }
    }

    public class ScheduledLoad : SchedulerLoad
    {
        [JsonIgnore] public long CompanyLocationId { get; set; }
    }

    public class ReceivedShipment : WarehousingReceivedShipment
    {
        [JsonIgnore] public long CompanyLocationId { get; set; }
    }

    public class Seed
    {
        public DateTimeOffset BaseDate { get; set; }
        public int TokenLifetimeSeconds { get; set; }
        public List<User> Users { get; set; }
        public List<Location> Locations { get; set; }
        public Dictionary<string, MobileAppVersion> RequiredVersions { get; set; }
        public List<Slot> Slots { get; set; }
        public List<OrderItem> Items { get; set; }
        public List<OrderContainerViewModel> Containers { get; set; }
        public List<PickListState> PickLists { get; set; }
        public List<Shipment> OutboundShipments { get; set; }
        public List<CompanyLoadWMSSimplified> Loads { get; set; }
        public List<ScheduledLoad> ScheduledLoads { get; set; }
        public List<ReceivedShipment> ReceivedShipments { get; set; }
    }

    public class Session
    {
        public User User { get; set; }
        public DateTimeOffset Expires { get; set; }
    }

    public class ApiState
    {
        // Seed entities are read with the names written in seed.json, stand-in-only fields included.
        static readonly JsonSerializerSettings SeedSettings = new JsonSerializerSettings { ContractResolver = new SeedContractResolver() };

        readonly string _seedPath;
        long _nextId = 900000;

        public Seed Data { get; private set; }
        public Dictionary<string, Session> Sessions { get; } = new Dictionary<string, Session>();
        public Dictionary<string, byte[]> Files { get; } = new Dictionary<string, byte[]>();

        public ApiState(string seedPath)
        {
            _seedPath = seedPath;
            Data = LoadSeed();
        }

        public long NewId() => ++_nextId;

        Seed LoadSeed()
        {
            var seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(_seedPath), SeedSettings);
            // dates in the seed are relative to its base date: they move with today
            var shift = DateTimeOffset.UtcNow.Date - seed.BaseDate.UtcDateTime.Date;
            foreach (var pickList in seed.PickLists) pickList.DueDate += shift;
            foreach (var load in seed.ScheduledLoads) load.ScheduledDate += shift;
            foreach (var load in seed.Loads) load.OrderDate += shift;
            foreach (var shipment in seed.ReceivedShipments) shipment.ReceivedDate += shift;
            foreach (var container in seed.Containers) container.LastAuditDate += shift;
            return seed;
        }

        /// <summary>Puts back the seeded containers, slots, pick lists and shipments of one location; returns the pick lists that came back.</summary>
        public List<PickListState> ResetLocation(long companyLocationId)
        {
            var seed = LoadSeed();
            Replace(Data.Slots, seed.Slots, x => x.CompanyLocationId == companyLocationId);
            Replace(Data.Containers, seed.Containers, x => x.CompanyLocationId == companyLocationId);
            Replace(Data.OutboundShipments, seed.OutboundShipments, x => x.CompanyLocationId == companyLocationId);
            var added = seed.PickLists.Where(x => x.CompanyLocationId == companyLocationId && !Data.PickLists.Any(y => y.Id == x.Id && y.Status != PickListStatus.Cancelled)).ToList();
            Replace(Data.PickLists, seed.PickLists, x => x.CompanyLocationId == companyLocationId);
            return added;
        }

        static void Replace<T>(List<T> current, List<T> seeded, Func<T, bool> belongs)
        {
            current.RemoveAll(x => belongs(x));
            current.AddRange(seeded.Where(belongs));
        }

        public Location Location(long? id) => Data.Locations.FirstOrDefault(x => x.Id == id);

        public CompanyLocation CompanyLocation(long? id)
        {
            var location = Location(id);
            return location == null ? null : new CompanyLocation
            {
                Id = location.Id,
                LocationName = location.LocationName,
                LocationTypeId = location.LocationTypeId,
                IanaTimeZoneId = location.TimeZone?.IanaTimeZoneId,
                WindowsTimeZoneId = location.TimeZone?.WindowsTimeZoneId
            };
        }

        public OrderItem Item(long? id) => Data.Items.FirstOrDefault(x => x.Id == id);

        public OrderContainerViewModel Container(long companyLocationId, string container) =>
            Data.Containers.FirstOrDefault(x => x.CompanyLocationId == companyLocationId && string.Equals(x.Container, container?.Trim(), StringComparison.OrdinalIgnoreCase));

        public OrderContainerViewModel Container(long? id) => Data.Containers.FirstOrDefault(x => x.Id == id);

        public Slot Slot(long companyLocationId, string barcode) =>
            Data.Slots.FirstOrDefault(x => x.CompanyLocationId == companyLocationId && string.Equals(x.Barcode, barcode?.Trim(), StringComparison.OrdinalIgnoreCase));

        public Shipment ShipmentOf(OrderContainerViewModel container) =>
            Data.OutboundShipments.FirstOrDefault(x => !x.IsCompleted && x.Containers.Any(y => y.Container == container.Container));

        /// <summary>Fills what a container answer carries besides its own fields: slot, destinations, shipment, status text.</summary>
        public OrderContainerViewModel Fill(OrderContainerViewModel container)
        {
            container.Lines = container.Lines ?? new List<OrderLineViewModel>();
            container.WarehouseSlot = Data.Slots.FirstOrDefault(x => x.Id == container.WarehouseSlotId);
            if (container.WarehouseSlot != null)
                container.WarehouseSlot.DestinationLocation = CompanyLocation(container.WarehouseSlot.DestinationLocationId);
            foreach (var line in container.Lines)
            {
                line.ContainerId = container.Id.GetValueOrDefault();
                line.IntendedDestination = line.IntendedDestinationId == null ? null : Location(line.IntendedDestinationId);
                line.Item.Item = Item(line.Item.Id);
            }
            container.OrderContainerStatusDescription = container.OrderContainerStatus?.ToString();
            container.TotalNumberOfLines = container.Lines.Count;
            var shipment = ShipmentOf(container);
            container.OutboundShipmentContainer = shipment == null ? null : new OutboundShipmentContainer
            {
                Id = shipment.ContainerId,
                CompanyLocationId = shipment.CompanyLocationId,
                Container = shipment.Container,
                OutboundShippingNumber = shipment.Container
            };
            return container;
        }

        /// <summary>Fills a pick list's item and destination details, and where each order's LPN now stands.</summary>
        public PickListState Fill(PickListState pickList)
        {
            pickList.DestinationLocation = CompanyLocation(pickList.DestinationLocationId);
            foreach (var item in pickList.Items)
            {
                item.Item = Item(item.OrderItemId);
                foreach (var order in item.Orders)
                {
                    var container = Container(order.Container.Id);
                    var slot = Data.Slots.FirstOrDefault(x => x.Id == container?.WarehouseSlotId);
                    var done = order.QuantityPicked >= order.QuantityExpected || order.IsItemNotFound == true;
                    order.Container.Container = container?.Container;
                    order.Container.Zone = done ? null : slot?.Zone?.Name;
                    order.Container.Barcode = done ? null : slot?.Barcode;
                }
                item.QuantityPicked = item.Orders.Sum(x => x.QuantityPicked ?? 0);
            }
            return pickList;
        }

        public Shipment Fill(Shipment shipment)
        {
            shipment.IntendedDestination = Location(shipment.IntendedDestinationId);
            shipment.Load = Data.Loads.FirstOrDefault(x => x.Id == shipment.LoadId);
            shipment.Files = shipment.Files ?? new List<OrderFileViewModel>();
            return shipment;
        }

        class SeedContractResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
        {
            protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                property.Ignored = false;
                property.Required = Required.Default;
                return property;
            }
        }
    }
}

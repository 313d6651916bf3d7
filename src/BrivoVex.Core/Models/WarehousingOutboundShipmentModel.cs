/*
 * Wraps a simplified outbound shipment with defaulted containers, destination and load, and
 * answers questions about its destination type and load assignment. The mapping constructor makes
 * sure ContainerRows and Destination are non-null. Load stays null when the shipment has none.
 */
using System.Collections.Generic;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class WarehousingOutboundShipmentModel
    {
        public WarehousingOutboundShipmentModel()
        {
        }

        public WarehousingOutboundShipmentModel(WarehousingOutboundShipmentSimplified container)
        {
            Container = container;
            ContainerRows = container.Containers ?? new List<OrderContainer>();
            Destination = container.IntendedDestination == null ? new CompanyLocationDto() : new CompanyLocationDto(container.IntendedDestination);
            Load = container.Load == null ? null : new LoadModel(container.Load);
            AssignedToNoLoad = container.AssignedToNoLoad;
        }

        public WarehousingOutboundShipmentSimplified Container { get; set; }
        public IEnumerable<OrderContainer> ContainerRows { get; set; } = new List<OrderContainer>();
        public CompanyLocationDto Destination { get; set; } = new CompanyLocationDto();
        public LoadModel Load { get; set; }
        public bool? AssignedToNoLoad { get; set; }

        public bool IsIntendedDestinationAStore()
        {
            // Compares the location type id with the enum value cast to int. The null-conditional
            // covers a Destination set to null through its setter.
            return Destination?.LocationTypeId == (int)CompanyLocationType.Store;
        }

        public bool IsIntendedDestinationAnOffsiteWarehouse()
        {
            return Destination?.LocationTypeId == (int)CompanyLocationType.OffsiteWarehouse;
        }

        public bool HasLoadBeenAssignedToChildrenContainersPreviously()
        {
            // Returns false when no shipment is wrapped, as after the parameterless constructor,
            // or when the flag is null.
            return Container?.HasLoadBeenAssignedToChildrenContainersPreviously ?? false;
        }

        public bool IsOutboundShipmentAssignedToLoad()
        {
            return Load != null;
        }
    }
}

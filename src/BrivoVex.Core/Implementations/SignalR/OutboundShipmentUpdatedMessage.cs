/*
 * Payload naming the outbound shipment that a warehousing hub event refers to.
 */
namespace BrivoVex.Core.Implementations.SignalR
{
    public class OutboundShipmentUpdatedMessage
    {
        public long OutboundShipmentId { get; set; }
    }
}

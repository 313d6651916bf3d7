/*
 * Declares a disposable warehousing hub client with settable callbacks for pick list and outbound
 * shipment events, plus connect by location and disconnect. WarehousingHubClient replaces any
 * existing connection on each connect.
 */
using System;
using System.Threading.Tasks;
using BrivoVex.Core.Helpers;
using BrivoVex.Core.Implementations.SignalR;

namespace BrivoVex.Core.Interfaces.SignalR
{
    public interface IWarehousingHubClient : IAsyncDisposable
    {
        PickListDelegate PickListAdded { get; set; }
        PickListDelegate PickListUpdated { get; set; }
        PickListDelegate PickListRemoved { get; set; }
        Action<OutboundShipmentUpdatedMessage> OutboundShipmentUpdated { get; set; }
        Action<OutboundShipmentUpdatedMessage> OutboundShipmentRemoved { get; set; }
        Task ConnectAsync(long companyLocationId);
        Task DisconnectAsync();
    }
}

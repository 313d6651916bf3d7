/*
 * Read-only projection of a received shipment for display. Each property is null when the shipment
 * is null, and Status is also null when the shipment's status is null.
 */
using System;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Models
{
    public class WarehousingReceivedShipmentModel
    {
        public WarehousingReceivedShipmentModel(WarehousingReceivedShipment shipment)
        {
            Shipment = shipment;
        }

        public WarehousingReceivedShipment Shipment { get; }
        public string OrderNumber => Shipment?.OrderNumber;
        public string SupplierName => Shipment?.SupplierName;
        public string Status => Shipment?.Status?.ToString();
        public DateTimeOffset? ReceivedDate => Shipment?.ReceivedDate;
    }
}

/*
 * Fetches pages of shipments received at a warehouse. On failure it logs the error with its call
 * context and lets the exception propagate.
 */
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BrivoVex.Core.Implementations
{
    public class WarehousingReceiveShipmentsService : IWarehousingReceiveShipmentsService
    {
        private readonly IWarehousingReceiveShipmentApiClient _warehousingReceiveShipmentApiClient;
        private readonly ICtMobileLogger _logger;

        public WarehousingReceiveShipmentsService(IWarehousingReceiveShipmentApiClient warehousingReceiveShipmentApiClient, ICtMobileLogger<WarehousingReceiveShipmentsService> logger)
        {
            _warehousingReceiveShipmentApiClient = warehousingReceiveShipmentApiClient;
            _logger = logger;
        }
        public async Task<WarehousingReceivedShipmentPagedResponse> GetReceivedShipmentsAsync(long warehouseId, int pageNumber, int pageSize)
        {
            try
            {
                // The same warehouseId fills both the warehouse and the warehouseLocationId
                // parameters.
                return await _warehousingReceiveShipmentApiClient.WarehousingReceiveShipment_GetReceivedShipmentsAsync(warehouseId, warehouseLocationId: warehouseId, pageNumber: pageNumber, pageSize: pageSize);
            }
            catch (Exception ex)
            {
                // Context for the log entry: service and method names plus the arguments as
                // strings, such as warehouseId "12", pageNumber "1" and pageSize "25".
                var data = new Dictionary<string, object>
                {
                    { "service", nameof(WarehousingReceiveShipmentsService) },
                    { "method", nameof(GetReceivedShipmentsAsync) },
                    { "warehouseId", $"{warehouseId}" },
                    { "pageNumber", $"{pageNumber}" },
                    { "pageSize", $"{pageSize}" }
                };

                _logger.Error("Could not get shipments", ex, data);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // still see the failure after it is logged.
                throw;
            }
        }
    }
}

/*
 * Keeps at most one SignalR connection to the warehousing hub and forwards its pick list and
 * outbound shipment events to settable callback properties. ConnectAsync first disposes any
 * earlier connection, then builds a new one, registers all five handlers, starts it, and only then
 * joins the given company location on the hub. Callers may set the callback properties at any
 * time, because each handler reads its property when a message arrives. A callback that is unset
 * simply drops that message.
 */
using System;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Helpers;
using BrivoVex.Core.Interfaces.SignalR;
using BrivoVex.Core.Models;
using Microsoft.AspNetCore.SignalR.Client;

namespace BrivoVex.Core.Implementations.SignalR
{
    public class WarehousingHubClient : IWarehousingHubClient
    {
        private readonly JalreRoConfig _config;
        private readonly IAuthTokenProviderService _authTokenProvider;
        private HubConnection _connection;

        public WarehousingHubClient(JalreRoConfig config, IAuthTokenProviderService authTokenProvider)
        {
            _config = config;
            _authTokenProvider = authTokenProvider;
        }

        public PickListDelegate PickListAdded { get; set; }
        public PickListDelegate PickListUpdated { get; set; }
        public PickListDelegate PickListRemoved { get; set; }
        public Action<OutboundShipmentUpdatedMessage> OutboundShipmentUpdated { get; set; }
        public Action<OutboundShipmentUpdatedMessage> OutboundShipmentRemoved { get; set; }

        public async Task ConnectAsync(long companyLocationId)
        {
            await DisconnectAsync().ConfigureAwait(false);

            _connection = new HubConnectionBuilder()
                .WithUrl($"{_config.ApiEndpoint}/hubs/warehousing", options =>
                    options.AccessTokenProvider = async () => (await _authTokenProvider.GetTokenAsync(default))?.AccessToken)
                .WithAutomaticReconnect()
                .Build();

            // Hub method names come from nameof on the properties, so renaming a property changes
            // which server event it listens to.
            _connection.On<PickListUpdatedMessage>(nameof(PickListAdded), message => PickListAdded?.Invoke(message));
            _connection.On<PickListUpdatedMessage>(nameof(PickListUpdated), message => PickListUpdated?.Invoke(message));
            _connection.On<PickListUpdatedMessage>(nameof(PickListRemoved), message => PickListRemoved?.Invoke(message));
            _connection.On<OutboundShipmentUpdatedMessage>(nameof(OutboundShipmentUpdated), message => OutboundShipmentUpdated?.Invoke(message));
            _connection.On<OutboundShipmentUpdatedMessage>(nameof(OutboundShipmentRemoved), message => OutboundShipmentRemoved?.Invoke(message));

            await _connection.StartAsync().ConfigureAwait(false);
            await _connection.InvokeAsync("JoinLocation", companyLocationId).ConfigureAwait(false);
        }

        public async Task DisconnectAsync()
        {
            var connection = _connection;
            // The field is cleared before the awaited dispose, so a second call finds null and
            // does nothing.
            _connection = null;
            if (connection != null)
            {
                await connection.DisposeAsync().ConfigureAwait(false);
            }
        }

        public async ValueTask DisposeAsync()
        {
            await DisconnectAsync().ConfigureAwait(false);
        }
    }
}

/*
 * Hub payload for pick list added, updated and removed events.
 */
using System;

namespace BrivoVex.Core.Implementations.SignalR
{
    public class PickListUpdatedMessage
    {
        public long PickListId { get; set; }
        public DateTimeOffset DueDate { get; set; }
        public long DestinationLocationId { get; set; }
    }
}

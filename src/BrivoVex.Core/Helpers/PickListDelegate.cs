/*
 * Handler signature for a PickListUpdatedMessage.
 */
using BrivoVex.Core.Implementations.SignalR;

namespace BrivoVex.Core.Helpers
{
    public delegate void PickListDelegate(PickListUpdatedMessage message);
}

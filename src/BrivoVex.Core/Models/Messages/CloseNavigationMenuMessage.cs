/*
 * Messenger message carrying only its sender, so its type alone is the signal.
 */
using MvvmCross.Plugin.Messenger;

namespace BrivoVex.Core.Models.Messages
{
    public class CloseNavigationMenuMessage : MvxMessage
    {
        public CloseNavigationMenuMessage(object sender) : base(sender)
        {
        }
    }
}

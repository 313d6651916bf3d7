/*
 * Messenger message carrying only its sender, with no other data.
 */
using MvvmCross.Plugin.Messenger;

namespace BrivoVex.Core.Models.Messages
{
    public class UserLoggedOutMessage : MvxMessage
    {
        public UserLoggedOutMessage(object sender) : base(sender)
        {
        }
    }
}

/*
 * Messenger message carrying the logged-in user's MeViewModel. Its constructor takes the sender
 * first, then the user.
 */
using JalreRo.Mobile.Api.Client;
using MvvmCross.Plugin.Messenger;

namespace BrivoVex.Core.Models.Messages
{
    public class UserLoggedInMessage : MvxMessage
    {
        public UserLoggedInMessage(object sender, MeViewModel user) : base(sender)
        {
            User = user;
        }

        public MeViewModel User { get; }
    }
}

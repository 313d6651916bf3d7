/*
 * Messenger message carrying the selected company location. Its constructor takes the location
 * before the sender, while UserLoggedInMessage takes the sender first.
 */
using MvvmCross.Plugin.Messenger;

namespace BrivoVex.Core.Models.Messages
{
    public class LocationSelectedMessage : MvxMessage
    {
        public LocationSelectedMessage(CompanyLocationDto location, object sender) : base(sender)
        {
            Location = location;
        }

        public CompanyLocationDto Location { get; }
    }
}

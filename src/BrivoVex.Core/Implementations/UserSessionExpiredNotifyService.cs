/*
 * Shows a five-second toast telling the user the session expired and they must log in again.
 */
using Acr.UserDialogs;
using BrivoVex.Core.Interfaces;
using System;

namespace BrivoVex.Core.Implementations
{
    public class UserSessionExpiredNotifyService : IUserSessionExpiredNotifyService
    {
        private readonly IUserDialogs _userDialogs;

        public UserSessionExpiredNotifyService(IUserDialogs userDialogs)
        {
            _userDialogs = userDialogs;
        }

        public void Notify()
        {
            _userDialogs.Toast("Session Expired! Please log back in!", TimeSpan.FromSeconds(5));
        }
    }
}

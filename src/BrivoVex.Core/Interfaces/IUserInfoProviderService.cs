/*
 * Declares synchronous access to the current user's information as a MeViewModel.
 */
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IUserInfoProviderService
    {
        MeViewModel GetUserInfo();
    }
}

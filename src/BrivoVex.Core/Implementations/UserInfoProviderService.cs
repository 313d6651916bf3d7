/*
 * Reads the stored user profile from persistent storage under a fixed key.
 */
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;

namespace BrivoVex.Core.Implementations
{
    public class UserInfoProviderService : IUserInfoProviderService
    {
        private readonly IPersistentStorageService _persistentStorageService;

        public UserInfoProviderService(IPersistentStorageService persistentStorageService)
        {
            _persistentStorageService = persistentStorageService;
        }
        public MeViewModel GetUserInfo()
        {
            // The result depends on what the storage service returns when nothing has been stored
            // under this key yet.
            return _persistentStorageService.Get<MeViewModel>("ct_user_info");
        }
    }
}

/*
 * Gives administrators a command that resets warehousing test data for one location number. A
 * loading dialog shows while the API call runs, and then an alert reports success or failure.
 * Navigation is allowed only for administrators.
 */
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace BrivoVex.Core.ViewModels.Admin
{
    public class AdminWarehousingViewModel : BaseViewModel
    {
        private readonly IUserInfoProviderService _userInfoProviderService;
        private readonly IWarehousingPickListApiClient _warehousingApiClient;
        private readonly IUserDialogs _userDialogs;

        public AdminWarehousingViewModel(
            IUserInfoProviderService userInfoProviderService,
            IWarehousingPickListApiClient warehousingApiClient,
            IUserDialogs userDialogs
            )
        {
            _userInfoProviderService = userInfoProviderService;
            _warehousingApiClient = warehousingApiClient;
            _userDialogs = userDialogs;
        }

        public override Task Initialize()
        {
            return base.Initialize();
        }

        public IMvxCommand ResetTestDataCommand
        => new MvxCommand<string>(async x => await ResetTestDataAsync(x));

        public async Task ResetTestDataAsync(string locationNumber)
        {
            try
            {
                // The using block disposes the loading dialog before the success alert, so the
                // spinner is gone before the message appears.
                using (_userDialogs.Loading("Resetting test data..."))
                {
                    // The first argument is always the literal "0"; only the location number comes
                    // from the caller.
                    await _warehousingApiClient.WarehousingPickList_ResetTestDataAsync("0", locationNumber);
                }
                _userDialogs.Alert("Test data was reset successfully");
            }
            catch (Exception)
            {
                _userDialogs.Alert("Failed to reset test data");
            }
        }

        public override Task<bool> CanNavigate()
        {
            return Task.FromResult(_userInfoProviderService.GetUserInfo()?.IsAdministrator() ?? false);
        }
    }
}

/*
 * Lets an administrator start a camera barcode scan and shows the scanned text in a bindable
 * field; navigation here is refused unless the current user is an administrator.
 */
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Plugin;
using System;
using System.Threading.Tasks;

namespace BrivoVex.Core.ViewModels.Admin
{
    public class AdminCameraScannerTestViewModel : BaseViewModel
    {
        private readonly IUserInfoProviderService _userInfoProviderService;
        private readonly IBarcodeScannerService _barcodeService;

        public AdminCameraScannerTestViewModel(IUserInfoProviderService userInfoProviderService, IBarcodeScannerService barcodeService)
        {
            _userInfoProviderService = userInfoProviderService;
            _barcodeService = barcodeService;
        }

        public FieldBinding.INCString BarcodeResult = new FieldBinding.NCString();

        public async Task ScanWithCameraAsync()
        {
            // Whatever the scanner service returns, null included, replaces the previous result
            // shown to the view.
            BarcodeResult.Value = await _barcodeService.ScanBarcodeAsync();
        }

        public override Task<bool> CanNavigate()
        {
            // If there is no user info, the null-conditional chain yields false, so the screen
            // also stays closed when no user is known.
            return Task.FromResult(_userInfoProviderService.GetUserInfo()?.IsAdministrator() ?? false);
        }
    }
}

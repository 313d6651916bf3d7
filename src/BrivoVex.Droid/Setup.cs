/*
 * Registers the Android implementations of the Core interfaces in the MvvmCross container during
 * first-chance setup. Dialogs and app version are registered as ready instances; the scanner and
 * camera are built only when first resolved.
 */
using Acr.UserDialogs;
using BrivoVex.Core.Interfaces;
using BrivoVex.Droid.Implementations;
using MvvmCross;
using MvvmCross.Droid.Support.V7.AppCompat;

namespace BrivoVex.Droid
{
    public class Setup : MvxAppCompatSetup<Core.App>
    {
        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();

            Mvx.IoCProvider.RegisterSingleton<IUserDialogs>(UserDialogs.Instance);
            Mvx.IoCProvider.RegisterSingleton<IAppVersion>(new AppVersion());
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBarcodeScannerService, BarcodeScannerService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICameraService, CameraService>();
        }
    }
}

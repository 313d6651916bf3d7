/*
 * Presents CompleteShipmentViewModel in main_content of the MainContainerViewModel host, and on
 * each resume tells the view model whether the app holds the camera permission.
 */
using Android;
using Android.Content.PM;
using Android.Support.V4.Content;
using BrivoVex.Core.ViewModels.Main;
using BrivoVex.Core.ViewModels.Shipments;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Shipments
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
        popBackStack: MvxPopBackStack.ToRoot)]
    public class CompleteShipmentView : BaseFragment<CompleteShipmentViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_complete_shipment;

        protected override string Title => GetString(Resource.String.title_complete_shipment);

        public override void OnResume()
        {
            // Checked on every resume, so a permission granted or revoked while the screen was
            // away is picked up on return.
            ViewModel.CameraEnabled.Value = ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.Camera) == Permission.Granted;
            base.OnResume();
        }
    }
}

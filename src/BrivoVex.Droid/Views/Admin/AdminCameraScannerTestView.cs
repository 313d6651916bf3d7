/*
 * Shows AdminCameraScannerTestViewModel as a fragment in the main container's navigation host,
 * added to the back stack. It supplies its layout resource and an action bar title read from
 * string resources.
 */
using Android.App;
using BrivoVex.Core.ViewModels.Admin;

namespace BrivoVex.Droid.Views.Admin
{
    using MvvmCross.Platforms.Android.Presenters.Attributes;
    using BrivoVex.Core.ViewModels.Main;

    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_navigationHost, true)]
    public class AdminCameraScannerTestView : BaseFragment<AdminCameraScannerTestViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_admin_camera_scanner_test;
        protected override string Title => GetString(Resource.String.actionbar_title_admin_camerascantest);
    }
}

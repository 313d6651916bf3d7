/*
 * Shows DebugViewModel as a fragment in the main container's navigation host, added to the back
 * stack. It supplies the debug info layout resource and an action bar title read from string
 * resources.
 */
using Android.App;
using BrivoVex.Core.ViewModels.Common;

namespace BrivoVex.Droid.Views.Admin
{
    using MvvmCross.Platforms.Android.Presenters.Attributes;
    using BrivoVex.Core.ViewModels.Main;
    using BrivoVex.Droid.Views;
    using BrivoVex.Core.ViewModels.Admin;

    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_navigationHost, true)]
    public class DebugInfoview : BaseFragment<DebugViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_admin_debug_info;
        protected override string Title => GetString(Resource.String.actionbar_title_admin_debuginfo);
    }
}

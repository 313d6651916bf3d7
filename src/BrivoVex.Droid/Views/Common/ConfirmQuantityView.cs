/*
 * Shows ConfirmQuantityViewModel as a fragment in the main container's navigation host, added to
 * the back stack. It supplies its layout resource and an action bar title from string resources.
 */
using Android.App;
using BrivoVex.Core.ViewModels.Common;

namespace BrivoVex.Droid.Views.Common
{
    using MvvmCross.Platforms.Android.Presenters.Attributes;
    using BrivoVex.Core.ViewModels.Main;

    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_navigationHost, true)]
    public class ConfirmQuantityView : BaseFragment<ConfirmQuantityViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_confirm_quantity;
        protected override string Title => GetString(Resource.String.actionbar_title_confirm_quantity);
    }
}

/*
 * Item lookup screen, shown in the main container's content area and added to the back stack, with
 * its layout and title taken from resources.
 */
using BrivoVex.Core.ViewModels.Containers;
using BrivoVex.Core.ViewModels.Main;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Containers
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
         popBackStack: MvxPopBackStack.ToRoot)]
    public class ItemLookupView : BaseFragment<ItemLookupViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_item_lookup;

        protected override string Title => GetString(Resource.String.title_item_lookup);
    }
}

/*
 * Slot review screen, shown in the main container's content area and added to the back stack, with
 * its layout and title taken from resources.
 */
using BrivoVex.Core.ViewModels.Containers;
using BrivoVex.Core.ViewModels.Main;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Containers
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
         popBackStack: MvxPopBackStack.ToRoot)]
    public class SlotReviewView : BaseFragment<SlotReviewViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_slot_review;

        protected override string Title => GetString(Resource.String.title_slot_review);
    }
}

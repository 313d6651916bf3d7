/*
 * Screen for choosing a destination, shown in the main container's content area, added to the back
 * stack, and titled with the choose-destination string.
 */
using BrivoVex.Core.ViewModels.Common;
using BrivoVex.Core.ViewModels.Main;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Common
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
         popBackStack: MvxPopBackStack.ToRoot)]
    public class PromptDialogView : BaseFragment<PromptDialogViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_prompt_dialog;

        protected override string Title => GetString(Resource.String.title_choose_destination);
    }
}

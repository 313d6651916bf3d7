/*
 * Screen for editing pallet positions, using a view model from the common namespace, shown in the
 * main container's content area and added to the back stack.
 */
using BrivoVex.Core.ViewModels.Common;
using BrivoVex.Core.ViewModels.Main;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Containers
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
         popBackStack: MvxPopBackStack.ToRoot)]
    public class EditPalletPositionsView : BaseFragment<EditPalletPositionsViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_edit_pallet_positions;

        protected override string Title => GetString(Resource.String.title_edit_pallet_positions);
    }
}

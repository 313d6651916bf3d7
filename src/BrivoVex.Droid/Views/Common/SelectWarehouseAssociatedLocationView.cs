/*
 * Screen for picking a warehouse-associated location, shown in the main container's content area
 * and added to the back stack, with layout and title taken from resources.
 */
using BrivoVex.Core.ViewModels.Common;
using BrivoVex.Core.ViewModels.Main;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Common
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
         popBackStack: MvxPopBackStack.ToRoot)]
    public class SelectWarehouseAssociatedLocationView : BaseFragment<SelectWarehouseAssociatedLocationViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_select_warehouse_associated_location;

        protected override string Title => GetString(Resource.String.title_select_warehouse);
    }
}

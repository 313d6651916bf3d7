/*
 * Presents AssignShipmentToExistingLoadViewModel as a fragment in main_content of the
 * MainContainerViewModel host, added to the back stack with MvxPopBackStack.ToRoot; its layout and
 * title both come from Android resources.
 */
using BrivoVex.Core.ViewModels.Main;
using BrivoVex.Core.ViewModels.Shipments;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Shipments
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
        popBackStack: MvxPopBackStack.ToRoot)]
    public class AssignShipmentToExistingLoadView : BaseFragment<AssignShipmentToExistingLoadViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_assign_shipment_to_existing_load;

        protected override string Title => GetString(Resource.String.title_assign_shipment_to_existing_load);
    }
}

/*
 * Presents ScanToOutboundShipmentViewModel as a fragment in main_content of the
 * MainContainerViewModel host, added to the back stack with MvxPopBackStack.ToRoot; its layout and
 * title come from Android resources.
 */
using BrivoVex.Core.ViewModels.Main;
using BrivoVex.Core.ViewModels.Shipments;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Shipments
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
        popBackStack: MvxPopBackStack.ToRoot)]
    public class ScanToOutboundShipmentView : BaseFragment<ScanToOutboundShipmentViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_scan_to_outbound_shipment;

        protected override string Title => GetString(Resource.String.title_scan_to_outbound_shipment);
    }
}

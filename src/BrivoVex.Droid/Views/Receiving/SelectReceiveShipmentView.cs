/*
 * Presents SelectReceiveShipmentViewModel as a fragment in main_content of the
 * MainContainerViewModel host, added to the back stack with MvxPopBackStack.ToRoot; its layout and
 * title come from Android resources.
 */
using BrivoVex.Core.ViewModels.Main;
using BrivoVex.Core.ViewModels.Receiving;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Receiving
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
        popBackStack: MvxPopBackStack.ToRoot)]
    public class SelectReceiveShipmentView : BaseFragment<SelectReceiveShipmentViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_select_receive_shipment;

        protected override string Title => GetString(Resource.String.title_select_receive_shipment);
    }
}

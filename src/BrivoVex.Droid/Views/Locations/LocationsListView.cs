/*
 * Two fragment screens share this file: a locations list and a list for selecting outbound
 * shipments. Each is shown in the main container's content area and added to the back stack. Each
 * supplies only its layout and title resources, and the base fragment does the rest.
 */
using BrivoVex.Core.ViewModels.Locations;
using BrivoVex.Core.ViewModels.Main;
using BrivoVex.Core.ViewModels.Shipments;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Locations
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
     popBackStack: MvxPopBackStack.ToRoot)]
    public class LocationsListView : BaseFragment<LocationsListViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_locations_list;

        protected override string Title => GetString(Resource.String.title_locations);
    }

    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
     popBackStack: MvxPopBackStack.ToRoot)]
    public class SelectOutboundShipmentsListView : BaseFragment<SelectOutboundShipmentsViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_select_outbound_shipments;

        protected override string Title => GetString(Resource.String.title_select_outbound_shipments);
    }
}

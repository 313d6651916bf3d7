/*
 * Pick-list screens, each shown in the main container's content area and added to the back stack:
 * alternate pick, full-pallet pick, pick-list selection, pick-list item selection, and scan to
 * container. Four of them supply only a layout and a title. The scan-to-container screen also ties
 * the hardware scanner to its barcode entry field. It broadcasts the enable intent from
 * DataWedgeConstants.Instance when the field gains focus, and the disable intent when it loses
 * focus.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BrivoVex.Core.ViewModels.Main;
using BrivoVex.Core.ViewModels.PickLists;
using BrivoVex.Droid.Resources;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.PickLists
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
        popBackStack: MvxPopBackStack.ToRoot)]
    public class AlternatePickView : BaseFragment<AlternatePickViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_alternate_pick;
        protected override string Title => GetString(Resource.String.title_alt_pick);
    }

    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
        popBackStack: MvxPopBackStack.ToRoot)]
    public class PickFullPalletView : BaseFragment<PickFullPalletViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_pick_full_pallet;

        protected override string Title => GetString(Resource.String.title_pick_full_pallet);
    }

    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
        popBackStack: MvxPopBackStack.ToRoot)]
    public class SelectPickListView : BaseFragment<SelectPickListViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_select_pick_list;

        protected override string Title => GetString(Resource.String.title_select_pick_list);
    }

    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
        popBackStack: MvxPopBackStack.ToRoot)]
    public class SelectPickListItemsView : BaseFragment<SelectPickListItemsViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_select_pick_list_items;

        protected override string Title => GetString(Resource.String.title_select_pick_list_items);
    }

    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
        popBackStack: MvxPopBackStack.ToRoot)]
    public class ScanToContainerView : BaseFragment<ScanContainerViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_scan_to_container;

        protected override string Title => GetString(Resource.String.title_scan_to_container);

        /// <summary>
        /// The focus handler is attached each time a view is created, and each new view has its own
        /// barcode field.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The field is looked up in this fragment's own view, not through the activity.
            var barcodeControl = view.FindViewById<EditText>(Resource.Id.scan_to_container_barcode_entry);
            barcodeControl.FocusChange += (sender, e) =>
            {
                // Scanning is on only while the barcode field has focus. Moving focus anywhere
                // else turns it off.
                if (e.HasFocus)
                {
                    Activity.SendBroadcast(DataWedgeConstants.Instance.EnableScannerIntent);
                }
                else
                {
                    Activity.SendBroadcast(DataWedgeConstants.Instance.DisableScannerIntent);
                }
            };
        }
    }
}

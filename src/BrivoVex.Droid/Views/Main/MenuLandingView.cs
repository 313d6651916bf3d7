/*
 * Menu landing screen that, after its view state is restored, expands the first group of the
 * menu's expandable list. The list is found through the hosting activity, and nothing is expanded
 * when the adapter is empty.
 */
using Android.OS;
using Android.Widget;
using BrivoVex.Core.ViewModels.Main;
using BrivoVex.Core.ViewModels.Menu;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Main
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel), Resource.Id.main_content, true,
         popBackStack: MvxPopBackStack.ToRoot)]
    public class MenuLandingView : BaseFragment<MenuLandingViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_menu_landing;

        protected override string Title => GetString(Resource.String.title_menu);

        public override void OnViewStateRestored(Bundle savedInstanceState)
        {
            base.OnViewStateRestored(savedInstanceState);
            // This runs on every restore, so the first group is open again each time the screen is
            // shown.
            ExpandFirstGroup();
        }

        private void ExpandFirstGroup()
        {
            var listView = (ExpandableListView)Activity.FindViewById(Resource.Id.menu_navigation_list);
            // Guards against an empty menu, where group 0 does not exist.
            if (listView.Adapter.Count > 0)
            {
                listView.ExpandGroup(0);
            }
        }
    }
}

/*
 * Base for MvvmCross fragments. OnCreateView makes sure a binding context exists and inflates the
 * subclass layout with bindings. OnResume shows Title on the host activity.
 */
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;

namespace BrivoVex.Droid.Views
{
    public abstract class BaseFragment<TViewModel> : MvxFragment<TViewModel> where TViewModel : class, IMvxViewModel
    {
        protected abstract int FragmentLayoutId { get; }

        protected abstract string Title { get; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            this.EnsureBindingContextIsSet(inflater);
            return this.BindingInflate(FragmentLayoutId, null);
        }

        public override void OnResume()
        {
            Activity.Title = Title;
            // Only AppCompat hosts that have a support action bar get its title set too; other
            // hosts keep just Activity.Title.
            if (Activity is AppCompatActivity activity && activity.SupportActionBar != null)
            {
                activity.SupportActionBar.Title = Title;
            }

            base.OnResume();
        }
    }
}

/*
 * Login screen shown in the main container's content area. Because addToBackStack is false,
 * pressing back never returns to it once another screen replaces it.
 */
using BrivoVex.Core.ViewModels.Login;
using BrivoVex.Core.ViewModels.Main;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace BrivoVex.Droid.Views.Login
{
    [MvxFragmentPresentation(typeof(MainContainerViewModel),
        Resource.Id.main_content, addToBackStack: false, popBackStack: MvxPopBackStack.ToRoot)]
    public class LoginView : BaseFragment<LoginViewModel>
    {
        protected override int FragmentLayoutId => Resource.Layout.fragment_login;

        protected override string Title => GetString(Resource.String.title_login);
    }
}

/*
 * Wraps the MvvmCross navigation service so that every navigation first passes a login check and a
 * per-view-model check. The constructor hooks the BeforeNavigate event and Dispose unhooks it. In
 * between, any navigation to a page other than login is cancelled when the user is not logged in;
 * this triggers a logout, a logged-out message, a session-expired notice and a redirect to login.
 * The Navigate and Close methods pass their arguments to the wrapped service unchanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using BrivoVex.Core.Models.Messages;
using BrivoVex.Core.ViewModels;
using BrivoVex.Core.ViewModels.Login;
using MvvmCross.Navigation;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace BrivoVex.Core.Implementations
{
    public class NavigationWrapperService : INavigationWrapperService, IDisposable
    {
        private readonly IAuthService _authService;
        private readonly IMvxMessenger _messenger;
        private readonly IUserSessionExpiredNotifyService _expiredNotifyService;

        public NavigationWrapperService(IMvxNavigationService navigationService, 
            IAuthService authService, IMvxMessenger messenger, IUserSessionExpiredNotifyService expiredNotifyService)
        {
            NavigationService = navigationService;
            _authService = authService;
            _messenger = messenger;
            _expiredNotifyService = expiredNotifyService;

            // The guard is attached only when a navigation service is supplied.
            if (navigationService != null)
                NavigationService.BeforeNavigate += NavigationService_BeforeNavigate;
        }

        private void NavigationService_BeforeNavigate(object sender, IMvxNavigateEventArgs e)
        {
            // Login is always allowed, which also lets the redirect below pass through this same
            // handler without looping.
            if (e.ViewModel is LoginViewModel)
                return;

            if (!_authService.IsUserLoggedIn())
            {
                // The handler is synchronous and Cancel must be set before it returns, so the
                // async calls below are blocked on in turn: logout, the logged-out message, the
                // expiry notice, then the redirect to login.
                e.Cancel = true;
                _authService.LogoutAsync().GetAwaiter().GetResult();
                _messenger.Publish(new UserLoggedOutMessage(this));
                _expiredNotifyService.Notify();
                NavigationService.Navigate<LoginViewModel>().GetAwaiter().GetResult();
                return;
            }

            // For a logged-in user, a BaseViewModel target can veto the navigation: its
            // CanNavigate result is waited on synchronously, and false cancels it. Other view
            // model types pass unchecked.
            if (e.ViewModel is BaseViewModel vm)
                e.Cancel = !vm.CanNavigate().GetAwaiter().GetResult();
        }

        public IMvxNavigationService NavigationService { get; }

        public Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = new CancellationToken())
        {
            // Returns null instead of a task when NavigationService is null.
            return NavigationService?.Close(viewModel, result, cancellationToken);
        }

        public Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = new CancellationToken())
        {
            return NavigationService.Close(viewModel, cancellationToken);
        }

        public Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param,
            IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = new CancellationToken())
            where TViewModel : IMvxViewModel<TParameter, TResult>
        {
            return NavigationService.Navigate<TViewModel, TParameter, TResult>(param, presentationBundle, cancellationToken);
        }

        public Task Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = new CancellationToken())
            where TViewModel : IMvxViewModel<TParameter>
        {
            return NavigationService.Navigate<TViewModel, TParameter>(param, presentationBundle, cancellationToken);
        }

        public Task<TResult> Navigate<TViewModel, TResult>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = new CancellationToken())
            where TViewModel : IMvxViewModelResult<TResult>
        {
            return NavigationService.Navigate<TViewModel, TResult>(presentationBundle, cancellationToken);
        }

        public Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = new CancellationToken())
        {
            return NavigationService.Navigate(viewModel, presentationBundle, cancellationToken);
        }

        public Task<bool> Navigate<TViewModel>(CancellationToken cancellationToken = new CancellationToken())
            where TViewModel : IMvxViewModel
        {
            // The named arguments select the overload that takes a presentation bundle, which is
            // passed as null.
            return NavigationService.Navigate<TViewModel>(presentationBundle: null, cancellationToken: cancellationToken);
        }

        public Task<bool> Navigate(Type itemViewModelType)
        {
            // Navigation by runtime type, used by the menu services with a MenuItem's view model
            // type.
            return NavigationService.Navigate(itemViewModelType);
        }

        public void Dispose()
        { 
            // Detaches the guard so the navigation service no longer holds this instance through
            // the event.
            if (NavigationService != null)
                NavigationService.BeforeNavigate -= NavigationService_BeforeNavigate;
        }
    }
}

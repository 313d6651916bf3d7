// Stand-in for MvvmCross (navigation): builds the view model through IoC, raises BeforeNavigate (Cancel stops it),
// prepares and initializes it, hands it to the presenter, and completes a navigation for a result when it is closed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation.EventArguments
{
    public interface IMvxNavigateEventArgs
    {
        IMvxViewModel ViewModel { get; }
        bool Cancel { get; set; }
    }

    public class MvxNavigateEventArgs : EventArgs, IMvxNavigateEventArgs
    {
        public MvxNavigateEventArgs(IMvxViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public IMvxViewModel ViewModel { get; }
        public bool Cancel { get; set; }
    }
}

namespace MvvmCross.Navigation
{
    public delegate void BeforeNavigateEventHandler(object sender, IMvxNavigateEventArgs e);

    public interface IMvxNavigationService
    {
        event BeforeNavigateEventHandler BeforeNavigate;

        Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);
        Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);
        Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel;
        Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter>;
        Task<TResult> Navigate<TViewModel, TResult>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModelResult<TResult>;
        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter, TResult>;
        Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default);
        Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default);
    }

    public interface IMvxNavigationCache
    {
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        public MvxNavigationService(IMvxNavigationCache navigationCache, IMvxViewModelLoader viewModelLoader)
        {
            ViewModelLoader = viewModelLoader;
        }

        /// <summary>
        /// BeforeNavigate is the only navigation event in this stub, while MvvmCross's navigation
        /// service also raises AfterNavigate, BeforeClose and AfterClose.
        /// </summary>
        public event BeforeNavigateEventHandler BeforeNavigate;

        int _waitingForResult;

        /// <summary>How many of this app's navigations wait for a screen opened for a result to be closed (on the user).</summary>
        public int WaitingForResult => _waitingForResult;

        public IMvxViewModelLoader ViewModelLoader { get; }
        IMvxViewPresenter Presenter => Mvx.IoCProvider.Resolve<IMvxViewPresenter>();

        /// <summary>
        /// The presentation bundle and cancellation token are ignored by every Navigate overload
        /// here, while MvvmCross passes the bundle on with the presentation request.
        /// </summary>
        public Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) =>
            Show(viewModel, vm => { });

        public Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) =>
            Navigate(ViewModelLoader.LoadViewModel(viewModelType), presentationBundle, cancellationToken);

        public Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel =>
            Navigate(typeof(TViewModel), presentationBundle, cancellationToken);

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter> =>
            Show(ViewModelLoader.LoadViewModel(typeof(TViewModel)), vm => ((TViewModel)vm).Prepare(param));

        public Task<TResult> Navigate<TViewModel, TResult>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModelResult<TResult> =>
            ShowForResult<TResult>(ViewModelLoader.LoadViewModel(typeof(TViewModel)), vm => { });

        public Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter, TResult> =>
            ShowForResult<TResult>(ViewModelLoader.LoadViewModel(typeof(TViewModel)), vm => ((TViewModel)vm).Prepare(param));

        public async Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default)
        {
            var closed = await Presenter.Close(viewModel);
            viewModel.CompleteWithoutResult();
            return closed;
        }

        public async Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default)
        {
            // the waiting navigation goes on once the view is closed: its continuation runs asynchronously
            viewModel.CloseCompletionSource?.TrySetResult(result);
            // The result reaches the waiting navigation before the presenter closes the view, and
            // whether or not the close succeeds, while MvvmCross sets it only after the close has
            // succeeded.
            return await Presenter.Close(viewModel);
        }

        async Task<bool> Show(IMvxViewModel viewModel, Action<IMvxViewModel> prepare)
        {
            var args = new MvxNavigateEventArgs(viewModel);
            BeforeNavigate?.Invoke(this, args);
            if (args.Cancel)
                return false;
            prepare(viewModel);
            MvxNotifyTask.Create(viewModel.Initialize);
            return await Presenter.Show(viewModel);
        }

        async Task<TResult> ShowForResult<TResult>(IMvxViewModel viewModel, Action<IMvxViewModel> prepare)
        {
            var completion = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            ((IMvxViewModelResult<TResult>)viewModel).CloseCompletionSource = completion;
            if (!await Show(viewModel, prepare))
                return default(TResult);
            Interlocked.Increment(ref _waitingForResult);
            try
            {
                var result = await completion.Task;
                return result == null ? default(TResult) : (TResult)result;
            }
            finally
            {
                Interlocked.Decrement(ref _waitingForResult);
            }
        }
    }
}

namespace MvvmCross.Presenters
{
    /// <summary>Shows view models and closes them; a platform has its own.</summary>
    public interface IMvxViewPresenter
    {
        Task<bool> Show(IMvxViewModel viewModel);
        Task<bool> Close(IMvxViewModel viewModel);
    }
}

namespace MvvmCross.Core
{
    using MvvmCross.IoC;
    using MvvmCross.Logging;
    using MvvmCross.Navigation;
    using MvvmCross.Plugin.Messenger;

    /// <summary>Sets up the framework's services and the application; a platform setup adds its own.</summary>
    public abstract class MvxSetup
    {
        public IMvxApplication Initialize(IMvxApplication application)
        {
            var ioc = Mvx.IoCProvider = new MvxIoCProvider();
            ioc.RegisterSingleton<IMvxIoCProvider>(ioc);
            ioc.RegisterSingleton<IMvxLogProvider>(new MvxConsoleLogProvider());
            ioc.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            ioc.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(null, ioc.Resolve<IMvxViewModelLoader>()));
            ioc.RegisterSingleton(CreateViewPresenter());
            InitializeFirstChance();
            application.Initialize();
            return application;
        }

        protected abstract IMvxViewPresenter CreateViewPresenter();

        protected virtual void InitializeFirstChance()
        {
        }
    }
}

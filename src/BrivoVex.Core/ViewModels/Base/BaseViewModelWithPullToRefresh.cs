/*
 * Three abstract view-model bases share one refresh pattern. A lazily created async RefreshCommand
 * calls RefreshAsync, which sets IsBusy, awaits the subclass's ExecuteRefreshCommandAsync, and
 * clears IsBusy in a finally block even when the refresh throws. The bases differ only in what
 * they inherit: one is plain, one takes a parameter and returns a result, and one takes a
 * parameter; the two parameterised ones also require Prepare.
 */
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace BrivoVex.Core.ViewModels.Base
{
    public abstract class BaseViewModelWithPullToRefresh : BaseViewModel
    {
        /// <summary>
        /// Created on the first read of RefreshCommand and reused afterwards.
        /// </summary>
        IMvxAsyncCommand _refreshCommand;
        bool _isBusy;

        public abstract Task ExecuteRefreshCommandAsync();

        async Task RefreshAsync()
        {
            // Set through SetProperty, so bound views are notified when the refresh starts and
            // ends.
            IsBusy = true;
            try
            {
                await ExecuteRefreshCommandAsync();
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand RefreshCommand =>
            _refreshCommand ?? (_refreshCommand = new MvxAsyncCommand(executeRefreshCommandAsync => RefreshAsync()));

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }
    }

    /// <summary>
    /// The same refresh logic, built on BaseViewModelResult with both parameter and result types.
    /// </summary>
    public abstract class BaseViewModelWithPullToRefresh<TParameter, TResult> : BaseViewModelResult<TResult>, IMvxViewModel<TParameter, TResult>
    {
        IMvxAsyncCommand _refreshCommand;
        bool _isBusy;
        public abstract void Prepare(TParameter parameter);
        public abstract Task ExecuteRefreshCommandAsync();
        async Task RefreshAsync()
        {
            IsBusy = true;
            try
            {
                await ExecuteRefreshCommandAsync();
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand RefreshCommand =>
            _refreshCommand ?? (_refreshCommand = new MvxAsyncCommand(executeRefreshCommandAsync => RefreshAsync()));

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }
    }
    /// <summary>
    /// The same refresh logic with a parameter but no result; MvvmCross passes the navigation
    /// parameter to Prepare.
    /// </summary>
    public abstract class BaseViewModelParamWithPullToRefresh<TParameter> : BaseViewModel, IMvxViewModel<TParameter>
    {
        IMvxAsyncCommand _refreshCommand;
        bool _isBusy;
        public abstract void Prepare(TParameter parameter);
        public abstract Task ExecuteRefreshCommandAsync();
        async Task RefreshAsync()
        {
            IsBusy = true;
            try
            {
                await ExecuteRefreshCommandAsync();
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand RefreshCommand =>
            _refreshCommand ?? (_refreshCommand = new MvxAsyncCommand(executeRefreshCommandAsync => RefreshAsync()));

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }
    }
}

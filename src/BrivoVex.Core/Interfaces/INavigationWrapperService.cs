/*
 * Declares navigation that matches MvvmCross view model contracts. It opens a view model by
 * generic type, by instance or by runtime Type, optionally passing a parameter and awaiting a
 * typed result. It also closes a view model, with or without a result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace BrivoVex.Core.Interfaces
{
    public interface INavigationWrapperService
    {
        Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default);
        Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default);
        /// <summary>
        /// AddOutboundShipmentViewModel opens its destination picker through this overload and
        /// treats a null result as no choice.
        /// </summary>
        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter, TResult>;
        Task Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter>;
        Task<TResult> Navigate<TViewModel, TResult>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) where TViewModel : IMvxViewModelResult<TResult>;
        Task<bool> Navigate(IMvxViewModel viewModel, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);
        Task<bool> Navigate<TViewModel>(CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel;
        Task<bool> Navigate(Type itemViewModelType);
    }
}

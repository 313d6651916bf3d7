/*
 * Base view models that add validation and a navigation guard on top of MvvmCross. Validate builds
 * a fresh ValidationHelper on each call and lets the subclass add its rules. It then replaces
 * Errors with one entry per rule target and raises a change for Errors. The generic variants add
 * the parameter and result members that MvvmCross expects.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.ViewModels;
using MvvmValidation;

namespace BrivoVex.Core.ViewModels
{
    public abstract class BaseViewModel : MvxViewModel
    {
        public IDictionary<string, string> Errors { get; private set; } = new Dictionary<string, string>();

        public virtual Task<bool> CanNavigate()
        {
            return Task.FromResult(true);
        }

        protected virtual void AddValidationRules(ValidationHelper validator)
        {
        }

        public bool Validate()
        {
            var validator = new ValidationHelper();
            AddValidationRules(validator);
            var result = validator.ValidateAll();
            // Messages for one target are joined with newlines. For example, two failures on
            // "Destination" give one key, "Destination", with both texts on separate lines. A
            // valid result leaves Errors empty.
            Errors = result.ErrorList
                .GroupBy(x => x.Target.ToString())
                .ToDictionary(x => x.Key, x => string.Join("\n", x.Select(y => y.ErrorText)));
            RaisePropertyChanged(nameof(Errors));
            return result.IsValid;
        }
    }

    public abstract class BaseViewModel<TParameter> : BaseViewModel, IMvxViewModel<TParameter>
    {
        public abstract void Prepare(TParameter parameter);
    }

    public abstract class BaseViewModelResult<TResult> : BaseViewModel, IMvxViewModelResult<TResult>
    {
        public TaskCompletionSource<object> CloseCompletionSource { get; set; }
    }

    public abstract class BaseViewModel<TParameter, TResult> : BaseViewModelResult<TResult>, IMvxViewModel<TParameter, TResult>
    {
        public abstract void Prepare(TParameter parameter);
    }
}

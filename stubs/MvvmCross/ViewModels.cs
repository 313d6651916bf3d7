// Stand-in for MvvmCross (view models): property change notification, the view model lifecycle,
// bundles and hints, MvxNotifyTask, MvxObservableCollection, the application and its start.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.IoC;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised synchronously on the calling thread, whereas MvvmCross by default
        /// marshals it to the UI thread and returns a Task.
        /// </summary>
        public void RaisePropertyChanged([CallerMemberName] string whichProperty = "") =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(whichProperty));

        public void RaiseAllPropertiesChanged() => RaisePropertyChanged(string.Empty);

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }

    public interface IMvxViewModel
    {
        void ViewAppeared();
        void ViewDisappearing();
        void ViewDestroy(bool viewFinishing = true);
        Task Initialize();
    }

    public interface IMvxViewModel<TParameter> : IMvxViewModel
    {
        void Prepare(TParameter parameter);
    }

    public interface IMvxViewModelResult<TResult> : IMvxViewModel
    {
        TaskCompletionSource<object> CloseCompletionSource { get; set; }
    }

    public interface IMvxViewModel<TParameter, TResult> : IMvxViewModel<TParameter>, IMvxViewModelResult<TResult>
    {
    }

    public abstract class MvxViewModel : MvxNotifyPropertyChanged, IMvxViewModel
    {
        public virtual void ViewAppeared() { }
        public virtual void ViewDisappearing() { }
        public virtual void ViewDestroy(bool viewFinishing = true) { }
        public virtual Task Initialize() => Task.CompletedTask;
    }

    public static class MvxViewModelExtensions
    {
        /// <summary>A view model waited on for a result that goes away without one gives default.</summary>
        public static void CompleteWithoutResult(this IMvxViewModel viewModel) =>
            (viewModel?.GetType().GetProperty("CloseCompletionSource")?.GetValue(viewModel) as TaskCompletionSource<object>)?.TrySetResult(null);

        /// <summary>Builds a view model that is shown without navigation (a host activity's) and starts its lifecycle.</summary>
        public static IMvxViewModel LoadAndInitialize(Type viewModelType)
        {
            var viewModel = Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(viewModelType);
            MvxNotifyTask.Create(viewModel.Initialize);
            return viewModel;
        }
    }

    public sealed class MvxNullViewModel : MvxViewModel
    {
    }

    public interface IMvxBundle
    {
    }

    public class MvxBundle : IMvxBundle
    {
    }

    public class MvxPresentationHint
    {
        public MvxPresentationHint(MvxBundle body = null)
        {
        }
    }

    /// <summary>Runs a task; its exception is logged.</summary>
    public sealed class MvxNotifyTask
    {
        MvxNotifyTask(Func<Task> action)
        {
            _ = Run(action);
        }

        public static MvxNotifyTask Create(Func<Task> asyncAction) => new MvxNotifyTask(asyncAction);

        static int _running;

        /// <summary>How many notify tasks have not finished yet.</summary>
        public static int Running => _running;


        async Task Run(Func<Task> action)
        {
            System.Threading.Interlocked.Increment(ref _running);
            try
            {
                await action();
            }
            catch (Exception e)
            {
                // A fault is only written to the console and swallowed, whereas the MvvmCross
                // MvxNotifyTask exposes the task's completion and exception state.
                Console.WriteLine("[MvxNotifyTask] " + e);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref _running);
            }
        }
    }

    public class MvxObservableCollection<T> : ObservableCollection<T>
    {
        public MvxObservableCollection()
        {
        }

        public MvxObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Items.Add(item);
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public interface IMvxAppStart
    {
        bool IsStarted { get; }
        Task StartAsync(object hint = null);
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart where TViewModel : IMvxViewModel
    {
        readonly IMvxNavigationService _navigationService;

        public MvxAppStart(IMvxApplication application, IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public bool IsStarted { get; private set; }

        /// <summary>
        /// The application and the hint are ignored, and IsStarted turns true before navigation,
        /// whereas MvvmCross first runs the application's startup.
        /// </summary>
        public Task StartAsync(object hint = null)
        {
            IsStarted = true;
            return _navigationService.Navigate<TViewModel>();
        }
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected IEnumerable<Type> CreatableTypes() => GetType().GetTypeInfo().Assembly.CreatableTypes();

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.IoCProvider.RegisterSingleton<IMvxAppStart>(() => new MvxAppStart<TViewModel>(this, Mvx.IoCProvider.Resolve<IMvxNavigationService>()));
        }
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(Type viewModelType);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        /// <summary>
        /// Only constructs the type through the IoC container, whereas the MvvmCross loader takes a
        /// request and runs Prepare and Initialize.
        /// </summary>
        public IMvxViewModel LoadViewModel(Type viewModelType) => (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(viewModelType);
    }

    public class MvxViewModelViewTypeFinder
    {
        public MvxViewModelViewTypeFinder(object viewModelByNameLookup, object viewModelTypeFinder)
        {
        }
    }
}

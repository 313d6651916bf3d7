// Stand-in for MvvmCross (commands, logging, binding context): commands that run their actions,
// a log provider that writes each entry to the console (the device's log).
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void Execute();
        void RaiseCanExecuteChanged();
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
        Task ExecuteAsync(object parameter = null);
    }

    public class MvxCommand<T> : IMvxCommand
    {
        readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => _execute(parameter == null ? default(T) : (T)parameter);
        public void Execute() => Execute(null);
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    public class MvxAsyncCommand : IMvxAsyncCommand
    {
        readonly Func<CancellationToken, Task> _execute;

        public MvxAsyncCommand(Func<CancellationToken, Task> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;
        public async void Execute(object parameter) => await ExecuteAsync(parameter);
        public void Execute() => Execute(null);
        /// <summary>
        /// Each call starts the action at once with CancellationToken.None, while MvvmCross's
        /// MvxAsyncCommand passes a token that its Cancel method can trip and, by default, does not
        /// start a second run while one is still going.
        /// </summary>
        public Task ExecuteAsync(object parameter = null) => _execute(CancellationToken.None);
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}

namespace MvvmCross.Logging
{
    public enum MvxLogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public interface IMvxLog
    {
        bool Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters);
    }

    public interface IMvxLogProvider
    {
        IMvxLog GetLogFor<T>();
    }

    public class MvxConsoleLogProvider : IMvxLogProvider
    {
        public IMvxLog GetLogFor<T>() => new ConsoleLog(typeof(T).Name);

        class ConsoleLog : IMvxLog
        {
            readonly string _name;

            public ConsoleLog(string name)
            {
                _name = name;
            }

            public bool Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters)
            {
                // The formatParameters are not applied to the message in this stub.
                Console.WriteLine($"[log {logLevel}] {_name}: {messageFunc?.Invoke()}{(exception == null ? "" : " " + exception.Message)}");
                return true;
            }
        }
    }

    public static class MvxLogExtensions
    {
        public static void Info(this IMvxLog log, string message) => log.Log(MvxLogLevel.Info, () => message);
        public static void ErrorException(this IMvxLog log, string message, Exception exception) => log.Log(MvxLogLevel.Error, () => message, exception);
        public static void FatalException(this IMvxLog log, string message, Exception exception) => log.Log(MvxLogLevel.Fatal, () => message, exception);
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public class MvxTaskBasedBindingContext : IDisposable
    {
        public void Dispose()
        {
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    public abstract class MvxTargetBinding
    {
    }
}

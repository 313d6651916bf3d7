// Stand-in for Acr.UserDialogs: the device's dialogs. Alert, Toast and Loading write their text to the device's
// screen (the console, or the writer given); Confirm writes its question and reads the answer (y/n) from the
// device's input (the console, or the reader given).
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);
        IDisposable Loading(string title = null);
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
    }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }

    public class ConfirmConfig
    {
        public static string DefaultOkText { get; set; } = "Ok";
        public static string DefaultCancelText { get; set; } = "Cancel";

        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; } = DefaultOkText;
        public string CancelText { get; set; } = DefaultCancelText;

        public ConfirmConfig UseYesNo()
        {
            OkText = "Yes";
            CancelText = "No";
            return this;
        }
    }

    public class UserDialogsImpl : IUserDialogs
    {
        readonly TextReader _input;
        readonly TextWriter _output;

        public UserDialogsImpl(TextReader input = null, TextWriter output = null)
        {
            _input = input;
            _output = output;
        }

        TextWriter Output => _output ?? Console.Out;

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            Write("Alert", title, message);
            return new Closer();
        }

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            Alert(message, title, okText);
            return Task.CompletedTask;
        }

        public Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null) => AlertAsync(config.Message, config.Title);

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null) =>
            ConfirmAsync(new ConfirmConfig { Message = message, Title = title, OkText = okText ?? ConfirmConfig.DefaultOkText, CancelText = cancelText ?? ConfirmConfig.DefaultCancelText });

        public Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null)
        {
            Write("Confirm", config.Title, $"{config.Message} [{config.OkText}: y / {config.CancelText}: n]");
            // The answer is read synchronously, so the calling thread blocks until a line arrives,
            // and a closed input gives false; the library instead waits for a tap without
            // blocking, and it honours the cancel token.
            var answer = (_input ?? Console.In).ReadLine()?.Trim().ToLowerInvariant();
            return Task.FromResult(answer == "y" || answer == "yes");
        }

        public IDisposable Loading(string title = null)
        {
            Write("Loading", null, title);
            return new Closer();
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            Write("Toast", null, title);
            return new Closer();
        }

        void Write(string kind, string title, string message)
        {
            lock (Output)
                Output.WriteLine($"[{kind}] {(string.IsNullOrEmpty(title) ? "" : title + ": ")}{message}");
        }

        class Closer : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogsImpl();
    }
}

/*
 * Wraps one asynchronous API call in a fluent builder. Callers chain the With and On methods to
 * set a logger, dialogs, a connectivity service, messages and handlers, then call SendAsync with
 * the request delegate. SendAsync validates that setup, shows an optional loading dialog, checks
 * connectivity and awaits the call. A failure goes to the handler for its status code if one is
 * registered, otherwise to the general error handler, otherwise to an alert of the error message.
 * The success handler runs only when nothing was caught, and the loading dialog is disposed
 * afterwards even if that handler throws.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using JalreRo.Mobile.Api.Client;
using JalreRo.Mobile.Api.Client.Interfaces;
using BrivoVex.Core.Interfaces;

namespace BrivoVex.Core.Models
{
    public class CtApiRequest<T>
    {
        /// <summary>
        /// Keyed by HTTP status code; registering the same code again replaces the earlier action.
        /// </summary>
        Dictionary<int, Action<Exception>> HttpErrorActions { get; } = new Dictionary<int, Action<Exception>>();
        ICtMobileLogger Logger { get; set; }
        string ErrorMessage { get; set; }
        string LoadingMessage { get; set; }
        Func<T, Task> OnSuccessFunc { get; set; }
        Action<Exception> OnErrorFunc { get; set; }
        IUserDialogs UserDialogs { get; set; }
        INetworkConnectivityService NetworkConnectivityService { get; set; }

        public CtApiRequest<T> WithNetworkConnectivityService(INetworkConnectivityService networkConnectivityService)
        {
            NetworkConnectivityService = networkConnectivityService;
            return this;
        }

        public CtApiRequest<T> WithLogger(ICtMobileLogger logger)
        {
            Logger = logger;
            return this;
        }

        public CtApiRequest<T> WithLoadingMessage(string message)
        {
            LoadingMessage = message;
            return this;
        }

        public CtApiRequest<T> WithErrorMessage(string message)
        {
            ErrorMessage = message;
            return this;
        }

        public CtApiRequest<T> OnSuccess(Func<T, Task> func)
        {
            OnSuccessFunc = func;
            return this;
        }

        /// <summary>
        /// Adapts a synchronous callback to the Task-returning form so SendAsync can await either
        /// kind; both overloads write the same field, so the later call wins.
        /// </summary>
        public CtApiRequest<T> OnSuccess(Action<T> action)
        {
            OnSuccessFunc = arg =>
            {
                action(arg);
                return Task.CompletedTask;
            };
            return this;
        }

        public CtApiRequest<T> OnError(Action<Exception> act)
        {
            OnErrorFunc = act;
            return this;
        }

        public CtApiRequest<T> OnHttpError(int httpStatusCode, Action<Exception> act)
        {
            HttpErrorActions[httpStatusCode] = act;
            return this;
        }

        /// <summary>
        /// The lambda reads UserDialogs when the error fires, not now, so WithUserDialog may be
        /// chained before or after this.
        /// </summary>
        public CtApiRequest<T> OnHttpError(int httpStatusCode, string message)
        {
            return OnHttpError(httpStatusCode, e => UserDialogs.Alert(message));
        }

        public CtApiRequest<T> WithUserDialog(IUserDialogs dialog)
        {
            UserDialogs = dialog;
            return this;
        }

        /// <summary>
        /// Any loading or error message needs dialogs, an error message also needs a logger, and a
        /// connectivity service is always required; for example, a loading message without
        /// WithUserDialog throws here before any call is made.
        /// </summary>
        void Validate()
        {
            if ((!string.IsNullOrWhiteSpace(LoadingMessage) || !string.IsNullOrWhiteSpace(ErrorMessage))
                                && UserDialogs == null)
                throw new Exception("No User Dialogs configured for this request");

            if (!string.IsNullOrWhiteSpace(ErrorMessage) && Logger == null)
                throw new Exception("No logger is configured for this request");

            if (NetworkConnectivityService == null)
                throw new Exception("No Network Connectivity Service configured for this request");
        }

        /// <summary>
        /// Returns the call's result, or default(T) after a failure; exceptions from restFunc are
        /// handled rather than rethrown, but Validate runs outside the try, so its exceptions reach
        /// the caller.
        /// </summary>
        public async Task<T> SendAsync(Func<Task<T>> restFunc)
        {
            Validate();
            IDisposable loadingDialog = null;
            
            if (!string.IsNullOrWhiteSpace(LoadingMessage))
            {
                loadingDialog = UserDialogs?.Loading(LoadingMessage);
            }

            var returnValue = default(T);
            var isError = false;

            try
            {
                // Checked inside the try, so lack of network is handled like any other plain
                // Exception, with no status code.
                CheckConnectivity();
                returnValue = await restFunc().ConfigureAwait(false);
            }
            catch (ApiException e)
            {
                isError = true;
                // Only ApiException supplies a status code for the per-code lookup.
                HandleException(e, e.StatusCode);
            }
            catch (Exception e)
            {
                isError = true;
                HandleException(e);
            }
            finally
            {
                try
                {
                    // An exception thrown by the success handler propagates to the caller, but the
                    // inner finally closes the loading dialog first.
                    if (!isError)
                        await (OnSuccessFunc?.Invoke(returnValue) ?? Task.CompletedTask);
                }
                finally
                {
                    loadingDialog?.Dispose();
                }
            }
            return returnValue;
        }

        void CheckConnectivity()
        {
            if (NetworkConnectivityService.HasNetworkAccess() == false)
            {
                // Overwrites any configured error message, so the fallback alert and the log show
                // this connectivity text instead.
                ErrorMessage = "Please check your internet connection or try again later";
                throw new Exception(ErrorMessage);
            }
        }

        /// <summary>
        /// Uses the per-code action only when the status is positive and has an entry. For example,
        /// a 404 with no entry falls through to OnErrorFunc, and only when that is unset is the
        /// message alerted. The message is logged in every case when a logger is set.
        /// </summary>
        void HandleException(Exception exception, int? httpCode = null)
        {
            if (httpCode.GetValueOrDefault() > 0 && HttpErrorActions.ContainsKey(httpCode.Value))
            {
                HttpErrorActions[httpCode.Value](exception);
            }
            else if (OnErrorFunc != null)
                OnErrorFunc(exception);
            else
                UserDialogs?.Alert(ErrorMessage);

            Logger?.Error(ErrorMessage);
        }
    }
}

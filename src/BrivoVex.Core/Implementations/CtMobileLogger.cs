/*
 * Logs through the MvvmCross logger for T and sets the App Center user id. Any supplied details
 * are attached as Serilog LogContext properties for that one log call only. Info, Error and Fatal
 * all route through DoLog, which pushes the properties, runs the log call, then removes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrivoVex.Core.Interfaces;
using Microsoft.AppCenter;
using MvvmCross.Logging;
using Serilog.Context;

namespace BrivoVex.Core.Implementations
{
    /// <summary>
    /// This class decorates Mvx Logger with Appcenter and Serilog
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CtMobileLogger<T> : ICtMobileLogger<T>
    {
        private readonly IMvxLog _log;

        public CtMobileLogger(IMvxLogProvider logProvider)
        {
            _log = logProvider.GetLogFor<T>();
        }
        public void SetUserId(string id)
        {
            //Set Appcenter tracker 
            AppCenter.SetUserId(id);
        }

        public void Info(string message, Dictionary<string, object> details = null)
        {
            DoLog(() =>
            {
                _log.Info(message);
            }, details);
        }

        public void Error(string message, Exception ex = null, Dictionary<string, object> details = null)
        {
            DoLog(() =>
            {
                _log.ErrorException(message, ex);
            }, details);
        }

        public void Fatal(string message, Exception ex = null, Dictionary<string, object> details = null)
        {
            DoLog(() =>
            {
                _log.FatalException(message, ex);
            }, details);
        }

        /// <summary>
        /// ToArray forces every PushProperty to run before logAction; with the lazy Select alone,
        /// the properties would only be pushed during the later loop, after the message was
        /// written. Disposal runs in reverse because pushed LogContext properties nest like a
        /// stack.
        /// </summary>
        private static void DoLog(Action logAction, Dictionary<string, object> details)
        {
            //Adds the properties to the Serilog
            var properties = details != null
                ? (details.Select(detail => LogContext.PushProperty(detail.Key, detail.Value)).ToArray() as IEnumerable<IDisposable>)
                : Enumerable.Empty<IDisposable>();
            logAction();
            foreach (var property in properties.Reverse())
            {
                property.Dispose();
            }
        }
    }
}

/*
 * Declares info, error and fatal logging with optional details, plus setting a user id. The
 * generic form adds nothing, and constructors request it with their own type.
 */
using System;
using System.Collections.Generic;

namespace BrivoVex.Core.Interfaces
{
    public interface ICtMobileLogger
    {
        void SetUserId(string id);
        void Info(string message, Dictionary<string, object> details = null);
        void Error(string message, Exception ex = null, Dictionary<string, object> details = null);
        void Fatal(string message, Exception ex = null, Dictionary<string, object> details = null);
    }

    public interface ICtMobileLogger<T> : ICtMobileLogger
    {
    }
}

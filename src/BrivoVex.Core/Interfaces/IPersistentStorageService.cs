/*
 * Declares keyed storage with an optional expiry, where GetOrSetAsync takes a factory that
 * produces the value asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace BrivoVex.Core.Interfaces
{
    public interface IPersistentStorageService
    {
        T Get<T>(string key);
        void Set<T>(string key, T value, TimeSpan? expires = null);
        void Remove(string key);
        Task<T> GetOrSetAsync<T>(string key, Func<Task<T>> func, TimeSpan? expires = null);
    }
}

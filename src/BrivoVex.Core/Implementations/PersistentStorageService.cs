/*
 * Stores and reads typed values in an encrypted MonkeyCache LiteDB barrel, and can fill a missing
 * entry from a supplied async function.
 */
using System;
using System.Threading.Tasks;
using BrivoVex.Core.Interfaces;
using BrivoVex.Core.Models;
using MonkeyCache.LiteDB;

namespace BrivoVex.Core.Implementations
{
    public class PersistentStorageService : IPersistentStorageService
    {
        public PersistentStorageService(JalreRoConfig config)
        {
            // The barrel's application id and encryption key are static, so they are set here
            // before Barrel.Current is used.
            Barrel.ApplicationId = "jalrero_barrel_cache";
            Barrel.EncryptionKey = config.CacheEncryptionKey;
        }

        public T Get<T>(string key) => Barrel.Current.Get<T>(key);

        /// <summary>
        /// Without an explicit expiry, entries last 36,500 days.
        /// </summary>
        public void Set<T>(string key, T value, TimeSpan? expires) => Barrel.Current.Add(key, value, expires ?? TimeSpan.FromDays(365 * 100));

        public void Remove(string key) => Barrel.Current.Empty(key);

        public async Task<T> GetOrSetAsync<T>(string key, Func<Task<T>> func, TimeSpan? expires = null)
        {
            var existing = Get<T>(key);

            // A stored default value counts as missing: a cached int 0 or false makes func run and
            // overwrite it.
            if (existing == null || existing.Equals(default(T)))
            {
                existing = await func();
                Set(key, existing, expires);
            }

            return existing;
        }
    }
}

// Stand-in for MonkeyCache.LiteDB: a barrel of keyed values kept as JSON in a LiteDB file (opened with the
// encryption key as its password) in a data folder named after Barrel.ApplicationId; an expired or missing key reads as default.
using System;
using System.IO;
using LiteDB;
using Newtonsoft.Json;

namespace MonkeyCache
{
    public interface IBarrel
    {
        T Get<T>(string key);
        void Add<T>(string key, T data, TimeSpan expireIn);
        void Empty(params string[] key);
    }
}

namespace MonkeyCache.LiteDB
{
    public class Barrel : IBarrel
    {
        static readonly Lazy<Barrel> Instance = new Lazy<Barrel>(() => new Barrel());

        public static string ApplicationId { get; set; }
        public static string EncryptionKey { get; set; }
        public static IBarrel Current => Instance.Value;

        readonly ILiteCollection<Entry> _entries;

        Barrel()
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), ApplicationId ?? "MonkeyCache");
            Directory.CreateDirectory(folder);
            var connection = new ConnectionString { Filename = Path.Combine(folder, "Barrel.db"), Password = EncryptionKey, Connection = ConnectionType.Shared };
            _entries = new LiteDatabase(connection).GetCollection<Entry>("barrel");
        }

        public T Get<T>(string key)
        {
            var entry = _entries.FindById(key);
            return entry == null || entry.ExpirationDate < DateTime.UtcNow ? default(T) : JsonConvert.DeserializeObject<T>(entry.Contents);
        }

        public void Add<T>(string key, T data, TimeSpan expireIn)
        {
            var now = DateTime.UtcNow;
            var expiration = expireIn >= DateTime.MaxValue - now ? DateTime.MaxValue : now + expireIn;
            _entries.Upsert(new Entry { Id = key, Contents = JsonConvert.SerializeObject(data), ExpirationDate = expiration });
        }

        public void Empty(params string[] key)
        {
            foreach (var k in key)
                _entries.Delete(k);
        }

        class Entry
        {
            public string Id { get; set; }
            public string Contents { get; set; }
            public DateTime ExpirationDate { get; set; }
        }
    }
}

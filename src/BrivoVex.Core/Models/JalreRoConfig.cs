/*
 * Supplies app settings as virtual read-only properties, so a subclass can override any one of
 * them.
 */
namespace BrivoVex.Core.Models
{
    public class JalreRoConfig
    {
        public virtual bool IsDev => false;
        /// <summary>
        /// Reads the environment variable on every access and falls back to a fixed default when it
        /// is unset.
        /// </summary>
        public virtual string ApiEndpoint => System.Environment.GetEnvironmentVariable("JALRERO_API_ENDPOINT") ?? "https://api.example";
        public virtual string DefaultUserName => "";
        public virtual string DefaultPassword => "";
        public virtual string AppCenterId => "YOUR_APP_CENTER_ID";
        public virtual string CacheEncryptionKey => "YOUR_CACHE_ENCRYPTION_KEY";
        public virtual bool DebugUpgradeCheck => false;
    }
}

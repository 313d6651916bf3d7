/*
 * Reports whether a save happened. The protected constructor leaves Saved and Cancelled as the way
 * other classes obtain one, subclasses aside.
 */
namespace BrivoVex.Core.Models
{
    public class SaveResult
    {
        protected SaveResult()
        {
        }

        public static SaveResult Saved()
        {
            return new SaveResult
            {
                WasSaved = true
            };
        }

        public static SaveResult Cancelled()
        {
            return new SaveResult
            {
                WasSaved = false
            };
        }

        /// <summary>
        /// The setter is public, so the flag can still change after creation.
        /// </summary>
        public bool WasSaved { get; set; }
    }
}

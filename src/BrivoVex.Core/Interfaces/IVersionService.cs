/*
 * Declares an asynchronous update-if-needed call and a synchronous has-updated check.
 */
using System.Threading.Tasks;

namespace BrivoVex.Core.Interfaces
{
    public interface IVersionService
    {
        Task<bool> UpdateAppIfNeededAsync();
        bool AppHasUpdated();
    }
}

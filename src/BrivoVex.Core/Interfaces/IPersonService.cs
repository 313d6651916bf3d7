/*
 * Declares listing, fetching by id, deleting by id and merging a person, where the merge can be
 * cancelled.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BrivoVex.Core.Models;

namespace BrivoVex.Core.Interfaces
{
    public interface IPersonService
    {
        Task<IEnumerable<Person>> GetAllAsync();
        Task<Person> GetByIdAsync(long id);
        Task DeleteAsync(long id);
        Task<Person> MergeAsync(Person person, CancellationToken cancellationToken);
    }
}

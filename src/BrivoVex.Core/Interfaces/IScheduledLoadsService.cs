/*
 * Declares a paged lookup of scheduled loads in which the date range, search text and page size
 * are all optional.
 */
using System;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;

namespace BrivoVex.Core.Interfaces
{
    public interface IScheduledLoadsService
    {
        Task<SchedulerLoadPagedResponse> GetScheduledLoadsAsync(DateTimeOffset? start = null, DateTimeOffset? end = null, string search = null, int? pageSize = null);
    }
}

/*
 * Fetches one page of scheduled loads for the user's saved company location, passing the optional
 * date range, search text and page size through to the API client.
 */
using System;
using System.Threading.Tasks;
using JalreRo.Mobile.Api.Client;
using BrivoVex.Core.Interfaces;

namespace BrivoVex.Core.Implementations
{
    public class ScheduledLoadsService : IScheduledLoadsService
    {
        private readonly ICompanyLocationScheduledLoadsApiClient _scheduledLoadsApiClient;
        private readonly ILocationsService _locationsService;
        
        public ScheduledLoadsService(ICompanyLocationScheduledLoadsApiClient scheduledLoadsApiClient,
            ILocationsService locationsService)
        {
            _scheduledLoadsApiClient = scheduledLoadsApiClient;
            _locationsService = locationsService;
        }

        public async Task<SchedulerLoadPagedResponse> GetScheduledLoadsAsync
        (
            DateTimeOffset? start = null, 
            DateTimeOffset? end = null, 
            string search = null, 
            int? pageSize = null)
        {
            // A preferred location must already be saved; if the locations service returns null,
            // this line throws.
            var companyLocationId = _locationsService.GetVendorsPreferredLocation().Id.ToString();
             
            // The remaining arguments are fixed as shown, and a missing page size becomes 25. The
            // client's response is returned as is.
            var result = await _scheduledLoadsApiClient
                .CompanyLocationScheduledLoads_GetSchedulerLoadsAsync(
                    companyLocationId, 
                    @"All", 
                    start, 
                    end, 
                    search, 
                    null, 
                    false, 
                    1, 
                    pageSize ?? 25);
            
            return result;
        }
    }
}

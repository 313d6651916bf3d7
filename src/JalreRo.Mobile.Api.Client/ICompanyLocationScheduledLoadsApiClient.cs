namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface ICompanyLocationScheduledLoadsApiClient
    {
        /// <summary>Gets the scheduled loads of a company location, filtered and paged</summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<SchedulerLoadPagedResponse> CompanyLocationScheduledLoads_GetSchedulerLoadsAsync(string companyLocationId, string status = null, System.DateTimeOffset? start = null, System.DateTimeOffset? end = null, string search = null, long? carrierId = null, bool? export = null, int? pageNumber = null, int? pageSize = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

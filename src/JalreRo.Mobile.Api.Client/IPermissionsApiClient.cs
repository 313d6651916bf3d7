namespace JalreRo.Mobile.Api.Client
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.11.1.0 (NJsonSchema v10.4.3.0 (Newtonsoft.Json v11.0.0.0))")]
    public interface IPermissionsApiClient
    {
        /// <summary>Get all permissions in the system</summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> Permissions_GetPermissionsAsync(string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        /// <summary>Get authorization granted status for a user's request for a list of permissions</summary>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Response> Permissions_CheckAsync(System.Collections.Generic.IEnumerable<Permissions> permissions = null, string api_version = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}

/*
 * Exposes everything on ApiResponse except Data, so error, tokens, paging and status can be set
 * through one type whatever the view model type is.
 */
using ApiTools.Parameters;
using System.Net;

namespace ApiTools.ApiResponses.Interfaces
{
    public interface IApiResponseExtraProps
    {
        ApiError? Error { get; set; }
        string? JwtToken { get; set; }
        string? RefreshToken { get; set; }
        PageOptions? RequestPageOptions { get; set; }
        /// <summary>
        /// Set Response from Controller
        /// </summary>
        HttpStatusCode StatusCode { get; set; }
        int TotalItems { get; set; }

    }
}

/*
 * Wraps a sequence of view models for an API reply together with error, token, paging and HTTP
 * status details. The constructors fill Data and paging, and the static factories add the status
 * plus either a total count or an error object built from the matching ApiError subclass, so a
 * controller gets a finished response in one call.
 */
using ApiTools.ApiResponses.Interfaces;
using ApiTools.Base;
using ApiTools.Parameters;
using System.Collections.Generic;
using System.Net;

namespace ApiTools.ApiResponses
{
    public class ApiResponse<T> : IApiResponseExtraProps where T : IBaseViewModel
    {
        public IEnumerable<T>? Data { get; set; }
        public ApiError? Error { get; set; }
        /// <summary>
        /// Word for (Already) Generated/Authenticated JSON Web Token
        /// </summary>
        public string? JwtToken { get; set; }
        /// <summary>
        /// New refresh token to refresh JWT token
        /// </summary>
        public string? RefreshToken { get; set; }
        public PageOptions? RequestPageOptions { get; set; }
        public HttpStatusCode StatusCode { get; set; }
        public int TotalItems { get; set; }

        public ApiResponse()
        {
        }

        /// <summary>
        /// Wraps the single model in a new list so Data is a sequence here too, and counts it as
        /// one item.
        /// </summary>
        public ApiResponse(T singleObject)
        {
            Data = new List<T>
            {
                singleObject
            };
            TotalItems = 1;
        }

        /// <summary>
        /// Leaves TotalItems at 0 and StatusCode unset; the first GetSuccessResponse overload sets
        /// both after calling this.
        /// </summary>
        public ApiResponse(IEnumerable<T> data, PageOptions requestPageOptions)
        {
            Data = data;
            RequestPageOptions = requestPageOptions;
        }



        public static ApiResponse<T> GetSuccessResponse(IEnumerable<T> models, PageOptions pageOptions, int totalItems) =>
            new ApiResponse<T>(models, pageOptions)
            {
                StatusCode = HttpStatusCode.OK,
                TotalItems = totalItems
            };

        public static ApiResponse<T> GetSuccessResponse(T model) =>
            new ApiResponse<T>(model) { StatusCode = HttpStatusCode.OK };

        /// <summary>
        /// No page options are recorded, and totalItems is taken as given rather than counted from
        /// models.
        /// </summary>
        public static ApiResponse<T> GetSuccessResponse(IEnumerable<T> models, int totalItems) =>
            new ApiResponse<T>
            {
                Data = models,
                StatusCode = HttpStatusCode.OK,
                TotalItems = totalItems,
            };

        public static ApiResponse<T> GetSuccessResponse() =>
            new ApiResponse<T> { StatusCode = HttpStatusCode.OK };

        public static ApiResponse<T> Get400Response(string errorMessage) =>
            new ApiResponse<T> { Error = new BadRequestError(errorMessage), StatusCode = HttpStatusCode.BadRequest, TotalItems = 0 };

        public static ApiResponse<T> Get401Response(string errorMessage) =>
            new ApiResponse<T> { Error = new UnauthorizedError(errorMessage), StatusCode = HttpStatusCode.Unauthorized, TotalItems = 0 };

        public static ApiResponse<T> Get403Response(string errorMessage) =>
            new ApiResponse<T> { Error = new ForbiddenError(errorMessage), StatusCode = HttpStatusCode.Forbidden, TotalItems = 0 };

        /// <summary>
        /// Unlike the other error factories, this sets no Error object, so Error stays null.
        /// </summary>
        public static ApiResponse<T> Get404Response() =>
            new ApiResponse<T> { StatusCode = HttpStatusCode.NotFound, TotalItems = 0 };

    }
}

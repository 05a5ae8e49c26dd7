/*
 * Carries an error's numeric HTTP status, a description and an optional message; the derived error
 * classes fill status and description from a fixed code.
 */
using Newtonsoft.Json;

namespace ApiTools.ApiResponses
{
    public class ApiError
    {
        public int StatusCode { get; set; }
        public string? StatusDescription { get; set; }
        public string? Message { get; set; }



        public ApiError()
        {
        }

        public ApiError(int statusCode, string? statusDescription)
        {
            StatusCode = statusCode;
            StatusDescription = statusDescription;
        }

        /// <summary>
        /// Newtonsoft.Json uses this constructor when deserializing, matching JSON property names
        /// to its parameters.
        /// </summary>
        [JsonConstructor]
        public ApiError(int statusCode, string? statusDescription, string? message) : this(statusCode, statusDescription)
        {
            Message = message;
        }
    }
}

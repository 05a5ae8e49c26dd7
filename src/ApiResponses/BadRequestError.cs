/*
 * ApiError fixed to status 400 with description "BadRequest", the HttpStatusCode enum name.
 */
using System.Net;

namespace ApiTools.ApiResponses
{
    public class BadRequestError : ApiError
    {
        public BadRequestError() : base(400, HttpStatusCode.BadRequest.ToString())
        {
        }

        public BadRequestError(string message) : base(400, HttpStatusCode.BadRequest.ToString(), message)
        {
        }
    }
}

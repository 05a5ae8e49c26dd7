/*
 * ApiError fixed to status 401 with description "Unauthorized", the HttpStatusCode enum name, and
 * an optional message.
 */
using System.Net;

namespace ApiTools.ApiResponses
{
    public class UnauthorizedError : ApiError
    {
        public UnauthorizedError() : base(401, HttpStatusCode.Unauthorized.ToString())
        {
        }

        public UnauthorizedError(string message) : base(401, HttpStatusCode.Unauthorized.ToString(), message)
        {
        }
    }
}

/*
 * ApiError fixed to status 403 with description "Forbidden", the HttpStatusCode enum name.
 */
using System.Net;

namespace ApiTools.ApiResponses
{
    public class ForbiddenError : ApiError
    {
        public ForbiddenError() : base(403, HttpStatusCode.Forbidden.ToString())
        {
        }

        public ForbiddenError(string message) : base(403, HttpStatusCode.Forbidden.ToString(), message)
        {
        }
    }
}

/*
 * ApiError fixed to 404 and "NotFound"; Get404Response leaves Error null instead of using it.
 */
using System.Net;

namespace ApiTools.ApiResponses
{
    public class NotFoundError : ApiError
    {
        public NotFoundError() : base(404, HttpStatusCode.NotFound.ToString())
        {
        }

        public NotFoundError(string message) : base(404, HttpStatusCode.NotFound.ToString(), message)
        {
        }
    }
}

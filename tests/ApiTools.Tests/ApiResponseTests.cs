/*
 * Checks the ApiResponse<Customer> factories: success responses keep the given models, page
 * options and total by reference or value and report OK. The 400, 401 and 403 factories carry a
 * typed error whose code and description mirror the HTTP status, with no data and a zero total.
 * Also checks that paged and error responses survive a Newtonsoft JSON round trip, and that extra
 * props written through IApiResponseExtraProps show up on the response.
 */
using ApiTools.ApiResponses;
using ApiTools.ApiResponses.Interfaces;
using ApiTools.Parameters;
using MoreLinq;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace ApiTools.Tests
{
    public class ApiResponseTests
    {
        [Fact]
        public void SuccessResponseForOneModelHoldsIt()
        {
            var customer = new Customer { Name = "Ann" };

            var response = ApiResponse<Customer>.GetSuccessResponse(customer);

            // Assert.Same on the only element shows the model is held as the same instance, and
            // TotalItems is 1 for a single model.
            Assert.Same(customer, Assert.Single(response.Data!));
            Assert.Equal(1, response.TotalItems);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Null(response.Error);
        }

        [Fact]
        public void SuccessResponseForPageKeepsModelsOptionsAndFullCount()
        {
            var models = new List<Customer> { new Customer(), new Customer() };
            var pageOptions = new PageOptions(2, 2);

            // The total of 40 is kept as given, not taken from models.Count (2), so it can
            // describe all pages.
            var response = ApiResponse<Customer>.GetSuccessResponse(models, pageOptions, 40);

            Assert.Same(models, response.Data);
            Assert.Same(pageOptions, response.RequestPageOptions);
            Assert.Equal(40, response.TotalItems);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);

            // The overload without page options keeps the same list and total.
            var list = ApiResponse<Customer>.GetSuccessResponse(models, 40);
            Assert.Same(models, list.Data);
            Assert.Equal(40, list.TotalItems);
            Assert.Equal(HttpStatusCode.OK, list.StatusCode);
            // Even the parameterless factory reports OK.
            Assert.Equal(HttpStatusCode.OK, ApiResponse<Customer>.GetSuccessResponse().StatusCode);
        }

        [Fact]
        public void ErrorResponsesCarryTheirError()
        {
            AssertError<BadRequestError>(ApiResponse<Customer>.Get400Response("bad"), HttpStatusCode.BadRequest, "bad");
            AssertError<UnauthorizedError>(ApiResponse<Customer>.Get401Response("who"), HttpStatusCode.Unauthorized, "who");
            AssertError<ForbiddenError>(ApiResponse<Customer>.Get403Response("no"), HttpStatusCode.Forbidden, "no");

            // Unlike the 400, 401 and 403 factories, the 404 factory leaves Error null as well as
            // Data.
            var notFound = ApiResponse<Customer>.Get404Response();
            Assert.Equal(HttpStatusCode.NotFound, notFound.StatusCode);
            Assert.Null(notFound.Error);
            Assert.Null(notFound.Data);
        }

        /// <summary>
        /// TError pins the concrete error type. The error's int code must equal the enum's numeric
        /// value and its description the enum name, so BadRequest gives 400 and "BadRequest".
        /// </summary>
        private static void AssertError<TError>(ApiResponse<Customer> response, HttpStatusCode status, string message) where TError : ApiError
        {
            var error = Assert.IsType<TError>(response.Error);
            Assert.Equal((int)status, error.StatusCode);
            Assert.Equal(status.ToString(), error.StatusDescription);
            Assert.Equal(message, error.Message);
            Assert.Equal(status, response.StatusCode);
            Assert.Null(response.Data);
            Assert.Equal(0, response.TotalItems);
        }

        [Fact]
        public void ResponsesRoundTripThroughJson()
        {
            var pageOptions = new PageOptions(3, 10, "smith");
            pageOptions.AddOrderByOption("Name", OrderByDirection.Descending);
            var paged = ApiResponse<Customer>.GetSuccessResponse(new List<Customer> { new Customer { Name = "Smith", Age = 40 } }, pageOptions, 21);

            // Uses default Newtonsoft settings both ways. The asserts below show that models,
            // total, status and the nested search and ordering options all survive.
            var back = JsonConvert.DeserializeObject<ApiResponse<Customer>>(JsonConvert.SerializeObject(paged))!;

            var customer = Assert.Single(back.Data!);
            Assert.Equal("Smith", customer.Name);
            Assert.Equal(40, customer.Age);
            Assert.Equal(21, back.TotalItems);
            Assert.Equal(HttpStatusCode.OK, back.StatusCode);
            Assert.Equal(3, back.RequestPageOptions!.PageNumber);
            Assert.Equal(10, back.RequestPageOptions.ItemsPerPage);
            // The search text given to the constructor comes back as the single search option.
            Assert.Equal("smith", Assert.Single(back.RequestPageOptions.SearchOptions!).SearchFor);
            var orderBy = Assert.Single(back.RequestPageOptions.OrderByOptions!);
            Assert.Equal("Name", orderBy.OrderBy);
            Assert.Equal(OrderByDirection.Descending, orderBy.OrderByDirection);

            // The error round trip checks only the error's code, description and message, not its
            // concrete type.
            var error = JsonConvert.DeserializeObject<ApiResponse<Customer>>(
                JsonConvert.SerializeObject(ApiResponse<Customer>.Get400Response("bad")))!;

            Assert.Equal(HttpStatusCode.BadRequest, error.StatusCode);
            Assert.Equal(400, error.Error!.StatusCode);
            Assert.Equal("BadRequest", error.Error.StatusDescription);
            Assert.Equal("bad", error.Error.Message);
            Assert.Null(error.Data);
        }

        [Fact]
        public void ExtraPropsSetThroughTheInterfaceReachTheResponse()
        {
            var response = new ApiResponse<Customer>();
            // Both variables hold the same object, so each value set through the interface must be
            // readable from the response's own properties.
            IApiResponseExtraProps props = response;

            props.JwtToken = "jwt";
            props.RefreshToken = "refresh";
            props.StatusCode = HttpStatusCode.Unauthorized;
            props.Error = new UnauthorizedError("expired");

            Assert.Equal("jwt", response.JwtToken);
            Assert.Equal("refresh", response.RefreshToken);
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            Assert.Equal("expired", response.Error!.Message);
        }
    }
}

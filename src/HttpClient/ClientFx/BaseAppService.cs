/*
 * Sends JSON POST requests to a fixed local base address and returns either the raw body or a
 * typed result, so derived services pass only a route and an input object. Each call builds its
 * own client and request, and the base-address constant is the only thing calls share. The string
 * overload throws only when no response arrives; the typed one throws on any status other than 200
 * OK.
 */
using System;
using System.Threading;
using Newtonsoft.Json;
using RestSharp;

namespace Zalvotia.Ics.MixingPlant.HttpClient.ClientFx
{
    public abstract class BaseAppService
    {
        private const string BaseUrl = "https://localhost:44331";

        /// <summary>
        /// Returns the response body whatever the status code, so callers must inspect it
        /// themselves. Throws when no response arrives, with the transport error as the inner
        /// exception.
        /// </summary>
        protected virtual string Post(string url, object input)
        {
            var client = new RestClient(BaseUrl + url);
            // With no timeout, a call blocks its thread until the server answers or the transport
            // fails.
            client.Timeout = Timeout.Infinite;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json", JsonConvert.SerializeObject(input), ParameterType.RequestBody);
            var response = client.Execute(request);
            if (response.ResponseStatus != ResponseStatus.Completed)
            {
                throw new Exception(response.ErrorMessage, response.ErrorException);
            }

            return response.Content;
        }

        protected virtual TResult Post<TResult>(string url, object input) where TResult : new()
        {
            var client = new RestClient(BaseUrl + url);
            client.Timeout = Timeout.Infinite;
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json", JsonConvert.SerializeObject(input), ParameterType.RequestBody);
            var response = client.Execute<TResult>(request);
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // A transport failure also ends up here, because it leaves no 200 status; the
                // message is then the response body, and there is no inner exception.
                throw new Exception(response.Content);
            }

            return response.Data;
        }
    }
}

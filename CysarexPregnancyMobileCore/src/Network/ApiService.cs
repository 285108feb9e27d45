/*
 * Performs REST calls against one base URL and delivers deserialized results to a callback instead
 * of returning them. Every public verb funnels into MakeRequest. That method may answer from the
 * mediator-backed cache, stop with an alert when offline, or retry refused connections, and it
 * passes responses to HandleResponse for status checks, deserialization and cache writes.
 * Transport and HTTP failures go to virtual hooks rather than being thrown. Those hooks raise
 * alerts that are rate-limited through static timestamps shared by all instances. Subclasses
 * adjust behaviour by overriding the hooks and ResponseIsValid.
 */
using Newtonsoft.Json;
using RestSharp;
using Envoc.Core.Common.Mediator;
using Cysarex.Pregnancy.Mobile.Core.Caching;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Cysarex.Pregnancy.Mobile.Core.Network
{
    public class ApiService : IApiService
    {
        private readonly IAlertView alertView;
        private readonly IMediator mediator;
        private readonly string apiUrl;
        private readonly ILogger logger;
        private readonly RestClient client;
        /// <summary>
        /// OnRequestError raises this with the failing response, before the alert is shown.
        /// </summary>
        public event EventHandler<IRestResponse> ErrorReceived;
        /// <summary>
        /// These are static, so throttling is shared by every ApiService instance; exceptions and
        /// error statuses share lastErrorDate.
        /// </summary>
        private static DateTime? lastReachabilityDate, lastUnauthorizedDate, lastErrorDate;
        /// <summary>
        /// Becomes true once the offline cache notice has been shown, so the notice appears once
        /// per offline stretch.
        /// </summary>
        private static bool cachedMessageShown;

        public ApiService(string apiUrl, IAlertView alertView, IMediator mediator, ILogger logger)
        {
            this.logger = logger;
            this.apiUrl = apiUrl;
            this.alertView = alertView;
            this.mediator = mediator;
            client = new RestClient(apiUrl);
        }

        public async Task Get<TResult>(string endpoint, Action<TResult> successAction = null,
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, Method.GET, null, null, null, successAction, cacheOption, cacheDuration, cancellationToken);
        }

        public async Task Post<TResult>(string endpoint, object data, Action<TResult> successAction = null, 
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, Method.POST, data, null, null, successAction, cacheOption, cacheDuration, cancellationToken);
        }

        public async Task PostFile<TResult>(string endpoint, object data, byte[] file, string fileName, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, Method.POST, data, file, fileName, successAction, CacheRetrievalOption.Never, null, cancellationToken);
        }

        public async Task Put<TResult>(string endpoint, object data, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, Method.PUT, data, null, null, successAction, CacheRetrievalOption.Never, null, cancellationToken);
        }

        public async Task PutFile<TResult>(string endpoint, object data, byte[] file, string fileName, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, Method.PUT, data, file, fileName, successAction, CacheRetrievalOption.Never, null, cancellationToken);
        }

        public async Task Delete<TResult>(string endpoint, Action<TResult> successAction = null, CancellationToken cancellationToken = new CancellationToken())
        {
            await MakeRequest(endpoint, Method.DELETE, null, null, null, successAction, CacheRetrievalOption.Never, null, cancellationToken);
        }

        private async Task MakeRequest<TResult>(string endpoint, Method method, object data, byte[] file, string fileName,
            Action<TResult> successAction = null, CacheRetrievalOption cacheOption = CacheRetrievalOption.Never,
            TimeSpan? cacheDuration = null, CancellationToken cancellationToken = new CancellationToken(), int retryCount = 0)
        {
            // Cache keys combine the endpoint and the serialized payload, e.g.
            // "request/Foo_{"Id":3}"; a request without data serializes to "null", giving
            // "endpoint_null".
            var dataString = JsonConvert.SerializeObject(data);

            var cacheKey = endpoint + "_" + dataString;
            var canReachHost = App.IsOnline;
            // Because && binds tighter than ||, the cache is read when the option is Always, or
            // when it is OnlyWhenOffline and the device is offline.
            if (cacheOption == CacheRetrievalOption.OnlyWhenOffline && !canReachHost || cacheOption == CacheRetrievalOption.Always)
            {
                var resultFromCache = mediator.Request(new GetItemFromCacheQuery<TResult>(cacheKey));
                if (resultFromCache != null)
                {
                    // A hit answers the call without touching the network: the callback gets the
                    // cached value and the method returns.
                    ShowCacheMessage(canReachHost);
                    logger.Log($"Cache hit: {cacheKey}");

                    successAction?.Invoke(resultFromCache);
                    return;
                }

                logger.Log($"Cache miss: {cacheKey}");
            }

            // Reached on a cache miss or when caching is off; an offline call ends here with an
            // alert, and its callback is never invoked.
            if (!canReachHost)
            {
                OnHostNotReachable();
                return;
            }

            logger.Log($"Making {method} request to: {apiUrl}{endpoint}, with data: {CleanseData(dataString)}");

            RestRequest request = new RestRequest(endpoint, method);
            // With a file, the data goes in as form parameters beside the upload; otherwise it is
            // sent as a JSON body.
            if (file != null)
            {
                request.AddFile("file", file, fileName);
                if (data != null)
                {
                    request.AddObject(data);
                }
            }
            else if (data != null)
            {
                request.AddJsonBody(data);
            }

            // A hook that lets subclasses alter the request before it is sent.
            OnBeforeRequestExecuted(request);

            IRestResponse response;
            try
            {
                response = await client.ExecuteTaskAsync(request,cancellationToken);
            }
            catch (WebException e)
            {
                // A refused connection while the device reports online is retried after a
                // one-second pause, recursing with retryCount + 1. That allows up to 10 retries,
                // so 11 attempts and about 10 seconds of waiting before giving up.
                if (e.Status == WebExceptionStatus.ConnectFailure && App.IsOnline && retryCount < 10)
                {
                    await Task.Delay(1000);
                    logger.Log("Retry: " + retryCount);

                    await MakeRequest(endpoint, method, data, file, fileName, successAction, cacheOption, cacheDuration,
                        cancellationToken, (retryCount + 1));
                    return;
                }
                // Other web failures, and exhausted retries, fall to the exception hook without
                // the exception object.
                OnRequestException(null);
                logger.Log(e.Message);
                return;
            }
            catch (Exception ex)
            {
                OnRequestException(ex);
                logger.Log(ex.Message);
                return;
            }

            HandleResponse<TResult>(endpoint, request, response, cacheKey, successAction, cacheOption, cacheDuration);
        }

        private string CleanseData(string dataString)
        {
            // Masks the text after a JSON "Password" key with asterisks, so the logged payload
            // does not show it.
            return Regex.Replace(dataString, "\"Password\":\"(.*)\"", "\"Password\":\"*****\"");
        }

        private void HandleResponse<TResult>(string endpoint, IRestRequest request, IRestResponse response, string cacheKey, Action<TResult> successAction = null,
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never,
            TimeSpan? cacheDuration = null)
        {
            // The body is decoded from the raw bytes as UTF-8; a response without bytes leaves it
            // null.
            var resultString = response.RawBytes == null ? null : Encoding.UTF8.GetString(response.RawBytes, 0, response.RawBytes.Length);
            logger.Log($"Request complete to {apiUrl}{endpoint}. Status code: {response.StatusCode}");

            //Unauthorized, handle that first
            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
            {
                logger.Log(resultString);
                OnRequestUnauthorized();
                return;
            }

            //something broke, abort mission!
            if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created)
            {
                logger.Log(resultString);
                // Only 200 and 201 count as success, so any other status except 400, such as 204
                // or 500, goes to the error hook. A 400 goes to ResponseIsValid and continues as a
                // success if that returns true.
                if (response.StatusCode != HttpStatusCode.BadRequest)
                {
                    OnRequestError(response);
                    return;
                }
                
                if (!this.ResponseIsValid(resultString))
                {
                    return;
                }
            }

            // An empty response ends the call silently: neither the callback nor the success hook
            // runs.
            if (resultString == null) return;

            TResult resultData;

            // A byte[] result receives the raw body unchanged; every other type is deserialized
            // from JSON.
            if (typeof(TResult) == typeof (byte[]))
                resultData = (TResult)(object)response.RawBytes;
            else
                resultData = JsonConvert.DeserializeObject<TResult>(resultString);

            // Both caching options store the raw response string. A null duration stores it
            // without expiry; otherwise it expires that many seconds from now, in UTC.
            if (cacheOption == CacheRetrievalOption.Always || cacheOption == CacheRetrievalOption.OnlyWhenOffline)
            {
                logger.Log($"AddItemToCacheCommand Key:{cacheKey}, Seconds: {cacheDuration?.TotalSeconds.ToString() ?? "Infinite"}");

                mediator.Execute(new AddItemToCacheCommand(new CacheItem
                {
                    Key = cacheKey, 
                    Value = resultString,
                    ExpireDateUtc = cacheDuration == null ? (DateTime?) null : DateTime.UtcNow.AddSeconds(cacheDuration.Value.TotalSeconds) 
                }));
            }

            // The caller's callback runs before the subclass success hook.
            successAction?.Invoke(resultData);
            OnRequestSuccess(request, resultData);
        }

        private void ShowCacheMessage(bool canReachHost)
        {
            // The notice shows on the first offline cache hit; a later hit while online resets the
            // flag, so the next offline stretch shows it again.
            if (!canReachHost && !cachedMessageShown)
            {
                cachedMessageShown = true;
                alertView.Show("So You Know...", "You are not connected to the Internet. All data being displayed is as it was the last time the device was connected.");
            }
            else if (canReachHost)
            {
                cachedMessageShown = false;
            }
        }

        public virtual void OnBeforeRequestExecuted(IRestRequest request)
        {
        }

        public virtual bool ResponseIsValid(string resultString)
        {
            return true;
        }

        public virtual void OnRequestSuccess<TResult>(IRestRequest request, TResult result)
        {
        }

        public virtual void OnHostNotReachable()
        {
            ShowThrottledMessage(ref lastReachabilityDate, "You are currently offline, and we could not retrieve your data. Please check your Internet connection and try reloading.");
        }

        public virtual void OnRequestException(Exception e)
        {
            ShowThrottledMessage(ref lastErrorDate, "An error has occurred while processing your request. Please try again later.");
        }

        public virtual void OnRequestError(IRestResponse response)
        {
            ErrorReceived?.Invoke(this, response);
            ShowThrottledMessage(ref lastErrorDate, "An error has occurred while processing your request. Please try again later.");
        }

        public virtual void OnRequestUnauthorized()
        {
            ShowThrottledMessage(ref lastUnauthorizedDate, "You do not have access to perform this request. Please contact your administrator and try again.");
        }

        public void ShowThrottledMessage(ref DateTime? dateToCheck, string message)
        {
            // A message shows only if none of its kind appeared in the last two seconds, e.g.
            // errors at 0 s, 1.5 s and 2.5 s show the first and the third.
            if (!dateToCheck.HasValue || dateToCheck.Value.AddSeconds(2) < DateTime.Now)
            {
                alertView.ShowError(message);
                dateToCheck = DateTime.Now;
            }
        }
    }
}

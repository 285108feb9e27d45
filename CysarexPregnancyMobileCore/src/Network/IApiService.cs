/*
 * Defines an HTTP client contract. There is one method per verb: each takes an endpoint, an
 * optional success callback and an optional cancellation token, and only Get and Post also take a
 * cache option and duration. The remaining members are hooks for the request lifecycle: before the
 * request runs, checking the response text, success, an unreachable host, an exception, an error
 * response and an unauthorized reply. IClassApiService adds a typed call that fetches classes.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using RestSharp;
using Cysarex.Pregnancy.Mobile.Core.Caching;
using Cysarex.Pregnancy.Mobile.Core.Features.Classes;

namespace Cysarex.Pregnancy.Mobile.Core.Network
{
    public interface IApiService
    {
        /// <summary>
        /// Raised with the RestSharp response that carries the failure details.
        /// </summary>
        event EventHandler<IRestResponse> ErrorReceived;

        Task Get<TResult>(string endpoint, Action<TResult> successAction = null,
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never
            , TimeSpan? cacheDuration = null, CancellationToken cancellationToken = default(CancellationToken));

        Task Post<TResult>(string endpoint, object data, Action<TResult> successAction = null,
            CacheRetrievalOption cacheOption = CacheRetrievalOption.Never,
            TimeSpan? cacheDuration = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// PostFile and PutFile send raw bytes and a file name together with the data object, and
        /// take no cache options.
        /// </summary>
        Task PostFile<TResult>(string endpoint, object data, byte[] file, string fileName,
            Action<TResult> successAction = null, CancellationToken cancellationToken = default(CancellationToken));

        Task Put<TResult>(string endpoint, object data, Action<TResult> successAction = null,
            CancellationToken cancellationToken = default(CancellationToken));

        Task PutFile<TResult>(string endpoint, object data, byte[] file, string fileName,
            Action<TResult> successAction = null, CancellationToken cancellationToken = default(CancellationToken));

        Task Delete<TResult>(string endpoint, Action<TResult> successAction = null,
            CancellationToken cancellationToken = default(CancellationToken));

        void OnBeforeRequestExecuted(IRestRequest request);
        bool ResponseIsValid(string resultString);
        void OnRequestSuccess<TResult>(IRestRequest request, TResult result);

        void OnHostNotReachable();

        void OnRequestException(Exception e);

        void OnRequestError(IRestResponse response);

        void OnRequestUnauthorized();

        /// <summary>
        /// dateToCheck is passed by ref, so when an implementation assigns a new time it also
        /// changes the caller's stored value.
        /// </summary>
        void ShowThrottledMessage(ref DateTime? dateToCheck, string message);
    }

    public interface IClassApiService : IApiService
    {
        Task GetClasses(Action<ClassResult> successHandler);
    }
}

/*
 * Sends mediator commands and queries to the remote API instead of handling them locally. Each
 * request is posted as JSON to a route built from its type name, and the response is unwrapped
 * before it reaches the caller's callback. ApiService supplies the transport, caching and error
 * alerts. The ResponseIsValid override lets a 400 response that carries validation errors be shown
 * to the user.
 */
using System;
using System.Threading.Tasks;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Mediator;
using Envoc.Core.Common.Queries;
using Newtonsoft.Json;
using RestSharp;
using Cysarex.Pregnancy.Mobile.Core.Caching;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Core.Network;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;

namespace Cysarex.Pregnancy.Mobile.Core.Mediator
{
    public class HttpMediator : ApiService, IHttpMediator
    {
        private readonly IAlertView alertView;

        public HttpMediator(string apiUrl, IAlertView alertView, IMediator mediator, ILogger logger) : base(apiUrl, alertView, mediator, logger)
        {
            this.alertView = alertView;
        }
        
        public async Task Execute(ICommand commandRequest, Action successAction = null)
        {
            Action<CommandResultBase> innerSuccessHandler = null;

            if(successAction != null)
            {
                // The response is still deserialized as a CommandResultBase; this wrapper drops it
                // and only signals success.
                innerSuccessHandler = (y) =>
                {
                    successAction();
                };
            }

            await Post(GetEndpoint("execute", commandRequest), commandRequest, innerSuccessHandler);
        }

        public async Task Execute<TResult>(ICommand<TResult> commandRequest, Action<TResult> successAction = null)
        {
            Action<CommandResultBase<TResult>> innerSuccessHandler = (y) =>
            {
                // Unwraps the command result, so the caller receives only its Result value.
                successAction?.Invoke(y.Result);
            };

            await Post(GetEndpoint("execute", commandRequest), commandRequest, innerSuccessHandler);
        }

        public async Task Request<TResult>(IQuery<TResult> queryRequest, Action<TResult> successAction = null, CacheRetrievalOption cacheOption = CacheRetrievalOption.Never, TimeSpan? cacheDuration = null)
        {
            // Queries are posted unwrapped, so the response body deserializes straight into
            // TResult; only this path passes caching options through.
            await Post(GetEndpoint("request", queryRequest), queryRequest, successAction, cacheOption, cacheDuration);
        }

        public async Task Upload<TResult>(ICommand<TResult> commandRequest, byte[] file, string fileName, Action<TResult> successAction = null)
        {
            Action<CommandResultBase<TResult>> innerSuccessHandler = (y) =>
            {
                successAction?.Invoke(y.Result);
            };

            await PostFile(GetEndpoint("upload", commandRequest), commandRequest, file, fileName, innerSuccessHandler);
        }

        private string GetEndpoint(string resource, object data)
        {
            // The route is the resource plus the runtime type name, e.g. a GetSubtitleLabelQuery
            // request posts to "request/GetSubtitleLabelQuery".
            var dataType = data.GetType().Name;
            return string.Format($"{resource}/{dataType}");
        }

        public override bool ResponseIsValid(string resultString)
        {
            // ApiService calls this only for 400 responses; returning true lets a 400 without
            // errors be treated as a success.
            var result = JsonConvert.DeserializeObject<CommandResultBase>(resultString);
            if (result != null && result.HasErrors)
            {
                this.OnValidationError(result);
                return false;
            }
            return true;
        }

        public virtual void OnValidationError(CommandResultBase commandResultBase)
        {
            // Each error becomes its own bulleted line, e.g. two errors give the header followed
            // by "\n• A\n• B".
            string message = "The following errors have occurred. Please fix them and try again: ";

            foreach (var validationError in commandResultBase.Errors)
            {
                message += "\n• " + validationError.ErrorMessage;
            }

            alertView.ShowError(message);
        }
    }
}

/*
 * Fetches the class listing with a GET to the base URL itself, since the endpoint is empty; the
 * JSON response is deserialized into ClassResult and passed to the handler, without caching.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using RestSharp;
using Envoc.Core.Common.Mediator;
using Cysarex.Pregnancy.Mobile.Core.Features.Classes;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;

namespace Cysarex.Pregnancy.Mobile.Core.Network
{
    public class ClassApiService : ApiService, IClassApiService
    {
        public ClassApiService(string apiUrl, IAlertView alertView, IMediator mediator, ILogger logger) : base(apiUrl, alertView, mediator, logger)
        {
        }
        
        public async Task GetClasses(System.Action<ClassResult> successHandler)
        {
            await Get(string.Empty, successHandler);
        }
    }
}

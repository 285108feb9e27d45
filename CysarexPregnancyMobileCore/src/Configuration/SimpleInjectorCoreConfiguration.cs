/*
 * Registers the core services with a Simple Injector container. The two API clients are built by
 * delegates that read their base URL from AppSettings and pull the alert view, mediator and logger
 * from the container on each resolve. The async mediator and the rolling logger are single shared
 * instances. Generic query and command handlers are registered as open types. Log configurations
 * and tool modal handlers are found by scanning the given assemblies, and the tool services and
 * onboarding types follow.
 */
using System.Reflection;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Queries;
using SimpleInjector;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Logs;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.WeightTracker;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Core.Network;

namespace Cysarex.Pregnancy.Mobile.Core.Configuration
{
    public static class SimpleInjectorCoreConfiguration
    {
        public static void Configure(Container container, Assembly[] assemblies)
        {
            // These delegate registrations have no lifestyle argument, so they are transient and
            // every resolve builds a new client.
            container.Register<IApiService>(() => new ApiService(
                AppSettings.ApiUrl,
                container.GetInstance<PlatformServices.IAlertView>(),
                container.GetInstance<Envoc.Core.Common.Mediator.IMediator>(), 
                container.GetInstance<ILogger>()));

            container.Register<IClassApiService>(() => new ClassApiService(
                AppSettings.ClassApiUrl,
                container.GetInstance<PlatformServices.IAlertView>(),
                container.GetInstance<Envoc.Core.Common.Mediator.IMediator>(),
                container.GetInstance<ILogger>()));

            // The mediator receives the container's GetInstance method as a delegate rather than
            // any resolved handlers.
            container.RegisterSingleton<IAsyncMediator>(() => new AsyncMediator(container.GetInstance));
            container.RegisterSingleton<IRollingAppCenterLogger>(() => new RollingAppCenterLogger());

            // Several open generic implementations share the same handler interfaces. Each closed
            // request type is matched to the implementation whose generic arguments fit it.
            container.Register(typeof(IQueryHandler<,>), typeof(GetItemQueryHandler<>));
            container.Register(typeof(IQueryHandler<,>), typeof(GetItemsQueryHandler<>));
            container.Register(typeof(IQueryHandler<,>), typeof(GetLatestSessionQueryHandler<>));
            container.Register(typeof(IQueryHandler<,>), typeof(HasAnyItemsQueryHandler<>));
            container.Register(typeof(ICommandHandler<>), typeof(SaveItemCommandHandler<>));
            container.Register(typeof(ICommandHandler<>), typeof(DeleteItemCommandHandler<>));
            container.Register(typeof(ICommandHandler<>), typeof(DeleteAllItemsCommandHandler<>));
            container.Register(typeof(ICommandHandler<>), typeof(DeleteSpecificBabyItemsCommandHandler<>));

            // Every non-generic implementation of these open interfaces found in the passed
            // assemblies is registered.
            container.Register(typeof(ILogConfiguration<>), assemblies);
            container.Register(typeof(IToolModalHandler<>), assemblies);

            container.Register<ContractionTimerService>();
            container.Register<KickCounterService>();
            container.Register<PumpTrackerService>();
            container.Register<WeightTrackerService>();
            container.Register<FeedingLogService>();

            // Singletons: one instance of each is shared by every consumer for the container's
            // life.
            container.RegisterSingleton<Features.Contents.ContentInputHandler>();
            container.RegisterSingleton<Features.Onboarding.OnboardingForm>();
            container.RegisterSingleton<Features.Onboarding.OnboardingInputHandler>();
        }
    }
}

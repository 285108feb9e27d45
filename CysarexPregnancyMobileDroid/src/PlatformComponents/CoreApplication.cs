/*
 * Publishes the Android application object to AppState at process start, before base startup runs,
 * then builds the container and configures App, before the first activity resolves anything.
 */
using System;
using System.IO;

using Android.App;
using android = Android;
using Android.Runtime;
using Android.Util;
using Android.Widget;

using Envoc.Core.Common.Commands;
using Envoc.Core.Common.PubSub;
using Envoc.Core.Common.Queries;
using SimpleInjector;
using Cysarex.Pregnancy.Shared;
using Cysarex.Pregnancy.Mobile.Core.Caching;
using Cysarex.Pregnancy.Mobile.Core.Configuration;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Nav;
using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;
using Cysarex.Pregnancy.Mobile.Droid.Features.Nav;
using Cysarex.Pregnancy.Mobile.Droid.Features.Sections;
using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformComponents
{
    /// <summary>
    /// Android application class, created by the runtime once per process, whose OnCreate prepares
    /// every shared service before other app code runs. OnCreate builds one SimpleInjector
    /// container from core configuration plus platform registrations, then passes App the loggers,
    /// the container's resolver and the documents folder, so later code resolves through that
    /// container.
    /// </summary>
    [Application]
    public class CoreApplication : Application
    {
        /// <summary>
        /// The runtime calls this constructor when it wraps the Java-created application instance.
        /// </summary>
        public CoreApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Android calls OnCreate before creating any activity, service or receiver, so
        /// registrations finished here are in place before those components start.
        /// </summary>
        public override void OnCreate()
        {
            // Assigned before base.OnCreate, so code that runs during base startup can read
            // AppState.Application.
            AppState.Application = this; 

            base.OnCreate();

            // The databases below are stored in this folder, and App.Configure also receives it.
            var documents = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // These two assemblies are scanned both by the core configuration and by the handler
            // and empty-state registrations further down.
            var assemblies = new[] { typeof(App).Assembly, typeof(CoreApplication).Assembly };
            var container = new Container();

            SimpleInjectorCoreConfiguration.Configure(container, assemblies);
            // The singleton factories run only on the first resolve, so each database file is
            // opened once and that one context is shared.
            container.RegisterSingleton<IDbContext>(() => new DataContext(Path.Combine(documents, "pregnancy.db"), null));
            container.RegisterSingleton<ICacheContext>(() => new CacheContext(Path.Combine(documents, "cache.db"), null));
            container.RegisterSingleton<IMessenger, Messenger>();
            // Because this registration is a singleton, the first IAsyncMediator instance it
            // resolves is cached and returned for IMediator from then on.
            container.RegisterSingleton<Envoc.Core.Common.Mediator.IMediator>(() => container.GetInstance<IAsyncMediator>());
            // The delegate forwards to the IRollingAppCenterLogger registration, so ILogger gets
            // the lifestyle of that registration.
            container.Register<ILogger>(() => container.GetInstance<IRollingAppCenterLogger>());
            container.Register<IAlertView, AlertView>();
            container.RegisterSingleton<IDialogView, DialogView>();
            container.Register<IFileService, FileService>();
            container.Register<IFileStorageService, FileStorageService>();
            container.Register<IPublicFileStorageService>(() => new PublicFileStorageService("Pregnancy"));
            container.Register<IKeyValueStorageService, KeyValueStorageService>();
            container.Register<IAnalyticsLogger, FirebaseLogger>();
            container.RegisterSingleton<IStaticSectionProvider, StaticSectionProvider>();
            container.Register(typeof(ICommandHandler<>), assemblies);
            container.Register(typeof(ICommandHandler<,>), assemblies);
            container.Register(typeof(IQueryHandler<,>), assemblies);
            container.Register(typeof(IQueryHandler<,>), typeof(GetItemFromCacheQueryHandler<>));
            container.Register(typeof(IEmptyState<>), assemblies);

            // SimpleInjector locks the container on its first resolve, which happens here, so
            // every registration must come before this call.
            App.Configure(container.GetInstance<IRollingAppCenterLogger>(), container.GetInstance<IAnalyticsLogger>(), container.GetInstance, Platform.Android, documents);
            Features.Shared.LayoutParams.Configure();
        }
    }
}

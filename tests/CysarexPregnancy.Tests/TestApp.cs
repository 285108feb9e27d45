/*
 * Builds a dependency container set up the way the app sets one up, over SQLite files in a new
 * temp folder, and points the static App at it. Tests then use the mediator, database and
 * messenger, and Dispose releases the container and deletes the folder. FakeAlertView and
 * FakeFileService keep alerts and files in memory, so tests can read back what was shown or saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AutoMapper;
using Envoc.Core.Common.Commands;
using Envoc.Core.Common.Mediator;
using Envoc.Core.Common.PubSub;
using Envoc.Core.Common.Queries;
using SimpleInjector;
using Xunit;
using Cysarex.Pregnancy.Mobile.Core.Caching;
using Cysarex.Pregnancy.Mobile.Core.Configuration;
using Cysarex.Pregnancy.Mobile.Core.Data;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Core.Mediator;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;

// App holds static state (resolver, user, mapper): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CysarexPregnancy.Tests
{
    /// <summary>
    /// Core as the app sets it up: SimpleInjectorCoreConfiguration plus the registrations the app adds, on SQLite files
    /// in a new temp folder, and App.Configure before the first resolve. Each test makes its own.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        public TestApp()
        {
            // The GUID in "N" format is 32 hex digits with no dashes, so each TestApp gets its own
            // folder and its own database files.
            Folder = Path.Combine(Path.GetTempPath(), "cysarex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);

            var assemblies = new[] { typeof(App).Assembly };
            Container = new Container();
            SimpleInjectorCoreConfiguration.Configure(Container, assemblies);
            // Registered as singletons, so every handler in one container shares one data file and
            // one cache file.
            Container.RegisterSingleton<IDbContext>(() => new DataContext(Path.Combine(Folder, "data.db"), null));
            Container.RegisterSingleton<ICacheContext>(() => new CacheContext(Path.Combine(Folder, "cache.db"), null));
            Container.RegisterSingleton<IMessenger, Messenger>();
            // An IMediator request is answered with whatever the container returns for
            // IAsyncMediator, so both interfaces reach the same handlers.
            Container.RegisterSingleton<IMediator>(() => Container.GetInstance<IAsyncMediator>());
            Container.Register<ILogger>(() => Container.GetInstance<IRollingAppCenterLogger>());
            Container.RegisterInstance<IAlertView>(Alerts);
            Container.RegisterInstance<IFileService>(Files);
            // Handlers and empty states are found by scanning the App assembly; the open generic
            // cache query handler is then added to the IQueryHandler registrations on its own.
            Container.Register(typeof(ICommandHandler<>), assemblies);
            Container.Register(typeof(ICommandHandler<,>), assemblies);
            Container.Register(typeof(IQueryHandler<,>), assemblies);
            Container.Register(typeof(IQueryHandler<,>), typeof(GetItemFromCacheQueryHandler<>));
            Container.Register(typeof(IEmptyState<>), assemblies);

            // AutoMapper's configuration is static, so it is reset before App.Configure sets it up
            // again for this container.
            Mapper.Reset();
            // Container.GetInstance is passed as App's resolver, so App.Resolve in the tests
            // reaches this container.
            App.Configure(Container.GetInstance<IRollingAppCenterLogger>(), null, Container.GetInstance, Platform.Android, Folder);
        }

        public Container Container { get; }
        public string Folder { get; }
        public FakeAlertView Alerts { get; } = new FakeAlertView();
        public FakeFileService Files { get; } = new FakeFileService();

        /// <summary>
        /// These properties resolve from the container on every access and are not cached.
        /// </summary>
        public IAsyncMediator Mediator => Container.GetInstance<IAsyncMediator>();
        public IDbContext Db => Container.GetInstance<IDbContext>();
        public IMessenger Messenger => Container.GetInstance<IMessenger>();

        /// <summary>Records every message of type T published from now on.</summary>
        public List<T> Record<T>()
        {
            // The list is locked on each add because a message may be published from another
            // thread.
            var received = new List<T>();
            Messenger.Subscribe<T>(this, x => { lock (received) received.Add(x); });
            return received;
        }

        public void Dispose()
        {
            Container.Dispose();
            // An IOException while deleting is swallowed, so a file still in use cannot fail the
            // test; the folder may then stay behind.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    public class FakeAlertView : IAlertView
    {
        public List<string> Shown { get; } = new List<string>();
        /// <summary>
        /// Only the message is recorded; titles and buttons are dropped.
        /// </summary>
        public void Show(string title, string message, string cancelTitle = "OK", params string[] otherButtons) => Shown.Add(message);
        public void ShowError(string message, string cancelTitle = "OK") => Shown.Add(message);
    }

    public class FakeFileService : IFileService
    {
        public Dictionary<string, string> Files { get; } = new Dictionary<string, string>();
        public void SaveToFile(string filename, string contents) => Files[filename] = contents;
        /// <summary>
        /// A file that was never saved reads as null instead of throwing.
        /// </summary>
        public string GetFileContents(string filename) => Files.TryGetValue(filename, out var contents) ? contents : null;
    }
}

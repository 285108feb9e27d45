/*
 * Holds process-wide static state: a type resolver, a connectivity flag, loggers, platform info,
 * the current user, and the in-progress state of the kick counter, contraction, pump and feeding
 * tools. Configure must run first. It wires the resolver and loggers, seeds IsOnline and keeps it
 * current through a connectivity event, and then sets up the JSON and AutoMapper configuration.
 * After that, Resolve<T> looks up services through the stored delegate.
 */
using Plugin.Connectivity;
using System;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.ContractionTimer;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.Feeding;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.KickCounter;
using Cysarex.Pregnancy.Mobile.Core.Features.Tools.PumpTracker;
using Cysarex.Pregnancy.Mobile.Core.Logging;
using Cysarex.Pregnancy.Mobile.Core.PlatformServices;
using Cysarex.Pregnancy.Mobile.Core.Configuration;

public static class App
{
    /// <summary>
    /// Only Configure sets this, so it stays null until then and Resolve throws.
    /// </summary>
    private static Func<Type, object> Resolver;

    public static bool IsOnline { get; set; }
    public static Platform Platform { get; set; }
    public static IRollingAppCenterLogger Logger { get; set; }
    public static IAnalyticsLogger Analytics { get; set; }
    public static UserInfo User { get; set; }
    public static string DocumentsDirectory { get; set; }
    public static KickCounterSession KickCounterSession { get; set; }
    public static ContractionSession ContractionSession { get; set; }
    public static PumpTrackerSession PumpTrackerSession { get; set; }
    public static FeedingSession FeedingSession { get; set; }
    public static string PumpTrackerTime { get; set; }
    public static bool PumpTrackerPaused { get; set; }
    public static DateTime PumpTrackerDate { get; set; }

    public static string FeedingLogTime { get; set; }
    public static bool FeedingLogPaused { get; set; }
    public static DateTime FeedingLogDate { get; set; }
    public static TimeSpan FeedingLogLeftTime { get; set; }
    public static TimeSpan FeedingLogRightTime { get; set; }

    public static void Configure(IRollingAppCenterLogger logger, IAnalyticsLogger analyticsLogger, Func<Type, object> resolver, Platform platform, string documentsDirectory)
    {
        Resolver = resolver;
        Logger = logger;
        Analytics = analyticsLogger;
        IsOnline = CrossConnectivity.Current.IsConnected;
        // ApiService reads this flag before every request to choose between the cache, an offline
        // alert and the network.
        CrossConnectivity.Current.ConnectivityChanged += (sender, args) => IsOnline = args.IsConnected;
        Platform = platform;
        User = new UserInfo();
        DocumentsDirectory = documentsDirectory;
        JsonConfiguration.Configure();
        AutoMapperConfiguration.Configure();
    }

    public static T Resolve<T>()
    {
        // The cast applies to whatever the delegate returns, so a resolver that hands back the
        // wrong type fails here with an InvalidCastException.
        return (T) Resolver(typeof (T));
    }
}

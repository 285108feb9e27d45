/*
 * Publishes the Android application object to AppState at process start, before base startup runs.
 */
using System;

using Android.App;
using android = Android;
using Android.Runtime;
using Android.Util;
using Android.Widget;

using Cysarex.Pregnancy.Shared;
using Cysarex.Pregnancy.Mobile.Droid.Configuration;

namespace Cysarex.Pregnancy.Mobile.Droid.PlatformComponents
{
    public class CoreApplication : Application
    {
        /// <summary>
        /// The runtime calls this constructor when it wraps the Java-created application instance.
        /// </summary>
        public CoreApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            // Assigned before base.OnCreate, so code that runs during base startup can read
            // AppState.Application.
            AppState.Application = this; 

            base.OnCreate();
        }
    }
}

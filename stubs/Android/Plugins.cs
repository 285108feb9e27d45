// Stands in for the Android-bound plugins: Plugin.Media (camera/gallery give a picture file from the device's folder),
// Plugin.LocalNotifications (records what is scheduled/cancelled), Plugin.CurrentActivity, Firebase.Analytics (records events).
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Plugin.Media.Abstractions
{
	public enum PhotoSize { Small, Medium, Large, Full, Custom, MaxWidthHeight }

	public class StoreMediaOptions
	{
		public string Directory { get; set; }
		public string Name { get; set; }
	}

	public class StoreCameraMediaOptions : StoreMediaOptions
	{
		public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
		public int CompressionQuality { get; set; } = 100;
	}

	public class PickMediaOptions
	{
		public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
		public int CompressionQuality { get; set; } = 100;
	}

	public sealed class MediaFile : IDisposable
	{
		public MediaFile(string path) { Path = path; }
		public string Path { get; }
		public string AlbumPath => Path;
		public Stream GetStream() => File.OpenRead(Path);
		public void Dispose() { }
	}

	public interface IMedia
	{
		Task<bool> Initialize();
		bool IsCameraAvailable { get; }
		bool IsTakePhotoSupported { get; }
		bool IsPickPhotoSupported { get; }
		Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default(CancellationToken));
		Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default(CancellationToken));
	}
}

namespace Plugin.Media
{
	using Plugin.Media.Abstractions;

	public static class CrossMedia
	{
		public static IMedia Current { get; } = new MediaImplementation();
	}

	/// <summary>The "camera" and "gallery": copy AndroidHost.MediaPicture (or a small built-in PNG) into the app's picture folder.</summary>
	sealed class MediaImplementation : IMedia
	{
		// an 8x6 PNG
		const string BuiltIn = "iVBORw0KGgoAAAANSUhEUgAAAAgAAAAGCAIAAABxZ0isAAAAEUlEQVR42mN4Nm0LVsQwkBIAzrhpAcDvbkQAAAAASUVORK5CYII=";
		int count;
		public Task<bool> Initialize() => Task.FromResult(true);
		/// <summary>
		/// Always true here, whatever the device, unlike the plugin, which reports whether the
		/// device has a camera.
		/// </summary>
		public bool IsCameraAvailable => true;
		public bool IsTakePhotoSupported => true;
		public bool IsPickPhotoSupported => true;

		/// <summary>
		/// Photo size, compression quality and the token are ignored, so the picture is copied
		/// unchanged, whereas the plugin resizes and compresses it.
		/// </summary>
		public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default(CancellationToken)) =>
			Task.FromResult(Produce(Path.Combine("files", "Pictures", options?.Directory ?? ""), options?.Name));
		public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null, CancellationToken token = default(CancellationToken)) =>
			Task.FromResult(Produce("cache", null));

		/// <summary>The picture lands in the app's folder on the shared storage, as the plugin puts it.</summary>
		MediaFile Produce(string folder, string name)
		{
			var source = AndroidHost.MediaPicture;
			if (source == "") return null;
			var dir = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "Android", "data", AndroidHost.Application?.PackageName ?? "app", folder);
			Directory.CreateDirectory(dir);
			var ext = source == null ? ".png" : Path.GetExtension(source);
			var path = Path.Combine(dir, name ?? $"IMG_{DateTime.Now:yyyyMMdd_HHmmss}_{Interlocked.Increment(ref count)}{ext}");
			if (source == null) File.WriteAllBytes(path, Convert.FromBase64String(BuiltIn)); else File.Copy(source, path, true);
			return new MediaFile(path);
		}
	}
}

namespace Plugin.LocalNotifications.Abstractions
{
	public interface ILocalNotifications
	{
		void Show(string title, string body, int id = 0);
		void Show(string title, string body, int id, DateTime notifyTime);
		void Cancel(int id);
	}
}

namespace Plugin.LocalNotifications
{
	using Plugin.LocalNotifications.Abstractions;

	public static class CrossLocalNotifications
	{
		public static ILocalNotifications Current { get; } = new LocalNotificationsImplementation();
	}

	/// <summary>Records each notification shown or scheduled in AndroidHost.Notifications (by id); Cancel removes it.</summary>
	public class LocalNotificationsImplementation : ILocalNotifications
	{
		public static int NotificationIconId { get; set; }
		public void Show(string title, string body, int id = 0) => Put(title, body, id, null);
		public void Show(string title, string body, int id, DateTime notifyTime) => Put(title, body, id, notifyTime);
		public void Cancel(int id) { lock (AndroidHost.Notifications) AndroidHost.Notifications.Remove(id); }
		/// <summary>
		/// Only records the notification; nothing is posted to the device's notification tray as
		/// the plugin does.
		/// </summary>
		static void Put(string title, string body, int id, DateTime? when)
		{
			lock (AndroidHost.Notifications) AndroidHost.Notifications[id] = new ScheduledNotification { Id = id, Title = title, Body = body, NotifyTime = when };
		}
	}
}

namespace Plugin.CurrentActivity
{
	public interface ICurrentActivity
	{
		Activity Activity { get; set; }
		Context AppContext { get; }
		void Init(Application application, Bundle bundle);
	}

	public static class CrossCurrentActivity
	{
		public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();
	}

	sealed class CurrentActivityImplementation : ICurrentActivity
	{
		public Activity Activity { get; set; }
		public Context AppContext => AndroidHost.Application;
		/// <summary>
		/// Registers no activity lifecycle callbacks, unlike the plugin, so Activity changes only
		/// when something sets it.
		/// </summary>
		public void Init(Application application, Bundle bundle) { }
	}
}

namespace Firebase.Analytics
{
	/// <summary>Records each event in AndroidHost.AnalyticsLog.</summary>
	public sealed class FirebaseAnalytics : Java.Lang.Object
	{
		static readonly FirebaseAnalytics instance = new FirebaseAnalytics();
		public static FirebaseAnalytics GetInstance(Context context) => instance;
		static void Log(string entry) { lock (AndroidHost.AnalyticsLog) AndroidHost.AnalyticsLog.Add(entry); }
		public void LogEvent(string name, Bundle parameters) => Log("event " + name + (parameters == null ? "" : " " + parameters));
		public void SetCurrentScreen(Activity activity, string screenName, string screenClassOverride) => Log("screen " + screenName);
		public void SetUserProperty(string name, string value) => Log("user " + name + "=" + value);
	}
}

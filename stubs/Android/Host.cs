// Stands in for the Android host: the process, its UI looper and the activity manager, which Android itself provides.
// AndroidHost is the stand-in's own control surface for the text device and the tests (not an Android API).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android.Runtime
{
	/// <summary>The UI looper: one queue that RunOnUiThread, handlers, async continuations and lifecycle work post to.</summary>
	public sealed class UiDispatcher : SynchronizationContext
	{
		readonly object gate = new object();
		readonly Queue<Action> queue = new Queue<Action>();
		int operations, delayed;
		Thread pumping;

		public bool IsUiThread => Thread.CurrentThread == pumping;
		public int PendingOperations => operations;
		public int Queued { get { lock (gate) return queue.Count; } }

		public void Post(Action action) { lock (gate) { queue.Enqueue(action); Monitor.PulseAll(gate); } }
		public void PostDelayed(Action action, long ms)
		{
			Interlocked.Increment(ref delayed);
			System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(Math.Max(0, ms))).ContinueWith(_ => { Post(action); Interlocked.Decrement(ref delayed); });
		}
		public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));
		public override void Send(SendOrPostCallback d, object state)
		{
			if (IsUiThread) { d(state); return; }
			using (var done = new ManualResetEventSlim())
			{
				Post(() => { try { d(state); } finally { done.Set(); } });
				done.Wait();
			}
		}
		public override void OperationStarted() => Interlocked.Increment(ref operations);
		public override void OperationCompleted() => Interlocked.Decrement(ref operations);
		public override SynchronizationContext CreateCopy() => this;

		/// <summary>Runs what is queued (and what that queues) on the calling thread, which is the UI thread meanwhile.</summary>
		public int RunPending()
		{
			var previous = Current; var previousThread = pumping;
			pumping = Thread.CurrentThread; SetSynchronizationContext(this);
			int n = 0;
			try
			{
				while (true)
				{
					Action next;
					lock (gate) { if (queue.Count == 0) break; next = queue.Dequeue(); }
					n++;
					try { next(); } catch (Exception e) { AndroidHost.ReportError(e); }
				}
			}
			finally { pumping = previousThread; SetSynchronizationContext(previous); }
			return n;
		}

		static int BusyThreads()
		{
			ThreadPool.GetMaxThreads(out var mw, out var mio);
			ThreadPool.GetAvailableThreads(out var aw, out var aio);
			return mw - aw + (mio - aio);
		}

		internal int Baseline;
		/// <summary>What else keeps the UI busy (the host: a progress dialog on screen).</summary>
		public Func<bool> Busy;
		public void CaptureBaseline() => Baseline = BusyThreads();

		/// <summary>Pumps until nothing is queued, no async method of the app is pending, no pool thread is busy and
		/// nothing else is (Busy) for a quiet spell, or until maxMs. Returns false on timeout.</summary>
		public bool PumpUntilIdle(int maxMs, int quietMs = 60, int minMs = 0)
		{
			var sw = Stopwatch.StartNew();
			long quiet = -1;
			while (sw.ElapsedMilliseconds < maxMs)
			{
				if (RunPending() > 0) { quiet = -1; continue; }
				bool idle = sw.ElapsedMilliseconds >= minMs && Volatile.Read(ref operations) <= 0 && Volatile.Read(ref delayed) == 0 && BusyThreads() <= Baseline && Busy?.Invoke() != true;
				if (!idle) quiet = -1;
				else if (quiet < 0) quiet = sw.ElapsedMilliseconds;
				else if (sw.ElapsedMilliseconds - quiet >= quietMs) return true;
				lock (gate) if (queue.Count == 0) Monitor.Wait(gate, 5);
			}
			return false;
		}

		internal void Clear() { lock (gate) queue.Clear(); operations = 0; }
	}

	public sealed class ScheduledNotification
	{
		public int Id; public string Title, Body; public DateTime? NotifyTime;
		public override string ToString() => $"#{Id} {NotifyTime:yyyy-MM-dd HH:mm} {Title}: {Body}";
	}

	/// <summary>Stand-in host control: starts the app as Android does and exposes what a device shows and touches.</summary>
	public static class AndroidHost
	{
		/// <summary>The device's data folder for the app (as /data/data/{package}): shared_prefs, sdcard; the app's own documents
		/// (Environment.SpecialFolder.Personal) are its "files" folder.</summary>
		public static string DataDirectory { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-data");
		static string appDirectory;
		/// <summary>Folder holding the app's Resources/ and Assets/ (default: the app assembly's folder, not a shadow copy's).</summary>
		public static string AppDirectory
		{
			get => appDirectory ?? System.IO.Path.GetDirectoryName(new Uri((AppAssembly ?? typeof(AndroidHost).Assembly).CodeBase).LocalPath);
			set => appDirectory = value;
		}
		public static Assembly AppAssembly { get; private set; }
		public static readonly UiDispatcher Dispatcher = new UiDispatcher();
		/// <summary>The longest a command waits for the app to settle.</summary>
		public static int MaxWaitMs { get; set; } = 10000;
		public static Application Application { get; internal set; }

		internal static readonly List<Activity> stack = new List<Activity>();
		internal static readonly List<Dialog> dialogs = new List<Dialog>();
		public static IReadOnlyList<Activity> Activities => stack.ToArray();
		public static Activity TopActivity => stack.LastOrDefault(a => !a.IsFinishing) ?? stack.LastOrDefault();
		/// <summary>Shown dialogs of the top activity, bottom to top.</summary>
		public static IReadOnlyList<Dialog> Dialogs { get { var top = TopActivity; lock (dialogs) return dialogs.Where(d => d.IsShowing && (d.Owner == null || d.Owner == top)).ToArray(); } }
		public static Dialog TopDialog => Dialogs.LastOrDefault();
		/// <summary>Intents no activity of the app handles (browser, dialer, mail, share, store): recorded, not run.</summary>
		public static readonly List<Intent> StartedIntents = new List<Intent>();
		public static readonly SortedDictionary<int, ScheduledNotification> Notifications = new SortedDictionary<int, ScheduledNotification>();
		public static readonly List<string> AnalyticsLog = new List<string>();
		public static readonly List<Exception> Errors = new List<Exception>();
		/// <summary>Picture file the camera/gallery returns; null: a small built-in image; "": the user cancels.</summary>
		public static string MediaPicture { get; set; }

		public static void ReportError(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			lock (Errors) Errors.Add(e);
		}

		public static void Init(Assembly app)
		{
			AppAssembly = app;
			AppResources.Init(app);
			LayoutInflater.Forget();
			Android.Content.Res.Resources.package = null;
			Dispatcher.Busy = () => Dialogs.Any(d => d is ProgressDialog);
			Directory.CreateDirectory(DataDirectory);
			Dispatcher.CaptureBaseline();
		}

		/// <summary>Starts the process as Android does: the [Application] class (OnCreate), then the MainLauncher activity.</summary>
		public static void Start(Assembly app)
		{
			Init(app);
			Run(() => { CreateApplication(); LaunchMainLauncher(); });
			// a launcher without history (a splash) hands over to the next screen once its work, network included, is done
			var launcher = TopActivity;
			var waited = Stopwatch.StartNew();
			while (launcher != null && launcher.NoHistory && TopActivity == launcher && waited.ElapsedMilliseconds < MaxWaitMs)
				Wait(50);
		}

		public static Application CreateApplication()
		{
			var type = AppAssembly?.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
			Application = type == null ? new Application()
				: (Application)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, type.GetConstructor(Type.EmptyTypes) != null ? new object[0] : new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
			Application.OnCreate();
			return Application;
		}

		public static void LaunchMainLauncher()
		{
			var main = AppAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true)
				?? throw new InvalidOperationException("no MainLauncher activity");
			Launch(new Intent(Application, main));
		}

		/// <summary>Runs an action on the UI thread and pumps until the app is idle.</summary>
		public static bool Run(Action action) { Dispatcher.Post(action); return Dispatcher.PumpUntilIdle(MaxWaitMs); }
		public static bool PumpUntilIdle() => Dispatcher.PumpUntilIdle(MaxWaitMs);
		public static bool Wait(int ms) => Dispatcher.PumpUntilIdle(ms + MaxWaitMs, 40, ms);

		/// <summary>Forgets the running app (for a fresh start in the same process).</summary>
		public static void Reset()
		{
			Dispatcher.Clear();
			stack.Clear(); dialogs.Clear(); StartedIntents.Clear(); Notifications.Clear(); AnalyticsLog.Clear();
			lock (Errors) Errors.Clear();
			Application = null; Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = null;
			Android.Preferences.PreferenceManager.Forget();
		}

		// ---- activity manager ----
		internal static void StartActivity(Intent intent)
		{
			if (intent.ComponentType == null) { StartedIntents.Add(intent); return; }
			Dispatcher.Post(() => Launch(intent));
		}

		static void Launch(Intent intent)
		{
			var type = intent.ComponentType;
			var attr = type.GetCustomAttribute<ActivityAttribute>(false);
			Activity activity;
			try { activity = (Activity)Activator.CreateInstance(type, true); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			activity.Attach(Application, intent, attr);
			var previous = stack.LastOrDefault(a => a.State == Activity.Resumed);
			previous?.PerformPause();
			stack.Add(activity);
			activity.PerformCreate();
			if (!activity.IsFinishing) { activity.PerformStart(); activity.PerformResume(); }
			if (previous != null && !previous.IsFinishing && previous.NoHistory) previous.IsFinishing = true;
			if (previous != null && previous.State > Activity.Created) previous.PerformStop();
			Settle();
		}

		internal static void RequestSettle() => Dispatcher.Post(Settle);

		static void Settle()
		{
			var finishing = stack.Where(a => a.IsFinishing).ToList();
			foreach (var a in finishing) if (a.State == Activity.Resumed) a.PerformPause();
			var top = stack.LastOrDefault(a => !a.IsFinishing);
			if (top != null && top.State != Activity.Resumed)
			{
				if (top.State < Activity.Started) top.PerformStart();
				top.PerformResume();
			}
			foreach (var a in finishing)
			{
				if (a.State > Activity.Created) a.PerformStop();
				a.PerformDestroy();
				stack.Remove(a);
				foreach (var d in dialogs.Where(d => d.Owner == a).ToList()) dialogs.Remove(d);
			}
		}

		/// <summary>The back key: cancels the top dialog if it allows, else goes to the top activity.</summary>
		public static void Back()
		{
			var dialog = TopDialog;
			if (dialog != null) { if (dialog.Cancelable) dialog.Cancel(); return; }
			TopActivity?.OnBackPressed();
		}

		internal static Activity OwnerOf(Context context)
		{
			while (context != null)
			{
				if (context is Activity a) return a;
				context = (context as ContextWrapper)?.BaseContext;
			}
			return null;
		}

		// ---- what a device reads and touches ----
		public static string IdName(int id) => id == 0 || id == -1 ? null : AppResources.Name("Id", id);
		public static int IdOf(string name) => AppResources.Id("Id", name);
		public static string DrawableName(int id) => id == 0 ? null : AppResources.Name("Drawable", id);
		/// <summary>The drawable the app set as the view's background (SetBackgroundResource), by name.</summary>
		public static string BackgroundOf(View view) => view.Background is Android.Graphics.Drawables.ResourceDrawable r ? DrawableName(r.ResourceId) : null;
		public static string ImageOf(ImageView view) => view.ImageResource != 0 ? DrawableName(view.ImageResource) : view.Drawable is Android.Graphics.Drawables.BitmapDrawable b && b.Bitmap != null ? $"bitmap {b.Bitmap.Width}x{b.Bitmap.Height}" : null;
		public static string HtmlOf(WebView view) => view.Html;
		public static string UrlOf(WebView view) => view.Url;
		public static View CurrentPage(Android.Support.V4.View.ViewPager pager) => pager.CurrentPageView;

		/// <summary>The page's script calls the WebView's JavaScript interface (its [JavascriptInterface]/[Export] method) with one argument.</summary>
		public static bool CallJavascript(WebView view, string argument)
		{
			foreach (var entry in view.Interfaces)
			{
				var method = entry.Value.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.GetCustomAttribute<JavascriptInterfaceAttribute>() != null && m.GetParameters().Length == 1);
				if (method == null) continue;
				try { method.Invoke(entry.Value, new object[] { argument }); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
				return true;
			}
			return false;
		}

		/// <summary>Sets the date of the open date picker dialog and presses its OK button.</summary>
		public static bool PickDate(DateTime date)
		{
			var dialog = Dialogs.OfType<DatePickerDialog>().LastOrDefault();
			if (dialog == null) return false;
			dialog.DatePicker.UpdateDate(date.Year, date.Month - 1, date.Day);
			dialog.Press(DialogButtonType.Positive);
			return true;
		}

		/// <summary>Sets the time of the open time picker dialog and presses its OK button.</summary>
		public static bool PickTime(int hour, int minute)
		{
			var dialog = Dialogs.OfType<TimePickerDialog>().LastOrDefault();
			if (dialog == null) return false;
			dialog.TimePicker.Hour = hour; dialog.TimePicker.Minute = minute;
			dialog.Press(DialogButtonType.Positive);
			return true;
		}

		/// <summary>A touch on the view: reaches the nearest clickable view up its parents (or an adapter item).</summary>
		public static bool Tap(View view)
		{
			for (var v = view; v != null; v = v.Parent as View)
			{
				if (v.Parent is AdapterView list && !(v is AdapterView))
				{
					if (v.Clickable) { if (v.Enabled) v.PerformClick(); return v.Enabled; }
					int position = list.IndexOfChild(v);
					return list.PerformItemClick(v, position, list.Adapter?.GetItemId(position) ?? position);
				}
				if (v.Clickable) { if (v.Enabled) v.PerformClick(); return v.Enabled; }
			}
			return false;
		}
	}

	/// <summary>The app's resources: its Resource class (the R class) and the Resources/ folder beside it.</summary>
	internal static class AppResources
	{
		static Type resource;
		static readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
		static readonly Dictionary<string, int> extraIds = new Dictionary<string, int>();
		static Dictionary<string, string> values;
		static int nextId = 0x7f7f0000;

		public static void Init(Assembly app)
		{
			resource = app?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
			names.Clear(); values = null;
		}

		static Dictionary<int, string> Table(string kind)
		{
			if (names.TryGetValue(kind, out var table)) return table;
			table = new Dictionary<int, string>();
			var type = resource?.GetNestedType(kind);
			if (type != null)
				foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
				{
					var v = (int)f.GetValue(null);
					if (!table.ContainsKey(v)) table[v] = f.Name;
				}
			return names[kind] = table;
		}

		public static string Name(string kind, int id)
		{
			if (Table(kind).TryGetValue(id, out var n)) return n;
			if (kind == "Id") foreach (var e in extraIds) if (e.Value == id) return e.Key;
			return null;
		}

		/// <summary>A resource id by name; Android names are the lowercased field names.</summary>
		public static int Id(string kind, string name, bool create = false)
		{
			if (string.IsNullOrEmpty(name)) return 0;
			var type = resource?.GetNestedType(kind);
			var field = type?.GetField(name, BindingFlags.Public | BindingFlags.Static)
				?? type?.GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => f.Name.ToLowerInvariant() == name);
			if (field != null) return (int)field.GetValue(null);
			if (kind != "Id") return 0;
			lock (extraIds)
			{
				if (extraIds.TryGetValue(name, out var id)) return id;
				return create ? extraIds[name] = nextId++ : 0;
			}
		}

		public static string KindOf(string resourceType)
		{
			switch (resourceType)
			{
				case "anim": return "Animation";
				case "dimen": return "Dimension";
				case "attr": return "Attribute";
				case "bool": return "Boolean";
				default: return string.IsNullOrEmpty(resourceType) ? resourceType : char.ToUpperInvariant(resourceType[0]) + resourceType.Substring(1);
			}
		}

		public static string Folder => System.IO.Path.Combine(AndroidHost.AppDirectory, "Resources");

		/// <summary>The file of a resource: Resources/{folder}/{name}.{xml|axml|png|...}, name compared without case.</summary>
		public static string File(string folder, string name)
		{
			if (name == null) return null;
			var dirs = Directory.Exists(Folder) ? Directory.GetDirectories(Folder).Where(d => System.IO.Path.GetFileName(d).Split('-')[0].Equals(folder, StringComparison.OrdinalIgnoreCase)).OrderBy(d => d.Length) : Enumerable.Empty<string>();
			foreach (var dir in dirs)
				foreach (var file in Directory.GetFiles(dir))
					if (System.IO.Path.GetFileNameWithoutExtension(file).Equals(name, StringComparison.OrdinalIgnoreCase)) return file;
			return null;
		}

		public static XElement Xml(string folder, int id, string kind)
		{
			var name = Name(kind, id);
			var path = File(folder, name) ?? throw new Android.Content.Res.Resources.NotFoundException($"{folder} resource 0x{id:x8} ({name ?? "no such id in Resource." + kind})");
			return XDocument.Load(path).Root;
		}

		/// <summary>A value from Resources/values*/*.xml by type and name (color, string, dimen, ...).</summary>
		public static string Value(string type, string name)
		{
			if (values == null)
			{
				var all = new Dictionary<string, string>();
				if (Directory.Exists(Folder))
					foreach (var dir in Directory.GetDirectories(Folder, "values*").OrderByDescending(d => d.Length))
						foreach (var file in Directory.GetFiles(dir, "*.xml"))
							try
							{
								foreach (var e in XDocument.Load(file).Root.Elements())
								{
									var t = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
									if ((string)e.Attribute("name") is string n) all[t + "/" + n] = e.Value;
								}
							}
							catch (Exception) { }
				values = all;
			}
			return values.TryGetValue(type + "/" + name, out var v) ? v : null;
		}

		/// <summary>An attribute value with "@string/x" style references resolved.</summary>
		public static string Resolve(string value)
		{
			for (int depth = 0; value != null && value.StartsWith("@") && !value.StartsWith("@+") && depth < 5; depth++)
			{
				var parts = value.Substring(1).Split('/');
				if (parts.Length != 2 || parts[0].StartsWith("android:")) break;
				var v = Value(parts[0], parts[1]);
				if (v == null) break;
				value = v;
			}
			return value;
		}

		public static string String(int id) => Value("string", Name("String", id) ?? "") is string s ? s : throw new Android.Content.Res.Resources.NotFoundException($"string resource 0x{id:x8}");

		public static Color Color(int id)
		{
			var name = Name("Color", id);
			var v = Resolve(name == null ? null : Value("color", name));
			if (v == null) throw new Android.Content.Res.Resources.NotFoundException($"color resource 0x{id:x8} ({name})");
			return Android.Graphics.Color.ParseColor(v.Trim());
		}
	}
}

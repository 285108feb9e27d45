// Stands in for the Android host: Android.Content, Android.OS, Android.Net, Android.Preferences, Android.Util, Android.Text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string LayoutInflaterService = "layout_inflater";
		public const string InputMethodService = "input_method";
		public abstract Res.Resources Resources { get; }
		public abstract Res.AssetManager Assets { get; }
		public abstract string PackageName { get; }
		public abstract Context ApplicationContext { get; }
		public abstract void StartActivity(Intent intent);
		public abstract Java.Lang.Object GetSystemService(string name);
		public string GetString(int resId) => Resources.GetString(resId);
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper(Context baseContext) { BaseContext = baseContext; }
		public Context BaseContext { get; private set; }
		internal void AttachBaseContext(Context context) => BaseContext = context;
		/// <summary>
		/// With no base context, this and the next three members fall back to the app's own
		/// objects. Android's ContextWrapper instead throws a NullPointerException when its base is
		/// null.
		/// </summary>
		public override Res.Resources Resources => BaseContext?.Resources ?? Res.Resources.App;
		public override Res.AssetManager Assets => BaseContext?.Assets ?? Res.AssetManager.App;
		public override string PackageName => BaseContext?.PackageName ?? Res.Resources.Package;
		public override Context ApplicationContext => BaseContext?.ApplicationContext ?? AndroidHost.Application;
		/// <summary>
		/// This goes straight to the host rather than through BaseContext. Android's ContextWrapper
		/// forwards startActivity to its base context.
		/// </summary>
		public override void StartActivity(Intent intent) => AndroidHost.StartActivity(intent);
		public override Java.Lang.Object GetSystemService(string name) =>
			name == LayoutInflaterService ? Views.LayoutInflater.From(this) : BaseContext?.GetSystemService(name);
	}

	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}

	public interface IDialogInterface { void Cancel(); void Dismiss(); }
	public interface IDialogInterfaceOnDismissListener { void OnDismiss(IDialogInterface dialog); }

	[Flags]
	public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x4000000, ClearTask = 0x8000, NoHistory = 0x40000000, GrantReadUriPermission = 1 }

	public class Intent : Java.Lang.Object, OS.IParcelable
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		public Intent() { }
		/// <summary>
		/// The context argument is ignored and only the type is kept. Android builds a component
		/// name from the context's package and the class.
		/// </summary>
		public Intent(Context packageContext, Type type) { ComponentType = type; }
		public Intent(string action) { Action = action; }
		public Intent(string action, Net.Uri uri) { Action = action; Data = uri; }

		internal Type ComponentType;
		public string Action { get; set; }
		public Net.Uri Data { get; set; }
		public string Type { get; private set; }
		public ActivityFlags Flags { get; private set; }
		public OS.Bundle Extras { get; } = new OS.Bundle();

		public Intent SetType(string type) { Type = type; return this; }
		public Intent SetDataAndType(Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		public Intent PutExtra(string name, string value) { Extras.Put(name, value); return this; }
		public Intent PutExtra(string name, string[] value) { Extras.Put(name, value); return this; }
		public Intent PutExtra(string name, int value) { Extras.Put(name, value); return this; }
		public Intent PutExtra(string name, bool value) { Extras.Put(name, value); return this; }
		public Intent PutExtra(string name, OS.IParcelable value) { Extras.Put(name, value); return this; }
		public Intent PutParcelableArrayListExtra(string name, IList<OS.IParcelable> value) { Extras.Put(name, value.ToList()); return this; }
		public string GetStringExtra(string name) => Extras.Get(name) as string;
		public int GetIntExtra(string name, int defaultValue) => Extras.Get(name) is int i ? i : defaultValue;
		public bool GetBooleanExtra(string name, bool defaultValue) => Extras.Get(name) is bool b ? b : defaultValue;
		public static Intent CreateChooser(Intent target, string title) =>
			new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

		public override string ToString()
		{
			var parts = new List<string> { ComponentType?.Name ?? Action };
			if (Data != null) parts.Add(Data.ToString());
			if (Type != null) parts.Add("type=" + Type);
			parts.AddRange(Extras.Keys.Select(k => k + "=" + Show(Extras.Get(k))));
			return string.Join(" ", parts);
		}
		static string Show(object v) => v is Intent i ? "{" + i + "}" : v is System.Collections.IEnumerable e && !(v is string) ? "[" + string.Join(", ", e.Cast<object>()) + "]" : v?.ToString();
	}

	public interface ISharedPreferences
	{
		string GetString(string key, string defValue);
		bool Contains(string key);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor Remove(string key);
		ISharedPreferencesEditor Clear();
		void Apply();
		bool Commit();
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}

namespace Android.Content.Res
{
	using Android.Graphics;
	using Android.Util;

	public class Resources : Java.Lang.Object
	{
		internal static readonly Resources App = new Resources();
		internal static string package;
		/// <summary>The app's AndroidManifest.xml beside its Resources (or in Properties/), null if there is none.</summary>
		internal static string Manifest => new[] { "AndroidManifest.xml", "Properties/AndroidManifest.xml" }
			.Select(f => global::System.IO.Path.Combine(AndroidHost.AppDirectory, f)).FirstOrDefault(File.Exists);
		internal static string Package
		{
			get
			{
				if (package != null) return package;
				if (Manifest is string p && (string)XDocument.Load(p).Root.Attribute("package") is string name) return package = name;
				return package = (AndroidHost.AppAssembly?.GetTypes().FirstOrDefault(t => t.Name == "Resource")?.Namespace ?? "app").ToLowerInvariant();
			}
		}

		public class NotFoundException : Exception { public NotFoundException(string message) : base(message) { } }

		/// <summary>
		/// System is a separate instance, but every lookup below reads the app's resources through
		/// AppResources, so it answers the same as App. Android's system resources hold only
		/// framework resources.
		/// </summary>
		public static Resources System { get; } = new Resources();
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

		public int GetIdentifier(string name, string defType, string defPackage)
		{
			var slash = name.IndexOf('/');
			// defPackage is never used, and any "package:" part before the type is dropped.
			// Android resolves the name within the given package.
			if (slash > 0) { defType = name.Substring(0, slash).Split(':').Last(); name = name.Substring(slash + 1); }
			return AppResources.Id(AppResources.KindOf(defType), name);
		}
		public string GetText(int id) => AppResources.String(id);
		public string GetString(int id) => AppResources.String(id);
		public Color GetColor(int id) => AppResources.Color(id);
		public Color GetColor(int id, Theme theme) => AppResources.Color(id);
		/// <summary>
		/// Only Id and Drawable names are searched. Android returns the entry name for any resource
		/// type.
		/// </summary>
		public string GetResourceEntryName(int id) => AppResources.Name("Id", id) ?? AppResources.Name("Drawable", id) ?? throw new NotFoundException($"0x{id:x8}");

		public class Theme : Java.Lang.Object { }
	}

	public class AssetManager : Java.Lang.Object
	{
		internal static readonly AssetManager App = new AssetManager();
		internal static string PathOf(string file) => System.IO.Path.Combine(AndroidHost.AppDirectory, "Assets", file);
		public Stream Open(string fileName) => File.OpenRead(PathOf(fileName));
		public string[] List(string path) => Directory.Exists(PathOf(path)) ? Directory.GetFileSystemEntries(PathOf(path)).Select(System.IO.Path.GetFileName).ToArray() : new string[0];
	}
}

namespace Android.OS
{
	public interface IParcelable { }

	public class Bundle : Java.Lang.Object, IParcelable
	{
		readonly Dictionary<string, object> map = new Dictionary<string, object>();
		internal void Put(string key, object value) => map[key] = value;
		internal object Get(string key) => map.TryGetValue(key, out var v) ? v : null;
		internal IEnumerable<string> Keys => map.Keys;
		public bool ContainsKey(string key) => map.ContainsKey(key);
		public void PutString(string key, string value) => map[key] = value;
		public string GetString(string key) => Get(key) as string;
		public string GetString(string key, string defaultValue) => Get(key) as string ?? defaultValue;
		public void PutInt(string key, int value) => map[key] = value;
		public int GetInt(string key, int defaultValue = 0) => Get(key) is int i ? i : defaultValue;
		public void PutBoolean(string key, bool value) => map[key] = value;
		public bool GetBoolean(string key, bool defaultValue = false) => Get(key) is bool b ? b : defaultValue;
		public override string ToString() => "{" + string.Join(", ", map.Select(p => p.Key + "=" + p.Value)) + "}";
	}

	public static class Environment
	{
		/// <summary>The device's shared storage: a folder inside the device's data folder.</summary>
		public static Java.IO.File ExternalStorageDirectory
		{
			get { var p = System.IO.Path.Combine(AndroidHost.DataDirectory, "sdcard"); Directory.CreateDirectory(p); return new Java.IO.File(p); }
		}
	}
}

namespace Android.OS.Storage
{
	public class StorageManager : Java.Lang.Object { }
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object, OS.IParcelable
	{
		readonly string text;
		Uri(string text) { this.text = text; }
		public static Uri Parse(string uriString) => new Uri(uriString);
		public string Scheme => text.IndexOf(':') is int i && i > 0 ? text.Substring(0, i) : null;
		public override string ToString() => text;
	}
}

namespace Android.Preferences
{
	using Android.Content;

	public static class PreferenceManager
	{
		static SharedPreferences defaults;
		internal static void Forget() => defaults = null;

		/// <summary>Kept as Android keeps it: shared_prefs/{package}_preferences.xml in the data folder.</summary>
		public static ISharedPreferences GetDefaultSharedPreferences(Context context)
		{
			var path = System.IO.Path.Combine(AndroidHost.DataDirectory, "shared_prefs", context.PackageName + "_preferences.xml");
			if (defaults == null || defaults.Path != path) defaults = new SharedPreferences(path);
			return defaults;
		}

		sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
		{
			public readonly string Path;
			readonly Dictionary<string, string> map = new Dictionary<string, string>();
			public SharedPreferences(string path)
			{
				Path = path;
				if (File.Exists(path))
					foreach (var e in XDocument.Load(path).Root.Elements("string")) map[(string)e.Attribute("name")] = e.Value;
			}
			public string GetString(string key, string defValue) { lock (map) return map.TryGetValue(key, out var v) ? v : defValue; }
			public bool Contains(string key) { lock (map) return map.ContainsKey(key); }
			public ISharedPreferencesEditor Edit() => new Editor(this);

			void Write(List<Action<Dictionary<string, string>>> changes)
			{
				lock (map)
				{
					foreach (var change in changes) change(map);
					Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
					new XDocument(new XElement("map", map.Select(p => new XElement("string", new XAttribute("name", p.Key), p.Value)))).Save(Path);
				}
			}

			sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
			{
				readonly SharedPreferences owner;
				readonly List<Action<Dictionary<string, string>>> changes = new List<Action<Dictionary<string, string>>>();
				public Editor(SharedPreferences owner) { this.owner = owner; }
				public ISharedPreferencesEditor PutString(string key, string value) { changes.Add(m => { if (value == null) m.Remove(key); else m[key] = value; }); return this; }
				public ISharedPreferencesEditor Remove(string key) { changes.Add(m => m.Remove(key)); return this; }
				public ISharedPreferencesEditor Clear() { changes.Insert(0, m => m.Clear()); return this; }
				/// <summary>
				/// This writes to disk at once on the calling thread, while Android's apply updates
				/// memory and writes in the background. The change list is never cleared, so a
				/// later Apply or Commit on this editor replays earlier edits, which Android drops
				/// after each commit.
				/// </summary>
				public void Apply() => owner.Write(changes);
				/// <summary>
				/// This always returns true, while Android returns false when the write fails; here
				/// an I/O error throws instead.
				/// </summary>
				public bool Commit() { owner.Write(changes); return true; }
			}
		}
	}
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public class DisplayMetrics : Java.Lang.Object
	{
		/// <summary>
		/// These are fixed values for a 1080x1920, 480 dpi screen at density 3, where Android fills
		/// them from the device's display.
		/// </summary>
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
		public float Density { get; set; } = 3f;
		public float ScaledDensity { get; set; } = 3f;
		public float Xdpi { get; set; } = 480f;
		public float Ydpi { get; set; } = 480f;
	}

	public interface IAttributeSet
	{
		int AttributeCount { get; }
		string GetAttributeName(int index);
		string GetAttributeValue(int index);
		string GetAttributeValue(string namespaceUri, string name);
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, NumberFlagDecimal = 0x2000, TextVariationEmailAddress = 0x20, TextVariationPassword = 0x80 }

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs(string editable) { Editable = editable; }
		public string Editable { get; }
	}
}

// Namespaces the app imports without using a member of them.
namespace Android.Database { public interface ICursor { } }
namespace Android.Provider { public static class MediaStore { } }
namespace Android.Print { public class PrintManager : Java.Lang.Object { } }
namespace Android.Icu.Util { public class ULocale : Java.Lang.Object { } }
namespace Android.Views.InputMethods { public class InputMethodManager : Java.Lang.Object { } }
namespace Android.Graphics.Pdf { public class PdfDocument : Java.Lang.Object { } }
namespace Android.Graphics.Drawables.Shapes { public class RectShape : Java.Lang.Object { } }

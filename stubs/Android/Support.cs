// Stands in for the Android host: the support libraries (Android.Support.V4 fragments/ViewPager/FileProvider, V7 AppCompat,
// Design TabLayout).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
	public class Fragment : FragmentCore
	{
		public FragmentActivity Activity => HostActivity as FragmentActivity;
		public FragmentManager FragmentManager => (FragmentManager)Manager;
		public FragmentManager ChildFragmentManager => (FragmentManager)Children;
		public Fragment ParentFragment => ParentCore as Fragment;
		internal override FragmentManagerCore NewManager() => new FragmentManager();
	}

	public class DialogFragment : Fragment
	{
		public DialogFragment() { IsDialog = true; }
		public Dialog Dialog => DialogCore;
		public bool ShowsDialog { get => ShowsDialogCore; set => ShowsDialogCore = value; }
		public bool Cancelable { get => CancelableCore; set { CancelableCore = value; DialogCore?.SetCancelable(value); } }
		public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity, Theme);
		public void SetStyle(int style, int theme) { Style = style; Theme = theme; }
		public virtual void Show(FragmentManager manager, string tag) => ShowCore(manager, tag);
		public virtual int Show(FragmentTransaction transaction, string tag) => ShowCore(transaction, tag);
		public virtual void Dismiss() => DismissCore();
		/// <summary>
		/// Does the same as Dismiss here, while in the support library the two differ only in that
		/// this one commits the removal without the check that throws once the activity's state has
		/// been saved.
		/// </summary>
		public virtual void DismissAllowingStateLoss() => DismissCore();
		public virtual void OnDismiss(IDialogInterface dialog) { if (!ViewDestroyed) DismissCore(); }
		public virtual void OnCancel(IDialogInterface dialog) { }
		public override void OnStart() { base.OnStart(); ShowDialogCore(); }
		public override void OnStop() { base.OnStop(); DialogCore?.Hide(); }
		public override void OnDestroyView() { base.OnDestroyView(); DestroyDialogCore(); }
		internal override Dialog MakeDialog() => OnCreateDialog(null);
		internal override void DialogDismissed(IDialogInterface dialog) => OnDismiss(dialog);
		internal override void DialogCancelled(IDialogInterface dialog) => OnCancel(dialog);
	}

	public class FragmentManager : FragmentManagerCore
	{
		public const int PopBackStackInclusive = 1;
		public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
		public Fragment FindFragmentById(int id) => (Fragment)FindById(id);
		public Fragment FindFragmentByTag(string tag) => (Fragment)FindByTag(tag);
		public IList<Fragment> Fragments => AddedCore.Cast<Fragment>().ToList();
	}

	public class FragmentTransaction : FragmentTransactionCore
	{
		internal FragmentTransaction(FragmentManagerCore manager) : base(manager) { }
		public FragmentTransaction Add(int containerViewId, Fragment fragment) { Do(Cmd.Add, fragment, containerViewId); return this; }
		public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { Do(Cmd.Add, fragment, containerViewId, tag); return this; }
		public FragmentTransaction Add(Fragment fragment, string tag) { Do(Cmd.Add, fragment, 0, tag); return this; }
		public FragmentTransaction Replace(int containerViewId, Fragment fragment) { Do(Cmd.Replace, fragment, containerViewId); return this; }
		public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { Do(Cmd.Replace, fragment, containerViewId, tag); return this; }
		public FragmentTransaction Remove(Fragment fragment) { Do(Cmd.Remove, fragment); return this; }
		public FragmentTransaction Detach(Fragment fragment) { Do(Cmd.Detach, fragment); return this; }
		public FragmentTransaction Attach(Fragment fragment) { Do(Cmd.Attach, fragment); return this; }
		public FragmentTransaction Show(Fragment fragment) { Do(Cmd.Show, fragment); return this; }
		public FragmentTransaction Hide(Fragment fragment) { Do(Cmd.Hide, fragment); return this; }
		public FragmentTransaction AddToBackStack(string name) { ToBackStack(name); return this; }
		/// <summary>
		/// Both animation resources are ignored and nothing is recorded, whereas the support
		/// library keeps them for the fragments this transaction adds, removes, shows or hides.
		/// </summary>
		public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
		public int Commit() => CommitCore(false);
		/// <summary>
		/// This and CommitNowAllowingStateLoss pass the same argument to CommitCore as their plain
		/// forms, whereas in the support library they differ only in not throwing when the
		/// activity's state has already been saved.
		/// </summary>
		public int CommitAllowingStateLoss() => CommitCore(false);
		public void CommitNow() => CommitCore(true);
		public void CommitNowAllowingStateLoss() => CommitCore(true);
	}

	public class FragmentActivity : Android.App.Activity
	{
		FragmentManager support;
		public FragmentManager SupportFragmentManager => support ?? (support = (FragmentManager)Register(new FragmentManager()));
		public override void OnBackPressed()
		{
			if (support != null && support.PopBackStackImmediate()) return;
			base.OnBackPressed();
		}
	}

	/// <summary>Keeps each page's fragment, detaching it when its page leaves the pager's window.</summary>
	public abstract class FragmentPagerAdapter : V4.View.PagerAdapter
	{
		readonly FragmentManager manager;
		FragmentTransaction current;
		public FragmentPagerAdapter(FragmentManager fm) { manager = fm; }
		public abstract Fragment GetItem(int position);
		public virtual long GetItemId(int position) => position;

		public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
		{
			current = current ?? manager.BeginTransaction();
			var name = "android:switcher:" + container.Id + ":" + GetItemId(position);
			var fragment = manager.FindFragmentByTag(name);
			if (fragment != null) current.Attach(fragment);
			else current.Add(container.Id, fragment = GetItem(position), name);
			return fragment;
		}
		public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			current = current ?? manager.BeginTransaction();
			current.Detach((Fragment)@object);
		}
		/// <summary>
		/// No SetPrimaryItem override exists in this adapter, so the base's empty method runs,
		/// whereas the support library's FragmentPagerAdapter uses it to set the menu visibility
		/// and user-visible hint of the primary fragment.
		/// </summary>
		public override void FinishUpdate(ViewGroup container)
		{
			if (current == null) return;
			current.CommitNowAllowingStateLoss();
			current = null;
		}
		public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
	}

	/// <summary>Removes each page's fragment when its page leaves the pager's window.</summary>
	public abstract class FragmentStatePagerAdapter : V4.View.PagerAdapter
	{
		readonly FragmentManager manager;
		readonly Dictionary<int, Fragment> fragments = new Dictionary<int, Fragment>();
		FragmentTransaction current;
		public FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }
		public abstract Fragment GetItem(int position);

		public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
		{
			if (fragments.TryGetValue(position, out var fragment)) return fragment;
			current = current ?? manager.BeginTransaction();
			fragments[position] = fragment = GetItem(position);
			current.Add(container.Id, fragment);
			return fragment;
		}
		public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
		{
			current = current ?? manager.BeginTransaction();
			fragments.Remove(position);
			// The fragment is removed without saving its state, and SaveState stays the base's
			// null, whereas the support library's FragmentStatePagerAdapter keeps each removed
			// fragment's saved state and gives it back when that page is instantiated again.
			current.Remove((Fragment)@object);
		}
		public override void FinishUpdate(ViewGroup container)
		{
			if (current == null) return;
			current.CommitNowAllowingStateLoss();
			current = null;
		}
		public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
	}
}

namespace Android.Support.V4.Content
{
	public static class ContextCompat
	{
		public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
	}

	/// <summary>Content URIs for the app's files: the manifest's provider with the authority names its paths resource, whose
	/// roots are the files folder (files-path) and the app's files and cache folders on the shared storage
	/// (external-files-path, external-cache-path).</summary>
	public class FileProvider : Java.Lang.Object
	{
		const string Android = "{http://schemas.android.com/apk/res/android}";

		public static global::Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
		{
			var provider = System.Xml.Linq.XDocument.Load(global::Android.Content.Res.Resources.Manifest).Descendants("provider")
				.FirstOrDefault(p => ((string)p.Attribute(Android + "authorities")).Replace("${applicationId}", context.PackageName) == authority)
				?? throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
			var paths = ((string)provider.Element("meta-data").Attribute(Android + "resource")).Split('/')[1];
			var path = file.AbsolutePath;
			var external = System.IO.Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.Path, "Android", "data", context.PackageName);
			foreach (var root in System.Xml.Linq.XDocument.Load(AppResources.File("xml", paths)).Root.Elements())
			{
				// Only these three root tags are mapped, and any other, such as cache-path or
				// external-path, is skipped, while the support library's FileProvider maps those
				// too.
				var folder = root.Name.LocalName == "files-path" ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
					: root.Name.LocalName == "external-files-path" ? System.IO.Path.Combine(external, "files")
					: root.Name.LocalName == "external-cache-path" ? System.IO.Path.Combine(external, "cache")
					: null;
				if (folder == null) continue;
				folder = System.IO.Path.GetFullPath(System.IO.Path.Combine(folder, (string)root.Attribute("path"))).TrimEnd('/') + "/";
				// The first listed root that contains the file wins, whereas the support library's
				// FileProvider picks the matching root with the longest path.
				if (path.StartsWith(folder, StringComparison.Ordinal))
					return global::Android.Net.Uri.Parse($"content://{authority}/{Uri.EscapeDataString((string)root.Attribute("name"))}/"
						+ string.Join("/", path.Substring(folder.Length).Split('/').Select(Uri.EscapeDataString)));
			}
			throw new ArgumentException("Failed to find configured root that contains " + path);
		}
	}
}

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public const int PositionUnchanged = -1, PositionNone = -2;
		internal readonly List<ViewPager> Pagers = new List<ViewPager>();
		public abstract int Count { get; }
		public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException("Required method instantiateItem was not overridden");
		public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new NotSupportedException("Required method destroyItem was not overridden");
		public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);
		public virtual void StartUpdate(ViewGroup container) { }
		public virtual void FinishUpdate(ViewGroup container) { }
		public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }
		public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
		public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
		public virtual IParcelable SaveState() => null;
		public virtual void RestoreState(IParcelable state, Java.Lang.ClassLoader loader) { }
		public virtual void NotifyDataSetChanged() { foreach (var p in Pagers.ToList()) p.DataSetChanged(); }
	}

	/// <summary>Hosts the current page and its neighbours (OffscreenPageLimit each side), created in a layout pass after the adapter is set.</summary>
	public class ViewPager : ViewGroup
	{
		public ViewPager(Context context) : base(context) { }
		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

		PagerAdapter adapter;
		int current, limit = 1;
		bool populatePending, populated;
		readonly SortedDictionary<int, Java.Lang.Object> items = new SortedDictionary<int, Java.Lang.Object>();
		internal event Action Changed;

		public PagerAdapter Adapter
		{
			get => adapter;
			set
			{
				if (adapter != null)
				{
					adapter.Pagers.Remove(this);
					adapter.StartUpdate(this);
					foreach (var item in items) adapter.DestroyItem(this, item.Key, item.Value);
					adapter.FinishUpdate(this);
					items.Clear();
					current = 0;
				}
				adapter = value;
				populated = false;
				if (adapter != null) { adapter.Pagers.Add(this); RequestPopulate(); }
				Changed?.Invoke();
			}
		}
		public int CurrentItem { get => current; set => SetCurrentItem(value, true); }
		public int OffscreenPageLimit { get => limit; set { limit = Math.Max(1, value); if (populated) RequestPopulate(); } }
		public event EventHandler<PageSelectedEventArgs> PageSelected;
		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs(int position) { Position = position; }
			public int Position { get; }
		}

		/// <summary>
		/// smoothScroll is ignored and the page changes at once, without the animated scroll that
		/// the support library's ViewPager performs when it is true.
		/// </summary>
		public void SetCurrentItem(int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count <= 0) return;
			item = Math.Max(0, Math.Min(adapter.Count - 1, item));
			var changed = item != current;
			current = item;
			if (populated) Populate(); else RequestPopulate();
			if (changed) PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
			Changed?.Invoke();
		}

		void RequestPopulate()
		{
			if (populatePending) return;
			populatePending = true;
			AndroidHost.Dispatcher.Post(Populate);
		}

		void Populate()
		{
			populatePending = false;
			if (adapter == null) return;
			populated = true;
			int n = adapter.Count;
			current = Math.Max(0, Math.Min(n - 1, current));
			adapter.StartUpdate(this);
			foreach (var position in items.Keys.ToList())
				if (position < current - limit || position > current + limit || position >= n)
				{
					adapter.DestroyItem(this, position, items[position]);
					items.Remove(position);
				}
			for (int position = Math.Max(0, current - limit); position <= Math.Min(n - 1, current + limit); position++)
				if (!items.ContainsKey(position)) items[position] = adapter.InstantiateItem(this, position);
			if (items.TryGetValue(current, out var primary)) adapter.SetPrimaryItem(this, current, primary);
			adapter.FinishUpdate(this);
			Changed?.Invoke();
		}

		internal void DataSetChanged()
		{
			foreach (var item in items.ToList())
				if (adapter.GetItemPosition(item.Value) == PagerAdapter.PositionNone)
				{
					adapter.StartUpdate(this);
					adapter.DestroyItem(this, item.Key, item.Value);
					adapter.FinishUpdate(this);
					items.Remove(item.Key);
				}
			RequestPopulate();
		}

		internal Android.Views.View CurrentPageView =>
			adapter != null && items.TryGetValue(current, out var page)
				? Enumerable.Range(0, ChildCount).Select(GetChildAt).FirstOrDefault(v => adapter.IsViewFromObject(v, page)) : null;

		protected override LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
	}
}

namespace Android.Support.V7.Widget
{
	public class Toolbar : ViewGroup
	{
		public Toolbar(Context context) : base(context) { }
		public Toolbar(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { if (attrs is AttributeSet a) Title = a["title"]; }
		public string Title { get; set; }
	}
}

namespace Android.Support.V7.App
{
	using Toolbar = Android.Support.V7.Widget.Toolbar;

	public abstract class ActionBar : Java.Lang.Object
	{
		public abstract string Title { get; set; }
		public abstract void SetDisplayHomeAsUpEnabled(bool showHomeAsUp);
		public abstract void SetHomeButtonEnabled(bool enabled);
		public abstract void SetDisplayShowTitleEnabled(bool showTitle);
	}

	sealed class ToolbarActionBar : ActionBar
	{
		readonly Toolbar toolbar;
		bool showTitle = true;
		string title;
		public ToolbarActionBar(Toolbar toolbar, string title) { this.toolbar = toolbar; Title = title; }
		public override string Title { get => title; set { title = value; toolbar.Title = showTitle ? value : null; } }
		/// <summary>
		/// Both do nothing here, so the toolbar gets no up indicator as its navigation icon, unlike
		/// AppCompat, which sets one when home-as-up is enabled.
		/// </summary>
		public override void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
		public override void SetHomeButtonEnabled(bool enabled) { }
		public override void SetDisplayShowTitleEnabled(bool showTitle) { this.showTitle = showTitle; Title = title; }
	}

	public class AppCompatActivity : V4.App.FragmentActivity
	{
		public ActionBar SupportActionBar { get; private set; }
		public void SetSupportActionBar(Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ToolbarActionBar(toolbar, Title);
	}

	public class AppCompatDialog : Dialog
	{
		public AppCompatDialog(Context context) : base(context) { }
		public AppCompatDialog(Context context, int theme) : base(context, theme) { }
	}

	public class AlertDialog : AppCompatDialog
	{
		internal readonly AlertController Alert;
		protected AlertDialog(Context context) : this(context, 0) { }
		protected AlertDialog(Context context, int themeResId) : base(context, themeResId) { Alert = new AlertController(this, context); }
		public override void SetTitle(string title) { base.SetTitle(title); Alert.SetTitle(title); }
		public void SetMessage(string message) => Alert.SetMessage(message);
		public void SetView(View view) => Alert.SetView(view);
		public Button GetButton(int whichButton) => Alert.GetButton(whichButton);

		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly AlertParams p = new AlertParams();
			public Builder(Context context) { this.context = context; }
			/// <summary>
			/// themeResId is ignored, and Create builds the dialog with theme 0, while the support
			/// library's builder applies the given theme to the dialog it creates.
			/// </summary>
			public Builder(Context context, int themeResId) { this.context = context; }
			public Builder SetTitle(string title) { p.Title = title; return this; }
			public Builder SetMessage(string message) { p.Message = message; return this; }
			public Builder SetView(View view) { p.View = view; return this; }
			public Builder SetCancelable(bool cancelable) { p.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons.Add(Tuple.Create(DialogButtonType.Positive, text, handler)); return this; }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons.Add(Tuple.Create(DialogButtonType.Negative, text, handler)); return this; }
			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { p.Buttons.Add(Tuple.Create(DialogButtonType.Neutral, text, handler)); return this; }
			public AlertDialog Create() { var d = new AlertDialog(context); p.Apply(d, d.Alert); return d; }
			public AlertDialog Show() { var d = Create(); d.Show(); return d; }
		}
	}
}

namespace Android.Support.Design.Widget
{
	using Android.Support.V4.View;

	/// <summary>One tab view per page of the pager it is set up with; a tap on a tab selects that page.</summary>
	public class TabLayout : LinearLayout
	{
		public TabLayout(Context context) : base(context) { }
		public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

		ViewPager pager;
		public int TabCount => ChildCount;
		public int SelectedTabPosition => pager?.CurrentItem ?? -1;

		public void SetupWithViewPager(ViewPager viewPager) => SetupWithViewPager(viewPager, true);
		/// <summary>
		/// autoRefresh is ignored, and the tabs always follow the pager's Changed event, whereas in
		/// the support library false stops the tabs from following the adapter's data changes.
		/// </summary>
		public void SetupWithViewPager(ViewPager viewPager, bool autoRefresh)
		{
			if (pager != null) pager.Changed -= Refresh;
			pager = viewPager;
			if (pager != null) pager.Changed += Refresh;
			Refresh();
		}

		void Refresh()
		{
			var adapter = pager?.Adapter;
			var count = adapter?.Count ?? 0;
			// Tabs are rebuilt only when their count changes, so a page title that changes while
			// the count stays the same keeps its old text, whereas the support library repopulates
			// all tabs on each adapter data change when auto-refresh is on.
			if (ChildCount != count)
			{
				RemoveAllViews();
				for (int i = 0; i < count; i++)
				{
					var position = i;
					var tab = new TextView(Context) { Text = adapter.GetPageTitleFormatted(i)?.ToString() ?? "" };
					tab.Click += (s, e) => pager.SetCurrentItem(position, true);
					AddView(tab);
				}
			}
			for (int i = 0; i < ChildCount; i++) GetChildAt(i).Selected = i == pager?.CurrentItem;
		}
	}

	/// <summary>One item view per menu item (id = the item's id); a tap selects the item when NavigationItemSelected leaves Handled true.</summary>
	public class BottomNavigationView : LinearLayout
	{
		public BottomNavigationView(Context context) : base(context) { }
		public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			if (attrs is AttributeSet a && a["menu"] is string menu) InflateMenu(AppResources.Id("Menu", menu.Substring(menu.IndexOf('/') + 1)));
		}

		Menu menu;
		public IMenu Menu => menu;
		public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;
		public class NavigationItemSelectedEventArgs : EventArgs
		{
			public NavigationItemSelectedEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
			public bool Handled { get; set; }
			public IMenuItem Item { get; }
		}

		public void InflateMenu(int resId)
		{
			menu = new Menu(resId);
			RemoveAllViews();
			foreach (var item in menu.Items)
			{
				var view = new TextView(Context) { Id = item.ItemId, Text = item.Title };
				var selected = item;
				view.Click += (s, e) => Select(selected);
				AddView(view);
			}
			if (menu.Items.Count > 0) Mark(menu.Items[0]);
		}

		public int SelectedItemId
		{
			get => menu?.Items.FirstOrDefault(i => i.IsChecked)?.ItemId ?? 0;
			set { if (menu?.FindItem(value) is Menu.Item item) Select(item); }
		}

		void Select(Menu.Item item)
		{
			var args = new NavigationItemSelectedEventArgs(true, item);
			NavigationItemSelected?.Invoke(this, args);
			if (args.Handled) Mark(item);
		}

		void Mark(Menu.Item item)
		{
			foreach (var i in menu.Items) i.IsChecked = i == item;
			for (int i = 0; i < ChildCount; i++) GetChildAt(i).Selected = GetChildAt(i).Id == item.ItemId;
		}
	}
}

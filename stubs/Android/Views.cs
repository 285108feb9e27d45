// Stands in for the Android host: Android.Views (views hold state and raise events; nothing is drawn) and the layout inflater.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android
{
	public sealed class Resource
	{
		public sealed class Style { public const int Theme = 0x01030005; public const int ThemeDialog = 0x0103000b; }
		public sealed class Id { public const int Content = 0x01020002; public const int Button1 = 0x01020019; public const int Button2 = 0x0102001a; public const int Button3 = 0x0102001b; public const int Message = 0x0102000b; }
	}
}

namespace Android.Views
{
	public interface IViewParent { }

	public interface IMenuItem
	{
		int ItemId { get; }
		Java.Lang.ICharSequence TitleFormatted { get; }
		bool IsChecked { get; }
		IMenuItem SetChecked(bool @checked);
	}

	public interface IMenu
	{
		IMenuItem FindItem(int id);
		IMenuItem GetItem(int index);
		int Size();
	}

	/// <summary>A menu read from the app's Resources/menu file (items with android:id and android:title).</summary>
	internal sealed class Menu : Java.Lang.Object, IMenu
	{
		internal readonly List<Item> Items = new List<Item>();
		internal Menu(int menuRes)
		{
			foreach (var e in AppResources.Xml("menu", menuRes, "Menu").Elements().Where(e => e.Name.LocalName == "item"))
			{
				var a = new AttributeSet(e);
				var id = a["id"];
				Items.Add(new Item { ItemId = id == null ? 0 : AppResources.Id("Id", id.Substring(id.IndexOf('/') + 1), true), Title = a["title"] ?? "" });
			}
		}
		public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
		public IMenuItem GetItem(int index) => Items[index];
		public int Size() => Items.Count;

		internal sealed class Item : Java.Lang.Object, IMenuItem
		{
			public int ItemId { get; set; }
			public string Title;
			public Java.Lang.ICharSequence TitleFormatted => new Java.Lang.String(Title);
			public bool IsChecked { get; set; }
			public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }
		}
	}
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	[Flags] public enum GravityFlags { NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Center = 17, Top = 48, Bottom = 80, Start = 8388611, End = 8388613 }
	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }
	[Flags] public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, AdjustResize = 16, AdjustPan = 32 }
	public enum WindowFeatures { OptionsPanel = 0, NoTitle = 1, Progress = 2, ActionBar = 8 }

	public class InflateException : Exception { public InflateException(string message, Exception inner = null) : base(message, inner) { } }

	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper() : base(null) { }
		public ContextThemeWrapper(Context context, int themeResId) : base(context) { ThemeResId = themeResId; }
		internal int ThemeResId;
		public virtual void SetTheme(int resid) => ThemeResId = resid;
	}

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
	}

	public class Window : Java.Lang.Object
	{
		internal Window(Context context) { DecorView = new Widget.FrameLayout(context) { Id = Android.Resource.Id.Content }; }
		public View DecorView { get; }
		internal WindowFeatures Features;
		/// <summary>
		/// Always reports success and only records the flag, whereas Android's Window can return
		/// false for an unsupported feature and throws once content has been added.
		/// </summary>
		public bool RequestFeature(WindowFeatures featureId) { Features |= featureId; return true; }
		public void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }
		public void SetBackgroundDrawable(Drawable drawable) => DecorView.Background = drawable;
		public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
		internal SoftInput SoftInputMode;
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
	}

	public class View : Java.Lang.Object
	{
		public View(Context context) { Context = context; }
		public View(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
		public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
		{
			if (!(attrs is AttributeSet a)) return;
			if (a["id"] is string id) Id = AppResources.Id("Id", id.Substring(id.IndexOf('/') + 1), true);
			switch (a["visibility"]) { case "gone": visibility = ViewStates.Gone; break; case "invisible": visibility = ViewStates.Invisible; break; }
			if (a["enabled"] == "false") enabled = false;
			if (a["clickable"] is string c) clickable = c == "true";
			if (a["tag"] is string tag) Tag = tag;
			if (a["focusable"] == "true") Focusable = true;
			if (a["background"] is string bg && bg.StartsWith("@drawable/")) BackgroundResource = AppResources.Id("Drawable", bg.Substring(10));
		}

		static View focused;
		ViewStates visibility;
		bool enabled = true, selected, clickable;
		EventHandler click;

		public Context Context { get; }
		public int Id { get; set; } = -1;
		public Java.Lang.Object Tag { get; set; }
		public virtual ViewStates Visibility { get => visibility; set => visibility = value; }
		public virtual bool Enabled { get => enabled; set => enabled = value; }
		public virtual bool Selected { get => selected; set => selected = value; }
		public virtual bool Clickable { get => clickable; set => clickable = value; }
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public IViewParent Parent { get; internal set; }
		public View RootView { get { var v = this; while (v.Parent is View p) v = p; return v; } }
		public Drawable Background { get; set; }
		internal int BackgroundResource;
		public Animation Animation { get; set; }
		public bool SaveFromParentEnabled { get; set; } = true;
		public bool DrawingCacheEnabled { get; set; }
		public float Alpha { get; set; } = 1f;
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public bool IsFocused => focused == this;
		/// <summary>
		/// A view with no parent counts as shown here if it is visible, whereas Android returns
		/// false for a view that is not attached to a window.
		/// </summary>
		public bool IsShown { get { for (View v = this; v != null; v = v.Parent as View) if (v.Visibility != ViewStates.Visible) return false; return true; } }

		public event EventHandler Click { add { click += value; clickable = true; } remove { click -= value; } }
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; }
		}

		public virtual bool PerformClick()
		{
			if (click == null) return false;
			click(this, EventArgs.Empty);
			return true;
		}

		/// <summary>
		/// Always takes focus and returns true, with no check of Focusable, Enabled or visibility,
		/// whereas Android returns false and leaves focus unchanged for a view that cannot take
		/// focus.
		/// </summary>
		public bool RequestFocus()
		{
			if (focused == this) return true;
			var old = focused; focused = this;
			old?.FocusChange?.Invoke(old, new FocusChangeEventArgs(false));
			FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
			return true;
		}

		public void ClearFocus()
		{
			if (focused != this) return;
			focused = null;
			FocusChange?.Invoke(this, new FocusChangeEventArgs(false));
		}

		public View FindViewById(int id) => id == -1 ? null : FindViewTraversal(id);
		public T FindViewById<T>(int id) where T : View
		{
			var view = FindViewById(id);
			if (view == null || view is T) return (T)view;
			throw new InvalidCastException($"view #{AndroidHost.IdName(id) ?? id.ToString()} is a {view.GetType().FullName}, not a {typeof(T).FullName}");
		}
		internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

		public void SetBackgroundColor(Color color) { Background = new ColorDrawable(color); BackgroundResource = 0; }
		public void SetBackgroundResource(int resid) { BackgroundResource = resid; Background = resid == 0 ? null : new ResourceDrawable { ResourceId = resid }; }
		public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public void BringToFront() { if (Parent is ViewGroup p) p.BringChildToFront(this); }
		public void BuildDrawingCache(bool autoScale) { }
		/// <summary>
		/// Always null, and BuildDrawingCache does nothing, unlike Android, which gives a bitmap of
		/// the view's drawing when the drawing cache is built.
		/// </summary>
		public Bitmap GetDrawingCache(bool autoScale) => null;
		public void StartAnimation(Animation animation) => Animation = animation;
		public void ClearAnimation() => Animation = null;
		public void Invalidate() { }
		public void RequestLayout() { }
	}

	public abstract class ViewGroup : View, IViewParent
	{
		protected ViewGroup(Context context) : base(context) { }
		protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }

		readonly List<View> children = new List<View>();
		public int ChildCount => children.Count;
		public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
		public int IndexOfChild(View child) => children.IndexOf(child);

		public virtual void AddView(View child) => AddView(child, -1);
		public virtual void AddView(View child, int index) => AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());
		public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
		public virtual void AddView(View child, int width, int height) { var p = GenerateDefaultLayoutParams(); p.Width = width; p.Height = height; AddView(child, -1, p); }
		public virtual void AddView(View child, int index, LayoutParams @params)
		{
			if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.LayoutParameters = CheckLayoutParams(@params) ? @params : GenerateLayoutParams(@params);
			if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
			child.Parent = this;
			OnViewAdded(child);
		}
		public virtual void RemoveView(View view) { if (children.Remove(view)) { view.Parent = null; OnViewRemoved(view); } }
		public virtual void RemoveViewAt(int index) => RemoveView(GetChildAt(index));
		public virtual void RemoveAllViews() { foreach (var c in children.ToList()) RemoveView(c); }
		internal void BringChildToFront(View child) { if (children.Remove(child)) children.Add(child); }
		public virtual void OnViewAdded(View child) { }
		public virtual void OnViewRemoved(View child) { }

		protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
		protected virtual LayoutParams GenerateLayoutParams(LayoutParams p) => new LayoutParams(p);
		protected virtual bool CheckLayoutParams(LayoutParams p) => p != null;
		public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs)
		{
			var p = GenerateDefaultLayoutParams();
			var a = attrs as AttributeSet;
			if (a == null) return p;
			if (a["layout_width"] is string w) p.Width = AttributeSet.Dimension(w);
			if (a["layout_height"] is string h) p.Height = AttributeSet.Dimension(h);
			if (p is MarginLayoutParams m)
			{
				if (a["layout_margin"] is string all) m.SetMargins(AttributeSet.Dimension(all), AttributeSet.Dimension(all), AttributeSet.Dimension(all), AttributeSet.Dimension(all));
				if ((a["layout_marginLeft"] ?? a["layout_marginStart"]) is string l) m.LeftMargin = AttributeSet.Dimension(l);
				if (a["layout_marginTop"] is string t) m.TopMargin = AttributeSet.Dimension(t);
				if ((a["layout_marginRight"] ?? a["layout_marginEnd"]) is string r) m.RightMargin = AttributeSet.Dimension(r);
				if (a["layout_marginBottom"] is string b) m.BottomMargin = AttributeSet.Dimension(b);
			}
			if (p is Widget.LinearLayout.LayoutParams ll && a["layout_weight"] is string weight) ll.Weight = float.Parse(weight, CultureInfo.InvariantCulture);
			return p;
		}

		internal override View FindViewTraversal(int id)
		{
			if (Id == id) return this;
			foreach (var child in children)
				if (child.FindViewTraversal(id) is View v) return v;
			return null;
		}

		public override bool Selected { get => base.Selected; set { base.Selected = value; foreach (var c in children) c.Selected = value; } }

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
			public LayoutParams(int width, int height) { Width = width; Height = height; }
			public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height) { }
			public MarginLayoutParams(LayoutParams source) : base(source)
			{
				if (source is MarginLayoutParams m) SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
			}
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}

	/// <summary>The attributes of one element of a layout file.</summary>
	internal sealed class AttributeSet : IAttributeSet
	{
		readonly XAttribute[] attributes;
		public AttributeSet(XElement element) { attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToArray(); }
		public int AttributeCount => attributes.Length;
		public string GetAttributeName(int index) => attributes[index].Name.LocalName;
		public string GetAttributeValue(int index) => attributes[index].Value;
		public string GetAttributeValue(string namespaceUri, string name) =>
			attributes.FirstOrDefault(a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
		/// <summary>An attribute by local name, "@string/..." references resolved.</summary>
		public string this[string name] => AppResources.Resolve(GetAttributeValue(null, name));

		public static int Dimension(string value)
		{
			switch (value = AppResources.Resolve(value))
			{
				case "match_parent": case "fill_parent": return ViewGroup.LayoutParams.MatchParent;
				case "wrap_content": return ViewGroup.LayoutParams.WrapContent;
			}
			var number = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
			float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out var n);
			var unit = value.Substring(number.Length);
			// Every unit other than px is multiplied by Density, so sp, pt, in and mm are all
			// treated like dp, unlike Android, which scales sp by the font scale and pt, in and mm
			// by physical screen size.
			return (int)(unit == "px" ? n : n * Android.Content.Res.Resources.System.DisplayMetrics.Density);
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		const string AndroidNs = "http://schemas.android.com/apk/res/android";
		static Dictionary<string, Type> types;

		LayoutInflater(Context context) { Context = context; }
		public Context Context { get; }
		public static LayoutInflater From(Context context) => new LayoutInflater(context);
		public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);

		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

		/// <summary>Builds the views of the app's layout file Resources/layout/{name}.xml, name from Resource.Layout.</summary>
		public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Inflate(AppResources.Xml("layout", resource, "Layout"), root, attachToRoot);

		View Inflate(XElement xml, ViewGroup root, bool attachToRoot)
		{
			if (xml.Name.LocalName == "merge")
			{
				if (root == null || !attachToRoot) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				InflateChildren(xml, root);
				return root;
			}
			var view = Create(xml);
			var p = root?.GenerateLayoutParams(new AttributeSet(xml));
			if (p != null && !attachToRoot) view.LayoutParameters = p;
			InflateChildren(xml, view as ViewGroup);
			if (root == null || !attachToRoot) return view;
			root.AddView(view, p);
			return root;
		}

		void InflateChildren(XElement xml, ViewGroup parent)
		{
			foreach (var element in xml.Elements())
			{
				var name = element.Name.LocalName;
				// <requestFocus> is skipped without focusing anything, whereas Android's inflater
				// makes the enclosing view request focus.
				if (name == "requestFocus") continue;
				if (parent == null) throw new InflateException($"<{xml.Name.LocalName}> is not a ViewGroup and cannot hold <{name}>");
				if (name == "include")
				{
					var layout = (string)element.Attribute("layout") ?? throw new InflateException("<include> without layout");
					var included = XDocument.Load(AppResources.File("layout", layout.Substring(layout.IndexOf('/') + 1)) ?? throw new InflateException("no layout " + layout)).Root;
					if (included.Name.LocalName == "merge") { InflateChildren(included, parent); continue; }
					var v = Inflate(included, parent, false);
					var attrs = new AttributeSet(element);
					if (attrs["id"] is string id) v.Id = AppResources.Id("Id", id.Substring(id.IndexOf('/') + 1), true);
					if (attrs["layout_width"] != null) v.LayoutParameters = parent.GenerateLayoutParams(attrs);
					parent.AddView(v);
					continue;
				}
				var view = Create(element);
				var p = parent.GenerateLayoutParams(new AttributeSet(element));
				InflateChildren(element, view as ViewGroup);
				parent.AddView(view, p);
			}
		}

		View Create(XElement element)
		{
			var tag = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
			var type = ViewType(tag) ?? throw new InflateException($"Binary XML file: Error inflating class {tag}");
			var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) })
				?? throw new InflateException($"Binary XML file: Error inflating class {tag}: no constructor ({nameof(Context)}, {nameof(IAttributeSet)})");
			try { return (View)ctor.Invoke(new object[] { Context, new AttributeSet(element) }); }
			catch (System.Reflection.TargetInvocationException e) { throw new InflateException($"Binary XML file: Error inflating class {tag}", e.InnerException); }
		}

		static Type ViewType(string tag)
		{
			if (types == null)
			{
				var all = new Dictionary<string, Type>();
				foreach (var t in new[] { typeof(View).Assembly, AndroidHost.AppAssembly }.Where(a => a != null).SelectMany(a => a.GetTypes()))
					if (typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.FullName != null) all[t.FullName.Replace('+', '.').ToLowerInvariant()] = t;
				types = all;
			}
			// The lookup lowercases the tag, so tags match type names regardless of case, unlike
			// Android, whose class lookup by name is case-sensitive.
			if (!tag.Contains("."))
				foreach (var ns in new[] { "android.widget.", "android.views.", "android.webkit." })
					if (types.TryGetValue(ns + tag.ToLowerInvariant(), out var t)) return t;
			return types.TryGetValue(tag.ToLowerInvariant(), out var found) ? found : null;
		}
		internal static void Forget() => types = null;
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
		internal int ResourceId;
		public long Duration { get; set; }
	}

	public static class AnimationUtils
	{
		/// <summary>
		/// The file is loaded but none of its values are read, so Duration and the rest stay at
		/// their defaults, unlike Android, which builds the animation from the file's contents.
		/// </summary>
		public static Animation LoadAnimation(Context context, int id)
		{
			AppResources.Xml("anim", id, "Animation");
			return new Animation { ResourceId = id };
		}
	}
}

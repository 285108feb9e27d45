// Stands in for the Android host: Android.Widget and Android.Webkit (state and events only; nothing is drawn).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Java.Lang
{
	public interface ICharSequence { }
}

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }

	public class TextView : View
	{
		public TextView(Context context) : base(context) { }
		public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
		public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			if (!(attrs is AttributeSet a)) return;
			if (a["text"] is string t) text = t;
			if (a["hint"] is string h) Hint = h;
			// Only the number, decimal, date and text classes are read from inputType here, and
			// any other flags or variations are dropped; Android keeps the full inputType,
			// including variations such as textPassword.
			if (a["inputType"] is string it) InputType = it.Contains("number") ? InputTypes.ClassNumber | (it.Contains("Decimal") ? InputTypes.NumberFlagDecimal : 0) : it.Contains("date") ? InputTypes.ClassDatetime : InputTypes.ClassText;
		}

		string text = "";
		public string Text
		{
			get => text;
			set
			{
				var old = text;
				BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(old, 0, old.Length, (value ?? "").Length));
				text = value ?? "";
				TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, old.Length, text.Length));
				AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(text));
			}
		}
		public string Hint { get; set; }
		public InputTypes InputType { get; set; }
		public GravityFlags Gravity { get; set; }
		public float TextSize { get; set; } = 14f;
		public Typeface Typeface { get; set; }
		public PaintFlags PaintFlags { get; set; }
		internal Color TextColor = Color.Black;
		internal bool AllCaps;
		public int CurrentTextColor => TextColor;
		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
		public void SetTextColor(Color color) => TextColor = color;
		/// <summary>
		/// The unit is ignored and TextSize keeps the raw number. Android converts the size by its
		/// unit, so TextSize there reads back in pixels.
		/// </summary>
		public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
		public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = Typeface.Create(tf, style);
		public void SetAllCaps(bool allCaps) => AllCaps = allCaps;
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { Clickable = true; Focusable = true; }
		public EditText(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; Focusable = true; }
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { Clickable = true; }
		public Button(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public Button(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
		public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			if (!(attrs is AttributeSet a && a["clickable"] == "false")) Clickable = true;
		}
	}

	public abstract class CompoundButton : Button
	{
		protected CompoundButton(Context context) : base(context) { }
		protected CompoundButton(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			if (attrs is AttributeSet a && a["checked"] == "true") isChecked = true;
		}

		bool isChecked;
		public virtual bool Checked
		{
			get => isChecked;
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				// Any CompoundButton placed directly in a RadioGroup reports to it, so a CheckBox
				// or Switch there also changes the group's checked id. Android's RadioGroup tracks
				// only its RadioButton children.
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
				(Parent as RadioGroup)?.ChildChecked(this, value);
			}
		}
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
		public virtual void Toggle() => Checked = !Checked;
		public override bool PerformClick() { Toggle(); return base.PerformClick(); }
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context) { }
		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class Switch : CompoundButton
	{
		public Switch(Context context) : base(context) { }
		public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton(Context context) : base(context) { }
		public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public override void Toggle() { if (!Checked) Checked = true; }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }
		public LinearLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
		public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			if (attrs is AttributeSet a && a["orientation"] == "vertical") Orientation = Orientation.Vertical;
		}
		public Orientation Orientation { get; set; }
		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() =>
			Orientation == Orientation.Vertical ? new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent) : new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
		protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);
		protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { if (source is LayoutParams l) { Weight = l.Weight; Gravity = l.Gravity; } }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public class RadioGroup : LinearLayout
	{
		public RadioGroup(Context context) : base(context) { Orientation = Orientation.Vertical; }
		public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { if (!(attrs is AttributeSet a && a["orientation"] == "horizontal")) Orientation = Orientation.Vertical; }

		bool protect;
		public int CheckedRadioButtonId { get; private set; } = -1;
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; }
			public int CheckedId { get; }
		}

		public void Check(int id)
		{
			if (id != -1 && id == CheckedRadioButtonId) return;
			if (CheckedRadioButtonId != -1) SetChecked(CheckedRadioButtonId, false);
			if (id != -1) SetChecked(id, true);
			SetCheckedId(id);
		}
		public void ClearCheck() => Check(-1);

		void SetChecked(int id, bool value)
		{
			protect = true;
			if (FindViewById(id) is CompoundButton b) b.Checked = value;
			protect = false;
		}

		void SetCheckedId(int id)
		{
			CheckedRadioButtonId = id;
			CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
		}

		internal void ChildChecked(CompoundButton button, bool isChecked)
		{
			if (protect || !isChecked) return;
			if (CheckedRadioButtonId != -1 && CheckedRadioButtonId != button.Id) SetChecked(CheckedRadioButtonId, false);
			SetCheckedId(button.Id);
		}

		public override void OnViewAdded(View child)
		{
			base.OnViewAdded(child);
			if (child is RadioButton r && r.Checked) ChildChecked(r, true);
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
		public FrameLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
		protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);
		protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
		public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context) { }
		public RelativeLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }
		public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
		protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);
		protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
		}
	}

	public class TableLayout : LinearLayout
	{
		public TableLayout(Context context) : base(context) { Orientation = Orientation.Vertical; }
		public TableLayout(Context context, IAttributeSet attrs) : base(context, attrs) { Orientation = Orientation.Vertical; }
		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
		protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);
		protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;
		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
		}
	}

	public class TableRow : LinearLayout
	{
		public TableRow(Context context) : base(context) { }
		public TableRow(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
		protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);
		protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;
		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
		}
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }
		public ImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
		public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			// Only a src of the form @drawable/name is loaded, and any other source leaves the
			// image empty. Android also resolves sources such as mipmaps and colors.
			if (attrs is AttributeSet a && a["src"] is string src && src.StartsWith("@drawable/")) SetImageResource(AppResources.Id("Drawable", src.Substring(10)));
		}

		internal int ImageResource;
		public Drawable Drawable { get; private set; }
		public void SetImageResource(int resId)
		{
			ImageResource = resId;
			var name = AppResources.Name("Drawable", resId);
			Drawable = name == null ? null : new BitmapDrawable(BitmapFactory.DecodeFile(AppResources.File("drawable", name)) ?? new Bitmap(1, 1)) { ResourceId = resId };
		}
		public void SetImageBitmap(Bitmap bm) { ImageResource = 0; Drawable = bm == null ? null : new BitmapDrawable(bm); }
		public void SetImageDrawable(Drawable drawable) { ImageResource = drawable?.ResourceId ?? 0; Drawable = drawable; }
		/// <summary>
		/// The scale type is dropped here. Android keeps it and uses it to fit the image into the
		/// view.
		/// </summary>
		public void SetScaleType(ScaleType scaleType) { }

		public sealed class ScaleType : Java.Lang.Object
		{
			ScaleType() { }
			public static ScaleType Center { get; } = new ScaleType();
			public static ScaleType CenterCrop { get; } = new ScaleType();
			public static ScaleType CenterInside { get; } = new ScaleType();
			public static ScaleType FitCenter { get; } = new ScaleType();
			public static ScaleType FitXy { get; } = new ScaleType();
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { Clickable = true; }
		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
	}

	public interface IAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}
	public interface IListAdapter : IAdapter { }

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		internal readonly List<AbsListView> Views = new List<AbsListView>();
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);
		public virtual void NotifyDataSetChanged() { foreach (var v in Views.ToList()) v.RequestPopulate(); }
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }
		public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
	}

	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView(Context context) : base(context) { }
		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public abstract IListAdapter Adapter { get; set; }
		public event EventHandler<ItemClickEventArgs> ItemClick;
		public bool PerformItemClick(View view, int position, long id)
		{
			if (ItemClick == null) return false;
			ItemClick(this, new ItemClickEventArgs(this, view, position, id));
			return true;
		}
		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	/// <summary>Calls the adapter's GetView for every item (in a layout pass after the adapter is set or changed) and holds the item views as children.</summary>
	public abstract class AbsListView : AdapterView
	{
		protected AbsListView(Context context) : base(context) { }
		protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		IListAdapter adapter;
		bool populatePending;
		public override IListAdapter Adapter
		{
			get => adapter;
			set
			{
				(adapter as BaseAdapter)?.Views.Remove(this);
				adapter = value;
				(adapter as BaseAdapter)?.Views.Add(this);
				RequestPopulate();
			}
		}
		public bool FastScrollEnabled { get; set; }

		internal void RequestPopulate()
		{
			if (populatePending) return;
			populatePending = true;
			AndroidHost.Dispatcher.Post(Populate);
		}

		void Populate()
		{
			populatePending = false;
			var old = Enumerable.Range(0, ChildCount).Select(GetChildAt).ToList();
			RemoveAllViews();
			if (adapter == null) return;
			// Unlike Android's lists, which only build the rows on screen, this asks the adapter
			// for a view for every item. The convertView passed in is whatever child held the same
			// position before.
			for (int i = 0; i < adapter.Count; i++)
			{
				var view = adapter.GetView(i, i < old.Count ? old[i] : null, this);
				(view.Parent as ViewGroup)?.RemoveView(view);
				AddView(view);
			}
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
		protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p.Width, p.Height);
		protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;
		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
		}
	}

	public class ListView : AbsListView
	{
		public ListView(Context context) : base(context) { }
		public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class GridView : AbsListView
	{
		public GridView(Context context) : base(context) { }
		public GridView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			// Without a usable numColumns attribute, this stub uses two columns, where Android's
			// default is one. ColumnWidth below is the display width split across the columns, not
			// a measured or configured width.
			if (attrs is AttributeSet a && int.TryParse(a["numColumns"], out var n) && n > 0) NumColumns = n;
		}
		public int NumColumns { get; set; } = 2;
		public int ColumnWidth => Context.Resources.DisplayMetrics.WidthPixels / Math.Max(1, NumColumns);
	}

	public class DatePicker : FrameLayout
	{
		public DatePicker(Context context) : base(context) { DateTime = System.DateTime.Today; }
		public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { DateTime = System.DateTime.Today; }
		public int Year { get; private set; }
		public int Month { get; private set; }
		public int DayOfMonth { get; private set; }
		public void UpdateDate(int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
		public DateTime DateTime { get => new DateTime(Year, Month + 1, DayOfMonth); set => UpdateDate(value.Year, value.Month - 1, value.Day); }
	}

	public class TimePicker : FrameLayout
	{
		/// <summary>
		/// The hour and minute start at 00:00 here, while Android's TimePicker starts at the
		/// current time.
		/// </summary>
		public TimePicker(Context context) : base(context) { }
		public TimePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public int Hour { get; set; }
		public int Minute { get; set; }
	}
}

namespace Android.Webkit
{
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute { }

	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
		public virtual void OnPageFinished(WebView view, string url) { }
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
	}

	/// <summary>Keeps the page it is given (no rendering); the page can call the objects added with AddJavascriptInterface through AndroidHost.CallJavascript.</summary>
	public class WebView : ViewGroup
	{
		public WebView(Context context) : base(context) { }
		public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

		WebViewClient client;
		internal string Html, Url;
		internal readonly Dictionary<string, Java.Lang.Object> Interfaces = new Dictionary<string, Java.Lang.Object>();
		public WebSettings Settings { get; } = new WebSettings();
		public int ContentHeight { get; private set; }
		public static void SetWebContentsDebuggingEnabled(bool enabled) { }
		public void SetWebViewClient(WebViewClient client) => this.client = client;
		public void AddJavascriptInterface(Java.Lang.Object @object, string name) => Interfaces[name] = @object;
		public void RemoveJavascriptInterface(string name) => Interfaces.Remove(name);

		/// <summary>
		/// The MIME type, encoding and history URL are ignored, and the data is kept as the page
		/// text.
		/// </summary>
		public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Load(baseUrl ?? "about:blank", data);
		public void LoadUrl(string url)
		{
			const string assets = "file:///android_asset/";
			string html = null;
			// Only pages under the asset prefix whose file exists get content. Any other URL,
			// including http, loads with no HTML and a ContentHeight of 0, where Android would
			// fetch it.
			if (url.StartsWith(assets) && File.Exists(Content.Res.AssetManager.PathOf(url.Substring(assets.Length)))) html = File.ReadAllText(Content.Res.AssetManager.PathOf(url.Substring(assets.Length)));
			Load(url, html);
		}

		void Load(string url, string html)
		{
			Url = url; Html = html;
			AndroidHost.Dispatcher.Post(() =>
			{
				client?.OnPageStarted(this, url, null);
				// The content height is a rough estimate, not a measured one: 20 for every 40
				// characters, and at least 20. For example, a 1000-character page gives 1000 / 40
				// = 25, and 25 * 20 = 500.
				ContentHeight = html == null ? 0 : Math.Max(1, html.Length / 40) * 20;
				client?.OnPageFinished(this, url);
			});
		}
	}
}

// Stands in for the Android host: Android.App (application, activities with their lifecycle, dialogs, pickers, framework fragments).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string RoundIcon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool AllowBackup { get; set; }
		public bool Debuggable { get; set; }
	}

	public class Application : ContextWrapper
	{
		public Application() : base(null) { }
		protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(null) { }
		/// <summary>The application object of the running process.</summary>
		public static Context Context => AndroidHost.Application;
		public override Context ApplicationContext => this;
		public virtual void OnCreate() { }
	}

	public class Activity : ContextThemeWrapper
	{
		internal const int Initial = 0, Created = 1, Started = 2, Resumed = 3;
		internal int State;
		internal bool NoHistory, stopped;
		internal int FragmentState;
		internal readonly List<FragmentManagerCore> Managers = new List<FragmentManagerCore>();
		FragmentManager fragmentManager;

		public Activity() { Window = new Window(this); }
		internal void Attach(Application application, Intent intent, ActivityAttribute attribute)
		{
			AttachBaseContext(application);
			Intent = intent;
			Title = attribute?.Label ?? GetType().Name;
			NoHistory = attribute?.NoHistory == true;
		}

		public Intent Intent { get; set; }
		public Window Window { get; }
		public string Title { get; set; }
		public bool IsFinishing { get; internal set; }
		public bool IsDestroyed { get; private set; }
		public Application Application => AndroidHost.Application;
		public LayoutInflater LayoutInflater => LayoutInflater.From(this);
		public FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = (FragmentManager)Register(new FragmentManager()));
		internal FragmentManagerCore Register(FragmentManagerCore manager)
		{
			manager.HostActivity = this;
			manager.State = FragmentState;
			Managers.Add(manager);
			return manager;
		}

		ViewGroup Content => (ViewGroup)Window.DecorView;
		public virtual void SetContentView(int layoutResID) { Content.RemoveAllViews(); LayoutInflater.Inflate(layoutResID, Content, true); }
		public virtual void SetContentView(View view) { Content.RemoveAllViews(); Content.AddView(view); }
		public View FindViewById(int id) => Window.DecorView.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);
		public bool RequestWindowFeature(WindowFeatures featureId) => Window.RequestFeature(featureId);
		/// <summary>
		/// The animation IDs are ignored and the body does nothing in this stub, unlike Android,
		/// where this call sets the enter and exit animations for the next activity transition.
		/// </summary>
		public void OverridePendingTransition(int enterAnim, int exitAnim) { }

		/// <summary>Runs at once on the UI thread, else posts to it.</summary>
		public void RunOnUiThread(Action action)
		{
			if (AndroidHost.Dispatcher.IsUiThread) action(); else AndroidHost.Dispatcher.Post(action);
		}

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnRestart() { }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPostResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }

		public virtual void OnBackPressed()
		{
			if (fragmentManager != null && fragmentManager.PopBackStackImmediate()) return;
			Finish();
		}

		public virtual void Finish()
		{
			if (IsFinishing) return;
			IsFinishing = true;
			AndroidHost.RequestSettle();
		}

		/// <summary>Finishes this activity and those below it in the task.</summary>
		public void FinishAffinity()
		{
			var index = AndroidHost.stack.IndexOf(this);
			for (int i = 0; i <= index; i++) AndroidHost.stack[i].IsFinishing = true;
			AndroidHost.RequestSettle();
		}

		void Dispatch(int state)
		{
			FragmentState = state;
			foreach (var m in Managers.ToList()) m.DispatchState(state);
		}

		/// <summary>
		/// OnCreate always receives a null bundle here, so saved state never comes back in this
		/// stub, unlike Android, which passes the saved Bundle when an activity is recreated.
		/// </summary>
		internal void PerformCreate() { OnCreate(null); State = Created; Dispatch(FragmentCore.Created); }
		internal void PerformStart()
		{
			if (stopped) OnRestart();
			stopped = false;
			foreach (var m in Managers.ToList()) m.ExecPending();
			Dispatch(FragmentCore.ViewCreated);
			OnStart();
			State = Started;
			Dispatch(FragmentCore.Started);
		}
		internal void PerformResume()
		{
			OnResume();
			State = Resumed;
			OnPostResume();
			Dispatch(FragmentCore.Resumed);
			Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = this;
		}
		internal void PerformPause() { Dispatch(FragmentCore.Started); OnPause(); State = Started; }
		internal void PerformStop() { Dispatch(FragmentCore.ViewCreated); OnStop(); State = Created; stopped = true; }
		internal void PerformDestroy()
		{
			Dispatch(FragmentCore.Initial);
			OnDestroy();
			State = Initial; IsDestroyed = true;
			if (Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity == this) Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = null;
		}
	}

	public enum DialogFragmentStyle { Normal = 0, NoTitle = 1, NoFrame = 2, NoInput = 3 }
	public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		public Dialog(Context context) : this(context, 0) { }
		public Dialog(Context context, int themeResId)
		{
			Context = context;
			Window = new Window(context);
			Owner = AndroidHost.OwnerOf(context) ?? AndroidHost.TopActivity;
		}

		internal Activity Owner;
		internal string TitleText;
		internal bool Cancelable = true;
		internal Action<IDialogInterface> OnDismissed, OnCancelled;
		IDialogInterfaceOnDismissListener dismissListener;
		bool created;

		public Context Context { get; }
		public Window Window { get; }
		public bool IsShowing { get; private set; }
		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;
		public event EventHandler ShowEvent;

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual void SetContentView(View view) { var d = (ViewGroup)Window.DecorView; d.RemoveAllViews(); d.AddView(view); }
		public virtual void SetContentView(int layoutResID) { var d = (ViewGroup)Window.DecorView; d.RemoveAllViews(); LayoutInflater.From(Context).Inflate(layoutResID, d, true); }
		public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);
		public virtual void SetTitle(string title) => TitleText = title;
		public void SetCancelable(bool flag) => Cancelable = flag;
		/// <summary>
		/// The flag is ignored in this stub, unlike Android, where it sets whether a touch outside
		/// the dialog window cancels the dialog.
		/// </summary>
		public void SetCanceledOnTouchOutside(bool cancel) { }
		public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => dismissListener = listener;

		public virtual void Show()
		{
			if (!created) { created = true; OnCreate(null); }
			lock (AndroidHost.dialogs) { AndroidHost.dialogs.Remove(this); AndroidHost.dialogs.Add(this); }
			if (IsShowing) return;
			IsShowing = true;
			ShowEvent?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Hides the window; the dialog is not dismissed.</summary>
		public virtual void Hide() => IsShowing = false;

		/// <summary>Closes the dialog; the dismiss listeners run after, on the UI queue, as Android posts them.</summary>
		public virtual void Dismiss()
		{
			lock (AndroidHost.dialogs) if (!AndroidHost.dialogs.Remove(this)) return;
			IsShowing = false;
			AndroidHost.Dispatcher.Post(() =>
			{
				DismissEvent?.Invoke(this, EventArgs.Empty);
				dismissListener?.OnDismiss(this);
				OnDismissed?.Invoke(this);
			});
		}

		public virtual void Cancel()
		{
			lock (AndroidHost.dialogs) if (!AndroidHost.dialogs.Contains(this)) return;
			AndroidHost.Dispatcher.Post(() => { CancelEvent?.Invoke(this, EventArgs.Empty); OnCancelled?.Invoke(this); });
			Dismiss();
		}
	}

	/// <summary>The views of an alert dialog: title, message, custom view and the three buttons, each button running its handler then dismissing.</summary>
	internal sealed class AlertController
	{
		readonly Dialog dialog;
		readonly LinearLayout root;
		public readonly TextView Title, Message;
		readonly FrameLayout custom;
		readonly Button[] buttons = new Button[3];
		readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[3];

		public AlertController(Dialog dialog, Context context)
		{
			this.dialog = dialog;
			root = new LinearLayout(context) { Orientation = Orientation.Vertical };
			root.AddView(Title = new TextView(context) { Visibility = ViewStates.Gone });
			root.AddView(Message = new TextView(context) { Id = Android.Resource.Id.Message, Visibility = ViewStates.Gone });
			root.AddView(custom = new FrameLayout(context));
			var bar = new LinearLayout(context);
			root.AddView(bar);
			foreach (var which in new[] { DialogButtonType.Neutral, DialogButtonType.Negative, DialogButtonType.Positive })
			{
				var b = new Button(context) { Visibility = ViewStates.Gone, Id = Android.Resource.Id.Button1 + Index(which) };
				b.Click += (s, e) => Press(which);
				buttons[Index(which)] = b;
				bar.AddView(b);
			}
			dialog.SetContentView(root);
		}

		static int Index(DialogButtonType which) => -1 - (int)which;
		public void SetTitle(string title) { Title.Text = title; Title.Visibility = string.IsNullOrEmpty(title) ? ViewStates.Gone : ViewStates.Visible; }
		public void SetMessage(string message) { Message.Text = message; Message.Visibility = string.IsNullOrEmpty(message) ? ViewStates.Gone : ViewStates.Visible; }
		public void SetView(View view) { custom.RemoveAllViews(); if (view != null) custom.AddView(view); }
		public void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
		{
			var b = buttons[Index(which)];
			b.Text = text; b.Visibility = ViewStates.Visible;
			handlers[Index(which)] = handler;
		}
		public Button GetButton(int which) => which < 0 && which >= -3 ? buttons[-1 - which] : null;
		public void Press(DialogButtonType which)
		{
			handlers[Index(which)]?.Invoke(dialog, new DialogClickEventArgs((int)which));
			dialog.Dismiss();
		}
	}

	/// <summary>What an alert dialog builder collects; both AlertDialog builders apply it.</summary>
	internal sealed class AlertParams
	{
		public string Title, Message;
		public View View;
		public bool Cancelable = true;
		public readonly List<Tuple<DialogButtonType, string, EventHandler<DialogClickEventArgs>>> Buttons = new List<Tuple<DialogButtonType, string, EventHandler<DialogClickEventArgs>>>();
		public void Apply(Dialog dialog, AlertController alert)
		{
			alert.SetTitle(Title); alert.SetMessage(Message); alert.SetView(View);
			foreach (var b in Buttons) alert.SetButton(b.Item1, b.Item2, b.Item3);
			dialog.SetCancelable(Cancelable);
		}
	}

	public class AlertDialog : Dialog
	{
		internal readonly AlertController Alert;
		protected AlertDialog(Context context) : this(context, 0) { }
		protected AlertDialog(Context context, int themeResId) : base(context, themeResId) { Alert = new AlertController(this, context); }
		public override void SetTitle(string title) { base.SetTitle(title); Alert.SetTitle(title); }
		public void SetMessage(string message) => Alert.SetMessage(message);
		public void SetView(View view) => Alert.SetView(view);
		public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => Alert.SetButton((DialogButtonType)whichButton, text, handler);
		public Button GetButton(int whichButton) => Alert.GetButton(whichButton);
		internal void Press(DialogButtonType which) => Alert.Press(which);

		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly AlertParams p = new AlertParams();
			public Builder(Context context) { this.context = context; }
			/// <summary>
			/// The theme resource ID is dropped in this stub, unlike Android, where the built
			/// dialog uses that theme.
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

	public class ProgressDialog : AlertDialog
	{
		public ProgressDialog(Context context) : base(context) { }
		public ProgressDialog(Context context, int theme) : base(context, theme) { }
		public bool Indeterminate { get; set; }
		/// <summary>
		/// The style is ignored in this stub, unlike Android, where it switches the dialog between
		/// a spinner and a horizontal progress bar.
		/// </summary>
		public void SetProgressStyle(ProgressDialogStyle style) { }
	}

	public class DatePickerDialog : AlertDialog
	{
		public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : this(context, (IOnDateSetListener)null, year, monthOfYear, dayOfMonth)
		{
			DateSet += callBack;
		}

		public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
		{
			DatePicker = new DatePicker(context);
			DatePicker.UpdateDate(year, month, dayOfMonth);
			Alert.SetView(DatePicker);
			// The button label is a fixed English string in this stub, unlike Android, which takes
			// the label from the platform's localized resources.
			Alert.SetButton(DialogButtonType.Negative, "Cancel", null);
			Alert.SetButton(DialogButtonType.Positive, "OK", (s, e) =>
			{
				listener?.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth);
				DateSet?.Invoke(this, new DateSetEventArgs(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
			});
		}

		public DatePicker DatePicker { get; }
		public event EventHandler<DateSetEventArgs> DateSet;
		public void UpdateDate(int year, int month, int dayOfMonth) => DatePicker.UpdateDate(year, month, dayOfMonth);

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs(DatePicker view, int year, int month, int dayOfMonth) { View = view; Year = year; Month = month; DayOfMonth = dayOfMonth; }
			public DatePicker View { get; }
			public int Year { get; }
			/// <summary>0-based, as Android gives it.</summary>
			public int Month { get; }
			public int DayOfMonth { get; }
			public DateTime Date => new DateTime(Year, Month + 1, DayOfMonth);
		}

		public interface IOnDateSetListener
		{
			void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
		}
	}

	public class TimePickerDialog : AlertDialog
	{
		internal readonly TimePicker TimePicker;
		/// <summary>
		/// The is24HourView argument is ignored in this stub, unlike Android, where it picks
		/// between 24-hour and AM/PM display in the picker.
		/// </summary>
		public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
		{
			TimePicker = new TimePicker(context) { Hour = hourOfDay, Minute = minute };
			TimeSet += callBack;
			Alert.SetView(TimePicker);
			Alert.SetButton(DialogButtonType.Negative, "Cancel", null);
			Alert.SetButton(DialogButtonType.Positive, "OK", (s, e) => TimeSet?.Invoke(this, new TimeSetEventArgs(TimePicker, TimePicker.Hour, TimePicker.Minute)));
		}

		public event EventHandler<TimeSetEventArgs> TimeSet;
		public void UpdateTime(int hourOfDay, int minuteOfHour) { TimePicker.Hour = hourOfDay; TimePicker.Minute = minuteOfHour; }

		public class TimeSetEventArgs : EventArgs
		{
			public TimeSetEventArgs(TimePicker view, int hourOfDay, int minute) { View = view; HourOfDay = hourOfDay; Minute = minute; }
			public TimePicker View { get; }
			public int HourOfDay { get; }
			public int Minute { get; }
		}
	}

	// ---- framework (android.app) fragments ----
	public class Fragment : FragmentCore
	{
		public Activity Activity => HostActivity;
		public FragmentManager FragmentManager => (FragmentManager)Manager;
		public FragmentManager ChildFragmentManager => (FragmentManager)Children;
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
		/// The animation IDs are ignored and the transaction comes back unchanged in this stub,
		/// unlike Android, where they set the animations for the fragments this transaction adds
		/// and removes.
		/// </summary>
		public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
		public int Commit() => CommitCore(false);
		public int CommitAllowingStateLoss() => CommitCore(false);
		public void CommitNow() => CommitCore(true);
		public void CommitNowAllowingStateLoss() => CommitCore(true);
	}
}

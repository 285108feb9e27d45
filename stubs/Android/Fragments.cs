// Stands in for the Android host: the fragment machinery shared by android.app and the support library's fragments
// (lifecycle states, transactions run after commit on the UI queue, containers found by id, back stack, dialog fragments).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Runtime
{
	public abstract class FragmentCore : Java.Lang.Object
	{
		internal const int Initial = 0, Created = 1, ViewCreated = 2, Started = 3, Resumed = 4;
		internal int State;
		internal Activity HostActivity;
		internal FragmentManagerCore Manager, ChildManager;
		internal FragmentCore ParentCore;
		internal int ContainerId;
		internal bool Detached, Hidden;
		// dialog fragments
		internal bool IsDialog, ShowsDialogCore = true, CancelableCore = true, ViewDestroyed, Dismissed;
		internal int BackStackId = -1, Style, Theme;
		internal Dialog DialogCore;

		public Bundle Arguments { get; set; }
		public string Tag { get; internal set; }
		public int Id => ContainerId;
		public View View { get; internal set; }
		public Context Context => HostActivity;
		/// <summary>
		/// This throws InvalidOperationException where Android throws IllegalStateException with
		/// this message; StartActivity below does the same.
		/// </summary>
		public Resources Resources => (HostActivity ?? throw new InvalidOperationException($"Fragment {GetType().Name} not attached to a context.")).Resources;
		public bool IsAdded => Manager != null && Manager.Added.Contains(this);
		public bool IsDetached => Detached;
		public bool IsHidden => Hidden;
		public bool IsResumed => State == Resumed;
		/// <summary>
		/// This checks that the view has a parent, while Android checks for a window token and that
		/// the view itself is visible.
		/// </summary>
		public bool IsVisible => IsAdded && !Hidden && View != null && View.Parent != null;
		internal FragmentManagerCore Children
		{
			get
			{
				if (ChildManager != null) return ChildManager;
				ChildManager = NewManager();
				ChildManager.ParentFragment = this;
				ChildManager.State = State;
				return ChildManager;
			}
		}
		internal abstract FragmentManagerCore NewManager();

		public virtual void OnAttach(Context context) { }
		public virtual void OnCreate(Bundle savedInstanceState) { }
		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
		public virtual void OnActivityCreated(Bundle savedInstanceState) { }
		public virtual void OnStart() { }
		public virtual void OnResume() { }
		public virtual void OnPause() { }
		public virtual void OnStop() { }
		public virtual void OnDestroyView() { }
		public virtual void OnDestroy() { }
		public virtual void OnDetach() { }

		public void StartActivity(Intent intent) =>
			(HostActivity ?? throw new InvalidOperationException($"Fragment {GetType().Name} not attached to Activity")).StartActivity(intent);

		// ---- dialog fragments ----
		internal virtual Dialog MakeDialog() => null;
		internal virtual void DialogDismissed(IDialogInterface dialog) { }
		internal virtual void DialogCancelled(IDialogInterface dialog) { }

		internal void ShowCore(FragmentManagerCore manager, string tag)
		{
			Dismissed = false;
			var t = new FragmentTransactionCore(manager);
			t.Do(FragmentTransactionCore.Cmd.Add, this, 0, tag);
			t.CommitCore(false);
		}

		internal int ShowCore(FragmentTransactionCore transaction, string tag)
		{
			Dismissed = false; ViewDestroyed = false;
			transaction.Do(FragmentTransactionCore.Cmd.Add, this, 0, tag);
			return BackStackId = transaction.CommitCore(false);
		}

		/// <summary>Dismisses the dialog (its listeners run later, on the UI queue) and removes the fragment.</summary>
		internal void DismissCore()
		{
			if (Dismissed) return;
			Dismissed = true;
			if (DialogCore != null) { DialogCore.Dismiss(); }
			ViewDestroyed = true;
			if (Manager == null) return;
			if (BackStackId >= 0) { var id = BackStackId; BackStackId = -1; Manager.PopBackStack(id, 1); }
			else
			{
				var t = new FragmentTransactionCore(Manager);
				t.Do(FragmentTransactionCore.Cmd.Remove, this);
				t.CommitCore(false);
			}
		}

		internal void CreateDialog()
		{
			if (!IsDialog || !ShowsDialogCore) return;
			DialogCore = MakeDialog();
			if (DialogCore == null) return;
			DialogCore.SetCancelable(CancelableCore);
			DialogCore.OnDismissed = DialogDismissed;
			DialogCore.OnCancelled = DialogCancelled;
		}

		internal void ShowDialogCore()
		{
			if (DialogCore == null) return;
			ViewDestroyed = false;
			DialogCore.Show();
		}

		internal void DestroyDialogCore()
		{
			if (DialogCore == null) return;
			ViewDestroyed = true;
			DialogCore.Dismiss();
			DialogCore = null;
		}
	}

	public abstract class FragmentManagerCore : Java.Lang.Object
	{
		internal Activity HostActivity;
		internal FragmentCore ParentFragment;
		internal int State;
		internal readonly List<FragmentCore> Added = new List<FragmentCore>();
		internal readonly List<FragmentCore> Active = new List<FragmentCore>();
		internal readonly List<FragmentTransactionCore> BackStack = new List<FragmentTransactionCore>();
		readonly List<Action> pending = new List<Action>();
		bool execPosted, executing;
		internal int NextBackStackId;

		internal IEnumerable<FragmentCore> AddedCore => Added.ToList();
		public int BackStackEntryCount => BackStack.Count;

		internal Activity Host => HostActivity ?? ParentFragment?.HostActivity;

		internal void Enqueue(Action action)
		{
			pending.Add(action);
			if (execPosted) return;
			execPosted = true;
			AndroidHost.Dispatcher.Post(() => ExecPending());
		}

		public bool ExecutePendingTransactions() => ExecPending();

		internal bool ExecPending()
		{
			execPosted = false;
			if (executing) return false;
			bool any = false;
			executing = true;
			try
			{
				while (pending.Count > 0)
				{
					var next = pending[0];
					pending.RemoveAt(0);
					next();
					any = true;
				}
			}
			finally { executing = false; }
			return any;
		}

		internal FragmentCore FindById(int id) =>
			Added.LastOrDefault(f => f.ContainerId == id) ?? Active.LastOrDefault(f => f.ContainerId == id);
		internal FragmentCore FindByTag(string tag) =>
			tag == null ? null : Added.LastOrDefault(f => f.Tag == tag) ?? Active.LastOrDefault(f => f.Tag == tag);

		// ---- transactions ----
		internal void Run(FragmentTransactionCore t)
		{
			foreach (var op in t.Ops)
			{
				var f = op.Fragment;
				switch (op.Command)
				{
					case FragmentTransactionCore.Cmd.Replace:
						foreach (var old in Added.Where(x => x.ContainerId == op.Container && x != f).ToList())
						{
							op.Removed.Add(old);
							RemoveFragment(old, t.InBackStack);
						}
						AddFragment(f, op.Container, op.Tag);
						break;
					case FragmentTransactionCore.Cmd.Add: AddFragment(f, op.Container, op.Tag); break;
					case FragmentTransactionCore.Cmd.Remove: RemoveFragment(f, t.InBackStack); break;
					case FragmentTransactionCore.Cmd.Detach: DetachFragment(f); break;
					case FragmentTransactionCore.Cmd.Attach: AttachFragment(f); break;
					case FragmentTransactionCore.Cmd.Show: SetHidden(f, false); break;
					case FragmentTransactionCore.Cmd.Hide: SetHidden(f, true); break;
				}
			}
			if (t.InBackStack) BackStack.Add(t);
		}

		void AddFragment(FragmentCore f, int container, string tag)
		{
			if (f == null) return;
			if (container != 0) f.ContainerId = container;
			if (tag != null) f.Tag = tag;
			f.Detached = false;
			if (!Active.Contains(f)) Active.Add(f);
			if (!Added.Contains(f)) Added.Add(f);
			MoveToState(f, State);
		}

		void RemoveFragment(FragmentCore f, bool keep)
		{
			if (f == null) return;
			Added.Remove(f);
			MoveToState(f, keep ? Math.Min(State, FragmentCore.Created) : FragmentCore.Initial);
			if (!keep) Active.Remove(f);
		}

		void DetachFragment(FragmentCore f)
		{
			if (f == null || f.Detached) return;
			f.Detached = true;
			Added.Remove(f);
			MoveToState(f, Math.Min(State, FragmentCore.Created));
		}

		void AttachFragment(FragmentCore f)
		{
			if (f == null || !f.Detached) return;
			f.Detached = false;
			if (!Added.Contains(f)) Added.Add(f);
			MoveToState(f, State);
		}

		static void SetHidden(FragmentCore f, bool hidden)
		{
			f.Hidden = hidden;
			// Only the view's visibility changes here; Android also calls onHiddenChanged, which
			// this class does not declare.
			if (f.View != null) f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
		}

		// ---- back stack ----
		public void PopBackStack() => Enqueue(() => PopCore(null, -1, 0));
		public void PopBackStack(string name, int flags) => Enqueue(() => PopCore(name, -1, flags));
		public void PopBackStack(int id, int flags) => Enqueue(() => PopCore(null, id, flags));
		public bool PopBackStackImmediate() { ExecPending(); return PopCore(null, -1, 0); }

		bool PopCore(string name, int id, int flags)
		{
			if (BackStack.Count == 0) return false;
			int last;
			if (name == null && id < 0) last = (flags & 1) != 0 ? 0 : BackStack.Count - 1;
			else
			{
				last = BackStack.FindLastIndex(r => id >= 0 ? r.Id == id : r.Name == name);
				if (last < 0) return false;
				if ((flags & 1) == 0) last++;
			}
			if (last >= BackStack.Count) return false;
			for (int i = BackStack.Count - 1; i >= last; i--)
			{
				var record = BackStack[i];
				BackStack.RemoveAt(i);
				foreach (var op in Enumerable.Reverse(record.Ops))
				{
					switch (op.Command)
					{
						case FragmentTransactionCore.Cmd.Add: RemoveFragment(op.Fragment, false); break;
						case FragmentTransactionCore.Cmd.Replace:
							RemoveFragment(op.Fragment, false);
							foreach (var old in op.Removed) AddFragment(old, 0, null);
							break;
						case FragmentTransactionCore.Cmd.Remove: AddFragment(op.Fragment, 0, null); break;
						case FragmentTransactionCore.Cmd.Detach: AttachFragment(op.Fragment); break;
						case FragmentTransactionCore.Cmd.Attach: DetachFragment(op.Fragment); break;
						case FragmentTransactionCore.Cmd.Show: SetHidden(op.Fragment, true); break;
						case FragmentTransactionCore.Cmd.Hide: SetHidden(op.Fragment, false); break;
					}
				}
			}
			return true;
		}

		// ---- lifecycle ----
		internal void DispatchState(int state)
		{
			State = state;
			foreach (var f in Active.ToList())
				MoveToState(f, Added.Contains(f) ? state : Math.Min(state, FragmentCore.Created));
		}

		internal void MoveToState(FragmentCore f, int target)
		{
			if (f.State < target)
			{
				if (f.State < FragmentCore.Created)
				{
					f.Manager = this;
					f.HostActivity = Host;
					f.ParentCore = ParentFragment;
					f.OnAttach(f.HostActivity);
					// Saved state is never passed: OnCreate, OnActivityCreated and OnCreateView
					// always get null here, while Android hands them the saved bundle when a
					// fragment is recreated.
					f.OnCreate(null);
					f.State = FragmentCore.Created;
					f.ChildManager?.DispatchState(FragmentCore.Created);
				}
				if (f.State < FragmentCore.ViewCreated && target >= FragmentCore.ViewCreated)
				{
					CreateView(f);
					f.OnActivityCreated(null);
					f.State = FragmentCore.ViewCreated;
					f.ChildManager?.DispatchState(FragmentCore.ViewCreated);
				}
				if (f.State < FragmentCore.Started && target >= FragmentCore.Started)
				{
					f.OnStart();
					f.State = FragmentCore.Started;
					f.ChildManager?.DispatchState(FragmentCore.Started);
				}
				if (f.State < FragmentCore.Resumed && target >= FragmentCore.Resumed)
				{
					f.OnResume();
					f.State = FragmentCore.Resumed;
					f.ChildManager?.DispatchState(FragmentCore.Resumed);
				}
				return;
			}
			if (f.State > FragmentCore.Started && target < FragmentCore.Resumed)
			{
				f.ChildManager?.DispatchState(FragmentCore.Started);
				f.OnPause();
				f.State = FragmentCore.Started;
			}
			if (f.State > FragmentCore.ViewCreated && target < FragmentCore.Started)
			{
				f.ChildManager?.DispatchState(FragmentCore.ViewCreated);
				f.OnStop();
				f.State = FragmentCore.ViewCreated;
			}
			if (f.State > FragmentCore.Created && target < FragmentCore.ViewCreated)
			{
				f.ChildManager?.DispatchState(FragmentCore.Created);
				f.OnDestroyView();
				(f.View?.Parent as ViewGroup)?.RemoveView(f.View);
				f.View = null;
				f.State = FragmentCore.Created;
			}
			if (f.State > FragmentCore.Initial && target < FragmentCore.Created)
			{
				f.ChildManager?.DispatchState(FragmentCore.Initial);
				f.OnDestroy();
				f.OnDetach();
				f.State = FragmentCore.Initial;
				f.ChildManager = null;
				f.HostActivity = null;
				f.Manager = null;
			}
		}

		void CreateView(FragmentCore f)
		{
			if (f.Detached) return;
			ViewGroup container = null;
			if (f.ContainerId != 0)
			{
				var root = ParentFragment != null ? ParentFragment.View : Host?.Window.DecorView;
				container = root?.FindViewById(f.ContainerId) as ViewGroup
					?? throw new ArgumentException($"No view found for id 0x{f.ContainerId:x} ({AndroidHost.IdName(f.ContainerId) ?? "unknown"}) for fragment {f.GetType().Name}");
			}
			f.CreateDialog();
			var view = f.OnCreateView(LayoutInflater.From(f.HostActivity), container, null);
			f.View = view;
			if (view == null) return;
			if (f.DialogCore != null) f.DialogCore.SetContentView(view);
			else if (container != null && view.Parent == null) container.AddView(view);
			if (f.Hidden) view.Visibility = ViewStates.Gone;
			f.OnViewCreated(view, null);
		}
	}

	public class FragmentTransactionCore : Java.Lang.Object
	{
		internal enum Cmd { Add, Replace, Remove, Detach, Attach, Show, Hide }
		internal sealed class Op
		{
			public Cmd Command; public FragmentCore Fragment; public int Container; public string Tag;
			public readonly List<FragmentCore> Removed = new List<FragmentCore>();
		}

		internal readonly FragmentManagerCore Manager;
		internal readonly List<Op> Ops = new List<Op>();
		internal bool InBackStack, committed;
		internal string Name;
		internal int Id = -1;

		internal FragmentTransactionCore(FragmentManagerCore manager) { Manager = manager; }
		internal void Do(Cmd command, FragmentCore fragment, int container = 0, string tag = null) =>
			Ops.Add(new Op { Command = command, Fragment = fragment, Container = container, Tag = tag });
		internal void ToBackStack(string name) { InBackStack = true; Name = name; }

		/// <summary>Runs now, or after the current UI work as Android's commit does.</summary>
		internal int CommitCore(bool now)
		{
			if (committed) throw new InvalidOperationException("commit already called");
			committed = true;
			if (InBackStack) Id = Manager.NextBackStackId++;
			// No state-loss check is made here, while Android's commit throws once the host
			// activity has saved its instance state.
			if (now) Manager.Run(this); else Manager.Enqueue(() => Manager.Run(this));
			return Id;
		}
	}
}

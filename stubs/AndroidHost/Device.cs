/*
 * Stands in for an Android phone: a plain text screen and touch. It starts the app through the Android stand-in
 * (Application, then the MainLauncher activity), takes one command a line and, after each, prints the top
 * activity's title, its visible view tree and any open dialog on top (then new intents, the scheduled notifications
 * when they change, and errors).
 * Commands: screen | tap <id|text> | type <id> <text> | item <id> <n> | page <id> <n> | date <yyyy-mm-dd> |
 * time <hh:mm> | js [n] <json> | back | wait <ms> | quit   (<id>:<n> picks the n-th view with that id)
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace AndroidDevice
{
	public sealed partial class Device
	{
		readonly Assembly app;
		readonly TextWriter output;
		int intentsShown, errorsShown;
		string notificationsShown = "none scheduled";

		public Device(Assembly app, string dataDirectory, TextWriter output)
		{
			this.app = app;
			this.output = output ?? TextWriter.Null;
			AndroidHost.Reset();
			AndroidHost.DataDirectory = Path.GetFullPath(dataDirectory);
		}

		/// <summary>Starts the app as Android does and prints the first screen.</summary>
		public void Start()
		{
			AndroidHost.Start(app);
			Print();
		}

		/// <summary>Reads commands until "quit" or the end of the input.</summary>
		public void Run(TextReader input)
		{
			string line;
			while ((line = input.ReadLine()) != null)
				if (!Execute(line)) break;
		}

		/// <summary>Runs one command, lets the app settle, prints the screen; false for quit.</summary>
		public bool Execute(string line)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) return true;
			var space = line.IndexOf(' ');
			var command = space < 0 ? line : line.Substring(0, space);
			var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
			if (command == "quit") return false;
			output.WriteLine("> " + line);
			string problem = null;
			var settled = true;
			try
			{
				if (command == "wait") settled = AndroidHost.Wait(int.Parse(rest));
				else if (command != "screen") settled = AndroidHost.Run(() => problem = Perform(command, rest));
			}
			catch (Exception e) { problem = e.Message; }
			if (problem != null) output.WriteLine("! " + problem);
			if (!settled) output.WriteLine($"! the app is still busy after {AndroidHost.MaxWaitMs} ms");
			Print();
			return true;
		}

		string Perform(string command, string rest)
		{
			string first = rest.Split(' ')[0], second = rest.Length > first.Length ? rest.Substring(first.Length + 1) : "";
			switch (command)
			{
				case "tap":
					var target = Find(rest);
					if (target == null) return $"nothing to tap: {rest}";
					return AndroidHost.Tap(target) ? null : $"{Describe(target)} does not take the tap";
				case "type":
					if (!(Find(first) is EditText edit)) return $"no text field {first}";
					if (!edit.Enabled) return $"{first} is disabled";
					edit.RequestFocus();
					// a number field takes what a phone's number keyboard has: digits, and the point when it is decimal
					if (((int)edit.InputType & 0xF) == (int)Android.Text.InputTypes.ClassNumber) second = new string(second.Where(c => char.IsDigit(c) || (c == '.' && edit.InputType.HasFlag(Android.Text.InputTypes.NumberFlagDecimal))).ToArray());
					edit.Text = second;
					return null;
				case "item":
					if (!(Find(first) is AdapterView list)) return $"no list {first}";
					var n = int.Parse(second);
					if (n < 0 || n >= list.ChildCount) return $"{first} has {list.ChildCount} items";
					list.PerformItemClick(list.GetChildAt(n), n, list.Adapter?.GetItemId(n) ?? n);
					return null;
				case "page":
					if (!(Find(first) is ViewPager pager)) return $"no pager {first}";
					pager.SetCurrentItem(int.Parse(second), true);
					return null;
				case "date":
					return AndroidHost.PickDate(DateTime.ParseExact(rest, "yyyy-MM-dd", CultureInfo.InvariantCulture)) ? null : "no date picker open";
				case "time":
					var time = TimeSpan.ParseExact(rest, @"h\:mm", CultureInfo.InvariantCulture);
					return AndroidHost.PickTime(time.Hours, time.Minutes) ? null : "no time picker open";
				case "js":
					var pages = Visible(Root()).OfType<WebView>().ToList();
					var index = 0;
					if (!rest.StartsWith("{") && int.TryParse(first, out index)) rest = second;
					if (index >= pages.Count) return "no web page";
					return AndroidHost.CallJavascript(pages[index], rest) ? null : "the page has no JavaScript interface";
				case "back":
					AndroidHost.Back();
					return null;
				default:
					return $"unknown command {command}";
			}
		}

		// ---- the screen ----
		static View Root() => AndroidHost.TopDialog?.Window.DecorView ?? AndroidHost.TopActivity?.Window.DecorView;

		static IEnumerable<View> Visible(View view)
		{
			if (view == null || view.Visibility != ViewStates.Visible) yield break;
			yield return view;
			foreach (var child in Children(view))
				foreach (var v in Visible(child)) yield return v;
		}

		static IEnumerable<View> Children(View view)
		{
			if (view is ViewPager pager) { var page = AndroidHost.CurrentPage(pager); return page == null ? new View[0] : new[] { page }; }
			var group = view as ViewGroup;
			return group == null ? new View[0] : Enumerable.Range(0, group.ChildCount).Select(group.GetChildAt).ToArray();
		}

		/// <summary>A visible view by id name, else by its text or hint (exact, then ignoring case, then containing);
		/// "key:n" takes the n-th (from 1) of the views with that id.</summary>
		static View Find(string key)
		{
			var views = Visible(Root()).ToList();
			string name = key;
			int nth = 1, colon = key.LastIndexOf(':');
			if (colon > 0 && int.TryParse(key.Substring(colon + 1), out var n) && n > 0) { name = key.Substring(0, colon); nth = n; }
			var id = AndroidHost.IdOf(name);
			if (id != 0 && views.Where(v => v.Id == id).Skip(nth - 1).FirstOrDefault() is View byId) return byId;
			string TextOf(View v) => v is TextView t ? (t.Text.Length == 0 ? t.Hint : t.Text) : v is Toolbar b ? b.Title : null;
			return views.LastOrDefault(v => TextOf(v) == key)
				?? views.LastOrDefault(v => string.Equals(TextOf(v)?.Trim(), key, StringComparison.OrdinalIgnoreCase))
				?? views.LastOrDefault(v => TextOf(v)?.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		/// <summary>The text of the current screen: title, view tree, dialogs, then what the app started outside itself.</summary>
		public string Screen()
		{
			var s = new StringBuilder();
			var activity = AndroidHost.TopActivity;
			if (activity == null) s.AppendLine("== (no activity: the app has closed) ==");
			else
			{
				s.AppendLine($"== {activity.GetType().Name} \"{activity.Title}\" ==");
				Tree(s, activity.Window.DecorView, 0);
			}
			foreach (var dialog in AndroidHost.Dialogs)
			{
				s.AppendLine($"-- dialog {dialog.GetType().Name} --");
				Tree(s, dialog.Window.DecorView, 1);
			}
			var intents = AndroidHost.StartedIntents;
			for (; intentsShown < intents.Count; intentsShown++) s.AppendLine("[intent] " + intents[intentsShown]);
			string notifications;
			lock (AndroidHost.Notifications)
				notifications = AndroidHost.Notifications.Count == 0 ? "none scheduled" : $"{AndroidHost.Notifications.Count} scheduled, first "
					+ AndroidHost.Notifications.Values.First() + ", last " + AndroidHost.Notifications.Values.Last();
			if (notifications != notificationsShown) s.AppendLine("[notifications] " + (notificationsShown = notifications));
			lock (AndroidHost.Errors)
				for (; errorsShown < AndroidHost.Errors.Count; errorsShown++) s.AppendLine("[error] " + Brief(AndroidHost.Errors[errorsShown]));
			return s.ToString();
		}

		void Print() => output.Write(Screen());

		/// <summary>An exception as type, message and its first frames, inner exceptions after.</summary>
		static string Brief(Exception e)
		{
			var s = new StringBuilder();
			for (; e != null; e = e.InnerException)
				s.Append(e.GetType().Name).Append(": ").Append(e.Message).Append(string.Concat((e.StackTrace ?? "").Split('\n').Take(4).Select(l => "\n    " + l.Trim()))).Append(e.InnerException != null ? "\n  --> " : "");
			return s.ToString();
		}

		static readonly HashSet<Type> plain = new HashSet<Type> { typeof(LinearLayout), typeof(FrameLayout), typeof(RelativeLayout), typeof(ScrollView), typeof(TableLayout), typeof(TableRow) };

		static void Tree(StringBuilder s, View view, int depth)
		{
			if (view.Visibility != ViewStates.Visible) return;
			var shown = !plain.Contains(view.GetType()) || AndroidHost.IdName(view.Id) != null;
			if (shown) s.Append(' ', depth * 2).AppendLine(Describe(view));
			foreach (var child in Children(view)) Tree(s, child, shown ? depth + 1 : depth);
		}

		static string Describe(View view)
		{
			var parts = new List<string> { view.GetType().Name };
			if (AndroidHost.IdName(view.Id) is string id) parts.Add("#" + id);
			switch (view)
			{
				case WebView web: parts.Add(Quote(PageText(AndroidHost.HtmlOf(web)))); break;
				case TextView text:
					parts.Add(Quote(text.Text));
					if (string.IsNullOrEmpty(text.Text) && !string.IsNullOrEmpty(text.Hint)) parts.Add("hint=" + Quote(text.Hint));
					if (text.Typeface?.IsBold == true) parts.Add("(bold)");
					if ((text.PaintFlags & Android.Graphics.PaintFlags.StrikeThruText) != 0) parts.Add("(struck)");
					break;
				case Toolbar bar when !string.IsNullOrEmpty(bar.Title): parts.Add(Quote(bar.Title)); break;
				case ImageView image when AndroidHost.ImageOf(image) is string name: parts.Add("img=" + name); break;
				case ViewPager pager when pager.Adapter != null: parts.Add($"page {pager.CurrentItem + 1}/{pager.Adapter.Count}"); break;
				case AdapterView list: parts.Add($"items={list.ChildCount}"); break;
				case DatePicker date: parts.Add(date.DateTime.ToString("yyyy-MM-dd")); break;
				case TimePicker clock: parts.Add($"{clock.Hour:00}:{clock.Minute:00}"); break;
			}
			if ((view is ImageView || plain.Contains(view.GetType())) && AndroidHost.BackgroundOf(view) is string bg) parts.Add("bg=" + bg);
			if (view is CompoundButton check) parts.Add(check.Checked ? "[x]" : "[ ]");
			if (view.Selected && !(view.Parent is View p && p.Selected)) parts.Add("(selected)");
			if (!view.Enabled) parts.Add("(disabled)");
			return string.Join(" ", parts);
		}

		static string Quote(string text)
		{
			text = (text ?? "").Replace("\r", "").Replace("\n", "\\n");
			return "\"" + (text.Length > 160 ? text.Substring(0, 160) + "..." : text) + "\"";
		}

		static string PageText(string html)
		{
			if (html == null) return "";
			html = Regex.Replace(html, @"<(head|script|style)[\s\S]*?</\1>", " ", RegexOptions.IgnoreCase);
			return Regex.Replace(System.Net.WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " ")), @"\s+", " ").Trim();
		}
	}
}

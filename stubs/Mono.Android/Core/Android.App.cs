// Stand-in for android.app: Activity with a real back stack and lifecycle (ActivityManager), Application, Dialog, DialogFragment with FragmentManager, PendingIntent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidHost;

namespace Android.App
{
	public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

	public enum DialogFragmentStyle { Normal = 0, NoTitle = 1, NoFrame = 2, Input = 3 }

	[Flags]
	public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000 }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public string Icon { get; set; }
		public string Label { get; set; }
		public string Theme { get; set; }
		public string Name { get; set; }
	}

	public class Application : ContextWrapper
	{
		static Application instance;

		public static Context Context => instance ?? (instance = new Application ());
		public override Context ApplicationContext => this;
	}

	public class Activity : ContextThemeWrapper
	{
		internal enum State { New, Created, Started, Resumed, Paused, Stopped, Destroyed }
		internal State state;
		internal Activity resultTo;
		internal Fragment resultFragment;
		internal int requestCode = -1;
		internal Result resultCode = Result.Canceled;
		internal Intent resultData;
		Window window;
		FragmentManager fragmentManager;

		public Intent Intent { get; set; }
		public Activity Parent => null;
		public bool IsFinishing { get; internal set; }
		public bool IsDestroyed => state == State.Destroyed;
		// the host never changes the configuration, so no activity is recreated for one
		public bool IsChangingConfigurations => false;
		public Window Window => window ?? (window = new Window (this));
		public FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager (this));
		public LayoutInflater LayoutInflater => LayoutInflater.From (this);
		public MenuInflater MenuInflater => new MenuInflater (this);
		public View CurrentFocus => Window.CurrentFocus;
		public string Title { get; set; }

		public void SetContentView (int layoutResID) => Window.SetContentView (layoutResID);
		public void SetContentView (View view) => Window.SetContentView (view);
		public View FindViewById (int id) => Window.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => Window.FindViewById<T> (id);

		public void RunOnUiThread (Action action)
		{
			if (Host.OnUiThread)
				action ();
			else
				Host.RunOnUi (action);
		}

		public void SetResult (Result resultCode) => SetResult (resultCode, null);
		public void SetResult (Result resultCode, Intent data)
		{
			this.resultCode = resultCode;
			resultData = data;
		}

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			Host.RunOnUi (() => ActivityManager.Destroy (this));
		}

		public void FinishAffinity ()
		{
			foreach (var a in Host.BackStack.TakeWhile (a => a != this).Concat (new [] { this }))
				if (!a.IsFinishing) {
					a.IsFinishing = true;
					a.requestCode = -1;
					var target = a;
					Host.RunOnUi (() => ActivityManager.Destroy (target));
				}
		}

		public virtual void StartActivityForResult (Intent intent, int requestCode) => ActivityManager.Start (this, intent, requestCode, null);
		public void StartActivityForResult (Type activityType, int requestCode) => StartActivityForResult (new Intent (this, activityType), requestCode);

		/// <summary>
		/// The flagsMask, flagsValues and extraFlags arguments are ignored here, and the fill-in
		/// intent adds only its extras. Android applies those flags, and its fill-in also sets the
		/// action, data and other fields that the target leaves unset.
		/// </summary>
		public void StartIntentSenderForResult (IntentSender intent, int requestCode, Intent fillInIntent, ActivityFlags flagsMask, ActivityFlags flagsValues, int extraFlags)
		{
			var i = new Intent (intent.Intent);
			if (fillInIntent != null)
				i.PutExtras (fillInIntent);
			StartActivityForResult (i, requestCode);
		}

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnPostCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		protected virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
		public virtual void OnBackPressed () => Finish ();
		public virtual void OnConfigurationChanged (Configuration newConfig) { }
		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		// lifecycle steps, called by ActivityManager on the UI thread
		internal void PerformCreate ()
		{
			state = State.Created;
			OnCreate (null);
			if (IsFinishing)
				return;
			state = State.Started;
			OnStart ();
			OnPostCreate (null);
			PerformResume ();
			OnCreateOptionsMenu (OptionsMenu = new SimpleMenu ());
		}

		internal IMenu OptionsMenu;

		internal void PerformResume ()
		{
			if (state == State.Stopped) {
				OnRestart ();
				OnStart ();
			}
			state = State.Resumed;
			OnResume ();
		}

		internal void PerformPause ()
		{
			if (state != State.Resumed)
				return;
			state = State.Paused;
			OnPause ();
		}

		internal void PerformStop ()
		{
			PerformPause ();
			if (state != State.Paused && state != State.Started && state != State.Created)
				return;
			if (!IsFinishing)
				OnSaveInstanceState (new Bundle ());
			state = State.Stopped;
			OnStop ();
		}

		internal void PerformDestroy ()
		{
			PerformStop ();
			fragmentManager?.DestroyAll ();
			lock (Host.ShownDialogs)
				Host.ShownDialogs.RemoveAll (d => d is Dialog dlg && dlg.Context == this);
			state = State.Destroyed;
			OnDestroy ();
		}

		internal void DeliverResult (int requestCode, Result resultCode, Intent data, Fragment fragment)
		{
			if (fragment != null)
				fragment.OnActivityResult (requestCode, resultCode, data);
			else
				OnActivityResult (requestCode, resultCode, data);
		}

		internal void DeliverNewIntent (Intent intent)
		{
			Intent = intent;
			OnNewIntent (intent);
		}
	}

	// the system side of activities: starts (own activities or the other apps registered in the host), the back stack, results
	static class ActivityManager
	{
		static IEnumerable<Type> AppActivities => Host.AppAssembly == null ? Enumerable.Empty<Type> ()
			: Host.AppAssembly.GetTypes ().Where (t => typeof (Activity).IsAssignableFrom (t) && !t.IsAbstract);

		internal static string ClassName (Type type) => type.GetCustomAttribute<ActivityAttribute> ()?.Name ?? type.FullName;

		static Type AppActivity (Intent intent)
		{
			if (intent.ActivityType != null)
				return intent.ActivityType;
			var c = intent.Component;
			if (c == null || (c.PackageName != Application.Context.PackageName && c.PackageName != ""))
				return null;
			return AppActivities.FirstOrDefault (t => ClassName (t) == c.ClassName || t.FullName == c.ClassName);
		}

		internal static ComponentName Resolve (Intent intent)
		{
			var type = AppActivity (intent);
			if (type != null)
				return new ComponentName (Application.Context.PackageName, ClassName (type));
			if (Host.Match (Host.Activities, intent) != null)
				return intent.Component ?? new ComponentName (intent.Package ?? "", intent.Action ?? "");
			return null;
		}

		internal static void Start (Context caller, Intent intent, int requestCode, Fragment fragment)
		{
			var from = caller as Activity;
			var type = AppActivity (intent);
			if (type != null) {
				Host.RunOnUi (() => Launch (type, intent, from, requestCode, fragment));
				return;
			}
			var app = Host.Match (Host.Activities, intent);
			if (app == null && intent.Action != null && intent.Action.StartsWith ("android.settings.", StringComparison.Ordinal))
				app = (c, request, reply) => Result.Canceled; // the system's own settings screens
			if (app == null)
				throw new ActivityNotFoundException ("No Activity found to handle " + intent);
			Host.RunOnUi (() => {
				Host.Log ("start other app: " + intent);
				var reply = new Intent ();
				var result = app (caller, intent, reply);
				if (requestCode >= 0 && from != null && !from.IsDestroyed)
					from.DeliverResult (requestCode, result, reply, fragment);
			});
		}

		static void Launch (Type type, Intent intent, Activity from, int requestCode, Fragment fragment)
		{
			if ((intent.Flags & ActivityFlags.ClearTop) != 0) {
				var stack = Host.BackStack.ToList ();
				var existing = stack.LastOrDefault (a => a.GetType () == type && !a.IsFinishing);
				if (existing != null) {
					foreach (var a in stack.Skip (stack.IndexOf (existing) + 1).Reverse ()) {
						a.IsFinishing = true;
						Host.Remove (a);
						a.PerformDestroy ();
					}
					if ((intent.Flags & ActivityFlags.SingleTop) != 0) {
						existing.DeliverNewIntent (intent);
						existing.PerformResume ();
						return;
					}
					existing.IsFinishing = true;
					Host.Remove (existing);
					existing.PerformDestroy ();
				}
			}
			var top = Host.CurrentActivity;
			var activity = (Activity) Activator.CreateInstance (type);
			activity.Intent = intent;
			if (requestCode >= 0) {
				activity.resultTo = from;
				activity.requestCode = requestCode;
				activity.resultFragment = fragment;
			}
			top?.PerformPause ();
			Host.Push (activity);
			Host.Log ("activity: " + type.Name);
			activity.PerformCreate ();
			if (top != null && !top.IsDestroyed) {
				top.PerformStop ();
				if (NoHistory (top, top.Intent) && !top.IsFinishing) {
					top.IsFinishing = true;
					Host.Remove (top);
					top.PerformDestroy ();
				}
			}
		}

		static bool NoHistory (Activity a, Intent intent) =>
			a.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true || (intent != null && (intent.Flags & ActivityFlags.NoHistory) != 0);

		internal static void Destroy (Activity activity)
		{
			if (activity.IsDestroyed)
				return;
			bool wasTop = Host.CurrentActivity == activity;
			activity.PerformPause ();
			Host.Remove (activity);
			if (wasTop) {
				var back = Host.CurrentActivity;
				if (activity.requestCode >= 0 && activity.resultTo != null && !activity.resultTo.IsDestroyed)
					activity.resultTo.DeliverResult (activity.requestCode, activity.resultCode, activity.resultData, activity.resultFragment);
				if (back != null && !back.IsFinishing)
					back.PerformResume ();
			}
			activity.PerformDestroy ();
			Host.Log ("finished: " + activity.GetType ().Name + (Host.CurrentActivity == null ? " (no activity left: app closed)" : ""));
		}
	}

	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		Window window;
		bool created, cancelable = true;
		Message dismissMessage;
		IDialogInterfaceOnCancelListener cancelListener;
		IDialogInterfaceOnDismissListener dismissListener;
		internal DialogFragment Owner;

		public Dialog (Context context) : this (context, 0) { }
		/// <summary>
		/// The themeResId argument is dropped here, whereas Android's Dialog builds its window with
		/// that theme.
		/// </summary>
		public Dialog (Context context, int themeResId) { Context = context; }

		public Context Context { get; }
		public Window Window => window ?? (window = new Window (Context));
		public bool IsShowing { get; private set; }
		internal string Title { get; private set; }
		public event EventHandler CancelEvent;
		public event EventHandler DismissEvent;
		public event EventHandler ShowEvent;

		public void SetTitle (string title) => Title = title;
		public void SetTitle (int titleId) => Title = Context.GetString (titleId);
		public void SetCancelable (bool flag) => cancelable = flag;
		/// <summary>
		/// This stub's body is empty, so a dialog here is never cancelled by an outside touch.
		/// Android's Dialog cancels on an outside touch when this is set to true.
		/// </summary>
		public void SetCanceledOnTouchOutside (bool cancel) { }
		public void SetDismissMessage (Message msg) => dismissMessage = msg;
		public void SetOnCancelListener (IDialogInterfaceOnCancelListener listener) => cancelListener = listener;
		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) => dismissListener = listener;
		public virtual void SetContentView (View view) => Window.SetContentView (view);
		public virtual void SetContentView (int layoutResID) => Window.SetContentView (layoutResID);
		public View FindViewById (int id) => Window.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => Window.FindViewById<T> (id);

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnStop () { }
		public virtual void OnBackPressed ()
		{
			if (cancelable)
				Cancel ();
		}

		public virtual void Create ()
		{
			if (created)
				return;
			created = true;
			OnCreate (null);
		}

		public virtual void Show ()
		{
			if (IsShowing)
				return;
			Create ();
			IsShowing = true;
			OnStart ();
			lock (Host.ShownDialogs)
				Host.ShownDialogs.Add ((object) Owner ?? this);
			Host.Log ("dialog: " + Summary);
			ShowEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Cancel ()
		{
			CancelEvent?.Invoke (this, EventArgs.Empty);
			cancelListener?.OnCancel (this);
			Dismiss ();
		}

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			lock (Host.ShownDialogs)
				Host.ShownDialogs.Remove ((object) Owner ?? this);
			Host.Log ("dialog closed: " + ((object) Owner ?? this).GetType ().Name);
			OnStop ();
			DismissEvent?.Invoke (this, EventArgs.Empty);
			dismissListener?.OnDismiss (this);
			if (dismissMessage != null)
				Message.Obtain (dismissMessage).SendToTarget ();
		}

		internal virtual string Summary => ((object) Owner ?? this).GetType ().Name;

		internal void Close ()
		{
			IsShowing = false;
			lock (Host.ShownDialogs)
				Host.ShownDialogs.Remove ((object) Owner ?? this);
		}
	}

	public class Fragment : Java.Lang.Object
	{
		public Activity Activity { get; internal set; }
		public Context Context => Activity;
		public Bundle Arguments { get; set; }
		public bool RetainInstance { get; set; }
		public FragmentManager FragmentManager => Activity?.FragmentManager;
		/// <summary>
		/// With no activity this throws NullReferenceException in the stub, whereas Android's
		/// Fragment throws IllegalStateException when it is not attached.
		/// </summary>
		public Resources Resources => Activity.Resources;
		public View View { get; internal set; }
		public string Tag { get; internal set; }
		public bool IsAdded => Activity != null && !removed;
		internal bool removed;

		public virtual void OnAttach (Context context) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated (View view, Bundle savedInstanceState) { }
		public virtual void OnActivityCreated (Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
		public virtual void OnDetach () { }
		public virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

		public void StartActivity (Intent intent) => Activity.StartActivity (intent);
		public void StartActivityForResult (Intent intent, int requestCode) => ActivityManager.Start (Activity, intent, requestCode, this);

		internal virtual void PerformAdd ()
		{
			OnAttach (Activity);
			OnCreate (null);
			View = OnCreateView (LayoutInflater.From (Activity), null, null);
			if (View != null)
				OnViewCreated (View, null);
			OnActivityCreated (null);
			OnStart ();
			OnResume ();
		}

		internal virtual void PerformRemove ()
		{
			if (removed)
				return;
			removed = true;
			OnPause ();
			OnStop ();
			if (View != null)
				OnDestroyView ();
			OnDestroy ();
			OnDetach ();
		}
	}

	public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
	{
		bool cancelable = true, dismissed;
		int theme;

		public Dialog Dialog { get; private set; }
		/// <summary>
		/// Setting this to false has no effect in the stub, because PerformAdd always builds and
		/// shows a dialog. Android instead treats such a fragment as an ordinary one with no
		/// dialog.
		/// </summary>
		public bool ShowsDialog { get; set; } = true;

		public bool Cancelable {
			get => cancelable;
			set {
				cancelable = value;
				Dialog?.SetCancelable (value);
			}
		}

		/// <summary>
		/// The style argument is ignored here, and only the theme reaches OnCreateDialog. Android
		/// also applies the style, for example hiding the title for NoTitle.
		/// </summary>
		public void SetStyle (DialogFragmentStyle style, int theme) => this.theme = theme;
		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (Activity, theme);

		public virtual void Show (FragmentManager manager, string tag)
		{
			var ft = manager.BeginTransaction ();
			ft.Add (this, tag);
			ft.Commit ();
		}

		public virtual int Show (FragmentTransaction transaction, string tag)
		{
			transaction.Add (this, tag);
			return transaction.Commit ();
		}

		public virtual void Dismiss () => DismissInternal ();
		public virtual void DismissAllowingStateLoss () => DismissInternal ();
		public virtual void OnCancel (IDialogInterface dialog) { }
		public virtual void OnDismiss (IDialogInterface dialog) => DismissInternal ();

		public override void OnActivityCreated (Bundle savedInstanceState)
		{
			base.OnActivityCreated (savedInstanceState);
			if (View != null)
				Dialog?.SetContentView (View);
		}

		public override void OnStart ()
		{
			base.OnStart ();
			Dialog?.Show ();
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();
			Dialog?.Close ();
		}

		internal override void PerformAdd ()
		{
			OnAttach (Activity);
			OnCreate (null);
			Dialog = OnCreateDialog (null);
			Dialog.Owner = this;
			Dialog.SetCancelable (cancelable);
			Dialog.SetOnCancelListener (this);
			Dialog.SetOnDismissListener (this);
			View = OnCreateView (LayoutInflater.From (Activity), null, null);
			if (View != null)
				OnViewCreated (View, null);
			OnActivityCreated (null);
			OnStart ();
			OnResume ();
		}

		void DismissInternal ()
		{
			if (dismissed)
				return;
			dismissed = true;
			if (Dialog != null && Dialog.IsShowing)
				Dialog.Dismiss ();
			FragmentManager?.Remove (this);
		}
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly Activity activity;
		readonly List<Fragment> added = new List<Fragment> ();
		readonly List<Action> pending = new List<Action> ();
		int commits;

		internal FragmentManager (Activity activity) { this.activity = activity; }

		public FragmentTransaction BeginTransaction () => new Transaction (this);
		public Fragment FindFragmentByTag (string tag) => added.LastOrDefault (f => f.Tag == tag);

		public bool ExecutePendingTransactions ()
		{
			List<Action> run;
			lock (pending) {
				run = pending.ToList ();
				pending.Clear ();
			}
			foreach (var a in run)
				a ();
			return run.Count > 0;
		}

		internal int Enqueue (IEnumerable<Action> ops)
		{
			lock (pending)
				pending.AddRange (ops);
			Host.RunOnUi (() => ExecutePendingTransactions ());
			// The stub returns a count that rises with every commit. Android returns a back stack
			// id only for transactions added to the back stack, and a negative number otherwise.
			return ++commits;
		}

		internal void Add (Fragment fragment, string tag)
		{
			if (activity.IsDestroyed)
				return;
			fragment.Activity = activity;
			fragment.Tag = tag;
			added.Add (fragment);
			fragment.PerformAdd ();
		}

		internal void Remove (Fragment fragment)
		{
			if (added.Remove (fragment))
				fragment.PerformRemove ();
		}

		internal void DestroyAll ()
		{
			foreach (var f in added.ToList ()) {
				added.Remove (f);
				f.PerformRemove ();
			}
		}

		sealed class Transaction : FragmentTransaction
		{
			readonly FragmentManager manager;
			readonly List<Action> ops = new List<Action> ();
			public Transaction (FragmentManager manager) { this.manager = manager; }

			public override FragmentTransaction Add (Fragment fragment, string tag)
			{
				ops.Add (() => manager.Add (fragment, tag));
				return this;
			}

			public override FragmentTransaction Remove (Fragment fragment)
			{
				ops.Add (() => manager.Remove (fragment));
				return this;
			}

			/// <summary>
			/// Committing the same transaction twice runs its steps again in this stub, whereas
			/// Android throws IllegalStateException on a second commit.
			/// </summary>
			public override int Commit () => manager.Enqueue (ops);
			public override int CommitAllowingStateLoss () => manager.Enqueue (ops);
		}
	}

	public abstract class FragmentTransaction : Java.Lang.Object
	{
		public abstract FragmentTransaction Add (Fragment fragment, string tag);
		public abstract FragmentTransaction Remove (Fragment fragment);
		public abstract int Commit ();
		public abstract int CommitAllowingStateLoss ();
	}

	public sealed class PendingIntent : Java.Lang.Object, IParcelable
	{
		readonly Intent intent;
		PendingIntent (Intent intent) { this.intent = intent; }

		/// <summary>
		/// The requestCode and flags are ignored, and every call yields a new object. On Android,
		/// matching intents share one PendingIntent, and NoCreate gives null when none exists yet.
		/// </summary>
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (new Intent (intent));
		public IntentSender IntentSender => new IntentSender (intent);

		public static PendingIntent ReadPendingIntentOrNullFromParcel (Parcel parcel) => parcel.ReadValue () as PendingIntent;
		public int DescribeContents () => 0;
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) => dest.WriteValue (this);
	}
}

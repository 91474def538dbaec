// Stand-in for the support libraries' app parts: v4 Fragment/FragmentActivity/FragmentPagerAdapter/ContextCompat, v7 AppCompatActivity/ActionBar/ActionBarDrawerToggle/AlertDialog.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
	public class Fragment : Java.Lang.Object
	{
	}

	public abstract class FragmentManager : Java.Lang.Object
	{
	}

	public class FragmentActivity : Activity
	{
		FragmentManager supportFragmentManager;
		/// <summary>
		/// The manager created here has no members at all. So no fragment can be added, replaced or
		/// found through it, unlike the support library's manager.
		/// </summary>
		public FragmentManager SupportFragmentManager => supportFragmentManager ?? (supportFragmentManager = new HostFragmentManager ());

		sealed class HostFragmentManager : FragmentManager { }
	}

	public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		/// <summary>
		/// The manager argument is not kept, whereas the support library's adapter stores it to add
		/// and remove the page fragments.
		/// </summary>
		protected FragmentPagerAdapter (FragmentManager fm) { }
		public abstract Fragment GetItem (int position);
	}
}

namespace Android.Support.V4.Content
{
	public class ContextCompat : Java.Lang.Object
	{
		// permissions the app's manifest requests are granted at install
		public static Permission CheckSelfPermission (Context context, string permission)
		{
			// A device from API 23 on also needs the user's consent for a dangerous permission, so
			// it can answer Denied where this stub answers Granted. If the manifest cannot be
			// opened, every permission comes out Denied here.
			XNamespace android = "http://schemas.android.com/apk/res/android";
			using (var s = AndroidHost.AppResources.Open ("AndroidManifest.xml"))
				return s != null && XDocument.Load (s).Root.Elements ("uses-permission").Any (e => (string) e.Attribute (android + "name") == permission)
					? Permission.Granted : Permission.Denied;
		}
	}
}

namespace Android.Support.V7.App
{
	public abstract class ActionBar : Java.Lang.Object
	{
		internal View CustomView;
		internal bool ShowCustom, ShowTitle = true, HomeButton;

		public abstract void SetCustomView (int resId);
		public void SetDisplayShowCustomEnabled (bool showCustom) => ShowCustom = showCustom;
		public void SetDisplayShowTitleEnabled (bool showTitle) => ShowTitle = showTitle;
		public void SetHomeButtonEnabled (bool enabled) => HomeButton = enabled;
	}

	public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
	{
		ToolbarActionBar actionBar;

		/// <summary>
		/// This stays null until SetSupportActionBar is called, because no action bar is taken from
		/// the theme. The support library gives one whenever the theme has a window action bar.
		/// </summary>
		public ActionBar SupportActionBar => actionBar;

		// the custom view goes into the toolbar, which is part of the activity's layout
		public void SetSupportActionBar (Android.Support.V7.Widget.Toolbar toolbar) => actionBar = new ToolbarActionBar (toolbar);

		sealed class ToolbarActionBar : ActionBar
		{
			readonly Android.Support.V7.Widget.Toolbar toolbar;
			public ToolbarActionBar (Android.Support.V7.Widget.Toolbar toolbar) { this.toolbar = toolbar; }

			/// <summary>
			/// The inflated view is added to the toolbar whatever SetDisplayShowCustomEnabled was
			/// given. The flags the base class records are never read to show or hide the custom
			/// view or the title.
			/// </summary>
			public override void SetCustomView (int resId)
			{
				if (CustomView != null)
					toolbar.RemoveView (CustomView);
				CustomView = LayoutInflater.From (toolbar.Context).Inflate (resId, toolbar, false);
				toolbar.AddView (CustomView);
			}
		}
	}

	public class ActionBarActivity : AppCompatActivity
	{
	}

	public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
	{
		/// <summary>
		/// Every member of this toggle is empty. The drawer indicator is never drawn or synced, and
		/// the content description resources are dropped.
		/// </summary>
		public ActionBarDrawerToggle (Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes) { }

		public virtual void OnDrawerClosed (View drawerView) { }
		public virtual void OnDrawerOpened (View drawerView) { }
		public virtual void OnDrawerSlide (View drawerView, float slideOffset) { }
		public virtual void OnDrawerStateChanged (int newState) { }
		public void SyncState () { }
		public void OnConfigurationChanged (Configuration newConfig) { }
	}

	public class AppCompatDialog : Dialog
	{
		public AppCompatDialog (Context context) : base (context) { }
		public AppCompatDialog (Context context, int theme) : base (context, theme) { }
	}

	// the dialog's window holds its title, message and buttons as views
	public class AlertDialog : AppCompatDialog
	{
		readonly Dictionary<int, Button> buttons = new Dictionary<int, Button> ();
		internal Builder.Params P = new Builder.Params ();
		View customView;

		protected AlertDialog (Context context) : base (context) { }

		public Button GetButton (int whichButton) => buttons.TryGetValue (whichButton, out var b) ? b : null;
		/// <summary>
		/// This changes only the stored text. Once OnCreate has built the views, the message on
		/// screen stays as it was, whereas the support library updates the message view in place.
		/// </summary>
		public void SetMessage (string message) => P.Message = message;
		public void SetView (View view) => customView = view;

		internal override string Summary => "AlertDialog \"" + (Title ?? P.Title) + "\" \"" + P.Message + "\" " + string.Join (" ", P.Buttons.OrderBy (b => b.Key).Select (b => "[" + b.Value.text + "]"));

		protected override void OnCreate (Bundle savedInstanceState)
		{
			var context = Context;
			var root = new LinearLayout (context) { Orientation = Orientation.Vertical };
			if (!string.IsNullOrEmpty (Title ?? P.Title))
				root.AddView (new TextView (context) { Text = Title ?? P.Title });
			if (!string.IsNullOrEmpty (P.Message))
				root.AddView (new TextView (context) { Text = P.Message });
			var custom = customView ?? P.View;
			if (custom != null)
				root.AddView (custom);
			foreach (var which in new [] { (int) DialogButtonType.Neutral, (int) DialogButtonType.Negative, (int) DialogButtonType.Positive })
				if (P.Buttons.TryGetValue (which, out var button)) {
					var b = new Button (context) { Text = button.text };
					var w = which;
					var handler = button.handler;
					b.Click += (s, e) => {
						handler?.Invoke (this, new DialogClickEventArgs (w));
						Dismiss ();
					};
					buttons [which] = b;
					root.AddView (b);
				}
			SetContentView (root);
		}

		public class Builder : Java.Lang.Object
		{
			internal sealed class Params
			{
				public string Title, Message;
				public int Icon;
				public bool Cancelable = true;
				public View View;
				public readonly Dictionary<int, (string text, EventHandler<DialogClickEventArgs> handler)> Buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)> ();
			}

			readonly Context context;
			readonly Params p = new Params ();

			// as on a device, a null context fails in the constructor (the theme is read from it)
			public Builder (Context context) { this.context = context ?? throw new Java.Lang.NullPointerException ("Attempt to invoke virtual method 'android.content.res.Resources$Theme android.content.Context.getTheme()' on a null object reference"); }
			/// <summary>
			/// The theme id is ignored, and the dialog is built with the plain context.
			/// </summary>
			public Builder (Context context, int themeResId) : this (context) { }

			public Context Context => context;
			public Builder SetTitle (string title) { p.Title = title; return this; }
			public Builder SetTitle (int titleId) => SetTitle (context.GetString (titleId));
			public Builder SetMessage (string message) { p.Message = message; return this; }
			public Builder SetMessage (int messageId) => SetMessage (context.GetString (messageId));
			/// <summary>
			/// The icon is stored and copied into the dialog, but OnCreate adds no view for it, so
			/// no icon is shown.
			/// </summary>
			public Builder SetIcon (int iconId) { p.Icon = iconId; return this; }
			public Builder SetCancelable (bool cancelable) { p.Cancelable = cancelable; return this; }
			public Builder SetView (View view) { p.View = view; return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (DialogButtonType.Positive, text, handler);
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (DialogButtonType.Negative, text, handler);
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (DialogButtonType.Neutral, text, handler);

			Builder SetButton (DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
			{
				p.Buttons [(int) which] = (text, handler);
				return this;
			}

			public AlertDialog Create ()
			{
				var copy = new Params { Title = p.Title, Message = p.Message, Icon = p.Icon, Cancelable = p.Cancelable, View = p.View };
				foreach (var b in p.Buttons)
					copy.Buttons [b.Key] = b.Value;
				var dialog = new AlertDialog (context) { P = copy };
				dialog.SetCancelable (copy.Cancelable);
				return dialog;
			}

			public AlertDialog Show ()
			{
				var dialog = Create ();
				dialog.Show ();
				return dialog;
			}
		}
	}
}

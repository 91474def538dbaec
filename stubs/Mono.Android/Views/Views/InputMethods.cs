// Stand-in for android.view.inputmethod.InputMethodManager: there is no soft keyboard here, requests only succeed.
using System;
using Android.OS;

namespace Android.Views.InputMethods
{
	[Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
	[Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
	public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }

	public sealed class InputMethodManager : Java.Lang.Object
	{
		internal InputMethodManager (Android.Content.Context context) { }

		public bool ShowSoftInput (View view, ShowFlags flags) => view != null;
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags) => true;
		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) { }
	}
}

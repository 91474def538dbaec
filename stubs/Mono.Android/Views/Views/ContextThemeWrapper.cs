// Stand-in for android.view.ContextThemeWrapper, the base of Activity (themes are not applied here).
using Android.Content;

namespace Android.Views
{
	public class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper () { }
		public ContextThemeWrapper (Context @base, int themeResId) : base (@base) { }
	}
}

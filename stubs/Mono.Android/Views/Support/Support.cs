// Stand-in for the Android support library views: ViewPager/PagerAdapter (v4), DrawerLayout (v4), Toolbar (v7).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
	}

	public class ViewPager : ViewGroup
	{
		public ViewPager (Context context) : base (context) { }

		public PagerAdapter Adapter { get; set; }
		public int CurrentItem { get; private set; }
		public void SetCurrentItem (int item, bool smoothScroll) => CurrentItem = Adapter == null ? 0 : Math.Max (0, Math.Min (item, Adapter.Count - 1));
	}
}

namespace Android.Support.V4.Widget
{
	// the first child is the content, the others are drawers, shown only while open
	public class DrawerLayout : ViewGroup
	{
		readonly HashSet<Android.Views.View> open = new HashSet<Android.Views.View> ();
		IDrawerListener listener;

		public DrawerLayout (Context context) : base (context) { }

		public interface IDrawerListener : Android.Runtime.IJavaObject
		{
			void OnDrawerClosed (Android.Views.View drawerView);
			void OnDrawerOpened (Android.Views.View drawerView);
			void OnDrawerSlide (Android.Views.View drawerView, float slideOffset);
			void OnDrawerStateChanged (int newState);
		}

		public void SetDrawerListener (IDrawerListener listener) => this.listener = listener;

		public bool IsDrawerOpen (Android.Views.View drawer) => open.Contains (drawer);

		// gravity: the drawers other than the content (the layout XML has no layout_gravity reading here)
		public bool IsDrawerOpen (int drawerGravity) => open.Count > 0;

		public void OpenDrawer (Android.Views.View drawerView)
		{
			if (!open.Add (drawerView))
				return;
			listener?.OnDrawerSlide (drawerView, 1);
			listener?.OnDrawerOpened (drawerView);
		}

		public void CloseDrawer (Android.Views.View drawerView)
		{
			if (!open.Remove (drawerView))
				return;
			listener?.OnDrawerSlide (drawerView, 0);
			listener?.OnDrawerClosed (drawerView);
		}

		internal override bool ShowsChild (Android.Views.View child) => IndexOfChild (child) == 0 || open.Contains (child);
	}
}

namespace Android.Support.V7.Widget
{
	public class Toolbar : ViewGroup
	{
		public Toolbar (Context context) : base (context) { }
	}
}

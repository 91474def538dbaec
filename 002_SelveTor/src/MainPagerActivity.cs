/*
 * Shows a ViewPager whose pages come from MyPagerAdapter, a FragmentPagerAdapter backed by a list
 * of support fragments. The adapter reports the list size captured in its constructor, and the
 * list starts empty, so Count is 0 and the activity skips selecting the first page. Any error
 * while setting the adapter is shown as a long toast.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Android.Support.V4.App;
using System.Collections.Generic;

namespace SelveTor
{
    [Activity(Icon = "@drawable/icon", Theme = "@style/Theme.NoTitle", NoHistory = true
        , MainLauncher = false)]
    public class MainPagerActivity : FragmentActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.MainPagerActivity);

            Set_Pager_Items();
        }

        private void Set_Pager_Items()
        {
            ViewPager pager = FindViewById<ViewPager>(Resource.Id.pager);
            try
            {
                MyPagerAdapter adapter = new MyPagerAdapter(SupportFragmentManager);

                pager.Adapter = adapter;

                if (pager.Adapter.Count > 0)
                    pager.SetCurrentItem(0, true);
            }
            catch (Exception ex)
            {
                Toast.MakeText(ApplicationContext, ex.Message, ToastLength.Long).Show();
            }
        }
    }

    /// <summary>
    /// Serves pages from the fragments list by position. GetItem indexes the list directly, so a
    /// position outside the list throws.
    /// </summary>
    public class MyPagerAdapter : FragmentPagerAdapter
    {
        List<Android.Support.V4.App.Fragment> fragments;
        int fragmentCount;

        public MyPagerAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm)
        {
            fragments = new List<Android.Support.V4.App.Fragment>();
            // Count returns this snapshot, so fragments added to the list later would not change
            // the page count.
            fragmentCount = fragments.Count;
        }

        public override int Count
        {
            get
            {
                return fragmentCount;
            }
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            return fragments[position];
        }
    }
}

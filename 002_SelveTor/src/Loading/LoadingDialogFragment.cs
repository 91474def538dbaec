/*
 * Shows a full-screen, transparent, non-cancelable loading overlay with an optional message.
 * ShowNow creates the dialog, shows it and runs pending transactions so it is attached before
 * returning. SafeDismiss closes it without throwing, even after state has been saved.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

using Object = Java.Lang.Object;

namespace SelveTor.Loading
{
    public class LoadingDialogFragment : DialogFragment
    {
        private string _message;

        public static LoadingDialogFragment NewInstance(string message = "لطفاً صبر کنید...")
        {
            // The message is kept in a field rather than in Arguments; because RetainInstance
            // keeps this same instance across rotation, the field keeps its value.
            return new LoadingDialogFragment { _message = message };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            RetainInstance = true; // در صورت تغییر کانفیگ (چرخش) حفظ شود
            Cancelable = false;    // عدم بسته‌شدن با دکمه Back
            SetStyle(DialogFragmentStyle.NoTitle, 16974407);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Clearing DimBehind leaves the content behind the overlay undimmed.
            Dialog?.Window?.ClearFlags(WindowManagerFlags.DimBehind);

            var view = inflater.Inflate(Resource.Layout.modern_loading_dialog, container, false);

            var txt = view.FindViewById<TextView>(Resource.Id.dialog_text);
            var controls = new List<Classes.ControlsForFont>
{
    new Classes.ControlsForFont{ Control = txt, FontName = Classes.FontName.IranSanseMobileBold, FontStyle = Classes.FontStyle.NormalType }
};
            Classes.PublicFuncs.SetFontsAndStyle(controls);

            // A null or blank message keeps the text defined in the layout.
            if (!string.IsNullOrWhiteSpace(_message))
                txt.Text = _message;

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();
            if (Dialog != null && Dialog.Window != null)
            {
                Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                Dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
            }
        }

        public static LoadingDialogFragment ShowNow(FragmentManager fm, string message = "در حال انتقال کالا...")
        {
            var dlg = NewInstance(message);
            dlg.Show(fm, "loading_dialog");
            // Runs the show transaction now rather than later, so a SafeDismiss right after
            // ShowNow finds the dialog already attached.
            fm.ExecutePendingTransactions();
            return dlg;
        }

        public void SafeDismiss()
        {
            // Dismissing with state loss allowed works after state has been saved, and any
            // exception it throws is swallowed.
            try { DismissAllowingStateLoss(); } catch { }
        }
        public override void OnDestroyView()
        {
            // For a retained instance, clearing the dismiss message stops the view teardown during
            // rotation from dismissing the fragment.
            if (Dialog != null && RetainInstance)
                Dialog.SetDismissMessage(null);
            base.OnDestroyView();
        }
    }
}

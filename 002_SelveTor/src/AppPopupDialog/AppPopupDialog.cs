/*
 * Shows a typed popup (error, warning, success, question or other) as a retained DialogFragment
 * and reports at most one result to the caller. Show builds the fragment from its arguments and
 * displays it. OnCreateDialog, OnCreateView and OnStart then style the window, fill in the texts,
 * wire the buttons, tint the frame and size the window. Button clicks, cancel and dismiss all go
 * through SendResult, whose _resultSent flag lets only the first result reach the callback.
 * ShowAsync wraps the same path in a task.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SelveTor.AppPopupDialog
{
    /// <summary>
    /// Button labels for the dialog. A null or blank label hides that button, so Ok gives one
    /// button, YesNo two and YesNoCancel three.
    /// </summary>
    public sealed class AppDialogButtons
    {
        public string PositiveText { get; set; }
        public string NegativeText { get; set; }
        public string NeutralText { get; set; }

        /// <summary>
        /// The default labels are Persian. Passing null or whitespace for any label hides that
        /// button rather than showing it empty.
        /// </summary>
        public static AppDialogButtons Ok(string okText = "باشه")
            => new AppDialogButtons { PositiveText = okText };

        public static AppDialogButtons YesNo(string yes = "بله", string no = "خیر")
            => new AppDialogButtons { PositiveText = yes, NegativeText = no };

        public static AppDialogButtons YesNoCancel(string yes = "بله", string no = "خیر", string cancel = "انصراف")
            => new AppDialogButtons { PositiveText = yes, NegativeText = no, NeutralText = cancel };
    }

    public class AppPopupDialog : DialogFragment
    {
        // ====== پارامترهای دیالوگ ======
        private AppDialogType _type;
        /// <summary>
        /// Show replaces a null title or caption with an empty string, so these are never null once
        /// the dialog is built.
        /// </summary>
        private string _title, _caption;
        /// <summary>
        /// When this is null, OnCreateView falls back to DefaultButtonsForType.
        /// </summary>
        private AppDialogButtons _buttons;
        /// <summary>
        /// Drives cancel-on-touch-outside in OnCreateDialog. Show copies the same argument into the
        /// fragment's own Cancelable.
        /// </summary>
        private bool _cancelable = true;
        private Action<AppDialogResult> _onResult;
        /// <summary>
        /// Set by the first SendResult. A later Canceled from OnDismiss, sent after a button click
        /// or after OnCancel, is then dropped.
        /// </summary>
        private bool _resultSent;

        // ====== متد ساده‌ی نمایش (Callback) ======
        public static void Show(
            Android.App.Activity activity,
            AppDialogType type,
            string title,
            string caption,
            AppDialogButtons buttons = null,
            bool cancelable = true,
            Action<AppDialogResult> onResult = null)
        {
            // The activity is checked before anything is built, because its FragmentManager is
            // needed to show the fragment.
            if (activity == null) throw new ArgumentNullException(nameof(activity));

            var f = new AppPopupDialog
            {
                _type = type,
                _title = title ?? "",
                _caption = caption ?? "",
                _buttons = buttons,
                _cancelable = cancelable,
                _onResult = onResult
            };
            // The fragment's Cancelable governs whether the dialog can be cancelled at all.
            // _cancelable separately governs touching outside, and both come from the same
            // argument.
            f.Cancelable = cancelable;
            // Keeps the fields and the callback across configuration changes.
            f.RetainInstance = true;
            // The fixed tag means every popup shown this way is registered under the same name in
            // the activity's FragmentManager.
            f.Show(activity.FragmentManager, "AppPopupDialog");
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dlg = base.OnCreateDialog(savedInstanceState);
            // A window feature must be requested before content is set. The inflated layout
            // supplies its own title view instead.
            dlg.Window?.RequestFeature(WindowFeatures.NoTitle);
            dlg.SetCanceledOnTouchOutside(_cancelable);
            return dlg;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // A transparent window background lets only the inflated layout's own shape show.
            Dialog?.Window?.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            var view = inflater.Inflate(Resource.Layout.AppPopupDialog, container, false);

            var frame = view.FindViewById<FrameLayout>(Resource.Id.frame);
            var icon = view.FindViewById<ImageView>(Resource.Id.type_icon);
            var title = view.FindViewById<TextView>(Resource.Id.title);
            var caption = view.FindViewById<TextView>(Resource.Id.caption);
            var btnOk = view.FindViewById<Button>(Resource.Id.button_positive);
            var btnNo = view.FindViewById<Button>(Resource.Id.button_negative);
            var btnNeu = view.FindViewById<Button>(Resource.Id.button_neutral);

            title.Text = _title;
            caption.Text = _caption;

            // پیکربندی دکمه‌ها:
            var buttons = _buttons ?? DefaultButtonsForType(_type);

            // Each button is shown or hidden according to its label. A visible button sends its
            // own result when clicked, then dismisses the dialog.
            WireButton(btnOk, buttons.PositiveText, AppDialogResult.Positive);
            WireButton(btnNo, buttons.NegativeText, AppDialogResult.Negative);
            WireButton(btnNeu, buttons.NeutralText, AppDialogResult.Neutral);

            // رنگ و آیکون براساس نوع
            var typeColor = GetTypeColor(_type);
            (frame.Background as GradientDrawable)?
                .SetColor(AdjustAlpha(typeColor, 0.12f).ToArgb());
            // The icon comes from the type alone. The frame tint set just above uses the type
            // color at reduced alpha from AdjustAlpha.
            icon.SetImageResource(GetTypeIcon(_type));

            return view;
        }

        // ====== متد await-able ======
        public static Task<AppDialogResult> ShowAsync(
            Android.App.Activity activity,
            AppDialogType type,
            string title,
            string caption,
            AppDialogButtons buttons = null,
            bool cancelable = true)
        {
            var tcs = new TaskCompletionSource<AppDialogResult>();
            // SendResult forwards only once, so the task completes with one value. Back, outside
            // touches and plain dismissals produce Canceled.
            Show(activity, type, title, caption, buttons, cancelable, (res) => tcs.TrySetResult(res));
            return tcs.Task;
        }

        public override void OnStart()
        {
            base.OnStart();
            try
            {
                DisplayMetrics metrics = Resources.DisplayMetrics;
                // The width is 92 percent of the screen, truncated. For example, 1080 pixels
                // becomes 993.6, which becomes 993, and the height wraps the content. Any failure
                // here is swallowed, leaving the default size.
                int width = (int)(metrics.WidthPixels * 0.92f);
                Dialog?.Window?.SetLayout(width, ViewGroup.LayoutParams.WrapContent);
            }
            catch { }
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // After a button click this still runs, but the flag is already set, so Canceled is
            // ignored. A dismissal without a button reports Canceled.
            SendResult(AppDialogResult.Canceled);
        }

        /// <summary>
        /// During a configuration change the retained dialog is torn down and rebuilt, so that
        /// teardown must not count as a dismissal.
        /// </summary>
        public override void OnDestroyView()
        {
            // Without this, the teardown would reach OnDismiss, send Canceled and set _resultSent.
            // The user's real answer after the rotation would then be lost.
            if (Dialog != null && RetainInstance && Activity != null && Activity.IsChangingConfigurations)
                Dialog.SetDismissMessage(null);
            base.OnDestroyView();
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);
            // Whether cancel or dismiss reaches SendResult first, the caller sees Canceled only
            // once.
            SendResult(AppDialogResult.Canceled);
        }

        // ====== پشتیبانی از ردیف دکمه‌ها ======
        private void WireButton(Button btn, string text, AppDialogResult result)
        {
            // A layout that lacks this button id yields null, and that button is simply skipped.
            if (btn == null) return;

            if (string.IsNullOrWhiteSpace(text))
            {
                btn.Visibility = ViewStates.Gone;
                return;
            }

            btn.Text = text;
            btn.Visibility = ViewStates.Visible;
            // SendResult runs before the dismiss so that the button's result claims the flag
            // first. DismissAllowingStateLoss lets the dismissal go ahead even after the activity
            // has saved its state.
            btn.Click += (s, e) =>
            {
                SendResult(result);
                DismissAllowingStateLoss();
            };
        }

        private void SendResult(AppDialogResult result)
        {
            if (_resultSent) return;
            _resultSent = true;
            _onResult?.Invoke(result);
        }

        // ====== نوع و آیکون ======
        private static AppDialogButtons DefaultButtonsForType(AppDialogType type)
            => type == AppDialogType.Question ? AppDialogButtons.YesNo() : AppDialogButtons.Ok();

        /// <summary>
        /// Question and any type not listed share the same color.
        /// </summary>
        private static Android.Graphics.Color GetTypeColor(AppDialogType type)
        {
            switch (type)
            {
                case AppDialogType.Error: return Android.Graphics.Color.ParseColor("#D32F2F");
                case AppDialogType.Warning: return Android.Graphics.Color.ParseColor("#F9A825");
                case AppDialogType.Success: return Android.Graphics.Color.ParseColor("#2E7D32");
                case AppDialogType.Question: return Android.Graphics.Color.ParseColor("#6A1B9A");
                default: return Android.Graphics.Color.ParseColor("#6A1B9A");
            }
        }

        /// <summary>
        /// Warning, Success and any type not listed share one icon.
        /// </summary>
        private static int GetTypeIcon(AppDialogType type)
        {
            switch (type)
            {
                case AppDialogType.Error: return Android.Resource.Drawable.IcDialogAlert;
                case AppDialogType.Warning: return Android.Resource.Drawable.IcDialogInfo;
                case AppDialogType.Success: return Android.Resource.Drawable.IcDialogInfo;
                case AppDialogType.Question: return Android.Resource.Drawable.IcMenuHelp;
                default: return Android.Resource.Drawable.IcDialogInfo;
            }
        }

        /// <summary>
        /// Keeps the red, green and blue channels and replaces alpha with 255 times factor,
        /// truncated. The frame tint passes 0.12, which gives (int)30.6 = 30, a faint wash of the
        /// type color.
        /// </summary>
        private static Android.Graphics.Color AdjustAlpha(Android.Graphics.Color color, float factor)
        {
            int alpha = (int)(255 * factor);
            return new Android.Graphics.Color(color.R, color.G, color.B, alpha);
        }
    }
}

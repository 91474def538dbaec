/*
 * Serves as the home screen: it inflates the Home layout, applies the app fonts to its title,
 * slogan and buttons, and sends each button to another screen. The operation and settings buttons
 * both open MoveDataActivity and differ only in the launch mode they pass. The print button opens
 * the factor list after an access-level check, and the new-order button opens TableActivity. The
 * exit button and the Back key both go through the same confirmation dialog, and only a positive
 * answer closes the app's activities.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace SelveTor.Home
{
    /// <summary>
    /// The screen is locked to portrait and is not the launcher entry, so another activity must
    /// start it; NoHistory is false, so it stays on the back stack under the screens it opens.
    /// </summary>
    [Activity(Label = "SelveTor", MainLauncher = false, Icon = "@drawable/icon", Theme = "@style/AppTheme", NoHistory = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class HomeActivity : Activity
    {
        Button mNewFactorOrderButton, mEditButton, mPrintButton, mExitButton;
        Button btnSetting;
        TextView txtTitle, txtSlogan;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            #region Android Version 
            SetContentView(Resource.Layout.Home);
            #endregion

            // View lookup, font setup and click wiring all run in one try block. If any step
            // throws, the message is toasted and the handlers after the failing step are never
            // attached, so the screen shows but some buttons do nothing.
            try
            {
                txtTitle = FindViewById<TextView>(Resource.Id.TitleMain);
                mNewFactorOrderButton = FindViewById<Button>(Resource.Id.NewFactorOrder);
                mEditButton = FindViewById<Button>(Resource.Id.EditButton);
                mPrintButton = FindViewById<Button>(Resource.Id.PrintButton);
                mExitButton = FindViewById<Button>(Resource.Id.ExitButton);
                txtSlogan = FindViewById<TextView>(Resource.Id.txtSlogan);
                btnSetting = FindViewById<Button>(Resource.Id.btnSetting);

                // Each entry pairs a view with a font name and style for SetFontsAndStyle; the
                // title uses the regular font with normal style, while the slogan uses the regular
                // font with bold style.
                var controls = new List<Classes.ControlsForFont>
                {
                    new Classes.ControlsForFont {Control = txtTitle , FontName = Classes.FontName.IranSanseMobile , FontStyle = Classes.FontStyle.NormalType },
                    new Classes.ControlsForFont {Control = mNewFactorOrderButton , FontName = Classes.FontName.IranSanseMobileBold, FontStyle = Classes.FontStyle.BoldType },
                    new Classes.ControlsForFont {Control = mEditButton , FontName = Classes.FontName.IranSanseMobileBold ,  FontStyle = Classes.FontStyle.BoldType },
                    new Classes.ControlsForFont {Control = mPrintButton , FontName = Classes.FontName.IranSanseMobileBold , FontStyle = Classes.FontStyle.BoldType },
                    new Classes.ControlsForFont {Control = mExitButton , FontName = Classes.FontName.IranSanseMobileBold , FontStyle = Classes.FontStyle.BoldType},
                    new Classes.ControlsForFont {Control = txtSlogan , FontName = Classes.FontName.IranSanseMobile , FontStyle = Classes.FontStyle.BoldType},
                    new Classes.ControlsForFont {Control = btnSetting , FontName = Classes.FontName.IranSanseMobileBold, FontStyle = Classes.FontStyle.BoldType }
                };

                Classes.PublicFuncs.SetFontsAndStyle(controls);

                mNewFactorOrderButton.Click += BtnAddNewFactor_Click;
                mPrintButton.Click += BtnPrint_Click;
                mExitButton.Click += BtnExit_Click;
                btnSetting.Click += BtnSetting_Click;
                mEditButton.Click += BtnOperation_Click;
            }
            catch (Exception ex)
            {
                Toast.MakeText(Android.App.Application.Context, ex.Message, ToastLength.Long).Show();
            }
        }

        void BtnOperation_Click(object sender, EventArgs e)
        {
            // This opens the same activity as the settings button; only the launch mode lets
            // MoveDataActivity tell the two entry points apart.
            MoveDataActivity.Start(this, SettingLaunchMode.FromOperation);
        }

        void BtnSetting_Click(object sender, EventArgs e)
        {
            MoveDataActivity.Start(this, SettingLaunchMode.FromSettings);
        }

        void BtnExit_Click(object sender, EventArgs e)
        {
            ShowExitDialog();
        }

        void BtnPrint_Click(object sender, EventArgs e)
        {
            // If the access check for this level returns false, nothing opens from here.
            if (Classes.PublicFuncs.Check_UserAccessLevel(41, true))
            {
                var _FactorList = new Intent(Application.Context, typeof(FactorList.FactorList));
                StartActivity(_FactorList);
            }
        }

        /// <summary>
        /// Back does not simply finish this screen; it asks for confirmation first, exactly as the
        /// exit button does.
        /// </summary>
        public override void OnBackPressed()
        {
            ShowExitDialog();
        }

        void BtnAddNewFactor_Click(object sender, EventArgs e)
        {
            var _Table = new Intent(Application.Context, typeof(TableActivity));
            StartActivity(_Table);
        }

        private void ShowExitDialog()
        {
            AppPopupDialog.AppPopupDialog.Show(
                this,
                AppPopupDialog.AppDialogType.Warning,
                "خروج",
                "آیا برای خروج از نرم افزار مطمئن هستید؟",
                AppPopupDialog.AppDialogButtons.YesNo("بله", "خیر"),
                false,
                new Action<AppPopupDialog.AppDialogResult>(result =>
                {
                    // Only the positive answer exits; any other result just closes the dialog and
                    // leaves the app running.
                    if (result == AppPopupDialog.AppDialogResult.Positive)
                    {
                        exitApp();
                    }
                }));
        }

        private void exitApp()
        {
            try
            {
                // FinishAffinity closes this activity and every activity below it in the current
                // task with the same affinity, which in effect leaves the app.
                FinishAffinity();
            }
            catch (Exception e)
            {
                Toast.MakeText(Application.Context, "خروج از نرم افزار با خطا مواجه شد." + e.Message, ToastLength.Long).Show();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
        }
    }
}

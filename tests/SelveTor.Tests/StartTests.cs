using System.IO;
using System.Linq;
using Android.Widget;
using AndroidHost;
using SelveTor.Classes;
using Xunit;

namespace SelveTor.Tests
{
	using Host = AndroidHost.Host;

	public class StartTests
	{
		[Fact] // First start asks for the web service address, tests the connection and downloads the settings
		public void FirstStartSavesTheAddressAndLoadsUsers ()
		{
			App.Restart ();
			File.Delete (App.ConfigFile);
			App.Restart ();
			App.WaitDialog<SettingModal> ();
			App.Type ("txtWebServiceAddress", App.Address);
			App.Tap ("btnOk");
			Assert.True (App.WaitToast ("تنظیمات با موفقیت منتقل شد"));
			Assert.Equal (App.Address, File.ReadAllText (App.ConfigFile));
			Assert.True (Host.WaitFor (() => App.View<Spinner> ("Sp_Users").Count == 2));
		}

		[Fact] // The stand-in server refuses every licence, so the PIN never gets past the activation check
		public void LoginIsRefusedWhileTheAppIsNotActivated ()
		{
			App.Restart ();
			Assert.False (Params.System_Active);
			App.WaitDialog<SerialModal> ();
			App.Run ("back");
			App.Tap ("1");
			App.Tap ("btnok");
			Assert.True (App.WaitToast ("ابتدا باید برنامه خود را فعال کنید"));
			App.WaitDialog<SerialModal> ();
			App.Type ("txtSystemSerial", "1234-5678");
			App.Tap ("btnOk");
			Assert.False (Params.System_Active);
			Assert.IsType<LoginActivity> (Host.CurrentActivity);
		}

		[Fact] // A wrong PIN is refused, the right one opens the home screen with the user's rights and the menu
		public void LoginWithPinOpensHome ()
		{
			App.Restart ();
			Params.System_Active = true;
			Params.Check_Active_Device = true;
			App.Run ("back");
			App.Tap ("9");
			App.Tap ("btnok");
			App.WaitDialog<AppPopupDialog.AppPopupDialog> ();
			Assert.Contains ("رمز", App.Text ("caption"));
			App.Tap ("button_positive");
			Assert.IsType<LoginActivity> (Host.CurrentActivity);
			App.Login (1, "1111");
			lock (Host.ShownDialogs) // the loading dialogs of the data move are closed
				Assert.DoesNotContain (Host.ShownDialogs, d => d is SelveTor.Loading.LoadingDialogFragment);
			Assert.Equal ("2", Params.UserId);
			Assert.Equal ('0', Params.UserAccessLevel [6]);
		}
	}
}

// Stand-in for android.bluetooth (bonded devices from AndroidHost.Host.RegisterBondedDevice), android.net(+wifi) and android.media's ToneGenerator.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using AndroidHost;

namespace Android.Bluetooth
{
	public sealed class BluetoothAdapter : Java.Lang.Object
	{
		public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";
		static readonly BluetoothAdapter instance = new BluetoothAdapter ();
		BluetoothAdapter () { }

		public static BluetoothAdapter DefaultAdapter => instance;
		/// <summary>
		/// This stub always reports the adapter as on, and Enable always returns true, whatever the
		/// host's state.
		/// </summary>
		public bool IsEnabled => true;
		public bool Enable () => true;

		public ICollection<BluetoothDevice> BondedDevices {
			get {
				lock (Host.BondedDevices)
					return Host.BondedDevices.Select (d => new BluetoothDevice (d.Key, d.Value)).ToList ();
			}
		}

		public BluetoothDevice GetRemoteDevice (string address)
		{
			lock (Host.BondedDevices)
				return new BluetoothDevice (Host.BondedDevices.FirstOrDefault (d => d.Value == address).Key, address);
		}
	}

	public sealed class BluetoothDevice : Java.Lang.Object, IParcelable
	{
		internal BluetoothDevice (string name, string address)
		{
			Name = name;
			Address = address;
		}

		public string Name { get; }
		public string Address { get; }
		public int DescribeContents () => 0;
		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags) => dest.WriteValue (this);
		public override string ToString () => Address;
	}
}

namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object
	{
		public static Uri Parse (string uriString) => new StringUri (uriString);
		public abstract string Scheme { get; }

		sealed class StringUri : Uri
		{
			readonly string value;
			public StringUri (string value) { this.value = value; }
			public override string Scheme => value.Contains (":") ? value.Substring (0, value.IndexOf (':')) : null;
			public override string ToString () => value;
		}
	}
}

namespace Android.Net.Wifi
{
	public class WifiManager : Java.Lang.Object
	{
		public WifiInfo ConnectionInfo => new WifiInfo ();
	}

	// since Android 6 apps get this fixed address instead of the real MAC
	public class WifiInfo : Java.Lang.Object
	{
		public string MacAddress => "02:00:00:00:00:00";
	}
}

namespace Android.Media
{
	public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }

	public enum Tone { PropBeep = 24, PropAck = 25, PropNack = 26, PropPrompt = 27, PropBeep2 = 28 }

	public class ToneGenerator : Java.Lang.Object
	{
		public ToneGenerator (Stream streamType, int volume) { }

		/// <summary>
		/// Nothing is played in this stub; the tone is only logged, and true is returned.
		/// </summary>
		public bool StartTone (Tone toneType, int durationMs)
		{
			Host.Log ("tone: " + toneType + " " + durationMs + " ms");
			return true;
		}

		public void Release () { }
	}
}

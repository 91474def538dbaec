// Stands in for the RT printer SDK's Bluetooth driver (Com.RT_Printer.BluetoothPrinter.BLUETOOTH.BluetoothPrintDriver): it connects
// to a device bonded to the host's Bluetooth adapter and prints what it is sent on a 58 mm (32 column, 384 dot) printer: text
// to "<paper>/rt-<n>.txt", raster images (GS v 0) to "<paper>/rt-<n>.png". A print job ends when the caller's UI work is done.
using System.Linq;
using System.Text;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using AndroidHost;

namespace Com.RT_Printer.BluetoothPrinter.BLUETOOTH
{
    public class BluetoothPrintDriver : Java.Lang.Object
    {
        const int STATE_NONE = 0, STATE_LISTEN = 1, STATE_CONNECTING = 2, STATE_CONNECTED = 3;
        const int MESSAGE_STATE_CHANGE = 1, MESSAGE_DEVICE_NAME = 4, MESSAGE_TOAST = 5;
        static readonly string[] codeTypes = { "UPC-A", "UPC-E", "EAN13", "EAN8", "CODE39", "ITF", "CODABAR", "CODE93", "CODE128" };

        static BluetoothPrintDriver connected;
        static bool inJob;
        static StringBuilder text, line;
        static System.Drawing.Bitmap raster;
        static int align, widthTimes = 1;

        readonly Handler handler;
        int state = STATE_NONE;

        public BluetoothPrintDriver(Context context, Handler handler)
        {
            this.handler = handler;
        }

        public int State
        {
            get { return state; }
        }

        public void Start()
        {
            SetState(STATE_LISTEN);
        }

        public void Connect(BluetoothDevice device)
        {
            SetState(STATE_CONNECTING);
            var bonded = BluetoothAdapter.DefaultAdapter.BondedDevices.FirstOrDefault(d => d.Address == device.Address);
            if (bonded == null)
            {
                Send(MESSAGE_TOAST, "toast", "Unable to connect device");
                SetState(STATE_LISTEN);
                return;
            }
            connected = this;
            SetState(STATE_CONNECTED);
            Send(MESSAGE_DEVICE_NAME, "device_name", bonded.Name);
            Host.Log("RT printer: connected to " + bonded.Name + " (" + bonded.Address + ")");
        }

        void SetState(int newState)
        {
            state = newState;
            handler.SendMessage(handler.ObtainMessage(MESSAGE_STATE_CHANGE, newState, -1));
        }

        void Send(int what, string key, string value)
        {
            Message msg = handler.ObtainMessage(what);
            var data = new Bundle();
            data.PutString(key, value);
            msg.Data = data;
            handler.SendMessage(msg);
        }

        // ESC @: resets the printer's modes.
        public static void Begin()
        {
            Job();
            align = 0;
            widthTimes = 1;
        }

        // ESC a n: 0 left, 1 centre, 2 right; applies to the line being printed.
        public static void SetAlignMode(sbyte mode)
        {
            Job();
            align = mode;
        }

        // GS ! n: the high nibble is the width multiple minus one (the height multiple does not show in text).
        public static void SetFontEnlarge(sbyte size)
        {
            Job();
            widthTimes = ((size >> 4) & 0x0F) + 1;
        }

        public static void BT_Write(string data)
        {
            Job();
            foreach (char c in data ?? "")
                Put(c);
        }

        public static void BT_Write(byte[] data)
        {
            BT_Write(data, data.Length);
        }

        public static void BT_Write(byte[] data, int length)
        {
            BT_Write(Encoding.UTF8.GetString(data, 0, length));
        }

        public static void LF()
        {
            Job();
            EndLine();
        }

        public static void CR()
        {
            Job();
        }

        public static void AddCodePrint(int codeType, string data)
        {
            Job();
            if (line.Length > 0)
                EndLine();
            line.Append("[" + (codeType >= 0 && codeType < codeTypes.Length ? codeTypes[codeType] : "code " + codeType) + "] " + data);
            EndLine();
        }

        // GS v 0 m xL xH yL yH d1...dk: a raster image, 1 bit a dot, most significant bit leftmost.
        public static void PrintParameterSet(byte[] data)
        {
            Job();
            if (data == null || data.Length < 8 || data[0] != 0x1D || data[1] != 0x76 || data[2] != 0x30)
            {
                Host.Log("RT printer: unknown command ignored");
                return;
            }
            int bytesPerRow = data[4] + data[5] * 256, rows = data[6] + data[7] * 256;
            var slice = new System.Drawing.Bitmap(bytesPerRow * 8, rows);
            for (int y = 0; y < rows; y++)
                for (int x = 0; x < bytesPerRow * 8; x++)
                {
                    int at = 8 + y * bytesPerRow + x / 8;
                    bool black = at < data.Length && (data[at] & (0x80 >> (x % 8))) != 0;
                    slice.SetPixel(x, y, black ? System.Drawing.Color.Black : System.Drawing.Color.White);
                }
            if (raster == null)
            {
                raster = slice;
                return;
            }
            var joined = new System.Drawing.Bitmap(System.Math.Max(raster.Width, slice.Width), raster.Height + slice.Height);
            using (var g = System.Drawing.Graphics.FromImage(joined))
            {
                g.Clear(System.Drawing.Color.White);
                g.DrawImage(raster, 0, 0, raster.Width, raster.Height);
                g.DrawImage(slice, 0, raster.Height, slice.Width, slice.Height);
            }
            raster.Dispose();
            slice.Dispose();
            raster = joined;
        }

        static void Put(char c)
        {
            if (c == '\n')
                EndLine();
            else if (c != '\r')
            {
                line.Append(c);
                if (line.Length >= 32 / widthTimes)
                    EndLine();
            }
        }

        static void EndLine()
        {
            int columns = 32 / widthTimes, pad = columns - line.Length;
            if (pad > 0 && align == 1)
                line.Insert(0, " ", pad / 2);
            else if (pad > 0 && align == 2)
                line.Insert(0, " ", pad);
            text.Append(line).Append('\n');
            line.Clear();
        }

        // The first call of a job opens it; the job is put on paper once the UI work that sends it is done.
        static void Job()
        {
            if (inJob)
                return;
            inJob = true;
            text = new StringBuilder();
            line = new StringBuilder();
            raster = null;
            Host.RunOnUi(EndJob);
        }

        static void EndJob()
        {
            if (line.Length > 0)
                EndLine();
            if (connected == null || connected.state != STATE_CONNECTED)
                Host.Log("RT printer: not connected, nothing printed");
            else
            {
                if (text.Length > 0)
                    Devices.Paper.Text("rt", text.ToString());
                if (raster != null)
                    Devices.Paper.Image("rt", raster);
            }
            raster?.Dispose();
            raster = null;
            inJob = false;
        }
    }
}

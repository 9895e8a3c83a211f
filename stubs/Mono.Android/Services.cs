// Stand-in of the device's services: network and Wi-Fi, Bluetooth (bonded printers that keep what they receive),
// Urovo's built-in printer (Android.AndroidDevice.PrinterManager) and Org.Json. State comes from Android.Host.AndroidDevice.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Graphics;
using Android.Host;
using Newtonsoft.Json.Linq;

namespace Android.Net
{
    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => AndroidDevice.NetworkConnected && AndroidDevice.WifiEnabled;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>The active network: Wi-Fi, while it is on and connected.</summary>
        public NetworkInfo ActiveNetworkInfo => AndroidDevice.NetworkConnected && AndroidDevice.WifiEnabled ? new NetworkInfo() : null;
    }
}

namespace Android.Net.Wifi
{
    public class WifiInfo : Java.Lang.Object
    {
        public int Rssi => AndroidDevice.WifiRssi;
        public string MacAddress => "02:00:00:00:00:00";
    }

    public class WifiManager : Java.Lang.Object
    {
        public bool IsWifiEnabled => AndroidDevice.WifiEnabled;
        public bool SetWifiEnabled(bool enabled) { AndroidDevice.WifiEnabled = enabled; return true; }
        public WifiInfo ConnectionInfo => new WifiInfo();

        /// <summary>The signal level 0..numLevels-1 of an RSSI, linear between -100 and -55 dBm.</summary>
        public static int CalculateSignalLevel(int rssi, int numLevels)
        {
            if (rssi <= -100) return 0;
            if (rssi >= -55) return numLevels - 1;
            return (rssi + 100) * (numLevels - 1) / 45;
        }
    }
}

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";
        BluetoothAdapter() { }
        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();
        public bool IsEnabled => AndroidDevice.BluetoothEnabled;
        public ICollection<BluetoothDevice> BondedDevices => AndroidDevice.BluetoothEnabled ? AndroidDevice.BondedDevices.ToList() : new List<BluetoothDevice>();
    }

    /// <summary>A bonded device; what a socket to it receives is kept (and appended to a file named after it).</summary>
    public sealed class BluetoothDevice : Java.Lang.Object
    {
        readonly MemoryStream received = new MemoryStream();

        internal BluetoothDevice(string name) { Name = name; }
        public string Name { get; }
        /// <summary>Off or out of range, a connect to it fails.</summary>
        public bool PoweredOn { get; set; } = true;
        /// <summary>A printer takes one connection at a time: the socket open to it.</summary>
        internal BluetoothSocket Connection;

        public byte[] Received { get { lock (received) return received.ToArray(); } }

        internal void Receive(byte[] buffer, int offset, int count)
        {
            lock (received) received.Write(buffer, offset, count);
            if (AndroidDevice.PrinterFolder == null) return;
            Directory.CreateDirectory(AndroidDevice.PrinterFolder);
            using (var file = new FileStream(System.IO.Path.Combine(AndroidDevice.PrinterFolder, Name), FileMode.Append))
                file.Write(buffer, offset, count);
        }

        /// <summary>
        /// The uuid is ignored here, so any uuid connects to a bonded printer in this stub. On
        /// Android, the uuid names the service record that Connect looks up on the remote device.
        /// </summary>
        public BluetoothSocket CreateInsecureRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(this);
    }

    public sealed class BluetoothSocket : Java.Lang.Object
    {
        readonly ManualResetEventSlim closed = new ManualResetEventSlim();

        internal BluetoothSocket(BluetoothDevice device)
        {
            RemoteDevice = device;
            OutputStream = new Output(this);
            InputStream = new Input(this);
        }

        public BluetoothDevice RemoteDevice { get; }
        public bool IsConnected { get; private set; }
        public Stream OutputStream { get; }
        public Stream InputStream { get; }

        public void Connect()
        {
            if (!AndroidDevice.BluetoothEnabled || !AndroidDevice.BondedDevices.Contains(RemoteDevice) || !RemoteDevice.PoweredOn || RemoteDevice.Connection != null)
                throw new Java.IO.IOException("read failed, socket might closed or timeout");
            IsConnected = true;
            RemoteDevice.Connection = this;
        }

        public void Close()
        {
            if (RemoteDevice.Connection == this) RemoteDevice.Connection = null;
            IsConnected = false;
            closed.Set();
        }
        public override void Dispose() => Close();

        abstract class SocketStream : Stream
        {
            protected readonly BluetoothSocket Socket;
            protected SocketStream(BluetoothSocket socket) { Socket = socket; }
            public override bool CanSeek => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
            protected void CheckConnected() { if (!Socket.IsConnected) throw new Java.IO.IOException("socket closed"); }
        }

        sealed class Output : SocketStream
        {
            public Output(BluetoothSocket socket) : base(socket) { }
            public override bool CanRead => false;
            public override bool CanWrite => true;
            public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count) { CheckConnected(); Socket.RemoteDevice.Receive(buffer, offset, count); }
        }

        /// <summary>A printer sends nothing back: a read waits until the socket is closed.</summary>
        sealed class Input : SocketStream
        {
            public Input(BluetoothSocket socket) : base(socket) { }
            public override bool CanRead => true;
            public override bool CanWrite => false;
            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
            public override int Read(byte[] buffer, int offset, int count)
            {
                CheckConnected();
                Socket.closed.Wait();
                throw new Java.IO.IOException("socket closed");
            }
        }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }
}

namespace Android.Device
{
    /// <summary>Urovo's built-in printer: the pages printed are kept, each as the bitmaps drawn on it.</summary>
    public class PrinterManager : Java.Lang.Object
    {
        public static readonly List<List<Bitmap>> Printed = new List<List<Bitmap>>();
        List<Bitmap> page = new List<Bitmap>();

        public PrinterManager() { }
        public int SetupPage(int width, int height) { page = new List<Bitmap>(); return 0; }
        public int ClearPage() { page = new List<Bitmap>(); return 0; }
        public int DrawBitmap(Bitmap bmp, int xDest, int yDest)
        {
            if (bmp.Recycled) throw new Java.Lang.RuntimeException("Canvas: trying to use a recycled bitmap " + bmp);
            page.Add(bmp);
            return 0;
        }
        public int PrintPage(int rotate)
        {
            lock (Printed) Printed.Add(page);
            page = new List<Bitmap>();
            return 0;
        }
        public int PaperFeed(int len) => 0;
        public void Close() { }
    }
}

namespace Org.Json
{
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string message) : base(message) { }
    }

    public class JSONObject : Java.Lang.Object
    {
        readonly JObject json;
        public JSONObject() { json = new JObject(); }
        public JSONObject(string json)
        {
            try { this.json = JObject.Parse(json); }
            catch (Newtonsoft.Json.JsonReaderException e) { throw new JSONException(e.Message); }
        }

        /// <summary>
        /// A null value is kept here as a JSON null, so GetString then gives an empty string rather
        /// than throwing. Android's put removes the name when the value is null.
        /// </summary>
        public JSONObject Put(string name, string value) { json[name] = value; return this; }
        public JSONObject Put(string name, int value) { json[name] = value; return this; }
        public JSONObject Put(string name, bool value) { json[name] = value; return this; }
        /// <summary>
        /// Any object is stored as its ToString text here, so a nested JSONObject becomes a quoted
        /// string. On Android, put keeps it as a nested object.
        /// </summary>
        public JSONObject Put(string name, Java.Lang.Object value) { json[name] = value?.ToString(); return this; }
        public string GetString(string name) => json[name]?.ToString() ?? throw new JSONException("No value for " + name);
        public override string ToString() => json.ToString(Newtonsoft.Json.Formatting.None);
    }
}

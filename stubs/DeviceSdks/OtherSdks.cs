// Stand-ins of the other device SDKs the app calls: PAX's NeptuneLite printer (keeps the bitmaps it prints),
// the Woosim printer helpers (FarsiPrint, WoosimCmd: the bytes the app sends to a Woosim Bluetooth printer) and
// Xamarin.Essentials.Platform.
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;

namespace Com.Pax.Dal
{
    public interface IPrinter
    {
        int Init();
        int PrintBitmap(Bitmap bitmap);
        int Start();
    }

    public interface IDAL
    {
        IPrinter Printer { get; }
    }
}

namespace Com.Pax.Dal.Entity
{
    public enum EFontTypeAscii { Font8x16 = 0, Font12x24 = 1 }
}

namespace Com.Pax.Neptunelite.Api
{
    using Com.Pax.Dal;

    public sealed class NeptuneLiteUser
    {
        public static NeptuneLiteUser Instance { get; } = new NeptuneLiteUser();
        public IDAL GetDal(Context context) => Dal.Instance;

        /// <summary>The PAX terminal's printer: each job is the bitmaps given between Init and Start.</summary>
        public sealed class Dal : IDAL, IPrinter
        {
            internal static readonly Dal Instance = new Dal();
            public static readonly List<List<Bitmap>> Printed = new List<List<Bitmap>>();
            List<Bitmap> job = new List<Bitmap>();
            public IPrinter Printer => this;
            public int Init() { job = new List<Bitmap>(); return 0; }
            public int PrintBitmap(Bitmap bitmap) { job.Add(bitmap); return 0; }
            public int Start() { lock (Printed) Printed.Add(job); job = new List<Bitmap>(); return 0; }
        }
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }
}

namespace ResturantAndroid.Woosim
{
    /// <summary>Woosim's Farsi text helper: a line of text as printer bytes (UTF-8 with ESC/POS-style commands).</summary>
    public class FarsiPrint
    {
        public byte[] initializeFarsiPrint() => new byte[] { 0x1B, 0x40 };

        /// <summary>Emphasis, underline, reverse, font width and height multipliers and alignment (0 left, 1 centre, 2 right).</summary>
        public byte[] SetStyle(bool bold, bool underline, bool reverse, int width, int height, int alignment) => new byte[]
        {
            0x1B, 0x45, (byte)(bold ? 1 : 0), 0x1B, 0x2D, (byte)(underline ? 1 : 0), 0x1D, 0x42, (byte)(reverse ? 1 : 0),
            0x1D, 0x21, (byte)(((width - 1) << 4) | (height - 1)), 0x1B, 0x61, (byte)alignment
        };

        public byte[] AppendFarsiTextToBuffer(string text) => Encoding.UTF8.GetBytes(text ?? "");
        public byte[] FeedLines(int lines) => new byte[] { 0x1B, 0x64, (byte)lines };
    }
}

namespace ResturantAndroid.Woosim.Cmd
{
    public static class WoosimCmd
    {
        /// <summary>Prints what is in the printer's buffer.</summary>
        public static byte[] printData() => new byte[] { 0x0C };
    }
}

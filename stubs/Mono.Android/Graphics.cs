// Stand-in of Android.Graphics, Android.Util and Android.Content.Res: nothing is rendered. Bitmaps keep their size and
// the lines of text drawn on them (so what is printed can be read); fonts and other assets come from the app's Assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Android.Host;

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public struct Color
    {
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }
        public byte A { get; }
        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;
        public static implicit operator int(Color c) => c.ToArgb();
        public static Color Black => new Color(0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Gray => new Color(136, 136, 136);
        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public class Point : Java.Lang.Object { }

    public class Typeface : Java.Lang.Object
    {
        Typeface(string name) { Name = name; }
        public string Name { get; }
        public static Typeface Default { get; } = new Typeface("default");

        /// <summary>Reads the font from the app's assets; a missing one fails as on Android.</summary>
        public static Typeface CreateFromAsset(Content.Res.AssetManager mgr, string path)
        {
            try { mgr.Open(path).Dispose(); }
            catch (FileNotFoundException) { throw new Java.Lang.RuntimeException("Font asset not found " + path); }
            return new Typeface(path);
        }

        /// <summary>
        /// The style is ignored; Android gives a bold or italic variant of the family.
        /// </summary>
        public static Typeface Create(Typeface family, TypefaceStyle style) => family ?? Default;
    }

    public class Paint : Java.Lang.Object
    {
        public Paint() { }
        public float TextSize { get; set; }
        public Color Color { get; set; }
        public Typeface Typeface { get; set; }
        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
    }

    public class Bitmap : Java.Lang.Object
    {
        Bitmap(int width, int height) { Width = width; Height = height; }

        public int Width { get; }
        public int Height { get; }
        /// <summary>The lines of text drawn on it, in order.</summary>
        public List<string> Text { get; } = new List<string>();

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0) throw new Java.Lang.IllegalArgumentException("width and height must be > 0");
            return new Bitmap(width, height);
        }

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            // A negative x or y gets through here; Android throws IllegalArgumentException for
            // them.
            if (x + width > source.Width) throw new Java.Lang.IllegalArgumentException("x + width must be <= bitmap.width()");
            if (y + height > source.Height) throw new Java.Lang.IllegalArgumentException("y + height must be <= bitmap.height()");
            var bitmap = CreateBitmap(width, height, Config.Argb8888);
            bitmap.Text.AddRange(source.Text);
            return bitmap;
        }

        /// <summary>As on Android, scaling to the size the bitmap already has gives back the same bitmap.</summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            if (src.Width == dstWidth && src.Height == dstHeight) return src;
            var bitmap = CreateBitmap(dstWidth, dstHeight, Config.Argb8888);
            bitmap.Text.AddRange(src.Text);
            return bitmap;
        }

        internal static Bitmap Sized(int width, int height) => new Bitmap(width, height);

        public void EraseColor(int color) { }
        /// <summary>Recycled, it can no longer be drawn.</summary>
        internal bool Recycled { get; private set; }
        public void Recycle() => Recycled = true;

        /// <summary>Writes the bitmap as a blank (white) PNG of its size.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var raw = new MemoryStream();
            var row = new byte[1 + 3 * Width];
            for (int i = 1; i < row.Length; i++) row[i] = 255;
            using (var z = new DeflateStream(raw, CompressionLevel.Fastest, true))
                for (int y = 0; y < Height; y++) z.Write(row, 0, row.Length);
            var data = new List<byte> { 0x78, 0x01 };
            data.AddRange(raw.ToArray());
            data.AddRange(BigEndian(Adler32(row, Height)));
            var png = new List<byte> { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            Chunk(png, "IHDR", BigEndian(Width).Concat(BigEndian(Height)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
            Chunk(png, "IDAT", data.ToArray());
            Chunk(png, "IEND", new byte[0]);
            stream.Write(png.ToArray(), 0, png.Count);
            return true;
        }

        static int Adler32(byte[] row, int times)
        {
            uint a = 1, b = 0;
            for (int t = 0; t < times; t++)
                foreach (var x in row) { a = (a + x) % 65521; b = (b + a) % 65521; }
            return (int)((b << 16) | a);
        }

        static byte[] BigEndian(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        static void Chunk(List<byte> png, string type, byte[] data)
        {
            var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (var x in body)
            {
                crc ^= x;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            png.AddRange(BigEndian(data.Length));
            png.AddRange(body);
            png.AddRange(BigEndian((int)~crc));
        }

        public sealed class Config : Java.Lang.Object
        {
            Config() { }
            public static Config Argb8888 { get; } = new Config();
            public static Config Rgb565 { get; } = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat() { }
            public static CompressFormat Png { get; } = new CompressFormat();
        }
    }

    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public bool InPurgeable { get; set; }
            public bool InDither { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeResource(Content.Res.Resources res, int id) => DecodeStream(Layouts.Drawable(id));
        public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName)) return null;
            using (var stream = File.OpenRead(pathName))
            {
                var bitmap = DecodeStream(stream);
                if (opts != null && bitmap != null)
                {
                    opts.OutWidth = bitmap.Width; opts.OutHeight = bitmap.Height;
                    if (opts.InJustDecodeBounds) return null;
                }
                return bitmap;
            }
        }

        /// <summary>Reads a PNG's size from its header; anything else is not an image (null), as on Android.</summary>
        static Bitmap DecodeStream(Stream stream)
        {
            if (stream == null) return null;
            var header = new byte[24];
            if (stream.Read(header, 0, 24) < 24 || header[1] != 'P' || header[2] != 'N' || header[3] != 'G') return null;
            int w = (header[16] << 24) | (header[17] << 16) | (header[18] << 8) | header[19];
            int h = (header[20] << 24) | (header[21] << 16) | (header[22] << 8) | header[23];
            return Bitmap.Sized(w, h);
        }
    }

    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap bitmap;
        public Canvas() { }
        public Canvas(Bitmap bitmap) { this.bitmap = bitmap; }
        /// <summary>
        /// Position and paint are dropped: only the text is kept, one entry per call, and with no
        /// bitmap nothing is kept.
        /// </summary>
        public void DrawText(string text, float x, float y, Paint paint) => bitmap?.Text.Add(text);
        public void DrawBitmap(Bitmap source, float left, float top, Paint paint) => bitmap?.Text.AddRange(source.Text);
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object { }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1f;
        public int WidthPixels { get; set; } = 480;
        public int HeightPixels { get; set; } = 800;
    }

    public static class Log
    {
        public static int Debug(string tag, string msg) { System.Diagnostics.Debug.WriteLine(tag + ": " + msg); return 0; }
        public static int Error(string tag, string msg) => Debug(tag, msg);
    }
}

namespace Android.Content.Res
{
    using Android.Util;

    public partial class Resources : Java.Lang.Object
    {
        public static Resources System { get; } = new Resources();
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
    }

    /// <summary>The app's Assets folder (embedded in its assembly as assets/NAME).</summary>
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();
        public Stream Open(string fileName) =>
            AndroidDevice.AppAssembly?.GetManifestResourceStream("assets/" + fileName) ?? throw new FileNotFoundException(fileName);
    }
}

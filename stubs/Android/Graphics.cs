// Stands in for the Android host: Android.Graphics (colors, bitmaps read from their file headers, typefaces; no drawing).
using System;
using System.Globalization;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;
		public Color(int argb) { this.argb = argb; }
		public Color(byte r, byte g, byte b) : this(r, g, b, 255) { }
		public Color(byte r, byte g, byte b, byte a) { argb = a << 24 | r << 16 | g << 8 | b; }
		public byte A => (byte)(argb >> 24);
		public byte R => (byte)(argb >> 16);
		public byte G => (byte)(argb >> 8);
		public byte B => (byte)argb;
		public int ToArgb() => argb;
		public static implicit operator int(Color color) => color.argb;
		public static Color Black => new Color(unchecked((int)0xff000000));
		public static Color White => new Color(unchecked((int)0xffffffff));
		public static Color Transparent => new Color(0);
		public static Color Pink => new Color(unchecked((int)0xffffc0cb));

		/// <summary>#RGB, #ARGB, #RRGGBB or #AARRGGBB.</summary>
		public static Color ParseColor(string colorString)
		{
			// Accepts a missing '#' and the short #RGB and #ARGB forms, and rejects color names
			// such as "red", unlike Android's parseColor, which needs '#' followed by six or eight
			// digits, or else a known color name.
			var hex = colorString.TrimStart('#');
			if (hex.Length == 3 || hex.Length == 4)
			{
				var expanded = "";
				foreach (var c in hex) expanded += new string(c, 2);
				hex = expanded;
			}
			if (hex.Length == 6) hex = "ff" + hex;
			if (hex.Length != 8 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v)) throw new ArgumentException("Unknown color " + colorString);
			return new Color(unchecked((int)v));
		}
		public override string ToString() => "#" + ((uint)argb).ToString("x8");
	}

	[Flags] public enum PaintFlags { AntiAlias = 1, UnderlineText = 8, StrikeThruText = 16 }
	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	public class Typeface : Java.Lang.Object
	{
		Typeface(string name) { Name = name; }
		internal string Name;
		public TypefaceStyle Style { get; private set; }
		public bool IsBold => (Style & TypefaceStyle.Bold) != 0;
		public static Typeface Default { get; } = new Typeface("default");
		public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface((family ?? Default).Name) { Style = style };
		/// <summary>Fails as Android does when the font file is not among the assets.</summary>
		public static Typeface CreateFromAsset(AssetManager mgr, string path)
		{
			if (!File.Exists(AssetManager.PathOf(path))) throw new Exception("native typeface cannot be made: " + path);
			return new Typeface(path);
		}
		public override string ToString() => Name;
	}

	public class Bitmap : Java.Lang.Object
	{
		internal Bitmap(int width, int height) { Width = width; Height = height; }
		public int Width { get; }
		public int Height { get; }
		public bool IsRecycled { get; private set; }
		public void Recycle() => IsRecycled = true;
	}

	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public int InSampleSize { get; set; }
			public bool InJustDecodeBounds { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}

		public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);

		/// <summary>Reads the size from the PNG/JPEG/GIF/BMP header; null when the file is missing or not an image.</summary>
		public static Bitmap DecodeFile(string pathName, Options opts)
		{
			int w = 0, h = 0;
			try
			{
				var b = File.ReadAllBytes(pathName);
				// Only PNG, GIF, BMP and JPEG headers are read, so a WebP file, which Android
				// decodes, gives null here.
				if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G') { w = Be(b, 16, 4); h = Be(b, 20, 4); }
				else if (b.Length > 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F') { w = b[6] | b[7] << 8; h = b[8] | b[9] << 8; }
				else if (b.Length > 26 && b[0] == 'B' && b[1] == 'M') { w = BitConverter.ToInt32(b, 18); h = Math.Abs(BitConverter.ToInt32(b, 22)); }
				else if (b.Length > 4 && b[0] == 0xff && b[1] == 0xd8)
					for (int i = 2; i + 9 < b.Length && w == 0;)
					{
						if (b[i] != 0xff) { i++; continue; }
						int marker = b[i + 1];
						if (marker >= 0xc0 && marker <= 0xcf && marker != 0xc4 && marker != 0xc8 && marker != 0xcc) { h = Be(b, i + 5, 2); w = Be(b, i + 7, 2); }
						else if (marker == 0xd8 || marker == 0x01 || (marker >= 0xd0 && marker <= 0xd7) || marker == 0xff) i += marker == 0xff ? 1 : 2;
						else i += 2 + Be(b, i + 2, 2);
					}
			}
			catch (Exception) { return null; }
			if (w <= 0 || h <= 0) return null;
			// Any sample size divides the width and height as given, whereas Android rounds
			// InSampleSize down to a power of two; the Bitmap holds only the size and no pixels.
			var sample = Math.Max(1, opts?.InSampleSize ?? 1);
			if (opts != null) { opts.OutWidth = w / sample; opts.OutHeight = h / sample; if (opts.InJustDecodeBounds) return null; }
			return new Bitmap(Math.Max(1, w / sample), Math.Max(1, h / sample));
		}

		static int Be(byte[] b, int offset, int count)
		{
			int v = 0;
			for (int i = 0; i < count; i++) v = v << 8 | b[offset + i];
			return v;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		internal int ResourceId;
	}

	internal sealed class ResourceDrawable : Drawable { }

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color) { Color = color; }
		public Color Color { get; }
	}
}

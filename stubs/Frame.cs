// Stand-in for the frames of the IC Imaging Control COM server's camera (Windows-only, not available here):
// each frame is computed from the frame counter, the open video format and the camera's property values
// (brightness, exposure, the white balance's red and blue), covered by the overlay; no stored pictures.
// Image data and DIBs are laid out as Windows DIBs (rows bottom-up, each padded to 4 bytes).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace ICImagingControl.StandIn
{
    /// <summary>
    /// Frame parses a video format text such as "RGB24 (640x480)" into a colour format, width and
    /// height; an unknown colour name throws from the dictionary lookup. Render fills the pixels
    /// with gradients shifted by the frame number modulo 600, scales them by exposure as a
    /// percentage and adds brightness, clamps them to 0–255, and lets any nonzero overlay pixel
    /// cover them; for Y800 each pixel becomes its luma grey. Bits writes the pixels bottom-up in
    /// the chosen colour format, padding each row to a multiple of 4 bytes, so a 321-pixel RGB24
    /// row takes 963 bytes rounded up to 964. Dib puts a BITMAPINFOHEADER in front of those bytes,
    /// adding the three RGB565 masks or a 256-grey palette for Y800. Bmp adds the 14-byte file
    /// header, with the pixel offset set to the file size minus the pixel bytes.
    /// </summary>
    internal sealed class Frame
    {
        private static readonly Dictionary<string, ICImagingControlColorformats> ColorFormats =
            new Dictionary<string, ICImagingControlColorformats>
            {
                { "RGB32", ICImagingControlColorformats.ICRGB32 }, { "RGB24", ICImagingControlColorformats.ICRGB24 },
                { "RGB565", ICImagingControlColorformats.ICRGB565 }, { "RGB555", ICImagingControlColorformats.ICRGB555 },
                { "Y800", ICImagingControlColorformats.ICY8 }, { "UYVY", ICImagingControlColorformats.ICUYVY },
            };

        internal readonly int Width;
        internal readonly int Height;
        internal readonly ICImagingControlColorformats ColorFormat;
        // 0xRRGGBB, top row first.
        internal readonly int[] Pixels;

        private Frame(string videoFormat)
        {
            Match format = Regex.Match(videoFormat, @"^(\w+) \((\d+)x(\d+)\)$");
            ColorFormat = ColorFormats[format.Groups[1].Value];
            Width = int.Parse(format.Groups[2].Value);
            Height = int.Parse(format.Groups[3].Value);
            Pixels = new int[Width * Height];
        }

        internal static Frame Blank(string videoFormat)
        {
            return new Frame(videoFormat);
        }

        // Frame number `number` of the open video format, covered by what is drawn on the overlay.
        internal static Frame Render(string videoFormat, long number, StandInOverlay overlay, Dictionary<string, int> values)
        {
            var frame = new Frame(videoFormat);
            int[] cover = overlay.Pixels();
            int n = (int)(number % 600), brightness = values["Brightness:Value"], exposure = values["Exposure:Value"], red, blue;
            if (!values.TryGetValue("WhiteBalance:Red", out red) || !values.TryGetValue("WhiteBalance:Blue", out blue))
                red = blue = 100;
            for (int y = 0; y < frame.Height; y++)
                for (int x = 0; x < frame.Width; x++)
                {
                    int r = Level((x + 2 * n) % 200 * red / 100, exposure, brightness), g = Level((y + n) % 256, exposure, brightness);
                    int b = Level(((x + y) / 2 + 3 * n) % 150 * blue / 100, exposure, brightness), at = y * frame.Width + x;
                    int pixel = cover[at] != 0 ? cover[at] : r << 16 | g << 8 | b;
                    frame.Pixels[at] = frame.ColorFormat == ICImagingControlColorformats.ICY8 ? Luma(pixel) * 0x010101 : pixel;
                }
            return frame;
        }

        private static int Level(int level, int exposure, int brightness)
        {
            return Math.Max(0, Math.Min(255, level * exposure / 100 + brightness));
        }

        private static int Luma(int pixel)
        {
            return ((pixel >> 16) * 299 + (pixel >> 8 & 0xFF) * 587 + (pixel & 0xFF) * 114) / 1000;
        }

        private static int BitsPerPixel(ICImagingControlColorformats colorFormat)
        {
            switch (colorFormat)
            {
                case ICImagingControlColorformats.ICRGB32: return 32;
                case ICImagingControlColorformats.ICRGB24: return 24;
                case ICImagingControlColorformats.ICY8: return 8;
                default: return 16;
            }
        }

        private int Stride(ICImagingControlColorformats colorFormat)
        {
            return (Width * BitsPerPixel(colorFormat) / 8 + 3) & ~3;
        }

        // The pixels in the given colour format.
        internal byte[] Bits(ICImagingControlColorformats colorFormat)
        {
            int bytesPerPixel = BitsPerPixel(colorFormat) / 8, stride = Stride(colorFormat);
            var bits = new byte[stride * Height];
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                {
                    int pixel = Pixels[y * Width + x], r = pixel >> 16, g = pixel >> 8 & 0xFF, b = pixel & 0xFF;
                    int at = (Height - 1 - y) * stride + x * bytesPerPixel, word = 0;
                    switch (colorFormat)
                    {
                        case ICImagingControlColorformats.ICRGB32:
                        case ICImagingControlColorformats.ICRGB24:
                            bits[at] = (byte)b;
                            bits[at + 1] = (byte)g;
                            bits[at + 2] = (byte)r;
                            break;
                        case ICImagingControlColorformats.ICY8:
                            bits[at] = (byte)Luma(pixel);
                            break;
                        case ICImagingControlColorformats.ICUYVY:
                            // U Y V Y: even pixels carry U, odd pixels V.
                            bits[at] = (byte)(x % 2 == 0 ? 128 + (-38 * r - 74 * g + 112 * b) / 256 : 128 + (112 * r - 94 * g - 18 * b) / 256);
                            bits[at + 1] = (byte)Luma(pixel);
                            break;
                        case ICImagingControlColorformats.ICRGB565:
                            word = (r >> 3) << 11 | (g >> 2) << 5 | b >> 3;
                            break;
                        case ICImagingControlColorformats.ICRGB555:
                            word = (r >> 3) << 10 | (g >> 3) << 5 | b >> 3;
                            break;
                    }
                    if (word != 0)
                    {
                        bits[at] = (byte)word;
                        bits[at + 1] = (byte)(word >> 8);
                    }
                }
            return bits;
        }

        internal static void WriteInfoHeader(BinaryWriter writer, int width, int height, int bitsPerPixel, int compression, int imageSize, int colours)
        {
            foreach (int field in new[] { 40, width, height, 1 | bitsPerPixel << 16, compression, imageSize, 2835, 2835, colours, 0 })
                writer.Write(field);
        }

        // A packed DIB (BITMAPINFOHEADER, colour masks or palette, pixels) in the given colour format.
        internal byte[] Dib(ICImagingControlColorformats colorFormat)
        {
            if (colorFormat == ICImagingControlColorformats.ICUYVY || !Enum.IsDefined(typeof(ICImagingControlColorformats), colorFormat))
                throw StandInControl.Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "A bitmap can't hold colour format " + colorFormat);
            byte[] bits = Bits(colorFormat);
            bool masks = colorFormat == ICImagingControlColorformats.ICRGB565, palette = colorFormat == ICImagingControlColorformats.ICY8;
            using (var dib = new MemoryStream())
            using (var writer = new BinaryWriter(dib))
            {
                WriteInfoHeader(writer, Width, Height, BitsPerPixel(colorFormat), masks ? 3 : 0, bits.Length, palette ? 256 : 0);
                if (masks)
                    foreach (int mask in new[] { 0xF800, 0x07E0, 0x001F })
                        writer.Write(mask);
                for (int grey = 0; palette && grey < 256; grey++)
                    writer.Write(grey * 0x010101);
                writer.Write(bits);
                return dib.ToArray();
            }
        }

        // A .bmp file in the given colour format.
        internal byte[] Bmp(ICImagingControlColorformats colorFormat)
        {
            byte[] dib = Dib(colorFormat);
            int pixelsAt = 14 + dib.Length - Height * Stride(colorFormat);
            using (var bmp = new MemoryStream())
            using (var writer = new BinaryWriter(bmp))
            {
                writer.Write((byte)'B');
                writer.Write((byte)'M');
                writer.Write(14 + dib.Length);
                writer.Write(0);
                writer.Write(pixelsAt);
                writer.Write(dib);
                return bmp.ToArray();
            }
        }
    }
}

// Stand-in for the AVI capture of the IC Imaging Control COM server (Windows-only, not available here):
// the stand-in has no codecs, so whichever compressor is chosen the file is an uncompressed AVI
// with one video stream of 24-bit DIB frames.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ICImagingControl.StandIn
{
    internal sealed class AviCapture
    {
        private const ICImagingControlColorformats Rgb24 = ICImagingControlColorformats.ICRGB24;
        private readonly string file;
        private readonly int width;
        private readonly int height;
        private readonly int rate;
        private readonly List<byte[]> frames = new List<byte[]>();

        internal AviCapture(string file, Frame format, float rate)
        {
            this.file = file;
            width = format.Width;
            height = format.Height;
            this.rate = (int)rate;
        }

        internal void Add(Frame frame)
        {
            frames.Add(frame.Bits(Rgb24));
        }

        internal void Write()
        {
            int frameSize = ((width * 3 + 3) & ~3) * height, moviSize = 4 + frames.Sum(f => 8 + f.Length);
            using (var writer = new BinaryWriter(File.Create(file)))
            {
                Chunk(writer, "RIFF", 4 + 200 + 8 + moviSize + 8 + 16 * frames.Count, "AVI ");
                Chunk(writer, "LIST", 192, "hdrl");
                Chunk(writer, "avih", 56, null, 1000000 / rate, frameSize * rate, 0, 0x10, frames.Count, 0, 1, frameSize, width, height, 0, 0, 0, 0);
                Chunk(writer, "LIST", 116, "strl");
                Chunk(writer, "strh", 56, "vids");
                writer.Write(Encoding.ASCII.GetBytes("DIB "));
                foreach (int field in new[] { 0, 0, 0, 1, rate, 0, frames.Count, frameSize, -1, 0, 0, width | height << 16 })
                    writer.Write(field);
                Chunk(writer, "strf", 40, null);
                Frame.WriteInfoHeader(writer, width, height, 24, 0, frameSize, 0);
                Chunk(writer, "LIST", moviSize, "movi");
                foreach (byte[] frame in frames)
                {
                    Chunk(writer, "00db", frame.Length, null);
                    writer.Write(frame);
                }
                Chunk(writer, "idx1", 16 * frames.Count, null);
                int offset = 4;
                foreach (byte[] frame in frames)
                {
                    Chunk(writer, "00db", 0x10, null, offset, frame.Length);
                    offset += 8 + frame.Length;
                }
            }
        }

        // Writes a fourcc and a 32-bit value (a chunk's id and size, or an index entry's id and flags),
        // then a fourcc where one is given, then the other 32-bit fields.
        private static void Chunk(BinaryWriter writer, string id, int size, string fourcc, params int[] fields)
        {
            writer.Write(Encoding.ASCII.GetBytes(id));
            writer.Write(size);
            if (fourcc != null)
                writer.Write(Encoding.ASCII.GetBytes(fourcc));
            foreach (int field in fields)
                writer.Write(field);
        }
    }
}

// Stand-in for an image buffer of the IC Imaging Control COM server (Windows-only, not available here):
// the object behind the project's ImageBufferClass, holding one frame.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace ICImagingControl.StandIn
{
    public sealed class StandInImageBuffer : ImageBuffer
    {
        internal readonly Frame Frame;
        private int locks;

        internal StandInImageBuffer(Frame frame)
        {
            Frame = frame;
        }

        public void SaveImage(string Filename)
        {
            SaveAsBitmap(Filename, ICImagingControlColorformats.ICRGB24);
        }

        public void SaveAsBitmap(string Filename, ICImagingControlColorformats Colorformat)
        {
            File.WriteAllBytes(Filename, Frame.Bmp(Colorformat));
        }

        public void SaveAsJpeg(string Filename, int qualitiy)
        {
            if (qualitiy < 0 || qualitiy > 100)
                throw StandInControl.Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "JPEG quality out of 0 to 100: " + qualitiy);
            var parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)qualitiy);
            using (var bitmap = new Bitmap(new MemoryStream(Frame.Bmp(ICImagingControlColorformats.ICRGB24))))
                bitmap.Save(Filename, ImageCodecInfo.GetImageEncoders().First(codec => codec.FormatID == ImageFormat.Jpeg.Guid), parameters);
        }

        public object GetImageData()
        {
            return Frame.Bits(Frame.ColorFormat);
        }

        public void ReleaseImageData(ref object Buffer)
        {
            if (!(Buffer is byte[]))
                throw StandInControl.Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "Not image data");
        }

        public int GetDib()
        {
            return Handles.Open(Frame.Dib(ICImagingControlColorformats.ICRGB24));
        }

        public void Lock()
        {
            locks++;
        }

        public void Unlock()
        {
            if (locks == 0)
                throw StandInControl.Error(ICImagingControlErrors.ICError_INVALID_MEMBUFFER, "The buffer isn't locked");
            locks--;
        }

        public void ForceUnlock()
        {
            locks = 0;
        }
    }
}

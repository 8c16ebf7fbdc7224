// Stand-in for the overlay bitmap of the IC Imaging Control COM server (Windows-only, not available here):
// the object behind the project's OverlayBitmapClass, the camera's overlay plane of the open format's size,
// drawn with System.Drawing. Black (COLORREF 0) is transparent: the plane starts black, and what is drawn in any
// other colour covers the frames snapped afterwards.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ICImagingControl.StandIn
{
    public sealed class StandInOverlay : OverlayBitmap
    {
        private readonly Bitmap plane;

        internal StandInOverlay(Frame format)
        {
            plane = new Bitmap(format.Width, format.Height, PixelFormat.Format32bppRgb);
            Fill(0);
        }

        // The plane's pixels as 0xRRGGBB, top row first; 0 where nothing covers the frame.
        internal int[] Pixels()
        {
            var pixels = new int[plane.Width * plane.Height];
            BitmapData data = plane.LockBits(new Rectangle(Point.Empty, plane.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            plane.UnlockBits(data);
            return Array.ConvertAll(pixels, pixel => pixel & 0xFFFFFF);
        }

        private void Draw(Action<Graphics> draw)
        {
            using (Graphics graphics = Graphics.FromImage(plane))
                draw(graphics);
        }

        // A COLORREF is 0x00BBGGRR.
        private static Color Colour(int colorRef)
        {
            return Color.FromArgb(colorRef & 0xFF, colorRef >> 8 & 0xFF, colorRef >> 16 & 0xFF);
        }

        public int GetDC()
        {
            return Handles.Open(this);
        }

        public void ReleaseDC(int DC)
        {
            if (!Handles.Close(DC))
                throw StandInControl.Error(ICImagingControlErrors.ICError_INVALID_PARAM_VAL, "Not a device context of the overlay: " + DC);
        }

        public void Fill(int Color)
        {
            Draw(graphics => graphics.Clear(Colour(Color)));
        }

        public void DrawLine(int Color, int XStart, int YStart, int XEnd, int YEnd)
        {
            Draw(graphics => graphics.DrawLine(new Pen(Colour(Color)), XStart, YStart, XEnd, YEnd));
        }

        public void DrawSolidRect(int Color, int x0, int y0, int x1, int y1)
        {
            Draw(graphics => graphics.FillRectangle(new SolidBrush(Colour(Color)), Rectangle.FromLTRB(x0, y0, x1, y1)));
        }

        public void DrawFrameRect(int Color, int x0, int y0, int x1, int y1)
        {
            Draw(graphics => graphics.DrawRectangle(new Pen(Colour(Color)), Rectangle.FromLTRB(x0, y0, x1, y1)));
        }

        public void DrawSolidEllipse(int Color, int x0, int y0, int x1, int y1)
        {
            Draw(graphics => graphics.FillEllipse(new SolidBrush(Colour(Color)), Rectangle.FromLTRB(x0, y0, x1, y1)));
        }

        public void DrawFrameEllipse(int Color, int x0, int y0, int x1, int y1)
        {
            Draw(graphics => graphics.DrawEllipse(new Pen(Colour(Color)), Rectangle.FromLTRB(x0, y0, x1, y1)));
        }

        public void DrawText(int TextForeColor, int x, int y, string Text)
        {
            Draw(graphics => graphics.DrawString(Text, SystemFonts.DefaultFont, new SolidBrush(Colour(TextForeColor)), x, y));
        }
    }
}

using System.Drawing;

namespace tppcli
{
    /// <summary>
    /// Compares a captured glyph with a template glyph pixel by pixel.
    /// </summary>
    public class CompareImage
    {
        /// <summary>
        /// Number of pixels whose dark/light value differs between the two bitmaps; bitmaps of
        /// different sizes differ in every pixel of the larger one.
        /// </summary>
        public int calcHammingDistance(Bitmap a, Bitmap b)
        {
            if (a.Width != b.Width || a.Height != b.Height)
                return System.Math.Max(a.Width * a.Height, b.Width * b.Height);
            int distance = 0;
            for (int y = 0; y < a.Height; y++)
                for (int x = 0; x < a.Width; x++)
                    if ((a.GetPixel(x, y).GetBrightness() < 0.5f) != (b.GetPixel(x, y).GetBrightness() < 0.5f))
                        distance++;
            return distance;
        }
    }
}

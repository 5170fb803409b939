// Stand-in for the Windows Phone SDK (Silverlight for Windows Phone 7.1): System.Windows.Media,
// .Media.Imaging and .Media.Animation, with only the members that src/ and its views use. Bitmaps
// are decoded with StbImageSharp into ARGB pixels; nothing draws and nothing animates.
using System;
using System.IO;
using StbImageSharp;

namespace System.Windows.Media
{
    public class Brush : DependencyObject
    {
    }

    public class ImageBrush : Brush
    {
        public ImageSource ImageSource { get; set; }
    }

    public class ImageSource : DependencyObject
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapSource : ImageSource
    {
        internal int[] pixels = new int[0];

        public int PixelWidth { get; internal set; }

        public int PixelHeight { get; internal set; }

        /// <summary>
        /// Decodes the stream from where it stands into ARGB pixels, row after row from the top.
        /// </summary>
        public void SetSource(Stream streamSource)
        {
            MemoryStream nData = new MemoryStream();
            streamSource.CopyTo(nData);
            ImageResult nImage = ImageResult.FromMemory(nData.ToArray(), ColorComponents.RedGreenBlueAlpha);
            PixelWidth = nImage.Width;
            PixelHeight = nImage.Height;
            byte[] d = nImage.Data;
            pixels = new int[PixelWidth * PixelHeight];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = d[4 * i + 3] << 24 | d[4 * i] << 16 | d[4 * i + 1] << 8 | d[4 * i + 2];
        }
    }

    public class BitmapImage : BitmapSource
    {
    }

    public class WriteableBitmap : BitmapSource
    {
        public WriteableBitmap(BitmapSource source)
        {
            PixelWidth = source.PixelWidth;
            PixelHeight = source.PixelHeight;
            pixels = (int[])source.pixels.Clone();
        }

        public int[] Pixels
        {
            get { return pixels; }
        }

        public void Invalidate()
        {
        }
    }
}

namespace System.Windows.Media.Animation
{
    /// <summary>
    /// Begin raises Completed at once.
    /// </summary>
    public class Storyboard : DependencyObject
    {
        public event EventHandler Completed;

        public void Begin()
        {
            if (Completed != null)
                Completed(this, EventArgs.Empty);
        }
    }
}

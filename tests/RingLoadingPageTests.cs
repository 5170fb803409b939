/*
 * Feeds the shell a generated bitmap file to test the ring-loading page's photos: a camera photo
 * fills the source image, a flipped copy and the panel background, a cancelled capture leaves all
 * three empty, and a chosen photo fills the chooser image.
 */
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Xunit;

namespace PhoneApp1.Tests
{
    public class RingLoadingPageTests
    {
        /// <summary>
        /// A 2 x 3 photo file (32-bit BMP, top row first) whose pixels are 0xFF000000 to 0xFF000005.
        /// </summary>
        static string Photo()
        {
            string nPath = Path.GetTempFileName();
            using (BinaryWriter w = new BinaryWriter(File.Create(nPath)))
            {
                w.Write(new[] { (byte)'B', (byte)'M' });
                foreach (int nValue in new[] { 78, 0, 54, 40, 2, -3, 0x200001, 0, 0, 0, 0, 0, 0 })
                    w.Write(nValue);
                for (int i = 0; i < 6; i++)
                    w.Write(unchecked((int)0xFF000000) | i);
            }
            return nPath;
        }

        static int[] Pixels(ImageSource source)
        {
            return new WriteableBitmap((BitmapSource)source).Pixels.Select(p => p & 0xFFFFFF).ToArray();
        }

        [Fact]
        public void CameraPhotoBecomesBackgroundImageAndMirror()
        {
            Phone.Run("tap B3", "tap start", Photo());
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, Pixels(Phone.Find<Image>("ImageSource").Source));
            // The mirror reverses the row order: rows (0,1), (2,3), (4,5) come out as (4,5),
            // (2,3), (0,1).
            Assert.Equal(new[] { 4, 5, 2, 3, 0, 1 }, Pixels(Phone.Find<Image>("ImageDes").Source));
            Assert.Equal(3, ((BitmapSource)((ImageBrush)Phone.Find<Grid>("ContentPanel").Background).ImageSource).PixelHeight);
        }

        [Fact]
        public void CancelledCameraChangesNothing()
        {
            // The empty answer to the camera prompt cancels the capture; RunOn drops the start
            // page line and the page line that tap B3 prints.
            Assert.Equal(new[] { "CameraCaptureTask: photo file?" }, Phone.RunOn(new[] { "tap B3" }, "tap start", ""));
            Assert.Null(Phone.Find<Image>("ImageSource").Source);
            Assert.Null(Phone.Find<Image>("ImageDes").Source);
            Assert.Null(Phone.Find<Grid>("ContentPanel").Background);
        }

        [Fact]
        public void ChosenPhotoGoesIntoImageChooser()
        {
            Assert.Equal(new[] { "PhotoChooserTask PixelHeight=100 PixelWidth=100 ShowCamera=True: photo file?" }, Phone.RunOn(new[] { "tap B3" }, "tap choose photo", Photo()));
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, Pixels(Phone.Find<Image>("ImageChooser").Source));
        }
    }
}

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

using System.Windows.Media.Imaging;
using Microsoft.Phone.Tasks;
using Microsoft.Expression.Shapes;

namespace PhoneApp1
{
    public partial class RingLoadingPage : PhoneApplicationPage
    {
        // Constructor
        CameraCaptureTask nCamera = new CameraCaptureTask();
        /// <summary>
        /// Both tasks are fields so their Completed handlers, attached once in the constructor,
        /// still fire after the chooser returns to this page.
        /// </summary>
        PhotoChooserTask nPhoto = new PhotoChooserTask();
        public RingLoadingPage()
        {
            InitializeComponent();
            nCamera.Completed += Camera_Completed;
            nPhoto.Completed += nPhoto_Completed;
        }

        // When button is clicked, start draw "ring"
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            LoadingStoryboard.Begin();
        }

        // Storyboard - "LoadingStoryboard" complete, load camera!
        private void LoadingStoryboard_Completed(object sender, EventArgs e)
        {
            // Resetting EndAngle to 0 hides the ring again while the camera is open, so a new
            // press of start draws it from empty.
            arc.EndAngle = 0;
            nCamera.Show();
        }

        // Change ContentPanel background
        private void Grid_Background(object sender, PhotoResult e)
        {
            if (e.TaskResult == TaskResult.OK)
            {
                // Only the background also requires a non-empty original file name; the other
                // photo handlers check just for a stream.
                if(e.ChosenPhoto != null && e.OriginalFileName.Length > 0)
                {
                    BitmapImage image = new BitmapImage();
                    image.SetSource(e.ChosenPhoto);

                    ImageBrush brush = new ImageBrush();
                    brush.ImageSource = image;

                    ContentPanel.Background = brush;
                }
            }
        }

        // Show image and its mirror image
        private void Camera_Completed(object sender, PhotoResult e)
        {
            Grid_Background(sender, e);
            if (e.TaskResult == TaskResult.OK)
            {
                if (e.ChosenPhoto != null)
                {
                    BitmapImage image = new BitmapImage();
                    e.ChosenPhoto.Position = 0;
                    image.SetSource(e.ChosenPhoto);
                    ImageSource.Source = image;

                    BitmapImage myBitmapImage = new BitmapImage();
                    // The same stream feeds three bitmaps here, so it is rewound before each later
                    // read; the mirrored copy is built from its own BitmapImage so flipping its
                    // pixels leaves ImageSource unchanged.
                    e.ChosenPhoto.Position = 0;
                    myBitmapImage.SetSource(e.ChosenPhoto);

                    WriteableBitmap nWriteableBitmap = new WriteableBitmap(myBitmapImage);
                    GenerateMirrorImage(nWriteableBitmap);
                }
            }  
        }

        // Mirror image for similary mirror image you're seen in device
        private void GenerateMirrorImage(WriteableBitmap nWriteableBitmap)
        {
            int nTopPixelIndex = 0;
            // Starts one past the last pixel; each row step below moves it back to the start of
            // the next row from the bottom.
            int nBottomPixelIndex = (nWriteableBitmap.PixelWidth * nWriteableBitmap.PixelHeight);
            int nTemp;
            // Swaps row r with row height-1-r, so only half the rows are visited. With an odd
            // height, e.g. 5, rows 0-4 and 1-3 swap and the middle row 2 stays put.
            for (int nRow = 0; nRow < (nWriteableBitmap.PixelHeight / 2); nRow++)
            {
                nBottomPixelIndex -= nWriteableBitmap.PixelWidth;
                for (int nCount = 0; nCount < nWriteableBitmap.PixelWidth; nCount++)
                {
                    nTemp = nWriteableBitmap.Pixels[nBottomPixelIndex];
                    nWriteableBitmap.Pixels[nBottomPixelIndex] = nWriteableBitmap.Pixels[nTopPixelIndex];
                    nWriteableBitmap.Pixels[nTopPixelIndex] = nTemp;
                    nTopPixelIndex++;
                    nBottomPixelIndex++;
                }
                // The inner loop left the bottom index at the end of the row it just swapped; this
                // moves it back to that row's start, and the next outer step moves it up one more row.
                nBottomPixelIndex -= nWriteableBitmap.PixelWidth;
            }
            // Invalidate after the pixels are flipped, so the flipped image is redrawn.
            nWriteableBitmap.Invalidate();
            ImageDes.Source = nWriteableBitmap;
        }

        // Select image - set small image source
        private void nPhoto_Completed(object sender, PhotoResult e)
        {
            if (e.TaskResult == TaskResult.OK)
            {
                if (e.ChosenPhoto != null)
                {
                    BitmapImage image = new BitmapImage();
                    image.SetSource(e.ChosenPhoto);
                    ImageChooser.Source = image;
                }
            }
        }

        // Call "PhotoChooserTask"
        private void Chooser_Click(object sender, EventArgs e)
        {
            // Setting a pixel size asks the chooser for a cropped 100 x 100 photo, matching the
            // ImageChooser thumbnail.
            nPhoto.PixelHeight = 100;
            nPhoto.PixelWidth = 100;
            nPhoto.ShowCamera = true;
            nPhoto.Show();
        }
    }
}

/*
 * Lets the user zoom and drag the image by changing the render transform of the canvas, and can
 * restore the transform it started with. Wheel zoom scales about the cursor; a left press captures
 * the mouse and records where the drag began and the offset at that moment, moves shift the offset
 * by the distance dragged, and release ends the capture.
 */
using Imagine.Components.Button;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;

namespace Imagine
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private Matrix OriginalMatrix;
        private Point Start;
        private Point Origin;

        public MainWindow()
        {
            InitializeComponent();
            // Whatever transform the markup gave the canvas is kept here for ResetImageCanvas.
            OriginalMatrix = ImageCanvas.RenderTransform.Value;
        }

        private void ImageCanvas_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            Point point = e.MouseDevice.GetPosition(ImageCanvas);

            Matrix matrix = ImageCanvas.RenderTransform.Value;
            if (e.Delta > 0)
            {
                matrix.ScaleAtPrepend(1.1, 1.1, point.X, point.Y);
            }
            else
            {
                // 10/11 undoes one 1.1 step exactly, so one notch in and one out return to the
                // same scale, and the point under the cursor stays where it was.
                matrix.ScaleAtPrepend(10.0 / 11.0, 10.0 / 11.0, point.X, point.Y);
            }

            ImageCanvas.RenderTransform = new MatrixTransform(matrix);
        }

        private void ImageCanvas_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (ImageCanvas.IsMouseCaptured == true)
                return;

            ImageCanvas.CaptureMouse();
            // Positions are taken against the border rather than the canvas, since the canvas
            // moves with its own transform.
            this.Start = e.GetPosition(ImageBorder);

            Origin.X = ImageCanvas.RenderTransform.Value.OffsetX;
            Origin.Y = ImageCanvas.RenderTransform.Value.OffsetY;
        }

        private void ImageCanvas_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (ImageCanvas.IsMouseCaptured == true)
            {
                Point position = e.MouseDevice.GetPosition(ImageBorder);
                Matrix matrix = ImageCanvas.RenderTransform.Value;
                // Offset is the start offset plus the drag distance: starting at 20 with a press
                // at x 100 and the mouse now at 130 gives 50, and the scale is left as it is.
                matrix.OffsetX = Origin.X + (position.X - Start.X);
                matrix.OffsetY = Origin.Y + (position.Y - Start.Y);

                ImageCanvas.RenderTransform = new MatrixTransform(matrix);
            }
        }

        private void ImageCanvas_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ImageCanvas.ReleaseMouseCapture();
        }

        public void ResetImageCanvas()
        {
            ImageCanvas.RenderTransform = new MatrixTransform(OriginalMatrix);
        }
    }
}

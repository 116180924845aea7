/*
 * Drives the viewer by building the main window, giving its three round buttons their icons and
 * wiring their left-button releases and the window's key releases to navigation and reset. Given a
 * path, it lists the image files beside it into an album, remembers where the opened file sits in
 * that list, and shows it. Previous and next step through the album with wrap-around, each setting
 * the path that ChangeImage then loads into the canvas, while reset hands zoom and pan back to the
 * window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;

namespace Imagine.Controllers
{
    class MainController
    {
        private MainWindow MyWindow;
        /// <summary>
        /// Path of the image on display; ChangeImage reads it, so it must be set before each call.
        /// </summary>
        private string ImageFilepath;
        private string ImageDirectory;
        /// <summary>
        /// Stays null when no path is given, which the navigation methods check for.
        /// </summary>
        private List<String> AlbumImages;
        /// <summary>
        /// Index of ImageFilepath within AlbumImages, the starting point for stepping back and
        /// forward.
        /// </summary>
        private int CurrentImage;

        public MainController(string imageSource)
        {
            this.MyWindow = new MainWindow();

            // Subscribe to Events
            this.MyWindow.KeyUp += new System.Windows.Input.KeyEventHandler(this.MyWindow_KeyUp);
            this.MyWindow.PreviousPictureButton.SetIcon("left_arrow");
            this.MyWindow.PreviousPictureButton.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.PreviousPictureButton_Click);
            this.MyWindow.NextPictureButton.SetIcon("right_arrow");
            this.MyWindow.NextPictureButton.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.NextPictureButton_Click);
            this.MyWindow.ResetPictureButton.SetIcon("reset");
            this.MyWindow.ResetPictureButton.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.ResetPictureButton_Click);

            // Empty or whitespace input skips the album entirely, leaving the window without an
            // image and navigation doing nothing.
            if (String.IsNullOrWhiteSpace(imageSource) == false)
            {
                this.ImageFilepath = imageSource;
                this.ImageDirectory = Path.GetDirectoryName(imageSource);
                // Only files directly in the folder with these extensions, in any letter case, are
                // listed, in the order the enumeration returns them.
                this.AlbumImages = new List<String>(from s in Directory.EnumerateFiles(ImageDirectory, "*.*", SearchOption.TopDirectoryOnly) where (s.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) || s.EndsWith(".gif", StringComparison.OrdinalIgnoreCase)) select s);
                this.CurrentImage = AlbumImages.IndexOf(ImageFilepath);
                this.ChangeImage();
            }
        }

        public void Show()
        {
            this.MyWindow.Show();
        }

        public void ChangeImage()
        {
            try
            {
                // The converter turns the path string into an image source; if the file can't be
                // read, the message goes to the console and the canvas keeps its previous picture.
                MyWindow.ImageCanvas.Source = new ImageSourceConverter().ConvertFromString(ImageFilepath) as ImageSource;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void PreviousPicture()
        {
            // With one image or none there is nowhere to move, so nothing changes.
            if (this.AlbumImages != null && this.AlbumImages.Count > 1)
            {
                // Steps back with wrap-around: with three images at index 0, the index becomes -1
                // and is moved to 2, the last one.
                CurrentImage--;
                if (CurrentImage < 0)
                {
                    CurrentImage = AlbumImages.Count - 1;
                }

                this.ImageFilepath = this.AlbumImages[CurrentImage];
                this.ChangeImage();
            }
        }

        private void NextPicture()
        {
            if (this.AlbumImages != null && this.AlbumImages.Count > 1)
            {
                // With three images at index 2, the index becomes 3, which equals Count, so it
                // goes back to 0.
                CurrentImage++;
                if (CurrentImage >= AlbumImages.Count)
                {
                    CurrentImage = 0;
                }

                this.ImageFilepath = this.AlbumImages[CurrentImage];
                this.ChangeImage();
            }
        }

        private void MyWindow_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Left and Up go back, Right and Down go forward, Space restores the original zoom and
            // pan, and other keys are ignored.
            if (e.Key == Key.Left || e.Key == Key.Up)
            {
                this.PreviousPicture();
            }
            else if (e.Key == Key.Right || e.Key == Key.Down)
            {
                this.NextPicture();
            }
            else if (e.Key == Key.Space)
            {
                this.MyWindow.ResetImageCanvas();
            }
        }

        private void PreviousPictureButton_Click(object sender, MouseButtonEventArgs e)
        {
            this.PreviousPicture();
        }

        private void NextPictureButton_Click(object sender, MouseButtonEventArgs e)
        {
            this.NextPicture();
        }

        private void ResetPictureButton_Click(object sender, MouseButtonEventArgs e)
        {
            this.MyWindow.ResetImageCanvas();
        }
    }
}

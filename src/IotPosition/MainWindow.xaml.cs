/*
 * Shows a bitmap from the application's base directory in the image control and records each left
 * click on it as a point. After every click, the whole point list is written to a text file, X and
 * Y as separate integer lines. A right click closes the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace IMAGINE
{
    public partial class MainWindow : Window
    {
        List<Point> listPoint;
        private int counter;
        private string m_dir;
        private string fileBmp;
        private string fileIot;

        public MainWindow()
        {
            InitializeComponent();

            // Valorizzo i nomi dei file
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Keeps the path up to and including its last backslash.
            m_dir = dir.Substring(0, dir.LastIndexOf("\\") + 1);

            fileBmp = m_dir + "\\Termostato.bmp";
            fileIot = m_dir + "\\IOT2040_Position.txt";

            // Caricamento immagine 
            if (File.Exists(fileBmp))
            {
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.UriSource = new Uri(fileBmp);
                bitmap.EndInit();
                imagine.Source = bitmap;

                // The point list is created only when the bitmap exists, so the click handler
                // checks the same file before using it.
                listPoint = new List<System.Windows.Point>();
                counter = 0;
            }
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Controllo esista immagine
            if (!File.Exists(fileBmp))
                return;

            // Memorizzo il punto cliccato
            Point p = e.GetPosition(imagine);
            listPoint.Add(p);

            // Scrivo il punto sul file punti
            using (StreamWriter sw = new StreamWriter(fileIot))
            {

                // The writer replaces the file each time, so every click rewrites all points
                // collected so far.
                foreach (Point pp in listPoint)
                {
                    // The casts truncate toward zero, so 12.7 is written as 12.
                    sw.WriteLine((int)pp.X);
                    sw.WriteLine((int)pp.Y);
                }
                counter++;

            }
        }

        private void imagine_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }
    }

}

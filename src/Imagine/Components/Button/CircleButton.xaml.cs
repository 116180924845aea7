/*
 * A round button control whose icon is loaded by name and whose rectangle turns grey while the
 * mouse is over it and black again once it leaves.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Imagine.Components.Button
{
    /// <summary>
    /// Interaction logic for CircleButton.xaml
    /// </summary>
    public partial class CircleButton : UserControl
    {
        public CircleButton()
        {
            InitializeComponent();
        }

        public void SetIcon(string buttonName)
        {
            // The name maps to a PNG under the Images folder of the Imagine assembly, so "reset"
            // gives Images/reset.png.
            this.Icon.Source = new BitmapImage(new Uri("/Imagine;component/Images/" + buttonName + ".png", UriKind.Relative));
        }

        private void UserControl_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.MyRectangle.Fill = (Brush)new BrushConverter().ConvertFromString("#777777");
        }

        private void UserControl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.MyRectangle.Fill = (Brush)new BrushConverter().ConvertFromString("#000000");
        }
    }
}

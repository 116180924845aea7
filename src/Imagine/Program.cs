/*
 * Starts the viewer: with a command-line argument it opens that file if it exists, and with none
 * it opens an empty viewer.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Imagine.Components.Button;
using Imagine.Controllers;

namespace Imagine
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args.Length > 0)
            {
                FileInfo info = new FileInfo(e.Args[0]);
                // A path that does not exist opens no window, so the program ends.
                if (info.Exists == true)
                {
                    MainController m = new MainController(info.FullName);
                    m.Show();
                }
                else
                {
                    this.Shutdown();
                }
            }
            else
            {
                // An empty path makes the controller skip loading, so the window shows no image.
                MainController m = new MainController("");
                m.Show();
            }
        }
    }
}

/*
 * Starts the application by showing the configuration window modally on a new, empty project
 * configuration, then shuts down when that window closes.
 */
using System.Windows;
using NORVARO.Pepiniere.Model;
using NORVARO.Pepiniere.Windows;

namespace NORVARO.Pepiniere
{
    /// <summary>
    /// Logique d'interaction pour App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new ConfigWindow { DataContext = new ProjectConfiguration() }.ShowDialog();
            Shutdown();
        }
    }
}

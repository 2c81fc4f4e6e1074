using System.Windows;

namespace OmApSvcBroker
{
    public partial class App : Application
    {
        /// <summary>
        /// MainWindow is created but never shown; as the first window it is the main one, so the
        /// program lives as long as it does.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new MainWindow();
        }
    }
}

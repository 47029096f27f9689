/*
 * Shows MainPage as the application's root visual when the startup handler runs.
 */
#region using

using System.Windows;

#endregion

namespace TaskClient4
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
        }

        private void OnStartup(object sender, StartupEventArgs e)
        {
            RootVisual = new MainPage();
        }
    }
}

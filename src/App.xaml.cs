using System;
using System.Windows;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia
{
    public partial class App : Application
    {
        /// <summary>
        /// A TWAIN data source starts SyteVia with its window's name on the command line.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            MainViewModel mainViewModel = new MainViewModel();
            mainViewModel.CurrentDSWindowName = e.Args.Length > 0 ? e.Args[0] : String.Empty;
            mainViewModel.IsTWAINDS = e.Args.Length > 0;
            new LoginWindow().Show();
        }
    }
}

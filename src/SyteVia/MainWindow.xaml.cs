using System.Windows.Controls;
using System.Windows;
using System.Collections.Concurrent;
using System.Runtime;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Shell;
using System.Timers;
using System.Windows.Interop;

namespace SyteVia
{
    /// <summary>
    /// Logika interakcji dla klasy MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
           
        }
    }
}

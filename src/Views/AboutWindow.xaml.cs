using System.Windows;
using System.Windows.Controls;
using SyteVia.ViewModels;

namespace SyteVia.Views
{
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
        }
    }
}

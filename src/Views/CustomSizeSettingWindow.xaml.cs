/*
 * Code-behind for a window that only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace SyteVia.Views
{
    public partial class CustomSizeSettingWindow : Window
    {
        public CustomSizeSettingWindow()
        {
            InitializeComponent();
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SyteVia.Views
{
    /// <summary>
    /// Interaction logic for ProgressBarWindow.xaml
    /// </summary>
    public partial class ProgressBarWindow : Window
    {

      
        

        public ProgressBarWindow()
        {
            InitializeComponent();
         
        }

      
    }
}

using System.Windows;
using System.Windows.Controls;
using MsgLib;
using WIA;


namespace SyteVia.Views
{
    /// <summary>
    /// Interaction logic for SelectSaveInWindow.xaml
    /// </summary>
    public partial class SelectSaveInWindow : Window
    {
      
        public SelectSaveInWindow()
        {
            InitializeComponent();
        }
      
      
    }
}

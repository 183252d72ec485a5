using System.Windows;
using System.Windows.Controls;

namespace SyteVia.Views
{
    /// <summary>
    /// FileNameSettingsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FileNameSettingsWindow
    {
        #region Constructor

        public FileNameSettingsWindow()
        {
            InitializeComponent();
        }

        #endregion
    }
}

using System.Windows;
using System.Windows.Controls;
using MessageBox = System.Windows.Forms.MessageBox;

namespace SyteVia.Views
{
    /// <summary>
    /// PromptBoxWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PromptBoxWindow
    {
        #region Constructor

        public PromptBoxWindow()
        {
            InitializeComponent();
        }

        #endregion
    }
}

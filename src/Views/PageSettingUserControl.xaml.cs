/*
 * Code-behind for the page-setting panel: selection changes in the rotation and mirror lists run
 * PageSettingCommand's static commands with the control itself as parameter, and the control keeps
 * no state.
 */
using System.Windows.Controls;
using SyteVia.Commands;

namespace SyteVia.Views
{
    public partial class PageSettingUserControl : UserControl
    {
        public PageSettingUserControl()
        {
            InitializeComponent();
        }

        private void Rotation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PageSettingCommand.RotationComboBoxCommand.Execute(this);
        }

        private void Mirror_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PageSettingCommand.MirrorComboBoxCommand.Execute(this);
        }
    }
}

/*
 * Code-behind for the thumbnail list: a change of selection runs
 * ImagePreviewCommand.ThumbnailSelectedCommand with this control as parameter.
 */
using System.Windows.Controls;
using SyteVia.Commands;

namespace SyteVia.Views
{
    public partial class ThumbnailPreviewUserControl : UserControl
    {
        public ThumbnailPreviewUserControl()
        {
            InitializeComponent();
        }

        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ImagePreviewCommand.ThumbnailSelectedCommand.Execute(this);
        }
    }
}

/*
 * Forwards user edits on an image-processing panel to static commands on ImageProcessingCommand,
 * passing the control itself so each command can read the panel's current values. Combo-box
 * selection changes, focus loss on the four edge text boxes and the end of a slider drag each run
 * one command. Every handler checks IsLoaded first, so events raised before the control finishes
 * loading do not run commands.
 */
namespace SyteVia.Views {
    public partial class ImageProcessingUserControl : System.Windows.Controls.UserControl {
        public ImageProcessingUserControl() {
            InitializeComponent();
        }

        private void UnsharpMask_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if (IsLoaded) SyteVia.Commands.ImageProcessingCommand.UnsharpMaskComboBoxCommand.Execute(this);
        }

        private void DustRemoval_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if (IsLoaded) SyteVia.Commands.ImageProcessingCommand.DustRemovalComboBoxCommand.Execute(this);
        }

        private void Denoise_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if (IsLoaded) SyteVia.Commands.ImageProcessingCommand.DenoiseComboBoxCommand.Execute(this);
        }

        private void Company_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if (IsLoaded) SyteVia.Commands.ImageProcessingCommand.CompanyComboBoxCommand.Execute(this);
        }

        /// <summary>
        /// Acting on LostFocus rather than on every keystroke means the command sees a finished
        /// edge value once per edit. Down, Left and Right work the same way.
        /// </summary>
        private void Top_LostFocus(object sender, System.Windows.RoutedEventArgs e) {
            if (IsLoaded) SyteVia.Commands.ImageProcessingCommand.TopTextChangedCommand.Execute(this);
        }

        private void Down_LostFocus(object sender, System.Windows.RoutedEventArgs e) {
            if (IsLoaded) SyteVia.Commands.ImageProcessingCommand.DownTextChangedCommand.Execute(this);
        }

        private void Left_LostFocus(object sender, System.Windows.RoutedEventArgs e) {
            if (IsLoaded) SyteVia.Commands.ImageProcessingCommand.LeftTextChangedCommand.Execute(this);
        }

        private void Right_LostFocus(object sender, System.Windows.RoutedEventArgs e) {
            if (IsLoaded) SyteVia.Commands.ImageProcessingCommand.RightTextChangedCommand.Execute(this);
        }

        /// <summary>
        /// The command runs once, when the user releases the slider, rather than for every value
        /// the slider passes through.
        /// </summary>
        private void Smoothing_DragCompleted(object sender, System.Windows.RoutedEventArgs e) {
            if (IsLoaded) SyteVia.Commands.ImageProcessingCommand.BackgroundColorSmoothingCommand.Execute(this);
        }
    }
}

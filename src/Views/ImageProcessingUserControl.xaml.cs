namespace SyteVia.Views {
    public partial class ImageProcessingUserControl : System.Windows.Controls.UserControl {
        public ImageProcessingUserControl() {
            InitializeComponent();
        }
    }
}

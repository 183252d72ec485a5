/*
 * Bindable result code and texts for the continuous scanning prompt. Each setter stores its value
 * and raises PropertyChanged with the property's name.
 */
namespace SyteVia.ViewModels
{
    /// <summary>
    /// 连续扫描：Result 0 完成，1 继续扫描，2 取消
    /// </summary>
    public class ContinuousScanningViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts at 0, which the summary's codes read as done, so reading it before any assignment
        /// gives 0.
        /// </summary>
        private int result;
        public int Result
        {
            get { return this.result; }
            // Any int is stored; values outside 0 to 2 are not rejected.
            set { this.result = value; OnPropertyChanged("Result"); }
        }

        /// <summary>
        /// Texts stay null until assigned, and bindings must use these property names exactly as
        /// spelled.
        /// </summary>
        private string continuousScanningScanToFolderLableText;
        public string ContinuousScanningScanToFolderLableText
        {
            get { return this.continuousScanningScanToFolderLableText; }
            set { this.continuousScanningScanToFolderLableText = value; OnPropertyChanged("ContinuousScanningScanToFolderLableText"); }
        }

        private string continuousScanningScanCompletedTextBlackText;
        public string ContinuousScanningScanCompletedTextBlackText
        {
            get { return this.continuousScanningScanCompletedTextBlackText; }
            set { this.continuousScanningScanCompletedTextBlackText = value; OnPropertyChanged("ContinuousScanningScanCompletedTextBlackText"); }
        }

        private string continuousScanningClickFinishTextBlackText;
        public string ContinuousScanningClickFinishTextBlackText
        {
            get { return this.continuousScanningClickFinishTextBlackText; }
            set { this.continuousScanningClickFinishTextBlackText = value; OnPropertyChanged("ContinuousScanningClickFinishTextBlackText"); }
        }

        private string continuousScanningClickCancelTextBlackText;
        public string ContinuousScanningClickCancelTextBlackText
        {
            get { return this.continuousScanningClickCancelTextBlackText; }
            set { this.continuousScanningClickCancelTextBlackText = value; OnPropertyChanged("ContinuousScanningClickCancelTextBlackText"); }
        }

        private string continuousScanningToContinueScanningTextBlackText;
        public string ContinuousScanningToContinueScanningTextBlackText
        {
            get { return this.continuousScanningToContinueScanningTextBlackText; }
            set { this.continuousScanningToContinueScanningTextBlackText = value; OnPropertyChanged("ContinuousScanningToContinueScanningTextBlackText"); }
        }

        /// <summary>
        /// Finish, scan and cancel captions only; nothing in this class maps a button to a Result
        /// value.
        /// </summary>
        private string continuousScanningFinishButtonText;
        public string ContinuousScanningFinishButtonText
        {
            get { return this.continuousScanningFinishButtonText; }
            set { this.continuousScanningFinishButtonText = value; OnPropertyChanged("ContinuousScanningFinishButtonText"); }
        }

        private string continuousScanningScanButtonText;
        public string ContinuousScanningScanButtonText
        {
            get { return this.continuousScanningScanButtonText; }
            set { this.continuousScanningScanButtonText = value; OnPropertyChanged("ContinuousScanningScanButtonText"); }
        }

        private string continuousScanningCancelButtonText;
        public string ContinuousScanningCancelButtonText
        {
            get { return this.continuousScanningCancelButtonText; }
            set { this.continuousScanningCancelButtonText = value; OnPropertyChanged("ContinuousScanningCancelButtonText"); }
        }
    }
}

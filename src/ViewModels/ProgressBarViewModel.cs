/*
 * Bindable texts and values of the progress window: a title, scan, prompt and wait texts, a cancel
 * button with its own text and visibility, and a bar with a label and a value. Each setter raises
 * PropertyChanged under the property's name.
 */
using System.Windows;

namespace SyteVia.ViewModels
{
    /// <summary>
    /// 进度条
    /// </summary>
    public class ProgressBarViewModel : BaseViewModel
    {
        private string progressBarTitleLabelText;
        public string ProgressBarTitleLabelText
        {
            get { return this.progressBarTitleLabelText; }
            set { this.progressBarTitleLabelText = value; OnPropertyChanged("ProgressBarTitleLabelText"); }
        }

        private string progressBarScanTextBlackText;
        public string ProgressBarScanTextBlackText
        {
            get { return this.progressBarScanTextBlackText; }
            set { this.progressBarScanTextBlackText = value; OnPropertyChanged("ProgressBarScanTextBlackText"); }
        }

        private string progressBarScanPromptTextBlackText;
        public string ProgressBarScanPromptTextBlackText
        {
            get { return this.progressBarScanPromptTextBlackText; }
            set { this.progressBarScanPromptTextBlackText = value; OnPropertyChanged("ProgressBarScanPromptTextBlackText"); }
        }

        private string progressBarWaitTextBlackText;
        public string ProgressBarWaitTextBlackText
        {
            get { return this.progressBarWaitTextBlackText; }
            set { this.progressBarWaitTextBlackText = value; OnPropertyChanged("ProgressBarWaitTextBlackText"); }
        }

        private string progressBarCancelButtonText;
        public string ProgressBarCancelButtonText
        {
            get { return this.progressBarCancelButtonText; }
            set { this.progressBarCancelButtonText = value; OnPropertyChanged("ProgressBarCancelButtonText"); }
        }

        /// <summary>
        /// Visibility.Visible is the enum's default value, so the cancel button starts visible
        /// until this is set to Collapsed or Hidden.
        /// </summary>
        private Visibility progressBarCancelButtonVisibility;
        public Visibility ProgressBarCancelButtonVisibility
        {
            get { return this.progressBarCancelButtonVisibility; }
            set { this.progressBarCancelButtonVisibility = value; OnPropertyChanged("ProgressBarCancelButtonVisibility"); }
        }

        /// <summary>
        /// The label is set on its own; nothing here keeps it in step with the bar's value.
        /// </summary>
        private string progressBarProgressBarLabelText;
        public string ProgressBarProgressBarLabelText
        {
            get { return this.progressBarProgressBarLabelText; }
            set { this.progressBarProgressBarLabelText = value; OnPropertyChanged("ProgressBarProgressBarLabelText"); }
        }

        /// <summary>
        /// Starts at 0. No range is enforced here, so any value passed is stored and announced as
        /// given.
        /// </summary>
        private double progressBarProgressBarValue;
        public double ProgressBarProgressBarValue
        {
            get { return this.progressBarProgressBarValue; }
            set { this.progressBarProgressBarValue = value; OnPropertyChanged("ProgressBarProgressBarValue"); }
        }
    }
}

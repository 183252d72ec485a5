/*
 * Bindable state for black-and-white threshold settings: two combo-box indices, two slider values,
 * and display texts for labels, items and buttons. Every setter stores the value and raises
 * PropertyChanged with the property's name, even when the value is unchanged. No setter checks
 * ranges.
 */
namespace SyteVia.ViewModels
{
    /// <summary>
    /// 黑白阈值设置
    /// </summary>
    public class BWThresholdSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts at 0. Any int is stored, including negative values or values past the last item,
        /// with no check.
        /// </summary>
        private int thresholdSettingsComboBoxSelected;
        public int ThresholdSettingsComboBoxSelected
        {
            get { return this.thresholdSettingsComboBoxSelected; }
            // The string passed to OnPropertyChanged must match the property name exactly, or
            // bindings to this property will not refresh.
            set { this.thresholdSettingsComboBoxSelected = value; OnPropertyChanged("ThresholdSettingsComboBoxSelected"); }
        }

        /// <summary>
        /// A separate index for the halftone pattern choice; it also starts at 0.
        /// </summary>
        private int thresholdSettingsHalftonePatternComboBoxSelected;
        public int ThresholdSettingsHalftonePatternComboBoxSelected
        {
            get { return this.thresholdSettingsHalftonePatternComboBoxSelected; }
            set { this.thresholdSettingsHalftonePatternComboBoxSelected = value; OnPropertyChanged("ThresholdSettingsHalftonePatternComboBoxSelected"); }
        }

        /// <summary>
        /// Starts at 0, since unlike the edge refinement slider it has no initializer.
        /// </summary>
        private double thresholdSettingsFilterThresholdSliderValue;
        public double ThresholdSettingsFilterThresholdSliderValue
        {
            get { return this.thresholdSettingsFilterThresholdSliderValue; }
            // Stored as a double with no rounding, so 37.5 stays 37.5.
            set { this.thresholdSettingsFilterThresholdSliderValue = value; OnPropertyChanged("ThresholdSettingsFilterThresholdSliderValue"); }
        }

        /// <summary>
        /// Starts at 50 rather than 0, so a fresh view model reports 50 for edge refinement before
        /// anything is set.
        /// </summary>
        private double thresholdSettingsHalftoneEdgeRefinementSliderValue = 50;
        public double ThresholdSettingsHalftoneEdgeRefinementSliderValue
        {
            get { return this.thresholdSettingsHalftoneEdgeRefinementSliderValue; }
            // Setting it changes nothing else; the filter threshold and the indices change only
            // through their own setters.
            set { this.thresholdSettingsHalftoneEdgeRefinementSliderValue = value; OnPropertyChanged("ThresholdSettingsHalftoneEdgeRefinementSliderValue"); }
        }

        /// <summary>
        /// Text properties stay null until assigned, and each is a plain string with no fallback.
        /// </summary>
        private string bAndWThresholdSettingsTitleText;
        public string BAndWThresholdSettingsTitleText
        {
            get { return this.bAndWThresholdSettingsTitleText; }
            set { this.bAndWThresholdSettingsTitleText = value; OnPropertyChanged("BAndWThresholdSettingsTitleText"); }
        }

        private string bAndWThresholdSettingsConversionMethodText;
        public string BAndWThresholdSettingsConversionMethodText
        {
            get { return this.bAndWThresholdSettingsConversionMethodText; }
            set { this.bAndWThresholdSettingsConversionMethodText = value; OnPropertyChanged("BAndWThresholdSettingsConversionMethodText"); }
        }

        /// <summary>
        /// There are three item texts, each set independently; nothing ties their count to the
        /// range of the selected index.
        /// </summary>
        private string thresholdSettingsComboBoxOneText;
        public string ThresholdSettingsComboBoxOneText
        {
            get { return this.thresholdSettingsComboBoxOneText; }
            set { this.thresholdSettingsComboBoxOneText = value; OnPropertyChanged("ThresholdSettingsComboBoxOneText"); }
        }

        private string thresholdSettingsComboBoxTwoText;
        public string ThresholdSettingsComboBoxTwoText
        {
            get { return this.thresholdSettingsComboBoxTwoText; }
            set { this.thresholdSettingsComboBoxTwoText = value; OnPropertyChanged("ThresholdSettingsComboBoxTwoText"); }
        }

        private string thresholdSettingsComboBoxThreeText;
        public string ThresholdSettingsComboBoxThreeText
        {
            get { return this.thresholdSettingsComboBoxThreeText; }
            set { this.thresholdSettingsComboBoxThreeText = value; OnPropertyChanged("ThresholdSettingsComboBoxThreeText"); }
        }

        private string autoThresholdTextBlockText;
        public string AutoThresholdTextBlockText
        {
            get { return this.autoThresholdTextBlockText; }
            set { this.autoThresholdTextBlockText = value; OnPropertyChanged("AutoThresholdTextBlockText"); }
        }

        /// <summary>
        /// Low, normal and high are separate text properties, and none is derived from the filter
        /// threshold value.
        /// </summary>
        private string manualThresholdFilterThresholdTextBlockText;
        public string ManualThresholdFilterThresholdTextBlockText
        {
            get { return this.manualThresholdFilterThresholdTextBlockText; }
            set { this.manualThresholdFilterThresholdTextBlockText = value; OnPropertyChanged("ManualThresholdFilterThresholdTextBlockText"); }
        }

        private string manualThresholdFilterThresholdLowText;
        public string ManualThresholdFilterThresholdLowText
        {
            get { return this.manualThresholdFilterThresholdLowText; }
            set { this.manualThresholdFilterThresholdLowText = value; OnPropertyChanged("ManualThresholdFilterThresholdLowText"); }
        }

        private string manualThresholdFilterThresholdNormalText;
        public string ManualThresholdFilterThresholdNormalText
        {
            get { return this.manualThresholdFilterThresholdNormalText; }
            set { this.manualThresholdFilterThresholdNormalText = value; OnPropertyChanged("ManualThresholdFilterThresholdNormalText"); }
        }

        private string manualThresholdFilterThresholdHighText;
        public string ManualThresholdFilterThresholdHighText
        {
            get { return this.manualThresholdFilterThresholdHighText; }
            set { this.manualThresholdFilterThresholdHighText = value; OnPropertyChanged("ManualThresholdFilterThresholdHighText"); }
        }

        private string halftonePatternTextBlockText;
        public string HalftonePatternTextBlockText
        {
            get { return this.halftonePatternTextBlockText; }
            set { this.halftonePatternTextBlockText = value; OnPropertyChanged("HalftonePatternTextBlockText"); }
        }

        /// <summary>
        /// Like the threshold item texts, these three halftone pattern texts are independent of
        /// ThresholdSettingsHalftonePatternComboBoxSelected.
        /// </summary>
        private string thresholdSettingsHalftonePatternComboBoxOneText;
        public string ThresholdSettingsHalftonePatternComboBoxOneText
        {
            get { return this.thresholdSettingsHalftonePatternComboBoxOneText; }
            set { this.thresholdSettingsHalftonePatternComboBoxOneText = value; OnPropertyChanged("ThresholdSettingsHalftonePatternComboBoxOneText"); }
        }

        private string thresholdSettingsHalftonePatternComboBoxTwoText;
        public string ThresholdSettingsHalftonePatternComboBoxTwoText
        {
            get { return this.thresholdSettingsHalftonePatternComboBoxTwoText; }
            set { this.thresholdSettingsHalftonePatternComboBoxTwoText = value; OnPropertyChanged("ThresholdSettingsHalftonePatternComboBoxTwoText"); }
        }

        private string thresholdSettingsHalftonePatternComboBoxThreeText;
        public string ThresholdSettingsHalftonePatternComboBoxThreeText
        {
            get { return this.thresholdSettingsHalftonePatternComboBoxThreeText; }
            set { this.thresholdSettingsHalftonePatternComboBoxThreeText = value; OnPropertyChanged("ThresholdSettingsHalftonePatternComboBoxThreeText"); }
        }

        private string halftoneEdgeRefinementTextBlockText;
        public string HalftoneEdgeRefinementTextBlockText
        {
            get { return this.halftoneEdgeRefinementTextBlockText; }
            set { this.halftoneEdgeRefinementTextBlockText = value; OnPropertyChanged("HalftoneEdgeRefinementTextBlockText"); }
        }

        /// <summary>
        /// Low, normal and high edge refinement captions are fixed and do not follow the slider
        /// value, including its default of 50.
        /// </summary>
        private string halftoneEdgeRefinementLowTextBlockText;
        public string HalftoneEdgeRefinementLowTextBlockText
        {
            get { return this.halftoneEdgeRefinementLowTextBlockText; }
            set { this.halftoneEdgeRefinementLowTextBlockText = value; OnPropertyChanged("HalftoneEdgeRefinementLowTextBlockText"); }
        }

        private string halftoneEdgeRefinementNormalTextBlockText;
        public string HalftoneEdgeRefinementNormalTextBlockText
        {
            get { return this.halftoneEdgeRefinementNormalTextBlockText; }
            set { this.halftoneEdgeRefinementNormalTextBlockText = value; OnPropertyChanged("HalftoneEdgeRefinementNormalTextBlockText"); }
        }

        private string halftoneEdgeRefinementHighTextBlockText;
        public string HalftoneEdgeRefinementHighTextBlockText
        {
            get { return this.halftoneEdgeRefinementHighTextBlockText; }
            set { this.halftoneEdgeRefinementHighTextBlockText = value; OnPropertyChanged("HalftoneEdgeRefinementHighTextBlockText"); }
        }

        /// <summary>
        /// Holds only the reset button's caption; the class has no commands and no reset logic.
        /// </summary>
        private string bAndWThresholdSettingsResetButtonText;
        public string BAndWThresholdSettingsResetButtonText
        {
            get { return this.bAndWThresholdSettingsResetButtonText; }
            set { this.bAndWThresholdSettingsResetButtonText = value; OnPropertyChanged("BAndWThresholdSettingsResetButtonText"); }
        }

        private string bAndWThresholdSettingsOKButtonText;
        public string BAndWThresholdSettingsOKButtonText
        {
            get { return this.bAndWThresholdSettingsOKButtonText; }
            set { this.bAndWThresholdSettingsOKButtonText = value; OnPropertyChanged("BAndWThresholdSettingsOKButtonText"); }
        }

        private string bAndWThresholdSettingsCancelButtonText;
        public string BAndWThresholdSettingsCancelButtonText
        {
            get { return this.bAndWThresholdSettingsCancelButtonText; }
            set { this.bAndWThresholdSettingsCancelButtonText = value; OnPropertyChanged("BAndWThresholdSettingsCancelButtonText"); }
        }
    }
}

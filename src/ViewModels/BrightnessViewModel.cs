/*
 * Bindable brightness, contrast, shadow and highlight values, plus their label and button texts.
 * Each setter stores the value and raises PropertyChanged with the property's name,
 * unconditionally.
 */
namespace SyteVia.ViewModels
{
    /// <summary>
    /// 亮度/对比度
    /// </summary>
    public class BrightnessViewModel : BaseViewModel
    {
        /// <summary>
        /// All four values start at 0 and accept any double. Nothing clamps them to a range or
        /// keeps shadow below highlight.
        /// </summary>
        private double brightnessTextBoxValue;
        public double BrightnessTextBoxValue
        {
            get { return this.brightnessTextBoxValue; }
            // The name string must match the property for bindings to update, so renaming the
            // property needs this literal changed too.
            set { this.brightnessTextBoxValue = value; OnPropertyChanged("BrightnessTextBoxValue"); }
        }

        private double contrastTextBoxValue;
        public double ContrastTextBoxValue
        {
            get { return this.contrastTextBoxValue; }
            set { this.contrastTextBoxValue = value; OnPropertyChanged("ContrastTextBoxValue"); }
        }

        /// <summary>
        /// Shadow and highlight are independent fields; setting one never changes the other.
        /// </summary>
        private double shadowTextBoxValue;
        public double ShadowTextBoxValue
        {
            get { return this.shadowTextBoxValue; }
            set { this.shadowTextBoxValue = value; OnPropertyChanged("ShadowTextBoxValue"); }
        }

        private double highlightTextBoxValue;
        public double HighlightTextBoxValue
        {
            get { return this.highlightTextBoxValue; }
            set { this.highlightTextBoxValue = value; OnPropertyChanged("HighlightTextBoxValue"); }
        }

        /// <summary>
        /// Texts stay null until assigned.
        /// </summary>
        private string brightnessLabelText;
        public string BrightnessLabelText
        {
            get { return this.brightnessLabelText; }
            set { this.brightnessLabelText = value; OnPropertyChanged("BrightnessLabelText"); }
        }

        private string brightnessGroupHeaderText;
        public string BrightnessGroupHeaderText
        {
            get { return this.brightnessGroupHeaderText; }
            set { this.brightnessGroupHeaderText = value; OnPropertyChanged("BrightnessGroupHeaderText"); }
        }

        /// <summary>
        /// The dark and light captions are fixed text, independent of BrightnessTextBoxValue.
        /// </summary>
        private string brightnessDarkTextBlockText;
        public string BrightnessDarkTextBlockText
        {
            get { return this.brightnessDarkTextBlockText; }
            set { this.brightnessDarkTextBlockText = value; OnPropertyChanged("BrightnessDarkTextBlockText"); }
        }

        private string brightnessLightTextBlockText;
        public string BrightnessLightTextBlockText
        {
            get { return this.brightnessLightTextBlockText; }
            set { this.brightnessLightTextBlockText = value; OnPropertyChanged("BrightnessLightTextBlockText"); }
        }

        private string contrastGroupHeaderText;
        public string ContrastGroupHeaderText
        {
            get { return this.contrastGroupHeaderText; }
            set { this.contrastGroupHeaderText = value; OnPropertyChanged("ContrastGroupHeaderText"); }
        }

        /// <summary>
        /// Likewise, the soft and sharp captions do not follow ContrastTextBoxValue.
        /// </summary>
        private string contrastSoftTextBlockText;
        public string ContrastSoftTextBlockText
        {
            get { return this.contrastSoftTextBlockText; }
            set { this.contrastSoftTextBlockText = value; OnPropertyChanged("ContrastSoftTextBlockText"); }
        }

        private string contrastSharpTextBlockText;
        public string ContrastSharpTextBlockText
        {
            get { return this.contrastSharpTextBlockText; }
            set { this.contrastSharpTextBlockText = value; OnPropertyChanged("ContrastSharpTextBlockText"); }
        }

        /// <summary>
        /// The header property is named Shadows, while the value property is ShadowTextBoxValue, so
        /// a search by one name misses the other.
        /// </summary>
        private string shadowsGroupHeaderText;
        public string ShadowsGroupHeaderText
        {
            get { return this.shadowsGroupHeaderText; }
            set { this.shadowsGroupHeaderText = value; OnPropertyChanged("ShadowsGroupHeaderText"); }
        }

        private string highlightGroupHeaderText;
        public string HighlightGroupHeaderText
        {
            get { return this.highlightGroupHeaderText; }
            set { this.highlightGroupHeaderText = value; OnPropertyChanged("HighlightGroupHeaderText"); }
        }

        /// <summary>
        /// Captions only. The class has no reset or close logic, so a reset has to assign each of
        /// the four numeric properties.
        /// </summary>
        private string brightnessResetButtonText;
        public string BrightnessResetButtonText
        {
            get { return this.brightnessResetButtonText; }
            set { this.brightnessResetButtonText = value; OnPropertyChanged("BrightnessResetButtonText"); }
        }

        private string brightnessCloseButtonText;
        public string BrightnessCloseButtonText
        {
            get { return this.brightnessCloseButtonText; }
            set { this.brightnessCloseButtonText = value; OnPropertyChanged("BrightnessCloseButtonText"); }
        }
    }
}

/*
 * Bindable color adjustment state: hue, saturation and three color balance values as doubles, plus
 * texts for headers, axis end labels and buttons. Every setter stores the value and raises
 * PropertyChanged with the property's name, even when the value is unchanged.
 */
namespace SyteVia.ViewModels
{
    /// <summary>
    /// 色彩调整
    /// </summary>
    public class ColorAdjustViewModel : BaseViewModel
    {
        /// <summary>
        /// Hue starts at 0 and accepts any double, negative or large, with no wrapping or clamping.
        /// </summary>
        private double colorAdjustHueSliderValue;
        public double ColorAdjustHueSliderValue
        {
            get { return this.colorAdjustHueSliderValue; }
            set { this.colorAdjustHueSliderValue = value; OnPropertyChanged("ColorAdjustHueSliderValue"); }
        }

        /// <summary>
        /// This property lacks the SliderValue suffix that the hue property has, so bindings must
        /// use ColorAdjustSaturationValue exactly as written.
        /// </summary>
        private double colorAdjustSaturationValue;
        public double ColorAdjustSaturationValue
        {
            get { return this.colorAdjustSaturationValue; }
            set { this.colorAdjustSaturationValue = value; OnPropertyChanged("ColorAdjustSaturationValue"); }
        }

        /// <summary>
        /// There are three balance values, one per axis property, and all start at 0. Changing one
        /// leaves the other two untouched.
        /// </summary>
        private double colorAdjustColorBalanceCyanToRedValue;
        public double ColorAdjustColorBalanceCyanToRedValue
        {
            get { return this.colorAdjustColorBalanceCyanToRedValue; }
            set { this.colorAdjustColorBalanceCyanToRedValue = value; OnPropertyChanged("ColorAdjustColorBalanceCyanToRedValue"); }
        }

        private double colorAdjustColorBalanceMagentaToGreenValue;
        public double ColorAdjustColorBalanceMagentaToGreenValue
        {
            get { return this.colorAdjustColorBalanceMagentaToGreenValue; }
            set { this.colorAdjustColorBalanceMagentaToGreenValue = value; OnPropertyChanged("ColorAdjustColorBalanceMagentaToGreenValue"); }
        }

        private double colorAdjustColorBalanceYellowToBlueValue;
        public double ColorAdjustColorBalanceYellowToBlueValue
        {
            get { return this.colorAdjustColorBalanceYellowToBlueValue; }
            set { this.colorAdjustColorBalanceYellowToBlueValue = value; OnPropertyChanged("ColorAdjustColorBalanceYellowToBlueValue"); }
        }

        /// <summary>
        /// Texts stay null until assigned.
        /// </summary>
        private string colorAdjustmentLabelText;
        public string ColorAdjustmentLabelText
        {
            get { return this.colorAdjustmentLabelText; }
            set { this.colorAdjustmentLabelText = value; OnPropertyChanged("ColorAdjustmentLabelText"); }
        }

        private string colorAdjustHueGroupHeaderText;
        public string ColorAdjustHueGroupHeaderText
        {
            get { return this.colorAdjustHueGroupHeaderText; }
            set { this.colorAdjustHueGroupHeaderText = value; OnPropertyChanged("ColorAdjustHueGroupHeaderText"); }
        }

        private string colorAdjustSaturationGroupHeaderText;
        public string ColorAdjustSaturationGroupHeaderText
        {
            get { return this.colorAdjustSaturationGroupHeaderText; }
            set { this.colorAdjustSaturationGroupHeaderText = value; OnPropertyChanged("ColorAdjustSaturationGroupHeaderText"); }
        }

        /// <summary>
        /// The low and high saturation captions are fixed text, not derived from
        /// ColorAdjustSaturationValue.
        /// </summary>
        private string colorAdjustSaturationLowTextBlockText;
        public string ColorAdjustSaturationLowTextBlockText
        {
            get { return this.colorAdjustSaturationLowTextBlockText; }
            set { this.colorAdjustSaturationLowTextBlockText = value; OnPropertyChanged("ColorAdjustSaturationLowTextBlockText"); }
        }

        private string colorAdjustSaturationHighTextBlockText;
        public string ColorAdjustSaturationHighTextBlockText
        {
            get { return this.colorAdjustSaturationHighTextBlockText; }
            set { this.colorAdjustSaturationHighTextBlockText = value; OnPropertyChanged("ColorAdjustSaturationHighTextBlockText"); }
        }

        private string colorAdjustColorBalanceGrupBoxText;
        public string ColorAdjustColorBalanceGrupBoxText
        {
            get { return this.colorAdjustColorBalanceGrupBoxText; }
            set { this.colorAdjustColorBalanceGrupBoxText = value; OnPropertyChanged("ColorAdjustColorBalanceGrupBoxText"); }
        }

        /// <summary>
        /// There are six end labels, two for each balance property, and none changes with the
        /// balance values.
        /// </summary>
        private string colorAdjustColorBalanceCyanTextBlockText;
        public string ColorAdjustColorBalanceCyanTextBlockText
        {
            get { return this.colorAdjustColorBalanceCyanTextBlockText; }
            set { this.colorAdjustColorBalanceCyanTextBlockText = value; OnPropertyChanged("ColorAdjustColorBalanceCyanTextBlockText"); }
        }

        private string colorAdjustColorBalanceRedTextBlockText;
        public string ColorAdjustColorBalanceRedTextBlockText
        {
            get { return this.colorAdjustColorBalanceRedTextBlockText; }
            set { this.colorAdjustColorBalanceRedTextBlockText = value; OnPropertyChanged("ColorAdjustColorBalanceRedTextBlockText"); }
        }

        private string colorAdjustColorBalanceMagentaTextBlockText;
        public string ColorAdjustColorBalanceMagentaTextBlockText
        {
            get { return this.colorAdjustColorBalanceMagentaTextBlockText; }
            set { this.colorAdjustColorBalanceMagentaTextBlockText = value; OnPropertyChanged("ColorAdjustColorBalanceMagentaTextBlockText"); }
        }

        private string colorAdjustColorBalanceGreenTextBlockText;
        public string ColorAdjustColorBalanceGreenTextBlockText
        {
            get { return this.colorAdjustColorBalanceGreenTextBlockText; }
            set { this.colorAdjustColorBalanceGreenTextBlockText = value; OnPropertyChanged("ColorAdjustColorBalanceGreenTextBlockText"); }
        }

        private string colorAdjustColorBalanceYellowTextBlockText;
        public string ColorAdjustColorBalanceYellowTextBlockText
        {
            get { return this.colorAdjustColorBalanceYellowTextBlockText; }
            set { this.colorAdjustColorBalanceYellowTextBlockText = value; OnPropertyChanged("ColorAdjustColorBalanceYellowTextBlockText"); }
        }

        private string colorAdjustColorBalanceBlueTextBlockText;
        public string ColorAdjustColorBalanceBlueTextBlockText
        {
            get { return this.colorAdjustColorBalanceBlueTextBlockText; }
            set { this.colorAdjustColorBalanceBlueTextBlockText = value; OnPropertyChanged("ColorAdjustColorBalanceBlueTextBlockText"); }
        }

        /// <summary>
        /// Captions only. The class holds no reset logic, so a reset has to assign each of the five
        /// numeric properties.
        /// </summary>
        private string colorAdjustResetButtonText;
        public string ColorAdjustResetButtonText
        {
            get { return this.colorAdjustResetButtonText; }
            set { this.colorAdjustResetButtonText = value; OnPropertyChanged("ColorAdjustResetButtonText"); }
        }

        private string colorAdjustCloseButtonText;
        public string ColorAdjustCloseButtonText
        {
            get { return this.colorAdjustCloseButtonText; }
            set { this.colorAdjustCloseButtonText = value; OnPropertyChanged("ColorAdjustCloseButtonText"); }
        }
    }
}

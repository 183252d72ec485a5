/*
 * Holds the texts and current choices of the color dropout dialog as bindable properties. Every
 * property reads and writes a static field, so all instances share one set of values, and those
 * values outlive any single instance. Each setter stores the value and then calls
 * OnPropertyChanged with the property's name.
 */
namespace SyteVia.ViewModels
{
    public class ColorDropoutViewModel : BaseViewModel
    {
        /// <summary>
        /// Label and button texts stay null until something assigns them, since nothing here
        /// initialises them.
        /// </summary>
        private static string colorDropoutTitleText;
        private static string colorDropoutTextBlockText;
        private static string colorDropoutFilterThresholdText;
        private static string colorDropoutFilterThresholdLowText;
        private static string colorDropoutFilterThresholdHighText;
        private static string colorDropoutResetButtonText;
        private static string colorDropoutCancelButtonText;
        private static string colorDropoutOKButtonText;      

        /// <summary>
        /// Starts at 0 as a static int; the setter stores any value with no range check, so limits
        /// come only from whatever sets it.
        /// </summary>
        private static int colorDropoutFilterThresholdSliderValue;
        private static string colorDropoutSelectColorComboBoxOneText;
        private static string colorDropoutSelectColorComboBoxTwoText;
        private static string colorDropoutSelectColorComboBoxThreeText;
        /// <summary>
        /// Selected index of the color combo box; it is 0 until set and is stored without bounds
        /// checks, so -1 or an index past the three item texts is kept as given.
        /// </summary>
        private static int colorDropoutSelectColorComboBoxSelected;

        
        /// <summary>
        /// Setters raise the change notification even when the new value equals the old one, and
        /// the name string must match the property name exactly for bindings to refresh.
        /// </summary>
        public string ColorDropoutTitleText
        {
            get { return colorDropoutTitleText; }
            set { colorDropoutTitleText = value; OnPropertyChanged("ColorDropoutTitleText"); }
        }
        public string ColorDropoutTextBlockText
        {
            get { return colorDropoutTextBlockText; }
            set { colorDropoutTextBlockText = value; OnPropertyChanged("ColorDropoutTextBlockText"); }
        }
        public string ColorDropoutFilterThresholdText
        {
            get { return colorDropoutFilterThresholdText; }
            set { colorDropoutFilterThresholdText = value; OnPropertyChanged("ColorDropoutFilterThresholdText"); }
        }
        public string ColorDropoutFilterThresholdLowText
        {
            get { return colorDropoutFilterThresholdLowText; }
            set { colorDropoutFilterThresholdLowText = value; OnPropertyChanged("ColorDropoutFilterThresholdLowText"); }
        }
        public string ColorDropoutFilterThresholdHighText
        {
            get { return colorDropoutFilterThresholdHighText; }
            set { colorDropoutFilterThresholdHighText = value; OnPropertyChanged("ColorDropoutFilterThresholdHighText"); }
        }

        public string ColorDropoutResetButtonText
        {
            get { return colorDropoutResetButtonText; }
            set { colorDropoutResetButtonText = value; OnPropertyChanged("ColorDropoutResetButtonText"); }
        }
        public string ColorDropoutCancelButtonText
        {
            get { return colorDropoutCancelButtonText; }
            set { colorDropoutCancelButtonText = value; OnPropertyChanged("ColorDropoutCancelButtonText"); }
        }
        public string ColorDropoutOKButtonText
        {
            get { return colorDropoutOKButtonText; }
            set { colorDropoutOKButtonText = value; OnPropertyChanged("ColorDropoutOKButtonText"); }
        }

       
        /// <summary>
        /// Because the field is static, a value left here by an earlier dialog is what the next
        /// instance shows until it is changed.
        /// </summary>
        public int ColorDropoutFilterThresholdSliderValue
        {
            get { return colorDropoutFilterThresholdSliderValue; }
            set { colorDropoutFilterThresholdSliderValue = value; OnPropertyChanged("ColorDropoutFilterThresholdSliderValue"); }
        }
        public string ColorDropoutSelectColorComboBoxOneText
        {
            get { return colorDropoutSelectColorComboBoxOneText; }
            set { colorDropoutSelectColorComboBoxOneText = value; OnPropertyChanged("ColorDropoutSelectColorComboBoxOneText"); }
        }
        public string ColorDropoutSelectColorComboBoxTwoText
        {
            get { return colorDropoutSelectColorComboBoxTwoText; }
            set { colorDropoutSelectColorComboBoxTwoText = value; OnPropertyChanged("ColorDropoutSelectColorComboBoxTwoText"); }
        }
        public string ColorDropoutSelectColorComboBoxThreeText
        {
            get { return colorDropoutSelectColorComboBoxThreeText; }
            set { colorDropoutSelectColorComboBoxThreeText = value; OnPropertyChanged("ColorDropoutSelectColorComboBoxThreeText"); }
        }
        /// <summary>
        /// The strings passed to OnPropertyChanged in these setters are the only link to the bound
        /// view, so renaming a property means renaming its string too.
        /// </summary>
        public int ColorDropoutSelectColorComboBoxSelected
        {
            get { return colorDropoutSelectColorComboBoxSelected; }
            set { colorDropoutSelectColorComboBoxSelected = value; OnPropertyChanged("ColorDropoutSelectColorComboBoxSelected"); }
        }

    }

}

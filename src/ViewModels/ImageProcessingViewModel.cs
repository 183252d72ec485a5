/*
 * Supplies the bindable state for an image processing settings panel: display texts, checked and
 * enabled flags, combo indices, margin values and two fill color brushes. Every property reads and
 * writes a static backing field, so all instances share one set of values, and the initializers
 * apply only once per process rather than once per instance. Each setter stores the value and then
 * calls OnPropertyChanged with the property's name as a string, without comparing old and new
 * values. The edge correction check and the auto, black and white radio setters also set the
 * enabled flags of the field color and field area groups and the two fill brushes.
 */
using System.Windows.Media;

namespace SyteVia.ViewModels
{
    /// <summary>
    /// The class has no instance fields, so any number of instances read and write the same static
    /// storage. A setter calls OnPropertyChanged only on the instance it ran on. Code holding a
    /// different instance gets no call from that setter, even though the value it reads has already
    /// changed. Values set in one instance stay in place when a later instance is created.
    /// </summary>
    public class ImageProcessingViewModel : BaseViewModel
    {
        //高级设定窗口文言语言更新

        //Auto level
        private static string imageProcessingAutoLevelCheckBoxText;
        /// <summary>
        /// Text properties have no initializer, so each one is null until something assigns its
        /// text. A control bound to one of them shows nothing before that assignment.
        /// </summary>
        public string ImageProcessingAutoLevelCheckBoxText
        {
            get
            {
                // The getter returns the shared static field, so every instance gives the same
                // answer at any moment.
                return ImageProcessingViewModel.imageProcessingAutoLevelCheckBoxText;
            }
            set
            {
                // The field is written before the notification. Anything that reacts to the
                // notification by reading the getter then sees the new value rather than the old
                // one.
                ImageProcessingViewModel.imageProcessingAutoLevelCheckBoxText = value;
                // The string must match the property name exactly, because listeners go by that
                // name. If the property is renamed and this string is not, the notification no
                // longer reaches them. With no equality check, assigning the same value again
                // still raises it.
                OnPropertyChanged("ImageProcessingAutoLevelCheckBoxText");
            }
        }
        /// <summary>
        /// Among the option check boxes, denoise is the only one whose enabled flag starts false.
        /// The field color and field area groups also start disabled. All the other enabled flags
        /// start true.
        /// </summary>
        private static bool imageProcessingAutoLevelCheckBoxIsEnabled = true;
        public bool ImageProcessingAutoLevelCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingAutoLevelCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingAutoLevelCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingAutoLevelCheckBoxIsEnabled");
            }
        }
        /// <summary>
        /// Auto level and color restoration start checked. Descreen, unsharp mask, dust removal,
        /// denoise, text enhancement, punch holes removal, edge correction and background smoothing
        /// start unchecked.
        /// </summary>
        private static bool imageProcessingAutoLevelCheckBoxIsChecked = true;
        public bool ImageProcessingAutoLevelCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingAutoLevelCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingAutoLevelCheckBoxIsChecked = value;
                OnPropertyChanged("ImageProcessingAutoLevelCheckBoxIsChecked");
            }
        }

        //Color restoration
        private static string imageProcessingColorRestorationCheckBoxText;
        public string ImageProcessingColorRestorationCheckBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingColorRestorationCheckBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingColorRestorationCheckBoxText = value;
                OnPropertyChanged("ImageProcessingColorRestorationCheckBoxText");
            }
        }
        /// <summary>
        /// Checked and enabled are separate fields, and neither setter touches the other. A box
        /// whose enabled flag is false can therefore still report true here, and that value is kept
        /// as it was.
        /// </summary>
        private static bool imageProcessingColorRestorationCheckBoxIsChecked = true;
        public bool ImageProcessingColorRestorationCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingColorRestorationCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingColorRestorationCheckBoxIsChecked = value;
                OnPropertyChanged("ImageProcessingColorRestorationCheckBoxIsChecked");
            }
        }
        private static bool imageProcessingColorRestorationCheckBoxIsEnabled = true;
        public bool ImageProcessingColorRestorationCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingColorRestorationCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingColorRestorationCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingColorRestorationCheckBoxIsEnabled");
            }
        }

        //Descreen
        private static string imageProcessingDescreenCheckBoxText;
        public string ImageProcessingDescreenCheckBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDescreenCheckBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDescreenCheckBoxText = value;
                OnPropertyChanged("ImageProcessingDescreenCheckBoxText");
            }
        }
        /// <summary>
        /// Descreen starts unchecked and enabled. Setting either flag has no effect on any other
        /// property in this class.
        /// </summary>
        private static bool imageProcessingDescreenCheckBoxIsChecked = false;
        public bool ImageProcessingDescreenCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDescreenCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDescreenCheckBoxIsChecked = value;
                OnPropertyChanged("ImageProcessingDescreenCheckBoxIsChecked");
            }
        }
        private static bool imageProcessingDescreenCheckBoxIsEnabled = true;
        public bool ImageProcessingDescreenCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDescreenCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDescreenCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingDescreenCheckBoxIsEnabled");
            }
        }

        //Unsharp mask
        private static string imageProcessingUnsharpMaskCheckBoxText;
        public string ImageProcessingUnsharpMaskCheckBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingUnsharpMaskCheckBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingUnsharpMaskCheckBoxText = value;
                OnPropertyChanged("ImageProcessingUnsharpMaskCheckBoxText");
            }
        }
        /// <summary>
        /// The unsharp mask check does not depend on the level selection at
        /// ImageProcessingUsharpMaskComboBoxSelected. Unchecking keeps the chosen level, so it
        /// comes back unchanged when the box is checked again.
        /// </summary>
        private static bool imageProcessingUnsharpMaskCheckBoxIsChecked = false;
        public bool ImageProcessingUnsharpMaskCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingUnsharpMaskCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingUnsharpMaskCheckBoxIsChecked = value;
                OnPropertyChanged("ImageProcessingUnsharpMaskCheckBoxIsChecked");
            }
        }

        private static bool imageProcessingUnsharpMaskCheckBoxIsEnabled = true;
        public bool ImageProcessingUnsharpMaskCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingUnsharpMaskCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingUnsharpMaskCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingUnsharpMaskCheckBoxIsEnabled");
            }
        }
        /// <summary>
        /// The medium, high and low texts are three separate strings. Nothing in this class maps
        /// them to a selection index.
        /// </summary>
        private static string imageProcessingMediumsComboBoxText;
        public string ImageProcessingMediumsComboBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingMediumsComboBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingMediumsComboBoxText = value;
                OnPropertyChanged("ImageProcessingMediumsComboBoxText");
            }
        }

        private static string imageProcessingHighComboBoxText;
        public string ImageProcessingHighComboBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingHighComboBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingHighComboBoxText = value;
                OnPropertyChanged("ImageProcessingHighComboBoxText");
            }
        }

        /// <summary>
        /// The notification string repeats this property's spelling exactly. A binding must use the
        /// name as written, and a rename must change the property and the string together.
        /// </summary>
        private static string imageProessingLowsComboBoxText;
        public string ImageProessingLowsComboBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProessingLowsComboBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProessingLowsComboBoxText = value;
                OnPropertyChanged("ImageProessingLowsComboBoxText");
            }
        }

        /// <summary>
        /// The default is 1, which on a zero-based index selects the second entry. The setter
        /// stores any int without a range check, including -1 or a number past the item count.
        /// </summary>
        private static int imageProcessingUsharpMaskComboBoxSelected = 1;
        public int ImageProcessingUsharpMaskComboBoxSelected
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingUsharpMaskComboBoxSelected;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingUsharpMaskComboBoxSelected = value;
                OnPropertyChanged("ImageProcessingUsharpMaskComboBoxSelected");
            }
        }

        //Dust removal
        private static string imageProcessingDustRemovalCheckBoxText;
        public string ImageProcessingDustRemovalCheckBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDustRemovalCheckBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDustRemovalCheckBoxText = value;
                OnPropertyChanged("ImageProcessingDustRemovalCheckBoxText");
            }
        }
        /// <summary>
        /// Dust removal starts unchecked but enabled. Its level selection below is stored whether
        /// or not the box is checked.
        /// </summary>
        private static bool imageProcessingDustRemovalCheckBoxIsChecked = false;
        public bool ImageProcessingDustRemovalCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDustRemovalCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDustRemovalCheckBoxIsChecked = value;
                OnPropertyChanged("ImageProcessingDustRemovalCheckBoxIsChecked");
            }
        }

        private static bool imageProcessingDustRemovalCheckBoxIsEnabled = true;
        public bool ImageProcessingDustRemovalCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDustRemovalCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDustRemovalCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingDustRemovalCheckBoxIsEnabled");
            }
        }

        /// <summary>
        /// The default is 1, the same as the unsharp mask and denoise selections. Any int is
        /// accepted and kept as given.
        /// </summary>
        private static int imageProcessingDustRemovalSelected = 1;
        public int ImageProcessingDustRemovalSelected
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDustRemovalSelected;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDustRemovalSelected = value;
                OnPropertyChanged("ImageProcessingDustRemovalSelected");
            }
        }

        //Denoise
        private static string imageProcessingDenoiseCheckBoxText;
        public string ImageProcessingDenoiseCheckBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDenoiseCheckBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDenoiseCheckBoxText = value;
                OnPropertyChanged("ImageProcessingDenoiseCheckBoxText");
            }
        }
        /// <summary>
        /// Denoise starts unchecked. Its enabled flag below starts false, and no setter in this
        /// class sets it to true.
        /// </summary>
        private static bool imageProcessingDenoiseCheckBoxIsChecked = false;
        public bool ImageProcessingDenoiseCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDenoiseCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDenoiseCheckBoxIsChecked = value;
                OnPropertyChanged("ImageProcessingDenoiseCheckBoxIsChecked");
            }
        }

        private static bool imageProcessingDenoiseCheckBoxIsEnabled = false;
        public bool ImageProcessingDenoiseCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDenoiseCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDenoiseCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingDenoiseCheckBoxIsEnabled");
            }
        }

        /// <summary>
        /// The default is 1, stored whether or not denoise is enabled or checked. There is no range
        /// check.
        /// </summary>
        private static int imageProcessingDenoiseSelected = 1;
        public int ImageProcessingDenoiseSelected
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDenoiseSelected;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDenoiseSelected = value;
                OnPropertyChanged("ImageProcessingDenoiseSelected");
            }
        }

        //Text Enhancement
        private static string imageProcessingTextEnhancementCheckBoxText;
        public string ImageProcessingTextEnhancementCheckBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingTextEnhancementCheckBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingTextEnhancementCheckBoxText = value;
                OnPropertyChanged("ImageProcessingTextEnhancementCheckBoxText");
            }
        }

        /// <summary>
        /// Text enhancement starts unchecked and has no level selection, only the checked and
        /// enabled flags.
        /// </summary>
        private static bool imageProcessingTextEnhancementCheckBoxIsChecked = false;
        public bool ImageProcessingTextEnhancementCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingTextEnhancementCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingTextEnhancementCheckBoxIsChecked = value;
                OnPropertyChanged("ImageProcessingTextEnhancementCheckBoxIsChecked");
            }
        }

        private static bool imageProcessingTextEnhancementCheckBoxIsEnabled = true;
        public bool ImageProcessingTextEnhancementCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingTextEnhancementCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingTextEnhancementCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingTextEnhancementCheckBoxIsEnabled");
            }
        }

        //Punch holes removal
        private static string imageProcessingPunchHolesRemovalCheckBoxText;
        public string ImageProcessingPunchHolesRemovalCheckBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingPunchHolesRemovalCheckBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingPunchHolesRemovalCheckBoxText = value;
                OnPropertyChanged("ImageProcessingPunchHolesRemovalCheckBoxText");
            }
        }

        private static bool imageProcessingPunchHolesRemovalCheckBoxIsChecked = false;
        public bool ImageProcessingPunchHolesRemovalCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingPunchHolesRemovalCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingPunchHolesRemovalCheckBoxIsChecked = value;
                OnPropertyChanged("ImageProcessingPunchHolesRemovalCheckBoxIsChecked");
            }
        }

        /// <summary>
        /// This flag and ImageProcessingViewModelImagePRocessingPunchHolesRemovalCheckBoxIsEnabled
        /// are separate static fields with separate notification names. Setting one leaves the
        /// other unchanged, so a control bound to one does not follow changes to the other.
        /// </summary>
        private static bool imagePRocessingPunchHolesRemovalCheckBoxIsEnabled = true;
        public bool ImagePRocessingPunchHolesRemovalCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imagePRocessingPunchHolesRemovalCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imagePRocessingPunchHolesRemovalCheckBoxIsEnabled = value;
                OnPropertyChanged("ImagePRocessingPunchHolesRemovalCheckBoxIsEnabled");
            }
        }

        //Edge correction
        private static string imageProcessingEdgecorrectionCheckBoxText;
        public string ImageProcessingEdgecorrectionCheckBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingEdgecorrectionCheckBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingEdgecorrectionCheckBoxText = value;
                OnPropertyChanged("ImageProcessingEdgecorrectionCheckBoxText");
            }
        }

        /// <summary>
        /// Edge correction starts unchecked. This matches the field color and field area groups,
        /// which both start disabled.
        /// </summary>
        private static bool imageProcessingEdgecorrectionCheckBoxIsChecked = false;
        public bool ImageProcessingEdgecorrectionCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingEdgecorrectionCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingEdgecorrectionCheckBoxIsChecked = value;
                // The checked state is notified first, then the dependent group flags follow
                // through their own setters. Each of them raises its own notification.
                OnPropertyChanged("ImageProcessingEdgecorrectionCheckBoxIsChecked");

                // Example with auto selected, which is the default: checking edge correction
                // enables only the field color group. With black or white selected instead, the
                // auto flag is false and the field area group is enabled as well. Unchecking
                // disables both groups whichever radio is chosen.
                if (value)
                {
                    ImageProcessingFieldColorGroupBoxIsEnabled = true;

                    // The radio setters never reset one another. The auto flag stays true until
                    // something assigns it false, and this check follows that stored value.
                    if (!ImageProcessingAutoRedioIsChecked)
                    {
                        ImageProcessingFieldAreaGroupBoxIsEnabled = true;
                    }
                }
                else
                {
                    // Unchecking leaves the radio flags and the fill brushes as they were.
                    // Checking again rebuilds the area state from the current auto flag.
                    ImageProcessingFieldColorGroupBoxIsEnabled = false;
                    ImageProcessingFieldAreaGroupBoxIsEnabled = false;                    
                }
            }
        }

        /// <summary>
        /// The backing field is spelled differently from the property. The notification string uses
        /// the property's spelling.
        /// </summary>
        private static bool imagePRocessingEdgecorrectionCheckBoxIsEnabled = true;
        public bool ImageProcessingEdgecorrectionCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imagePRocessingEdgecorrectionCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imagePRocessingEdgecorrectionCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingEdgecorrectionCheckBoxIsEnabled");
            }
        }

        //Field color
        private static string imageProcessingFieldColorGroupBoxText;
        public string ImageProcessingFieldColorGroupBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingFieldColorGroupBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingFieldColorGroupBoxText = value;
                OnPropertyChanged("ImageProcessingFieldColorGroupBoxText");
            }
        }

        /// <summary>
        /// This group is enabled only by checking edge correction, and disabled when edge
        /// correction is unchecked. No radio setter touches it.
        /// </summary>
        private static bool imageProcessingFieldColorGroupBoxIsEnabled = false;
        public bool ImageProcessingFieldColorGroupBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingFieldColorGroupBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingFieldColorGroupBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingFieldColorGroupBoxIsEnabled");
            }
        }

        //Auto redio
        private static string imageProcessingAutoRedioText;
        public string ImageProcessingAutoRedioText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingAutoRedioText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingAutoRedioText = value;
                OnPropertyChanged("ImageProcessingAutoRedioText");
            }
        }

        /// <summary>
        /// Auto starts checked. This matches the gray grid brush initializer and the disabled field
        /// area group.
        /// </summary>
        private static bool imageProcessingAutoRedioIsChecked = true;
        public bool ImageProcessingAutoRedioIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingAutoRedioIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingAutoRedioIsChecked = value;
                OnPropertyChanged("ImageProcessingAutoRedioIsChecked");

                // Only assigning true has any effect here. Assigning false leaves the groups and
                // brushes as they were, so the state shown is whatever the last radio set to true
                // applied.
                if (value)
                {
                    // Selecting auto disables the field area group even when edge correction is
                    // checked, and gives a gray fill with a white border.
                    ImageProcessingFieldAreaGroupBoxIsEnabled = false;
                    // A new brush is created on every assignment. Listeners see a different object
                    // each time, even when the color has not changed.
                    ImageProcessingFillColorGridBackground = new SolidColorBrush(Colors.Gray);
                    ImageProcessingFillColorBorDerBackground = new SolidColorBrush(Colors.White);
                }
            }
        }

        //Black redio
        private static string imageProcessingBlackRedioText;
        public string ImageProcessingBlackRedioText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingBlackRedioText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingBlackRedioText = value;
                OnPropertyChanged("ImageProcessingBlackRedioText");
            }
        }

        private static bool imageProcessingBlackRedioIsChecked = false;
        public bool ImageProcessingBlackRedioIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingBlackRedioIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingBlackRedioIsChecked = value;
                OnPropertyChanged("ImageProcessingBlackRedioIsChecked");

                // Selecting black enables the field area group without reading the edge correction
                // flag. It then gives a black fill with a white border.
                if (value)
                {
                    ImageProcessingFieldAreaGroupBoxIsEnabled = true;
                    ImageProcessingFillColorGridBackground = new SolidColorBrush(Colors.Black);                    
                    ImageProcessingFillColorBorDerBackground = new SolidColorBrush(Colors.White);
                }
            }
        }

        //White redio
        private static string imageProcessingWhiteRedioText;
        public string ImageProcessingWhiteRedioText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingWhiteRedioText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingWhiteRedioText = value;
                OnPropertyChanged("ImageProcessingWhiteRedioText");
            }
        }

        private static bool imageProcessingWhiteRedioIsChecked = false;
        public bool ImageProcessingWhiteRedioIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingWhiteRedioIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingWhiteRedioIsChecked = value;
                OnPropertyChanged("ImageProcessingWhiteRedioIsChecked");

                // Selecting white also enables the field area group without reading edge
                // correction. It swaps black's colors: a white fill with a black border.
                if (value)
                {
                    ImageProcessingFieldAreaGroupBoxIsEnabled = true;
                    ImageProcessingFillColorGridBackground = new SolidColorBrush(Colors.White);
                    ImageProcessingFillColorBorDerBackground = new SolidColorBrush(Colors.Black);
                }
            }
        }

        //Field area
        private static string imageProcessingFieldAreaGroupBoxText;
        public string ImageProcessingFieldAreaGroupBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingFieldAreaGroupBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingFieldAreaGroupBoxText = value;
                OnPropertyChanged("ImageProcessingFieldAreaGroupBoxText");
            }
        }

        /// <summary>
        /// Four setters write this flag. The edge correction check enables it only when auto is not
        /// selected, black and white enable it, and auto or unchecking edge correction disable it.
        /// </summary>
        private static bool imageProcessingFieldAreaGroupBoxIsEnabled = false;
        public bool ImageProcessingFieldAreaGroupBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingFieldAreaGroupBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingFieldAreaGroupBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingFieldAreaGroupBoxIsEnabled");
            }
        }

        //Unit
        private static string imageProcessingUnitTextBlackText;
        /// <summary>
        /// The unit label text is a plain string, null until assigned, and is not tied to the
        /// margin values.
        /// </summary>
        public string ImageProcessingUnitTextBlackText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingUnitTextBlackText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingUnitTextBlackText = value;
                OnPropertyChanged("ImageProcessingUnitTextBlackText");
            }
        }

        //Company
        private static string imageProcessingCompanyComboBoxText;
        public string ImageProcessingCompanyComboBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingCompanyComboBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingCompanyComboBoxText = value;
                OnPropertyChanged("ImageProcessingCompanyComboBoxText");
            }
        }

        //Up
        private static string imageProcessingUpTextBlackText;
        public string ImageProcessingUpTextBlackText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingUpTextBlackText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingUpTextBlackText = value;
                OnPropertyChanged("ImageProcessingUpTextBlackText");
            }
        }

        /// <summary>
        /// Margins are stored as text, and each of the four sides starts at "5". Nothing here
        /// parses or validates them, so empty or non-numeric input is kept exactly as given.
        /// </summary>
        private static string imageProcessingUpTextBoxText = "5";
        public string ImageProcessingUpTextBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingUpTextBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingUpTextBoxText = value;
                OnPropertyChanged("ImageProcessingUpTextBoxText");
            }
        }

        //Down
        private static string imageProcessingDownTextBlackText;
        public string ImageProcessingDownTextBlackText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDownTextBlackText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDownTextBlackText = value;
                OnPropertyChanged("ImageProcessingDownTextBlackText");
            }
        }

        /// <summary>
        /// The bottom margin text is kept apart from the other three sides. Changing one side never
        /// changes another.
        /// </summary>
        private static string imageProcessingDownTextBoxText = "5";
        public string ImageProcessingDownTextBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingDownTextBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingDownTextBoxText = value;
                OnPropertyChanged("ImageProcessingDownTextBoxText");
            }
        }

        //Left
        private static string imageProcessingLeftTextBlackText;
        public string ImageProcessingLeftTextBlackText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingLeftTextBlackText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingLeftTextBlackText = value;
                OnPropertyChanged("ImageProcessingLeftTextBlackText");
            }
        }

        /// <summary>
        /// The left margin text also starts at "5" and is stored without conversion.
        /// </summary>
        private static string imageProcessingLeftTextBoxText = "5";
        public string ImageProcessingLeftTextBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingLeftTextBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingLeftTextBoxText = value;
                OnPropertyChanged("ImageProcessingLeftTextBoxText");
            }
        }

        //Right
        private static string imageProcessingRightTextBlackText;
        public string ImageProcessingRightTextBlackText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingRightTextBlackText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingRightTextBlackText = value;
                OnPropertyChanged("ImageProcessingRightTextBlackText");
            }
        }

        /// <summary>
        /// The right margin text also starts at "5". As with the others, no numeric check takes
        /// place here.
        /// </summary>
        private static string imageProcessingRightTextBoxText = "5";
        public string ImageProcessingRightTextBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingRightTextBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingRightTextBoxText = value;
                OnPropertyChanged("ImageProcessingRightTextBoxText");
            }
        }

        //LockButton
        private static bool imageProcessingLockButtonIsEnabled = true;
        /// <summary>
        /// The lock button starts enabled, and no setter in this class changes this flag.
        /// </summary>
        public bool ImageProcessingLockButtonIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingLockButtonIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingLockButtonIsEnabled = value;
                OnPropertyChanged("ImageProcessingLockButtonIsEnabled");
            }
        }

        //Background Color Smoothing
        private static string imageProcessingBackgroundColorSmoothingCheckBoxText;
        public string ImageProcessingBackgroundColorSmoothingCheckBoxText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingBackgroundColorSmoothingCheckBoxText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingBackgroundColorSmoothingCheckBoxText = value;
                OnPropertyChanged("ImageProcessingBackgroundColorSmoothingCheckBoxText");
            }
        }

        /// <summary>
        /// Background smoothing starts unchecked. The slider value and the make white and make
        /// consistent choices are stored separately and keep their values while it is off.
        /// </summary>
        private static bool imageProcessingBackgroundColorSmoothingCheckBoxIsChecked = false;
        public bool ImageProcessingBackgroundColorSmoothingCheckBoxIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingBackgroundColorSmoothingCheckBoxIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingBackgroundColorSmoothingCheckBoxIsChecked = value;
                OnPropertyChanged("ImageProcessingBackgroundColorSmoothingCheckBoxIsChecked");
            }
        }

        private static bool imageProcessingBackgroundColorSmoothingCheckBoxIsEnabled = true;
        public bool ImageProcessingBackgroundColorSmoothingCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingBackgroundColorSmoothingCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingBackgroundColorSmoothingCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingBackgroundColorSmoothingCheckBoxIsEnabled");
            }
        }

        //Make white
        private static string imageProcessingmakewhiteRadioButtonText;
        public string ImageProcessingmakewhiteRadioButtonText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingmakewhiteRadioButtonText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingmakewhiteRadioButtonText = value;
                OnPropertyChanged("ImageProcessingmakewhiteRadioButtonText");
            }
        }

        /// <summary>
        /// Make white starts checked and make consistent starts unchecked. Their setters do not
        /// clear each other, so keeping only one of them true depends on whoever assigns them.
        /// </summary>
        private static bool imageProcessingmakewhiteRadioButtonIsChecked = true;
        public bool ImageProcessingmakewhiteRadioButtonIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingmakewhiteRadioButtonIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingmakewhiteRadioButtonIsChecked = value;
                OnPropertyChanged("ImageProcessingmakewhiteRadioButtonIsChecked");
            }
        }

        //Make consistent
        private static string imageProcessingmakeconsistentRadioButtonText;
        public string ImageProcessingmakeconsistentRadioButtonText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingmakeconsistentRadioButtonText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingmakeconsistentRadioButtonText = value;
                OnPropertyChanged("ImageProcessingmakeconsistentRadioButtonText");
            }
        }

        private static bool imageProcessingmakeconsistentRadioButtonIsChecked = false;
        public bool ImageProcessingmakeconsistentRadioButtonIsChecked
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingmakeconsistentRadioButtonIsChecked;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingmakeconsistentRadioButtonIsChecked = value;
                OnPropertyChanged("ImageProcessingmakeconsistentRadioButtonIsChecked");
            }
        }

        //High(Sharpness)
        private static string imageProcessingHighTextBlackText;
        /// <summary>
        /// The high, medium and low sharpness labels are plain strings, null until assigned,
        /// separate from the combo texts above.
        /// </summary>
        public string ImageProcessingHighTextBlackText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingHighTextBlackText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingHighTextBlackText = value;
                OnPropertyChanged("ImageProcessingHighTextBlackText");
            }
        }

        //Medium(Sharpness)
        private static string imageProcessingMediumTextBlackText;
        public string ImageProcessingMediumTextBlackText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingMediumTextBlackText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingMediumTextBlackText = value;
                OnPropertyChanged("ImageProcessingMediumTextBlackText");
            }
        }

        //Low(Sharpness)
        private static string imageProcessingLowTextBlackText;
        public string ImageProcessingLowTextBlackText
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingLowTextBlackText;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingLowTextBlackText = value;
                OnPropertyChanged("ImageProcessingLowTextBlackText");
            }
        }

        /// <summary>
        /// The slider value starts at 50 and is held as an int. The setter does not clamp it, so
        /// any int is stored.
        /// </summary>
        private static int imageProcessingBackgoundColorSmoothingSliderValue = 50;
        public int ImageProcessingBackgoundColorSmoothingSliderValue
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingBackgoundColorSmoothingSliderValue;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingBackgoundColorSmoothingSliderValue = value;
                OnPropertyChanged("ImageProcessingBackgoundColorSmoothingSliderValue");
            }
        }

        /// <summary>
        /// The border brush has no initializer, so it is null until one of the auto, black or white
        /// setters runs with true. At first only the grid brush carries the auto look.
        /// </summary>
        private static Brush imageProcessingFillColorBorDerBackground;
        public Brush ImageProcessingFillColorBorDerBackground
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingFillColorBorDerBackground;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingFillColorBorDerBackground = value;
                OnPropertyChanged("ImageProcessingFillColorBorDerBackground");
            }
        }

        /// <summary>
        /// The grid brush starts as a single gray brush held in a static field. That same object is
        /// returned to every instance until a radio setter replaces it.
        /// </summary>
        private static Brush imageProcessingFillColorGridBackground = new SolidColorBrush(Colors.Gray);
        public Brush ImageProcessingFillColorGridBackground
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingFillColorGridBackground;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingFillColorGridBackground = value;
                OnPropertyChanged("ImageProcessingFillColorGridBackground");
            }
        }

        /// <summary>
        /// Despite its name this holds a path string, not a brush. It starts at a relative resource
        /// path and is stored and notified as plain text.
        /// </summary>
        private static string imageProcessingLockImageBrush = "/Resouces/Lock.png";
        public string ImageProcessingLockImageBrush
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingLockImageBrush;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingLockImageBrush = value;
                OnPropertyChanged("ImageProcessingLockImageBrush");
            }
        }

        /// <summary>
        /// The tab caption is null until assigned, like the other texts in this class.
        /// </summary>
        private static string mainImageProcessingTabControlText;
        public string MainImageProcessingTabControlText
        {
            get
            {
                return ImageProcessingViewModel.mainImageProcessingTabControlText;
            }
            set
            {
                ImageProcessingViewModel.mainImageProcessingTabControlText = value;
                OnPropertyChanged("MainImageProcessingTabControlText");
            }
        }

        /// <summary>
        /// This is a second enabled flag for punch holes removal, stored in its own static field
        /// and starting true. Nothing in this class links it to
        /// ImagePRocessingPunchHolesRemovalCheckBoxIsEnabled.
        /// </summary>
        private static bool imageProcessingViewModelImagePRocessingPunchHolesRemovalCheckBoxIsEnabled = true;
        public bool ImageProcessingViewModelImagePRocessingPunchHolesRemovalCheckBoxIsEnabled
        {
            get
            {
                return ImageProcessingViewModel.imageProcessingViewModelImagePRocessingPunchHolesRemovalCheckBoxIsEnabled;
            }
            set
            {
                ImageProcessingViewModel.imageProcessingViewModelImagePRocessingPunchHolesRemovalCheckBoxIsEnabled = value;
                OnPropertyChanged("ImageProcessingViewModelImagePRocessingPunchHolesRemovalCheckBoxIsEnabled");
            }
        }

    }
}

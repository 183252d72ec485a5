/*
 * Holds bindable state for the custom paper size dialog: the width and height being entered and
 * their numeric counterparts, the label and button texts, the button enabled flags, and the list
 * of saved paper sizes with its selection. Each setter stores the value and then raises a change
 * notification through OnPropertyChanged, with no equality check, so even assigning an unchanged
 * value notifies. Only the four add-size values live in instance fields. Every other property is
 * backed by a static field, so all instances of this class read and write the same value.
 */
#region

using System.Collections.ObjectModel;

using SyteVia.Models;
using SyteVia.Services;

#endregion

namespace SyteVia.ViewModels
{
    public class CustomSizeSettingViewModel : BaseViewModel
    {
        #region field

        /// <summary>
        /// Per-instance text of the size being entered, which starts null.
        /// </summary>
        private string addWidth;
        private string addHeight;
        /// <summary>
        /// The numeric add values start at the PaperSizeModel maxima rather than zero, so a new
        /// instance reports the largest size until a value is assigned.
        /// </summary>
        private double actualAddWidth = PaperSizeModel.MaxWidth;
        private double actualAddHeight = PaperSizeModel.MaxHeight;

        #endregion

        /// <summary>
        /// Does no setup of its own. Defaults come from the field initializers, and the static
        /// fields keep whatever any earlier instance last assigned.
        /// </summary>
        public CustomSizeSettingViewModel()
        {
        }

        #region Property

        public string AddWidth
        {
            get { return this.addWidth; }
            set
            {
                this.addWidth = value;
                OnPropertyChanged("AddWidth");
            }
        }

        public string AddHeight
        {
            get { return this.addHeight; }
            set
            {
                this.addHeight = value;
                OnPropertyChanged("AddHeight");
            }
        }

        public double ActualAddWidth
        {
            get { return this.actualAddWidth; }
            set
            {
                this.actualAddWidth = value;
                OnPropertyChanged("ActualAddWidth");
            }
        }

        public double ActualAddHeight
        {
            get { return this.actualAddHeight; }
            set
            {
                this.actualAddHeight = value;
                OnPropertyChanged("ActualAddHeight");
            }
        }


        /// <summary>
        /// From here on the backing fields are static. A value set through one instance is seen by
        /// every instance, but PropertyChanged is raised only on the instance whose setter ran, so
        /// other bound instances are not told of the change.
        /// </summary>
        private static string customSizeSettingLableText;

        public string CustomSizeSettingLableText
        {
            get { return customSizeSettingLableText; }
            set
            {
                customSizeSettingLableText = value;
                OnPropertyChanged("CustomSizeSettingLableText");
            }
        }

        private static string customSizeSettingSizeNameTextBlackText;

        public string CustomSizeSettingSizeNameTextBlackText
        {
            get { return customSizeSettingSizeNameTextBlackText; }
            set
            {
                customSizeSettingSizeNameTextBlackText = value;
                OnPropertyChanged("CustomSizeSettingSizeNameTextBlackText");
            }
        }

        /// <summary>
        /// Starts with an English default, while the label and button texts around it start null
        /// until assigned.
        /// </summary>
        private static string customSizeSettingUserDefinedTextBlackText = "User Defined";

        public string CustomSizeSettingUserDefinedTextBlackText
        {
            get { return customSizeSettingUserDefinedTextBlackText; }
            set
            {
                customSizeSettingUserDefinedTextBlackText = value;
                OnPropertyChanged("CustomSizeSettingUserDefinedTextBlackText");
            }
        }

        private static string customSizeSettingWidthLabelText;

        public string CustomSizeSettingWidthLabelText
        {
            get { return customSizeSettingWidthLabelText; }
            set
            {
                customSizeSettingWidthLabelText = value;
                OnPropertyChanged("CustomSizeSettingWidthLabelText");
            }
        }

        private static string customSizeSettingHeightLabelText;

        public string CustomSizeSettingHeightLabelText
        {
            get { return customSizeSettingHeightLabelText; }
            set
            {
                customSizeSettingHeightLabelText = value;
                OnPropertyChanged("CustomSizeSettingHeightLabelText");
            }
        }

        private static string customSizeSettingUnitLabelText;

        public string CustomSizeSettingUnitLabelText
        {
            get { return customSizeSettingUnitLabelText; }
            set
            {
                customSizeSettingUnitLabelText = value;
                OnPropertyChanged("CustomSizeSettingUnitLabelText");
            }
        }

        /// <summary>
        /// Default contents of the width and height boxes. They are held as strings, and this class
        /// does no conversion to numbers.
        /// </summary>
        private static string customSizeSettingWidthTextBoxText = "11.98";

        public string CustomSizeSettingWidthTextBoxText
        {
            get { return customSizeSettingWidthTextBoxText; }
            set
            {
                customSizeSettingWidthTextBoxText = value;
                OnPropertyChanged("CustomSizeSettingWidthTextBoxText");
            }
        }

        private static string customSizeSettingHeightTextBoxText = "16.8";

        public string CustomSizeSettingHeightTextBoxText
        {
            get { return customSizeSettingHeightTextBoxText; }
            set
            {
                customSizeSettingHeightTextBoxText = value;
                OnPropertyChanged("CustomSizeSettingHeightTextBoxText");
            }
        }

        private static string customSizeSettingSaveButtonText;

        public string CustomSizeSettingSaveButtonText
        {
            get { return customSizeSettingSaveButtonText; }
            set
            {
                customSizeSettingSaveButtonText = value;
                OnPropertyChanged("CustomSizeSettingSaveButtonText");
            }
        }

        private static string customSizeSettingDeleteButtonText;

        public string CustomSizeSettingDeleteButtonText
        {
            get { return customSizeSettingDeleteButtonText; }
            set
            {
                customSizeSettingDeleteButtonText = value;
                OnPropertyChanged("CustomSizeSettingDeleteButtonText");
            }
        }

        private static string customSizeSettingOKButtonText;

        public string CustomSizeSettingOKButtonText
        {
            get { return customSizeSettingOKButtonText; }
            set
            {
                customSizeSettingOKButtonText = value;
                OnPropertyChanged("CustomSizeSettingOKButtonText");
            }
        }


        private static string customSizeSettingCancelButtonText;

        public string CustomSizeSettingCancelButtonText
        {
            get { return customSizeSettingCancelButtonText; }
            set
            {
                customSizeSettingCancelButtonText = value;
                OnPropertyChanged("CustomSizeSettingCancelButtonText");
            }
        }

        /// <summary>
        /// Both buttons start enabled, and nothing in this class changes these flags.
        /// </summary>
        private static bool customSizeSettingSaveButtonIsEnabled = true;

        public bool CustomSizeSettingSaveButtonIsEnabled
        {
            get { return customSizeSettingSaveButtonIsEnabled; }
            set
            {
                customSizeSettingSaveButtonIsEnabled = value;
                OnPropertyChanged("CustomSizeSettingSaveButtonIsEnabled");
            }
        }

        private static bool customSizeSettingDeleteButtonIsEnabled = true;

        public bool CustomSizeSettingDeleteButtonIsEnabled
        {
            get { return customSizeSettingDeleteButtonIsEnabled; }
            set
            {
                customSizeSettingDeleteButtonIsEnabled = value;
                OnPropertyChanged("CustomSizeSettingDeleteButtonIsEnabled");
            }
        }

        /// <summary>
        /// One collection is shared by all instances. Adding or removing items notifies through the
        /// collection's own events, while replacing the whole collection through the setter
        /// notifies through PropertyChanged.
        /// </summary>
        private static ObservableCollection<PaperSizeModel> customSizeSettingListBoxList = new ObservableCollection<PaperSizeModel>();

        public ObservableCollection<PaperSizeModel> CustomSizeSettingListBoxList
        {
            get { return customSizeSettingListBoxList; }
            set
            {
                customSizeSettingListBoxList = value;
                OnPropertyChanged("CustomSizeSettingListBoxList");
            }
        }

        /// <summary>
        /// Index into the list, starting at 0. This class does not check it against the list's
        /// count.
        /// </summary>
        private static int customSizeSettingListBoxSelected;

        public int CustomSizeSettingListBoxSelected
        {
            get { return customSizeSettingListBoxSelected; }
            set
            {
                customSizeSettingListBoxSelected = value;
                OnPropertyChanged("CustomSizeSettingListBoxSelected");
            }
        }

        /// <summary>
        /// Like the other static texts, it starts null and keeps the last value assigned through
        /// any instance.
        /// </summary>
        private static string customSizeSettingMMComboBoxText;

        public string CustomSizeSettingMMComboBoxText
        {
            get { return customSizeSettingMMComboBoxText; }
            set
            {
                customSizeSettingMMComboBoxText = value;
                OnPropertyChanged("CustomSizeSettingMMComboBoxText");
            }
        }


        #endregion
    }
}

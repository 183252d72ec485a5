/*
 * Holds bindable state for the page settings tab. This covers the texts for the favorite settings
 * group, the rotation and mirror controls and the invert check box, the selected rotation and
 * mirror indices, and the enabled and checked flags. Every property is backed by a static field,
 * so the values are shared by all instances and outlive any one of them. The change notification
 * from OnPropertyChanged goes out only from the instance whose setter ran. Setters assign and
 * notify unconditionally, with no comparison to the old value and no validation.
 */
#region


#endregion

/// <summary>
/// The pagesettings vm
/// </summary>
namespace SyteVia.ViewModels
{
    /// <summary>
    ///  The part of page settings vm
    /// </summary>
    public class PageSettingViewModel : BaseViewModel
    {
        #region Properties

        /// <summary>
        /// Group box text, starting null like every text field in this class.
        /// </summary>
        private static string pageSettingsFavoniteSettingsGroupBoxText;

        public string PageSettingsFavoniteSettingsGroupBoxText
        {
            get { return pageSettingsFavoniteSettingsGroupBoxText; }
            set
            {
                pageSettingsFavoniteSettingsGroupBoxText = value;
                OnPropertyChanged("PageSettingsFavoniteSettingsGroupBoxText");
            }
        }

        /// <summary>
        /// The enabled flags start true, so the rotation, mirror and invert controls are usable
        /// until something sets them false.
        /// </summary>
        private static bool pageSettingsRotationStackPanelIsEnabled = true;

        public bool PageSettingsRotationStackPanelIsEnabled
        {
            get { return pageSettingsRotationStackPanelIsEnabled; }
            set
            {
                pageSettingsRotationStackPanelIsEnabled = value;
                OnPropertyChanged("PageSettingsRotationStackPanelIsEnabled");
            }
        }

        private static string pageSettingsNoneComboBoxText;

        public string PageSettingsNoneComboBoxText
        {
            get { return pageSettingsNoneComboBoxText; }
            set
            {
                pageSettingsNoneComboBoxText = value;
                OnPropertyChanged("PageSettingsNoneComboBoxText");
            }
        }

        /// <summary>
        /// Item texts for the rotation combo box. The selection is kept as a separate int below, so
        /// changing these texts does not move the selection.
        /// </summary>
        private static string pageSettingsRightSpinComboBoxText;

        public string PageSettingsRightSpinComboBoxText
        {
            get { return pageSettingsRightSpinComboBoxText; }
            set
            {
                pageSettingsRightSpinComboBoxText = value;
                OnPropertyChanged("PageSettingsRightSpinComboBoxText");
            }
        }

        private static string pageSettingsleftRotationComboBoxText;

        public string PageSettingsleftRotationComboBoxText
        {
            get { return pageSettingsleftRotationComboBoxText; }
            set
            {
                pageSettingsleftRotationComboBoxText = value;
                OnPropertyChanged("PageSettingsleftRotationComboBoxText");
            }
        }

        private static string pageSettingsTextOrientationComboBoxText;

        public string PageSettingsTextOrientationComboBoxText
        {
            get { return pageSettingsTextOrientationComboBoxText; }
            set
            {
                pageSettingsTextOrientationComboBoxText = value;
                OnPropertyChanged("PageSettingsTextOrientationComboBoxText");
            }
        }

        /// <summary>
        /// Selected rotation index, starting at 0. Nothing here ties it to the number of rotation
        /// texts or checks its range.
        /// </summary>
        private static int pageSettingsRotetionComboBoxSelected;

        public int PageSettingsRotetionComboBoxSelected
        {
            get { return pageSettingsRotetionComboBoxSelected; }
            set
            {
                pageSettingsRotetionComboBoxSelected = value;
                OnPropertyChanged("PageSettingsRotetionComboBoxSelected");
            }
        }

        private static string pageSettingsRotationTextBlackText;

        public string PageSettingsRotationTextBlackText
        {
            get { return pageSettingsRotationTextBlackText; }
            set
            {
                pageSettingsRotationTextBlackText = value;
                OnPropertyChanged("PageSettingsRotationTextBlackText");

            }
        }

        private static string pageSettingMirrorTextBlackText;

        public string PageSettingMirrorTextBlackText
        {
            get { return pageSettingMirrorTextBlackText; }
            set
            {
                pageSettingMirrorTextBlackText = value;
                OnPropertyChanged("PageSettingMirrorTextBlackText");

            }
        }

        private static bool pageSettingsMirrorStackPanelIsEnabled = true;

        public bool PageSettingsMirrorStackPanelIsEnabled
        {
            get { return pageSettingsMirrorStackPanelIsEnabled; }
            set
            {
                pageSettingsMirrorStackPanelIsEnabled = value;
                OnPropertyChanged("PageSettingsMirrorStackPanelIsEnabled");
            }
        }

        /// <summary>
        /// A separate field from pageSettingsNoneComboBoxText above. The two names differ only in
        /// letter case, so setting one never updates a binding to the other.
        /// </summary>
        private static string pageSettingsNoneComboBOxText;

        public string PageSettingsNoneComboBOxText
        {
            get { return pageSettingsNoneComboBOxText; }
            set
            {
                pageSettingsNoneComboBOxText = value;
                OnPropertyChanged("PageSettingsNoneComboBOxText");
            }
        }

        /// <summary>
        /// Item texts for the mirror combo box, paired with the mirror selection index below in the
        /// same way as the rotation texts.
        /// </summary>
        private static string pageSettingsLevelComboBoxText;

        public string PageSettingsLevelComboBoxText
        {
            get { return pageSettingsLevelComboBoxText; }
            set
            {
                pageSettingsLevelComboBoxText = value;
                OnPropertyChanged("PageSettingsLevelComboBoxText");
            }
        }

        private static string pageSettingsVerticalComboBoxText;

        public string PageSettingsVerticalComboBoxText
        {
            get { return pageSettingsVerticalComboBoxText; }
            set
            {
                pageSettingsVerticalComboBoxText = value;
                OnPropertyChanged("PageSettingsVerticalComboBoxText");
            }
        }

        /// <summary>
        /// Mirror selection index, which also starts at 0 and has no range check.
        /// </summary>
        private static int pageSettingsMirrorComboBoxSelected;

        public int PageSettingsMirrorComboBoxSelected
        {
            get { return pageSettingsMirrorComboBoxSelected; }
            set
            {
                pageSettingsMirrorComboBoxSelected = value;
                OnPropertyChanged("PageSettingsMirrorComboBoxSelected");
            }
        }

        private static string pageSettingsInvertCheckBoxText;

        public string PageSettingsInvertCheckBoxText
        {
            get { return pageSettingsInvertCheckBoxText; }
            set
            {
                pageSettingsInvertCheckBoxText = value;
                OnPropertyChanged("PageSettingsInvertCheckBoxText");
            }
        }

        /// <summary>
        /// The invert check box starts both checked and enabled. The two flags are independent, so
        /// it can be checked while disabled.
        /// </summary>
        private static bool pageSettingsInvertCheckBoxIsChecked = true;

        public bool PageSettingsInvertCheckBoxIsChecked
        {
            get { return pageSettingsInvertCheckBoxIsChecked; }
            set
            {
                pageSettingsInvertCheckBoxIsChecked = value;
                OnPropertyChanged("PageSettingsInvertCheckBoxIsChecked");
            }
        }

        private static bool pageSettingsInvertCheckBoxIsEnabled = true;

        public bool PageSettingsInvertCheckBoxIsEnabled
        {
            get { return pageSettingsInvertCheckBoxIsEnabled; }
            set
            {
                pageSettingsInvertCheckBoxIsEnabled = value;
                OnPropertyChanged("PageSettingsInvertCheckBoxIsEnabled");
            }
        }

        /// <summary>
        /// Follows the same static pattern, so the tab text is common to all instances.
        /// </summary>
        private static string mainPageSettingsTabControlText;

        public string MainPageSettingsTabControlText
        {
            get { return mainPageSettingsTabControlText; }
            set
            {
                mainPageSettingsTabControlText = value;
                // The notification name is passed as a plain string and must match the property
                // name exactly.
                OnPropertyChanged("MainPageSettingsTabControlText");
            }
        }

        #endregion
    }
}

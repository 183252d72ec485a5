/*
 * Holds the state of a save-settings form as bindable properties: label strings, check and enable
 * flags, selected indices, visibilities, a slider value and item lists. Every setter except those
 * of RecordSaveInList and IsCancelOrOK stores its value and then passes its own name as a string
 * to OnPropertyChanged, inherited from BaseViewModel. The constructor seeds the file name list.
 * GetSendToChanged turns the send-to index into which one of three combo boxes is shown. Copy
 * moves the user's choices (indices, check states, slider value) onto another instance. The
 * send-to setter does not call GetSendToChanged itself, so callers must call it after that index
 * changes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using SyteVia.Models;

namespace SyteVia.ViewModels
{
    /// <summary>
    /// Derives from BaseViewModel, which supplies OnPropertyChanged. Each backing field below has
    /// no access modifier, so it is private and is read or written only through its matching
    /// property.
    /// </summary>
    public class FileSaveSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Label strings such as this one have no initializer and nothing in this class assigns
        /// them, so they stay null until code outside the class sets them.
        /// </summary>
        string fileSaveSettingsTitleText;

        public string FileSaveSettingsTitleText
        {
            get { return fileSaveSettingsTitleText; }
            // The setter raises the change even when the new value equals the old one. The name is
            // a hand-typed literal, so renaming the property means changing this string to match,
            // or the notification carries a name no property has.
            set { fileSaveSettingsTitleText = value; OnPropertyChanged("FileSaveSettingsTitleText"); }
        }

        string fileSaveSettingsDestinationGroupHeaderText;

        public string FileSaveSettingsDestinationGroupHeaderText
        {
            get { return fileSaveSettingsDestinationGroupHeaderText; }
            set { fileSaveSettingsDestinationGroupHeaderText = value; OnPropertyChanged("FileSaveSettingsDestinationGroupHeaderText"); }
        }

        string fileSaveSettingsSendtoTextBlocktext;

        public string FileSaveSettingsSendtoTextBlocktext
        {
            get { return fileSaveSettingsSendtoTextBlocktext; }
            set { fileSaveSettingsSendtoTextBlocktext = value; OnPropertyChanged("FileSaveSettingsSendtoTextBlocktext"); }
        }

        string fileSaveSettingsSaveSettingsGroupHeaderText;

        public string FileSaveSettingsSaveSettingsGroupHeaderText
        {
            get { return fileSaveSettingsSaveSettingsGroupHeaderText; }
            set { fileSaveSettingsSaveSettingsGroupHeaderText = value; OnPropertyChanged("FileSaveSettingsSaveSettingsGroupHeaderText"); }
        }

        string fileSaveSettingsSaveInTextBlockText;

        public string FileSaveSettingsSaveInTextBlockText
        {
            get { return fileSaveSettingsSaveInTextBlockText; }
            set { fileSaveSettingsSaveInTextBlockText = value; OnPropertyChanged("FileSaveSettingsSaveInTextBlockText"); }
        }

        string fileSaveSettingsFileNameTextBlockText;

        public string FileSaveSettingsFileNameTextBlockText
        {
            get { return fileSaveSettingsFileNameTextBlockText; }
            set { fileSaveSettingsFileNameTextBlockText = value; OnPropertyChanged("FileSaveSettingsFileNameTextBlockText"); }
        }
        string fileSaveSettingsFileFormatTextBlockText;

        public string FileSaveSettingsFileFormatTextBlockText
        {
            get { return fileSaveSettingsFileFormatTextBlockText; }
            set { fileSaveSettingsFileFormatTextBlockText = value; OnPropertyChanged("FileSaveSettingsFileFormatTextBlockText"); }
        }

        string fileSaveSettingsCompressionOptionTextBlockText;

        public string FileSaveSettingsCompressionOptionTextBlockText
        {
            get { return fileSaveSettingsCompressionOptionTextBlockText; }
            set { fileSaveSettingsCompressionOptionTextBlockText = value; OnPropertyChanged("FileSaveSettingsCompressionOptionTextBlockText"); }
        }

        string fileSaveSettingsCompressionQualityText;

        public string FileSaveSettingsCompressionQualityText
        {
            get { return fileSaveSettingsCompressionQualityText; }
            set { fileSaveSettingsCompressionQualityText = value; OnPropertyChanged("FileSaveSettingsCompressionQualityText"); }
        }

        string fileSaveSettingsCompressionLowTextBlockText;

        public string FileSaveSettingsCompressionLowTextBlockText
        {
            get { return fileSaveSettingsCompressionLowTextBlockText; }
            set { fileSaveSettingsCompressionLowTextBlockText = value; OnPropertyChanged("FileSaveSettingsCompressionLowTextBlockText"); }
        }

        string fileSaveSettingsCompressionMediumTextBlockText;

        public string FileSaveSettingsCompressionMediumTextBlockText
        {
            get { return fileSaveSettingsCompressionMediumTextBlockText; }
            set { fileSaveSettingsCompressionMediumTextBlockText = value; OnPropertyChanged("FileSaveSettingsCompressionMediumTextBlockText"); }
        }

        string fileSaveSettingsCompressionHighTextBlockText;

        public string FileSaveSettingsCompressionHighTextBlockText
        {
            get { return fileSaveSettingsCompressionHighTextBlockText; }
            set { fileSaveSettingsCompressionHighTextBlockText = value; OnPropertyChanged("FileSaveSettingsCompressionHighTextBlockText"); }
        }
        /// <summary>
        /// Like the other label strings, this only carries display text; the OCR state itself lives
        /// in the bool and index properties further down.
        /// </summary>
        string fileSaveSettingsOCRTextBlockText;

        public string FileSaveSettingsOCRTextBlockText
        {
            get { return fileSaveSettingsOCRTextBlockText; }
            set { fileSaveSettingsOCRTextBlockText = value; OnPropertyChanged("FileSaveSettingsOCRTextBlockText"); }
        }
        string fileSaveSettingsOCRLanguageTextBlockText;

        public string FileSaveSettingsOCRLanguageTextBlockText
        {
            get { return fileSaveSettingsOCRLanguageTextBlockText; }
            set { fileSaveSettingsOCRLanguageTextBlockText = value; OnPropertyChanged("FileSaveSettingsOCRLanguageTextBlockText"); }
        }

        string fileSaveSettingsContinuousscanningTextBlockText;

        public string FileSaveSettingsContinuousscanningTextBlockText
        {
            get { return fileSaveSettingsContinuousscanningTextBlockText; }
            set { fileSaveSettingsContinuousscanningTextBlockText = value; OnPropertyChanged("FileSaveSettingsContinuousscanningTextBlockText"); }
        }

        string fileSaveSettingsOpenfileTextBlockText;

        public string FileSaveSettingsOpenfileTextBlockText
        {
            get { return fileSaveSettingsOpenfileTextBlockText; }
            set { fileSaveSettingsOpenfileTextBlockText = value; OnPropertyChanged("FileSaveSettingsOpenfileTextBlockText"); }
        }

        string fileSaveSettingsOpenImageTextBlockText;

        public string FileSaveSettingsOpenImageTextBlockText
        {
            get { return fileSaveSettingsOpenImageTextBlockText; }
            set { fileSaveSettingsOpenImageTextBlockText = value; OnPropertyChanged("FileSaveSettingsOpenImageTextBlockText"); }
        }

        /// <summary>
        /// Button captions start null like the other labels; Copy never carries any label string to
        /// another instance.
        /// </summary>
        string fileSaveSettingsCancelButtonText;

        public string FileSaveSettingsCancelButtonText
        {
            get { return fileSaveSettingsCancelButtonText; }
            set { fileSaveSettingsCancelButtonText = value; OnPropertyChanged("FileSaveSettingsCancelButtonText"); }
        }

        string fileSaveSettingsOKButtonText;

        public string FileSaveSettingsOKButtonText
        {
            get { return fileSaveSettingsOKButtonText; }
            set { fileSaveSettingsOKButtonText = value; OnPropertyChanged("FileSaveSettingsOKButtonText"); }
        }

        string fileSaveSettingsApplicationTextBlockText;

        public string FileSaveSettingsApplicationTextBlockText
        {
            get { return fileSaveSettingsApplicationTextBlockText; }
            set { fileSaveSettingsApplicationTextBlockText = value; OnPropertyChanged("FileSaveSettingsApplicationTextBlockText"); }
        }

        /// <summary>
        /// Check-state flags start false. Copy carries this one and the three IsChecked flags after
        /// it over to another instance, along with the delete-backup flag further down.
        /// </summary>
        bool fileSaveSettingsOCRCheckBoxIsChecked;

        public bool FileSaveSettingsOCRCheckBoxIsChecked
        {
            get { return fileSaveSettingsOCRCheckBoxIsChecked; }
            set { fileSaveSettingsOCRCheckBoxIsChecked = value; OnPropertyChanged("FileSaveSettingsOCRCheckBoxIsChecked"); }
        }

        bool fileSaveSettingsContinuousScanningCheckBoxIsChecked;

        public bool FileSaveSettingsContinuousScanningCheckBoxIsChecked
        {
            get { return fileSaveSettingsContinuousScanningCheckBoxIsChecked; }
            set { fileSaveSettingsContinuousScanningCheckBoxIsChecked = value; OnPropertyChanged("FileSaveSettingsContinuousScanningCheckBoxIsChecked"); }
        }

        bool fileSaveSettingsOpenFileCheckBoxIsChecked;

        public bool FileSaveSettingsOpenFileCheckBoxIsChecked
        {
            get { return fileSaveSettingsOpenFileCheckBoxIsChecked; }
            set { fileSaveSettingsOpenFileCheckBoxIsChecked = value; OnPropertyChanged("FileSaveSettingsOpenFileCheckBoxIsChecked"); }
        }

        bool fileSaveSettingsOpenImageFolderCheckBoxIsChecked;

        public bool FileSaveSettingsOpenImageFolderCheckBoxIsChecked
        {
            get { return fileSaveSettingsOpenImageFolderCheckBoxIsChecked; }
            set { fileSaveSettingsOpenImageFolderCheckBoxIsChecked = value; OnPropertyChanged("FileSaveSettingsOpenImageFolderCheckBoxIsChecked"); }
        }

        /// <summary>
        /// Starts at 50 rather than 0. The setter does not clamp, so any int, negatives included,
        /// is stored as given and then raised as a change.
        /// </summary>
        int fileSaveSettingsCompressionQualitySliderCurrentValue = 50;

        public int FileSaveSettingsCompressionQualitySliderCurrentValue
        {
            get { return fileSaveSettingsCompressionQualitySliderCurrentValue; }
            set { fileSaveSettingsCompressionQualitySliderCurrentValue = value; OnPropertyChanged("FileSaveSettingsCompressionQualitySliderCurrentValue"); }
        }

        /// <summary>
        /// The combo box text values start null, as the labels do, and Copy does not carry them
        /// over.
        /// </summary>
        string fileSaveSettingsFolderComboBoxText;

        public string FileSaveSettingsFolderComboBoxText
        {
            get { return fileSaveSettingsFolderComboBoxText; }
            set { fileSaveSettingsFolderComboBoxText = value; OnPropertyChanged("FileSaveSettingsFolderComboBoxText"); }
        }

        string fileSaveSettingsEmailComboBoxText;

        public string FileSaveSettingsEmailComboBoxText
        {
            get { return fileSaveSettingsEmailComboBoxText; }
            set { fileSaveSettingsEmailComboBoxText = value; OnPropertyChanged("FileSaveSettingsEmailComboBoxText"); }
        }

        string fileSaveSettingsPrintComboBoxText;

        public string FileSaveSettingsPrintComboBoxText
        {
            get { return fileSaveSettingsPrintComboBoxText; }
            set { fileSaveSettingsPrintComboBoxText = value; OnPropertyChanged("FileSaveSettingsPrintComboBoxText"); }
        }

        string fileSaveSettingsPDFComboBoxText;

        public string FileSaveSettingsPDFComboBoxText
        {
            get { return fileSaveSettingsPDFComboBoxText; }
            set { fileSaveSettingsPDFComboBoxText = value; OnPropertyChanged("FileSaveSettingsPDFComboBoxText"); }
        }

        string fileSaveSettingsOCRComboBoxText;

        public string FileSaveSettingsOCRComboBoxText
        {
            get { return fileSaveSettingsOCRComboBoxText; }
            set { fileSaveSettingsOCRComboBoxText = value; OnPropertyChanged("FileSaveSettingsOCRComboBoxText"); }
        }

        string fileSaveSettingsApplicationComboBoxText;

        public string FileSaveSettingsApplicationComboBoxText
        {
            get { return fileSaveSettingsApplicationComboBoxText; }
            set { fileSaveSettingsApplicationComboBoxText = value; OnPropertyChanged("FileSaveSettingsApplicationComboBoxText"); }
        }

        /// <summary>
        /// Index of the send-to choice that GetSendToChanged reads: 3, 4 and 5 have their own
        /// branches and every other value falls to the default branch. It starts at 0. Setting it
        /// does not rerun GetSendToChanged, so the three combo box visibilities only follow once
        /// that method is called.
        /// </summary>
        int fileSaveSettingsSendToComboBoxSelected;

        public int FileSaveSettingsSendToComboBoxSelected
        {
            get { return fileSaveSettingsSendToComboBoxSelected; }
            set { fileSaveSettingsSendToComboBoxSelected = value; OnPropertyChanged("FileSaveSettingsSendToComboBoxSelected"); }
        }

        /// <summary>
        /// Starts Collapsed, which in WPF takes no layout space, unlike the Hidden used for the OCR
        /// and PDF combo boxes, which keep their space while invisible. GetSendToChanged never
        /// touches this value, so only outside code changes it.
        /// </summary>
        Visibility fileSaveSettingsApplicationGridVisibility = Visibility.Collapsed;

        public Visibility FileSaveSettingsApplicationGridVisibility
        {
            get { return fileSaveSettingsApplicationGridVisibility; }
            set { fileSaveSettingsApplicationGridVisibility = value; OnPropertyChanged("FileSaveSettingsApplicationGridVisibility"); }
        }

        /// <summary>
        /// Replacing the collection through the setter raises a change for the property. Adding to
        /// or removing from the existing collection raises no property change here; those edits are
        /// reported by the ObservableCollection's own CollectionChanged event. The list starts
        /// empty and nothing in this class fills it.
        /// </summary>
        ObservableCollection<Models.SystemPicturesAndNameModels> fileSaveSettingsSaveInList = new ObservableCollection<Models.SystemPicturesAndNameModels>();

        public ObservableCollection<Models.SystemPicturesAndNameModels> FileSaveSettingsSaveInList
        {
            get { return fileSaveSettingsSaveInList; }
            set { fileSaveSettingsSaveInList = value; OnPropertyChanged("FileSaveSettingsSaveInList"); }
        }

        /// <summary>
        /// A plain List whose setter raises no change, so neither replacing it nor editing its
        /// contents notifies anything bound to it. Copy does not carry it over either, so each
        /// instance keeps its own list.
        /// </summary>
        List<string> recordSaveInList = new List<string>();

        public List<string> RecordSaveInList
        {
            get { return recordSaveInList; }
            set { recordSaveInList = value; }
        }


        /// <summary>
        /// Index into the save-in list. Copy copies only the index, so on the target it points into
        /// the target's own list, which may hold different items or fewer of them.
        /// </summary>
        int fileSaveSettingSaveInComboBoxSelected;

        public int FileSaveSettingSaveInComboBoxSelected
        {
            get { return fileSaveSettingSaveInComboBoxSelected; }
            set { fileSaveSettingSaveInComboBoxSelected = value; OnPropertyChanged("FileSaveSettingSaveInComboBoxSelected"); }
        }

        /// <summary>
        /// Starts empty and is filled only from outside this class; the selected index below refers
        /// to positions in it.
        /// </summary>
        ObservableCollection<Models.SystemPicturesAndNameModels> fileSaveSettingApplicationComboBoxList = new ObservableCollection<Models.SystemPicturesAndNameModels>();

        public ObservableCollection<Models.SystemPicturesAndNameModels> FileSaveSettingApplicationComboBoxList
        {
            get { return fileSaveSettingApplicationComboBoxList; }
            set { fileSaveSettingApplicationComboBoxList = value; OnPropertyChanged("FileSaveSettingApplicationComboBoxList"); }
        }

        /// <summary>
        /// Starts at 0. Copy carries the index but not the list, so a copied index is only
        /// meaningful if the target's list holds the same entries in the same order.
        /// </summary>
        int fileSaveSettingApplicationComboBoxSelected;

        public int FileSaveSettingApplicationComboBoxSelected
        {
            get { return fileSaveSettingApplicationComboBoxSelected; }
            set { fileSaveSettingApplicationComboBoxSelected = value; OnPropertyChanged("FileSaveSettingApplicationComboBoxSelected"); }
        }

        /// <summary>
        /// The constructor adds exactly two entries to this list, so index 0 is the first entry and
        /// index 1 is the second.
        /// </summary>
        ObservableCollection<string> fileSaveSettingsFileNameList = new ObservableCollection<string>();

        public ObservableCollection<string> FileSaveSettingsFileNameList
        {
            get { return fileSaveSettingsFileNameList; }
            set { fileSaveSettingsFileNameList = value; OnPropertyChanged("FileSaveSettingsFileNameList"); }
        }


        /// <summary>
        /// Starts at 0, which selects the first of the two entries the constructor adds.
        /// </summary>
        int fileSaveSettingsFileNameComboBoxSelected;

        public int FileSaveSettingsFileNameComboBoxSelected
        {
            get { return fileSaveSettingsFileNameComboBoxSelected; }
            set { fileSaveSettingsFileNameComboBoxSelected = value; OnPropertyChanged("FileSaveSettingsFileNameComboBoxSelected"); }
        }

        /// <summary>
        /// Index of the chosen format; Copy carries it over, and which format each index means
        /// depends on the items the view supplies.
        /// </summary>
        int fileSaveSettingsFileFormatComboBoxSelected;

        public int FileSaveSettingsFileFormatComboBoxSelected
        {
            get { return fileSaveSettingsFileFormatComboBoxSelected; }
            set { fileSaveSettingsFileFormatComboBoxSelected = value; OnPropertyChanged("FileSaveSettingsFileFormatComboBoxSelected"); }
        }

        /// <summary>
        /// Index used while the OCR combo box is the one GetSendToChanged makes Visible, that is
        /// when the send-to index is 4.
        /// </summary>
        int fileSaveSettingsOCRComboBoxSelected;

        public int FileSaveSettingsOCRComboBoxSelected
        {
            get { return fileSaveSettingsOCRComboBoxSelected; }
            set { fileSaveSettingsOCRComboBoxSelected = value; OnPropertyChanged("FileSaveSettingsOCRComboBoxSelected"); }
        }

        /// <summary>
        /// Starts Hidden, matching what GetSendToChanged's default branch sets for the starting
        /// send-to index of 0.
        /// </summary>
        Visibility fileSaveSettingOCRComboBoxVisibility = Visibility.Hidden;

        public Visibility FileSaveSettingOCRComboBoxVisibility
        {
            get { return fileSaveSettingOCRComboBoxVisibility; }
            set { fileSaveSettingOCRComboBoxVisibility = value; OnPropertyChanged("FileSaveSettingOCRComboBoxVisibility"); }
        }

        /// <summary>
        /// No initializer, so it holds default(Visibility), which is Visible because Visible is
        /// that enum's zero value. With the OCR and PDF boxes starting Hidden, a fresh instance is
        /// already in the state GetSendToChanged produces for index 0.
        /// </summary>
        Visibility fileSaveSettingFileFormatComboBoxVisibility;

        public Visibility FileSaveSettingFileFormatComboBoxVisibility
        {
            get { return fileSaveSettingFileFormatComboBoxVisibility; }
            set { fileSaveSettingFileFormatComboBoxVisibility = value; OnPropertyChanged("FileSaveSettingFileFormatComboBoxVisibility"); }
        }

        /// <summary>
        /// The three compression option texts start null like the other labels and are not carried
        /// by Copy.
        /// </summary>
        string fileSaveSettingNoneComboBoxText;

        public string FileSaveSettingNoneComboBoxText
        {
            get { return fileSaveSettingNoneComboBoxText; }
            set { fileSaveSettingNoneComboBoxText = value; OnPropertyChanged("FileSaveSettingNoneComboBoxText"); }
        }

        string fileSaveSettingLZWComboBoxText;

        public string FileSaveSettingLZWComboBoxText
        {
            get { return fileSaveSettingLZWComboBoxText; }
            set { fileSaveSettingLZWComboBoxText = value; OnPropertyChanged("FileSaveSettingLZWComboBoxText"); }
        }

        string fileSaveSettingJPEGComboBoxText;

        public string FileSaveSettingJPEGComboBoxText
        {
            get { return fileSaveSettingJPEGComboBoxText; }
            set { fileSaveSettingJPEGComboBoxText = value; OnPropertyChanged("FileSaveSettingJPEGComboBoxText"); }
        }

        /// <summary>
        /// Starts at 0; Copy carries it over, but the enable flag for the compression option area
        /// is not copied.
        /// </summary>
        int fileSaveSettingCompressionOptionComboBoxSelected;

        public int FileSaveSettingCompressionOptionComboBoxSelected
        {
            get { return fileSaveSettingCompressionOptionComboBoxSelected; }
            set { fileSaveSettingCompressionOptionComboBoxSelected = value; OnPropertyChanged("FileSaveSettingCompressionOptionComboBoxSelected"); }
        }

        /// <summary>
        /// Starts empty and nothing in this class fills it, so the selected index of 0 below refers
        /// to no item until outside code adds languages.
        /// </summary>
        ObservableCollection<string> fileSaveSettingOCRLanguageComboBoxList = new ObservableCollection<string>();

        public ObservableCollection<string> FileSaveSettingOCRLanguageComboBoxList
        {
            get { return fileSaveSettingOCRLanguageComboBoxList; }
            set { fileSaveSettingOCRLanguageComboBoxList = value; OnPropertyChanged("FileSaveSettingOCRLanguageComboBoxList"); }
        }

        /// <summary>
        /// Copied by Copy as a bare index, so it depends on the target's language list holding the
        /// same entries.
        /// </summary>
        int fileSaveSettingOCRLanguageComboBoxSelected;

        public int FileSaveSettingOCRLanguageComboBoxSelected
        {
            get { return fileSaveSettingOCRLanguageComboBoxSelected; }
            set { fileSaveSettingOCRLanguageComboBoxSelected = value; OnPropertyChanged("FileSaveSettingOCRLanguageComboBoxSelected"); }
        }

        string fileSaveSettingDeleteBackupFileCheckBoxText;

        public string FileSaveSettingDeleteBackupFileCheckBoxText
        {
            get { return fileSaveSettingDeleteBackupFileCheckBoxText; }
            set { fileSaveSettingDeleteBackupFileCheckBoxText = value; OnPropertyChanged("FileSaveSettingDeleteBackupFileCheckBoxText"); }
        }

        /// <summary>
        /// Starts false. This is the last value Copy writes onto the target.
        /// </summary>
        bool fileSaveSettingDeleteBackupFileCheckBoxIsChecked;

        public bool FileSaveSettingDeleteBackupFileCheckBoxIsChecked
        {
            get { return fileSaveSettingDeleteBackupFileCheckBoxIsChecked; }
            set { fileSaveSettingDeleteBackupFileCheckBoxIsChecked = value; OnPropertyChanged("FileSaveSettingDeleteBackupFileCheckBoxIsChecked"); }
        }

        /// <summary>
        /// Index used while the PDF combo box is the Visible one, that is when the send-to index is
        /// 3.
        /// </summary>
        int fileSaveSettingsPDFComboBoxSelected;

        public int FileSaveSettingsPDFComboBoxSelected
        {
            get { return fileSaveSettingsPDFComboBoxSelected; }
            set { fileSaveSettingsPDFComboBoxSelected = value; OnPropertyChanged("FileSaveSettingsPDFComboBoxSelected"); }
        }

        /// <summary>
        /// Starts Hidden, matching GetSendToChanged's result for any index other than 3.
        /// </summary>
        Visibility fileSaveSettingPDFComboBoxVisibility = Visibility.Hidden;

        public Visibility FileSaveSettingPDFComboBoxVisibility
        {
            get { return fileSaveSettingPDFComboBoxVisibility; }
            set { fileSaveSettingPDFComboBoxVisibility = value; OnPropertyChanged("FileSaveSettingPDFComboBoxVisibility"); }
        }

        /// <summary>
        /// The only enable flag with a true default; every other IsEnabled flag in this class
        /// starts false because it has no initializer.
        /// </summary>
        bool fileSaveSettingOCRGridIsEnabled = true;

        public bool FileSaveSettingOCRGridIsEnabled
        {
            get { return fileSaveSettingOCRGridIsEnabled; }
            set { fileSaveSettingOCRGridIsEnabled = value; OnPropertyChanged("FileSaveSettingOCRGridIsEnabled"); }
        }
        /// <summary>
        /// Starts false, so this area starts disabled until outside code enables it.
        /// </summary>
        bool fileSaveSettingPDFCompressGridIsEnabled;

        public bool FileSaveSettingPDFCompressGridIsEnabled
        {
            get { return fileSaveSettingPDFCompressGridIsEnabled; }
            set { fileSaveSettingPDFCompressGridIsEnabled = value; OnPropertyChanged("FileSaveSettingPDFCompressGridIsEnabled"); }
        }

        /// <summary>
        /// Like every Visibility field here without an initializer, this starts Visible.
        /// </summary>
        Visibility fileSaveSettingOpenFileCheckBoxVisibility;

        public Visibility FileSaveSettingOpenFileCheckBoxVisibility
        {
            get { return fileSaveSettingOpenFileCheckBoxVisibility; }
            set { fileSaveSettingOpenFileCheckBoxVisibility = value; OnPropertyChanged("FileSaveSettingOpenFileCheckBoxVisibility"); }
        }

        Visibility fileSaveSettingOpenFolderCheckBoxVisibility;

        public Visibility FileSaveSettingOpenFolderCheckBoxVisibility
        {
            get { return fileSaveSettingOpenFolderCheckBoxVisibility; }
            set { fileSaveSettingOpenFolderCheckBoxVisibility = value; OnPropertyChanged("FileSaveSettingOpenFolderCheckBoxVisibility"); }
        }

        Visibility fileSaveSettingDeleteCheckBoxVisibility;

        public Visibility FileSaveSettingDeleteCheckBoxVisibility
        {
            get { return fileSaveSettingDeleteCheckBoxVisibility; }
            set { fileSaveSettingDeleteCheckBoxVisibility = value; OnPropertyChanged("FileSaveSettingDeleteCheckBoxVisibility"); }
        }

        /// <summary>
        /// Starts false, so the compression option area starts disabled even though its selected
        /// index has a value of 0.
        /// </summary>
        bool fileSveSettingCompressionOptionGridIsEnabled;

        public bool FileSveSettingCompressionOptionGridIsEnabled
        {
            get { return fileSveSettingCompressionOptionGridIsEnabled; }
            set { fileSveSettingCompressionOptionGridIsEnabled = value; OnPropertyChanged("FileSveSettingCompressionOptionGridIsEnabled"); }
        }

        /// <summary>
        /// Starts false; Copy carries the checked state of continuous scanning but not this enabled
        /// flag.
        /// </summary>
        bool fileSaveSettingsContinuousScanningCheckBoxIsEnabled;

        public bool FileSaveSettingsContinuousScanningCheckBoxIsEnabled
        {
            get { return fileSaveSettingsContinuousScanningCheckBoxIsEnabled; }
            set { fileSaveSettingsContinuousScanningCheckBoxIsEnabled = value; OnPropertyChanged("FileSaveSettingsContinuousScanningCheckBoxIsEnabled"); }
        }

        /// <summary>
        /// These four item visibilities start Visible, since none has an initializer, and nothing
        /// in this class changes them.
        /// </summary>
        Visibility fileSaveSettingFormatComboBoxPNGItemsVisibility;

        public Visibility FileSaveSettingFormatComboBoxPNGItemsVisibility
        {
            get { return fileSaveSettingFormatComboBoxPNGItemsVisibility; }
            set { fileSaveSettingFormatComboBoxPNGItemsVisibility = value; OnPropertyChanged("FileSaveSettingFormatComboBoxPNGItemsVisibility"); }
        }

        Visibility fileSaveSettingFormatComboBoxBMPItemsVisibility;

        public Visibility FileSaveSettingFormatComboBoxBMPItemsVisibility
        {
            get { return fileSaveSettingFormatComboBoxBMPItemsVisibility; }
            set { fileSaveSettingFormatComboBoxBMPItemsVisibility = value; OnPropertyChanged("FileSaveSettingFormatComboBoxBMPItemsVisibility"); }
        }

        Visibility fileSaveSettingFormatComboBoxTIFItemsVisibility;

        public Visibility FileSaveSettingFormatComboBoxTIFItemsVisibility
        {
            get { return fileSaveSettingFormatComboBoxTIFItemsVisibility; }
            set { fileSaveSettingFormatComboBoxTIFItemsVisibility = value; OnPropertyChanged("FileSaveSettingFormatComboBoxTIFItemsVisibility"); }
        }

        Visibility fileSaveSettingFormatComboBoxMultiItemsVisibility;

        public Visibility FileSaveSettingFormatComboBoxMultiItemsVisibility
        {
            get { return fileSaveSettingFormatComboBoxMultiItemsVisibility; }
            set { fileSaveSettingFormatComboBoxMultiItemsVisibility = value; OnPropertyChanged("FileSaveSettingFormatComboBoxMultiItemsVisibility"); }
        }

        /// <summary>
        /// Starts false, so the OCR check box starts disabled while its checked state also starts
        /// false.
        /// </summary>
        bool fileSaveSettingOCRCheckBoxIsEnabled;

        public bool FileSaveSettingOCRCheckBoxIsEnabled
        {
            get { return fileSaveSettingOCRCheckBoxIsEnabled; }
            set { fileSaveSettingOCRCheckBoxIsEnabled = value; OnPropertyChanged("FileSaveSettingOCRCheckBoxIsEnabled"); }
        }

        /// <summary>
        /// The OCR language text block and combo box enable flags both start false and are only
        /// changed by outside code.
        /// </summary>
        bool fileSaveSettingsOCRLanguageTextBlockIsEnabled;

        public bool FileSaveSettingsOCRLanguageTextBlockIsEnabled
        {
            get { return fileSaveSettingsOCRLanguageTextBlockIsEnabled; }
            set { fileSaveSettingsOCRLanguageTextBlockIsEnabled = value; OnPropertyChanged("FileSaveSettingsOCRLanguageTextBlockIsEnabled"); }
        }

        bool fileSaveSettingOCRLanguageComboBoxIsEnabled;

        public bool FileSaveSettingOCRLanguageComboBoxIsEnabled
        {
            get { return fileSaveSettingOCRLanguageComboBoxIsEnabled; }
            set { fileSaveSettingOCRLanguageComboBoxIsEnabled = value; OnPropertyChanged("FileSaveSettingOCRLanguageComboBoxIsEnabled"); }
        }

        /// <summary>
        /// An auto-property with no change notification; it starts false and Copy does not carry it
        /// over.
        /// </summary>
        public bool IsCancelOrOK { get; set; }

        /// <summary>
        /// Runs BaseViewModel's constructor first, then adds the two file name entries. The list
        /// field's initializer runs for each new instance, so every instance gets its own list and
        /// the entries are never shared between instances.
        /// </summary>
        public FileSaveSettingsViewModel()
            : base()
        {
            FileSaveSettingsFileNameList.Add("IMG000000");
            FileSaveSettingsFileNameList.Add("Edit...");
        }

        /// <summary>
        /// The file format label texts start null and are not carried by Copy.
        /// </summary>
        string fileSaveSettingFileFormatJPEGText;

        public string FileSaveSettingFileFormatJPEGText
        {
            get { return fileSaveSettingFileFormatJPEGText; }
            set { fileSaveSettingFileFormatJPEGText = value; OnPropertyChanged("FileSaveSettingFileFormatJPEGText"); }
        }

        string fileSaveSettingFileFormatBMPText;

        public string FileSaveSettingFileFormatBMPText
        {
            get { return fileSaveSettingFileFormatBMPText; }
            set { fileSaveSettingFileFormatBMPText = value; OnPropertyChanged("FileSaveSettingFileFormatBMPText"); }
        }

        string fileSaveSettingFileFormatPNGText;

        public string FileSaveSettingFileFormatPNGText
        {
            get { return fileSaveSettingFileFormatPNGText; }
            set { fileSaveSettingFileFormatPNGText = value; OnPropertyChanged("FileSaveSettingFileFormatPNGText"); }
        }

        string fileSaveSettingFileFormatTIFText;

        public string FileSaveSettingFileFormatTIFText
        {
            get { return fileSaveSettingFileFormatTIFText; }
            set { fileSaveSettingFileFormatTIFText = value; OnPropertyChanged("FileSaveSettingFileFormatTIFText"); }
        }

        /// <summary>
        /// Text for the multi-page variant of TIF; the format item visibilities above start Visible
        /// and are only changed by outside code.
        /// </summary>
        string fileSaveSettingFileFormatMTIFText;

        public string FileSaveSettingFileFormatMTIFText
        {
            get { return fileSaveSettingFileFormatMTIFText; }
            set { fileSaveSettingFileFormatMTIFText = value; OnPropertyChanged("FileSaveSettingFileFormatMTIFText"); }
        }

        string fileSaveSettingFileFormatPDFText;

        public string FileSaveSettingFileFormatPDFText
        {
            get { return fileSaveSettingFileFormatPDFText; }
            set { fileSaveSettingFileFormatPDFText = value; OnPropertyChanged("FileSaveSettingFileFormatPDFText"); }
        }

        string fileSaveSettingFileFormatMPDFText;

        public string FileSaveSettingFileFormatMPDFText
        {
            get { return fileSaveSettingFileFormatMPDFText; }
            set { fileSaveSettingFileFormatMPDFText = value; OnPropertyChanged("FileSaveSettingFileFormatMPDFText"); }
        }

        /// <summary>
        /// The OCR output format labels start null like the others; which ones a view shows is
        /// decided outside this class.
        /// </summary>
        string fileSaveSettingFileFormatOCRRTFText;

        public string FileSaveSettingFileFormatOCRRTFText
        {
            get { return fileSaveSettingFileFormatOCRRTFText; }
            set { fileSaveSettingFileFormatOCRRTFText = value; OnPropertyChanged("FileSaveSettingFileFormatOCRRTFText"); }
        }

        string fileSaveSettingFileFormatOCRExeclText;

        public string FileSaveSettingFileFormatOCRExeclText
        {
            get { return fileSaveSettingFileFormatOCRExeclText; }
            set { fileSaveSettingFileFormatOCRExeclText = value; OnPropertyChanged("FileSaveSettingFileFormatOCRExeclText"); }
        }

        string fileSaveSettingFileFormatOCRTXTText;

        public string FileSaveSettingFileFormatOCRTXTText
        {
            get { return fileSaveSettingFileFormatOCRTXTText; }
            set { fileSaveSettingFileFormatOCRTXTText = value; OnPropertyChanged("FileSaveSettingFileFormatOCRTXTText"); }
        }

        string fileSaveSettingFileFormatOCRPDFText;

        public string FileSaveSettingFileFormatOCRPDFText
        {
            get { return fileSaveSettingFileFormatOCRPDFText; }
            set { fileSaveSettingFileFormatOCRPDFText = value; OnPropertyChanged("FileSaveSettingFileFormatOCRPDFText"); }
        }

        string fileSaveSettingFileFormatOCRMPDFText;

        public string FileSaveSettingFileFormatOCRMPDFText
        {
            get { return fileSaveSettingFileFormatOCRMPDFText; }
            set { fileSaveSettingFileFormatOCRMPDFText = value; OnPropertyChanged("FileSaveSettingFileFormatOCRMPDFText"); }
        }

        /// <summary>
        /// Sets the three combo box visibilities from the send-to index so that exactly one is
        /// Visible: 4 shows the OCR box, 3 shows the PDF box, and 5 or any other value, such as 0,
        /// 2 or -1, shows the file format box. For example, index 4 gives OCR Visible, file format
        /// Hidden and PDF Hidden. Each assignment goes through a setter, so every call raises three
        /// changes even when nothing differs.
        /// </summary>
        public void GetSendToChanged()
        {
            // Index 5 yields the same three values as the default branch; its branch is tested
            // first, but the result is the same as falling through to the else.
            if (FileSaveSettingsSendToComboBoxSelected == 5)
            {
                FileSaveSettingOCRComboBoxVisibility = Visibility.Hidden;
                FileSaveSettingFileFormatComboBoxVisibility = Visibility.Visible;
                FileSaveSettingPDFComboBoxVisibility = Visibility.Hidden;
            }
            else if (FileSaveSettingsSendToComboBoxSelected == 4)
            {
                FileSaveSettingOCRComboBoxVisibility = Visibility.Visible;
                FileSaveSettingFileFormatComboBoxVisibility = Visibility.Hidden;
                FileSaveSettingPDFComboBoxVisibility = Visibility.Hidden;
            }
            else if (FileSaveSettingsSendToComboBoxSelected == 3)
            {
                FileSaveSettingOCRComboBoxVisibility = Visibility.Hidden;
                FileSaveSettingFileFormatComboBoxVisibility = Visibility.Hidden;
                FileSaveSettingPDFComboBoxVisibility = Visibility.Visible;
            }
            else
            {
                // Reached for 0, 1, 2, any negative value and anything above 5, so an unexpected
                // index still leaves the file format box showing.
                FileSaveSettingOCRComboBoxVisibility = Visibility.Hidden;
                FileSaveSettingFileFormatComboBoxVisibility = Visibility.Visible;
                FileSaveSettingPDFComboBoxVisibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Writes 15 of this instance's choices onto the given instance and returns that same
        /// instance rather than a new one. Labels, lists, visibilities, enable flags, combo box
        /// texts, RecordSaveInList and IsCancelOrOK are left as they are on the target. A null
        /// argument throws NullReferenceException at the first assignment. Passing this instance
        /// itself reassigns every value to itself, which still raises a change for each.
        /// </summary>
        public FileSaveSettingsViewModel Copy(FileSaveSettingsViewModel fileSaveSettingsViewModel)
        {
            if (this != null)
            {
                // Each assignment goes through the target's setter, so the target raises one
                // change per copied value. The send-to index is copied, but GetSendToChanged is
                // not run, so the target's three combo box visibilities keep their earlier state
                // until the caller runs it on the target.
                fileSaveSettingsViewModel.FileSaveSettingsSendToComboBoxSelected = this.FileSaveSettingsSendToComboBoxSelected;
                fileSaveSettingsViewModel.FileSaveSettingsFileFormatComboBoxSelected = this.FileSaveSettingsFileFormatComboBoxSelected;
                fileSaveSettingsViewModel.FileSaveSettingsOCRComboBoxSelected = this.FileSaveSettingsOCRComboBoxSelected;
                fileSaveSettingsViewModel.FileSaveSettingsPDFComboBoxSelected = FileSaveSettingsPDFComboBoxSelected;
                fileSaveSettingsViewModel.FileSaveSettingsOCRCheckBoxIsChecked = this.FileSaveSettingsOCRCheckBoxIsChecked;
                fileSaveSettingsViewModel.FileSaveSettingsContinuousScanningCheckBoxIsChecked = this.FileSaveSettingsContinuousScanningCheckBoxIsChecked;
                fileSaveSettingsViewModel.FileSaveSettingsOpenFileCheckBoxIsChecked = this.FileSaveSettingsOpenFileCheckBoxIsChecked;
                fileSaveSettingsViewModel.FileSaveSettingsOpenImageFolderCheckBoxIsChecked = this.FileSaveSettingsOpenImageFolderCheckBoxIsChecked;
                // Copied as is, with no bounds check; for example, a fresh source's 50 stays 50 on
                // the target.
                fileSaveSettingsViewModel.FileSaveSettingsCompressionQualitySliderCurrentValue = this.FileSaveSettingsCompressionQualitySliderCurrentValue;
                // These indices are copied without their lists, so each one selects whatever sits
                // at that position in the target's own collection.
                fileSaveSettingsViewModel.FileSaveSettingSaveInComboBoxSelected = this.FileSaveSettingSaveInComboBoxSelected;
                fileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxSelected = this.FileSaveSettingApplicationComboBoxSelected;
                fileSaveSettingsViewModel.FileSaveSettingsFileNameComboBoxSelected = this.FileSaveSettingsFileNameComboBoxSelected;
                fileSaveSettingsViewModel.FileSaveSettingCompressionOptionComboBoxSelected = this.FileSaveSettingCompressionOptionComboBoxSelected;
                fileSaveSettingsViewModel.FileSaveSettingOCRLanguageComboBoxSelected = this.FileSaveSettingOCRLanguageComboBoxSelected;
                fileSaveSettingsViewModel.FileSaveSettingDeleteBackupFileCheckBoxIsChecked = this.FileSaveSettingDeleteBackupFileCheckBoxIsChecked;
            }
            // Returns the argument, so after y = x.Copy(z) both y and z refer to the same object.
            return fileSaveSettingsViewModel;
        }
    }
}

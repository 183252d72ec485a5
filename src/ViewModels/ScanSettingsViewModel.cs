/*
 * Holds the state of a scanner settings screen for WPF data binding: label texts, list contents
 * with their selected indexes, popup flags, enable flags, visibilities and margins. Nearly every
 * property reads and writes a static backing field, so every instance of the class sees the same
 * values; only three fields are kept per instance. The static constructor fills the unit, paper
 * size and resolution lists once, before any instance is used. A few setters chain into each
 * other: picking a saved name or a resolution copies that list entry into the matching text
 * property, whose setter closes the popup and, for names, works out which of rename, save and
 * delete are enabled.
 */
using SyteVia.Models;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows;

namespace SyteVia.ViewModels
{
    /// <summary>
    /// Derives from BaseViewModel for OnPropertyChanged. Every notifying setter stores its value
    /// before calling it, so a handler that reads the property back during the notification already
    /// gets the new value.
    /// </summary>
    public class ScanSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. C# runs
        /// the static field initializers before this body, so unitModelList,
        /// scanSettingScanSizeComboBoxList and scanSettingScanResolutionListBoxList already hold
        /// empty collections here. Without those initializers the Add calls below would throw
        /// NullReferenceException.
        /// </summary>
        static ScanSettingsViewModel()
        {
            // Entry 0 is millimetres and entry 1 is inches; 25.4 and 1 are how many of each unit
            // make one inch. The order matters because index 0 is handed to every paper size below
            // and matches the starting value of CurrentUnitModelSelected.
            unitModelList.Add(new UnitModel("mm", "mm", 25.4, false));
            unitModelList.Add(new UnitModel("in", "in", 1, false));

            //[0] 整个扫描区域（自动），其余为不超过扫描区域的标准尺寸（英寸）
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("Auto", PaperSizeModel.MaxWidth, PaperSizeModel.MaxHeight));
            // Standard sizes are given in inches, shorter side first. For example, A4 at 8.27 x
            // 11.69 in works out to about 210 x 297 mm.
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("A3", 11.69, 16.54));
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("A4", 8.27, 11.69));
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("A5", 5.83, 8.27));
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("A6", 4.13, 5.83));
            // The JIS B sizes are listed separately from the A series; B5 (JIS) at 7.17 x 10.12 in
            // is about 182 x 257 mm.
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("B4 (JIS)", 10.12, 14.33));
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("B5 (JIS)", 7.17, 10.12));
            // Letter and Legal share the 8.5 in width and differ only in height, 11 against 14 in.
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("Letter", 8.5, 11));
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("Legal", 8.5, 14));
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("4 x 6", 4, 6));
            //最后一项：用户自定义尺寸，打开自定义尺寸窗口
            scanSettingScanSizeComboBoxList.Add(new PaperSizeModel("...", 0, 0));
            // Runs after all eleven entries are in the list, so each entry, the Auto one and the
            // zero-sized last one included, starts with the millimetre entry as its
            // CurrentUnitModel. An entry added to the list later does not get this assignment.
            foreach (PaperSizeModel paperSize in scanSettingScanSizeComboBoxList)
            {
                paperSize.CurrentUnitModel = unitModelList[0];
            }

            //RectParameterModel.DPI 为此列表的序号，默认 1
            foreach (string dpi in new string[] { "75", "100", "150", "200", "300", "400", "600", "1200" })
            {
                // The strings land at positions 0 to 7. Position 1 is "100", the default text of
                // scanSettingScanResolutionTextBoxText, and position 4 is "300".
                scanSettingScanResolutionListBoxList.Add(dpi);
            }
        }

        /// <summary>
        /// Static, and its setter calls no OnPropertyChanged. A write changes what every instance
        /// reads, but a binding only picks up the new value when it reads the property again for
        /// some other reason.
        /// </summary>
        private static string scanSettingsUnknow;         
        public string ScanSettingsUnknow
        {
            get { return ScanSettingsViewModel.scanSettingsUnknow; }
            set { ScanSettingsViewModel.scanSettingsUnknow = value; }
        }

        /// <summary>
        /// An instance field, unlike most in this class, so each view model instance keeps its own
        /// value and notifies on its own.
        /// </summary>
        private bool scanSettingsOriginalTypeIsEnable;
        public bool ScanSettingsOriginalTypeIsEnable
        {
            get { return scanSettingsOriginalTypeIsEnable; }
            set
            {
                scanSettingsOriginalTypeIsEnable = value;
                OnPropertyChanged("ScanSettingsOriginalTypeIsEnable");
            }
        }

        /// <summary>
        /// Also per instance, like the field above; it starts false because no initializer is
        /// given.
        /// </summary>
        private bool scanSettingsUnitsIsEnable;
        public bool ScanSettingsUnitsIsEnable
        {
            get { return scanSettingsUnitsIsEnable; }
            set
            {
                scanSettingsUnitsIsEnable = value;
                OnPropertyChanged("ScanSettingsUnitsIsEnable");
            }
        }
        
        #region Profile/Image Settings

        /// <summary>
        /// The label texts from here on are static and start as null unless an initializer gives
        /// them a default. Assigning one through any instance changes it for all instances.
        /// </summary>
        private static string mainScanSettingsTabControlText;
        public string MainScanSettingsTabControlText
        { 
            get { return ScanSettingsViewModel.mainScanSettingsTabControlText; }
            set
            { 
                ScanSettingsViewModel.mainScanSettingsTabControlText = value;
                OnPropertyChanged("MainScanSettingsTabControlText");
            }
        }

        #region Profile

        /// <summary>
        /// Texts for the profile group. The enabled state of its rename, save and delete buttons
        /// lives in separate flags near the end of the class.
        /// </summary>
        private static string scanSettingsProfileGroupHeaderText;
        public string ScanSettingsProfileGroupHeaderText
        {
            get { return ScanSettingsViewModel.scanSettingsProfileGroupHeaderText; }
            set 
            {
                ScanSettingsViewModel.scanSettingsProfileGroupHeaderText = value;
                OnPropertyChanged("ScanSettingsProfileGroupHeaderText");
            }
        }

        /// <summary>
        /// Plain text holder; nothing in this class writes it except its own setter.
        /// </summary>
        private static string scanSettingsNameLableText;
        public string ScanSettingsNameLableText
        {
            get { return ScanSettingsViewModel.scanSettingsNameLableText; }
            set
            {
                ScanSettingsViewModel.scanSettingsNameLableText = value;
                OnPropertyChanged("ScanSettingsNameLableText");
            }
        }

        private static string scanSettingsRenameButtonText;
        public string ScanSettingsRenameButtonText
        {
            get { return ScanSettingsViewModel.scanSettingsRenameButtonText; }
            set 
            { 
                ScanSettingsViewModel.scanSettingsRenameButtonText = value;
                OnPropertyChanged("ScanSettingsRenameButtonText");
            }
        }

        private static string scanSettingsSaveButtonText;
        public string ScanSettingsSaveButtonText
        {
            get { return ScanSettingsViewModel.scanSettingsSaveButtonText; }
            set
            {
                ScanSettingsViewModel.scanSettingsSaveButtonText = value;
                OnPropertyChanged("ScanSettingsSaveButtonText");
            }
        }

        /// <summary>
        /// The matching enable flag, ScanSettingsDeleteIsEnabled, is set by the saved-name setters,
        /// not here.
        /// </summary>
        private static string scanSettingsDeleteButtonText;
        public string ScanSettingsDeleteButtonText
        {
            get { return ScanSettingsViewModel.scanSettingsDeleteButtonText; }
            set
            { 
                ScanSettingsViewModel.scanSettingsDeleteButtonText = value;
                OnPropertyChanged("ScanSettingsDeleteButtonText");
            }
        }
        #endregion

        #region Image Settings

        /// <summary>
        /// Group texts for image settings; like the profile texts they start null.
        /// </summary>
        private static string scanSettingsImageSettingsGroupHeaderText;
        public string ScanSettingsImageSettingsGroupHeaderText
        {
            get { return ScanSettingsViewModel.scanSettingsImageSettingsGroupHeaderText; }
            set
            {
                ScanSettingsViewModel.scanSettingsImageSettingsGroupHeaderText = value;
                OnPropertyChanged("ScanSettingsImageSettingsGroupHeaderText");
            }
        }

        /// <summary>
        /// Label texts for media, source and mode; the lists and items they label are held further
        /// down.
        /// </summary>
        private static string scanSettingsScanMediaTextBlockText;
        public string ScanSettingsScanMediaTextBlockText
        {
            get { return ScanSettingsViewModel.scanSettingsScanMediaTextBlockText; }
            set
            {
                ScanSettingsViewModel.scanSettingsScanMediaTextBlockText = value;
                OnPropertyChanged("ScanSettingsScanMediaTextBlockText");
            }
        }

        private static string scanSettingsScanSourceTextBlockText;
        public string ScanSettingsScanSourceTextBlockText
        {
            get { return ScanSettingsViewModel.scanSettingsScanSourceTextBlockText; }
            set
            {
                ScanSettingsViewModel.scanSettingsScanSourceTextBlockText = value;
                OnPropertyChanged("ScanSettingsScanSourceTextBlockText");
            }
        }

        private static string scanSettingsScanModeTextBlockText;
        public string ScanSettingsScanModeTextBlockText
        {
            get { return ScanSettingsViewModel.scanSettingsScanModeTextBlockText; }
            set
            {
                ScanSettingsViewModel.scanSettingsScanModeTextBlockText = value;
                OnPropertyChanged("ScanSettingsScanModeTextBlockText");
            }
        }

        /// <summary>
        /// The front side texts have no initializers and start null, unlike the back side ones
        /// below.
        /// </summary>
        private static string scanSettingsFrontsideLabelText;
        public string ScanSettingsFrontsideLabelText
        {
            get { return ScanSettingsViewModel.scanSettingsFrontsideLabelText; }
            set
            {
                ScanSettingsViewModel.scanSettingsFrontsideLabelText = value;
                OnPropertyChanged("ScanSettingsFrontsideLabelText");
            }
        }

        /// <summary>
        /// Front side button captions; set from outside, since this class gives them no default.
        /// </summary>
        private static string scanSettingsFrontsideColorButtonText;
        public string ScanSettingsFrontsideColorButtonText
        {
            get { return ScanSettingsViewModel.scanSettingsFrontsideColorButtonText; }
            set
            {
                ScanSettingsViewModel.scanSettingsFrontsideColorButtonText = value;
                OnPropertyChanged("ScanSettingsFrontsideColorButtonText");
            }
        }

        private static string scanSettingsFrontsideGrayButtonText;
        public string ScanSettingsFrontsideGrayButtonText
        {
            get { return ScanSettingsViewModel.scanSettingsFrontsideGrayButtonText; }
            set
            {
                ScanSettingsViewModel.scanSettingsFrontsideGrayButtonText = value;
                OnPropertyChanged("ScanSettingsFrontsideGrayButtonText");
            }
        }

        private static string scanSettingsFrontsideBAndWButtonText;
        public string ScanSettingsFrontsideBAndWButtonText
        {
            get { return ScanSettingsViewModel.scanSettingsFrontsideBAndWButtonText; }
            set
            {
                ScanSettingsViewModel.scanSettingsFrontsideBAndWButtonText = value;
                OnPropertyChanged("ScanSettingsFrontsideBAndWButtonText");
            }
        }

        private static string scanSettingsBacksideLabelText;
        public string ScanSettingsBacksideLabelText
        {
            get { return ScanSettingsViewModel.scanSettingsBacksideLabelText; }
            set
            {
                ScanSettingsViewModel.scanSettingsBacksideLabelText = value;
                OnPropertyChanged("ScanSettingsBacksideLabelText");
            }
        }

        /// <summary>
        /// Back side button captions start with English defaults, so they show text even if nothing
        /// ever assigns them.
        /// </summary>
        private static string scanSettingsBacksideColorButtonText = "Color";
        public string ScanSettingsBacksideColorButtonText
        {
            get { return ScanSettingsViewModel.scanSettingsBacksideColorButtonText; }
            set
            {
                ScanSettingsViewModel.scanSettingsBacksideColorButtonText = value;
                OnPropertyChanged("ScanSettingsBacksideColorButtonText");
            }
        }

        private static string scanSettingsBacksideGrayButtonText = "Gray";
        public string ScanSettingsBacksideGrayButtonText
        {
            get { return ScanSettingsViewModel.scanSettingsBacksideGrayButtonText; }
            set
            {
                ScanSettingsViewModel.scanSettingsBacksideGrayButtonText = value;
                OnPropertyChanged("ScanSettingsBacksideGrayButtonText");
            }
        }

        private static string scanSettingsBacksideBAndWButtonText = "B/W";
        public string ScanSettingsBacksideBAndWButtonText
        {
            get { return ScanSettingsViewModel.scanSettingsBacksideBAndWButtonText; }
            set
            {
                ScanSettingsViewModel.scanSettingsBacksideBAndWButtonText = value;
                OnPropertyChanged("ScanSettingsBacksideBAndWButtonText");
            }
        }

        /// <summary>
        /// Size and resolution labels; the values they label are
        /// ScanSettingScanSizeComboBoxSelected and ScanSettingScanResolutionTextBoxText.
        /// </summary>
        private static string scanSettingsScanSizeLabelText;
        public string ScanSettingsScanSizeLabelText
        {
            get { return ScanSettingsViewModel.scanSettingsScanSizeLabelText; }
            set
            {
                ScanSettingsViewModel.scanSettingsScanSizeLabelText = value;
                OnPropertyChanged("ScanSettingsScanSizeLabelText");
            }
        }

        private static string scanSettingsScanResolutionLabelText;
        public string ScanSettingsScanResolutionLabelText
        {
            get { return ScanSettingsViewModel.scanSettingsScanResolutionLabelText; }
            set
            {
                ScanSettingsViewModel.scanSettingsScanResolutionLabelText = value;
                OnPropertyChanged("ScanSettingsScanResolutionLabelText");
            }
        }

        #endregion

        #endregion

        #region Output Size

        /// <summary>
        /// Output size texts. Only the header starts null; the width, height and data size labels
        /// have defaults.
        /// </summary>
        private static string scanSettingsOutputSizeGroupHeaderText;
        public string ScanSettingsOutputSizeGroupHeaderText
        {
            get { return ScanSettingsViewModel.scanSettingsOutputSizeGroupHeaderText; }
            set
            { 
                ScanSettingsViewModel.scanSettingsOutputSizeGroupHeaderText = value;
                OnPropertyChanged("ScanSettingsOutputSizeGroupHeaderText");
            }
        }

        /// <summary>
        /// Short default captions "W" and "H", replaced only if something assigns them.
        /// </summary>
        private static string scanSettingsOutputSizeWidthText = "W";
        public string ScanSettingsOutputSizeWidthText
        {
            get { return ScanSettingsViewModel.scanSettingsOutputSizeWidthText; }
            set
            {
                ScanSettingsViewModel.scanSettingsOutputSizeWidthText = value;
                OnPropertyChanged("ScanSettingsOutputSizeWidthText");
            }
        }

        private static string scanSettingsOutputSizeHeightText = "H";
        public string ScanSettingsOutputSizeHeightText
        {
            get { return ScanSettingsViewModel.scanSettingsOutputSizeHeightText; }
            set
            {
                ScanSettingsViewModel.scanSettingsOutputSizeHeightText = value;
                OnPropertyChanged("ScanSettingsOutputSizeHeightText");
            }
        }

        private static string scanSettingsOutputSizeDataSizeLabelText = "Data Size:";
        public string ScanSettingsOutputSizeDataSizeLabelText
        {
            get { return ScanSettingsViewModel.scanSettingsOutputSizeDataSizeLabelText; }
            set
            {
                ScanSettingsViewModel.scanSettingsOutputSizeDataSizeLabelText = value;
                OnPropertyChanged("ScanSettingsOutputSizeDataSizeLabelText");
            }
        }

        /// <summary>
        /// Width and height are held as strings starting at "0". Nothing in this class parses them
        /// or computes them from the scan size or resolution.
        /// </summary>
        private static string outputWidth = "0";
        public string OutputWidth
        {
            get { return ScanSettingsViewModel.outputWidth; }
            set { ScanSettingsViewModel.outputWidth = value; OnPropertyChanged("OutputWidth");}
        }

        private static string outputHeight = "0";
        public string OutputHeight
        {
            get { return ScanSettingsViewModel.outputHeight; }
            set { ScanSettingsViewModel.outputHeight = value; OnPropertyChanged("OutputHeight"); }
        }

        /// <summary>
        /// Starts null and is only ever changed by assignment from outside this class.
        /// </summary>
        private static string outputMemorySize;
        public string OutputMemorySize
        {
            get { return ScanSettingsViewModel.outputMemorySize; }
            set
            {
                ScanSettingsViewModel.outputMemorySize = value;
                OnPropertyChanged("OutputMemorySize");
            }
        }

        /// <summary>
        /// An int starting at 0, stored and announced like the text properties. Nothing here
        /// derives it from OutputWidth or OutputHeight.
        /// </summary>
        private static int scanSettingsOutputDataSizeNumberText = 0;
        public int ScanSettingsOutputDataSizeNumberText
        {
            get { return ScanSettingsViewModel.scanSettingsOutputDataSizeNumberText; }
            set
            {
                ScanSettingsViewModel.scanSettingsOutputDataSizeNumberText = value;
                OnPropertyChanged("ScanSettingsOutputDataSizeNumberText");
            }
        }

        #endregion

        #region Adjustment Settings

        /// <summary>
        /// Header for the adjustment settings section, which holds the saved settings, original
        /// type, scan and image adjustment regions below.
        /// </summary>
        private static string scanSettingsAdjustmentSettingsHeaderText;
        public string ScanSettingsAdjustmentSettingsHeaderText
        {
            get { return ScanSettingsViewModel.scanSettingsAdjustmentSettingsHeaderText; }
            set
            {
                ScanSettingsViewModel.scanSettingsAdjustmentSettingsHeaderText = value;
                OnPropertyChanged("ScanSettingsAdjustmentSettingsHeaderText");
            }
        }

        #region Favonite Settings

        /// <summary>
        /// Group box caption for the saved settings area, whose behaviour is driven by the name
        /// text and list selection below.
        /// </summary>
        private static string scanSettingFavoniteSettingsGroupBoxText;
        public string ScanSettingFavoniteSettingsGroupBoxText
        {
            get { return ScanSettingsViewModel.scanSettingFavoniteSettingsGroupBoxText; }
            set
            {
                ScanSettingsViewModel.scanSettingFavoniteSettingsGroupBoxText = value;
                OnPropertyChanged("ScanSettingFavoniteSettingsGroupBoxText");
            }
        }

        /// <summary>
        /// Starts as "Current Setting" without going through the setter, so the rename, save and
        /// delete flags keep their false defaults until the first assignment.
        /// </summary>
        private static string scanSettingNameTextBoxText = "Current Setting";
        public string ScanSettingNameTextBoxText
        {
            get { return ScanSettingsViewModel.scanSettingNameTextBoxText; }
            set
            {
                ScanSettingsViewModel.scanSettingNameTextBoxText = value;
                OnPropertyChanged("ScanSettingNameTextBoxText");                

                // Any name change closes the name popup, whether the text was typed or copied in
                // by ScanSettingNameListBoxSelected.
                ScanSettingNamePopupIsOpen = false;

                // A text equal to list entry 0 disables rename, save and delete and stops here.
                // The list must hold at least one item before this setter runs, because index 0 is
                // read without a check and an empty list throws ArgumentOutOfRangeException.
                if (value == ScanSettingNameListBoxList[0])
                {
                    ScanSettingsRenameButtonIsEnabled = false;
                    ScanSettingSaveButtonIsEnabled = false;
                    ScanSettingsDeleteIsEnabled = false;
                    return;
                }

                // Any other text can be saved, but rename and delete also need a selected entry
                // other than 0. For example, with entry 0 selected and the text changed to "Copy",
                // only Save ends up enabled; with entry 2 selected, all three are enabled.
                if (ScanSettingNameListBoxSelected == 0)
                {
                    ScanSettingsRenameButtonIsEnabled = false;
                    ScanSettingsDeleteIsEnabled = false;
                }
                else
                {
                    ScanSettingsRenameButtonIsEnabled = true;
                    ScanSettingsDeleteIsEnabled = true;
                }
                ScanSettingSaveButtonIsEnabled = true;
            }
        }

        /// <summary>
        /// Saved setting names, starting empty. Index 0 is the entry that both name setters compare
        /// against. Replacing the collection through the setter swaps it for every instance, since
        /// the field is static.
        /// </summary>
        private static ObservableCollection<string> scanSettingNameListBoxList = new ObservableCollection<string>();
        public ObservableCollection<string> ScanSettingNameListBoxList
        {
            get { return ScanSettingsViewModel.scanSettingNameListBoxList; }
            set
            {
                ScanSettingsViewModel.scanSettingNameListBoxList = value;
                OnPropertyChanged("ScanSettingNameListBoxList");
            }
        }

        /// <summary>
        /// Starts at 0 without running the setter. A value of -1 skips copying a name into the text
        /// box.
        /// </summary>
        private static int scanSettingNameListBoxSelected;
        public int ScanSettingNameListBoxSelected
        {
            get { return ScanSettingsViewModel.scanSettingNameListBoxSelected; }
            set
            {
                // The index is stored first because the ScanSettingNameTextBoxText setter reads it
                // back when deciding whether rename and delete are enabled.
                ScanSettingsViewModel.scanSettingNameListBoxSelected = value;
                OnPropertyChanged("ScanSettingNameListBoxSelected");

                ScanSettingNamePopupIsOpen = false;

                // Copying the entry runs the text setter, which closes the popup and sets the
                // three flags once. The index must be below the list's Count, otherwise the
                // indexer throws.
                if (value != -1)
                {
                    ScanSettingNameTextBoxText = ScanSettingNameListBoxList[value];   
                }

                // Runs after the text setter, so it decides the final state: index 0 disables all
                // three buttons and any other index enables all three, even where the text setter
                // chose differently.
                if (value == 0)
                {
                    ScanSettingsRenameButtonIsEnabled = false;
                    ScanSettingSaveButtonIsEnabled = false;
                    ScanSettingsDeleteIsEnabled = false;
                    return;
                }
                else
                {
                    ScanSettingsRenameButtonIsEnabled = true;
                    ScanSettingSaveButtonIsEnabled = true;
                    ScanSettingsDeleteIsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Both name setters close this popup. Nothing in this class opens it, so that is left to
        /// the view or other code.
        /// </summary>
        private static bool scanSettingNamePopupIsOpen;
        public bool ScanSettingNamePopupIsOpen
        {
            get { return ScanSettingsViewModel.scanSettingNamePopupIsOpen; }
            set
            {
                ScanSettingsViewModel.scanSettingNamePopupIsOpen = value;
                OnPropertyChanged("ScanSettingNamePopupIsOpen");
            }
        }

        #endregion

        #region Original Setting

        /// <summary>
        /// Captions for the three original type items; the choice itself is the index in
        /// ScanSettingOriginalTypeComboBoxSelected.
        /// </summary>
        private static string scanSettingOriginalTypeComboBoxItemOneText;
        public string ScanSettingOriginalTypeComboBoxItemOneText
        {
            get { return ScanSettingsViewModel.scanSettingOriginalTypeComboBoxItemOneText; }
            set
            {
                ScanSettingsViewModel.scanSettingOriginalTypeComboBoxItemOneText = value;
                OnPropertyChanged("ScanSettingOriginalTypeComboBoxItemOneText");
            }
        }

        private static string scanSettingOriginalTypeComboBoxItemTwoText;
        public string ScanSettingOriginalTypeComboBoxItemTwoText
        {
            get { return ScanSettingsViewModel.scanSettingOriginalTypeComboBoxItemTwoText; }
            set
            {
                ScanSettingsViewModel.scanSettingOriginalTypeComboBoxItemTwoText = value;
                OnPropertyChanged("ScanSettingOriginalTypeComboBoxItemTwoText");
            }
        }

        private static string scanSettingOriginalTypeComboBoxItemThreeText;
        public string ScanSettingOriginalTypeComboBoxItemThreeText
        {
            get { return ScanSettingsViewModel.scanSettingOriginalTypeComboBoxItemThreeText; }
            set
            {
                ScanSettingsViewModel.scanSettingOriginalTypeComboBoxItemThreeText = value;
                OnPropertyChanged("ScanSettingOriginalTypeComboBoxItemThreeText");
            }
        }

        /// <summary>
        /// Starts at 0, the first item, and has no side effects on other properties.
        /// </summary>
        private static int scanSettingOriginalTypeComboBoxSelected;
        public int ScanSettingOriginalTypeComboBoxSelected
        {
            get { return ScanSettingsViewModel.scanSettingOriginalTypeComboBoxSelected; }
            set
            {
                ScanSettingsViewModel.scanSettingOriginalTypeComboBoxSelected = value;
                OnPropertyChanged("ScanSettingOriginalTypeComboBoxSelected");
            }
        }

        #endregion

        #region Scan Setting

        /// <summary>
        /// Captions for the four scan mode items, each notifying on its own.
        /// </summary>
        private static string scanSettingScanModeComboBoxItemOneText;
        public string ScanSettingScanModeComboBoxItemOneText
        {
            get { return ScanSettingsViewModel.scanSettingScanModeComboBoxItemOneText; }
            set
            {
                ScanSettingsViewModel.scanSettingScanModeComboBoxItemOneText = value;
                OnPropertyChanged("");
            }
        }

        private static string scanSettingScanModeComboBoxItemTwoText;
        public string ScanSettingScanModeComboBoxItemTwoText
        {
            get { return ScanSettingsViewModel.scanSettingScanModeComboBoxItemTwoText; }
            set
            {
                ScanSettingsViewModel.scanSettingScanModeComboBoxItemTwoText = value;
                OnPropertyChanged("ScanSettingScanModeComboBoxItemTwoText");
            }
        }

        private static string scanSettingScanModeComboBoxItemThreeText;
        public string ScanSettingScanModeComboBoxItemThreeText
        {
            get { return ScanSettingsViewModel.scanSettingScanModeComboBoxItemThreeText; }
            set
            {
                ScanSettingsViewModel.scanSettingScanModeComboBoxItemThreeText = value;
                OnPropertyChanged("ScanSettingScanModeComboBoxItemThreeText");
            }
        }

        private static string scanSettingScanModeComboBoxItemFourText;
        public string ScanSettingScanModeComboBoxItemFourText
        {
            get { return ScanSettingsViewModel.scanSettingScanModeComboBoxItemFourText; }
            set
            {
                ScanSettingsViewModel.scanSettingScanModeComboBoxItemFourText = value;
                OnPropertyChanged("ScanSettingScanModeComboBoxItemFourText");
            }
        }

        /// <summary>
        /// Starts at 0. Changing it does not touch the front or back side flags; other code must
        /// keep those in step.
        /// </summary>
        private static int scanSettingScanModeComboBoxSelected;
        public int ScanSettingScanModeComboBoxSelected
        {
            get { return ScanSettingsViewModel.scanSettingScanModeComboBoxSelected; }
            set
            {
                ScanSettingsViewModel.scanSettingScanModeComboBoxSelected = value;
                OnPropertyChanged("ScanSettingScanModeComboBoxSelected");
            }
        }
        
        /// <summary>
        /// A single caption; no list or selected index goes with it in this class.
        /// </summary>
        private static string scanSettingCompanyComboBoxItemOneText;
        public string ScanSettingCompanyComboBoxItemOneText
        {
            get { return ScanSettingsViewModel.scanSettingCompanyComboBoxItemOneText; }
            set
            {
                ScanSettingsViewModel.scanSettingCompanyComboBoxItemOneText = value;
                OnPropertyChanged("ScanSettingCompanyComboBoxItemOneText");
            }
        }

        /// <summary>
        /// Starts empty and nothing in this class fills it, so sources must be added from outside.
        /// </summary>
        private static ObservableCollection<string> scanSettingScanSourceComboBoxList = new ObservableCollection<string>();
        public ObservableCollection<string> ScanSettingScanSourceComboBoxList
        {
            get { return ScanSettingsViewModel.scanSettingScanSourceComboBoxList; }
            set
            {
                ScanSettingsViewModel.scanSettingScanSourceComboBoxList = value;
                OnPropertyChanged("ScanSettingScanSourceComboBoxList");
            }
        }

        /// <summary>
        /// Starts at 0 even while the source list is empty; readers should check the list's Count
        /// before indexing with it.
        /// </summary>
        private static int scanSettingScanSourceComboBoxSelected;
        public int ScanSettingScanSourceComboBoxSelected
        {
            get { return ScanSettingsViewModel.scanSettingScanSourceComboBoxSelected; }
            set
            {
                ScanSettingsViewModel.scanSettingScanSourceComboBoxSelected = value;
                OnPropertyChanged("ScanSettingScanSourceComboBoxSelected");
            }
        }

        /// <summary>
        /// Filled by the static constructor with eleven sizes. Replacing it through the setter
        /// discards those entries and their unit assignment for every instance.
        /// </summary>
        private static ObservableCollection<PaperSizeModel> scanSettingScanSizeComboBoxList = new ObservableCollection<PaperSizeModel>();
        public ObservableCollection<PaperSizeModel> ScanSettingScanSizeComboBoxList
        {
            get { return ScanSettingsViewModel.scanSettingScanSizeComboBoxList; }
            set
            {
                ScanSettingsViewModel.scanSettingScanSizeComboBoxList = value;
                OnPropertyChanged("ScanSettingScanSizeComboBoxList");
            }
        }

        /// <summary>
        /// Starts at 0, the position of the "Auto" entry.
        /// </summary>
        private static int scanSettingScanSizeComboBoxSelected;
        public int ScanSettingScanSizeComboBoxSelected
        {
            get { return ScanSettingsViewModel.scanSettingScanSizeComboBoxSelected; }
            set
            {
                ScanSettingsViewModel.scanSettingScanSizeComboBoxSelected = value;
                OnPropertyChanged("ScanSettingScanSizeComboBoxSelected");
            }
        }

        /// <summary>
        /// Starts true, so the size choice is available until something disables it.
        /// </summary>
        private static bool scanSettingScanSizeComboBoxIsEnable = true;
        public bool ScanSettingScanSizeComboBoxIsEnable
        {
            get { return ScanSettingsViewModel.scanSettingScanSizeComboBoxIsEnable; }
            set { ScanSettingsViewModel.scanSettingScanSizeComboBoxIsEnable = value; OnPropertyChanged("ScanSettingScanSizeComboBoxIsEnable"); }
        }

        /// <summary>
        /// Static and without change notification. While it is true, neither resolution setter
        /// closes the resolution popup.
        /// </summary>
        public static bool DPIButtonIsDown { get; set; }
        /// <summary>
        /// Starts at "100", the value at position 1 of the resolution list.
        /// </summary>
        private static string scanSettingScanResolutionTextBoxText = "100";
        public string ScanSettingScanResolutionTextBoxText
        {
            get { return ScanSettingsViewModel.scanSettingScanResolutionTextBoxText; }
            set
            {
                ScanSettingsViewModel.scanSettingScanResolutionTextBoxText = value; 
                OnPropertyChanged("ScanSettingScanResolutionTextBoxText");

                // A changed text closes the popup unless DPIButtonIsDown is set.
                if (!DPIButtonIsDown)
                {
                    ScanSettingScanResolutionPopupIsOpen = false;
                }
            }
        }

        /// <summary>
        /// Holds the eight resolution strings added by the static constructor; replacing it affects
        /// all instances.
        /// </summary>
        private static ObservableCollection<string> scanSettingScanResolutionListBoxList = new ObservableCollection<string>();
        public ObservableCollection<string> ScanSettingScanResolutionListBoxList
        {
            get { return ScanSettingsViewModel.scanSettingScanResolutionListBoxList; }
            set
            {
                ScanSettingsViewModel.scanSettingScanResolutionListBoxList = value;
                OnPropertyChanged("ScanSettingScanResolutionListBoxList");
            }
        }

        /// <summary>
        /// Starts at 0 without running the setter, so the text keeps its own default until a
        /// selection is made.
        /// </summary>
        private static int scanSettingScanResolutionListBoxSelected;
        public int ScanSettingScanResolutionListBoxSelected
        {
            get { return ScanSettingsViewModel.scanSettingScanResolutionListBoxSelected; }
            set
            {
                ScanSettingsViewModel.scanSettingScanResolutionListBoxSelected = value;
                OnPropertyChanged("ScanSettingScanResolutionListBoxSelected");

                // Copies the chosen entry into the text; for example, index 6 gives "600". For -1
                // the text setter is never reached, so the check below is what closes the popup in
                // that case.
                if (value != -1)
                {
                    ScanSettingScanResolutionTextBoxText = ScanSettingScanResolutionListBoxList[value];
                }
                if (!DPIButtonIsDown)
                {
                    ScanSettingScanResolutionPopupIsOpen = false;
                }
            }
        }

        /// <summary>
        /// Closed by both resolution setters unless DPIButtonIsDown is set; nothing here opens it.
        /// </summary>
        private static bool scanSettingScanResolutionPopupIsOpen;
        public bool ScanSettingScanResolutionPopupIsOpen
        {
            get { return ScanSettingsViewModel.scanSettingScanResolutionPopupIsOpen; }
            set
            {
                ScanSettingsViewModel.scanSettingScanResolutionPopupIsOpen = value;
                OnPropertyChanged("ScanSettingScanResolutionPopupIsOpen");
            }
        }
        #endregion        

        #region Image Adjustment

        /// <summary>
        /// The default value of Visibility is Visible, so the first three adjustment buttons start
        /// visible while the threshold and dropout buttons are given Collapsed.
        /// </summary>
        private static Visibility scanSettingColorAdjustmentButtonVisibility;
        public Visibility ScanSettingColorAdjustmentButtonVisibility
        {
            get { return ScanSettingsViewModel.scanSettingColorAdjustmentButtonVisibility; }
            set
            {
                ScanSettingsViewModel.scanSettingColorAdjustmentButtonVisibility = value;
                OnPropertyChanged("ScanSettingColorAdjustmentButtonVisibility");
            }
        }

        private static Visibility scanSettingBrightnessContranstShadowsHighlightButtonVisibility;
        public Visibility ScanSettingBrightnessContranstShadowsHighlightButtonVisibility
        {
            get { return ScanSettingsViewModel.scanSettingBrightnessContranstShadowsHighlightButtonVisibility; }
            set
            {
                ScanSettingsViewModel.scanSettingBrightnessContranstShadowsHighlightButtonVisibility = value;
                OnPropertyChanged("ScanSettingBrightnessContranstShadowsHighlightButtonVisibility");
            }
        }

        private static Visibility scanSettingToneCurveSettingsButtonVisibility;
        public Visibility ScanSettingToneCurveSettingsButtonVisibility
        {
            get { return ScanSettingsViewModel.scanSettingToneCurveSettingsButtonVisibility; }
            set
            {
                ScanSettingsViewModel.scanSettingToneCurveSettingsButtonVisibility = value;
                OnPropertyChanged("ScanSettingToneCurveSettingsButtonVisibility");
            }
        }

        /// <summary>
        /// Starts Collapsed, unlike the color, brightness and tone curve buttons above it.
        /// </summary>
        private static Visibility scanSettingBWThresholdSettingsButtonVisibility = Visibility.Collapsed;
        public Visibility ScanSettingBWThresholdSettingsButtonVisibility
        {
            get { return ScanSettingsViewModel.scanSettingBWThresholdSettingsButtonVisibility; }
            set
            {
                ScanSettingsViewModel.scanSettingBWThresholdSettingsButtonVisibility = value;
                OnPropertyChanged("ScanSettingBWThresholdSettingsButtonVisibility");
            }
        }

        private static Visibility scanSettingColorDropoutButtonVisibility = Visibility.Collapsed;
        public Visibility ScanSettingColorDropoutButtonVisibility
        {
            get { return ScanSettingsViewModel.scanSettingColorDropoutButtonVisibility; }
            set
            {
                ScanSettingsViewModel.scanSettingColorDropoutButtonVisibility = value;
                OnPropertyChanged("ScanSettingColorDropoutButtonVisibility");
            }
        }

        /// <summary>
        /// Starts with 10 on the left and right and 0 on top and bottom. The other two margins
        /// start at the Thickness default of 0 on every side.
        /// </summary>
        private static Thickness scanSettingBrightnessContranstShadowsHighlightButtonMargin = new Thickness(10, 0, 10, 0);
        public Thickness ScanSettingBrightnessContranstShadowsHighlightButtonMargin
        {
            get { return ScanSettingsViewModel.scanSettingBrightnessContranstShadowsHighlightButtonMargin; }
            set
            {
                ScanSettingsViewModel.scanSettingBrightnessContranstShadowsHighlightButtonMargin = value;
                OnPropertyChanged("ScanSettingBrightnessContranstShadowsHighlightButtonMargin");
            }
        }

        private static Thickness scanSettingToneCurveSettingsButtonMargin;
        public Thickness ScanSettingToneCurveSettingsButtonMargin
        {
            get { return ScanSettingsViewModel.scanSettingToneCurveSettingsButtonMargin; }
            set
            {
                ScanSettingsViewModel.scanSettingToneCurveSettingsButtonMargin = value;
                OnPropertyChanged("ScanSettingToneCurveSettingsButtonMargin");
            }
        }

        private static Thickness scanSettingColorDropoutButtonMargin;
        public Thickness ScanSettingColorDropoutButtonMargin
        {
            get { return ScanSettingsViewModel.scanSettingColorDropoutButtonMargin; }
            set
            {
                ScanSettingsViewModel.scanSettingColorDropoutButtonMargin = value;
                OnPropertyChanged("ScanSettingColorDropoutButtonMargin");
            }
        }

        /// <summary>
        /// All six front and back side check flags start true; each setter writes only its own
        /// field.
        /// </summary>
        private static bool scanSettingFrontSideColorCheckBoxIsChecked = true;
        public bool ScanSettingFrontSideColorCheckBoxIsChecked
        {
            get { return ScanSettingsViewModel.scanSettingFrontSideColorCheckBoxIsChecked; }
            set
            {
                ScanSettingsViewModel.scanSettingFrontSideColorCheckBoxIsChecked = value;
                OnPropertyChanged("ScanSettingFrontSideColorCheckBoxIsChecked");
            }
        }

        private static bool scanSettingFrontSideGrayCheckBoxIsChecked = true;
        public bool ScanSettingFrontSideGrayCheckBoxIsChecked
        {
            get { return ScanSettingsViewModel.scanSettingFrontSideGrayCheckBoxIsChecked; }
            set
            {
                ScanSettingsViewModel.scanSettingFrontSideGrayCheckBoxIsChecked = value;
                OnPropertyChanged("ScanSettingFrontSideGrayCheckBoxIsChecked");
            }
        }

        private static bool scanSettingFrontSideBWCheckBoxIsChecked = true;
        public bool ScanSettingFrontSideBWCheckBoxIsChecked
        {
            get { return ScanSettingsViewModel.scanSettingFrontSideBWCheckBoxIsChecked; }
            set
            {
                ScanSettingsViewModel.scanSettingFrontSideBWCheckBoxIsChecked = value;
                OnPropertyChanged("ScanSettingFrontSideBWCheckBoxIsChecked");
            }
        }

        private static bool scanSettingBackSideColorCheckBoxIsChecked = true;
        public bool ScanSettingBackSideColorCheckBoxIsChecked
        {
            get { return ScanSettingsViewModel.scanSettingBackSideColorCheckBoxIsChecked; }
            set
            {
                ScanSettingsViewModel.scanSettingBackSideColorCheckBoxIsChecked = value;
                OnPropertyChanged("ScanSettingBackSideColorCheckBoxIsChecked");
            }
        }

        private static bool scanSettingBackSideGrayCheckBoxIsChecked = true;
        public bool ScanSettingBackSideGrayCheckBoxIsChecked
        {
            get { return ScanSettingsViewModel.scanSettingBackSideGrayCheckBoxIsChecked; }
            set
            {
                ScanSettingsViewModel.scanSettingBackSideGrayCheckBoxIsChecked = value;
                OnPropertyChanged("ScanSettingBackSideGrayCheckBoxIsChecked");
            }
        }

        private static bool scanSettingBackSideBWCheckBoxIsChecked = true;
        public bool ScanSettingBackSideBWCheckBoxIsChecked
        {
            get { return ScanSettingsViewModel.scanSettingBackSideBWCheckBoxIsChecked; }
            set
            {
                ScanSettingsViewModel.scanSettingBackSideBWCheckBoxIsChecked = value;
                OnPropertyChanged("ScanSettingBackSideBWCheckBoxIsChecked");
            }
        }

        /// <summary>
        /// The five adjustment button enable flags start true and change only by assignment.
        /// </summary>
        private static bool scanSettingsAdjustmentButtonIsEnabled = true;
        public bool ScanSettingsAdjustmentButtonIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingsAdjustmentButtonIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingsAdjustmentButtonIsEnabled = value;
                OnPropertyChanged("ScanSettingsAdjustmentButtonIsEnabled");
            }
        }

        private static bool scanSettingsBrightnessButtonIsEnabled = true;
        public bool ScanSettingsBrightnessButtonIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingsBrightnessButtonIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingsBrightnessButtonIsEnabled = value;
                OnPropertyChanged("ScanSettingsBrightnessButtonIsEnabled");
            }
        }

        private static bool scanSettingsToneCurveSettingsButtonIsEnabled = true;
        public bool ScanSettingsToneCurveSettingsButtonIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingsToneCurveSettingsButtonIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingsToneCurveSettingsButtonIsEnabled = value;
                OnPropertyChanged("ScanSettingsToneCurveSettingsButtonIsEnabled");
            }
        }

        private static bool scanSettingsBWThresholdButtonIsEnabled = true;
        public bool ScanSettingsBWThresholdButtonIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingsBWThresholdButtonIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingsBWThresholdButtonIsEnabled = value;
                OnPropertyChanged("ScanSettingsBWThresholdButtonIsEnabled");
            }
        }

        private static bool scanSettingsDropoutButtonIsEnabled = true;
        public bool ScanSettingsDropoutButtonIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingsDropoutButtonIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingsDropoutButtonIsEnabled = value;
                OnPropertyChanged("ScanSettingsDropoutButtonIsEnabled");
            }
        }

        /// <summary>
        /// Tooltip texts start null.
        /// </summary>
        private static string scanSettingsAdjustmentButtonTip;
        public string ScanSettingsAdjustmentButtonTip
        {
            get { return ScanSettingsViewModel.scanSettingsAdjustmentButtonTip; }
            set
            {
                ScanSettingsViewModel.scanSettingsAdjustmentButtonTip = value;
                // Only this tip and the first scan mode caption call OnPropertyChanged with an
                // empty string rather than the property name.
                OnPropertyChanged("");
            }
        }

        private static string scanSettingsBrightnessButtonTip;
        public string ScanSettingsBrightnessButtonTip
        {
            get { return ScanSettingsViewModel.scanSettingsBrightnessButtonTip; }
            set
            {
                ScanSettingsViewModel.scanSettingsBrightnessButtonTip = value;
                OnPropertyChanged("ScanSettingsBrightnessButtonTip");
            }
        }

        private static string scanSettingsToneCurveSettingsButtonTip;
        public string ScanSettingsToneCurveSettingsButtonTip
        {
            get { return ScanSettingsViewModel.scanSettingsToneCurveSettingsButtonTip; }
            set
            {
                ScanSettingsViewModel.scanSettingsToneCurveSettingsButtonTip = value;
                OnPropertyChanged("ScanSettingsToneCurveSettingsButtonTip");
            }
        }

        private static string scanSettingsBWThresholdButtonTip;
        public string ScanSettingsBWThresholdButtonTip
        {
            get { return ScanSettingsViewModel.scanSettingsBWThresholdButtonTip; }
            set
            {
                ScanSettingsViewModel.scanSettingsBWThresholdButtonTip = value;
                OnPropertyChanged("ScanSettingsBWThresholdButtonTip");
            }
        }

        private static string scanSettingsDropoutButtonTip;
        public string ScanSettingsDropoutButtonTip
        {
            get { return ScanSettingsViewModel.scanSettingsDropoutButtonTip; }
            set
            {
                ScanSettingsViewModel.scanSettingsDropoutButtonTip = value;
                OnPropertyChanged("ScanSettingsDropoutButtonTip");
            }
        }

        #endregion        

        /// <summary>
        /// These three flags start false and are rewritten by the saved-name text and selection
        /// setters whenever either changes. A direct assignment holds only until the next such
        /// change.
        /// </summary>
        private static bool scanSettingsRenameButtonIsEnabled;
        public bool ScanSettingsRenameButtonIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingsRenameButtonIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingsRenameButtonIsEnabled = value;
                OnPropertyChanged("ScanSettingsRenameButtonIsEnabled");
            }
        }

        private static bool scanSettingSaveButtonIsEnabled;
        public bool ScanSettingSaveButtonIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingSaveButtonIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingSaveButtonIsEnabled = value;
                OnPropertyChanged("ScanSettingSaveButtonIsEnabled");
            }
        }

        private static bool scanSettingsDeleteIsEnabled;
        public bool ScanSettingsDeleteIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingsDeleteIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingsDeleteIsEnabled = value;
                OnPropertyChanged("ScanSettingsDeleteIsEnabled");
            }
        }


        /// <summary>
        /// Both side panel flags start false, the default for bool.
        /// </summary>
        private static bool scanSettingsBackSideStackPanelIsEnabled;
        public bool ScanSettingsBackSideStackPanelIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingsBackSideStackPanelIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingsBackSideStackPanelIsEnabled = value;
                OnPropertyChanged("ScanSettingsBackSideStackPanelIsEnabled");
            }
        }

        private static bool scanSettingsFrontSideStackPanelIsEnabled;
        public bool ScanSettingsFrontSideStackPanelIsEnabled
        {
            get { return ScanSettingsViewModel.scanSettingsFrontSideStackPanelIsEnabled; }
            set
            {
                ScanSettingsViewModel.scanSettingsFrontSideStackPanelIsEnabled = value;
                OnPropertyChanged("ScanSettingsFrontSideStackPanelIsEnabled");
            }
        }

        /// <summary>
        /// Each of these three setters writes only its own field; nothing here clears the other two
        /// when one becomes true.
        /// </summary>
        private static bool scanSettingsFrontSideColorRButtonIsCheck;
        public bool ScanSettingsFrontSideColorRButtonIsCheck
        {
            get { return ScanSettingsViewModel.scanSettingsFrontSideColorRButtonIsCheck; }
            set 
            { 
                ScanSettingsViewModel.scanSettingsFrontSideColorRButtonIsCheck = value;
                OnPropertyChanged("ScanSettingsFrontSideColorRButtonIsCheck");
            }
        }

        private static bool scanSettingsFrontSideGrayRButtonIsCheck;
        public bool ScanSettingsFrontSideGrayRButtonIsCheck
        {
            get { return ScanSettingsViewModel.scanSettingsFrontSideGrayRButtonIsCheck; }
            set 
            { 
                ScanSettingsViewModel.scanSettingsFrontSideGrayRButtonIsCheck = value;
                OnPropertyChanged("ScanSettingsFrontSideGrayRButtonIsCheck");
            }
        }

        private static bool scanSettingsFrontSideBWRButtonIsCheck;
        public bool ScanSettingsFrontSideBWRButtonIsCheck
        {
            get { return ScanSettingsViewModel.scanSettingsFrontSideBWRButtonIsCheck; }
            set 
            {
                ScanSettingsViewModel.scanSettingsFrontSideBWRButtonIsCheck = value;
                OnPropertyChanged("ScanSettingsFrontSideBWRButtonIsCheck");
            }
        }


        /// <summary>
        /// The third per-instance field. It starts Visible, the default value of Visibility.
        /// </summary>
        private Visibility scanSettingsPhotoMagazineVisibility;
        public Visibility ScanSettingsPhotoMagazineVisibility
        {
            get { return scanSettingsPhotoMagazineVisibility; }
            set
            {
                scanSettingsPhotoMagazineVisibility = value;
                OnPropertyChanged("ScanSettingsPhotoMagazineVisibility");
            }
        }

        /// <summary>
        /// Filled by the static constructor with millimetres at index 0 and inches at index 1. Each
        /// paper size holds its own CurrentUnitModel taken from this list.
        /// </summary>
        private static ObservableCollection<UnitModel> unitModelList = new ObservableCollection<UnitModel>();
        public ObservableCollection<UnitModel> UnitModelList
        {
            get { return unitModelList; }
            set
            {
                unitModelList = value;
                OnPropertyChanged("UnitModelList");
            }
        }

        /// <summary>
        /// Starts at 0, the same position as the millimetre entry the static constructor gives to
        /// every paper size.
        /// </summary>
        private static int currentUnitModelSelected;
        public int CurrentUnitModelSelected
        {
            get { return currentUnitModelSelected; }
            set
            {
                currentUnitModelSelected = value;
                OnPropertyChanged("CurrentUnitModelSelected");
            }
        }

        #endregion
    }
}

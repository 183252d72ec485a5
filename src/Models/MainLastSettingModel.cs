/*
 * Captures the scanner application's working settings into a flat, XML-serializable model and
 * writes them back onto the view models. GetValue reads adjustment values from the no-preview
 * rectangle parameters and its shared part, then reads scan, save, file-name, image-processing and
 * language choices from the child view models of MainViewModel. SetValue writes the same values
 * back and also rebuilds state that is not stored: curve color tables, the language resource,
 * icon-bearing save and application lists, and the scan name. SaveModel and LoadLastSettingModel
 * move the model to and from an XML file named after a settings name in the FavoniteSettings
 * folder under the application base directory. A typical round trip is GetValue, SaveModel, later
 * LoadLastSettingModel, then SetValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using IxneLia_TWAIN.Services;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Models
{
    /// <summary>
    /// XmlSerializer needs the public parameterless constructor and the public read/write
    /// properties declared here; each one becomes an element in the saved file.
    /// </summary>
    public class MainLastSettingModel
    {

        /// <summary>
        /// XmlSerializer does not serialize static members, so this shared instance never appears
        /// in the XML file.
        /// </summary>
        public static MainLastSettingModel LastSettingModel
        {
            get;
            set;
        }
        public int OriginalTypeIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Despite its name, this holds the rectangle parameters' DPI value in both GetValue and
        /// SetValue.
        /// </summary>
        public int ScanSourceIndex
        {
            get;
            set;
        }

        public int ScanModeIndex
        {
            get;
            set;
        }

        public int ScanSizeIndex
        {
            get;
            set;
        }
        public int OutputSizeIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Read from the same MirroeType source as MirroeType; SetValue assigns it to MirroeType
        /// after MirroeType itself, so this value is the one that remains.
        /// </summary>
        public int MirrorIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Values 3 and 4 decide which combo box FileFomatIndex belongs to; see GetValue and
        /// SetValue.
        /// </summary>
        public int SendToIndex
        {
            get;
            set;
        }

        public int SaveInIndex
        {
            get;
            set;
        }

        public int AppIndex
        {
            get;
            set;
        }

        public int FileNameIndex
        {
            get;
            set;
        }

        /// <summary>
        /// The meaning depends on SendToIndex: with 3 it is a PDF combo index, with 4 an OCR combo
        /// index, otherwise a file format combo index.
        /// </summary>
        public int FileFomatIndex
        {
            get;
            set;
        }
        public int CompressionOptionIndex
        {
            get;
            set;
        }
        public int OCRLanguageIndex
        {
            get;
            set;
        }
        public int HueValue
        {
            get;
            set;
        }

        public int SaturationValue
        {
            get;
            set;
        }

        public int ColorBalanceOneValue
        {
            get;
            set;
        }

        public int ColorBalanceTwoValue
        {
            get;
            set;
        }

        public int ColorBalanceThreeValue
        {
            get;
            set;
        }

        public int BrightnessValue
        {
            get;
            set;
        }

        public int ContrastValue
        {
            get;
            set;
        }
        public int ShadowsValue
        {
            get;
            set;
        }
        public int HighlightValue
        {
            get;
            set;
        }

        public int ConversionMethodIndex
        {
            get;
            set;
        }

        public int FilterThresholdsValue
        {
            get;
            set;
        }

        public int HalftonePattemIndex
        {
            get;
            set;
        }
        public int EdgeRefinementValue
        {
            get;
            set;
        }
        /// <summary>
        /// The color dropout color index, the same value ColorDropoutCommand writes into the
        /// rectangle parameters when a color is applied.
        /// </summary>
        public int SelectColorIndex
        {
            get;
            set;
        }
        public int FilterValue
        {
            get;
            set;
        }
        /// <summary>
        /// Holds the compression quality slider value of the save settings, not a dropout
        /// threshold; FilterValue holds the dropout threshold.
        /// </summary>
        public int FilterThresholdValue
        {
            get;
            set;
        }
        public bool BackgrundColorSmoothingCheck
        {
            get;
            set;
        }
        public bool RemoveBackgrundColorCheck
        {
            get;
            set;
        }
        public bool SmoothBackgrundColorCheck
        {
            get;
            set;
        }
        public bool OpenFileAfterScanningCheck
        {
            get;
            set;
        }

        public bool OpenImageFolderAfterScanningCheck
        {
            get;
            set;
        }

        public bool DeleteBackupFileOfScannedImageCheck
        {
            get;
            set;
        }

        public bool ShowTooltipsCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Holds only the real storage paths; the trailing "Add" entry of the combo box list is
        /// left out by GetValue.
        /// </summary>
        public List<String> SaveInNameList
        {
            get;
            set;
        }

        public List<String> AppNameList
        {
            get;
            set;
        }

        /// <summary>
        /// A copy of the per-scan-mode parameter array; it stays null when the loaded file has no
        /// such element, and SetValue then keeps the current array.
        /// </summary>
        public List<ScanModelRectParameterModel> ImageProcessingList
        {
            get;
            set;
        }

        public bool IsMultiColorRGBAvailable
        {
            get;
            set;
        }
        public bool IsMultiColorGrayAvailable
        {
            get;
            set;
        }
        public bool IsMultiColorBWAvailable
        {
            get;
            set;
        }
        public int EdgeCorrectionFillColorType
        {
            get;
            set;
        }
        public bool IsEdgeCorrectionLock
        {
            get;
            set;
        }
        public int EdgeCorrectionFillAreaLeft
        {
            get;
            set;
        }
        public int EdgeCorrectionFillAreaTop
        {
            get;
            set;
        }
        public int EdgeCorrectionFillAreaRight
        {
            get;
            set;
        }
        public int EdgeCorrectionFillAreaBottom
        {
            get;
            set;
        }
        public int RotationType
        {
            get;
            set;
        }
        public int MirroeType
        {
            get;
            set;
        }
        public bool IsInvert
        {
            get;
            set;
        }

        public bool EdgeCorrectionCheck
        {
            get;
            set;
        }

        /// <summary>
        /// PrefixName and Prefix both store the file name text box; SetValue writes both to the
        /// same property, Prefix last.
        /// </summary>
        public string PrefixName
        {
            get;
            set;
        }

        public string Prefix
        {
            get;
            set;
        }

        public bool OverwriteCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the date check box state, as GetValue and SetValue read and write it.
        /// </summary>
        public bool PrefixCheck
        {
            get;
            set;
        }
        /// <summary>
        /// Stores the prefix check box state, as GetValue and SetValue read and write it.
        /// </summary>
        public bool TimeCheck
        {
            get;
            set;
        }
        /// <summary>
        /// Visibility values are saved by their enum names, so the file records which controls were
        /// visible.
        /// </summary>
        public Visibility OpenFileCheckBoxVisibility
        {
            get;
            set;
        }
        public Visibility OpenFolderCheckBoxVisibility
        {
            get;
            set;
        }
        public Visibility DeleteCheckBoxVisibility
        {
            get;
            set;
        }
        public Visibility ApplicationGridVisibility
        {
            get;
            set;
        }
        public Visibility FileFormatComboBoxVisibility
        {
            get;
            set;
        }
        public Visibility OCRComboBoxVisibility
        {
            get;
            set;
        }
        public Visibility PDFComboBoxVisibility
        {
            get;
            set;
        }
        public bool PDFCompressGridIsEnabled
        {
            get;
            set;
        }
        public bool ContinuousScanningCheckBoxIsEnabled
        {
            get;
            set;
        }
        public bool ContinuousScanningCheckBoxIsChecked
        {
            get;
            set;
        }
        public bool CompressionOptionGridIsEnabled
        {
            get;
            set;
        }
        public bool OCRCheckBoxIsEnabled
        {
            get;
            set;
        }
        public bool OCRLanguageTextBlockIsEnabled
        {
            get;
            set;
        }
        public bool OCRLanguageComboBoxIsEnabled
        {
            get;
            set;
        }

        public string TextBlackText
        {
            get;
            set;
        }
        /// <summary>
        /// Holds the OCR check box state of the save settings.
        /// </summary>
        public bool CRCheckBoxIsChecked
        {
            get;
            set;
        }
        /// <summary>
        /// The value -1 makes SetValue choose a language from the current culture instead of a
        /// stored index.
        /// </summary>
        public int LanguageListBoxSelected
        {
            get;
            set;
        }
        public int ScanModel
        {
            get;
            set;
        }

        public int CurveTpye
        {
            get;
            set;
        }
        /// <summary>
        /// Only the control points are saved; SetValue rebuilds the curve color tables from them
        /// with CurvePathModel.
        /// </summary>
        public List<Point> RGBCurveListPoints
        {
            get;
            set;
        }
        public List<Point> RedCurveListPoints
        {
            get;
            set;
        }
        public List<Point> GreenCurveListPoints
        {
            get;
            set;
        }
        public List<Point> BlueCurveListPoints
        {
            get;
            set;
        }
        /// <summary>
        /// Reads into this model; a null view model leaves every property unchanged. Adjustment
        /// values come from NoPreviewRectParameter rather than the current preview rectangle.
        /// </summary>
        public void GetValue(MainViewModel mainViewModel)
        {
            if (mainViewModel == null) return;
            RectParameterModel rectParameter = mainViewModel.NoPreviewRectParameter;
            SharedRectParameterModel sharedParameter = rectParameter.SharedRectParameterModel;
            ScanSettingsViewModel scanSettingViewModel = mainViewModel.ScanSettingsViewModel;
            FileSaveSettingsViewModel fileSaveSettingViewModel = mainViewModel.FileSaveSettingsViewModel;
            ImageProcessingViewModel imageProcessingViewModel = mainViewModel.ImageProcessingViewModel;
            FileNameSettingsViewModel fileNameSettingViewModel = mainViewModel.FileNameSettingsViewModel;
            SelectApplicationViewModel selectApplicationViewModel = mainViewModel.SelectApplicationViewModel;
            HueValue = (int)rectParameter.Hue;
            SaturationValue = (int)rectParameter.Saturation;
            ColorBalanceOneValue = (int)rectParameter.ColorBalanceCyanRed;
            ColorBalanceTwoValue = (int)rectParameter.ColorBalanceMagentaGreen;
            ColorBalanceThreeValue = (int)rectParameter.ColorBalanceYellowBlue;
            BrightnessValue = (int)rectParameter.Brightness;
            ContrastValue = (int)rectParameter.Contrast;
            ShadowsValue = (int)rectParameter.Shadows;
            HighlightValue = (int)rectParameter.Highlight;
            ConversionMethodIndex = rectParameter.ConversionMethod;
            FilterThresholdsValue = (int)rectParameter.FilterThresholds;
            HalftonePattemIndex = rectParameter.HalftonePattem;
            EdgeRefinementValue = (int)rectParameter.EdgeRefinement;
            SelectColorIndex = rectParameter.SelectColor;
            FilterValue = (int)rectParameter.ColorDropoutFilterThreshold;
            // DPI is stored in ScanSourceIndex, and SetValue reads it from there.
            ScanSourceIndex = rectParameter.DPI;
            CurveTpye = rectParameter.CurveTpye;
            RGBCurveListPoints = rectParameter.RGBCurveListPoints;
            RedCurveListPoints = rectParameter.RedCurveListPoints;
            GreenCurveListPoints = rectParameter.GreenCurveListPoints;
            BlueCurveListPoints = rectParameter.BlueCurveListPoints;
            ScanModel = scanSettingViewModel.ScanSettingScanModeComboBoxSelected;
            OriginalTypeIndex = sharedParameter.OriginalType;
            ScanModeIndex = sharedParameter.MultiColorShowType;
            IsMultiColorRGBAvailable = sharedParameter.IsMultiColorRGBAvailable;
            IsMultiColorGrayAvailable = sharedParameter.IsMultiColorGrayAvailable;
            IsMultiColorBWAvailable = sharedParameter.IsMultiColorBWAvailable;
            EdgeCorrectionCheck = sharedParameter.IsEdgeCorrection;
            IsEdgeCorrectionLock = sharedParameter.IsEdgeCorrectionLock;
            EdgeCorrectionFillColorType = sharedParameter.EdgeCorrectionFillColorType;
            EdgeCorrectionFillAreaLeft = sharedParameter.EdgeCorrectionFillAreaLeft;
            EdgeCorrectionFillAreaTop = sharedParameter.EdgeCorrectionFillAreaTop;
            EdgeCorrectionFillAreaRight = sharedParameter.EdgeCorrectionFillAreaRight;
            EdgeCorrectionFillAreaBottom = sharedParameter.EdgeCorrectionFillAreaBottom;
            RotationType = sharedParameter.RotationType;
            MirroeType = sharedParameter.MirroeType;
            IsInvert = sharedParameter.IsInvert;
            MirrorIndex = sharedParameter.MirroeType;
            // ToList creates a new list, so later changes to the shared array's length are not
            // seen here, though the element objects are the same.
            ImageProcessingList = sharedParameter.ScanModelRectParameterModelArray.ToList();
            ScanSizeIndex = scanSettingViewModel.ScanSettingScanSizeComboBoxSelected;
            OutputSizeIndex = scanSettingViewModel.CurrentUnitModelSelected;
            SendToIndex = fileSaveSettingViewModel.FileSaveSettingsSendToComboBoxSelected;
            // The file format index comes from the combo box that matches the send target: 3 uses
            // the PDF combo, 4 the OCR combo, any other value the general format combo.
            if (SendToIndex == 3)
            {
                FileFomatIndex = fileSaveSettingViewModel.FileSaveSettingsPDFComboBoxSelected;
            }
            else if (SendToIndex == 4)
            {
                FileFomatIndex = fileSaveSettingViewModel.FileSaveSettingsOCRComboBoxSelected;
            }
            else
            {
                FileFomatIndex = fileSaveSettingViewModel.FileSaveSettingsFileFormatComboBoxSelected;
            }
            SaveInIndex = fileSaveSettingViewModel.FileSaveSettingSaveInComboBoxSelected;
            AppIndex = fileSaveSettingViewModel.FileSaveSettingApplicationComboBoxSelected;
            FileNameIndex = fileSaveSettingViewModel.FileSaveSettingsFileNameComboBoxSelected;
            CompressionOptionIndex = fileSaveSettingViewModel.FileSaveSettingCompressionOptionComboBoxSelected;
            OCRLanguageIndex = fileSaveSettingViewModel.FileSaveSettingOCRLanguageComboBoxSelected;
            FilterThresholdValue = fileSaveSettingViewModel.FileSaveSettingsCompressionQualitySliderCurrentValue;
            OpenFileAfterScanningCheck = fileSaveSettingViewModel.FileSaveSettingsOpenFileCheckBoxIsChecked;
            OpenImageFolderAfterScanningCheck = fileSaveSettingViewModel.FileSaveSettingsOpenImageFolderCheckBoxIsChecked;

            DeleteBackupFileOfScannedImageCheck = fileSaveSettingViewModel.FileSaveSettingDeleteBackupFileCheckBoxIsChecked;
            BackgrundColorSmoothingCheck = imageProcessingViewModel.ImageProcessingBackgroundColorSmoothingCheckBoxIsChecked;
            RemoveBackgrundColorCheck = imageProcessingViewModel.ImageProcessingmakewhiteRadioButtonIsChecked;
            SmoothBackgrundColorCheck = imageProcessingViewModel.ImageProcessingmakeconsistentRadioButtonIsChecked;
            ShowTooltipsCheck = mainViewModel.MainShowTooltipsCheckBoxIsChecked;
            LanguageListBoxSelected = mainViewModel.MainLanguageListBoxSelected;
            PrefixName = fileNameSettingViewModel.FileNameSettingsTextBoxText;
            Prefix = fileNameSettingViewModel.FileNameSettingsTextBoxText;
            TextBlackText = fileNameSettingViewModel.FileNameSettingsTextBlackText;
            OverwriteCheck = fileNameSettingViewModel.OverwriteFilesCheckBoxChecked;
            PrefixCheck = fileNameSettingViewModel.DateCheckBoxChecked;
            TimeCheck = fileNameSettingViewModel.PrefixCheckBoxChecked;

            // The loop stops at Count - 1 because SetValue appends an "Add" entry as the last item
            // of the save-in list; for a three-item list with two paths, only indices 0 and 1 are
            // recorded.
            fileSaveSettingViewModel.RecordSaveInList.Clear();
            for (int i = 0; i < fileSaveSettingViewModel.FileSaveSettingsSaveInList.Count - 1; i++)
            {
                fileSaveSettingViewModel.RecordSaveInList.Add(fileSaveSettingViewModel.FileSaveSettingsSaveInList[i].StoragePath);
            }
            SaveInNameList = fileSaveSettingViewModel.RecordSaveInList;

            // The application list has the same trailing "Add" entry, so its last item is also
            // skipped.
            selectApplicationViewModel.AppNameList.Clear();
            for (int j = 0; j < fileSaveSettingViewModel.FileSaveSettingApplicationComboBoxList.Count - 1; j++)
            {
                selectApplicationViewModel.AppNameList.Add(fileSaveSettingViewModel.FileSaveSettingApplicationComboBoxList[j].StoragePath);
            }
            AppNameList = selectApplicationViewModel.AppNameList;
            SaveInNameList = fileSaveSettingViewModel.RecordSaveInList;
            OpenFileCheckBoxVisibility = fileSaveSettingViewModel.FileSaveSettingOpenFileCheckBoxVisibility;
            OpenFolderCheckBoxVisibility = fileSaveSettingViewModel.FileSaveSettingOpenFolderCheckBoxVisibility;
            DeleteCheckBoxVisibility = fileSaveSettingViewModel.FileSaveSettingDeleteCheckBoxVisibility;
            fileSaveSettingViewModel.FileSaveSettingDeleteCheckBoxVisibility = DeleteCheckBoxVisibility;
            ContinuousScanningCheckBoxIsChecked = fileSaveSettingViewModel.FileSaveSettingsContinuousScanningCheckBoxIsChecked;
            CompressionOptionGridIsEnabled = fileSaveSettingViewModel.FileSveSettingCompressionOptionGridIsEnabled;
            ApplicationGridVisibility = fileSaveSettingViewModel.FileSaveSettingsApplicationGridVisibility;
            FileFormatComboBoxVisibility = fileSaveSettingViewModel.FileSaveSettingFileFormatComboBoxVisibility;
            OCRComboBoxVisibility = fileSaveSettingViewModel.FileSaveSettingOCRComboBoxVisibility;
            PDFComboBoxVisibility = fileSaveSettingViewModel.FileSaveSettingPDFComboBoxVisibility;
            PDFCompressGridIsEnabled = fileSaveSettingViewModel.FileSaveSettingPDFCompressGridIsEnabled;
            OCRCheckBoxIsEnabled = fileSaveSettingViewModel.FileSaveSettingOCRCheckBoxIsEnabled;
            OCRLanguageTextBlockIsEnabled = fileSaveSettingViewModel.FileSaveSettingsOCRLanguageTextBlockIsEnabled;
            OCRLanguageComboBoxIsEnabled = fileSaveSettingViewModel.FileSaveSettingOCRLanguageComboBoxIsEnabled;
            ContinuousScanningCheckBoxIsEnabled = fileSaveSettingViewModel.FileSaveSettingsContinuousScanningCheckBoxIsEnabled;
            CRCheckBoxIsChecked = fileSaveSettingViewModel.FileSaveSettingsOCRCheckBoxIsChecked;
         
        }

        /// <summary>
        /// Writes this model back; a null view model does nothing. The order matters: rectangle and
        /// shared parameters come first, then scan and save choices, then the language, which the
        /// list rebuild below needs for the "Add" text, and finally the scan name.
        /// </summary>
        public void SetValue(MainViewModel mainViewModel)
        {
            if (mainViewModel == null) return;
            RectParameterModel rectParameter = mainViewModel.NoPreviewRectParameter;
            SharedRectParameterModel sharedParameter = rectParameter.SharedRectParameterModel;
            ScanSettingsViewModel scanSettingViewModel = mainViewModel.ScanSettingsViewModel;
            FileSaveSettingsViewModel fileSaveSettingViewModel = mainViewModel.FileSaveSettingsViewModel;
            ImageProcessingViewModel imageProcessingViewModel = mainViewModel.ImageProcessingViewModel;
            FileNameSettingsViewModel fileNameSettingViewModel = mainViewModel.FileNameSettingsViewModel;
            SelectSaveInViewModel selectSaveInViewModel = mainViewModel.SelectSaveInViewModel;
            SelectApplicationViewModel selectApplicationViewModel = mainViewModel.SelectApplicationViewModel;
            rectParameter.Hue = HueValue;
            rectParameter.Saturation = SaturationValue;
            rectParameter.ColorBalanceCyanRed = ColorBalanceOneValue;
            rectParameter.ColorBalanceMagentaGreen = ColorBalanceTwoValue;
            rectParameter.ColorBalanceYellowBlue = ColorBalanceThreeValue;
            rectParameter.Brightness = BrightnessValue;
            rectParameter.Contrast = ContrastValue;
            rectParameter.Shadows = ShadowsValue;
            rectParameter.Highlight = HighlightValue;
            rectParameter.ConversionMethod = ConversionMethodIndex;
            rectParameter.FilterThresholds = FilterThresholdsValue;
            rectParameter.HalftonePattem = HalftonePattemIndex;
            rectParameter.EdgeRefinement = EdgeRefinementValue;
            rectParameter.SelectColor = SelectColorIndex;
            rectParameter.ColorDropoutFilterThreshold = FilterValue;
            rectParameter.DPI = ScanSourceIndex;
            rectParameter.CurveTpye = CurveTpye;
            rectParameter.RGBCurveListPoints = RGBCurveListPoints;
            rectParameter.RedCurveListPoints = RedCurveListPoints;
            rectParameter.GreenCurveListPoints = GreenCurveListPoints;
            rectParameter.BlueCurveListPoints = BlueCurveListPoints;
            // The color tables are not stored in the file, so they are rebuilt from the restored
            // point lists; each table matches the point list assigned just above it.
            rectParameter.CurveRGB = CurvePathModel.GetCurveColorTable(RGBCurveListPoints);
            rectParameter.CurveR = CurvePathModel.GetCurveColorTable(RedCurveListPoints);
            rectParameter.CurveG = CurvePathModel.GetCurveColorTable(GreenCurveListPoints);
            rectParameter.CurveB = CurvePathModel.GetCurveColorTable(BlueCurveListPoints);
            sharedParameter.ScanModel = ScanModel;
            sharedParameter.OriginalType = OriginalTypeIndex;
            sharedParameter.MultiColorShowType = ScanModeIndex;
            sharedParameter.IsMultiColorRGBAvailable = IsMultiColorRGBAvailable;
            sharedParameter.IsMultiColorGrayAvailable = IsMultiColorGrayAvailable;
            sharedParameter.IsMultiColorBWAvailable = IsMultiColorBWAvailable;
            sharedParameter.IsEdgeCorrection = EdgeCorrectionCheck;
            sharedParameter.IsEdgeCorrectionLock = IsEdgeCorrectionLock;
            sharedParameter.EdgeCorrectionFillColorType = EdgeCorrectionFillColorType;
            sharedParameter.EdgeCorrectionFillAreaLeft = EdgeCorrectionFillAreaLeft;
            sharedParameter.EdgeCorrectionFillAreaTop = EdgeCorrectionFillAreaTop;
            sharedParameter.EdgeCorrectionFillAreaRight = EdgeCorrectionFillAreaRight;
            sharedParameter.EdgeCorrectionFillAreaBottom = EdgeCorrectionFillAreaBottom;
            sharedParameter.RotationType = RotationType;
            sharedParameter.MirroeType = MirroeType;
            sharedParameter.IsInvert = IsInvert;
            //没有设置文件时保留各扫描模式的默认参数
            if (ImageProcessingList != null)
            {
                sharedParameter.ScanModelRectParameterModelArray = ImageProcessingList.ToArray();
            }
            // This overwrites the MirroeType set a few lines earlier with MirrorIndex; both come
            // from the same source in GetValue, so a saved file normally holds equal values.
            sharedParameter.MirroeType = MirrorIndex;
            //自定义尺寸只在内存中：保存的序号在列表中没有自己的尺寸时选第一项
            scanSettingViewModel.ScanSettingScanSizeComboBoxSelected = ScanSizeIndex >= 0 && ScanSizeIndex < scanSettingViewModel.ScanSettingScanSizeComboBoxList.Count - 1 ? ScanSizeIndex : 0;
            scanSettingViewModel.CurrentUnitModelSelected = OutputSizeIndex;
            // The send target is set first, and the branch then reads it back from the view model
            // to decide which combo box receives FileFomatIndex.
            fileSaveSettingViewModel.FileSaveSettingsSendToComboBoxSelected = SendToIndex;
            if (fileSaveSettingViewModel.FileSaveSettingsSendToComboBoxSelected == 3)
            {
                fileSaveSettingViewModel.FileSaveSettingsPDFComboBoxSelected = FileFomatIndex;
            }
            else if (fileSaveSettingViewModel.FileSaveSettingsSendToComboBoxSelected == 4)
            {
                fileSaveSettingViewModel.FileSaveSettingsOCRComboBoxSelected = FileFomatIndex;
            }
            else
            {
                fileSaveSettingViewModel.FileSaveSettingsFileFormatComboBoxSelected = FileFomatIndex;
            }

            fileSaveSettingViewModel.FileSaveSettingsFileNameComboBoxSelected = FileNameIndex;
            fileSaveSettingViewModel.FileSaveSettingCompressionOptionComboBoxSelected = CompressionOptionIndex;
            fileSaveSettingViewModel.FileSaveSettingOCRLanguageComboBoxSelected = OCRLanguageIndex;
            fileSaveSettingViewModel.FileSaveSettingsCompressionQualitySliderCurrentValue = FilterThresholdValue;
            fileSaveSettingViewModel.FileSaveSettingsOpenFileCheckBoxIsChecked = OpenFileAfterScanningCheck;
            fileSaveSettingViewModel.FileSaveSettingsOpenImageFolderCheckBoxIsChecked = OpenImageFolderAfterScanningCheck;

            fileSaveSettingViewModel.FileSaveSettingDeleteBackupFileCheckBoxIsChecked = DeleteBackupFileOfScannedImageCheck;
            imageProcessingViewModel.ImageProcessingBackgroundColorSmoothingCheckBoxIsChecked = BackgrundColorSmoothingCheck;
            imageProcessingViewModel.ImageProcessingmakewhiteRadioButtonIsChecked = RemoveBackgrundColorCheck;
            imageProcessingViewModel.ImageProcessingmakeconsistentRadioButtonIsChecked = SmoothBackgrundColorCheck;
            mainViewModel.MainShowTooltipsCheckBoxIsChecked = ShowTooltipsCheck;
            mainViewModel.MainLanguageListBoxSelected = LanguageListBoxSelected;

            // With -1 the culture name, lowercased, picks the language file and the matching list
            // index; for example "de-de" loads the German file and selects 1, and any culture not
            // listed falls back to English at 0. This branch assigns MainModel.SettingModel, while
            // the stored-index branches below assign mainViewModel.Model.
            if (mainViewModel.MainLanguageListBoxSelected == -1)
            {
                string name = System.Globalization.CultureInfo.CurrentCulture.Name.ToLower();
                if (name.ToLower().Equals("zh-cn"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageCN.xml");
                    mainViewModel.MainLanguageListBoxSelected = 6;
                }
                else if (name.ToLower().Equals("en-us"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageEN.xml");
                    mainViewModel.MainLanguageListBoxSelected = 0;
                }
                else if (name.ToLower().Equals("ja-jp"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageJP.xml");
                    mainViewModel.MainLanguageListBoxSelected = 5;
                }
                else if (name.ToLower().Equals("fr-fr"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageFR.xml");
                    mainViewModel.MainLanguageListBoxSelected = 2;
                }
                else if (name.ToLower().Equals("de-de"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageDE.xml");
                    mainViewModel.MainLanguageListBoxSelected = 1;
                }
                else if (name.ToLower().Equals("nl-nl"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageNL.xml");
                    mainViewModel.MainLanguageListBoxSelected = 3;
                }
                else if (name.ToLower().Equals("pl-pl"))
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguagePL.xml");
                    mainViewModel.MainLanguageListBoxSelected = 4;
                }
                else
                {
                    MainModel.SettingModel = MainModel.LoadModel("Language\\LanguageEN.xml");
                    mainViewModel.MainLanguageListBoxSelected = 0;
                }
            }
            else if (mainViewModel.MainLanguageListBoxSelected == 0)
            {
                mainViewModel.Model = MainModel.LoadModel("Language\\LanguageEN.xml");
            }
            else if (mainViewModel.MainLanguageListBoxSelected == 6)
            {
                mainViewModel.Model = MainModel.LoadModel("Language\\LanguageCN.xml");
            }
            else if (mainViewModel.MainLanguageListBoxSelected == 5)
            {
                mainViewModel.Model = MainModel.LoadModel("Language\\LanguageJP.xml");
            }
            else if (mainViewModel.MainLanguageListBoxSelected == 2)
            {
                mainViewModel.Model = MainModel.LoadModel("Language\\LanguageFR.xml");
            }
            else if (mainViewModel.MainLanguageListBoxSelected == 3)
            {
                mainViewModel.Model = MainModel.LoadModel("Language\\LanguageNL.xml");
            }
            else if (mainViewModel.MainLanguageListBoxSelected == 1)
            {
                mainViewModel.Model = MainModel.LoadModel("Language\\LanguageDE.xml");
            }
            else if (mainViewModel.MainLanguageListBoxSelected == 4)
            {
                mainViewModel.Model = MainModel.LoadModel("Language\\LanguagePL.xml");
            }

            fileNameSettingViewModel.FileNameSettingsTextBoxText = PrefixName;
            fileNameSettingViewModel.FileNameSettingsTextBoxText = Prefix;
            fileNameSettingViewModel.FileNameSettingsTextBlackText = TextBlackText;
            fileNameSettingViewModel.OverwriteFilesCheckBoxChecked = OverwriteCheck;
            fileNameSettingViewModel.DateCheckBoxChecked = PrefixCheck;
            fileNameSettingViewModel.PrefixCheckBoxChecked = TimeCheck;

            // All six save-in and application lists are emptied before the rebuild, so running
            // SetValue twice does not duplicate entries.
            fileSaveSettingViewModel.FileSaveSettingsSaveInList.Clear();
            selectSaveInViewModel.SelectSaveInListBoxList.Clear();
            fileSaveSettingViewModel.RecordSaveInList.Clear();

            fileSaveSettingViewModel.FileSaveSettingApplicationComboBoxList.Clear();
            selectApplicationViewModel.SelectApplicationListBoxList.Clear();
            selectApplicationViewModel.AppNameList.Clear();
            // With no saved paths, the pictures and documents folders from the view model become
            // the defaults, and an empty application list gets the drawing path.
            if (SaveInNameList == null || SaveInNameList.Count == 0)
            {
                SaveInNameList = new List<string>();
                SaveInNameList.Add(mainViewModel.picturesPath);
                SaveInNameList.Add(mainViewModel.documentsPath);
            }
            if (AppNameList == null || AppNameList.Count == 0)
            {
                AppNameList = new List<string>();
                AppNameList.Add(mainViewModel.drawingPath);
            }
            // Runs one more time than there are paths; the extra pass adds only the localized
            // "Add" entry to the combo box list. Example: two paths give three combo items, two
            // dialog items and two recorded paths.
            for (int i = 0; i < SaveInNameList.Count + 1; i++)
            {
                if (i + 1 > SaveInNameList.Count)
                {
                    string addString = mainViewModel.Model.Add;
                    fileSaveSettingViewModel.FileSaveSettingsSaveInList.Add(new SystemPicturesAndNameModels()
                    {
                        StoragePath = addString,
                    });
                    continue;
                }

                // Each path's icon is read from the system and converted for display; this happens
                // for every path on every call.
                System.Drawing.Icon icon = GetSystemIcon.GetDirectoryIcon(SaveInNameList[i]);
                //同一项放入两个列表：对话框的确定按项查找
                SystemPicturesAndNameModels saveIn = new SystemPicturesAndNameModels()
                {
                    SystemPicture = GetSystemIcon.Transformation(icon),
                    StoragePath = SaveInNameList[i],
                };
                fileSaveSettingViewModel.FileSaveSettingsSaveInList.Add(saveIn);
                selectSaveInViewModel.SelectSaveInListBoxList.Add(saveIn);
                fileSaveSettingViewModel.RecordSaveInList.Add(SaveInNameList[i]);
            }
            // The saved selection is applied only after the list is rebuilt, so the index refers
            // to the new items, including the trailing "Add" entry.
            fileSaveSettingViewModel.FileSaveSettingSaveInComboBoxSelected = SaveInIndex;

            // Builds the application list the same way: one entry per path in all three lists, and
            // a final "Add" entry only in the combo box list.
            for (int i = 0; i < AppNameList.Count + 1; i++)
            {
                if (i + 1 > AppNameList.Count)
                {
                    string addString = mainViewModel.Model.Add;
                    fileSaveSettingViewModel.FileSaveSettingApplicationComboBoxList.Add(new SystemPicturesAndNameModels()
                    {
                        StoragePath = addString,
                    });
                    continue;
                }

                System.Drawing.Icon icon = GetSystemIcon.GetDirectoryIcon(AppNameList[i]);
                SystemPicturesAndNameModels app = new SystemPicturesAndNameModels()
                {
                    SystemPicture = GetSystemIcon.Transformation(icon),
                    StoragePath = AppNameList[i],
                };
                fileSaveSettingViewModel.FileSaveSettingApplicationComboBoxList.Add(app);
                selectApplicationViewModel.SelectApplicationListBoxList.Add(app);
                selectApplicationViewModel.AppNameList.Add(AppNameList[i]);
            }
            // Like the save-in selection, this is set after its list is filled.
            fileSaveSettingViewModel.FileSaveSettingApplicationComboBoxSelected = AppIndex;
            fileSaveSettingViewModel.FileSaveSettingOpenFileCheckBoxVisibility = OpenFileCheckBoxVisibility;
            fileSaveSettingViewModel.FileSaveSettingOpenFolderCheckBoxVisibility = OpenFolderCheckBoxVisibility;
            fileSaveSettingViewModel.FileSaveSettingDeleteCheckBoxVisibility = DeleteCheckBoxVisibility;
            fileSaveSettingViewModel.FileSaveSettingsContinuousScanningCheckBoxIsChecked = ContinuousScanningCheckBoxIsChecked;
            fileSaveSettingViewModel.FileSaveSettingsApplicationGridVisibility = ApplicationGridVisibility;
            fileSaveSettingViewModel.FileSaveSettingFileFormatComboBoxVisibility = FileFormatComboBoxVisibility;
            fileSaveSettingViewModel.FileSaveSettingOCRComboBoxVisibility = OCRComboBoxVisibility;
            fileSaveSettingViewModel.FileSaveSettingPDFComboBoxVisibility = PDFComboBoxVisibility;
            fileSaveSettingViewModel.FileSaveSettingPDFCompressGridIsEnabled = PDFCompressGridIsEnabled;
            fileSaveSettingViewModel.FileSaveSettingOCRCheckBoxIsEnabled = OCRCheckBoxIsEnabled;
            fileSaveSettingViewModel.FileSaveSettingsOCRLanguageTextBlockIsEnabled = OCRLanguageTextBlockIsEnabled;
            fileSaveSettingViewModel.FileSaveSettingOCRLanguageComboBoxIsEnabled = OCRLanguageComboBoxIsEnabled;
            fileSaveSettingViewModel.FileSaveSettingsContinuousScanningCheckBoxIsEnabled = ContinuousScanningCheckBoxIsEnabled;
            fileSaveSettingViewModel.FileSveSettingCompressionOptionGridIsEnabled = CompressionOptionGridIsEnabled;
            fileSaveSettingViewModel.FileSaveSettingsOCRCheckBoxIsChecked = CRCheckBoxIsChecked;
            // Called last so the generated scan name uses the file name text and check boxes
            // restored above.
            mainViewModel.FileNameSettingsViewModel.GetScanName(mainViewModel);
        }

        /// <summary>
        /// FileMode.Create replaces any existing file with the same name; the FavoniteSettings
        /// folder must already exist, or opening the stream throws.
        /// </summary>
        public static void SaveModel(MainLastSettingModel model, string name)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(MainLastSettingModel));
            string fileName = AppDomain.CurrentDomain.BaseDirectory + "FavoniteSettings\\" + name + ".xml";

            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                xmlSerializer.Serialize(fileStream, model);
            }
        }
        /// <summary>
        /// Builds the same path as SaveModel, so the same name reads back the file that was
        /// written.
        /// </summary>
        public static MainLastSettingModel LoadLastSettingModel(string name)
        {
            XmlSerializer xmlSerialize = new XmlSerializer(typeof(MainLastSettingModel));
            string fileName = AppDomain.CurrentDomain.BaseDirectory + "FavoniteSettings\\" + name + ".xml";
            if (File.Exists(fileName))
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
                {
                    // A file that cannot be read or parsed makes the open or Deserialize call
                    // throw, and nothing here catches it.
                    return (MainLastSettingModel)xmlSerialize.Deserialize(fileStream);
                }
            }
            else
            {
                // A missing file gives a new model with default values: zeros, false, null lists
                // and strings, so SetValue falls back to its default paths and keeps the current
                // per-mode array.
                return new MainLastSettingModel();
            }
        }
        /// <summary>
        /// Maps a format index to a file extension: 1 .jpg, 2 .bmp, 3 .png, 4 and 5 .tif, 6 and 7
        /// .pdf; 0, negative or larger values also return .jpg.
        /// </summary>
        public string GetFormat(int index)
        {
            string suffix = null;

            //Jpeg && Bmp && Png && Tiff && Tiff 2 && PDF && PDF2  
            switch (index)
            {
                case 1:
                    suffix = ".jpg";
                    break;
                case 2:
                    suffix = ".bmp";
                    break;
                case 3:
                    suffix = ".png";
                    break;
                case 4:
                    suffix = ".tif";
                    break;
                case 5:
                    suffix = ".tif";
                    break;
                case 6:
                    suffix = ".pdf";
                    break;
                case 7:
                    suffix = ".pdf";
                    break;
                default:
                    suffix = ".jpg";
                    break;
            }
            return suffix;
        }
    }
}

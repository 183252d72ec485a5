/*
 * Holds the interface text of one language as string properties read from a language XML file with
 * XmlSerializer. LoadModel builds the model, and the static SettingModel holds the one in use;
 * MainWindowCommand replaces it on a language change and gives the same object to the view model.
 * Each property is filled from the child element of the same name, so the files and the property
 * names must match exactly.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace SyteVia.Models
{
    /// <summary>
    /// 界面语言文本，由 Language\LanguageXX.xml 加载
    /// </summary>
    public class MainModel
    {
        /// <summary>
        /// Shared text model; replaced as a whole on a language change, not updated property by
        /// property.
        /// </summary>
        public static MainModel SettingModel
        {
            get;
            set;
        }

        /// <summary>
        /// Resolves the path against the application's base directory, not the current directory,
        /// so loading does not depend on where the program was started.
        /// </summary>
        public static MainModel LoadModel(string xmlPath)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(MainModel));
            // Backslashes in the relative path are turned into the platform separator, so
            // "Language\LanguageEN.xml" works as given.
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xmlPath.Replace('\\', Path.DirectorySeparatorChar));
            // FileMode.Open throws when the file is absent; the using block closes the stream even
            // when deserializing fails.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // The XML root must be named MainModel, the serializer's default for this type;
                // malformed XML makes Deserialize throw InvalidOperationException.
                return (MainModel)xmlSerializer.Deserialize(fileStream);
            }
        }

        /// <summary>
        /// Element names are matched case-sensitively, so renaming any property here leaves it null
        /// when loading existing language files. Add is used by LanguageMethod as the StoragePath
        /// of the last entry in the save-in and application lists.
        /// </summary>
        public string Add { get; set; }
        /// <summary>
        /// Elements missing from a language file leave their property null, and elements without a
        /// matching property are ignored.
        /// </summary>
        public string AllRightsReserved { get; set; }
        public string Application { get; set; }
        public string Auto { get; set; }
        public string AutoLevel { get; set; }
        public string AutoThresholdSelected { get; set; }
        public string BackgroundColorSmoothing { get; set; }
        public string BackSide { get; set; }
        public string Black { get; set; }
        public string BlackWhite { get; set; }
        public string Blue { get; set; }
        public string BlueSelected { get; set; }
        public string BMP { get; set; }
        public string Brightness { get; set; }
        public string BrightnessContrast { get; set; }
        public string BW { get; set; }
        public string Cancel { get; set; }
        public string CannotCommunicate { get; set; }
        /// <summary>
        /// CheckAllOfTheFrames and UncheckAllOftheframes differ in letter case; each must match its
        /// element exactly as spelled.
        /// </summary>
        public string CheckAllOfTheFrames { get; set; }
        public string ClearsPreviewArea { get; set; }
        public string ClickCancel { get; set; }
        public string ClickFinish { get; set; }
        public string Close { get; set; }
        public string CloseButton { get; set; }
        public string Color { get; set; }
        public string ColorAdjustment { get; set; }
        public string ColorBalance { get; set; }
        public string ColorDropout { get; set; }
        public string ColorDropoutWindowTool { get; set; }
        public string ColorRestoration { get; set; }
        public string ColorTwentyFour { get; set; }
        public string ColourTool { get; set; }
        public string CompressionOption { get; set; }
        public string ContinuousScanning { get; set; }
        public string Contrast { get; set; }
        public string ContrastWindowTool { get; set; }
        public string ConversionMethod { get; set; }
        public string Converting { get; set; }
        public string CurveTool { get; set; }
        public string CustomizeSizeName { get; set; }
        public string CustomizeUnit { get; set; }
        public string CustomSizeSetting { get; set; }
        public string Cyan { get; set; }
        public string Dark { get; set; }
        public string DefaultButton { get; set; }
        public string DefaultNotDelete { get; set; }
        public string Defaults { get; set; }
        public string Delete { get; set; }
        public string DeleteBackupFileCB { get; set; }
        public string DeleteSelectedCroppingFrame { get; set; }
        public string DeNoise { get; set; }
        public string DeScreen { get; set; }
        public string Destination { get; set; }
        public string Document { get; set; }
        public string Down { get; set; }
        public string DustRemoval { get; set; }
        public string EdgeCorrection { get; set; }
        public string EdgeRefinement { get; set; }
        public string Edit { get; set; }
        public string Email { get; set; }
        public string FileApplication { get; set; }
        public string FiledArea { get; set; }
        public string FileFormat { get; set; }
        public string FileName { get; set; }
        public string FileNameSettings { get; set; }
        public string FileSaveSettings { get; set; }
        public string FilterThreshold { get; set; }
        public string FilterThresholds { get; set; }
        public string Finish { get; set; }
        public string FirstLabelDelete { get; set; }
        public string FitInWindow { get; set; }
        public string FliedColor { get; set; }
        public string Folder { get; set; }
        public string FrontSide { get; set; }
        public string Gray { get; set; }
        public string GrayscaleEight { get; set; }
        public string Green { get; set; }
        public string GreenSelected { get; set; }
        public string HalftoneOne { get; set; }
        public string HalftonePattern { get; set; }
        public string HalftoneSelected { get; set; }
        public string HalftoneThree { get; set; }
        public string HalftoneTwo { get; set; }
        public string Height { get; set; }
        public string High { get; set; }
        public string Highlight { get; set; }
        public string Highs { get; set; }
        public string Hue { get; set; }
        public string ImageAdjustment { get; set; }
        public string ImageProcessing { get; set; }
        public string ImageSettings { get; set; }
        public string In { get; set; }
        public string Input { get; set; }
        public string Invert { get; set; }
        public string IsCoverage { get; set; }
        public string JPEG { get; set; }
        public string JPEGs { get; set; }
        public string Left { get; set; }
        public string LeftRotation { get; set; }
        public string Level { get; set; }
        public string Light { get; set; }
        public string Long { get; set; }
        public string Low { get; set; }
        public string Lows { get; set; }
        public string LZW { get; set; }
        public string Magazine { get; set; }
        public string Magenta { get; set; }
        public string MakeSureThatTheCorrect { get; set; }
        public string MakeSureTheScanner { get; set; }
        public string MakeSureTheUSB { get; set; }
        public string ManualThresholdSelected { get; set; }
        public string MasterSelected { get; set; }
        public string Medium { get; set; }
        public string Mediums { get; set; }
        public string MicrosoftExcel { get; set; }
        public string MicrosoftTXT { get; set; }
        public string MicrosoftWord { get; set; }
        public string Min { get; set; }
        public string Mirror { get; set; }
        public string Mix { get; set; }
        public string MM { get; set; }
        /// <summary>
        /// Read as plain text like every other property here; nothing in this class formats or
        /// checks it.
        /// </summary>
        public string MMddHHmmss { get; set; }
        public string MoreThanMaximum { get; set; }
        public string MoveFrame { get; set; }
        public string MultiColorOutput { get; set; }
        public string Name { get; set; }
        public string None { get; set; }
        public string Normal { get; set; }
        public string OCR { get; set; }
        public string OCRDocument { get; set; }
        public string OCRExcel { get; set; }
        public string OCRinitializationFiled { get; set; }
        public string OCRLanguage { get; set; }
        public string OCRMultiplePdf { get; set; }
        public string OCRPdf { get; set; }
        public string OCRRtf { get; set; }
        public string OCRTextSearchable { get; set; }
        public string OCRTxt { get; set; }
        public string OK { get; set; }
        public string OpenFileAfterScanning { get; set; }
        public string OpenImageFolderAfterScanning { get; set; }
        public string Output { get; set; }
        public string OutputSize { get; set; }
        public string OverwriteFilesName { get; set; }
        public string PageSettings { get; set; }
        public string PagesRecognized { get; set; }
        public string PDF { get; set; }
        public string PDFMultiPage { get; set; }
        public string Photo { get; set; }
        public string Pixel { get; set; }
        public string PNG { get; set; }
        public string Prefix { get; set; }
        public string Preview { get; set; }
        public string PreviewButton { get; set; }
        public string Print { get; set; }
        public string ProfileSettings { get; set; }
        public string Progress { get; set; }
        public string Prompt { get; set; }
        public string PromptInformation { get; set; }
        public string PromptInformations { get; set; }
        public string PunchHolesRemoval { get; set; }
        public string Red { get; set; }
        public string RedSelected { get; set; }
        public string RemoveBackgroundColor { get; set; }
        public string Rename { get; set; }
        public string Reset { get; set; }
        public string Resets { get; set; }
        public string Right { get; set; }
        public string RightSpin { get; set; }
        public string Rotation { get; set; }
        public string Saturation { get; set; }
        public string Save { get; set; }
        public string SaveIn { get; set; }
        public string SaveSettings { get; set; }
        public string Scan { get; set; }
        public string ScanButton { get; set; }
        public string ScanCancelToSave { get; set; }
        public string ScanCompleted { get; set; }
        public string ScanMedia { get; set; }
        public string ScanMode { get; set; }
        public string Scanning { get; set; }
        public string ScanningProcess { get; set; }
        public string ScanResolution { get; set; }
        public string ScanSettings { get; set; }
        public string ScanSize { get; set; }
        public string ScanSource { get; set; }
        public string ScanToFolder { get; set; }
        public string SearchableMultiPagePDF { get; set; }
        public string SearchablePDF { get; set; }
        public string SearchableTool { get; set; }
        public string SelectAllCroppingFrames { get; set; }
        public string SelectApplication { get; set; }
        public string SelectChannel { get; set; }
        public string SelectColor { get; set; }
        public string SelectFileNameFormat { get; set; }
        public string SelectScanner { get; set; }
        public string SelectScanningArea { get; set; }
        public string SendTo { get; set; }
        public string Shadows { get; set; }
        public string Sharp { get; set; }
        public string SmoothBackgroundColor { get; set; }
        public string Soft { get; set; }
        public string SpecialCharacter { get; set; }
        public string SwitchChinese { get; set; }
        public string SwitchDE { get; set; }
        public string SwitchEnglish { get; set; }
        public string SwitchFR { get; set; }
        public string SwitchJapanese { get; set; }
        public string SwitchNL { get; set; }
        public string SwitchPL { get; set; }
        public string SwitchThumbnailView { get; set; }
        /// <summary>
        /// Like the rest, a settable string, so a loaded model can also be changed in code after
        /// loading.
        /// </summary>
        public string SyteVia { get; set; }
        public string TailLabelDelete { get; set; }
        public string TailLabelRenameTool { get; set; }
        public string TextEnhancement { get; set; }
        public string TextOrientation { get; set; }
        public string ThresholdFully { get; set; }
        public string ThresholdSettings { get; set; }
        public string ThresholdWindowTool { get; set; }
        public string ThumbnailView { get; set; }
        public string ThumbnailWarnings { get; set; }
        public string TIFF { get; set; }
        public string TIFFMultiPage { get; set; }
        public string TimeRemaining { get; set; }
        public string ToContinueScanning { get; set; }
        public string ToneCurveSettings { get; set; }
        public string ToolPopupAboutButton { get; set; }
        public string ToolPopupCheckBox { get; set; }
        public string ToolPopupHelpButton { get; set; }
        public string Top { get; set; }
        public string UncheckAllOftheframes { get; set; }
        public string Unit { get; set; }
        public string Unknown { get; set; }
        public string UnsharpMask { get; set; }
        public string Version { get; set; }
        public string Vertical { get; set; }
        public string Warning { get; set; }
        public string White { get; set; }
        public string Width { get; set; }
        public string Yellow { get; set; }
        public string ZoomIn { get; set; }
        public string ZoomOut { get; set; }
    }
}

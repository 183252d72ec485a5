/*
 * Static settings for a simulated scan and the file operation run after it. Init(object) reads the
 * main window's view model and derives the send-to operation, output format, save path, naming
 * rule, compression, after-scan options and OCR and orientation flags, then passes them to the
 * parameter overload, which stores them, sets up FileNameHelper and asks FileOperationFactory for
 * the matching FileOperation. InitApplication and InitOCR only act on that operation when it has
 * the right type, so they belong after Init. During scanning, GetFileNameInScanning and
 * IsNeedTempName work from FileNameHelper.FileFormat, and Operate hands the finished file list to
 * the chosen operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using SyteVia.Models;
using SyteVia.ViewModels;
using System.Windows;

namespace SyteVia.Services
{
    public class VirtualScan//[TWAIN2] 提供模拟扫描仪可定制的操作
    {
        /// <summary>
        /// 文文件存在替换选项
        /// </summary>
        public static bool IsOverwrite { get; set; }

        #region 压缩属性

        public static int CompressionFilter { get; set; }//压缩质量

        public static int CompressionOption { get; set; }//压缩选项

        #endregion

        #region 后操作属性
        public static bool IsContinueScanning { get; set; }//连续扫描[Scan操作过程：单张扫描还是连续扫描]

        public static bool IsOpenFile { get; set; }//打开文件[Scan操作过程：是否打开单张文件（Scan结束后打开图片或者应用程序）]

        public static bool IsOpenFolder { get; set; }//打开文件夹[Scan操作过程：]

        /// <summary>
        /// 操作名称
        /// </summary>
        public static string OperationName { get; set; }

        /// <summary>
        /// 保存操作
        /// </summary>
        public static FileOperation FileOperation { get; set; }

        public static bool IsMultiFile { get; set; }//保存多个文件

        public static bool IsNeedOCR { get; set; }//OCR
        /// <summary>
        /// 是否进行方向检测
        /// </summary>
        public static bool IsDetectOrientation { get; set; }

        public static string OCRLanguage { get; set; }

        /// <summary>
        /// 删除备份文件
        /// </summary>
        public static bool IsRemoveFile { get; set; }

        #endregion

        /// <summary>
        /// Expects the main window as parameter; every setting comes from its MainViewModel data
        /// context.
        /// </summary>
        public static void Init(object parameter)
        {
            MainWindow mainWindow = parameter as MainWindow;
            MainViewModel mainViewModel = mainWindow.DataContext as  MainViewModel;

            string fileFormat=null;
            bool isNeedTempName = false;
            //存储方式
            if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSendToComboBoxSelected == 3)
            {
                // Send-to choice 3 always uses format 5 from the factory, ignoring the file-format
                // combo.
                fileFormat = FileOperationFactory.GetFormat(5);//PDF
                if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsPDFComboBoxSelected==1)
                {
                    isNeedTempName = true;//如果是single PDF, 需要一个相同扩展名文临时图像
                }
            }
            else if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSendToComboBoxSelected == 4)
            {
                // Send-to choice 4 takes its format from the OCR output combo; only the multi-page
                // PDF output sets the flag.
                fileFormat = FileOperationFactory.GetOCRFormat(mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsOCRComboBoxSelected);//OCR
                if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsOCRComboBoxSelected == (int)OCROutputType.MultipagePDF)
                {
                    isNeedTempName = true;//多页 PDF 为一个文件
                }
            }
            else
            {
                // Any other send-to choice uses the file-format combo, and only choices 4 and 6
                // set the flag.
                if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsFileFormatComboBoxSelected == 4 ||
                    mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsFileFormatComboBoxSelected == 6)
                {
                    isNeedTempName = true;//TIF or JPG格式，需要一个相同扩展名文临时图像
                }
                fileFormat = FileOperationFactory.GetFormat(mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsFileFormatComboBoxSelected);
            }

            //获取Send to值
            string operation = FileOperationFactory.GetName(mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSendToComboBoxSelected);

            //获取Save in值  存储路径
            string savePath = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsSaveInList[mainViewModel.FileSaveSettingsViewModel.FileSaveSettingSaveInComboBoxSelected].StoragePath;
            //获取Namingy值
            int nameSchema = (mainViewModel.FileNameSettingsViewModel.DateCheckBoxChecked) ? 0 : 1;
            //获取imagename值
            string namePre = mainViewModel.FileNameSettingsViewModel.FileNameSettingsTextBoxText;
            //获取last scanned值
            int currentIndex = Convert.ToInt32(mainViewModel.FileNameSettingsViewModel.FileNameSettingsTextBlackText);

            bool isOverwrite = mainViewModel.FileNameSettingsViewModel.OverwriteFilesCheckBoxChecked;

            bool isContinuousScanning = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsContinuousScanningCheckBoxIsChecked;
            bool isOpenFile = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsOpenFileCheckBoxIsChecked;
            bool isOpenFolder =  mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsOpenImageFolderCheckBoxIsChecked;
            // A checkbox that is Hidden cannot take effect: its value is forced to false even if
            // it is still checked. Only Hidden is tested, not Collapsed.
            if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingOpenFileCheckBoxVisibility == Visibility.Hidden)
            {
                isOpenFile = false;
            }
            if (mainViewModel.FileSaveSettingsViewModel.FileSaveSettingOpenFolderCheckBoxVisibility == Visibility.Hidden)
            {
                isOpenFolder = false;
            }

            int compressionFilter =  mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsCompressionQualitySliderCurrentValue;
            int compressionOption = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingCompressionOptionComboBoxSelected;

            bool isNeedOCR =mainViewModel.FileSaveSettingsViewModel.FileSaveSettingsOCRCheckBoxIsChecked;

            bool isRemoveFile = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingDeleteBackupFileCheckBoxIsChecked;
            // Same rule as the open-file and open-folder options above.
            if(mainViewModel.FileSaveSettingsViewModel.FileSaveSettingDeleteCheckBoxVisibility == Visibility.Hidden)
            {
                isRemoveFile = false;
            }

            bool isDetectOrientation = false;//默认值

            // Rotation type 4 is the only value that turns on orientation detection; any other
            // value leaves it false.
            if (mainViewModel.CurrentRectParameter.SharedRectParameterModel.RotationType == 4)
            {
                isDetectOrientation = true;//自动方向检测 
            }

            // Arguments are positional: isNeedTempName lands in the isMultiFile parameter and is
            // stored as IsMultiFile, and nameSchema becomes nameFormat (0 when the date checkbox
            // is ticked, 1 otherwise).
            Init(
                      operation,
                      savePath,
                      nameSchema,
                      namePre,
                      currentIndex,
                      fileFormat,
                      isOverwrite,
                      compressionFilter,
                      compressionOption,
                      isContinuousScanning,
                      isOpenFile,
                      isOpenFolder,
                      isNeedTempName,
                      isNeedOCR,
                      isRemoveFile,
                      isDetectOrientation);


            // The application path comes from the selected entry of the application combo;
            // InitApplication runs after Init because it only acts on the FileOperation Init has
            // just set.
            ObservableCollection<SystemPicturesAndNameModels> list = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxList;
            int idx = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingApplicationComboBoxSelected;
            string strApp = list[idx].StoragePath;
            InitApplication(strApp);

            //初始化OCR
            ObservableCollection<string> OCRLanguageList = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingOCRLanguageComboBoxList;
            int index = mainViewModel.FileSaveSettingsViewModel.FileSaveSettingOCRLanguageComboBoxSelected;
            // A selection outside the list, such as -1 when nothing is chosen, skips OCR setup and
            // leaves OCRLanguage unchanged from the last call.
            if (index >= 0 && index < OCRLanguageList.Count)
            {
                string language = OCRLanguageList[index];
                // Text-searchable output is always requested here.
                InitOCR(true, language);
                OCRLanguage = language;
            }
        }

        /// <summary>
        /// Stores every option in the static properties, then sets up file naming and picks the
        /// file operation; a later call overwrites all of it.
        /// </summary>
        public static bool Init(
                      string operation,
                      string savePath,
                      int nameFormat,
                      string namePrefix,
                      int currentIndex,
                      string fileFormat,
                      bool isOverwrite,
                      int compressionFilter,
                      int compressionOption,
                      bool isContinueScanning,
                      bool isOpenFile,
                      bool isOpenFolde,
                      bool isMultiFile,
                      bool isNeedOCR,
                      bool isRemoveFile,
                      bool isDetectOrientation)
        {
            OperationName = operation;
            IsNeedOCR = isNeedOCR;
            IsRemoveFile = isRemoveFile;
            IsOverwrite = isOverwrite;
            CompressionFilter = compressionFilter;
            CompressionOption = compressionOption;
           
            IsContinueScanning = isContinueScanning;
            IsOpenFile = isOpenFile;
            IsOpenFolder = isOpenFolde;
            IsMultiFile = isMultiFile;
            IsDetectOrientation = isDetectOrientation;

            // FileNameHelper must be set up here because GetFileNameInScanning and IsNeedTempName
            // read its FileFormat.
            FileNameHelper.Init(savePath, nameFormat, namePrefix, currentIndex, fileFormat , isOverwrite);//初始化图自命名规则
            // Assigns whichever operation the factory returns for this send-to name;
            // InitApplication and InitOCR configure it afterwards.
            FileOperation = FileOperationFactory.GetInstance(operation);//初始化图像操作序列
            return false;
        }

        public static bool InitApplication(string applicationName)
        {
            // When the operation is not a FileToApplicationOperation the call does nothing but
            // still returns true.
            FileToApplicationOperation operation = FileOperation as FileToApplicationOperation;
            if (operation != null)
            {
                operation.ApplicationName = applicationName;
            }
            return true;
        }

        public static bool InitOCR(bool isTextSearchable, string language)
        {
            // Same pattern as InitApplication: only a FileToOCROperation takes the language and
            // searchable flag.
            FileToOCROperation operation = FileOperation as FileToOCROperation;
            if (operation != null)
            {
                operation.OCRLanguage = language;
                operation.OCR_TextSearchable = isTextSearchable;
            }
            return true;
        }

        /// <summary>
        /// 获得扫描过程中文件名 所有扫出的文件保存前先保存成这个文件名后再根据续扫要求进行处理
        /// </summary>
        /// <returns></returns>
        public static string GetFileNameInScanning()
        {
            string fileName=null;
            // Temp-name formats are checked first, then continuous scanning; for example .jpg
            // always gets a temp path, .png with continuous scanning gets a temp .png path, and
            // .png in a single scan gets the final name from FileNameHelper.
            if(IsNeedTempName())
            {
                // The temp file always gets a .jpg extension, whichever format called for it.
                fileName = SystemPathHelper.GetTempImagePath(".jpg");
            }
            else if (IsContinueScanning)
            {
                fileName = SystemPathHelper.GetTempImagePath(FileNameHelper.FileFormat);
            }   
            else
            {
                fileName = FileNameHelper.GetFileName();
            }
            return fileName;
        }

        /// <summary>
        /// 是否需要临时命名的文件
        /// </summary>
        /// <returns></returns>
        public static bool IsNeedTempName()
        {
            // Decided only by the stored format string, not by the flag Init computed: the
            // comparison is exact and case-sensitive, so anything other than .png or .bmp,
            // including null, counts as needing a temp name.
            string fileFormat = FileNameHelper.FileFormat;
            if(fileFormat!=".png"&&fileFormat!=".bmp")
            {
                return true;
            }
            return false;
        }

        public static void Operate(ref List<string> fileList)
        {
            // The list is passed by ref so the operation can replace it with a new list as well as
            // change its contents.
            FileOperation.Operate(ref fileList);
        }
    }
}

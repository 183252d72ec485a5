/*
 * Static rules that recompute enabled and visibility flags on the view models from the current
 * combo-box and radio selections. Each handler reads indices and overwrites flags. The file-save
 * handlers chain: OnFileSaveSetting takes either the PDF path or the format path, both end in
 * OnCompressionOption, and OnOCRCheckMethod runs last because it reads the OCR flags settled
 * earlier.
 */
using System.Windows;

using SyteVia.ViewModels;

namespace SyteVia.Services
{
    /// <summary>
    /// 选择改变时界面的联动规则
    /// </summary>
    public static class UIConversationHelper
    {
        /// <summary>
        /// 扫描模式决定可用的调整：色彩只用于彩色，亮度与曲线用于彩色与灰度，滤色用于灰度与黑白，阈值用于黑白
        /// </summary>
        public static void OnScanModel(MainViewModel vm)
        {
            ScanSettingsViewModel scan = vm.ScanSettingsViewModel;
            int scanModel = scan.ScanSettingScanModeComboBoxSelected;
            int showModel = scanModel;
            // Scan mode 3 defers to the front-side radio buttons: gray gives 1, black-and-white
            // gives 2, and neither gives 0. Gray wins if both are checked.
            if (scanModel == 3)
            {
                showModel = scan.ScanSettingsFrontSideGrayRButtonIsCheck ? 1 : scan.ScanSettingsFrontSideBWRButtonIsCheck ? 2 : 0;
            }
            // Example: mode 3 with black-and-white checked gives 2. That enables threshold,
            // dropout and denoise, and disables adjustment, brightness, tone curve, color
            // restoration and auto level.
            scan.ScanSettingsAdjustmentButtonIsEnabled = showModel == 0;
            scan.ScanSettingsBrightnessButtonIsEnabled = showModel == 0 || showModel == 1;
            scan.ScanSettingsToneCurveSettingsButtonIsEnabled = showModel == 0 || showModel == 1;
            scan.ScanSettingsBWThresholdButtonIsEnabled = showModel == 2;
            scan.ScanSettingsDropoutButtonIsEnabled = showModel == 1 || showModel == 2;
            // These visibilities copy the enabled flags just set, so they must stay after those
            // assignments.
            scan.ScanSettingBWThresholdSettingsButtonVisibility = scan.ScanSettingsBWThresholdButtonIsEnabled ? Visibility.Visible : Visibility.Collapsed;
            scan.ScanSettingColorDropoutButtonVisibility = scan.ScanSettingsDropoutButtonIsEnabled ? Visibility.Visible : Visibility.Collapsed;
            scan.ScanSettingsFrontSideStackPanelIsEnabled = scanModel == 3;
            vm.ImageProcessingViewModel.ImageProcessingColorRestorationCheckBoxIsEnabled = showModel == 0;
            vm.ImageProcessingViewModel.ImageProcessingAutoLevelCheckBoxIsEnabled = showModel != 2;
            vm.ImageProcessingViewModel.ImageProcessingDenoiseCheckBoxIsEnabled = showModel == 2;
        }

        /// <summary>
        /// 原稿类型：去网纹用于杂志，文字增强用于文档与杂志
        /// </summary>
        public static void OnOriginalTypeChanged(MainViewModel vm)
        {
            int originalType = vm.ScanSettingsViewModel.ScanSettingOriginalTypeComboBoxSelected;
            vm.ImageProcessingViewModel.ImageProcessingDescreenCheckBoxIsEnabled = originalType == 2;
            // These lines only enable or disable the options; a checked box stays checked when its
            // option is disabled.
            vm.ImageProcessingViewModel.ImageProcessingTextEnhancementCheckBoxIsEnabled = originalType != 0;
        }

        /// <summary>
        /// 旋转 4 为自动文字方向（由 OCR 引擎检测），此时不做镜像
        /// </summary>
        public static void OnTextOrientationChanged(MainViewModel vm)
        {
            PageSettingViewModel page = vm.PageSettingViewModel;
            page.PageSettingsMirrorStackPanelIsEnabled = page.PageSettingsRotetionComboBoxSelected != 4;
        }

        /// <summary>
        /// 预览图已旋转时，旋转由预览决定
        /// </summary>
        public static void OnPreviewRotateChanged(MainViewModel vm)
        {
            // Any nonzero angle, such as 90, disables the rotation settings.
            vm.PageSettingViewModel.PageSettingsRotationStackPanelIsEnabled = vm.ImagePreviewViewModel.RotateTransformAngle == 0;
        }

        /// <summary>
        /// 文件保存设置之后：文件名与各选项
        /// </summary>
        public static void AfterFileSaveSetting(MainViewModel vm)
        {
            // The file name is rebuilt before the save options are refreshed.
            vm.FileNameSettingsViewModel.GetScanName(vm);
            OnFileSaveSetting(vm.FileSaveSettingsViewModel, true);
        }

        /// <summary>
        /// Send to：每个目的地提供的选项
        /// </summary>
        public static void OnFileSaveSetting(FileSaveSettingsViewModel m, bool isInit)
        {
            m.GetSendToChanged();
            int sendTo = m.FileSaveSettingsSendToComboBoxSelected;
            // Destinations 0, 3 and 4 count as files: open-file and open-folder show, and delete
            // hides. Other destinations reverse this. Hidden, unlike Collapsed, keeps the
            // controls' layout space.
            bool isFile = sendTo == 0 || sendTo == 3 || sendTo == 4;
            m.FileSaveSettingOpenFileCheckBoxVisibility = isFile ? Visibility.Visible : Visibility.Hidden;
            m.FileSaveSettingOpenFolderCheckBoxVisibility = isFile ? Visibility.Visible : Visibility.Hidden;
            m.FileSaveSettingDeleteCheckBoxVisibility = isFile ? Visibility.Hidden : Visibility.Visible;
            m.FileSaveSettingsApplicationGridVisibility = sendTo == 5 ? Visibility.Visible : Visibility.Hidden;
            // This value is provisional. Destination 3 is re-enabled by the PDF path, and for
            // destinations other than 3 and 4 the format path recomputes it. Destination 4 keeps
            // it disabled.
            m.FileSaveSettingOCRCheckBoxIsEnabled = sendTo == 3;
            if (sendTo == 3)
            {
                OnFileSaveSettingFormatPDF(m);
            }
            else
            {
                OnFileSaveSettingsFormat(m);
            }
            // Runs last because it reads the OCR enabled and checked flags settled above.
            OnOCRCheckMethod(m);
        }

        /// <summary>
        /// 文件格式：JPEG、TIFF、PDF 可压缩，PDF 可生成可搜索文本
        /// </summary>
        public static void OnFileSaveSettingsFormat(FileSaveSettingsViewModel m)
        {
            int format = m.FileSaveSettingsFileFormatComboBoxSelected;
            if (m.FileSaveSettingsSendToComboBoxSelected != 3 && m.FileSaveSettingsSendToComboBoxSelected != 4)
            {
                // Example: destination 0 with format 3 disables and unchecks OCR. Format 5 or 6
                // enables OCR without checking it. Destinations 3 and 4 skip this and keep the
                // flag set by OnFileSaveSetting.
                m.FileSaveSettingOCRCheckBoxIsEnabled = format == 5 || format == 6;
                if (!m.FileSaveSettingOCRCheckBoxIsEnabled)
                {
                    m.FileSaveSettingsOCRCheckBoxIsChecked = false;
                }
            }
            OnCompressionOption(m);
        }

        /// <summary>
        /// 压缩选项：TIFF 有无压缩、LZW、JPEG；JPEG 与 PDF 只有质量
        /// </summary>
        public static void OnCompressionOption(FileSaveSettingsViewModel m)
        {
            int sendTo = m.FileSaveSettingsSendToComboBoxSelected;
            int format = m.FileSaveSettingsFileFormatComboBoxSelected;
            // Destination 4 disables both grids, and destination 3 always gets the quality grid.
            // Example: destination 0, format 4 and compression index 2 enable both grids;
            // compression index 1 enables only the compression grid.
            bool isTif = sendTo != 3 && sendTo != 4 && (format == 3 || format == 4);
            bool isJpegQuality = sendTo == 3 || (sendTo != 4 && (format == 0 || format == 5 || format == 6));
            m.FileSveSettingCompressionOptionGridIsEnabled = isTif;
            m.FileSaveSettingPDFCompressGridIsEnabled = isJpegQuality || (isTif && m.FileSaveSettingCompressionOptionComboBoxSelected == 2);
        }

        /// <summary>
        /// Send to PDF：单页或多页 PDF
        /// </summary>
        public static void OnFileSaveSettingFormatPDF(FileSaveSettingsViewModel m)
        {
            // Enabled regardless of the file format; the checked state is left alone.
            m.FileSaveSettingOCRCheckBoxIsEnabled = true;
            OnCompressionOption(m);
        }

        /// <summary>
        /// OCR 语言只在识别文字时可选
        /// </summary>
        public static void OnOCRCheckMethod(FileSaveSettingsViewModel m)
        {
            // Destination 4 enables the language choice even though its OCR checkbox is disabled.
            // Otherwise the box must be both enabled and checked.
            bool isOCR = m.FileSaveSettingsSendToComboBoxSelected == 4 || (m.FileSaveSettingOCRCheckBoxIsEnabled && m.FileSaveSettingsOCRCheckBoxIsChecked);
            m.FileSaveSettingsOCRLanguageTextBlockIsEnabled = isOCR;
            m.FileSaveSettingOCRLanguageComboBoxIsEnabled = isOCR;
        }
    }
}

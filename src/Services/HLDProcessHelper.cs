using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;

using SyteVia.Models;
using SyteVia.ViewModels;

namespace SyteVia.Services
{
    /// <summary>
    /// Preview 与 Scan 按钮：驱动扫描仪，或在作为 TWAIN 数据源界面时把设置交给数据源
    /// </summary>
    public static class HLDProcessHelper
    {
        /// <summary>
        /// 预览分辨率
        /// </summary>
        private const int PREVIEWDPI = 50;

        /// <summary>
        /// 预览整个扫描区域，每份检测到的文档成为一个裁切框与一个缩略图
        /// </summary>
        public static void PreviewMethod(object mainWindow)
        {
            // mainWindow must be a MainWindow whose DataContext is a MainViewModel; anything else
            // fails with a null reference.
            MainViewModel vm = (mainWindow as MainWindow).DataContext as MainViewModel;
            ImagePreviewViewModel preview = vm.ImagePreviewViewModel;
            ThumbnailPreviewViewModel thumbnail = vm.ThumbnailPreviewViewModel;

            tagIMAGEPARAMETERS parameter = new tagIMAGEPARAMETERS(1);
            parameter.nScanModel = 0;
            // A low resolution over the whole bed keeps preview quick. The frames found below are
            // in preview-image pixels.
            parameter.nImageDPI = PREVIEWDPI;
            parameter.pointParamPaper = new tagPOINTPARAM(0, 0, PaperSizeModel.MaxWidth, PaperSizeModel.MaxHeight);
            string fileName = SystemPathHelper.GetTempImagePath(".bmp");
            // Scan blocks the UI thread, so the buttons are disabled for its duration.
            vm.EnableButton(false);
            bool isScanned = HLDDevice.Scan(vm.CurrentScannerType, parameter, fileName);
            vm.EnableButton(true);
            if (!isScanned)
            {
                TipMessageHelper.CannotComunicateMeaageBox();
                return;
            }

            // Old preview state is cleared only after a successful scan, so a failed scan leaves
            // the last preview in place.
            preview.Clear();
            thumbnail.Dispose();
            //新的预览显示预览图与其框
            Commands.ImagePreviewCommand.SwitchView(vm, 0);
            IntPtr ptrSrc = ImageProcessHelper.LoadImage(fileName);
            // The temporary bitmap is deleted once loaded; the image now lives behind ptrSrc.
            File.Delete(fileName);
            preview.PtrSrcBefore = ptrSrc;
            preview.BitmapeImageSource = ImageProcessHelper.GetImage(ptrSrc);
            vm.UpdateAllPreview();

            MRectRArray rectArray = ImageProcessHelper.DetectRect(ptrSrc);
            // When nothing is detected, the whole image becomes one frame. Its corners run
            // clockwise from the top left, so a 400 by 550 image gives (0,0) to (399,549).
            if (rectArray.m_nCount == 0)
            {
                rectArray.m_rectR[0].Points = new MPoint[]
                {
                    new MPoint() { X = 0, Y = 0 },
                    new MPoint() { X = (int)preview.BitmapeImageSource.Width - 1, Y = 0 },
                    new MPoint() { X = (int)preview.BitmapeImageSource.Width - 1, Y = (int)preview.BitmapeImageSource.Height - 1 },
                    new MPoint() { X = 0, Y = (int)preview.BitmapeImageSource.Height - 1 },
                };
                rectArray.m_nCount = 1;
            }
            for (int i = 0; i < rectArray.m_nCount; i++)
            {
                MRectR rectR = rectArray.m_rectR[i];
                // Each frame starts from a copy of the NoPreviewRectParameter defaults. The
                // thumbnail gets a further copy, so editing one never changes the other.
                RectParameterModel frameParameter = vm.NoPreviewRectParameter.Clone();
                frameParameter.CurrentRect = rectR;
                Rect rect = ImageProcessHelper.ConvertRect(ptrSrc, rectR, preview.BitmapeImageSource.Width, preview.BitmapeImageSource.Height);
                preview.AddManualRect(rect, frameParameter);

                // CutR takes the rectangle by pointer. The native copy is freed as soon as the cut
                // is made.
                IntPtr ptrRect = Marshal.AllocHGlobal(Marshal.SizeOf(rectR));
                Marshal.StructureToPtr(rectR, ptrRect, false);
                ThumbnailPreviewItemViewModel item = new ThumbnailPreviewItemViewModel();
                item.Name = frameParameter.Name;
                item.IsChecked = true;
                item.PtrSrc = ImageProcessHelper.CutR(ptrSrc, ptrRect);
                item.RectParameter = frameParameter.Clone();
                Marshal.FreeHGlobal(ptrRect);
                thumbnail.AddItem(item);
            }
            thumbnail.CountRowsAndColums(rectArray.m_nCount);
            thumbnail.CurrentSelectIndex = 0;
            vm.UpdateCurrentRectParameter();
        }

        /// <summary>
        /// 按每组参数扫描，再按文件保存设置保存与发送
        /// </summary>
        public static void ScanMethod(object mainWindow)
        {
            MainViewModel vm = (mainWindow as MainWindow).DataContext as MainViewModel;
            MainModel model = MainModel.SettingModel;

            VirtualScan.Init(mainWindow);
            // There is one parameter set per checked frame; with none checked, nothing is scanned.
            tagIMAGEPARAMETERS[] parameters = vm.GetParameter();
            if (parameters.Length == 0)
            {
                TipMessageHelper.NoThumbnailCheckMeaageBox();
                return;
            }
            foreach (tagIMAGEPARAMETERS parameter in parameters)
            {
                tagPOINTPARAM area = parameter.pointParamPaper;
                // The area times the DPI gives pixels, for example 8.5 at 600 DPI makes 5100. Any
                // frame over MAXPIXELS aborts before scanning starts.
                double widthPixel = Math.Abs(area.dX2 - area.dX1) * parameter.nImageDPI;
                double heightPixel = Math.Abs(area.dY4 - area.dY1) * parameter.nImageDPI;
                if (widthPixel > HLDDevice.MAXPIXELS || heightPixel > HLDDevice.MAXPIXELS)
                {
                    TipMessageHelper.OutOfRangeMeaageBox(widthPixel, heightPixel);
                    return;
                }
            }

            vm.EnableButton(false);
            List<string> fileList = new List<string>();
            bool isCancelled = false;
            // Each pass scans every parameter set once. Continuous scanning repeats passes until
            // the user ends or cancels.
            while (true)
            {
                // Cancel only sets a flag that is checked between pages, so a page being scanned
                // still completes.
                ProgressBarHelper.Init(model.Progress, model.Scanning, model.TimeRemaining, model.Cancel, () => isCancelled = true);
                DoEvents();
                for (int i = 0; i < parameters.Length && !isCancelled; i++)
                {
                    string fileName = VirtualScan.GetFileNameInScanning();
                    // A failed scan deletes every file from all passes so far and aborts.
                    if (!HLDDevice.Scan(vm.CurrentScannerType, parameters[i], fileName))
                    {
                        ProgressBarHelper.UnInit();
                        FileOperation.DeleteFiles(fileList);
                        vm.EnableButton(true);
                        TipMessageHelper.CannotComunicateMeaageBox();
                        return;
                    }
                    fileList.Add(fileName);
                    // Integer percent, so three sets give 33, 66 and 100.
                    ProgressBarHelper.SetProgressValue((i + 1) * 100 / parameters.Length);
                    DoEvents();
                }
                ProgressBarHelper.UnInit();
                if (isCancelled || !VirtualScan.IsContinueScanning)
                {
                    break;
                }
                // 0 ends scanning and keeps the files, and 2 cancels. Any other value scans
                // another pass.
                int result = TipMessageHelper.ContinueScanEndScanMessageBox();
                if (result == 0)
                {
                    break;
                }
                if (result == 2)
                {
                    isCancelled = true;
                    break;
                }
            }
            // Cancelled scans are discarded unless, in continuous mode, the user chooses to keep
            // them.
            if (isCancelled && (!VirtualScan.IsContinueScanning || !TipMessageHelper.IsSaveTheFileWhenCancelInContinuousScanning()))
            {
                FileOperation.DeleteFiles(fileList);
                vm.EnableButton(true);
                return;
            }

            //连续扫描的 PNG、BMP 先以临时文件名保存，此时取得保存位置中的文件名
            if (VirtualScan.IsContinueScanning && !VirtualScan.IsNeedTempName())
            {
                for (int i = 0; i < fileList.Count; i++)
                {
                    string fileName = FileNameHelper.GetFileName();
                    // An existing file with the new name is overwritten.
                    File.Move(fileList[i], fileName, true);
                    fileList[i] = fileName;
                }
            }

            // Orientation detection rewrites each file in place. It is skipped when the OCR engine
            // is not available.
            if (VirtualScan.IsDetectOrientation && CmOCRSDKProcessHelper.IsAvailable())
            {
                ProgressBarHelper.InitDetectOrientationProgressBar(fileList.Count);
                for (int i = 0; i < fileList.Count; i++)
                {
                    CmOCRSDKHelper.CmOCRSDK_DetectOrientation(fileList[i], fileList[i], VirtualScan.OCRLanguage ?? "English");
                    ProgressBarHelper.SetDetectOrientationProgressValue(i + 1, fileList.Count);
                }
                ProgressBarHelper.UnInit();
            }

            // For PDF output with OCR on, the OCR engine makes the PDFs instead of PDFORTIF. This
            // is skipped when the send target is OCR itself, so images are not recognised twice.
            if (VirtualScan.IsNeedOCR && FileNameHelper.FileFormat == ".pdf" && VirtualScan.OperationName != "OCR")
            {
                //可搜索 PDF：扫描的图像由 OCR 引擎以 PDF 输出
                FileToOCROperation searchable = new FileToOCROperation();
                searchable.OCRLanguage = VirtualScan.OCRLanguage ?? "English";
                searchable.OCR_TextSearchable = true;
                searchable.Operate(ref fileList);
                // Operate returns before recognition ends, and fileList is replaced in place, so
                // wait before sending.
                WaitForOCR();
            }
            else if (VirtualScan.OperationName != "OCR")
            {
                fileList = FileOperation.PDFORTIF(fileList);
            }
            bool isSent = VirtualScan.FileOperation.Operate(ref fileList);
            // The send target may itself be OCR running on a thread. Waiting ensures fileList
            // holds the outputs before files are deleted or opened.
            WaitForOCR();
            //删除备份文件：发送之后（应用程序打开的文件在其退出后删除）
            if (VirtualScan.IsRemoveFile && isSent && !(VirtualScan.FileOperation is FileToApplicationOperation))
            {
                FileOperation.DeleteFiles(fileList);
            }
            vm.UpdateFileNameInFileSaveSetting();
            // Only the last file, and its folder, are opened.
            if (fileList.Count > 0)
            {
                if (VirtualScan.IsOpenFile)
                {
                    Process.Start(new ProcessStartInfo(fileList[fileList.Count - 1]) { UseShellExecute = true });
                }
                if (VirtualScan.IsOpenFolder)
                {
                    Process.Start(new ProcessStartInfo(Path.GetDirectoryName(fileList[fileList.Count - 1])) { UseShellExecute = true });
                }
            }
            vm.EnableButton(true);
        }

        /// <summary>
        /// 扫描在界面线程上进行：两页之间让进度窗口重绘并接受取消
        /// </summary>
        private static void DoEvents()
        {
            // An empty delegate at Background priority returns only after pending rendering and
            // input have run.
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(delegate { }));
        }

        /// <summary>
        /// OCR 在工作线程上进行：等它结束，其间界面照常绘制
        /// </summary>
        private static void WaitForOCR()
        {
            while (FileToOCROperation.IsRunning)
            {
                DoEvents();
                // Polls every 50 ms, pumping the UI between checks.
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 作为 TWAIN 数据源界面时：扫描设置交给数据源的窗口，由数据源扫描与传输
        /// </summary>
        public static void TWAINScanMethod(object mainWindow)
        {
            MainViewModel vm = (mainWindow as MainWindow).DataContext as MainViewModel;
            tagIMAGEPARAMETERS[] parameters = vm.GetParameter();
            if (parameters.Length == 0)
            {
                TipMessageHelper.NoThumbnailCheckMeaageBox();
                return;
            }
            // Only the first parameter set is sent; the data source scans a single area.
            tagIMAGEPARAMETERS parameter = parameters[0];
            tagPOINTPARAM area = parameter.pointParamPaper;
            TWAIN_SUPPPRTED_PARAMETER twainParameter = new TWAIN_SUPPPRTED_PARAMETER();
            twainParameter.fLeft = (float)area.dX1;
            twainParameter.fTop = (float)area.dY1;
            // Corner 3 is the one opposite corner 1, so it gives the bottom right.
            twainParameter.fRight = (float)area.dX3;
            twainParameter.fBottom = (float)area.dY3;
            //TWAIN 像素类型：0 黑白，1 灰度，2 彩色
            twainParameter.nPixelType = 2 - parameter.nScanModel;
            twainParameter.fXResolution = parameter.nImageDPI;
            twainParameter.fYResolution = parameter.nImageDPI;
            twainParameter.nBrightness = parameter.nBrightness;
            twainParameter.nContrast = parameter.nContrast;
            twainParameter.nThreshold = parameter.nThreshold;
            twainParameter.bAutoBright = parameter.bAutoThreshold;
            twainParameter.nRotation = parameter.nRotateAG;
            // The start command is sent only if the settings message succeeded.
            if (!TWAINMessageHelper.SendTWAINCFGMsg(vm.CurrentDSWindowName, twainParameter)
                || !TWAINMessageHelper.SendTWAINCtrlMsg(vm.CurrentDSWindowName, TWAINMessageHelper.CMD_STARTSCAN, ""))
            {
                TipMessageHelper.CannotComunicateMeaageBox();
            }
        }
    }
}

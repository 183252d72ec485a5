using System;
using System.IO;
using System.Text;
using System.Windows;

namespace SyteVia.Services
{
    /// <summary>
    /// 调用 OCR 引擎（CmOCRSDKHelper）识别扫描的图像
    /// </summary>
    public static class CmOCRSDKProcessHelper
    {
        private static ProgressCallBackHandler progressCallBack;

        /// <summary>
        /// 最后一次识别是否成功
        /// </summary>
        public static bool IsResult { get; set; }

        /// <summary>
        /// OCR 引擎能否启动，不能则提示未安装
        /// </summary>
        public static bool IsAvailable()
        {
            try
            {
                if (CmOCRSDKHelper.CmOCRSDK_Init() == 0)
                {
                    return true;
                }
            }
            catch (DllNotFoundException)
            {
            }
            TipMessageHelper.OCRNotInstalledMessageBox();
            return false;
        }

        /// <summary>
        /// OCR 引擎提供的语言
        /// </summary>
        public static string[] GetLanguages()
        {
            int count = 0;
            try
            {
                CmOCRSDKHelper.CmOCRSDK_Init();
                CmOCRSDKHelper.CmOCRSDK_GetLanguageCount(ref count);
            }
            catch (DllNotFoundException)
            {
                return new string[0];
            }
            string[] languages = new string[count];
            for (int i = 0; i < count; i++)
            {
                StringBuilder name = new StringBuilder(256);
                CmOCRSDKHelper.CmOCRSDK_GetLanguageName(i, name);
                languages[i] = name.ToString();
            }
            return languages;
        }

        public static void AddImage(string file)
        {
            CmOCRSDKHelper.CmOCRSDK_Init();
            CmOCRSDKHelper.CmOCRSDK_AddFileToRecognizeList(file);
        }

        /// <summary>
        /// 将已添加的页识别为 outputFile，显示进度窗口
        /// </summary>
        public static void Start(string outputFile, string language, int current, int total)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
                ProgressBarHelper.InitOCRProgressBar(null, Path.GetExtension(outputFile), VirtualScan.IsMultiFile, current, total)));

            bool available = false;
            CmOCRSDKHelper.CmOCRSDK_IsProgressBarAvailabel(ref available);
            if (available)
            {
                progressCallBack = (int pos) =>
                {
                    ProgressBarHelper.SetProgressValue(pos);
                    return 0;
                };
                CmOCRSDKHelper.CmOCRSDK_RegProgressBarCallBack(progressCallBack);
            }

            IsResult = CmOCRSDKHelper.CmOCRSDK_ConvertToFile(outputFile, language) == 0;
            ProgressBarHelper.UnInit();
        }
    }
}

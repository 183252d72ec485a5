/*
 * P/Invoke declarations for a native OCR engine loaded from a relative path. Every entry uses the
 * Cdecl convention and returns an Int32 code. Results come back through ref parameters or
 * caller-supplied StringBuilder buffers. Nothing here enforces an order of calls, and each method
 * passes straight into native code. Strings use the default DllImport charset, which is ANSI.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows;
using System.Drawing.Imaging;
using System.Windows.Controls;

namespace SyteVia.Services
{
    /// <summary>
    /// Native code may call this delegate after the registering call returns, so the caller must
    /// keep the instance referenced. Otherwise the garbage collector can free it while the engine
    /// still holds the pointer.
    /// </summary>
    public delegate Int32 ProgressCallBackHandler(Int32 Pos);

    public static class CmOCRSDKHelper
    {
        /// <summary>
        /// The DLL is loaded on the first call to any method below. A missing file surfaces as
        /// DllNotFoundException at that call, not at startup.
        /// </summary>
        private const string OCRSDK_DLL_PATH = @"..\OCR Engine\CmOCRSDK_IRISAPI.dll";

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_Init")]
        public static extern Int32 CmOCRSDK_Init();

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_UnInit")]
        public static extern Int32 CmOCRSDK_UnInit();

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_GetLanguageCount")]
        public static extern Int32 CmOCRSDK_GetLanguageCount(ref Int32 count);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_GetLanguageName")]
        public static extern Int32 CmOCRSDK_GetLanguageName(Int32 index, StringBuilder clanguage);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_GetFileTypeCount")]
        public static extern Int32 CmOCRSDK_GetFileTypeCount(ref Int32 count);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_GetFileTypeName")]
        public static extern Int32 CmOCRSDK_GetFileTypeName(Int32 index, StringBuilder cfileType);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_AddFileToRecognizeList")]
        public static extern Int32 CmOCRSDK_AddFileToRecognizeList(String filePath);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_ConvertToFile")]
        public static extern Int32 CmOCRSDK_ConvertToFile(String filePath, String language);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_DetectOrientation")]
        public static extern Int32 CmOCRSDK_DetectOrientation(String srcfilePath, String desfilePath, String language);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_IsProgressBarAvailabel")]
        public static extern Int32 CmOCRSDK_IsProgressBarAvailabel(ref Boolean availabel);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_RegProgressBarCallBack")]
        public static extern Int32 CmOCRSDK_RegProgressBarCallBack(ProgressCallBackHandler callbackFun);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_CancelProcess")]
        public static extern Int32 CmOCRSDK_CancelProcess();

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_RecBarcode")]
        public static extern Int32 CmOCRSDK_RecBarcode(Int32 index, String srcfilePath, StringBuilder strText, Int32 strTextLen);

        [DllImport(OCRSDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, EntryPoint = "CmOCRSDK_SetPreprocessingParameters")]
        public static extern Int32 CmOCRSDK_SetPreprocessingParameters(Boolean bDeskew, Boolean bDetectTextOrientation, Boolean bSmoothColorImage, Boolean bUseFixedThreshold, Int32 ucThreshold, Boolean bPerspectiveCorrection);
    }
}

/*
 * Declares Cdecl P/Invoke entry points into a native image library, all loaded from one relative
 * DLL path. Images travel as raw IntPtr values: a load call turns a pointer into an image pointer,
 * then enhancement, thresholding, cropping, resizing, book-page stretching, colour and
 * rectangle-detection calls take those pointers, and save, show and release calls finish with
 * them. Some functions return a new pointer, others a bool status or nothing, and the caller
 * decides when each pointer is passed to the release call. Optional parameters are C# defaults
 * compiled into each call site.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
namespace SyteVia.Services
{
    internal class CmImageHelper
    {
        /// <summary>
        /// Every import below loads from this one relative path, so moving the DLL affects all of
        /// them at once.
        /// </summary>
        const string CMI_DLL_PATH = "../HLD/Image/CmImage.dll";

        /// <summary>
        /// The calling convention must match how the native export was built, or the stack is left
        /// unbalanced after the call.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvEnhancement3In1(IntPtr image, int type = 10, bool prm = true);

        /// <summary>
        /// Takes a raw IntPtr, so converting the managed input into native memory and freeing that
        /// memory afterwards are up to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvLoadImage(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvGrayStyle (IntPtr ptr);

        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvAdaptiveThreshold(IntPtr ptr);

        /// <summary>
        /// The threshold defaults to 128 when the caller omits it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvThreshold(IntPtr src, int nThreshold = 128);

        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvHalftone(IntPtr src, int nColorChannel = 3, int nFilterMatrix = 0, int nEdgeThreshold = 70, int nFilterThreshold = 40);

        /// <summary>
        /// A bool return uses default marshaling as a 4-byte Win32 BOOL, nonzero meaning true. The
        /// path arrives as an IntPtr, so the caller allocates and frees the native string; x and y
        /// default to 96.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvSaveImage(IntPtr path, IntPtr image, int x = 96, int y = 96);

        /// <summary>
        /// Returns nothing, so managed code cannot tell whether the release succeeded.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mcvReleaseImage1(IntPtr obj);

        /// <summary>
        /// 拉伸删除指头
        /// </summary>
        /// <param name="limitScope">限定值,值越小范围越小,建议删除手指的范围为-1或者100;取消手指的范围为20或50</param>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvBook_RemoveFiger(IntPtr image,int left ,
            int top, 
            int right,
            int bottom, 
            int limitScope = 100,
            int r = -1, int g = -1, int b = -1);

        /// <summary>
        /// 毛玻璃暖色调增强效果
        /// </summary>
        /// <param name="offSetNum">对齐基准线位置取值不同会导致拉伸效果不好,有些去5不好,8有可能也会出现图像变形</param>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvBookStretch_GlassPlate(IntPtr image,bool isRightPage = true, int offSetNum = 140);

        /// <summary>
        /// 亮度平衡
        /// </summary>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvBrightBalance(IntPtr image);
         
        /// <summary>
        /// 去除红色
        /// </summary>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvRemoveRED(IntPtr image);

        /// <summary>
        /// The MPoint array is marshaled as a pointer to its first element, and no length is passed
        /// with it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvKeystoneCorrection(IntPtr image, MPoint[] points);
        /// <summary>
        /// The ref float passes a pointer, so native code can write the angle back into the
        /// caller's variable. The points buffer is a raw pointer that the caller allocates and
        /// reads.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvDetectRect(IntPtr image, ref float angle, IntPtr points);

        /// <summary>
        /// The rectangle array is a caller-owned buffer passed as a raw pointer; its size is not
        /// passed.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvDetectRectMultiForScanner2(IntPtr image, IntPtr ptMRectRArray);

        [System.Runtime.InteropServices.DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvDetectRectMultiForScannerBeta2(IntPtr image, IntPtr ptMRectRArray);

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvFillBorder(IntPtr image, int offsetNum = 4, int mappingScope = -1, int isColorFill = -1, int nR = 255, int nG = 255, int nB = 255);

        /// <summary>
        /// MRect is passed by value here, whereas mcvCutR and mcvCutR2 take the rectangle through a
        /// pointer.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvCut(IntPtr image, MRect rect);

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvCutR(IntPtr image, IntPtr rect);

        /// <summary>
        /// radio defaults to 0 and type to 1 when omitted.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvResize(IntPtr image, int width, int height, float radio = 0, int type = 1);

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvCutR2(IntPtr image, IntPtr rect);

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mcvShowImage(IntPtr ptr);

        /// <summary>
        /// Returns a plain int rather than a status bool, handed to the caller unchanged.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern int mcvBookStretch_JudgeAndSplit(IntPtr image, int type);

        /// <summary>
        /// The bookInfo pointer has the same form as the info argument of mcvBookStretch_Stretch
        /// and mcvBookStretch_CalculateEdge; the caller owns that memory across the calls.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvBookStretch_EnsureCurve(IntPtr image, IntPtr bookInfo, int type, bool isColorEdge= false);

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvBookStretch_Stretch(IntPtr image, IntPtr info, int type);

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvBookStretch_CalculateEdge(IntPtr info);

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvPSEffect(IntPtr info, int type);


        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvColorEnhance(IntPtr image,int type = -1);

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvGetImageData(IntPtr src);

        /// <summary>
        /// Arguments are matched by position and width, so the double and int order here must match
        /// the native signature exactly.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool mcvLuminanceContrast(IntPtr image,
            double dContrast = 100,
            int nLuminance = 100);
        /// <summary>
        /// Defaults are color 0, hue 180, saturation 100 and brightness 100.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvImgAdjust(IntPtr image,
            int color = 0,
            int hue = 180,
            int saturation = 100,
            int brightness = 100);

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvColorBlance(IntPtr src,
            int KR, int KG, int KB
          );

        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvShadowHighlight(IntPtr src,
            int amount, int saturation
         );

        /// <summary>
        /// Returns nothing, so there is no status or new pointer to check after the call.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mcvColorDropout(IntPtr src,
           int indexOfHue,  int scopeRadius
                );

        /// <summary>
        /// Returns a separate pointer from its input, which the caller then tracks on its own.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvClone(IntPtr src);

        /// <summary>
        /// The lookup table goes across as a pointer to its first element, with no length passed
        /// alongside it.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern void mcvCurvesAdjustment(IntPtr src, 
            int[] lookupTableArray,int nColorType);

        /// <summary>
        /// fGmax and fGmin are passed as 4-byte floats, each defaulting to 1.0.
        /// </summary>
        [DllImport(CMI_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mcvAdjustLevelAutoUnis(IntPtr src, 
            int maxValue = 255, int minValue = 0, float fGmax = 1.0f,float fGmin = 1.0f);
    }
}

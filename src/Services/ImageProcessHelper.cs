/*
 * Wraps a native image library in static helpers that pass images across the managed boundary as
 * IntPtr handles. The helpers load and save by path, resize, convert to gray, threshold, detect
 * and cut rectangles, and copy images into WPF bitmaps. Process and PreviewProcess first clone or
 * cut the source and then chain native steps on that copy. Each step that returns a new image
 * releases the one it replaces, so only the final handle survives. The source handle passed in is
 * neither changed nor released by them, and the caller is left to release the result with
 * ReleaseImage.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SyteVia.Services
{
    class ImageProcessHelper
    {
        /// <summary>
        /// Marshals the path as an ANSI string in unmanaged memory and frees it right after the
        /// native load; a failed load yields IntPtr.Zero.
        /// </summary>
        public static IntPtr LoadImage(string imagePath)
        {
            IntPtr ptrSrc = IntPtr.Zero;
            IntPtr strImagePath = Marshal.StringToHGlobalAnsi(imagePath);
            ptrSrc = CmImageHelper.mcvLoadImage(strImagePath);
            Marshal.FreeHGlobal(strImagePath);
            if (ptrSrc != IntPtr.Zero)
            {
                return ptrSrc;
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Writes ptrSrc to imagePath at the given resolution, 96 by 96 unless stated otherwise;
        /// the ANSI path buffer is freed before the native result is returned.
        /// </summary>
        public static bool SaveImage(string imagePath, IntPtr ptrSrc, int nDpiX = 96, int nDpiY = 96)
        {
            IntPtr strImagePath = Marshal.StringToHGlobalAnsi(imagePath);
            bool isSaved = CmImageHelper.mcvSaveImage(strImagePath, ptrSrc, nDpiX, nDpiY);
            Marshal.FreeHGlobal(strImagePath);
            return isSaved;
        }
        public static IntPtr ResizeImage(IntPtr ptrSrc, float fRadiio = 0.5f)
        {
            // 对 缩略 图 再次 进行 处理;
            IntPtr ptrPreview = IntPtr.Zero;
            // Passes zero target sizes together with the ratio, which defaults to 0.5. The source
            // handle is not released here, so the caller owns both the source and the result.
            ptrPreview = CmImageHelper.mcvResize(ptrSrc, 0, 0, fRadiio, 0);

            if (ptrPreview != IntPtr.Zero)
            {
                return ptrPreview;
            }
            return IntPtr.Zero;

        }
        /// <summary>
        /// A null handle short-circuits to IntPtr.Zero instead of reaching the native call;
        /// otherwise the native result is returned as is.
        /// </summary>
        public static IntPtr GrayStyle(IntPtr ptrSrc)
        {
            if (ptrSrc == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            return CmImageHelper.mcvGrayStyle(ptrSrc);
        }

        /// <summary>
        /// Uses the same guard as GrayStyle: IntPtr.Zero in gives IntPtr.Zero out.
        /// </summary>
        public static IntPtr AdaptiveThreshold(IntPtr ptrSrc)
        {
            if (ptrSrc == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            return CmImageHelper.mcvAdaptiveThreshold(ptrSrc);

        }

        /// <summary>
        /// A handle of IntPtr.Zero is ignored, so a failed result can be passed in without a prior
        /// check.
        /// </summary>
        public static void ReleaseImage(IntPtr ptrSrc)
        {
            if (ptrSrc != IntPtr.Zero)
            {
                CmImageHelper.mcvReleaseImage1(ptrSrc);
                ptrSrc = IntPtr.Zero;
            }
        }

        /// <summary>
        /// 将 ptrSrc 中 的 内容 绘制 到 传入 的 imageSource 上（不能写入时换成新建的位图）;
        /// </summary>
        public static void GetImage(ref ImageSource imageSource, IntPtr ptrSrc)
        {
            // When ptrSrc is IntPtr.Zero nothing happens and imageSource stays as it was.
            if (ptrSrc != IntPtr.Zero)
            {
                // The native image header supplies the size, the channel count and the row stride
                // WidthStep.
                MImage mImageSrc = (MImage)Marshal.PtrToStructure(ptrSrc, typeof(MImage));
                int nWidth = mImageSrc.Width;
                int nHeight = mImageSrc.Height;
                int nWidthStep = mImageSrc.WidthStep;
                int nNChanel = mImageSrc.Channel;

                // One channel maps to Gray8; any other channel count is treated as three-byte
                // Bgr24.
                PixelFormat pixelFormat = PixelFormats.Bgr24;
                if (mImageSrc.Channel == 1)
                {
                    pixelFormat = PixelFormats.Gray8;
                }

                // 不 存在 和 大小 不一致 或者 格式 不一样 ==》 创建 新 的;
                WriteableBitmap writeableBitmap = imageSource as WriteableBitmap;
                // Bitmaps created here use 96 dpi, so their Width and Height in device-independent
                // units equal pixel counts and can be compared with the native size.
                if (writeableBitmap == null
                    || ((writeableBitmap.Width != nWidth || writeableBitmap.Height != nHeight) || writeableBitmap.Format != pixelFormat))
                {
                    writeableBitmap = new WriteableBitmap(nWidth, nHeight, 96, 96, pixelFormat, null);
                    imageSource = writeableBitmap;
                }

                Int32Rect formatConvertedRect = new Int32Rect(0, 0, nWidth, nHeight);
                // The staging buffer holds WidthStep bytes for every row.
                int formatStride = mImageSrc.WidthStep * nHeight;
                IntPtr destinationPointer = CmImageHelper.mcvGetImageData(ptrSrc);
                Byte[] rgbValues = new Byte[formatStride];
                // Source rows are read as packed Width times Channel bytes; for a 3-channel image
                // 101 pixels wide that is 303 bytes per row.
                int cvStride = mImageSrc.Width * nNChanel;

                for (int h = 0; h < nHeight; h++)
                {
                    // Row h is read at h times cvStride and written at h times WidthStep. With a
                    // WidthStep of 304 and a cvStride of 303, each buffer row ends in one
                    // untouched zero byte that WritePixels treats as padding.
                    Marshal.Copy(destinationPointer + h * cvStride, rgbValues, h * nWidthStep, cvStride);

                }

                // WritePixels uses WidthStep as the stride, matching the layout the loop built.
                writeableBitmap.WritePixels(formatConvertedRect, rgbValues, nWidthStep, 0);
            }
        }

        /// <summary>
        /// Performs the same conversion as the ref overload, but always allocates a new bitmap and
        /// returns null for a null handle.
        /// </summary>
        public static ImageSource GetImage(IntPtr ptrSrc)
        {

            if (ptrSrc != IntPtr.Zero)
            {
                MImage mImageSrc = (MImage)Marshal.PtrToStructure(ptrSrc, typeof(MImage));
                int nWidth = mImageSrc.Width;
                int nHeight = mImageSrc.Height;
                int nWidthStep = mImageSrc.WidthStep;
                int nNChanel = mImageSrc.Channel;

                PixelFormat pixelFormat = PixelFormats.Bgr24;
                if (mImageSrc.Channel == 1)
                {
                    pixelFormat = PixelFormats.Gray8;
                }

                ImageSource imageSource = new WriteableBitmap(nWidth, nHeight, 96, 96, pixelFormat, null);

                Int32Rect formatConvertedRect = new Int32Rect(0, 0, nWidth, nHeight);
                int formatStride = mImageSrc.WidthStep * nHeight;
                IntPtr destinationPointer = CmImageHelper.mcvGetImageData(ptrSrc);
                Byte[] rgbValues = new Byte[formatStride];
                int cvStride = mImageSrc.Width * nNChanel;

                for (int h = 0; h < nHeight; h++)
                {
                    Marshal.Copy(destinationPointer + h * cvStride, rgbValues, h * nWidthStep, cvStride);

                }

                (imageSource as WriteableBitmap).WritePixels(formatConvertedRect, rgbValues, nWidthStep, 0);

                return imageSource;
            }
            return null;
        }
        public static MRectRArray DetectRect(IntPtr ptrSrc)
        {
            // 结构体 信息 获取 
            MRectRArray mRectRArray = new MRectRArray();
            // An empty MRectRArray is copied into an unmanaged buffer of its marshalled size for
            // the native detector to fill, then read back. The buffer is freed just before
            // returning.
            IntPtr pSrc = Marshal.AllocHGlobal(Marshal.SizeOf(mRectRArray));
            Marshal.StructureToPtr(mRectRArray, pSrc, false);

            CmImageHelper.mcvDetectRectMultiForScannerBeta2(ptrSrc, pSrc);
            mRectRArray = (MRectRArray)Marshal.PtrToStructure(pSrc, typeof(MRectRArray));
            // The image size is read only to clamp the detected corners.
            MImage mImageSrc = (MImage)Marshal.PtrToStructure(ptrSrc, typeof(MImage));
            int nWidth = mImageSrc.Width;
            int nHeight = mImageSrc.Height;
            if (mRectRArray.m_nCount > 0)
            {
                for (int i = 0; i < mRectRArray.m_nCount; i++)
                {
                    for (int h = 0; h < 4; h++)
                    {
                        // Each of the four corners of every detected rectangle is clamped into the
                        // image. An X of -3 becomes 0, and with a width of 1000 an X of 1000
                        // becomes 999; Y is handled the same way against the height.
                        mRectRArray.m_rectR[i].Points[h].X = mRectRArray.m_rectR[i].Points[h].X < 0 ? 0 : mRectRArray.m_rectR[i].Points[h].X;
                        mRectRArray.m_rectR[i].Points[h].Y = mRectRArray.m_rectR[i].Points[h].Y < 0 ? 0 : mRectRArray.m_rectR[i].Points[h].Y;

                        mRectRArray.m_rectR[i].Points[h].X = mRectRArray.m_rectR[i].Points[h].X >= nWidth ? nWidth - 1 : mRectRArray.m_rectR[i].Points[h].X;
                        mRectRArray.m_rectR[i].Points[h].Y = mRectRArray.m_rectR[i].Points[h].Y >= nHeight ? nHeight - 1 : mRectRArray.m_rectR[i].Points[h].Y;
                    }
                }

            }
            Marshal.FreeHGlobal(pSrc);
            return mRectRArray;
        }

        public static IntPtr CutR(IntPtr ptrSrc, IntPtr rectR)
        {
            return CmImageHelper.mcvCutR2(ptrSrc, rectR);

        }

        /// <summary>
        /// Turns a four-corner rectangle into an axis-aligned Rect in paper units. It takes the
        /// bounding box of the corners and scales it by paper size over image size.
        /// </summary>
        public static Rect ConvertRect(IntPtr ptrSrc, MRectR rectR, double dPaperSizeW, double dPaperSizeH)
        {
            MImage mImageSrc = (MImage)Marshal.PtrToStructure(ptrSrc, typeof(MImage));
            int nWidth = mImageSrc.Width;
            int nHeight = mImageSrc.Height;

            // Minimums start at the image size and maximums at zero, so the corners replace them
            // as they are scanned.
            double fMinX = nWidth;
            double fMinY = nHeight;
            double fMaxX = 0;
            double fMaxY = 0;

            Point[] points = new Point[4];
            // points is used only for its length, 4, the number of corners read from rectR.
            for (int i = 0; i < points.Length; i++)
            {
                fMinX = fMinX > rectR.Points[i].X ? rectR.Points[i].X : fMinX;
                fMinY = fMinY > rectR.Points[i].Y ? rectR.Points[i].Y : fMinY;
                fMaxX = fMaxX < rectR.Points[i].X ? rectR.Points[i].X : fMaxX;
                fMaxY = fMaxY < rectR.Points[i].Y ? rectR.Points[i].Y : fMaxY;


            }

            // 比例 计算
            double dRectDX = (fMinX / nWidth) * dPaperSizeW;
            // For example, corners spanning X 250 to 750 in an image 1000 wide, on paper 210 wide,
            // give 52.5 to 157.5.
            double dRectDY = (fMinY / nHeight) * dPaperSizeH;
            double dRectDX2 = (fMaxX / nWidth) * dPaperSizeW;
            double dRectDY2 = (fMaxY / nHeight) * dPaperSizeH;

            // Left and top are clamped at zero and right and bottom at one less than the paper
            // size, before width and height are taken as differences.
            dRectDX = dRectDX < 0 ? 0 : dRectDX;
            dRectDY = dRectDY < 0 ? 0 : dRectDY;
            dRectDX2 = dRectDX2 >= dPaperSizeW ? dPaperSizeW - 1 : dRectDX2;
            dRectDY2 = dRectDY2 >= dPaperSizeH ? dPaperSizeH - 1 : dRectDY2;
            return new Rect(dRectDX, dRectDY, dRectDX2 - dRectDX, dRectDY2 - dRectDY);
        }
        /// <summary>
        /// With all four bounds zero, processing works on a full clone. Otherwise it works on a cut
        /// of the region, with the bounds truncated to integers.
        /// </summary>
        public static IntPtr Process(IntPtr ptrSrc, SyteVia.Models.RectParameterModel rectParameter, double dLeft = 0, double dTop = 0, double dWidth = 0, double dHeight = 0)
        {
            if (ptrSrc == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            IntPtr ptrAdjustInter = IntPtr.Zero;
            if (dLeft == 0 && dTop == 0 && dWidth == 0 && dHeight == 0)
            {
                ptrAdjustInter = CmImageHelper.mcvClone(ptrSrc);
            }
            else
            {
                MRect rectDetect = new MRect();
                rectDetect.Left = (int)dLeft;
                rectDetect.Top = (int)dTop;
                rectDetect.Right = (int)(dLeft + dWidth);
                rectDetect.Bottom = (int)(dTop + dHeight);
                ptrAdjustInter = CmImageHelper.mcvCut(ptrSrc, rectDetect);
            }

            SyteVia.Models.SharedRectParameterModel sharedRectParameter = rectParameter.SharedRectParameterModel;

            // Scan model 3 is resolved to MultiColorShowType, so the branches below see only that
            // value. A model outside 0, 1 and 2 returns the copy without adjustment.
            int nScanModel = sharedRectParameter.ScanModel;
            if (nScanModel == 3)
            {// 彩灰黑
                nScanModel = sharedRectParameter.MultiColorShowType;
            }
            if (nScanModel == 0)
            {// 彩色

                // 饱和度 
                if (rectParameter.Hue != 0 || rectParameter.Saturation != 0)
                {
                    // Hue -100, 0 and 100 become 0, 180 and 360. Saturation is shifted by 100, so
                    // 0 is passed as 100, and the last amount is fixed at 100.
                    IntPtr ptrAdjustHue = CmImageHelper.mcvImgAdjust(ptrAdjustInter
                        , 0
                        , (int)((rectParameter.Hue + 100) * 1.8)
                        , (int)(rectParameter.Saturation + 100)
                        , 100);
                    // The adjusted result is a new image, so the previous one is released and
                    // replaced; the same swap follows every step that returns a handle.
                    CmImageHelper.mcvReleaseImage1(ptrAdjustInter);
                    ptrAdjustInter = ptrAdjustHue;
                }
                // 彩色 平衡
                if (rectParameter.ColorBalanceCyanRed != 0 || rectParameter.ColorBalanceMagentaGreen != 0 || rectParameter.ColorBalanceYellowBlue != 0)
                {
                    // Each of the three balance values is shifted by 100, so a setting of 0 is
                    // passed as 100.
                    IntPtr ptrAdjustBlance = (CmImageHelper.mcvColorBlance(ptrAdjustInter, (int)(rectParameter.ColorBalanceCyanRed + 100)
                        , (int)(rectParameter.ColorBalanceMagentaGreen + 100)
                        , (int)(rectParameter.ColorBalanceYellowBlue + 100)));
                    CmImageHelper.mcvReleaseImage1(ptrAdjustInter);
                    ptrAdjustInter = ptrAdjustBlance;
                }
            }
            if (nScanModel == 0 || nScanModel == 1)
            {// 彩色、灰度
                // 亮度 对比度设置

                // 对比度 亮度
                if (rectParameter.Brightness != 0 || rectParameter.Contrast != 0)
                {
                    // Adjusts in place, so no release or swap follows; contrast and brightness are
                    // both shifted by 100.
                    CmImageHelper.mcvLuminanceContrast(ptrAdjustInter, rectParameter.Contrast + 100, (int)rectParameter.Brightness + 100);
                }
                if (rectParameter.Shadows != 0 || rectParameter.Highlight != 0)
                {
                    IntPtr ptrShadowHighlight = CmImageHelper.mcvShadowHighlight(ptrAdjustInter, (int)rectParameter.Shadows, (int)rectParameter.Highlight);
                    CmImageHelper.mcvReleaseImage1(ptrAdjustInter);
                    ptrAdjustInter = ptrShadowHighlight;
                }

                // 曲线
                if (rectParameter.CurveTpye == 0)
                {   // rgb
                    // Curves are applied in place with channel ids 0 to 3, and any curve still in
                    // its initial state is skipped. CurveTpye 0 applies the combined curve and all
                    // three channel curves, while 1, 2 or 3 applies only the red, green or blue
                    // curve.
                    if (!SyteVia.Models.RectParameterModel.IsInitialCurve(rectParameter.CurveRGB))
                    {
                        CmImageHelper.mcvCurvesAdjustment(ptrAdjustInter, rectParameter.CurveRGB, 0);
                    }

                }
                if (rectParameter.CurveTpye == 0 || rectParameter.CurveTpye == 1)
                {// r
                    if (!SyteVia.Models.RectParameterModel.IsInitialCurve(rectParameter.CurveR))
                    {
                        CmImageHelper.mcvCurvesAdjustment(ptrAdjustInter, rectParameter.CurveR, 1);
                    }

                }
                if (rectParameter.CurveTpye == 0 || rectParameter.CurveTpye == 2)
                {// g
                    if (!SyteVia.Models.RectParameterModel.IsInitialCurve(rectParameter.CurveG))
                    {
                        CmImageHelper.mcvCurvesAdjustment(ptrAdjustInter, rectParameter.CurveG, 2);
                    }

                }
                if (rectParameter.CurveTpye == 0 || rectParameter.CurveTpye == 3)
                {// b
                    if (!SyteVia.Models.RectParameterModel.IsInitialCurve(rectParameter.CurveB))
                    {
                        CmImageHelper.mcvCurvesAdjustment(ptrAdjustInter, rectParameter.CurveB, 3);
                    }
                }
            }
            if (nScanModel == 1 || nScanModel == 2)
            {// 灰度、黑白
                // 去除 颜色 滤除 值 设置
                if (rectParameter.ColorDropoutFilterThreshold != 0)
                {
                    // Colour dropout runs in place for gray and black-and-white. SelectColor 0, 1
                    // and 2 map to 0, 120 and 240, any other value maps to 0, and the threshold is
                    // scaled by 1.8.
                    int nUnis = 0;
                    switch (rectParameter.SelectColor)
                    {
                        case 0:
                            nUnis = 0;
                            break;
                        case 1:
                            nUnis = 120;
                            break;
                        case 2:
                            nUnis = 240;
                            break;
                    }
                    CmImageHelper.mcvColorDropout(ptrAdjustInter, nUnis, (int)(rectParameter.ColorDropoutFilterThreshold * 1.8));
                }
            }
            if (nScanModel == 1)
            {//灰度
                // Gray mode ends with this conversion, after the brightness, curve and dropout
                // steps above have run.
                IntPtr ptrGray = CmImageHelper.mcvGrayStyle(ptrAdjustInter);
                CmImageHelper.mcvReleaseImage1(ptrAdjustInter);
                ptrAdjustInter = ptrGray;

            }
            else if (nScanModel == 2)
            {// 黑白
                IntPtr ptrAdjustBlackWhite = IntPtr.Zero;
                // 转换 方式
                switch (rectParameter.ConversionMethod)
                {
                    // ConversionMethod 0 uses the adaptive threshold, 1 a fixed level and 2
                    // halftone; any other value leaves the image unconverted.
                    case 0:
                        {
                            ptrAdjustBlackWhite = CmImageHelper.mcvAdaptiveThreshold(ptrAdjustInter);
                            CmImageHelper.mcvReleaseImage1(ptrAdjustInter);
                            ptrAdjustInter = ptrAdjustBlackWhite;
                        }
                        break;
                    case 1:
                        {
                            // FilterThresholds -100, 0 and 100 give levels 0, 127 and 255.
                            int nL = (int)((rectParameter.FilterThresholds + 100) * 1.275);
                            ptrAdjustBlackWhite = CmImageHelper.mcvThreshold(ptrAdjustInter, nL);
                            CmImageHelper.mcvReleaseImage1(ptrAdjustInter);
                            ptrAdjustInter = ptrAdjustBlackWhite;
                        }
                        break;
                    case 2:
                        {
                            // EdgeRefinement is scaled by 2.55, so 100 becomes 255; the other
                            // arguments are fixed.
                            ptrAdjustBlackWhite = CmImageHelper.mcvHalftone(ptrAdjustInter
                                , 3
                                , rectParameter.HalftonePattem
                                , (int)(rectParameter.EdgeRefinement * 2.55)
                                , 40);
                            CmImageHelper.mcvReleaseImage1(ptrAdjustInter);
                            ptrAdjustInter = ptrAdjustBlackWhite;
                        }
                        break;

                }
            }

            return ptrAdjustInter;


        }

        /// <summary>
        /// Builds a preview copy from a clone of the source. OriginalType 1 or 2 applies a fixed
        /// contrast and brightness pair. When IsAutoLevel is set, an automatic level step follows,
        /// and its result replaces and releases the clone.
        /// </summary>
        public static IntPtr PreviewProcess(IntPtr ptrSrc, SyteVia.Models.RectParameterModel rectParameter)
        {
            if (ptrSrc == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }
            IntPtr ptrPreview = CmImageHelper.mcvClone(ptrSrc);
            switch (rectParameter.SharedRectParameterModel.OriginalType)
            {
                case 1:
                    {// 改善 文字
                        // Both presets adjust the clone in place, with contrast before brightness
                        // as in Process.
                        CmImageHelper.mcvLuminanceContrast(ptrPreview, 125, 70);
                    }
                    break;
                case 2:
                    {
                        // 改善 照片
                        CmImageHelper.mcvLuminanceContrast(ptrPreview, 120, 80);
                    }
                    break;
                // Type 0 and any unknown type leave the clone unchanged.
                case 0:
                default:
                    break;
            }

            if (rectParameter.SharedRectParameterModel.CurrentScanModelRectParameterModel.IsAutoLevel)
            {
                IntPtr ptrAlu = CmImageHelper.mcvAdjustLevelAutoUnis(ptrPreview, 255, 0, 1, 1);
                CmImageHelper.mcvReleaseImage1(ptrPreview);
                ptrPreview = ptrAlu;
            }



            return ptrPreview;
        }

    }
}

/*
 * Plain data layouts for exchanging values with native code: a scanner parameter snapshot, a
 * COPYDATASTRUCT-shaped payload, a command message with an inline string, and image and geometry
 * records. Structs without a layout attribute still default to sequential layout in C#, so field
 * order is the native order. Fixed-size arrays marshal inline with exactly SizeConst elements, and
 * separate count fields sit beside them.
 */
using System;
using System.Runtime.InteropServices;

namespace SyteVia.Services
{
    #region Define structure and enums

    public enum COLORFILTER : int
    {
        COLORFILTER_NO = 0,
        COLORFILTER_R = 1,
        COLORFILTER_G = 2,
        COLORFILTER_B = 3
    }

    /// <summary>
    /// Each bool field marshals as a 4-byte BOOL, so this struct's native size counts 4 bytes per
    /// flag.
    /// </summary>
    public struct TWAIN_SUPPPRTED_PARAMETER
    {
        public int nSupportedSizes;
        public float fLeft;
        public float fTop;
        public float fRight;
        public float fBottom;
        public bool bAutoBright;
        public int nBrightness;
        public int nContrast;
        public int nThreshold;
        public int nPixelType;
        public float fXResolution;
        public float fYResolution;
        public int nRotation;

        public bool bFeeder;
        public bool bFeederEnabled;
        public bool bDuplex;
        public bool bDuplexEnabled;

        public bool bAutoMaticDeskew;
        public bool bAutoMaticBorderDetection;

        public bool bEnableDSUIOnly;
    }

    /// <summary>
    /// Mirrors the Win32 COPYDATASTRUCT used with WM_COPYDATA. cbData is the byte length of the
    /// block that lpData points to.
    /// </summary>
    public struct CopyDataStruc
    {
        public UIntPtr dwData;
        public uint cbData;
        public IntPtr lpData;
    }

    /// <summary>
    /// With the Unicode charset, szParameter is stored inline as 260 UTF-16 characters (520 bytes).
    /// Together with the 4-byte nCmd, that makes 524 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct HMX_TWAINDS_MESSAGE
    {
        public int nCmd;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szParameter;
    }

    #endregion

    #region ReScanSDK's surroundings

    /// <summary>
    /// Data is a raw pointer and the struct holds no buffer of its own, so the pixel memory's
    /// lifetime is managed outside this struct.
    /// </summary>
    public struct MImage
    {
        [MarshalAs(UnmanagedType.I4)]
        public int Width;
        [MarshalAs(UnmanagedType.I4)]
        public int Height;
        [MarshalAs(UnmanagedType.I4)]
        public int Channel;
        [MarshalAs(UnmanagedType.I4)]
        public int WidthStep;
        public IntPtr Data;
    }

    public struct MRect
    {
        [MarshalAs(UnmanagedType.I4)]
        public int Left;
        [MarshalAs(UnmanagedType.I4)]
        public int Top;
        [MarshalAs(UnmanagedType.I4)]
        public int Right;
        [MarshalAs(UnmanagedType.I4)]
        public int Bottom;
    }

    public struct MPoint
    {
        [MarshalAs(UnmanagedType.I4)]
        public int X;
        [MarshalAs(UnmanagedType.I4)]
        public int Y;
    }

    public struct MRectR
    {
        /// <summary>
        /// This must be allocated with 4 elements before being marshalled, because the native side
        /// reads exactly 4 inline points.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
        public MPoint[] Points;
    }

    public struct MRectRArray
    {
        /// <summary>
        /// 100 entries × 4 points × 8 bytes place 3200 bytes before m_nCount in the native layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100, ArraySubType = UnmanagedType.Struct)]
        public MRectR[] m_rectR;
        public int m_nCount;
    }

    public struct MBookInfo
    {
        /// <summary>
        /// Each 5000-point array is 40,000 bytes inline. With the two 30-point arrays (240 bytes
        /// each) and four counts, the struct totals 80,496 bytes, so copying it by value is costly.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000)]
        public MPoint[] Top;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5000)]
        public MPoint[] Bottom;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public MPoint[] ControlTop;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public MPoint[] ControlBottom;

        [MarshalAs(UnmanagedType.I4)]
        public int TopCount;
        [MarshalAs(UnmanagedType.I4)]
        public int TopControlCount;
        [MarshalAs(UnmanagedType.I4)]
        public int BottomCount;
        [MarshalAs(UnmanagedType.I4)]
        public int BottomControlCount;
    }

    #endregion
}

/*
 * Gets the large shell icon for a path through shell32's SHGetFileInfo, copies it into a managed
 * Icon and frees the native handle. Transformation turns that Icon into a WPF ImageSource, and
 * null passes through both steps, so a failed lookup yields a null image. GetMspaintPath only
 * joins a file name onto the system folder and does not check that the file exists.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace IxneLia_TWAIN.Services
{
    #region Struct and Enums

    /// <summary>
    /// These values are OR-ed into uFlags. SHGFI_LARGEICON is 0, so adding it leaves the flags
    /// unchanged and the large size comes from the default.
    /// </summary>
    public enum SHGFI : int
    {
        SHGFI_ICON = 0x100,
        SHGFI_LARGEICON = 0x0,
        SHGFI_USEFILEATTRIBUTES = 0x10
    }

    /// <summary>
    /// The Unicode charset matches the wide shell entry point. The fixed buffers of 260 and 80
    /// characters match the native SHFILEINFOW layout, so Marshal.SizeOf gives the size shell32
    /// expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SHFILEINFO
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    #endregion

    /// <summary>
    /// 获取文件夹或程序的系统图标
    /// </summary>
    public static class GetSystemIcon
    {
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        public static System.Drawing.Icon GetDirectoryIcon(string path)
        {
            SHFILEINFO info = new SHFILEINFO();
            // The return value is ignored, and success is judged only by whether hIcon was filled
            // in.
            SHGetFileInfo(path, 0, ref info, (uint)Marshal.SizeOf(info), (uint)(SHGFI.SHGFI_ICON | SHGFI.SHGFI_LARGEICON));
            if (info.hIcon == IntPtr.Zero)
            {
                return null;
            }
            // Icon.FromHandle does not own the handle, so a clone is taken before DestroyIcon
            // frees the native icon on the next line.
            System.Drawing.Icon icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(info.hIcon).Clone();
            DestroyIcon(info.hIcon);
            return icon;
        }

        public static ImageSource Transformation(System.Drawing.Icon icon)
        {
            if (icon == null)
            {
                return null;
            }
            // Int32Rect.Empty takes the whole icon, and FromEmptyOptions keeps its native pixel
            // size.
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        public static string GetMspaintPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "mspaint.exe");
        }
    }
}

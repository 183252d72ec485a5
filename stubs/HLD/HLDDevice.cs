// Stand-in for the scanner (the HLD device layer). A device is not rebuilt: this plain stand-in
// "scans" the page image page.png kept in the scanner model's folder HLD\MLD\<model> (beside the
// app's folder, where the login window lists the models): the requested area of the bed at the
// requested resolution, in colour, grey or black-and-white, written to the file name it is given
// in the format that its extension asks for (PNG, JPEG, else BMP). The processing that the real device does on tagIMAGEPARAMETERS is not rebuilt.
// It stands for the one scanner that is connected: when no model is named (SyteVia started as the
// TWAIN data source's interface skips the login window), it uses the first model folder of HLD\MLD.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using SyteVia.Models;

namespace SyteVia.Services
{
    public static class HLDDevice
    {
        /// <summary>
        /// 每边最多的像素
        /// </summary>
        public const int MAXPIXELS = 30000;

        public static string GetPageImagePath(string scannerType)
        {
            string modelsDirectory = Path.Combine(Directory.GetParent(Environment.CurrentDirectory).FullName, "HLD", "MLD");
            if (string.IsNullOrEmpty(scannerType) && Directory.Exists(modelsDirectory))
            {
                scannerType = new DirectoryInfo(modelsDirectory).GetDirectories("*").Select(d => d.Name).FirstOrDefault();
            }
            return Path.Combine(modelsDirectory, scannerType ?? "", "page.png");
        }

        /// <summary>
        /// 扫描 parameter 指定的区域（英寸）、分辨率与模式（0 彩色，1 灰度，2 黑白），保存为 fileName；扫描仪不应答时返回 false
        /// </summary>
        public static bool Scan(string scannerType, tagIMAGEPARAMETERS parameter, string fileName)
        {
            string pagePath = GetPageImagePath(scannerType);
            if (!File.Exists(pagePath))
            {
                return false;
            }
            BitmapSource page;
            using (FileStream stream = new FileStream(pagePath, FileMode.Open, FileAccess.Read))
            {
                page = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            }

            tagPOINTPARAM area = parameter.pointParamPaper;
            double left = Math.Min(Math.Min(area.dX1, area.dX2), Math.Min(area.dX3, area.dX4));
            double top = Math.Min(Math.Min(area.dY1, area.dY2), Math.Min(area.dY3, area.dY4));
            double right = Math.Max(Math.Max(area.dX1, area.dX2), Math.Max(area.dX3, area.dX4));
            double bottom = Math.Max(Math.Max(area.dY1, area.dY2), Math.Max(area.dY3, area.dY4));
            double pixelsPerInchX = page.PixelWidth / PaperSizeModel.MaxWidth;
            double pixelsPerInchY = page.PixelHeight / PaperSizeModel.MaxHeight;
            Int32Rect crop = new Int32Rect((int)(left * pixelsPerInchX), (int)(top * pixelsPerInchY), 0, 0);
            crop.Width = Math.Max(1, Math.Min(page.PixelWidth - crop.X, (int)((right - left) * pixelsPerInchX)));
            crop.Height = Math.Max(1, Math.Min(page.PixelHeight - crop.Y, (int)((bottom - top) * pixelsPerInchY)));

            BitmapSource image = new CroppedBitmap(page, crop);
            double scaleX = parameter.nImageDPI / pixelsPerInchX;
            double scaleY = parameter.nImageDPI / pixelsPerInchY;
            image = new TransformedBitmap(image, new ScaleTransform(scaleX, scaleY));
            PixelFormat format = parameter.nScanModel == 1 ? PixelFormats.Gray8 : parameter.nScanModel == 2 ? PixelFormats.BlackWhite : PixelFormats.Bgr24;
            image = new FormatConvertedBitmap(image, format, null, 0);
            if (parameter.nScanModel == 2)
            {
                image = new FormatConvertedBitmap(image, PixelFormats.Gray8, null, 0);
            }
            image = new WriteableBitmap(image);
            BitmapSource withDpi = BitmapSource.Create(image.PixelWidth, image.PixelHeight, parameter.nImageDPI, parameter.nImageDPI, image.Format, null, Pixels(image), Stride(image));

            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            BitmapEncoder encoder = extension == ".png" ? new PngBitmapEncoder() : extension == ".jpg" ? new JpegBitmapEncoder() : new BmpBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(withDpi));
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                encoder.Save(stream);
            }
            return true;
        }

        private static int Stride(BitmapSource image)
        {
            return (image.PixelWidth * image.Format.BitsPerPixel + 31) / 32 * 4;
        }

        private static byte[] Pixels(BitmapSource image)
        {
            byte[] pixels = new byte[Stride(image) * image.PixelHeight];
            image.CopyPixels(pixels, Stride(image), 0);
            return pixels;
        }
    }
}

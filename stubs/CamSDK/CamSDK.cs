// Stand-in for CamSDK, the maker's image conversion library (JPEG, TIFF and PDF writer) that
// FileOperation.cs and ImageScanHelper.cs call. Written from those callers and compiled into the app.
// It hands the work on to WPF's image decoders and encoders and to PDFsharp; JPEG-compressed TIFF
// pages, which WPF's TIFF encoder does not offer, are written here as one JPEG strip a page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media.Imaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SyteVia.Services
{
    public static class CamSDK
    {
        private static readonly List<string> pdfList = new List<string>();
        private static readonly List<string> tifList = new List<string>();
        private static int tifCompression;
        private static int tifQuality = 75;

        public static void AddFileToPDFList(string file)
        {
            pdfList.Add(file);
        }

        public static void AddFileToTIFList(string file)
        {
            tifList.Add(file);
        }

        /// <summary>
        /// 0: no compression, 1: JPEG at the quality, 2: LZW
        /// </summary>
        public static void SetTifCodeOption(int compression, int quality)
        {
            tifCompression = compression;
            tifQuality = quality;
        }

        /// <summary>
        /// 1 empties the PDF list, 2 the TIFF list
        /// </summary>
        public static void ClearConvert(int kind)
        {
            if (kind == 1) pdfList.Clear();
            if (kind == 2) tifList.Clear();
        }

        public static void ConvertToJPEG(string inFile, string outFile, int quality)
        {
            BitmapFrame frame = Load(inFile);
            using (FileStream stream = new FileStream(outFile, FileMode.Create))
            {
                stream.Write(EncodeJpeg(frame, quality));
            }
        }

        public static void ConvertToPDF(string outFile, int quality)
        {
            using (PdfDocument document = new PdfDocument())
            {
                foreach (string file in pdfList)
                {
                    BitmapFrame frame = Load(file);
                    PdfPage page = document.AddPage();
                    page.Width = XUnit.FromPoint(frame.PixelWidth * 72.0 / Dpi(frame.DpiX));
                    page.Height = XUnit.FromPoint(frame.PixelHeight * 72.0 / Dpi(frame.DpiY));
                    using (MemoryStream jpeg = new MemoryStream(EncodeJpeg(frame, quality)))
                    using (XImage image = XImage.FromStream(jpeg))
                    using (XGraphics graphics = XGraphics.FromPdfPage(page))
                    {
                        graphics.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
                    }
                }
                document.Save(outFile);
            }
        }

        public static void ConvertToTif(string outFile)
        {
            if (tifCompression == 1)
            {
                WriteJpegTif(outFile);
                return;
            }
            TiffBitmapEncoder encoder = new TiffBitmapEncoder();
            encoder.Compression = tifCompression == 2 ? TiffCompressOption.Lzw : TiffCompressOption.None;
            foreach (string file in tifList)
            {
                encoder.Frames.Add(Load(file));
            }
            using (FileStream stream = new FileStream(outFile, FileMode.Create))
            {
                encoder.Save(stream);
            }
        }

        private static BitmapFrame Load(string file)
        {
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad).Frames[0];
            }
        }

        private static double Dpi(double dpi)
        {
            return dpi > 0 ? dpi : 96;
        }

        private static byte[] EncodeJpeg(BitmapFrame frame, int quality)
        {
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.QualityLevel = Math.Max(1, Math.Min(100, quality));
            encoder.Frames.Add(frame);
            using (MemoryStream stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// TIFF with compression 7 (JPEG): each page one strip holding a whole JPEG stream
        /// </summary>
        private static void WriteJpegTif(string outFile)
        {
            using (BinaryWriter writer = new BinaryWriter(new FileStream(outFile, FileMode.Create)))
            {
                writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
                long nextIfdPointer = writer.BaseStream.Position;
                writer.Write(0u);
                foreach (string file in tifList)
                {
                    BitmapFrame frame = Load(file);
                    bool isGray = frame.Format.BitsPerPixel <= 8;
                    if (isGray && frame.Format != System.Windows.Media.PixelFormats.Gray8)
                    {
                        frame = BitmapFrame.Create(new FormatConvertedBitmap(frame, System.Windows.Media.PixelFormats.Gray8, null, 0));
                    }
                    byte[] jpeg = EncodeJpeg(frame, tifQuality);
                    uint dataOffset = (uint)writer.BaseStream.Position;
                    writer.Write(jpeg);
                    if (writer.BaseStream.Position % 2 == 1) writer.Write((byte)0);
                    uint bitsOffset = (uint)writer.BaseStream.Position;
                    writer.Write((ushort)8); writer.Write((ushort)8); writer.Write((ushort)8);
                    uint resolutionOffset = (uint)writer.BaseStream.Position;
                    writer.Write((uint)Math.Round(Dpi(frame.DpiX))); writer.Write(1u);
                    writer.Write((uint)Math.Round(Dpi(frame.DpiY))); writer.Write(1u);

                    List<uint[]> tags = new List<uint[]>
                    {
                        new uint[] { 256, 4, 1, (uint)frame.PixelWidth },
                        new uint[] { 257, 4, 1, (uint)frame.PixelHeight },
                        isGray ? new uint[] { 258, 3, 1, 8 } : new uint[] { 258, 3, 3, bitsOffset },
                        new uint[] { 259, 3, 1, 7 },
                        new uint[] { 262, 3, 1, isGray ? 1u : 6u },
                        new uint[] { 273, 4, 1, dataOffset },
                        new uint[] { 277, 3, 1, isGray ? 1u : 3u },
                        new uint[] { 278, 4, 1, (uint)frame.PixelHeight },
                        new uint[] { 279, 4, 1, (uint)jpeg.Length },
                        new uint[] { 282, 5, 1, resolutionOffset },
                        new uint[] { 283, 5, 1, resolutionOffset + 8 },
                        new uint[] { 296, 3, 1, 2 },
                    };
                    if (!isGray)
                    {
                        tags.Add(new uint[] { 530, 3, 2, 2 | (2u << 16) });
                    }

                    uint ifdOffset = (uint)writer.BaseStream.Position;
                    writer.BaseStream.Position = nextIfdPointer;
                    writer.Write(ifdOffset);
                    writer.BaseStream.Position = ifdOffset;
                    writer.Write((ushort)tags.Count);
                    foreach (uint[] tag in tags)
                    {
                        writer.Write((ushort)tag[0]);
                        writer.Write((ushort)tag[1]);
                        writer.Write(tag[2]);
                        if (tag[1] == 3 && tag[2] == 1)
                        {
                            writer.Write((ushort)tag[3]); writer.Write((ushort)0);
                        }
                        else
                        {
                            writer.Write(tag[3]);
                        }
                    }
                    nextIfdPointer = writer.BaseStream.Position;
                    writer.Write(0u);
                }
            }
        }
    }
}

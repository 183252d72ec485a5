using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Docnet.Core;
using Docnet.Core.Models;
using Docnet.Core.Readers;

namespace SyteVia.Services
{
    /// <summary>
    /// Prints every page of each file (images, multi-page TIFF, PDF) on the printer the user picks.
    /// </summary>
    public class FileToPrintOperation : FileOperation
    {
        /// <summary>
        /// PDF pages are rendered at this resolution for printing
        /// </summary>
        private const double PDFPRINTDPI = 300;

        /// <summary>
        /// Returns false only when the dialog is cancelled. Every page goes out as its own print
        /// job named after its file.
        /// </summary>
        public override bool Operate(ref List<string> fileList)
        {
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() != true)
            {
                return false;
            }

            // Each page is scaled uniformly into the printable area, keeping its aspect ratio.
            Size pageSize = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
            foreach (string file in fileList)
            {
                foreach (BitmapSource page in GetPages(file))
                {
                    Image image = new Image();
                    image.Source = page;
                    image.Stretch = Stretch.Uniform;
                    // The Image is never shown, so Measure and Arrange are what give it a size
                    // before printing.
                    image.Measure(pageSize);
                    image.Arrange(new Rect(pageSize));
                    printDialog.PrintVisual(image, file);
                }
            }
            return true;
        }

        private static IEnumerable<BitmapSource> GetPages(string file)
        {
            // A ".pdf" extension, in any case, is rendered. Anything else is decoded by WPF, and a
            // multi-page TIFF yields one page per frame.
            if (Path.GetExtension(file).ToLowerInvariant() == ".pdf")
            {
                // PDF sizes are in points of 1/72 inch, so the scale is 300/72, about 4.17. An A4
                // page of 595 by 842 points renders at about 2480 by 3508 pixels.
                using (IDocReader reader = DocLib.Instance.GetDocReader(file, new PageDimensions(PDFPRINTDPI / 72)))
                {
                    for (int i = 0; i < reader.GetPageCount(); i++)
                    {
                        using (IPageReader page = reader.GetPageReader(i))
                        {
                            int width = page.GetPageWidth();
                            // GetImage returns 4 bytes per pixel (BGRA), so the stride is width *
                            // 4; a 2480-pixel row takes 9920 bytes.
                            yield return BitmapSource.Create(width, page.GetPageHeight(), PDFPRINTDPI, PDFPRINTDPI, PixelFormats.Bgra32, null, page.GetImage(), width * 4);
                        }
                    }
                }
                yield break;
            }
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                // OnLoad decodes each frame fully, so frames stay usable after the stream closes.
                // The file stays open until enumeration ends.
                foreach (BitmapFrame frame in BitmapDecoder.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad).Frames)
                {
                    yield return frame;
                }
            }
        }
    }
}

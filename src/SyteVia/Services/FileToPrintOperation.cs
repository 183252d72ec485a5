using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SyteVia.Services
{
    /// <summary>
    /// Prints each file, one page each, on the printer the user picks.
    /// </summary>
    public class FileToPrintOperation : FileOperation
    {
        public override bool Operate(ref List<string> fileList)
        {
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() != true)
            {
                return false;
            }

            Size pageSize = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
            foreach (string file in fileList)
            {
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.UriSource = new Uri(file);
                bitmap.EndInit();

                Image image = new Image();
                image.Source = bitmap;
                image.Stretch = Stretch.Uniform;
                image.Measure(pageSize);
                image.Arrange(new Rect(pageSize));
                printDialog.PrintVisual(image, file);
            }
            return true;
        }
    }
}

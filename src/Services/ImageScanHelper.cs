/*
 * Builds one PDF or TIFF from a list of image files through CamSDK. Each path is queued, a file
 * name is taken from FileNameHelper, and the queue is converted into that file. The queue is then
 * cleared with 1 for PDF or 2 for TIFF, and the file name is returned.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Printing.Interop;
using System.Collections.Generic;
using System.Printing;
using SyteVia.ViewModels;
using SyteVia.Models;
using System.Windows.Controls.Primitives;
using SyteVia.Controls.ManualRect;
using System.Windows.Threading;
using SyteVia.Views;
using System.Windows.Forms;

namespace SyteVia.Services
{
    public class PDFHelper
    {
        public static string CreatePDF(List<string> list)
        {
            for (int i = 0; i < list.Count; i++)
            { 
                CamSDK.AddFileToPDFList(list[i]);
            }

            string fileName = FileNameHelper.GetFileName();

            CamSDK.ConvertToPDF(fileName, VirtualScan.CompressionFilter);

            CamSDK.ClearConvert(1);
            return fileName;
        }
    }

    public class TIFHelper
    {
        public static string CreateTIF(List<string> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                CamSDK.AddFileToTIFList(list[i]);
            }

            string fileName = FileNameHelper.GetFileName();

            // CompressionOption values 0 to 2 choose the arguments passed to SetTifCodeOption, and
            // only option 2 uses CompressionFilter. Any other value skips the call before
            // conversion.
            switch (VirtualScan.CompressionOption)
            {
                case 0: CamSDK.SetTifCodeOption(0, 75); break;
                case 1: CamSDK.SetTifCodeOption(2, 75); break;
                case 2: CamSDK.SetTifCodeOption(1, VirtualScan.CompressionFilter); break;
            }
            CamSDK.ConvertToTif(fileName);

            CamSDK.ClearConvert(2);
            return fileName;
        }
    }
}

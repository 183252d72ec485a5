/*
 * Maps between operation names, enum indices and file extensions for the output step. GetInstance
 * turns a name string into a FileOperation object. GetName turns a FileOperationEnum index into
 * such a name. GetFormat and GetOCRFormat turn FormatEnum and OCROutputType indices into
 * extensions with a leading dot. The name strings link GetName to GetInstance, so both switches
 * must use the same spellings. An unknown index makes the three lookup methods return null, while
 * an unknown name still gets an object from GetInstance.
 */
using System.Windows;

namespace SyteVia.Services
{
    using SyteVia.ViewModels;

    public class FileOperationFactory
    {
        /// <summary>
        /// Matching is exact and case-sensitive, and a null or unrecognised name falls to default.
        /// For example, GetName gives "App" for FileOpenOperation, which has no case here, so it
        /// reaches default and returns a FileToApplicationOperation.
        /// </summary>
        public static FileOperation GetInstance(string content)
        {
            FileOperation fileOperation = null;

            switch (content)
            {
                // The folder case builds a plain FileOperation, while the other cases build
                // subclasses of it.
                case "Folder":
                    fileOperation = new FileOperation();
                    break;

                case "E-mail":
                    fileOperation = new FileToEMailOperation();
                    break;

                case "Print":
                    fileOperation = new FileToPrintOperation();
                    break;

                case "PDF":
                    fileOperation = new FileToPDFOperation();
                    break;

                case "OCR":
                    fileOperation = new FileToOCROperation();
                    break;

                // Catches every other string, so a name with a different spelling or case still
                // yields the application operation and raises no exception.
                default:
                    fileOperation = new FileToApplicationOperation();
                    break;
            }

            return fileOperation;
        }
        /// <summary>
        /// the part name, include Folder, E-mail, Print application, PDF.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetName(int index)
        {
            // Stays null when the index matches no FileOperationEnum case. A caller passing that
            // null on to GetInstance would get the default application operation.
            string name = null;
            switch (index)
            {
                case (int)FileOperationEnum.FileOperation:
                    {
                        name = "Folder";

                        break;
                    }
                case (int)FileOperationEnum.EMailOperation:
                    {
                        name = "E-mail";
                        break;
                    }
                case (int)FileOperationEnum.PrintApplication:
                    {
                        name = "Print";

                        break;
                    }
                case (int)FileOperationEnum.ApplicationPDF:
                    {
                        name = "PDF";
                        break;
                    }
                case (int)FileOperationEnum.OCR:
                    {
                        name = "OCR";
                        break;
                    }
                // Gives "App", which GetInstance has no case for and handles through its default
                // branch.
                case (int)FileOperationEnum.FileOpenOperation:
                    {
                        name = "App";
                        break;
                    }

                default:
                    break;
            }

            return name;
        }

        // grabe the format, includes jpg, png, bmp, tif...
        public static string GetFormat(int index)
        {
            // Stays null unless the index matches one of the FormatEnum values below.
            string format = null;
            switch (index)
            {
                case (int)FormatEnum.Jpeg:
                    {
                        format = ".jpg";
                        break;
                    }

                case (int)FormatEnum.Png:
                    {
                        format = ".png";
                        break;
                    }

                case (int)FormatEnum.Bmp:
                    {
                        format = ".bmp";
                        break;
                    }

                // Multi-page and single-page TIFF share one extension, so the extension alone
                // cannot tell which page mode produced a file. The same holds for the two PDF
                // cases below.
                case (int)FormatEnum.MultiPageTif:
                    {
                        format = ".tif";
                        break;
                    }

                case (int)FormatEnum.SinglePageTif:
                    {
                        format = ".tif";
                        break;
                    }

                case (int)FormatEnum.MultiPagePDF:
                    {
                        format = ".pdf";
                        break;
                    }

                case (int)FormatEnum.SinglePagePDF:
                    {
                        format = ".pdf";
                        break;
                    }

                default:
                    break;
            }

            return format;
        }

        /// <summary>
        /// grabe the OCRformat, includes Rich Text Document, Excell Workbook, Plain Text, Searchable PDF file
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string GetOCRFormat(int index)
        {
            // Stays null for any index outside the listed OCROutputType values.
            string format = null;

            switch(index)
            {
                case (int)OCROutputType.RTFPackage:
                    {
                        format = ".rtf";

                        break;
                    }

                case (int)OCROutputType.XSLX:
                    {
                        format = ".xlsx";

                        break;
                    }

                case (int)OCROutputType.TXT:
                    {
                        format = ".txt";

                        break;
                    }

                // Both PDF output types give ".pdf", the same result as the two PDF cases in
                // GetFormat.
                case (int)OCROutputType.MultipagePDF:
                    {
                        format = ".pdf";

                        break;
                    }

                case (int)OCROutputType.SinglePDF:
                    {
                        format = ".pdf";

                        break;
                    }

                default:
                    break;
            }

            return format;
        }
    }
}

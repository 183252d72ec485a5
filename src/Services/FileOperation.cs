/*
 * Converts a list of input files into the output format named by FileNameHelper.FileFormat, using
 * CamSDK, TIFHelper or PDFHelper. It then deletes the inputs and returns the new file names. For
 * TIF and PDF, VirtualScan.IsMultiFile chooses between one combined file and one output per input.
 * A second helper saves and reloads a selected index plus a list of strings in an XML file under
 * the application base directory. The index is always written, and read back, as the first child
 * element.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.IO;
using System.Windows.Threading;
using Microsoft.VisualBasic;
using System.Configuration;
using Microsoft.Win32;
using System.Xml;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;


namespace SyteVia.Services
{
    public class FileOperation
    {
        public FileOperation()
        {
        }

        /// <summary>
        /// The base version leaves the list as it is and reports success.
        /// </summary>
        public virtual bool Operate(ref List<string> fileList)
        {
            return true;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="fileList"></param>
        public static void DeleteFiles(List<string> fileList)
        {
            // Files are deleted in list order. An exception from File.Delete ends the loop, and
            // the files after it stay on disk.
            foreach (string fileName in fileList)
            {
                File.Delete(fileName);
            }
        }

        /// <summary>
        /// Returns a new list of output names and deletes every input, except for an unrecognised
        /// format. In that case the same list instance comes back and nothing is deleted.
        /// </summary>
        public static List<string> PDFORTIF(List<string> fileList)
        {
            // This is the same list object as fileList, not a copy. It is only read, so deleting
            // through it removes the inputs.
            List<string> oldFilelist = fileList;
            List<string> newFileList = new List<string>();
            switch (FileNameHelper.FileFormat)
            {
                case ".jpg":
                    for (int i = 0; i < fileList.Count; i++)
                    {
                        // Each input gets its own output name, so the result has as many entries
                        // as the input.
                        string fileName = FileNameHelper.GetFileName();
                        CamSDK.ConvertToJPEG(fileList[i], fileName, VirtualScan.CompressionFilter);
                        newFileList.Add(fileName);
                    }
                    DeleteFiles(oldFilelist);
                    break;
                case ".tif":
                    // Multi-file mode merges all inputs into one TIF, so the returned list holds a
                    // single name.
                    if (VirtualScan.IsMultiFile)//multi files in a tif file
                    {
                        string tifFileName = TIFHelper.CreateTIF(fileList);
                        newFileList.Add(tifFileName);
                        DeleteFiles(oldFilelist);
                    }
                    else
                    {
                        for (int i = 0; i < fileList.Count; i++)
                        {
                            // Each file is queued, converted and cleared before the next one is
                            // added, so every output name corresponds to one input file.
                            CamSDK.AddFileToTIFList(fileList[i]);
                            string fileName = FileNameHelper.GetFileName();
                            // Options 0 and 1 pass a fixed 75, and option 2 passes
                            // CompressionFilter. Any other value sets no option before the
                            // conversion.
                            switch (VirtualScan.CompressionOption)
                            {
                                case 0: CamSDK.SetTifCodeOption(0, 75); break;
                                case 1: CamSDK.SetTifCodeOption(2, 75); break;
                                case 2: CamSDK.SetTifCodeOption(1, VirtualScan.CompressionFilter); break;
                            }
                            CamSDK.ConvertToTif(fileName);
                            CamSDK.ClearConvert(2);
                            newFileList.Add(fileName);
                        }
                        DeleteFiles(oldFilelist);
                    }
                    break;
                case ".pdf":
                    if (VirtualScan.IsMultiFile)
                    {
                        // Same pattern as TIF: all inputs become one PDF and the result list has
                        // one entry.
                        string pdfFileName = PDFHelper.CreatePDF(fileList);
                        newFileList.Add(pdfFileName);
                        DeleteFiles(oldFilelist);
                    }
                    else
                    {
                        for (int i = 0; i < fileList.Count; i++)
                        {
                            // The PDF path clears with ClearConvert(1), while the TIF path uses
                            // ClearConvert(2).
                            CamSDK.AddFileToPDFList(fileList[i]);
                            string fileName = FileNameHelper.GetFileName();
                            CamSDK.ConvertToPDF(fileName, VirtualScan.CompressionFilter);
                            CamSDK.ClearConvert(1);
                            newFileList.Add(fileName);
                        }
                        DeleteFiles(oldFilelist);
                    }
                    break;
                default:
                    // Unknown formats return the caller's own list and keep the input files.
                    newFileList = fileList;
                    break;
            }
            return newFileList;
        }
    }

    /// <summary>
    /// The override behaves like the base: it returns true and leaves the list unchanged.
    /// </summary>
    public class FileToPDFOperation : FileOperation
    {
        public override bool Operate(ref List<string> fileList)
        {
            return true;
        }
    }
    public class FavoniteSettingsLastSettingHelper
    {
        /// <summary>
        /// Reads FavoniteSettings\Current Setting.xml. The first child of LastSetting is parsed as
        /// the returned index, and every later child's text is appended to list, which is not
        /// cleared first. Element names are ignored and only order matters. For example,
        /// WriteXML(["a","b"], 1) followed by ReadXML returns 1 and appends "a" and "b". A missing
        /// file, a missing root or a non-numeric first child throws.
        /// </summary>
        public static int ReadXML(ObservableCollection<string> list)
        {
            int index = 0;
            XmlDocument xFile = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            xFile.XmlResolver = null;
            xFile.Load(System.AppDomain.CurrentDomain.BaseDirectory + "FavoniteSettings\\Current Setting.xml");
            XmlNode root = xFile.SelectSingleNode("LastSetting");
            XmlNodeList CompressNodeList = root.ChildNodes;
            for (int i = 0; i < CompressNodeList.Count; i++)
            {
                if (i == 0)
                {
                    index = int.Parse(CompressNodeList[i].InnerText);
                }
                else
                {
                    list.Add(CompressNodeList[i].InnerText);
                }
            }
            return index;
        }
        /// <summary>
        /// Rebuilds the whole document and overwrites the existing file. The folder is created
        /// first because XmlDocument.Save does not create missing directories.
        /// </summary>
        public static void WriteXML(ObservableCollection<string> list, int index)
        {
            XmlDocument xFile = new XmlDocument();
            XmlNode xmldecl;
            xmldecl = xFile.CreateXmlDeclaration("1.0", "utf-8", "");
            xFile.AppendChild(xmldecl);
            XmlNode root = xFile.CreateElement("LastSetting");
            xFile.AppendChild(root);
            // Index must be the first child, because ReadXML treats position 0 as the index.
            CreateNode(xFile, root, "Index", index.ToString());

            for (int i = 0; i < list.Count; i++)
            {
                // Numbered names keep each element distinct; ReadXML relies only on their order.
                CreateNode(xFile, root, "CurrentSetting" + i, list[i]);
            }

            string baseDir = System.AppDomain.CurrentDomain.BaseDirectory + "FavoniteSettings";
            if (!Directory.Exists(baseDir))
            {
                Directory.CreateDirectory(baseDir);
            }
            string filepath = System.AppDomain.CurrentDomain.BaseDirectory + "FavoniteSettings\\Current Setting.xml";
            xFile.Save(filepath);
        }

        private static void CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
        }

        /// <summary>
        /// Writes name.xml with an empty LastSetting root and no declaration, replacing any
        /// existing file. Called with "Current Setting", a later ReadXML finds no children and
        /// returns 0 without adding anything.
        /// </summary>
        public static void EstablishXML(string name)
        {
            XmlDocument xFile = new XmlDocument();
            XmlNode root = xFile.CreateElement("LastSetting");
            xFile.AppendChild(root);

            string baseDir = System.AppDomain.CurrentDomain.BaseDirectory + "FavoniteSettings";
            if (!Directory.Exists(baseDir))
            {
                Directory.CreateDirectory(baseDir);
            }
            string filepath = System.AppDomain.CurrentDomain.BaseDirectory + "FavoniteSettings\\" + name + ".xml";
            xFile.Save(filepath);
        }
    }
}

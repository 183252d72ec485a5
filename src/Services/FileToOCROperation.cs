/*
 * Runs OCR over a list of scanned image files on a background thread and replaces the images with
 * the output files. Operate stores the caller's list object in the static FileList, so the thread
 * edits that same list, and Operate returns true at once. IsRunning stays true until the thread's
 * finally block finishes, and it is the only completion signal. In single-file mode each image is
 * recognized into its own output; in multi-file mode all images are added first and then
 * recognized into one output.
 */
using System.Collections.Generic;
using System.Threading;
using SyteVia.Models;

namespace SyteVia.Services
{
    public class FileToOCROperation : FileOperation
    {
        /// <summary>
        /// Identifies whether the running state is OCR.
        /// </summary>
        public static bool IsRunning { get; set; }

        public static List<string> FileList
        {
            get { return fileList; }
            set { fileList = value; }
        }

        public bool OCR_TextSearchable { get; set; }
        public string OCRLanguage { get; set; }

        public override bool Operate(ref List<string> fileList)
        {
            IsRunning = true;
            FileList = fileList;

            var fileListTmp = new List<string>();
            var isFailed = false;
            var t = new Thread(() =>
            {
                var fileName = "";
                try
                {
                    for (int i = 0; i < FileList.Count; i++)
                    {
                        CmOCRSDKProcessHelper.AddImage(FileList[i]);

                        // For example, with three images and IsMultiFile false, Start runs three
                        // times with progress 1 of 3, 2 of 3 and 3 of 3. Each run gets a fresh
                        // name from FileNameHelper, and only outputs for which IsResult is true
                        // are kept.
                        if (!VirtualScan.IsMultiFile)
                        {
                            fileName = FileNameHelper.GetFileName();

                            CmOCRSDKProcessHelper.Start(fileName, OCRLanguage, i + 1, FileList.Count);
                            if (CmOCRSDKProcessHelper.IsResult)
                                fileListTmp.Add(fileName);
                        }
                    }

                    if (VirtualScan.IsMultiFile)
                    {
                        fileName = FileNameHelper.GetFileName();

                        CmOCRSDKProcessHelper.Start(fileName, OCRLanguage, 1, 1);
                        if (CmOCRSDKProcessHelper.IsResult)
                            fileListTmp.Add(fileName);
                    }
                }
                catch
                {
                    isFailed = true;
                }
                finally
                {
                    //识别出错时保留扫描的图像
                    if (!isFailed)
                    {
                        // On success the source images are deleted and replaced by the outputs.
                        // After a failure the images stay, and any outputs made before the failure
                        // are appended after them.
                        DeleteFiles(FileList);
                        FileList.Clear();
                    }
                    FileList.AddRange(fileListTmp);

                    IsRunning = false;
                }
            });
            t.Start();
            return true;
        }

        private static List<string> fileList = new List<string>();
    }
}

/*
 * Tests for how scanned pages are named and handed to each save destination. Each test gets its
 * own empty temporary folder: the constructor creates it and Dispose deletes it. VirtualScan.Init
 * sets up the static VirtualScan and FileNameHelper state, and FileNameHelper.GetFileName then
 * returns one new name per call. Because that state is static, each test calls Init itself and
 * does not rely on what an earlier test left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using SyteVia.Services;
using Xunit;

namespace SyteVia.Tests
{
    public class FileSavingTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, and the GUID gives each instance its own
        /// folder name.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SyteViaTests" + Guid.NewGuid().ToString("N"));

        public FileSavingTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The delete is recursive, so it also removes the files the tests write.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ScanToFolderAsMultiPageTifNamesFilesByPrefixAndRunningNumber()
        {
            // Send to Folder, file format 4 (multi-page TIFF), prefix naming, last scanned number 5
            VirtualScan.Init(FileOperationFactory.GetName(0), folder, 1, "IMG", 5, FileOperationFactory.GetFormat(4),
                false, 75, 0, false, false, false, true, false, false, false);

            Assert.Equal(typeof(FileOperation), VirtualScan.FileOperation.GetType());
            Assert.True(VirtualScan.IsNeedTempName());
            // The last scanned number is 5, so the first name uses 6, padded to six digits. The
            // next call moves on to 7, and GetCurrentIndex then reports that 7.
            Assert.Equal(Path.Combine(folder, "IMG000006.tif"), FileNameHelper.GetFileName());
            Assert.Equal(Path.Combine(folder, "IMG000007.tif"), FileNameHelper.GetFileName());
            Assert.Equal("000007", FileNameHelper.GetCurrentIndex());
        }

        [Fact]
        public void EachDestinationGetsItsOperationAndFormat()
        {
            // As the assertions show, name 4 selects the OCR operation and OCR format 1 gives
            // ".xlsx" names.
            VirtualScan.Init(FileOperationFactory.GetName(4), folder, 1, "OCR", 0, FileOperationFactory.GetOCRFormat(1),
                false, 75, 0, false, false, false, false, true, false, false);
            Assert.IsType<FileToOCROperation>(VirtualScan.FileOperation);
            Assert.EndsWith(".xlsx", FileNameHelper.GetFileName());

            VirtualScan.Init(FileOperationFactory.GetName(5), folder, 1, "APP", 0, FileOperationFactory.GetFormat(1),
                false, 75, 0, false, false, false, false, false, false, false);
            Assert.IsType<FileToApplicationOperation>(VirtualScan.FileOperation);
            Assert.False(VirtualScan.IsNeedTempName());

            // GetInstance builds an operation from its name alone, without going through Init.
            Assert.IsType<FileToEMailOperation>(FileOperationFactory.GetInstance(FileOperationFactory.GetName(1)));
            Assert.IsType<FileToPrintOperation>(FileOperationFactory.GetInstance(FileOperationFactory.GetName(2)));
            Assert.IsType<FileToPDFOperation>(FileOperationFactory.GetInstance(FileOperationFactory.GetName(3)));
            Assert.Equal(".pdf", FileOperationFactory.GetFormat(5));
            Assert.Equal(".txt", FileOperationFactory.GetOCRFormat(2));
        }

        [Fact]
        public void ExistingFilesAreSkippedUnlessOverwriteIsChosen()
        {
            File.WriteAllText(Path.Combine(folder, "IMG000001.jpg"), "");

            // With overwrite off, the existing IMG000001.jpg is skipped and numbering starts at
            // 000002. With overwrite on, the same first name is given again.
            FileNameHelper.Init(folder, 1, "IMG", 0, ".jpg", false);
            Assert.Equal(Path.Combine(folder, "IMG000002.jpg"), FileNameHelper.GetFileName());

            FileNameHelper.Init(folder, 1, "IMG", 0, ".jpg", true);
            Assert.Equal(Path.Combine(folder, "IMG000001.jpg"), FileNameHelper.GetFileName());
        }

        [Fact]
        public void DateNamesAreTheScanTimeAndNeverRepeat()
        {
            // Mode 0 names files by date. The regex allows fourteen digits with an optional "_n"
            // suffix. No files are written here, so the two names can only differ because the
            // helper itself keeps them apart.
            FileNameHelper.Init(folder, 0, "IMG", 0, ".png", true);

            string first = Path.GetFileName(FileNameHelper.GetFileName());
            string second = Path.GetFileName(FileNameHelper.GetFileName());

            Assert.Matches(new Regex(@"^\d{14}(_\d+)?\.png$"), first);
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void ScannedImagesStayWhenRecognitionFails()
        {
            // no OCR engine can be loaded on this machine, so recognition fails at the first page
            string image = Path.Combine(folder, "IMG000001.bmp");
            // An empty file stands as the scanned page, so recognition cannot succeed.
            File.WriteAllText(image, "");
            VirtualScan.IsMultiFile = false;
            List<string> fileList = new List<string> { image };

            // Operate returns before recognition ends. The loop below waits on IsRunning, with no
            // timeout.
            new FileToOCROperation { OCRLanguage = "English" }.Operate(ref fileList);
            while (FileToOCROperation.IsRunning)
            {
                Thread.Sleep(10);
            }

            // The failed run must leave both the image on disk and the list of files unchanged.
            Assert.True(File.Exists(image));
            Assert.Equal(new[] { image }, fileList);
        }
    }
}

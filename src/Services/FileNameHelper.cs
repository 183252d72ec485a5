using System;
using System.IO;

namespace SyteVia.Services
{
    /// <summary>
    /// 扫描文件的命名：0 为日期时间，1 为前缀加六位序号
    /// </summary>
    public static class FileNameHelper
    {
        private static string savePath;
        private static int nameFormat;
        private static string namePrefix;
        private static int currentIndex;
        private static bool isOverwrite;
        private static string lastDateName;
        private static int dateNameCount;

        /// <summary>
        /// 扩展名，如 ".jpg"
        /// </summary>
        public static string FileFormat { get; set; }

        public static void Init(string savePath, int nameFormat, string namePrefix, int currentIndex, string fileFormat, bool isOverwrite)
        {
            FileNameHelper.savePath = savePath;
            FileNameHelper.nameFormat = nameFormat;
            FileNameHelper.namePrefix = namePrefix;
            FileNameHelper.currentIndex = currentIndex;
            FileNameHelper.isOverwrite = isOverwrite;
            FileFormat = fileFormat;
            lastDateName = null;
        }

        /// <summary>
        /// 下一个文件名（含路径）
        /// </summary>
        public static string GetFileName()
        {
            while (true)
            {
                string name;
                if (nameFormat == 0)
                {
                    name = DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (name == lastDateName)
                    {
                        dateNameCount++;
                    }
                    else
                    {
                        lastDateName = name;
                        dateNameCount = 0;
                    }
                    if (dateNameCount > 0)
                    {
                        name += "_" + dateNameCount;
                    }
                }
                else
                {
                    currentIndex++;
                    name = namePrefix + GetCurrentIndex();
                }

                string fileName = Path.Combine(savePath, name + FileFormat);
                if (isOverwrite || !File.Exists(fileName))
                {
                    return fileName;
                }
            }
        }

        /// <summary>
        /// 最后使用的序号（六位）
        /// </summary>
        public static string GetCurrentIndex()
        {
            return currentIndex.ToString("D6");
        }
    }
}

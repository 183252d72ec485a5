/*
 * Launches an external program once for each file and passes that file's path as its argument.
 * When VirtualScan.IsRemoveFile is set, each file is deleted after the program launched for it
 * exits.
 */
namespace SyteVia.Services
{
    using System;
    using System.Collections.Generic;
    using System.Windows;

    using SyteVia.Models;
    using SyteVia.ViewModels;

    /// <summary>
    /// Opens each file with the configured application.
    /// </summary>
    public class FileToApplicationOperation : FileOperation
    {
        public String ApplicationName { set; get; }

        public override bool Operate(ref List<string> fileList)
        {
            foreach (string file in fileList)
            {
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                info.FileName = this.ApplicationName;
                // Quotes wrap the path so that a path containing spaces reaches the program as one
                // argument.
                info.Arguments = "\"" + file + "\"";

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo = info;
                if (VirtualScan.IsRemoveFile)
                {
                    string backupFile = file;
                    // Exited is raised only when EnableRaisingEvents is true, so the flag must be
                    // set before Start.
                    process.EnableRaisingEvents = true;
                    process.Exited += (sender, e) =>
                    {
                        //文件仍被占用或已移走时留下它
                        try { System.IO.File.Delete(backupFile); }
                        catch (System.IO.IOException) { }
                    };
                }
                process.Start();
            }

            return true;
        }
    }
}

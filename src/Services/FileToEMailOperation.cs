using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SyteVia.Services
{
    /// <summary>
    /// Hands the files to the user's mail client as the attachments of a new message (Simple MAPI).
    /// </summary>
    public class FileToEMailOperation : FileOperation
    {
        /// <summary>
        /// MAPI_LOGON_UI lets MAPI prompt for a logon. MAPI_DIALOG opens the compose window, so the
        /// user sends, edits or cancels.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x1;
        private const int MAPI_DIALOG = 0x8;

        /// <summary>
        /// The field order and types follow the native Simple MAPI message layout; reordering
        /// breaks the call. Being a class, it is passed as a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        public override bool Operate(ref List<string> fileList)
        {
            // The attachments form one native array of MapiFileDesc. Each element's strings are
            // allocated by StructureToPtr and released by DestroyStructure before the block is
            // freed.
            int size = Marshal.SizeOf(typeof(MapiFileDesc));
            IntPtr files = Marshal.AllocHGlobal(size * fileList.Count);
            try
            {
                for (int i = 0; i < fileList.Count; i++)
                {
                    MapiFileDesc file = new MapiFileDesc();
                    // -1 keeps the attachment out of the body text.
                    file.position = -1;
                    file.path = fileList[i];
                    file.name = Path.GetFileName(fileList[i]);
                    Marshal.StructureToPtr(file, files + i * size, false);
                }

                MapiMessage message = new MapiMessage();
                // The subject is the first file's name. An empty list gives an empty subject and
                // no attachments.
                message.subject = Path.GetFileName(fileList.Count > 0 ? fileList[0] : "");
                message.fileCount = fileList.Count;
                message.files = files;
                // Only 0 counts as sent, so a cancelled compose window makes Operate return false.
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0) == 0;
            }
            finally
            {
                for (int i = 0; i < fileList.Count; i++)
                {
                    Marshal.DestroyStructure(files + i * size, typeof(MapiFileDesc));
                }
                Marshal.FreeHGlobal(files);
            }
        }
    }
}

/*
 * Declares a progress callback delegate, with a by-reference cancel flag, inside an otherwise
 * empty class.
 */
using System;

namespace SyteVia.Services
{
    public class FineReaderEngineSDK
    {
        public FineReaderEngineSDK()
        {

        }
        public delegate int callbackProgress(int percentage, ref bool cancel, IntPtr inptr);


    }
}

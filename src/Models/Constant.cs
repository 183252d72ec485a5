/*
 * Holds compile-time constants: a character set used for name checks, and the main window's
 * default size and position.
 */
using System.Windows;

namespace SyteVia.Models
{
    public class Constant
    {
        public const string SPECIALCHARACTER = "\\/:*?？<>";

        public const double MAINWINDOWWIDTH = 1024;
        public const double MAINWINDOWHEIGHT = 728;
        public const double MAINWINDOWLEFT = 100;
        public const double MAINWINDOWTOP = 100;
    }
}

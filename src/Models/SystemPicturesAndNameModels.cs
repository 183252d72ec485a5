/*
 * Pairs an image source with a storage path string, both freely settable.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace SyteVia.Models
{
    public class SystemPicturesAndNameModels
    {
        public ImageSource SystemPicture { get; set; }

        public string StoragePath { get; set; }
    }
}

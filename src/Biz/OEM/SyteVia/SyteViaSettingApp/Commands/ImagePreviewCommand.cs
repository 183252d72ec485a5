using System.Windows;
using SyteVia.Models;
using SyteVia.ViewModels;
using System.Windows.Controls;
using SyteVia.Services;
using SyteVia.Views;

namespace SyteVia.Commands
{
    class ImagePreviewCommand
    {
    }
}

using System;
using System.Windows;
using System.Windows.Controls;

namespace SyteVia.Views
{
    public partial class ScanSettingsUserControl : UserControl
    {
        public ScanSettingsUserControl()
        {
            InitializeComponent();
        }

        public event RoutedEventHandler ScanSizeChanged {
            add {
                this.AddHandler(ScanSizeChangedRoutedEvent, value);
            }
            remove {
                this.RemoveHandler(ScanSizeChangedRoutedEvent, value);
            }
        }
        public static readonly RoutedEvent ScanSizeChangedRoutedEvent =
            EventManager.RegisterRoutedEvent ("ScanSizeChanged", RoutingStrategy.Bubble, typeof (EventHandler<ScanSizeChangedRoutedEventArgs>), typeof (ScanSettingsUserControl));
        public class ScanSizeChangedRoutedEventArgs: RoutedEventArgs {
            public ScanSizeChangedRoutedEventArgs (RoutedEvent routedEvent, object source) : base (routedEvent, source) { }
        }
    }
}

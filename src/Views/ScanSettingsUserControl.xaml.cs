/*
 * Hosts the scan settings inputs and forwards each of their UI events to a matching static command
 * in Commands.ScanSettingsCommand. It passes the control itself so the command can read and update
 * its fields. Every forwarding handler is gated on IsLoaded, so events raised while the XAML tree
 * is being built and initial values are applied are dropped. The control also declares a bubbling
 * ScanSizeChanged routed event with its own argument type.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SyteVia.Views
{
    public partial class ScanSettingsUserControl : UserControl
    {
        public ScanSettingsUserControl()
        {
            // Selection and text events fired during this call arrive before IsLoaded becomes
            // true, so the handlers below ignore them.
            InitializeComponent();
        }

        private void Name_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.NameTextChangedCommand.Execute(this);
        }

        private void NamePopup_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.PopupMouseLeaveCommand.Execute(this);
        }

        private void NamePopup_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.PopupMouseUpCommand.Execute(this);
        }

        private void Profile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.FavoniteSettingsListBoxChangedCommand.Execute(this);
        }

        private void OriginalType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.OriginalTypeCommand.Execute(this);
        }

        private void ScanMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.ScanModeCommand.Execute(this);
        }

        private void ScanSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.ScanSizeChangedCommand.Execute(this);
        }

        /// <summary>
        /// Runs only when the resolution box loses focus, so the command reads the value after the
        /// user leaves the field.
        /// </summary>
        private void Resolution_LostFocus(object sender, RoutedEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.ResolutionTextCommand.Execute(this);
        }

        private void DPIPopup_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.DPIPopupMouseLeaveCommand.Execute(this);
        }

        private void DPIPopup_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.DPIPopupMouseUpCommand.Execute(this);
        }

        private void DPI_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.DPIListBoxSelectCommand.Execute(this);
        }

        private void Unit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded) Commands.ScanSettingsCommand.CurrentUnitModelSelectedCommand.Execute(this);
        }

        /// <summary>
        /// Subscriptions go through AddHandler and RemoveHandler, so WPF's routed event system
        /// keeps them on this element instead of a delegate field.
        /// </summary>
        public event RoutedEventHandler ScanSizeChanged {
            add {
                this.AddHandler(ScanSizeChangedRoutedEvent, value);
            }
            remove {
                this.RemoveHandler(ScanSizeChangedRoutedEvent, value);
            }
        }
        /// <summary>
        /// With Bubble routing, an event raised on this control travels up the element tree, so a
        /// containing element can handle it without a reference to this control.
        /// </summary>
        public static readonly RoutedEvent ScanSizeChangedRoutedEvent =
            EventManager.RegisterRoutedEvent ("ScanSizeChanged", RoutingStrategy.Bubble, typeof (EventHandler<ScanSizeChangedRoutedEventArgs>), typeof (ScanSettingsUserControl));
        /// <summary>
        /// Adds no data of its own and only hands the event identity and source to RoutedEventArgs.
        /// </summary>
        public class ScanSizeChangedRoutedEventArgs: RoutedEventArgs {
            public ScanSizeChangedRoutedEventArgs (RoutedEvent routedEvent, object source) : base (routedEvent, source) { }
        }
    }
}

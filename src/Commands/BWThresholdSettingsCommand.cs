/*
 * Static WPF commands for a black-and-white threshold settings window. Each handler expects the
 * window itself as the command parameter, casts it, and reads the MainViewModel from its
 * DataContext. The conversion and halftone handlers copy a combo box selection from
 * BWThresholdSettingsViewModel into CurrentRectParameter and then rebuild the preview. Reset
 * zeroes four settings, passes them through UIConversationParameterHelper, and then refreshes. Any
 * other parameter type throws InvalidCastException at the cast.
 */
using System.Windows.Controls;
using System.Windows.Input;
using SyteVia.ViewModels;
using SyteVia.Views;
using SyteVia.Services;

namespace SyteVia.Commands
{
    public class BWThresholdSettingsCommand
    {
        /// <summary>
        /// Each of these is assigned once in the static constructor, but the public setters let
        /// other code replace a command later.
        /// </summary>
        public static ICommand BWThresholdSettingsCloseCommand { get; set; }
        public static ICommand BWThresholdSettingsDragMoveCommand { get; set; }
        public static ICommand BWThresholdSettingsConversionCommand { get; set; }
        public static ICommand BWThresholdSettingsHalftonePattemCommand { get; set; }
        public static ICommand BWThresholdSettingsResetCommand { get; set; }

        /// <summary>
        /// The runtime runs this before the first access to any static member, so a binding that
        /// reads a command never sees null.
        /// </summary>
        static BWThresholdSettingsCommand()
        {
            BWThresholdSettingsCloseCommand = new RelayCommand(BWThresholdSettingsCloseMethod);
            BWThresholdSettingsDragMoveCommand = new RelayCommand(BWThresholdSettingsDragMoveMethod);
            BWThresholdSettingsConversionCommand = new RelayCommand(BWThresholdSettingsConversionMethod);
            BWThresholdSettingsHalftonePattemCommand = new RelayCommand(BWThresholdSettingsHalftonePattemMethod);
            BWThresholdSettingsResetCommand = new RelayCommand(BWThresholdSettingsResetMethod);
        }

        /// <summary>
        /// Hides the window instead of closing it, because a closed WPF window cannot be shown
        /// again.
        /// </summary>
        private static void BWThresholdSettingsCloseMethod(object parameter)
        {
            BWThresholdSettingsWindow parameterWindow = (BWThresholdSettingsWindow)parameter;
            parameterWindow.Hide();
        }

        private static void BWThresholdSettingsDragMoveMethod(object parameter)
        {
            BWThresholdSettingsWindow parameterWindow = (BWThresholdSettingsWindow)parameter;
            // WPF throws InvalidOperationException here unless the left mouse button is down, so
            // this must be invoked from a left-button press.
            parameterWindow.DragMove();
        }

        private static void BWThresholdSettingsConversionMethod(object parameter)
        {          
            BWThresholdSettingsWindow parameterWindow = (BWThresholdSettingsWindow)parameter;
            MainViewModel mainViewModel = (MainViewModel)parameterWindow.DataContext;
            // The selection must be copied before UpdateCurrentPreview so that the preview is
            // rendered with the new method.
            mainViewModel.CurrentRectParameter.ConversionMethod = mainViewModel.BWThresholdSettingsViewModel.ThresholdSettingsComboBoxSelected;
            mainViewModel.UpdateCurrentPreview();
        }

        private static void BWThresholdSettingsHalftonePattemMethod(object parameter)
        {           
            BWThresholdSettingsWindow parameterWindow = (BWThresholdSettingsWindow)parameter;
            MainViewModel mainViewModel = (MainViewModel)parameterWindow.DataContext;
            // This follows the same copy-then-refresh order as the conversion handler, but for the
            // halftone selection.
            mainViewModel.CurrentRectParameter.HalftonePattem = mainViewModel.BWThresholdSettingsViewModel.ThresholdSettingsHalftonePatternComboBoxSelected;
            mainViewModel.UpdateCurrentPreview();
        }

        private static void BWThresholdSettingsResetMethod(object parameter)
        {           
            BWThresholdSettingsWindow parameterWindow = (BWThresholdSettingsWindow)parameter;
            MainViewModel mainViewModel = (MainViewModel)parameterWindow.DataContext;
            // Index 0 and slider value 0 are used as the reset state for all four settings.
            mainViewModel.BWThresholdSettingsViewModel.ThresholdSettingsComboBoxSelected = 0;
            mainViewModel.BWThresholdSettingsViewModel.ThresholdSettingsFilterThresholdSliderValue = 0;
            mainViewModel.BWThresholdSettingsViewModel.ThresholdSettingsHalftonePatternComboBoxSelected = 0;
            mainViewModel.BWThresholdSettingsViewModel.ThresholdSettingsHalftoneEdgeRefinementSliderValue = 0;
            // The static currentRectParameter field is passed by ref, so the helper can assign a
            // new value to the field itself and not only change its contents.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
            // The refresh comes last so the preview reflects the values the helper just applied.
            mainViewModel.UpdateCurrentPreview();
        }
    }
}

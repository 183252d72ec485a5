/*
 * Command handlers for the image-processing panel. Each one takes the ImageProcessingUserControl
 * as its parameter and reads the MainViewModel from its DataContext. Every handler ends by calling
 * UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing with that view model, the
 * shared static MainViewModel.currentRectParameter by reference, and false, so any change on the
 * panel goes into the one current rect parameter. The four margin text handlers first force their
 * text into the range 0 to 20. The top handler can also copy its value to the other three margins
 * when the lock toggle is in its linked state. Only the auto-level handler refreshes all previews
 * afterwards.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using SyteVia.Models;
using SyteVia.ViewModels;
using SyteVia.Views;
using SyteVia.Services;

namespace SyteVia.Commands
{
    /// <summary>
    /// Image processing command processing plan
    /// </summary>
    public class ImageProcessingCommand
    {
        #region Members

        // Property definition Command  
        //--------------------------------------
        public static ICommand LockCommand { get; set; }
        /// <summary>
        /// Each margin command checks only its own text box; only the top one can copy its value to
        /// the others.
        /// </summary>
        public static ICommand TopTextChangedCommand { get; set; }
        public static ICommand DownTextChangedCommand { get; set; }
        public static ICommand LeftTextChangedCommand { get; set; }
        public static ICommand RightTextChangedCommand { get; set; }
        public static ICommand AutoLevelCommand { get; set; }
        public static ICommand ColorRestorationCommand { get; set; }
        public static ICommand DescreenCommand { get; set; }
        public static ICommand UnsharpMaskCommand { get; set; }
        /// <summary>
        /// Each ComboBox variant runs the same steps as its plain counterpart. The helper call
        /// carries no hint of which control changed.
        /// </summary>
        public static ICommand UnsharpMaskComboBoxCommand { get; set; }
        public static ICommand DustRemovalCommand { get; set; }
        public static ICommand DustRemovalComboBoxCommand { get; set; }
        public static ICommand DenoiseCommand { get; set; }
        public static ICommand DenoiseComboBoxCommand { get; set; }
        public static ICommand TextEnhancementCommand { get; set; }
        public static ICommand PunchHolesRemovalCommand { get; set; }
        public static ICommand EdgecorrectionCommand { get; set; }
        public static ICommand RadioButtonCommand { get; set; }
        public static ICommand CompanyComboBoxCommand { get; set; }
        public static ICommand MakewhiteRadioButtonCommand { get; set; }
        public static ICommand BackgroundColorSmoothingCommand { get; set; }
        #endregion

        /// <summary>
        /// Constructor initialization command
        /// </summary>
        static ImageProcessingCommand()
        {
            // Every command is created once, when the class is first used, and only an execute
            // action is passed to each RelayCommand.
            LockCommand = new RelayCommand(LockMethod);
            TopTextChangedCommand = new RelayCommand(TopTextChangedMethod);
            DownTextChangedCommand = new RelayCommand(DownTextChangedMethod);
            LeftTextChangedCommand = new RelayCommand(LeftTextChangedMethod);
            RightTextChangedCommand = new RelayCommand(RightTextChangedMethod);
            AutoLevelCommand = new RelayCommand(AutoLevelMethod);
            ColorRestorationCommand = new RelayCommand(ColorRestorationMethod);
            DescreenCommand = new RelayCommand(DescreenMethod);
            UnsharpMaskCommand = new RelayCommand(UnsharpMaskMethod);
            UnsharpMaskComboBoxCommand = new RelayCommand(UnsharpMaskComboBoxMethod);
            DustRemovalCommand = new RelayCommand(DustRemovalMethod);
            DustRemovalComboBoxCommand = new RelayCommand(DustRemovalComboBoxMethod);
            DenoiseCommand = new RelayCommand(DenoiseMethod);
            DenoiseComboBoxCommand = new RelayCommand(DenoiseComboBoxMethod);
            TextEnhancementCommand = new RelayCommand(TextEnhancementMethod);
            PunchHolesRemovalCommand = new RelayCommand(PunchHolesRemovalMethod);
            EdgecorrectionCommand = new RelayCommand(EdgecorrectionMethod);
            RadioButtonCommand = new RelayCommand(RadioButtonMethod);
            CompanyComboBoxCommand = new RelayCommand(CompanyComboBoxMethod);
            MakewhiteRadioButtonCommand = new RelayCommand(MakewhiteRadioButtonMethod);
            BackgroundColorSmoothingCommand = new RelayCommand(BackgroundColorSmoothingMethod);
        }

        #region Methods

        /// <summary>
        /// Lock button command execution event
        /// </summary>
        /// <param name="parameter"></param>
        private static void LockMethod(object parameter)
        {
            // The cast assumes the bound parameter is an ImageProcessingUserControl. Any other
            // object leaves uc null, and the next line then throws NullReferenceException.
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // The toggle and its icon are flipped together: false shows Lock.png and true shows
            // NoLock.png. While the toggle is false, edits to the top margin are copied to the
            // other three, so the locked icon marks linked margins.
            if (viewModel.ImageProcessingViewModel.ImageProcessingLockButtonIsEnabled)
            {
                viewModel.ImageProcessingViewModel.ImageProcessingLockButtonIsEnabled = false;
                viewModel.ImageProcessingViewModel.ImageProcessingLockImageBrush = "/Resouces/Lock.png";
            }
            else
            {
                viewModel.ImageProcessingViewModel.ImageProcessingLockButtonIsEnabled = true;
                viewModel.ImageProcessingViewModel.ImageProcessingLockImageBrush = "/Resouces/NoLock.png";
            }
            // The helper runs after the toggle has flipped, so it receives the view model with the
            // new lock state.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Up Text changed
        /// </summary>
        /// <param name="parameter"></param>
        private static void TopTextChangedMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;

            try
            {
                // Texts of up to two characters are parsed and kept when they are within 0 to 20;
                // anything longer is reset to 20 without parsing. For example, "15" stays, "25"
                // and "-5" both become "20" (an out-of-range value goes to 20, not to the nearest
                // bound), and "100" becomes "20" by its length alone.
                if (viewModel.ImageProcessingViewModel.ImageProcessingUpTextBoxText.Length <= 2)
                {
                    if (Int32.Parse(viewModel.ImageProcessingViewModel.ImageProcessingUpTextBoxText) < 0
                        || Int32.Parse(viewModel.ImageProcessingViewModel.ImageProcessingUpTextBoxText) > 20)
                    {
                        viewModel.ImageProcessingViewModel.ImageProcessingUpTextBoxText
                            = 20.ToString();
                    }
                }
                else
                {
                    viewModel.ImageProcessingViewModel.ImageProcessingUpTextBoxText
                        = 20.ToString();
                }
            }
            catch (Exception)
            {
                // Parse failures land here and reset the box to "20": an empty text or letters
                // such as "ab" throw FormatException, and a null text throws on Length.
                viewModel.ImageProcessingViewModel.ImageProcessingUpTextBoxText
                    = 20.ToString();
            }
            // The copy happens after clamping, so the bottom, left and right boxes receive a value
            // already within 0 to 20.
            if (!viewModel.ImageProcessingViewModel.ImageProcessingLockButtonIsEnabled)

            {
                viewModel.ImageProcessingViewModel.ImageProcessingDownTextBoxText
                = viewModel.ImageProcessingViewModel.ImageProcessingUpTextBoxText;
                viewModel.ImageProcessingViewModel.ImageProcessingLeftTextBoxText
                    = viewModel.ImageProcessingViewModel.ImageProcessingUpTextBoxText;
                viewModel.ImageProcessingViewModel.ImageProcessingRightTextBoxText
                    = viewModel.ImageProcessingViewModel.ImageProcessingUpTextBoxText;
            }

            // The helper is called after any reset to "20", so it receives the corrected text
            // rather than the typed one.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Down Text changed
        /// </summary>
        /// <param name="parameter"></param>
        private static void DownTextChangedMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;

            try
            {
                // Same 0 to 20 check and reset to "20" as the top box. The bottom value is never
                // copied to other margins, whatever the lock state.
                if (viewModel.ImageProcessingViewModel.ImageProcessingDownTextBoxText.Length <= 2)
                {
                    if (Int32.Parse(viewModel.ImageProcessingViewModel.ImageProcessingDownTextBoxText) < 0
                        || Int32.Parse(viewModel.ImageProcessingViewModel.ImageProcessingDownTextBoxText) > 20)
                    {
                        viewModel.ImageProcessingViewModel.ImageProcessingDownTextBoxText
                        = 20.ToString();
                    }
                }
                else
                {
                    viewModel.ImageProcessingViewModel.ImageProcessingDownTextBoxText
                        = 20.ToString();
                }
            }
            catch (Exception)
            {
                viewModel.ImageProcessingViewModel.ImageProcessingDownTextBoxText
                        = 20.ToString();
            }

            // Called whether or not the text was reset, so every bottom edit updates the rect
            // parameter.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Left Text changed
        /// </summary>
        /// <param name="parameter"></param>
        private static void LeftTextChangedMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;

            try
            {
                // Left margin: the same length test, parse and reset to "20"; only this box is
                // touched.
                if (viewModel.ImageProcessingViewModel.ImageProcessingLeftTextBoxText.Length <= 2)
                {
                    if (Int32.Parse(viewModel.ImageProcessingViewModel.ImageProcessingLeftTextBoxText) < 0
                        || Int32.Parse(viewModel.ImageProcessingViewModel.ImageProcessingLeftTextBoxText) > 20)
                    {
                        viewModel.ImageProcessingViewModel.ImageProcessingLeftTextBoxText
                        = 20.ToString();
                    }
                }
                else
                {
                    viewModel.ImageProcessingViewModel.ImageProcessingLeftTextBoxText
                        = 20.ToString();
                }
            }
            catch (Exception)
            {
                viewModel.ImageProcessingViewModel.ImageProcessingLeftTextBoxText
                        = 20.ToString();
            }

            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Right Text changed
        /// </summary>
        /// <param name="parameter"></param>
        private static void RightTextChangedMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;

            try
            {
                // Right margin: the same check. Like the bottom and left handlers, it never reads
                // or writes the lock toggle.
                if (viewModel.ImageProcessingViewModel.ImageProcessingRightTextBoxText.Length <= 2)
                {
                    if (Int32.Parse(viewModel.ImageProcessingViewModel.ImageProcessingRightTextBoxText) < 0
                        || Int32.Parse(viewModel.ImageProcessingViewModel.ImageProcessingRightTextBoxText) > 20)
                    {
                        viewModel.ImageProcessingViewModel.ImageProcessingRightTextBoxText
                        = 20.ToString();
                    }
                }
                else
                {
                    viewModel.ImageProcessingViewModel.ImageProcessingRightTextBoxText
                        = 20.ToString();
                }
            }
            catch (Exception)
            {
                viewModel.ImageProcessingViewModel.ImageProcessingRightTextBoxText
                        = 20.ToString();
            }

            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Auto Level
        /// </summary>
        /// <param name="parameter"></param>
        private static void AutoLevelMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Auto level is the only handler that calls UpdateAllPreview after the helper. Because
            // of this order, the previews are rebuilt after the rect parameter has been updated.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
            viewModel.UpdateAllPreview();
        }

        /// <summary>
        /// Color Restoration
        /// </summary>
        /// <param name="parameter"></param>
        private static void ColorRestorationMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Colour restoration only passes the current panel state to the helper. No preview
            // refresh follows, unlike AutoLevelMethod.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Descreen
        /// </summary>
        /// <param name="parameter"></param>
        private static void DescreenMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Descreen makes the same single helper call with false as its last argument, as every
            // handler in this class does.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Unsharp Mask
        /// </summary>
        /// <param name="parameter"></param>
        private static void UnsharpMaskMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // The unsharp-mask option and its combo box (next handler) end in identical calls, so
            // it makes no difference to the result which one fired.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Unsharp Mask
        /// </summary>
        /// <param name="parameter"></param>
        private static void UnsharpMaskComboBoxMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;

            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // A DataContext that is not a MainViewModel leaves viewModel null, and null is then
            // passed on to the helper.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Dust Removal
        /// </summary>
        /// <param name="parameter"></param>
        private static void DustRemovalMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Neither dust-removal handler reads a control value itself; only the view model is
            // handed on.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Dust Removal
        /// </summary>
        /// <param name="parameter"></param>
        private static void DustRemovalComboBoxMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;

            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Same steps as DustRemovalMethod, so a change of combo-box choice and a toggle of the
            // option have identical effects here.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Denoise
        /// </summary>
        /// <param name="parameter"></param>
        private static void DenoiseMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Denoise and its combo-box handler follow the same pattern: a denoise setting change
            // reaches the helper only through the view model.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Denoise
        /// </summary>
        /// <param name="parameter"></param>
        private static void DenoiseComboBoxMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;

            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // The blank line after the cast aside, this handler matches DenoiseMethod step for
            // step.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Text Enhancement
        /// </summary>
        /// <param name="parameter"></param>
        private static void TextEnhancementMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Text enhancement, like every other option handler except auto level, updates the
            // parameter without refreshing the previews.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// PunchHoles Removal
        /// </summary>
        /// <param name="parameter"></param>
        private static void PunchHolesRemovalMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Punch-hole removal makes the same single helper call; the option's own value is not
            // inspected here.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Edgecorrection Method
        /// </summary>
        /// <param name="parameter"></param>
        private static void EdgecorrectionMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Edge correction makes the same single helper call and has no extra steps.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Radio Button
        /// </summary>
        /// <param name="parameter"></param>
        private static void RadioButtonMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // Shared by the panel's radio buttons. The handler cannot tell which button was
            // chosen, since only the view model carries the choice.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Company ComboBox
        /// </summary>
        /// <param name="parameter"></param>
        private static void CompanyComboBoxMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // The company selection itself is not read here; only the view model goes to the
            // helper.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }
        /// <summary>
        /// Make White Radio Button
        /// </summary>
        /// <param name="parameter"></param>
        private static void MakewhiteRadioButtonMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // The make-white radio buttons have their own command, separate from
            // RadioButtonCommand, but it runs the same steps.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        /// <summary>
        /// Background Color Smoothing
        /// </summary>
        /// <param name="parameter"></param>
        private static void BackgroundColorSmoothingMethod(object parameter)
        {
            ImageProcessingUserControl uc = parameter as ImageProcessingUserControl;
            MainViewModel viewModel = uc.DataContext as MainViewModel;
            // The last option handler, again one helper call with the shared rect parameter passed
            // by reference.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageProcessing(viewModel, ref MainViewModel.currentRectParameter, false);
        }

        #endregion
    }
}

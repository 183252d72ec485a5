/*
 * Drives the tone curve dialog through static commands and static state. The Loaded command stores
 * the window and its canvas and creates one CurvePathModel per channel: combined, red, green and
 * blue. Each path is wired so that dragging a point fills the X and Y text boxes, and any change
 * writes the curve into the current rect parameters and refreshes the preview. The channel command
 * picks the active path and records the choice as CurveTpye, which decides which curves are
 * applied during image processing. Every method except SetCurvePoints assumes Loaded has already
 * run, since the path fields are created only there.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using SyteVia.Models;
using SyteVia.Services;
using SyteVia.ViewModels;
using SyteVia.Views;

namespace SyteVia.Commands
{
    public class ToneCurveSettingsCommand
    {
        /// <summary>
        /// Shared by every command; the Loaded method sets it from the window's blackCanvas, and it
        /// is cleared before curves are redrawn.
        /// </summary>
        public static Canvas Canvas { get; set; }
        public static Window ToneCurveSettings { get; set; }
        /// <summary>
        /// There is one path per channel, all drawing on the same Canvas; each is replaced by a new
        /// instance every time the window's Loaded command runs.
        /// </summary>
        public static CurvePathModel RGBCurvePath;
        public static CurvePathModel RedCurvePath;
        public static CurvePathModel GreenCurvePath;
        public static CurvePathModel BlueCurvePath;

        public static ICommand ToneCurveSettingsCloseCommand { get; set; }
        public static ICommand ToneCurveSettingsDragMoveCommand { get; set; }
        public static ICommand ToneCurveSettingsLoadedCommand { get; set; }
        public static ICommand ToneCurveSettingsSelectChannelCommand { get; set; }
        public static ICommand ToneCurveSettingsSelectResetCommand { get; set; }
        static ToneCurveSettingsCommand()
        {
            ToneCurveSettingsCloseCommand = new RelayCommand(ToneCurveSettingsCloseMethod);
            ToneCurveSettingsDragMoveCommand = new RelayCommand(ToneCurveSettingsDragMoveMethod);
            ToneCurveSettingsLoadedCommand = new RelayCommand(ToneCurveSettingsLoadedMethod);
            ToneCurveSettingsSelectChannelCommand = new RelayCommand(ToneCurveSettingsSelectChannelMethod);
            ToneCurveSettingsSelectResetCommand = new RelayCommand(ToneCurveSettingsSelectResetMethod);
        }

        /// <summary>
        /// Loads stored points into all four paths and selects channel nColorType, returning early
        /// until the window has been loaded once. The canvas is cleared first. The channel method
        /// is called last, so it sets the curve types, stores CurveTpye and refreshes the preview.
        /// </summary>
        public static void ToneCurveSettingsSetCurvePoints(List<Point> rgb, List<Point> r, List<Point> g, List<Point> b, int nColorType)
        {
            if (ToneCurveSettings == null)
            {
                return;
            }
            Canvas.Children.Clear();
            MainViewModel mainViewModel = ToneCurveSettings.DataContext as MainViewModel;
            RGBCurvePath.SetCurvePoint(rgb);
            RedCurvePath.SetCurvePoint(r);
            GreenCurvePath.SetCurvePoint(g);
            BlueCurvePath.SetCurvePoint(b);
            mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingSelectChannelComboBoxSelected = nColorType;
            ToneCurveSettingsSelectChannelMethod(ToneCurveSettings);
        }
        /// <summary>
        /// Method for closing the ToneCurveSettings
        /// </summary>
        private static void ToneCurveSettingsCloseMethod(object parameter)
        {
            // Hides instead of closing, so the window and the static references to it stay usable
            // when it is shown again.
            ToneCurveSettingsWindow currWindow = parameter as ToneCurveSettingsWindow;
            currWindow.Hide();
        }

        /// <summary>
        /// Method to support the dragging of the ToneCurveSettings
        /// </summary>
        private static void ToneCurveSettingsDragMoveMethod(object parameter)
        {
            ToneCurveSettingsWindow currWindow = parameter as ToneCurveSettingsWindow;
            currWindow.DragMove();
        }
        /// <summary>
        /// The handlers built here read ToneCurveSettings when the event fires, so they always use
        /// the window stored most recently.
        /// </summary>
        private static void ToneCurveSettingsLoadedMethod(object parameter)
        {

            ToneCurveSettingsWindow currWindow = parameter as ToneCurveSettingsWindow;

            // Stored before the paths are built so the handlers and SetCurvePoints can reach the
            // window's MainViewModel.
            ToneCurveSettings = currWindow;

            Canvas = currWindow.blackCanvas;
            RGBCurvePath = new CurvePathModel(Canvas, Brushes.Black);

            RGBCurvePath.HitThumb += (double X, double Y) =>
            {
                MainViewModel mainViewModel = ToneCurveSettings.DataContext as MainViewModel;

                mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingsXValueTextBoxText = ((int)X).ToString();
                // The Y value shown is flipped and X is truncated: a thumb at X 12.7 and Y 55
                // shows 12 and 200.
                mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingsYValueTextBoxText = (255 - (int)Y).ToString();
            };

            // Stores the curve's colour table and point list on the current rect parameters,
            // passes the shared currentRectParameter by reference for the update, then redraws the
            // preview. The red, green and blue paths repeat this with their own fields.
            RGBCurvePath.PathChanged += () =>
            {
                MainViewModel mainViewModel = ToneCurveSettings.DataContext as MainViewModel;
                mainViewModel.CurrentRectParameter.CurveRGB = RGBCurvePath.GetCurveColorTable();
                mainViewModel.CurrentRectParameter.RGBCurveListPoints = RGBCurvePath.GetCurvePoint();
                UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
                mainViewModel.UpdateCurrentPreview();
            };

            // The combined curve starts with type 0 and the red, green and blue paths with type 2;
            // the channel command later gives type 0 to whichever path is selected.
            RGBCurvePath.SetCurveType(0);

            RedCurvePath = new CurvePathModel(Canvas, Brushes.Red);

            RedCurvePath.HitThumb += (double X, double Y) =>
            {
                MainViewModel mainViewModel = ToneCurveSettings.DataContext as MainViewModel;

                mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingsXValueTextBoxText = ((int)X).ToString();
                mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingsYValueTextBoxText = (255 - (int)Y).ToString();
            };

            RedCurvePath.PathChanged += () =>
            {
                MainViewModel mainViewModel = ToneCurveSettings.DataContext as MainViewModel;
                mainViewModel.CurrentRectParameter.CurveR = RedCurvePath.GetCurveColorTable();
                mainViewModel.CurrentRectParameter.RedCurveListPoints = RedCurvePath.GetCurvePoint();
                UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
                mainViewModel.UpdateCurrentPreview();
            };

            RedCurvePath.SetCurveType(2);


            GreenCurvePath = new CurvePathModel(Canvas, Brushes.Green);

            GreenCurvePath.HitThumb += (double X, double Y) =>
            {
                MainViewModel mainViewModel = ToneCurveSettings.DataContext as MainViewModel;

                mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingsXValueTextBoxText = ((int)X).ToString();
                mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingsYValueTextBoxText = (255 - (int)Y).ToString();
            };

            GreenCurvePath.PathChanged += () =>
            {
                MainViewModel mainViewModel = ToneCurveSettings.DataContext as MainViewModel;

                mainViewModel.CurrentRectParameter.CurveG = GreenCurvePath.GetCurveColorTable();
                mainViewModel.CurrentRectParameter.GreenCurveListPoints = GreenCurvePath.GetCurvePoint();
                UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
                mainViewModel.UpdateCurrentPreview();
            };

            GreenCurvePath.SetCurveType(2);

            BlueCurvePath = new CurvePathModel(Canvas, Brushes.Blue);

            BlueCurvePath.HitThumb += (double X, double Y) =>
            {
                MainViewModel mainViewModel = ToneCurveSettings.DataContext as MainViewModel;

                mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingsXValueTextBoxText = ((int)X).ToString();
                mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingsYValueTextBoxText = (255 - (int)Y).ToString();
            };

            BlueCurvePath.PathChanged += () =>
            {
                MainViewModel mainViewModel = ToneCurveSettings.DataContext as MainViewModel;

                mainViewModel.CurrentRectParameter.CurveB = BlueCurvePath.GetCurveColorTable();
                mainViewModel.CurrentRectParameter.BlueCurveListPoints = BlueCurvePath.GetCurvePoint();
                UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
                mainViewModel.UpdateCurrentPreview();
            };

            BlueCurvePath.SetCurveType(2);
        }

        /// <summary>
        /// Selects the combined channel, resets all four paths and stores their point lists. Colour
        /// tables are written back only for paths that had thumbs before the reset, so untouched
        /// channels keep their stored tables.
        /// </summary>
        private static void ToneCurveSettingsSelectResetMethod(object parameter)
        {
            ToneCurveSettingsWindow currWindow = parameter as ToneCurveSettingsWindow;
            MainViewModel mainViewModel = currWindow.DataContext as MainViewModel;
            mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingSelectChannelComboBoxSelected = 0;
            currWindow.blackCanvas.Children.Clear();

            bool rgbChange = false;
            bool rChange = false;
            bool gChange = false;
            bool bChange = false;

            // Thumb counts are read before ResetCurve runs, so they describe the curves as the
            // user left them.
            if (RGBCurvePath.CurveListThumbs.Count != 0)
            {
                rgbChange = true;
            }
            if (RedCurvePath.CurveListThumbs.Count != 0)
            {
                rChange = true;
            }
            if (GreenCurvePath.CurveListThumbs.Count != 0)
            {
                gChange = true;
            }
            if (BlueCurvePath.CurveListThumbs.Count != 0)
            {
                bChange = true;
            }

            Canvas.Children.Clear();
            RGBCurvePath.ResetCurve();
            RedCurvePath.ResetCurve();
            GreenCurvePath.ResetCurve();
            BlueCurvePath.ResetCurve();
            // Only the combined path gets its type set again; the colour paths keep the types they
            // already had.
            RGBCurvePath.SetCurveType(0);
            mainViewModel.CurrentRectParameter.RGBCurveListPoints = RGBCurvePath.GetCurvePoint();
            mainViewModel.CurrentRectParameter.RedCurveListPoints = RedCurvePath.GetCurvePoint();
            mainViewModel.CurrentRectParameter.GreenCurveListPoints = GreenCurvePath.GetCurvePoint();
            mainViewModel.CurrentRectParameter.BlueCurveListPoints = BlueCurvePath.GetCurvePoint();

            if (rgbChange)
            {
                mainViewModel.CurrentRectParameter.CurveRGB = RGBCurvePath.GetCurveColorTable();
            }

            if (rChange)
            {
                mainViewModel.CurrentRectParameter.CurveR = RedCurvePath.GetCurveColorTable();
            }

            if (gChange)
            {
                mainViewModel.CurrentRectParameter.CurveG = GreenCurvePath.GetCurveColorTable();
            }

            if (bChange)
            {
                mainViewModel.CurrentRectParameter.CurveB = BlueCurvePath.GetCurveColorTable();
            }

            // The parameter update and preview refresh run once, covering all four channels.
            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
            mainViewModel.UpdateCurrentPreview();
        }
        /// <summary>
        /// Index 0 gives the combined path type 0 and the colour paths type 1. Index 1, 2 or 3
        /// gives that colour path type 0 and all others type 2. Any index above 2 falls into the
        /// blue branch.
        /// </summary>
        private static void ToneCurveSettingsSelectChannelMethod(object parameter)
        {
            ToneCurveSettingsWindow currWindow = parameter as ToneCurveSettingsWindow;
            MainViewModel mainViewModel = currWindow.DataContext as MainViewModel;
            if (mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingSelectChannelComboBoxSelected == 0)
            {
                RGBCurvePath.SetCurveType(0);
                RedCurvePath.SetCurveType(1);
                GreenCurvePath.SetCurveType(1);
                BlueCurvePath.SetCurveType(1);
            }
            else if (mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingSelectChannelComboBoxSelected == 1)
            {
                RGBCurvePath.SetCurveType(2);
                RedCurvePath.SetCurveType(0);
                GreenCurvePath.SetCurveType(2);
                BlueCurvePath.SetCurveType(2);
            }
            else if (mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingSelectChannelComboBoxSelected == 2)
            {
                RGBCurvePath.SetCurveType(2);
                RedCurvePath.SetCurveType(2);
                GreenCurvePath.SetCurveType(0);
                BlueCurvePath.SetCurveType(2);
            }
            else
            {
                RGBCurvePath.SetCurveType(2);
                RedCurvePath.SetCurveType(2);
                GreenCurvePath.SetCurveType(2);
                BlueCurvePath.SetCurveType(0);
            }
            // The index is stored as CurveTpye. ImageProcessHelper.Process applies all curves for
            // 0, and only the red, green or blue curve for 1, 2 or 3.
            mainViewModel.CurrentRectParameter.CurveTpye = mainViewModel.ToneCurveSettingsViewModel.ToneCurveSettingSelectChannelComboBoxSelected;

            UIConversationParameterHelper.OnParameterModelUpdated4ImageAdjustment(mainViewModel, ref MainViewModel.currentRectParameter, false);
            mainViewModel.UpdateCurrentPreview();
        }
    }
}

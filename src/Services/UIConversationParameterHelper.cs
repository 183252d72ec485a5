/*
 * Moves a rectangle's parameters between RectParameterModel and the dialog view models on
 * MainViewModel, and declares structs laid out for marshalling. OnParameterModelChanged pushes one
 * model into every page with IsSetCurrentParameterToUI raised, then calls UpdateUI. Each
 * OnParameterModelUpdated4 method copies one page back into the model and returns at once while
 * that flag is set. Image processing switches go to CurrentScanModelRectParameterModel; scan mode,
 * edge correction and page settings go to SharedRectParameterModel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Printing.Interop;
using System.Runtime.InteropServices;
using System.Printing;
using SyteVia.ViewModels;
using SyteVia.Models;
using System.Windows.Controls.Primitives;
using SyteVia.Controls.ManualRect;
using System.Windows.Threading;
using SyteVia.Views;
using System.Windows.Forms;
using System.Drawing;
using SyteVia.Commands;

namespace SyteVia.Services
{
    /// <summary>
    /// Four corners of a quadrilateral as double coordinates, embedded in tagIMAGEPARAMETERS. The
    /// rectangle constructor orders them top-left, top-right, bottom-right, bottom-left.
    /// </summary>
    public struct tagPOINTPARAM
    {
        public double dX1;
        public double dY1;
        public double dX2;
        public double dY2;
        public double dX3;
        public double dY3;
        public double dX4;
        public double dY4;

        /// <summary>
        /// The int argument is never read. A call written new tagPOINTPARAM() with no argument uses
        /// the struct's default zero initialisation, not this constructor, so callers must pass an
        /// argument, as tagIMAGEPARAMETERS does, to get these fixed corners.
        /// </summary>
        public tagPOINTPARAM(int n=0)
        {
            dX1 = 3.72;
            dY1 = 0;
            dX2 = 11.98;
            dY2 = 0;
            dX3 = 11.98;
            dY3 = 11.70;
            dX4 = 3.72;
            dY4 = 11.70;
        }

        /// <summary>
        /// Corners are taken as given, in argument order.
        /// </summary>
        public tagPOINTPARAM(System.Windows.Point pt1, System.Windows.Point pt2, System.Windows.Point pt3, System.Windows.Point pt4)
        {
            dX1 = pt1.X;
            dY1 = pt1.Y;
            dX2 = pt2.X;
            dY2 = pt2.Y;
            dX3 = pt3.X;
            dY3 = pt3.Y;
            dX4 = pt4.X;
            dY4 = pt4.Y;
        }

        /// <summary>
        /// Example: left 1, top 2, right 5, bottom 7 gives the corners (1,2), (5,2), (5,7), (1,7).
        /// </summary>
        public tagPOINTPARAM(double left,double top,double right,double bottom)
        {
            dX1 = left;
            dY1 = top;
            dX2 = right;
            dY2 = top;
            dX3 = right;
            dY3 = bottom;
            dX4 = left;
            dY4 = bottom;
        }
    }

    /// <summary>
    /// Image settings gathered in one block for marshalling. Each bool is marshalled as one byte
    /// and each curve table as 256 ints inline. With no StructLayout attribute the struct is laid
    /// out sequentially, so field order and field types define the marshalled layout.
    /// </summary>
    public struct tagIMAGEPARAMETERS
    {
        [MarshalAs(UnmanagedType.I1)]
        public bool bAutoCrop;                              //自动容错
        [MarshalAs(UnmanagedType.I1)]
        public bool bAutoDeskew;                            //自动纠斜
        [MarshalAs(UnmanagedType.I1)]
        public bool bAutoTextRotate;                        //自动文字旋转
        [MarshalAs(UnmanagedType.I1)]
        public bool bAutoTextEnhance;                       //自动文字增强
        [MarshalAs(UnmanagedType.I1)]
        public bool bAutoRepair;                            //自动修复
        [MarshalAs(UnmanagedType.I1)]
        public bool bAutoLevels;                            //自动色阶
        [MarshalAs(UnmanagedType.I1)]
        public bool bAutoColor;
        [MarshalAs(UnmanagedType.I1)]
        public bool bBackgroundSmooth;
        [MarshalAs(UnmanagedType.I1)]
        public bool bBackgroundColorSmooth;
        public int  nScanModel;                             //扫描模式
        [MarshalAs(UnmanagedType.I1)]
        public bool bMultipleOutput_RGB_Positive;           //多图输出(彩色，正面)
        [MarshalAs(UnmanagedType.I1)]
        public bool bMultipleOutput_RGB_Back;               //多图输出（彩色，背面）
        [MarshalAs(UnmanagedType.I1)]
        public bool bMultipleOutput_Gray_Positive;          //多图输出(灰度，正面)
        [MarshalAs(UnmanagedType.I1)]
        public bool bMultipleOutput_Gray_Back;              //多图输出（灰度，背面）
        [MarshalAs(UnmanagedType.I1)]
        public bool bMultipleOutput_BW_Positive;            //多图输出(黑白，正面)
        [MarshalAs(UnmanagedType.I1)]
        public bool bMultipleOutput_BW_Back;                //多图输出（黑白，背面）
        [MarshalAs(UnmanagedType.I1)]
        public bool bTurnedBlue;                            //反蓝
        [MarshalAs(UnmanagedType.I1)]
        public bool bInverse;                               //反转
        public double nGamma;                               //伽玛
        public int nLinearFilter;                           //线性滤波
        public int nNonLinearFilter;                        //非线性滤波
        [MarshalAs(UnmanagedType.I1)]
        public bool bEraseNoise;                            //擦除噪声
        public int nEraseNoiseValue;                        //擦除噪声
        [MarshalAs(UnmanagedType.I1)]
        public bool bEraseAnilox;                           //擦除网纹
        public int nEraseAniloxValue;                       //擦除网纹
        [MarshalAs(UnmanagedType.I1)]
        public bool bRemoveBinderHoles;                     //去除装订孔
        [MarshalAs(UnmanagedType.I1)]
        public bool bIsCircularHole;                        //是否是圆孔
        public int nHolePosition;                           //盈空位置
        [MarshalAs(UnmanagedType.I1)]
        public bool bImageSide;
        public int nImageSideColorColor_R;
        public int nImageSideColorColor_G;
        public int nImageSideColorColor_B;
        public int nImageSide_Up;
        public int nImageSide_Down;
        public int nImageSide_Left;
        public int nImageSide_Right;
        public int nRotateAG;
        [MarshalAs(UnmanagedType.I1)]
        public bool bMirror;
        [MarshalAs(UnmanagedType.I1)]
        public bool bFlip;
        [MarshalAs(UnmanagedType.I1)]
        public bool bMergerType;
        public int  nMerger;                                //拼图（-1,需要切分，0,不需要拼切，1,强制拼图）
        [MarshalAs(UnmanagedType.I1)]
        public bool bCropMutiRect;
        public int nEraseBlankPage;                         //消除空白页
        public int nEraseBlankPageValue;                    //消除空白值                
        public int nOrignalType;                            //原稿类型

        [MarshalAs(UnmanagedType.I1)]
        public bool bColorRestoration;
        [MarshalAs(UnmanagedType.I1)]
        public bool bUnsharp;
        public int nUnsharpValue;
        [MarshalAs(UnmanagedType.I1)]
        public bool bDustRemoval;
        public int nDustRemovalParam;
        public int nHue;
        public int nSaturation;
        public int nBlend;
        [MarshalAs(UnmanagedType.I1)]
        public bool bColorBalance;
        public int nColorBalanceR;
        public int nColorBalanceG;
        public int nColorBalanceB;
        [MarshalAs(UnmanagedType.I1)]
        public bool bCurve;
        public int nCurveType;

        /// <summary>
        /// The marshalled layout reserves exactly 256 ints inline for each table. The constructor
        /// fills each table with an InitCurve identity table of that length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I4)]
        public int[] curveTableArrayRGB;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I4)]
        public int[] curveTableArrayR;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I4)]
        public int[] curveTableArrayG;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I4)]
        public int[] curveTableArrayB;

        public int nBrightness;
        public int nContrast;
        [MarshalAs(UnmanagedType.I1)]
        public bool bAutoThreshold;
        public int nThreshold;
        public int nShadows;
        public int nHighLight;
        [MarshalAs(UnmanagedType.I1)]
        public bool bHalftone;
        public int nHalftoneParam;
        public int nEdgeRefinement;
        public COLORFILTER colorFilter;
        public int nColorFilterValue;
        public int nImageDPI;

        public tagPOINTPARAM pointParamPaper;               //页面物理尺寸

        public int nDevXDPI;                                //当前系统DPI值，通过GetDeviceCaps函数获得
        public int nDevYDPI;                                //当前系统DPI值，通过GetDeviceCaps函数获得

        /// <summary>
        /// 构造函数
        /// </summary>
        public tagIMAGEPARAMETERS(int n=0)
        {
            bAutoCrop = false;
            bAutoDeskew = false;
            bAutoTextRotate = false;
            bAutoTextEnhance = false;
            bAutoColor = false;
            bAutoRepair = false;
            bAutoLevels = false;
            bBackgroundSmooth = false;
            bBackgroundColorSmooth = false;
            nScanModel = 0;
            // All six multi-output images start enabled.
            bMultipleOutput_RGB_Positive = true;
            bMultipleOutput_RGB_Back = true;
            bMultipleOutput_Gray_Positive = true;
            bMultipleOutput_Gray_Back = true;
            bMultipleOutput_BW_Positive = true;
            bMultipleOutput_BW_Back = true;
            bTurnedBlue = false;
            bInverse = false;
            nGamma = 0;
            nLinearFilter = 0;
            nNonLinearFilter = 0;
            bEraseNoise = false;
            nEraseNoiseValue = 0;
            bEraseAnilox = false;
            nEraseAniloxValue = 0;
            bRemoveBinderHoles = false;
            bIsCircularHole = false;
            nHolePosition = 0;
            bImageSide = false;
            nImageSideColorColor_R = 0;
            nImageSideColorColor_G = 0;
            nImageSideColorColor_B = 0;
            // Each side margin starts at 5, and the side colour starts at (0,0,0).
            nImageSide_Up = 5;
            nImageSide_Down = 5;
            nImageSide_Left = 5;
            nImageSide_Right = 5;
            nRotateAG = 0;
            bMirror = false;
            bFlip = false;
            bMergerType = false;
            nMerger  = 0;
            bCropMutiRect = false;
            nEraseBlankPage = 0;
            nEraseBlankPageValue = 0;
            nOrignalType = 0;

            bColorRestoration = false;
            bUnsharp=false;
            nUnsharpValue = 0;
            bDustRemoval=false;
            nDustRemovalParam = 0;
            nHue= 0;
            nSaturation= 0; 
            nBlend = 0;
            bColorBalance=false;
            nColorBalanceB = 0;
            nColorBalanceG = 0;
            nColorBalanceR = 0;
            bCurve=false;
            nCurveType = 0;
            curveTableArrayRGB = RectParameterModel.InitCurve();
            curveTableArrayR = RectParameterModel.InitCurve();
            curveTableArrayG = RectParameterModel.InitCurve();
            curveTableArrayB = RectParameterModel.InitCurve();

            nBrightness = 0;
            nContrast= 0;
            // Automatic threshold starts on, with a manual threshold of 128.
            bAutoThreshold = true;
            nThreshold= 128;
            nShadows = 0;
            nHighLight = 0;
            bHalftone=false;
            nHalftoneParam = 0;
            // Starts at 0 here, whereas RectParameterModel starts edgeRefinement at 50.
            nEdgeRefinement = 0;
            colorFilter = COLORFILTER.COLORFILTER_NO;
            nColorFilterValue = 0;
            // The image resolution and both device resolutions start at 200.
            nImageDPI = 200;

            // The explicit argument is needed to reach the tagPOINTPARAM constructor that sets the
            // fixed corners.
            pointParamPaper = new tagPOINTPARAM(1);

            nDevXDPI = 200;
            nDevYDPI = 200;
        }
    }

    /// <summary>
    /// 在框的参数（RectParameterModel）与编辑它的界面之间传递参数
    /// </summary>
    public static class UIConversationParameterHelper
    {
        /// <summary>
        /// 在所有编辑处显示一个框的参数
        /// </summary>
        public static void OnParameterModelChanged(MainViewModel vm, RectParameterModel model)
        {
            // Scan mode, multi-colour, edge correction and page settings are read from the shared
            // parameters. Image processing switches are read from the current scan mode set inside
            // them.
            SharedRectParameterModel shared = model.SharedRectParameterModel;
            ScanModelRectParameterModel scanModel = shared.CurrentScanModelRectParameterModel;
            // While this flag is true, every OnParameterModelUpdated4 method returns at once.
            // Setting view model properties below therefore writes nothing back into the model,
            // even if those setters lead to such calls.
            vm.IsSetCurrentParameterToUI = true;

            ScanSettingsViewModel scan = vm.ScanSettingsViewModel;
            scan.ScanSettingScanModeComboBoxSelected = shared.ScanModel;
            scan.ScanSettingOriginalTypeComboBoxSelected = shared.OriginalType;
            // DPI is an index into the resolution list. An index outside the list leaves the
            // previous selection in place, for example DPI 5 with a 4-entry list.
            if (model.DPI >= 0 && model.DPI < scan.ScanSettingScanResolutionListBoxList.Count)
            {
                scan.ScanSettingScanResolutionListBoxSelected = model.DPI;
            }
            // MultiColorShowType 0, 1 and 2 check the colour, gray and black-and-white radio
            // buttons. Any other value leaves all three unchecked.
            scan.ScanSettingsFrontSideColorRButtonIsCheck = shared.MultiColorShowType == 0;
            scan.ScanSettingsFrontSideGrayRButtonIsCheck = shared.MultiColorShowType == 1;
            scan.ScanSettingsFrontSideBWRButtonIsCheck = shared.MultiColorShowType == 2;
            scan.ScanSettingFrontSideColorCheckBoxIsChecked = shared.IsMultiColorRGBAvailable;
            scan.ScanSettingFrontSideGrayCheckBoxIsChecked = shared.IsMultiColorGrayAvailable;
            scan.ScanSettingFrontSideBWCheckBoxIsChecked = shared.IsMultiColorBWAvailable;

            vm.ColorAdjustViewModel.ColorAdjustHueSliderValue = model.Hue;
            vm.ColorAdjustViewModel.ColorAdjustSaturationValue = model.Saturation;
            vm.ColorAdjustViewModel.ColorAdjustColorBalanceCyanToRedValue = model.ColorBalanceCyanRed;
            vm.ColorAdjustViewModel.ColorAdjustColorBalanceMagentaToGreenValue = model.ColorBalanceMagentaGreen;
            vm.ColorAdjustViewModel.ColorAdjustColorBalanceYellowToBlueValue = model.ColorBalanceYellowBlue;

            vm.BrightnessViewModel.BrightnessTextBoxValue = model.Brightness;
            vm.BrightnessViewModel.ContrastTextBoxValue = model.Contrast;
            vm.BrightnessViewModel.ShadowTextBoxValue = model.Shadows;
            vm.BrightnessViewModel.HighlightTextBoxValue = model.Highlight;

            vm.BWThresholdSettingsViewModel.ThresholdSettingsComboBoxSelected = model.ConversionMethod;
            vm.BWThresholdSettingsViewModel.ThresholdSettingsFilterThresholdSliderValue = model.FilterThresholds;
            vm.BWThresholdSettingsViewModel.ThresholdSettingsHalftonePatternComboBoxSelected = model.HalftonePattem;
            vm.BWThresholdSettingsViewModel.ThresholdSettingsHalftoneEdgeRefinementSliderValue = model.EdgeRefinement;

            vm.ColorDropoutViewModel.ColorDropoutSelectColorComboBoxSelected = model.SelectColor;
            // The cast truncates toward zero, so 12.7 is shown as 12.
            vm.ColorDropoutViewModel.ColorDropoutFilterThresholdSliderValue = (int)model.ColorDropoutFilterThreshold;

            // The curve points and selected channel go through ToneCurveSettingsCommand rather
            // than a view model. The 256-entry curve tables are not sent to the UI here.
            ToneCurveSettingsCommand.ToneCurveSettingsSetCurvePoints(model.RGBCurveListPoints, model.RedCurveListPoints, model.GreenCurveListPoints, model.BlueCurveListPoints, model.CurveTpye);

            ImageProcessingViewModel processing = vm.ImageProcessingViewModel;
            processing.ImageProcessingAutoLevelCheckBoxIsChecked = scanModel.IsAutoLevel;
            processing.ImageProcessingColorRestorationCheckBoxIsChecked = scanModel.IsColorRestoration;
            processing.ImageProcessingDescreenCheckBoxIsChecked = scanModel.IsDescreening;
            processing.ImageProcessingUnsharpMaskCheckBoxIsChecked = scanModel.IsUnsharpMask;
            processing.ImageProcessingUsharpMaskComboBoxSelected = scanModel.UnsharpMaskType;
            processing.ImageProcessingDustRemovalCheckBoxIsChecked = scanModel.IsDustRemoval;
            processing.ImageProcessingDustRemovalSelected = scanModel.DustRemovalType;
            processing.ImageProcessingDenoiseCheckBoxIsChecked = scanModel.IsDenoise;
            processing.ImageProcessingDenoiseSelected = scanModel.DenoiseType;
            processing.ImageProcessingTextEnhancementCheckBoxIsChecked = scanModel.IsTextEnhancement;
            processing.ImageProcessingPunchHolesRemovalCheckBoxIsChecked = scanModel.IsPunchHolesRemoval;
            processing.ImageProcessingBackgroundColorSmoothingCheckBoxIsChecked = scanModel.IsSmoothing;
            // SmoothingType 0 checks the make-white button and 1 the make-consistent button; any
            // other value checks neither.
            processing.ImageProcessingmakewhiteRadioButtonIsChecked = scanModel.SmoothingType == 0;
            processing.ImageProcessingmakeconsistentRadioButtonIsChecked = scanModel.SmoothingType == 1;
            processing.ImageProcessingBackgoundColorSmoothingSliderValue = scanModel.SmoothingValue;
            processing.ImageProcessingEdgecorrectionCheckBoxIsChecked = shared.IsEdgeCorrection;
            // The lock button is disabled while edge correction is locked, and the brush path
            // switches between the lock and no-lock images.
            processing.ImageProcessingLockButtonIsEnabled = !shared.IsEdgeCorrectionLock;
            processing.ImageProcessingLockImageBrush = shared.IsEdgeCorrectionLock ? "/Resouces/Lock.png" : "/Resouces/NoLock.png";
            processing.ImageProcessingAutoRedioIsChecked = shared.EdgeCorrectionFillColorType == 0;
            processing.ImageProcessingBlackRedioIsChecked = shared.EdgeCorrectionFillColorType == 1;
            processing.ImageProcessingWhiteRedioIsChecked = shared.EdgeCorrectionFillColorType == 2;
            // Fill areas are integers shown as text. OnParameterModelUpdated4ImageProcessing
            // parses them back.
            processing.ImageProcessingUpTextBoxText = shared.EdgeCorrectionFillAreaTop.ToString();
            processing.ImageProcessingDownTextBoxText = shared.EdgeCorrectionFillAreaBottom.ToString();
            processing.ImageProcessingLeftTextBoxText = shared.EdgeCorrectionFillAreaLeft.ToString();
            processing.ImageProcessingRightTextBoxText = shared.EdgeCorrectionFillAreaRight.ToString();

            vm.PageSettingViewModel.PageSettingsRotetionComboBoxSelected = shared.RotationType;
            vm.PageSettingViewModel.PageSettingsMirrorComboBoxSelected = shared.MirroeType;
            vm.PageSettingViewModel.PageSettingsInvertCheckBoxIsChecked = shared.IsInvert;

            // Lowered before UpdateUI, so changes made from that point on reach the model again.
            vm.IsSetCurrentParameterToUI = false;
            vm.UpdateUI();
        }

        /// <summary>
        /// 扫描设置页的值写回框的参数
        /// </summary>
        public static void OnParameterModelUpdated4ScanSettings(MainViewModel vm, ref RectParameterModel model, bool isSetToUI)
        {
            // Skipped while a model is being pushed into the UI.
            if (vm.IsSetCurrentParameterToUI) return;
            SharedRectParameterModel shared = model.SharedRectParameterModel;
            ScanSettingsViewModel scan = vm.ScanSettingsViewModel;
            shared.ScanModel = scan.ScanSettingScanModeComboBoxSelected;
            shared.OriginalType = scan.ScanSettingOriginalTypeComboBoxSelected;
            // Stores the selected list index, not a resolution value.
            model.DPI = scan.ScanSettingScanResolutionListBoxSelected;
            // Gray wins over black-and-white if both are checked, and neither checked gives 0.
            // Example: gray unchecked and black-and-white checked gives 2.
            shared.MultiColorShowType = scan.ScanSettingsFrontSideGrayRButtonIsCheck ? 1 : scan.ScanSettingsFrontSideBWRButtonIsCheck ? 2 : 0;
            shared.IsMultiColorRGBAvailable = scan.ScanSettingFrontSideColorCheckBoxIsChecked;
            shared.IsMultiColorGrayAvailable = scan.ScanSettingFrontSideGrayCheckBoxIsChecked;
            shared.IsMultiColorBWAvailable = scan.ScanSettingFrontSideBWCheckBoxIsChecked;
        }

        /// <summary>
        /// 调整对话框（色彩、亮度、曲线、黑白阈值、滤色）的值写回框的参数
        /// </summary>
        public static void OnParameterModelUpdated4ImageAdjustment(MainViewModel vm, ref RectParameterModel model, bool isSetToUI)
        {
            // Overwrites every colour, brightness, threshold and dropout value from the dialogs at
            // once. A caller that changes one dialog value has all the others re-read as they
            // stand, as the brightness reset does after zeroing its four values.
            if (vm.IsSetCurrentParameterToUI) return;
            model.Hue = vm.ColorAdjustViewModel.ColorAdjustHueSliderValue;
            model.Saturation = vm.ColorAdjustViewModel.ColorAdjustSaturationValue;
            model.ColorBalanceCyanRed = vm.ColorAdjustViewModel.ColorAdjustColorBalanceCyanToRedValue;
            model.ColorBalanceMagentaGreen = vm.ColorAdjustViewModel.ColorAdjustColorBalanceMagentaToGreenValue;
            model.ColorBalanceYellowBlue = vm.ColorAdjustViewModel.ColorAdjustColorBalanceYellowToBlueValue;

            model.Brightness = vm.BrightnessViewModel.BrightnessTextBoxValue;
            model.Contrast = vm.BrightnessViewModel.ContrastTextBoxValue;
            model.Shadows = vm.BrightnessViewModel.ShadowTextBoxValue;
            model.Highlight = vm.BrightnessViewModel.HighlightTextBoxValue;

            model.ConversionMethod = vm.BWThresholdSettingsViewModel.ThresholdSettingsComboBoxSelected;
            model.FilterThresholds = vm.BWThresholdSettingsViewModel.ThresholdSettingsFilterThresholdSliderValue;
            model.HalftonePattem = vm.BWThresholdSettingsViewModel.ThresholdSettingsHalftonePatternComboBoxSelected;
            model.EdgeRefinement = vm.BWThresholdSettingsViewModel.ThresholdSettingsHalftoneEdgeRefinementSliderValue;

            model.SelectColor = vm.ColorDropoutViewModel.ColorDropoutSelectColorComboBoxSelected;
            model.ColorDropoutFilterThreshold = vm.ColorDropoutViewModel.ColorDropoutFilterThresholdSliderValue;

            // Only the selected curve channel is stored here. Curve tables and point lists are
            // left untouched.
            model.CurveTpye = vm.ToneCurveSettingsViewModel.ToneCurveSettingSelectChannelComboBoxSelected;
        }

        /// <summary>
        /// 图像处理页的值写回当前扫描模式的图像处理参数与共享参数
        /// </summary>
        public static void OnParameterModelUpdated4ImageProcessing(MainViewModel vm, ref RectParameterModel model, bool isSetToUI)
        {
            if (vm.IsSetCurrentParameterToUI) return;
            SharedRectParameterModel shared = model.SharedRectParameterModel;
            // The switches below go only to the current scan mode's parameter set. The edge
            // correction values further down go to the shared parameters.
            ScanModelRectParameterModel scanModel = shared.CurrentScanModelRectParameterModel;
            ImageProcessingViewModel processing = vm.ImageProcessingViewModel;
            scanModel.IsAutoLevel = processing.ImageProcessingAutoLevelCheckBoxIsChecked;
            scanModel.IsColorRestoration = processing.ImageProcessingColorRestorationCheckBoxIsChecked;
            scanModel.IsDescreening = processing.ImageProcessingDescreenCheckBoxIsChecked;
            scanModel.IsUnsharpMask = processing.ImageProcessingUnsharpMaskCheckBoxIsChecked;
            scanModel.UnsharpMaskType = processing.ImageProcessingUsharpMaskComboBoxSelected;
            scanModel.IsDustRemoval = processing.ImageProcessingDustRemovalCheckBoxIsChecked;
            scanModel.DustRemovalType = processing.ImageProcessingDustRemovalSelected;
            scanModel.IsDenoise = processing.ImageProcessingDenoiseCheckBoxIsChecked;
            scanModel.DenoiseType = processing.ImageProcessingDenoiseSelected;
            scanModel.IsTextEnhancement = processing.ImageProcessingTextEnhancementCheckBoxIsChecked;
            scanModel.IsPunchHolesRemoval = processing.ImageProcessingPunchHolesRemovalCheckBoxIsChecked;
            scanModel.IsSmoothing = processing.ImageProcessingBackgroundColorSmoothingCheckBoxIsChecked;
            // Only the make-consistent button gives 1; anything else gives 0, matching what
            // OnParameterModelChanged shows.
            scanModel.SmoothingType = processing.ImageProcessingmakeconsistentRadioButtonIsChecked ? 1 : 0;
            scanModel.SmoothingValue = processing.ImageProcessingBackgoundColorSmoothingSliderValue;

            shared.IsEdgeCorrection = processing.ImageProcessingEdgecorrectionCheckBoxIsChecked;
            // Stored as the inverse of the lock button's enabled state, the reverse of the mapping
            // used in OnParameterModelChanged.
            shared.IsEdgeCorrectionLock = !processing.ImageProcessingLockButtonIsEnabled;
            // Black gives 1, white gives 2, and anything else gives 0. Black wins if both are
            // checked.
            shared.EdgeCorrectionFillColorType = processing.ImageProcessingBlackRedioIsChecked ? 1 : processing.ImageProcessingWhiteRedioIsChecked ? 2 : 0;
            int value;
            // Text that is not a whole number becomes 0. For example "12" gives 12, while "" or
            // "1.5" gives 0.
            shared.EdgeCorrectionFillAreaTop = int.TryParse(processing.ImageProcessingUpTextBoxText, out value) ? value : 0;
            shared.EdgeCorrectionFillAreaBottom = int.TryParse(processing.ImageProcessingDownTextBoxText, out value) ? value : 0;
            shared.EdgeCorrectionFillAreaLeft = int.TryParse(processing.ImageProcessingLeftTextBoxText, out value) ? value : 0;
            shared.EdgeCorrectionFillAreaRight = int.TryParse(processing.ImageProcessingRightTextBoxText, out value) ? value : 0;
        }

        /// <summary>
        /// 页面设置页的值写回共享参数
        /// </summary>
        public static void OnParameterModelUpdated4PageSettings(MainViewModel vm, ref RectParameterModel model, bool isSetToUI)
        {
            if (vm.IsSetCurrentParameterToUI) return;
            SharedRectParameterModel shared = model.SharedRectParameterModel;
            // Rotation and mirror are stored as combo box indexes.
            shared.RotationType = vm.PageSettingViewModel.PageSettingsRotetionComboBoxSelected;
            shared.MirroeType = vm.PageSettingViewModel.PageSettingsMirrorComboBoxSelected;
            shared.IsInvert = vm.PageSettingViewModel.PageSettingsInvertCheckBoxIsChecked;
        }
    }
}

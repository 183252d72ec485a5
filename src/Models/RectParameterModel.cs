/*
 * Per-rectangle scan parameters: colour, brightness, threshold and dropout values, four 256-entry
 * tone curves with their control points, a resolution index and a reference to shared parameters.
 * IsDefault compares an instance with a freshly built one and also checks the curves for identity
 * tables. Clone gives a copy whose value members are separate, but whose curves, point lists and
 * rectangle are the same objects as the source's; only the shared parameters are cloned.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using SyteVia.Services;

namespace SyteVia.Models
{
    /// <summary>
    /// Rect级参数
    /// </summary>
    public class RectParameterModel :  ICloneable
    {
        /// <summary>
        /// Used as an index into the scan settings resolution list. UIConversationParameterHelper
        /// selects it only when it lies inside that list, and writes the selected index back here.
        /// </summary>
        public int DPI = 1;

        /// <summary>
        /// Every default constant is 0 except EDGEREFINEMENTDEFAULT (50) and DPIDEFAULT (1), which
        /// match the initial values of edgeRefinement and DPI.
        /// </summary>
        public const int SCANMODELDEFAULT = 0;

        public const double HUEDEFAULT = 0;

        public const double SATURATIONDEFAULT = 0;

        public const double COLORBALANCECYANREDDEFAULT = 0;

        public const double COLORBALANCEMAGENTAGREENDEFAULT = 0;

        public const double COLORBALANCEYELLOWBLUEDEFAULT = 0;

        public const double BRIGHTNESSDEFAULT = 0;

        public const double CONTRASTDEFAULT = 0;

        public const double SHADOWSDEFAULT = 0;

        public const double HIGHLIGHTDEFAULT = 0;

        public const int CONVERSIONMETHODDEFAULT = 0;

        public const double FILTERTHRESHOLDSDEFAULT = 0;

        public const int HALFTONEPATTEMDEFAULT = 0;

        public const double EDGEREFINEMENTDEFAULT = 50;

        public const int SELECTCOLORDEFAULT = 0;

        public const double COLORDROPOUTFILTERDEFAULT = 0;

        public const int DPIDEFAULT = 1;

        public const int SELECTCHANNELDEFAULT = 0;

        public const int CURVETYPEDEFAULT = 0;
        private double hue;
        private double saturation;
        private double colorBalanceCyanRed;
        private double colorBalanceMagentaGreen;
        private double colorBalanceYellowBlue;
        private double brightness;
        private double contrast;
        private double shadows;
        private double highlight;
        private int conversionMethod;
        private double filterThresholds;
        private int halftonePattem;
        private double edgeRefinement = 50;
        private int selectColor;
        private double colorDropoutFilterThreshold;
        /// <summary>
        /// Set from the tone curve dialog's selected channel and passed back to that dialog when
        /// the rectangle is shown.
        /// </summary>
        public int CurveTpye;
        /// <summary>
        /// Clone replaces this with a cloned copy, while PartClone shares the same object with the
        /// source.
        /// </summary>
        public SharedRectParameterModel SharedRectParameterModel = new SharedRectParameterModel();

        public string Name { get; set; }
        public double Hue
        {
            get { return hue; }
            set
            {
                hue = value;
            }
        }
        public double Saturation
        {
            get { return saturation; }
            set
            {
                saturation = value;
            }
        }
        public double ColorBalanceCyanRed
        {
            get { return colorBalanceCyanRed; }
            set
            {
                colorBalanceCyanRed = value;
            }
        }
        public double ColorBalanceMagentaGreen
        {
            get { return colorBalanceMagentaGreen; }
            set
            {
                colorBalanceMagentaGreen = value;
            }
        }
        public double ColorBalanceYellowBlue
        {
            get { return colorBalanceYellowBlue; }
            set
            {
                colorBalanceYellowBlue = value;
            }
        }
        public double Brightness
        {
            get { return brightness; }
            set
            {
                brightness = value;
            }
        }
        public double Contrast
        {
            get { return contrast; }
            set
            {
                contrast = value;
            }
        }
        public double Shadows
        {
            get { return shadows; }
            set
            {
                shadows = value;
            }
        }
        public double Highlight
        {
            get { return highlight; }
            set
            {
                highlight = value;
            }
        }
        public int ConversionMethod
        {
            get { return conversionMethod; }
            set
            {
                conversionMethod = value;
            }
        }
        public double FilterThresholds
        {
            get { return filterThresholds; }
            set
            {
                filterThresholds = value;
            }
        }
        public int HalftonePattem
        {
            get { return halftonePattem; }
            set
            {
                halftonePattem = value;
            }
        }
        public double EdgeRefinement
        {
            get { return edgeRefinement; }
            set
            {
                edgeRefinement = value;
            }
        }
        public int SelectColor
        {
            get { return selectColor; }
            set
            {
                selectColor = value;
            }
        }
        public double ColorDropoutFilterThreshold
        {
            get { return colorDropoutFilterThreshold; }
            set
            {
                colorDropoutFilterThreshold = value;
            }
        }
        /// <summary>
        /// Each curve starts as the identity table, where entry i holds i for i from 0 to 255;
        /// IsInitialCurve tests for exactly this.
        /// </summary>
        public int[] CurveRGB = InitCurve();
        public int[] CurveR = InitCurve();
        public int[] CurveG = InitCurve();
        public int[] CurveB = InitCurve();
        /// <summary>
        /// Each channel's control points start as the two end points (0,255) and (255,0). These
        /// lists are handed to the tone curve dialog when the rectangle is shown.
        /// </summary>
        public List<Point> RGBCurveListPoints = new List<Point>
        {
            new Point(){X=00,Y=255},
            new Point(){X=255,Y=00},
        };
        public List<Point> RedCurveListPoints = new List<Point>
        {
            new Point(){X=00,Y=255},
            new Point(){X=255,Y=00},
        };
        public List<Point> GreenCurveListPoints = new List<Point>
        {
            new Point(){X=00,Y=255},
            new Point(){X=255,Y=00},
        };
        public List<Point> BlueCurveListPoints = new List<Point>
        {
            new Point(){X=00,Y=255},
            new Point(){X=255,Y=00},
        };
        public MRectR CurrentRect { get; set; }
        /// <summary>
        /// Compares the public properties of two objects as strings, pairing them by position in
        /// the two GetProperties arrays. The loop starts at index 1, so the first property in that
        /// array is never compared. Public fields such as DPI, the curve arrays and
        /// SharedRectParameterModel are not properties and are ignored. Each compared property must
        /// be non-null in both objects, since ToString is called on its value.
        /// </summary>
        public static bool ObjectEquel<T>(T obj1, T obj2)
        {
            Type type1 = obj1.GetType();
            Type type2 = obj2.GetType();
            System.Reflection.PropertyInfo[] pi1 = type1.GetProperties();
            System.Reflection.PropertyInfo[] pi2 = type2.GetProperties();
            bool result = true;
            for (int i = 1; i < pi1.Length; i++)
            {
                String value1 = pi1[i].GetValue(obj1, null).ToString();
                String value2 = pi2[i].GetValue(obj2, null).ToString();
                if (value1 != value2)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }
        public bool IsDefault()
        {
            // The curves are fields, so ObjectEquel skips them and they are checked separately
            // against the identity table. The point lists and shared parameters take no part in
            // this test.
            RectParameterModel obj = new RectParameterModel();
            if (RectParameterModel.ObjectEquel(this, obj) && IsInitialCurve(CurveRGB) && IsInitialCurve(CurveR) && IsInitialCurve(CurveG) && IsInitialCurve(CurveB))
            {
                return true;
            }
            return false;
        }
        public static int[] InitCurve()
        {
            // Example: arry[0] is 0 and arry[255] is 255.
            int[] arry = new int[256];
            for (int i = 0; i < arry.Length; i++)
            {
                arry[i] = i;
            }
            return arry;
        }
        public static bool IsInitialCurve(int[] arry)
        {
            // Returns false at the first entry that differs from its index. An empty array counts
            // as initial.
            for (int i = 0; i < arry.Length; i++)
            {
                if (arry[i] != i)
                {
                    return false;
                }
            }
            return true;
        }
        #region ICloneable 成员

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        public RectParameterModel Clone()
        {
            RectParameterModel rectParameterModel = new RectParameterModel();
            if (this != null)
            { 
                // PartClone is taken first, then its shared-parameter reference is replaced by a
                // clone. Changing shared values on the copy therefore leaves the source untouched.
                rectParameterModel = this.PartClone();
                rectParameterModel.SharedRectParameterModel = this.SharedRectParameterModel.Clone();
            }
            return rectParameterModel;
        }
        public RectParameterModel PartClone()
        {
            RectParameterModel rectParameterModel = new RectParameterModel();
            if (this != null)
            {
                rectParameterModel.Name = this.Name;
                rectParameterModel.DPI = this.DPI;
                rectParameterModel.Hue = this.Hue;
                rectParameterModel.Saturation = this.Saturation;
                rectParameterModel.ColorBalanceCyanRed = this.ColorBalanceCyanRed;
                rectParameterModel.ColorBalanceMagentaGreen = this.ColorBalanceMagentaGreen;
                rectParameterModel.ColorBalanceYellowBlue = this.ColorBalanceYellowBlue;
                rectParameterModel.Brightness = this.Brightness;
                rectParameterModel.Contrast = this.Contrast;
                rectParameterModel.Shadows = this.Shadows;
                rectParameterModel.Highlight = this.Highlight;
                rectParameterModel.ConversionMethod = this.ConversionMethod;
                rectParameterModel.FilterThresholds = this.FilterThresholds;
                rectParameterModel.HalftonePattem = this.HalftonePattem;
                rectParameterModel.EdgeRefinement = this.EdgeRefinement;
                rectParameterModel.SelectColor = this.SelectColor;
                rectParameterModel.ColorDropoutFilterThreshold = this.ColorDropoutFilterThreshold;
                // Arrays, point lists and CurrentRect are copied by reference. Editing an entry of
                // a curve or a point list on the copy also changes the source.
                rectParameterModel.CurveRGB = this.CurveRGB;
                rectParameterModel.CurveR = this.CurveR;
                rectParameterModel.CurveG = this.CurveG;
                rectParameterModel.CurveB = this.CurveB;
                rectParameterModel.CurveTpye = this.CurveTpye;
                rectParameterModel.RGBCurveListPoints = this.RGBCurveListPoints;
                rectParameterModel.RedCurveListPoints = this.RedCurveListPoints;
                rectParameterModel.GreenCurveListPoints = this.GreenCurveListPoints;
                rectParameterModel.BlueCurveListPoints = this.BlueCurveListPoints;
                rectParameterModel.CurrentRect = this.CurrentRect;
                // PartClone alone shares this object with the source; Clone replaces it
                // afterwards.
                rectParameterModel.SharedRectParameterModel = this.SharedRectParameterModel;
            }
            return rectParameterModel;
        }
    }
}

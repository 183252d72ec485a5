/*
 * Image processing switches for one scan mode, reached through
 * SharedRectParameterModel.CurrentScanModelRectParameterModel. UIConversationParameterHelper
 * copies these values to and from the image processing page, and Clone makes an independent copy.
 */
using System;
using System.Windows;

using SyteVia.ViewModels;
using SyteVia.Services;

namespace SyteVia.Models
{
    #region

    /// <summary>
    /// The properties are plain auto-properties and raise no PropertyChanged, even though the class
    /// derives from BaseViewModel.
    /// </summary>
    public class ScanModelRectParameterModel : BaseViewModel, ICloneable
    {
        /// <summary>
        /// 自动色阶
        /// </summary>
        public bool IsAutoLevel { get; set; }
        /// <summary>
        /// 色彩还原
        /// </summary>
        public bool IsColorRestoration { get; set; }
        /// <summary>
        /// 去网纹
        /// </summary>
        public bool IsDescreening { get; set; }
        /// <summary>
        /// 锐化
        /// </summary>
        public bool IsUnsharpMask { get; set; }
        /// <summary>
        /// 锐化类型
        /// </summary>
        public int UnsharpMaskType { get; set; }
        /// <summary>
        /// 去污
        /// </summary>
        public bool IsDustRemoval { get; set; }
        /// <summary>
        /// 去污类型
        /// </summary>
        public int DustRemovalType { get; set; }
        /// <summary>
        /// 杂色去除
        /// </summary>
        public bool IsDenoise { get; set; }
        /// <summary>
        /// 杂色去除类型
        /// </summary>
        public int DenoiseType { get; set; }
        /// <summary>
        /// 文字增强
        /// </summary>
        public bool IsTextEnhancement { get; set; }
        /// <summary>
        /// 去孔
        /// </summary>
        public bool IsPunchHolesRemoval { get; set; }
        /// <summary>
        /// 去孔类型
        /// </summary>
        public bool IsSmoothing { get; set; }
        /// <summary>
        /// 装订孔位置类型
        /// </summary>
        public int SmoothingType { get; set; }
        /// <summary>
        /// 装订孔大小
        /// </summary>
        public int SmoothingValue { get; set; }



       
        /// <summary>
        /// Instance wrapper around RectParameterModel.ObjectEquel with the same rules. Properties
        /// are compared as strings by their position in GetProperties, and the first one in that
        /// array is skipped.
        /// </summary>
        public bool ObjectEquel<T>(T obj1, T obj2)
        {
            return RectParameterModel.ObjectEquel<T>(obj1, obj2);
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Every copied member is a bool or an int, so the copy shares nothing with the source.
        /// </summary>
        public ScanModelRectParameterModel Clone()
        {
            ScanModelRectParameterModel p = new ScanModelRectParameterModel();

            if (this != null)
            {
                p.IsAutoLevel = this.IsAutoLevel;
                p.IsColorRestoration = this.IsColorRestoration;
                p.IsDescreening = this.IsDescreening;
                p.IsUnsharpMask = this.IsUnsharpMask;
                p.UnsharpMaskType = this.UnsharpMaskType;
                p.IsDustRemoval = this.IsDustRemoval;
                p.DustRemovalType = this.DustRemovalType;
                p.IsDenoise = this.IsDenoise;
                p.DenoiseType = this.DenoiseType;
                p.IsTextEnhancement = this.IsTextEnhancement;
                p.IsPunchHolesRemoval = this.IsPunchHolesRemoval;
                // The helper ties IsSmoothing to the background colour smoothing checkbox,
                // SmoothingType (0 or 1) to its two radio buttons, and SmoothingValue to its
                // slider.
                p.IsSmoothing = this.IsSmoothing;
                p.SmoothingType = this.SmoothingType;
                p.SmoothingValue = this.SmoothingValue;
            }

            return p;
        }
    }

    #endregion
}

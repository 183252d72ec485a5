using System;

namespace SyteVia.Models
{
    /// <summary>
    /// 所有框共享的参数
    /// </summary>
    public class SharedRectParameterModel : ICloneable
    {
        /// <summary>
        /// 扫描模式：0 彩色，1 灰度，2 黑白，3 多色输出
        /// </summary>
        public int ScanModel { get; set; }
        /// <summary>
        /// 多色输出时显示的正面类型：0 彩色，1 灰度，2 黑白
        /// </summary>
        public int MultiColorShowType { get; set; }
        public int OriginalType { get; set; }
        public bool IsMultiColorRGBAvailable { get; set; }
        public bool IsMultiColorGrayAvailable { get; set; }
        public bool IsMultiColorBWAvailable { get; set; }
        public bool IsEdgeCorrection { get; set; }
        public bool IsEdgeCorrectionLock { get; set; }
        public int EdgeCorrectionFillColorType { get; set; }
        public int EdgeCorrectionFillAreaLeft { get; set; }
        public int EdgeCorrectionFillAreaTop { get; set; }
        public int EdgeCorrectionFillAreaRight { get; set; }
        public int EdgeCorrectionFillAreaBottom { get; set; }
        /// <summary>
        /// 旋转类型：4 为自动文字方向
        /// </summary>
        public int RotationType { get; set; }
        public int MirroeType { get; set; }
        public bool IsInvert { get; set; }

        /// <summary>
        /// 每种扫描模式（彩色、灰度、黑白）的图像处理参数
        /// </summary>
        public ScanModelRectParameterModel[] ScanModelRectParameterModelArray = new ScanModelRectParameterModel[]
        {
            new ScanModelRectParameterModel(),
            new ScanModelRectParameterModel(),
            new ScanModelRectParameterModel(),
        };

        /// <summary>
        /// 当前显示的扫描模式的图像处理参数
        /// </summary>
        public ScanModelRectParameterModel CurrentScanModelRectParameterModel
        {
            get { return ScanModelRectParameterModelArray[ScanModel == 3 ? MultiColorShowType : ScanModel]; }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public SharedRectParameterModel Clone()
        {
            SharedRectParameterModel p = (SharedRectParameterModel)this.MemberwiseClone();
            p.ScanModelRectParameterModelArray = new ScanModelRectParameterModel[ScanModelRectParameterModelArray.Length];
            for (int i = 0; i < p.ScanModelRectParameterModelArray.Length; i++)
            {
                p.ScanModelRectParameterModelArray[i] = ScanModelRectParameterModelArray[i].Clone();
            }
            return p;
        }
    }
}

/*
 * Holds five private colour-adjustment values for hue, saturation and colour balance, which can be
 * reached only from inside this class.
 */
namespace SyteVia.Models
{
    internal class AdjustmentSettingModel
    {
        private double ColorAdjustHueSliderValue { get; set; }
        private double ColorAdjustSaturationValue { get; set; }
        private double ColorAdjustColorBalanceCyanToRedValue { get; set; }
        private double ColorAdjustColorBalanceMagentaToGreenValue { get; set; }
        private double ColorAdjustColorBalanceYellowToBlueValue { get; set; }
    }
}

/*
 * Describes a length unit by its name, display text, a scale factor and a flag that switches
 * length formatting between whole numbers and two decimals.
 */
namespace SyteVia.Models
{
    public class UnitModel
    {
        public UnitModel(string name, string displayName, double radio, bool isPlastic)
        {
            this.Name = name;
            this.DisplayName = displayName;
            this.Radio = radio;
            this.IsPlastic = isPlastic;
        }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public double Radio { get; set; }

        public bool IsPlastic { get; set; }

        /// <summary>
        /// Multiplies val by Radio. A plastic unit adds 1.5 and truncates, so 2.0 × 1 gives "3".
        /// Otherwise two decimals are kept, so 2.0 × 1.5 gives "3.00".
        /// </summary>
        public string GetLenghtDisplayString(double val)
        {
            val = val * Radio;
            if (IsPlastic)
            {
                return ((int)(val + 1.5)).ToString();
            }
            else
            {
                return val.ToString("f2");
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Lists that show the object without a template display DisplayName, not the type name.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayName;
        }
    }
}

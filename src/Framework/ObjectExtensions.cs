/*
 * Null tests as extension methods; they work on a null reference because the value is passed as an
 * ordinary argument.
 */
namespace SyteVia.Framework
{
    public static class ObjectExtensions
    {
        public static bool IsNull(this object obj)
        {
            return obj == null;
        }

        public static bool IsNotNull(this object obj)
        {
            return obj != null;
        }
    }
}

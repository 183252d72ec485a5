/*
 * Checks that UnitModel turns lengths in inches into display text, multiplying by its factor and
 * showing two decimals or a whole number. It also checks that PaperSizeModel prints its size in
 * the unit currently assigned to it.
 */
using SyteVia.Models;
using Xunit;

namespace SyteVia.Tests
{
    public class UnitModelTests
    {
        [Fact]
        public void OutputSizeIsShownInTheChosenUnit()
        {
            Assert.Equal("8.50", new UnitModel("in", "in", 1, false).GetLenghtDisplayString(8.5));
            // 8.5 in × 25.4 = 215.9 mm, shown with two decimals.
            Assert.Equal("215.90", new UnitModel("mm", "mm", 25.4, false).GetLenghtDisplayString(8.5));
        }

        [Fact]
        public void WholeNumberUnitIsRoundedAsTheCodeRoundsIt()
        {
            // 8.5 in at 300 dpi is 2550 pixels; the code adds 1.5 before cutting off the fraction
            Assert.Equal("2551", new UnitModel("pixel", "pixel", 300, true).GetLenghtDisplayString(8.5));
        }

        [Fact]
        public void ScanSizeIsListedInTheChosenUnit()
        {
            PaperSizeModel a4 = new PaperSizeModel("A4", 8.27, 11.69);
            a4.CurrentUnitModel = new UnitModel("mm", "mm", 25.4, false);

            // 8.27 × 25.4 = 210.058 and 11.69 × 25.4 = 296.926, which round to 210.06 and 296.93.
            Assert.Equal("A4 (210.06 x 296.93 mm)", a4.ToString());
        }
    }
}
